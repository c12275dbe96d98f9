/*
 * Creates or edits one TBDelivery record holding an ID, two names and a printer name. The
 * constructor's id picks the mode, an empty id meaning a new record. On load the printer list is
 * bound first, then the record is read into the fields. Saving validates the input, then either
 * rejects a used ID or inserts and resets the form for another entry, or updates the record and
 * closes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class DeliveryS : TortaVo.Common.Controls.BaseForm
    {
        private string sql = "";

        /// <summary>
        /// Never changes after construction, so a form opened for a new record stays in create mode
        /// after each save.
        /// </summary>
        private string id_ = "";

        public DeliveryS(string id)
        {
            InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            id_ = id;
        }

        private void DeliveryS_Load(object sender, EventArgs e)
        {
            try
            {
                // The printer list must be bound before GetPlaceInfo sets cmbPrint0.Text, so the
                // stored name can be matched against the list items.
                GetPrintInfo();
                GetPlaceInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得 传菜部 信息
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {
                // Blank fields with an editable ID; also reached after each insert, which readies
                // the form for the next record.
                if (id_ == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                }
                else
                {
                    // Doubling single quotes keeps the ID inside the SQL string literal.
                    sql = "SELECT * FROM TBDelivery WHERE DeliveryID='" + id_.Replace("'", "''") + "'";
                    DataTable DT = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (DT.Rows.Count > 0)
                    {
                        // Setting txtName0 fires txtName0_TextChanged, which copies it into the
                        // empty txtName1; the next line then overwrites that with the stored
                        // Name1.
                        txtName0.Text = DT.Rows[0]["Name0"].ToString();
                        txtName1.Text = DT.Rows[0]["Name1"].ToString();
                        // Prints holds the printer's name, not its PrintID, and is matched against
                        // the list by text.
                        cmbPrint0.Text = DT.Rows[0]["Prints"].ToString();
                    }
                    else
                    {
                        txtName0.Text = "";
                        txtName1.Text = "";
                    }
                    txtID.Text = id_;
                    // The key is locked for an existing record because the update finds the row by
                    // it.
                    txtID.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A DialogResult name is never empty, so the printer list is reloaded after every
            // close of PrintM, picking up any printer added there.
            using (PrintM Form = new PrintM())
            if (Form.ShowDialog().ToString().Trim() != "") GetPrintInfo();
        }

        #region  取得打印机信息
        private void GetPrintInfo()
        {
            try
            {
                sql = "SELECT PrintID,PrintName FROM TBPrint";
                DataTable DT = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // Appends a "no print" entry with ID "0" after the real printers; it exists only
                // in the bound table, not in TBPrint.
                DataRow DR = DT.NewRow();
                DR[0] = "0";
                DR[1] = "不打印";
                DT.Rows.Add(DR);
                cmbPrint0.DataSource = DT;
                cmbPrint0.DisplayMember = "PrintName";
                cmbPrint0.ValueMember = "PrintID";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtID.Text.Trim() == "")
                {
                    ShowMessge(8, "请输入传菜部代码！");
                    txtID.Focus();
                    return;
                }

                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入传菜部中文名称！");
                    txtName0.Focus();
                    return;
                }

                // An empty second name falls back to the first name.
                if (txtName1.Text.Trim() == "") txtName1.Text = txtName0.Text;

                SQLiteParameter[] parameters = new SQLiteParameter[4];

                if (id_.Trim() == "")
                {
                    // Rejects a new ID already present in TBDelivery before inserting.
                    sql = "SELECT COUNT(*) FROM TBDelivery WHERE DeliveryID='" + txtID.Text.Trim().Replace("'", "''") + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString()) > 0)
                    {
                        ShowMessge(9, "此编号已经使用，请设定其它编号！");
                        return;
                    }
                    parameters[0] = new SQLiteParameter("DeliveryID", txtID.Text);
                    parameters[1] = new SQLiteParameter("Name0", txtName0.Text);
                    parameters[2] = new SQLiteParameter("Name1", txtName1.Text);
                    // Saves the combo's displayed text, so the "no print" entry is stored as its
                    // label rather than "0".
                    parameters[3] = new SQLiteParameter("Prints", cmbPrint0.Text);
                    sql = "INSERT INTO TBDelivery " +
                                "(DeliveryID,Name0,Name1,Prints)" +
                                "VALUES" +
                                "(@DeliveryID,@Name0,@Name1,@Prints)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    ShowMessge(6, "传菜部信息新建成功！");
                    // id_ is still empty here, so this clears the fields instead of reloading the
                    // saved record.
                    GetPlaceInfo();
                }
                else
                {
                    parameters[0] = new SQLiteParameter("DeliveryID", txtID.Text);
                    parameters[1] = new SQLiteParameter("Name0", txtName0.Text);
                    parameters[2] = new SQLiteParameter("Name1", txtName1.Text);
                    parameters[3] = new SQLiteParameter("Prints", cmbPrint0.Text);
                    sql = "UPDATE TBDelivery SET " +
                                "Name0=@Name0,Name1=@Name1,Prints=@Prints " +
                                "WHERE DeliveryID=@DeliveryID";
                    // The ID box is disabled in edit mode, so txtID.Text still equals id_ and the
                    // WHERE clause matches the loaded row.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    ShowMessge(6, "传菜部信息修改成功！");
                    Close();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelivery_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus along the chain ID, first name, second name, printer,
            // Save.
            if (e.KeyChar == (char)13)
                txtName0.Select();
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                txtName1.Select();
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                cmbPrint0.Select();
        }

        private void cmbPrint0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                btnSave.Select();
        }

        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the pointer leaves; MouseMove swaps in the hover
            // image.
            btnPrint.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }

        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            btnPrint.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }

        /// <summary>
        /// Previous txtName0 value, used to tell whether txtName1 is still mirroring it.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // txtName1 follows txtName0 only while it equals the previous txtName0 value: typing
            // "A" then "AB" copies both into an empty txtName1, but once the user types something
            // else there it stops following.
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }


    }
}
