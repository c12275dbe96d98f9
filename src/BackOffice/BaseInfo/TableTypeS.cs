/*
 * Dialog that creates or edits one table type row. The constructor stores the id, where an empty
 * string means create. Load fills the payment-method combo first and then the fields, and this
 * order is needed because GetTableTypeInfo sets SelectedIndex or SelectedValue, which depend on
 * the combo's data source. Save requires the Chinese name and fills defaults for the others, then
 * either INSERTs and clears the form for another entry, or UPDATEs and closes. Enter moves focus
 * field by field to Save, and the Chinese name is copied into the foreign name for as long as the
 * latter still matches it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class TableTypeS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds only the text of the statement about to be run by the loading and saving methods.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 房台类型ID
        /// </summary>
        private string id_ = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">房台类型ID</param>
        public TableTypeS(string id)
        {
            InitializeComponent();
            // Only runs after InitializeComponent, so the controls it is given already exist.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }
            // Read later by the Load handler, so it must be set before the dialog is shown.
            this.id_ = id;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableTypeS_Load(object sender, EventArgs e)
        {
            try
            {
                GetOpenType();          //取得收款方式
                GetTableTypeInfo();     //取得房台类型信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得收款方式信息
        /// </summary>
        private void GetOpenType()
        {
            try
            {
                // ItemSort fixes the dropdown order and therefore which entry SelectedIndex 0
                // picks as the default.
                this.sql = "SELECT * FROM TBComboList WHERE ListName='OpenType' ORDER BY ItemSort";
                this.cmbOpenType.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // Uses the same language suffix as the grid in TableTypeM, e.g. ItemText1 when the
                // flag is "1".
                this.cmbOpenType.DisplayMember = "ItemText" + ParamInfo.LANGUAGE_FLAG;
                // ItemValue is the code stored in TBTableType.OpenType and matched by
                // SelectedValue when editing.
                this.cmbOpenType.ValueMember = "ItemValue";
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 取得房台类型信息
        /// </summary>
        private void GetTableTypeInfo()
        {
            try
            {
                // Create mode: blank names, zero amounts and the first payment method.
                // SelectedIndex 0 throws if TBComboList has no OpenType rows, and the Load handler
                // then shows the error.
                if (this.id_ == "")
                {
                    this.txtName0.Text = "";
                    this.txtName1.Text = "";
                    this.txtBaseConsume.Text = "0";
                    this.txtService.Text = "0";
                    this.cmbOpenType.SelectedIndex = 0;
                }
                else
                {
                    this.sql = "SELECT * FROM TBTableType WHERE TypeID=" + this.id_;
                    using (DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // TypeName0 is set before TypeName1 because its TextChanged handler
                            // can copy it into txtName1; the next line then puts back the stored
                            // foreign name.
                            this.txtName0.Text = dt.Rows[0]["TypeName0"].ToString();
                            this.txtName1.Text = dt.Rows[0]["TypeName1"].ToString();
                            this.txtBaseConsume.Text = dt.Rows[0]["BaseConsume"].ToString();
                            // txtService is a NumericUpDown set in the designer to 0 through 1
                            // with two decimal places.
                            this.txtService.Text = dt.Rows[0]["Service"].ToString();
                            this.cmbOpenType.SelectedValue = dt.Rows[0]["OpenType"].ToString();
                        }
                        else
                        {
                            this.txtName0.Text = "";
                            this.txtName1.Text = "";
                            this.txtBaseConsume.Text = "0";
                            this.txtService.Text = "0";
                            this.cmbOpenType.SelectedIndex = 0;
                            // The id no longer has a row, so the fields show defaults and Save is
                            // disabled so nothing is written for it.
                            this.btnSave.Enabled = false;
                        }
                    }
                }
                this.txtName0.Focus();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The Chinese name is the only required field.
                if (this.txtName0.Text.Trim() == "")
                {
                    this.ShowMessge(5, "请输入中文房台类型名称！");
                    this.txtName0.Focus();
                    return;
                }
                if (this.txtName1.Text.Trim() == "")
                {
                    // A blank foreign name takes the Chinese name, e.g. leaving it empty for "大厅"
                    // saves "大厅" in both.
                    this.txtName1.Text = this.txtName0.Text;
                }
                if (this.txtBaseConsume.Text.Trim() == "")
                {
                    // Blank amounts are saved as "0" rather than an empty string.
                    this.txtBaseConsume.Text = "0";
                }
                if (this.txtService.Text.Trim() == "")
                {
                    this.txtService.Text = "0";
                }
                if (this.id_ == "")
                {
                    // TypeID is not in the column list, so the key is left to the database; all
                    // values are bound as parameters from the control text.
                    SQLiteParameter[] parameters = {                        
                        new SQLiteParameter("@TypeName0", this.txtName0.Text),
                        new SQLiteParameter("@TypeName1", this.txtName1.Text),
                        new SQLiteParameter("@BaseConsume", this.txtBaseConsume.Text),
                        new SQLiteParameter("@Service", this.txtService.Text),
                        new SQLiteParameter("@OpenType", this.cmbOpenType.SelectedValue.ToString())
                    };
                    this.sql = @"INSERT INTO TBTableType (TypeName0,TypeName1,BaseConsume,Service,OpenType)
                                VALUES(@TypeName0,@TypeName1,@BaseConsume,@Service,@OpenType)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    this.ShowMessge(6, "房台类型信息新建成功！");
                    // After an insert the dialog stays open with cleared fields for the next
                    // entry; the caller reloads its grid when the dialog finally closes.
                    this.txtName0.Text = "";
                    this.txtName1.Text = "";
                    this.txtBaseConsume.Text = "0";
                    this.txtService.Text = "0";
                    this.cmbOpenType.SelectedIndex = 0;
                    this.txtName0.Focus();
                }
                else
                {
                    SQLiteParameter[] parameters = {
                        new SQLiteParameter("@TypeID", this.id_),
                        new SQLiteParameter("@TypeName0", this.txtName0.Text),
                        new SQLiteParameter("@TypeName1", this.txtName1.Text),
                        new SQLiteParameter("@BaseConsume", this.txtBaseConsume.Text),
                        new SQLiteParameter("@Service", this.txtService.Text),
                        new SQLiteParameter("@OpenType", this.cmbOpenType.SelectedValue.ToString())
                    };
                    this.sql = @"UPDATE TBTableType SET TypeName0=@TypeName0,TypeName1=@TypeName1,BaseConsume=@BaseConsume,
                                Service=@Service,OpenType=@OpenType WHERE TypeID=@TypeID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    // Closing a modal form gives Cancel, which TableTypeM treats as not No and
                    // reloads its grid.
                    this.Close();
                    this.ShowMessge(6, "房台类型信息修改成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter moves along: Chinese name, foreign name, minimum spend, service, payment method,
        /// then Save.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtBaseConsume.Select();
            }
        }

        private void txtBaseConsume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtService.Select();
            }
        }

        private void txtService_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cmbOpenType.Select();
            }
        }

        private void cmbOpenType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnSave.Select();
            }
        }

        /// <summary>
        /// The Chinese name as it was before the latest change, compared against txtName1 to tell
        /// whether the user has typed their own foreign name.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Typing "A" then "AB": txtName1 "" equals the last value "", so it becomes "A", then
            // "A" equals "A", so it becomes "AB". Once txtName1 is edited to something else,
            // copying stops.
            if (this.txtName1.Text == lastName0_) this.txtName1.Text = this.txtName0.Text;
            lastName0_ = this.txtName0.Text;
        }
    }
}
