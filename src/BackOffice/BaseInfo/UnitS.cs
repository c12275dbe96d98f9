/*
 * Edits one row of TBUnit: unitId_ 0 means a new unit, and any other value loads and updates that
 * row. On load the status combo is bound from TBComboList first, and then GetUnitInfo runs,
 * because it sets the combo's selection. Saving checks the names. It then either inserts under the
 * next numeric UnitID and clears the form for another entry, or updates the row and closes.
 * txtName0_TextChanged keeps txtName1 following txtName0 until the user makes the two differ.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 计量单位信息编辑界面
    /// </summary>
    public partial class UnitS : BaseForm
    {
        /// <summary>
        /// Scratch query text shared by every method in the form; each method overwrites it before
        /// running SQL, so no query text carries over between calls.
        /// </summary>
        private string sqlCmd = "";
        /// <summary>
        /// 计量单位代码 (0 为新建)
        /// </summary>
        private int unitId_ = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitId">计量单位代码, 0 为新建</param>
        public UnitS(int unitId)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls to relabel already exist.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            unitId_ = unitId;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void UnitS_Load(object sender, EventArgs e)
        {
            try
            {
                // The display column is picked by appending the language flag, e.g. flag "1" reads
                // ItemText1. It is aliased back to ItemText so DisplayMember works in either
                // language. ItemSort decides which item sits at index 0, the default for a new
                // unit.
                sqlCmd = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
                cmbUseYn.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlCmd);
                cmbUseYn.DisplayMember = "ItemText";
                cmbUseYn.ValueMember = "ItemValue";

                // Must follow the combo binding, since GetUnitInfo sets SelectedIndex or
                // SelectedValue on the bound items.
                GetUnitInfo();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取计量单位信息
        /// </summary>
        private void GetUnitInfo()
        {
            // A new unit starts with blank names and the first status item; the Count check avoids
            // setting an index on an empty list.
            if (unitId_ == 0)
            {
                txtName0.Text = "";
                txtName1.Text = "";
                if (cmbUseYn.Items.Count > 0) cmbUseYn.SelectedIndex = 0;
            }
            else
            {
                sqlCmd = "SELECT * FROM TBUnit WHERE UnitID=@UnitID";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlCmd, new SQLiteParameter("@UnitID", unitId_.ToString()));
                if (dt.Rows.Count > 0)
                {
                    txtName0.Text = dt.Rows[0]["UnitName0"].ToString();
                    txtName1.Text = dt.Rows[0]["UnitName1"].ToString();
                    cmbUseYn.SelectedValue = dt.Rows[0]["UseYn"].ToString();
                }
                else
                {
                    // No row exists for this id, so saving is disabled and no UPDATE can run
                    // against a missing unit.
                    btnSave.Enabled = false;
                }
            }
            txtName0.Select();
        }

        /// <summary>
        /// 保存计量单位信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first name is required; an empty second name takes the first name's
                // text before anything is written.
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入中文计量单位名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                // An empty combo has no SelectedValue, so "0" is stored instead.
                string useYn = cmbUseYn.SelectedValue == null ? "0" : cmbUseYn.SelectedValue.ToString();

                if (unitId_ == 0)
                {
                    // The next id is the largest UnitID read as an integer plus one, or 1 on an
                    // empty table. The CAST makes "10" rank above "9", so ids 1, 9 and 10 give 11.
                    sqlCmd = "SELECT IFNULL(MAX(CAST(UnitID AS INTEGER)),0)+1 FROM TBUnit";
                    string newId = SqlHelper.ExecuteScalar(CommandType.Text, sqlCmd).ToString();
                    sqlCmd = "INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn)VALUES(@UnitID,@UnitName0,@UnitName1,@UseYn)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlCmd,
                        new SQLiteParameter("@UnitID", newId),
                        new SQLiteParameter("@UnitName0", txtName0.Text),
                        new SQLiteParameter("@UnitName1", txtName1.Text),
                        new SQLiteParameter("@UseYn", useYn));
                    ShowMessge(MsgType.Success, "计量单位信息新建成功！");
                    // unitId_ stays 0, so the form remains in insert mode and the next save adds
                    // another unit.
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtName0.Focus();
                }
                else
                {
                    // Edit mode closes the form once the row is updated.
                    sqlCmd = "UPDATE TBUnit SET UnitName0=@UnitName0,UnitName1=@UnitName1,UseYn=@UseYn WHERE UnitID=@UnitID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlCmd,
                        new SQLiteParameter("@UnitID", unitId_.ToString()),
                        new SQLiteParameter("@UnitName0", txtName0.Text),
                        new SQLiteParameter("@UnitName1", txtName1.Text),
                        new SQLiteParameter("@UseYn", useYn));
                    Close();
                    ShowMessge(MsgType.Success, "计量单位信息修改成功！");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter moves focus from the first name to the second name, then to the status combo, then
        /// to the save button, with one handler per step.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbUseYn.Select();
            }
        }

        private void cmbUseYn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }

        /// <summary>
        /// Holds the text txtName0 had before its latest change. It is compared with txtName1 to
        /// tell whether the second name still mirrors the first.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Copies the first name only while txtName1 still equals txtName0's previous text.
            // Changing "k" to "kg" while txtName1 is "k" sets txtName1 to "kg"; a txtName1 of "x"
            // is left alone.
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }
    }
}
