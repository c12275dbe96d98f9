/*
 * Edits one supplier row in the SQLite table TBSupplier. The constructor stores the incoming ID.
 * On Load, GeSupplierInfo either blanks every field (empty ID, new supplier) or fills the fields
 * from the matching row. Save requires the first name, then inserts when the ID is empty or
 * updates by ID otherwise. Typing in txtName0 copies it into txtName1 and rebuilds the query code
 * through GetPYString and GetPYChar, and Contact0 is copied into Contact1 the same way. Pressing
 * Enter in each text box moves focus down the form to the save button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using TortaVo.Common.Function;//作者自定义类
namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    ///  供货商信息管理
    /// </summary>
    public partial class SupplierS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the SQL text most recently built by either the load or the save path.
        /// </summary>
        private string SCmd = "";
        /// <summary>
        /// An empty string means new-supplier mode; any other value is the supplier key. Nothing
        /// resets it after construction, so every save in new mode inserts another row.
        /// </summary>
        string id_ = "";
        /// <summary>
        ///  供货商信息管理
        /// </summary>
        /// <param name="id">前窗体传来的供应商ID</param>
        public SupplierS(string id)
        {
            InitializeComponent();
            // The form's texts are switched only when the language flag is exactly "1".
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            id_ = id;
        }

        /// <summary>
        /// Any failure while loading is shown in a message box, including an id that
        /// Convert.ToInt64 rejects, and the form stays open with whatever fields were already
        /// filled.
        /// </summary>
        private void SupplierS_Load(object sender, System.EventArgs e)
        {
            try
            {
                GeSupplierInfo();
                txtName0.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 供应商
        /// </summary>
        private void GeSupplierInfo()
        {
            try
            {
                if (id_ == "")
                {
                    // Clearing txtName0 fires txtName0_TextChanged, which rewrites txtName1 and
                    // txtQueryID, and the assignments after it then set them explicitly.
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtQueryID.Text = "";
                    txtContact0.Text = "";
                    txtContact1.Text = "";
                    txtOfficePhone.Text = "";
                    txtFax.Text = "";
                    txtHandPhone.Text = "";
                    txtAddress.Text = "";
                }
                else
                {
                    SCmd = "SELECT * FROM TBSupplier WHERE SupplierID =" + Convert.ToInt64(id_);
                    DataTable DT = SqlHelper.ExecuteTables(CommandType.Text, SCmd);
                    if (DT.Rows.Count > 0)
                    {
                        // Order matters here. Assigning txtName0 fires txtName0_TextChanged, which
                        // overwrites txtName1 and txtQueryID, so the stored SupplierName1 and
                        // QueryID are assigned afterwards and win. Contact0 comes before Contact1
                        // for the same reason. When no row matches, the fields keep their designer
                        // values.
                        txtName0.Text = DT.Rows[0]["SupplierName0"].ToString();
                        txtName1.Text = DT.Rows[0]["SupplierName1"].ToString();
                        txtQueryID.Text = DT.Rows[0]["QueryID"].ToString();
                        txtContact0.Text = DT.Rows[0]["Contact0"].ToString();
                        txtContact1.Text = DT.Rows[0]["Contact1"].ToString();
                        txtOfficePhone.Text = DT.Rows[0]["OfficePhone"].ToString();
                        txtFax.Text = DT.Rows[0]["Fax"].ToString();
                        txtHandPhone.Text = DT.Rows[0]["HandPhone"].ToString();
                        txtAddress.Text = DT.Rows[0]["Address"].ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // Rethrows so that the caller's catch shows the message.
                throw ex;
            }
        }

        //保存供应商信息
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the first name is required. A blank or whitespace-only value stops the save
                // and returns focus to that box.
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输供货商中文名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    // A blank second name takes the first name's text untrimmed, so "  " becomes a
                    // copy of txtName0.Text.
                    txtName1.Text = txtName0.Text;
                }
                if (id_ == "")
                {
                    SQLiteParameter[] param = new SQLiteParameter[]
{
						new SQLiteParameter("@SupplierName0",this.txtName0.Text),
						new SQLiteParameter("@SupplierName1",this.txtName1.Text),
						new SQLiteParameter("@QueryID" ,this.txtQueryID.Text),
						new SQLiteParameter("@Contact0",this.txtContact0.Text),
						new SQLiteParameter("@Contact1",this.txtContact1.Text),
						new SQLiteParameter("@OfficePhone",this.txtOfficePhone.Text),
						new SQLiteParameter("@Fax",this.txtFax.Text),
						new SQLiteParameter("@HandPhone",this.txtHandPhone.Text),
						new SQLiteParameter("@Address",this.txtAddress.Text)
				};
                    SCmd = "INSERT INTO TBSupplier (SupplierName0,SupplierName1,QueryID,Contact0,Contact1,OfficePhone,Fax,HandPhone,Address)"
                     + "VALUES(@SupplierName0,@SupplierName1,@QueryID,@Contact0,@Contact1,@OfficePhone,@Fax,@HandPhone,@Address)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SCmd, param);
                    // After an insert id_ is still empty, so this reload clears every field and
                    // the form stays open for entering another supplier.
                    GeSupplierInfo();
                }
                else
                {
                    SQLiteParameter[] param = new SQLiteParameter[]
{
                        new SQLiteParameter("@SupplierID" ,id_),
						new SQLiteParameter("@SupplierName0",this.txtName0.Text),
						new SQLiteParameter("@SupplierName1",this.txtName1.Text),
						new SQLiteParameter("@QueryID" ,this.txtQueryID.Text),
						new SQLiteParameter("@Contact0",this.txtContact0.Text),
						new SQLiteParameter("@Contact1",this.txtContact1.Text),
						new SQLiteParameter("@OfficePhone",this.txtOfficePhone.Text),
						new SQLiteParameter("@Fax",this.txtFax.Text),
						new SQLiteParameter("@HandPhone",this.txtHandPhone.Text),
						new SQLiteParameter("@Address",this.txtAddress.Text)
				};
                    SCmd = "UPDATE TBSupplier SET SupplierName0=@SupplierName0,SupplierName1=@SupplierName1,QueryID=@QueryID,"
                     + "Contact0=@Contact0,Contact1=@Contact1,OfficePhone=@OfficePhone,Fax=@Fax,HandPhone=@HandPhone,Address=@Address WHERE SupplierID=@SupplierID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SCmd, param);
                    // Edit mode reports OK to the caller and closes the form; the success message
                    // below is still shown after Close.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                ShowMessge(6, "供货商信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs on every change, so manual edits to txtName1 or txtQueryID are
                // replaced the next time txtName0 changes.
                txtName1.Text = txtName0.Text;
                txtQueryID.Text = GetPYString(txtName0.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 获取字符的首字母
        /// 根据一个汉字符返回拼音，如果不是汉字符返回原字符
        /// </summary>
        /// <param name="str"></param>输入要转换为拼音的字符串
        /// <returns></returns>返回拼音码
        public string GetPYString(string str)
        {

            // Builds the query code one char at a time. Printable ASCII from '!' to '~' and the
            // space are kept, full-width parentheses become ASCII ones, and every other char
            // becomes the one-letter string from GetPYChar. For example, "AB（x）" gives "AB(x)",
            // and an empty input gives "".
            string PYstring = "";
            char[] S = str.ToCharArray();
            foreach (char C in S)
            {
                if ((C >= '!' && C <= '~') || C == ' ' || C == '）' || C == '（')
                {
                    if (C == '（' || C == '）')
                    {
                        if (C == '（') PYstring += "(";
                        if (C == '）') PYstring += ")";
                    }
                    else
                        PYstring += C.ToString();
                }
                else
                {
                    PYstring += GetPYChar(C.ToString());
                }
            }
            return PYstring;
        }
        /// <summary>
        /// 获取字符的首字母
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public string GetPYChar(string c)
        {

            // Encodes the char with code page 936 and joins its first two bytes into one number,
            // high byte times 256 plus low byte. Four exact values are checked first. Then the
            // ascending thresholds are tried in order, and the first bound the number is below
            // picks the letter. A number below the first bound, or at or above the last, gives
            // "*". For example, 45300 is not below 45253 but is below 45761, so the result is "B".
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            int i = array[0] * 256 + array[1];
            if (i == 58557) return "H";
            if (i == 63182) return "X";
            if (i == 60105) return "S";
            if (i == 59627) return "H";
            if (i < 45217) return "*";
            if (i < 45253) return "A";
            if (i < 45761) return "B";
            if (i < 46318) return "C";
            if (i < 46826) return "D";
            if (i < 47010) return "E";
            if (i < 47297) return "F";
            if (i < 47614) return "G";
            if (i < 48119) return "H";
            if (i < 49062) return "J";
            if (i < 49324) return "K";
            if (i < 49896) return "L";
            if (i < 50371) return "M";
            if (i < 50614) return "N";
            if (i < 50622) return "O";
            if (i < 50906) return "P";
            if (i < 51387) return "Q";
            if (i < 51446) return "R";
            if (i < 52218) return "S";
            if (i < 52698) return "T";
            if (i < 52980) return "W";
            if (i < 53689) return "X";
            if (i < 54481) return "Y";
            if (i < 55290) return "Z";
            return "*";
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter. These handlers pass focus along in the same order as the
            // designer's tab indexes, from txtName0 down to btnSave.
            if (e.KeyChar == Convert.ToChar(13))//判断Enter键
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtQueryID.Select();
            }
        }

        private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtContact0.Select();
            }
        }

        private void txtContact0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtContact1.Select();
            }
        }

        private void txtContact1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtOfficePhone.Select();
            }
        }

        private void txtOfficePhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtFax.Select();
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtHandPhone.Select();
            }
        }

        private void txtHandPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtAddress.Select();
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                // Enter in the last field puts focus on the save button; it does not save.
                btnSave.Select();
            }

        }

        private void txtContact0_TextChanged(object sender, EventArgs e)
        {
            // Contact1 follows Contact0 on every change, so a value typed into Contact1 is
            // overwritten when Contact0 is edited again.
            txtContact1.Text = txtContact0.Text;
        }

    }
}
