/*
 * Dialog that creates or edits one TBRemark row: a type chosen from the TBComboList 'RemarkType'
 * list plus two names. The ID given to the constructor picks the mode, 0 for a new remark and
 * anything else for editing that row. Load fills the type list first, then either clears the
 * fields or reads the row. Saving checks the names, derives a short QueryID from the first name
 * through GetPYString and GetPYChar, then inserts or updates. Enter moves focus through the
 * fields, and txtName1 follows txtName0 until the user types something different in it.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class MoreS : Common.Controls.BaseForm
    {
        private string sqlstr = "";
        /// <summary>
        /// 0 means a new remark; any other value is the RemarkID to edit. It is set once in the
        /// constructor and read by Load and by the save.
        /// </summary>
        private Int32 remarkID_ = 0;
        public MoreS(Int32 remarkID)
        {
            InitializeComponent();

            // Only when LANGUAGE_FLAG is "1" does the base form's GetLanguage relabel the
            // controls; other values keep the designer text.
            if (Common.Function.ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }

            remarkID_ = remarkID;
        }
        private void MoreS_Load(object sender, EventArgs e)
        {
            try
            {
                // The list must be bound before the branches below, since both set SelectedIndex
                // or SelectedValue on it. If the list is empty, SelectedIndex = 0 throws and the
                // catch below shows the message.
                GetRemarkType();

                if (remarkID_ == 0)
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                    cmbRemarkType.SelectedIndex = 0;
                }
                else
                {
                    GetRemarkInfo();
                }
                txtName0.Select();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void GetRemarkType()
        {
            try
            {
                // Rows are ordered by ItemSort, so index 0 is the entry with the lowest ItemSort,
                // and it becomes the default type for a new remark.
                sqlstr = "SELECT * FROM TBComboList WHERE ListName='RemarkType' ORDER BY ItemSort";
                cmbRemarkType.DataSource = Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sqlstr);
                // The display column follows the language flag in the same way as MoreM's grid
                // query, e.g. ItemText1. The stored value is ItemValue.
                cmbRemarkType.DisplayMember = "ItemText" + Common.Function.ParamInfo.LANGUAGE_FLAG;
                cmbRemarkType.ValueMember = "ItemValue";
            }
            catch
            {
                throw;
            }
        }
        private void GetRemarkInfo()
        {
            try
            {
                // Load already handles ID 0 itself, so from there this method reaches only the
                // else branch.
                if (remarkID_ == 0)
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                }
                else
                {
                    // remarkID_ is an Int32, so the text joined into the query is digits only.
                    sqlstr = "SELECT * FROM TBRemark WHERE RemarkID='" + remarkID_ + "'";

                    using (DataTable dt = Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sqlstr))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // Setting txtName0 first fires txtName0_TextChanged, which copies it
                            // into the still-empty txtName1. The next line then overwrites
                            // txtName1 with the stored value. lastName0_ now equals the stored
                            // first name, so mirroring continues only if the two stored names are
                            // equal.
                            txtName0.Text = dt.Rows[0]["RemarkName0"].ToString();
                            txtName1.Text = dt.Rows[0]["RemarkName1"].ToString();

                            // Selects the list entry whose ItemValue matches the stored type code.
                            cmbRemarkType.SelectedValue = dt.Rows[0]["RemarkType"].ToString();
                        }
                        else
                        {
                            // No row has this ID: the fields are cleared and Save is disabled, so
                            // no UPDATE can run against the missing row.
                            txtName0.Text = "";
                            txtName1.Text = "";
                            cmbRemarkType.SelectedIndex = 0;

                            btnSave.Enabled = false;
                        }
                    }
                }
                txtName0.Focus();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 备注信息保存
        /// </summary>
        private void SeveRemark()
        {
            try
            {
                // The first name is required; empty or blank text stops the save before any SQL
                // runs.
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(ErrMess.Msg_Error5, "请输入中文备注名称！");
                    txtName0.Focus();
                    return;
                }
                // A blank second name takes the first name's text, so both columns are always
                // filled.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                if (remarkID_ == 0)
                {
                    SQLiteParameter[] sqlparm = new SQLiteParameter[4];
                    sqlparm[0] = new SQLiteParameter("@RemarkType", cmbRemarkType.SelectedValue.ToString());
                    sqlparm[1] = new SQLiteParameter("@RemarkName0", txtName0.Text);
                    sqlparm[2] = new SQLiteParameter("@RemarkName1", txtName1.Text);
                    // QueryID keeps at most the first 4 characters of GetPYString's result. For
                    // example, "AB（1）" becomes "AB(1)" and is cut to "AB(1".
                    String str = GetPYString(txtName0.Text);
                    if (str.Length > 4)
                    {
                        str = str.Substring(0, 4);
                    }
                    sqlparm[3] = new SQLiteParameter("@QueryID", str);
                    sqlstr = "INSERT INTO TBRemark (RemarkType,RemarkName0,RemarkName1,QueryID)" +
                             "VALUES(@RemarkType,@RemarkName0,@RemarkName1,@QueryID)";
                    Common.Function.SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, sqlparm);
                    ShowMessge(ErrMess.Msg_Hit6, "备注信息新建成功！");
                    // After an insert the dialog stays open for the next entry. The type selection
                    // is kept and only the names are cleared, which also resets the mirroring in
                    // txtName0_TextChanged.
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtName0.Focus();
                }
                else
                {
                    SQLiteParameter[] sqlparm = new SQLiteParameter[5];
                    sqlparm[0] = new SQLiteParameter("@RemarkName0", txtName0.Text);
                    sqlparm[1] = new SQLiteParameter("@RemarkName1", txtName1.Text);
                    sqlparm[2] = new SQLiteParameter("@RemarkID", remarkID_);
                    sqlparm[3] = new SQLiteParameter("@RemarkType", cmbRemarkType.SelectedValue.ToString());
                    String str = GetPYString(txtName0.Text);
                    if (str.Length > 4)
                    {
                        str = str.Substring(0, 4);
                    }
                    sqlparm[4] = new SQLiteParameter("@QueryID", str);
                    sqlstr = "UPDATE TBRemark SET RemarkName0=@RemarkName0,RemarkName1=@RemarkName1,RemarkType=@RemarkType," +
                               "QueryID=@QueryID WHERE RemarkID=@RemarkID";
                    Common.Function.SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, sqlparm);
                    // Close is called before the success message, and the message is still shown
                    // from this handler.
                    this.Close();
                    ShowMessge(ErrMess.Msg_Hit6, "备注信息修改成功！");
                }
            }
            catch
            {
                throw;
            }
        }

        private void txtName0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter in the first name moves focus to the second name.
            if (e.KeyChar == '\r')
            {
                txtName1.Focus();
            }
        }
        private void txtName1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Enter in the second name only focuses Save; the user still has to press it.
                    btnSave.Select();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exceptions rethrown by SeveRemark and its helpers end up in this catch.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SeveRemark();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Text of txtName0 as of its previous change, used to tell whether txtName1 still mirrors
        /// it.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // txtName1 follows txtName0 only while it still equals txtName0's previous text. For
            // example, with both empty, typing "a" copies "a". If the user then changes txtName1
            // to "x", typing "ab" leaves it as "x", since "x" differs from "a".
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }
        /// <summary>
        /// Builds a code string one character at a time. Printable ASCII (33 to 126), spaces and
        /// the characters 65288 and 65289 are kept, with those two written as ASCII "(" and ")".
        /// Every other character is replaced by GetPYChar's single letter or "*". Empty input gives
        /// an empty string.
        /// </summary>
        public string GetPYString(string str)
        {
            string tempstr = "";
            foreach (char c in str)
            {
                if ((int)c >= 33 && (int)c <= 126 || c.ToString() == " " || c.ToString() == "）" || (int)c == 65288)
                {
                    if ((int)c == 65288 || (int)c == 65289)
                    {
                        if ((int)c == 65288)
                            tempstr += "(";
                        if ((int)c == 65289)
                            tempstr += ")";
                    }
                    else
                        tempstr += c.ToString();
                }
                else
                {
                    tempstr += GetPYChar(c.ToString());
                }
            }
            return tempstr;
        }

        /// <summary>
        /// Returns one letter for a character based on its code page 936 encoding. The first two
        /// bytes are combined big-endian into i; for example, bytes 0xB0 0xA1 give 176*256+161 =
        /// 45217, which falls in the first range and returns "A".
        /// </summary>
        private string GetPYChar(string c)
        {
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            int i = array[0] * 256 + array[1];
            // The ranges are contiguous and increasing, so at most one matches. No range returns
            // I, U or V.
            if ((i >= 45217 && i <= 45252))
            {
                return "A";
            }
            else if ((i >= 45253 && i <= 45760))
            {
                return "B";
            }
            else if ((i >= 45761 && i <= 46317))
            {
                return "C";
            }
            else if ((i >= 46318 && i <= 46825))
            {
                return "D";
            }
            else if ((i >= 46826 && i <= 47009))
            {
                return "E";
            }
            else if ((i >= 47010 && i <= 47296))
            {
                return "F";
            }
            else if ((i >= 47297 && i <= 47613))
            {
                return "G";
            }
            else if ((i >= 47614 && i <= 48118))
            {
                return "H";
            }
            else if ((i >= 48119 && i <= 49061))
            {
                return "J";
            }
            else if ((i >= 49062 && i <= 49323))
            {
                return "K";
            }
            else if ((i >= 49324 && i <= 49895))
            {
                return "L";
            }
            else if ((i >= 49896 && i <= 50370))
            {
                return "M";
            }
            else if ((i >= 50371 && i <= 50613))
            {
                return "N";
            }
            else if ((i >= 50614 && i <= 50621))
            {
                return "O";
            }
            else if ((i >= 50622 && i <= 50905))
            {
                return "P";
            }
            else if ((i >= 50906 && i <= 51386))
            {
                return "Q";
            }
            else if ((i >= 51387 && i <= 51445))
            {
                return "R";
            }
            else if ((i >= 51446 && i <= 52217))
            {
                return "S";
            }
            else if ((i >= 52218 && i <= 52697))
            {
                return "T";
            }
            else if ((i >= 52698 && i <= 52979))
            {
                return "W";
            }
            else if ((i >= 52980 && i <= 53688))
            {
                return "X";
            }
            else if ((i >= 53689 && i <= 54480))
            {
                return "Y";
            }
            else if ((i >= 54481 && i <= 55289))
            {
                return "Z";
            }
            else
            {
                // Outside every range, four single codes have letters of their own, and anything
                // else returns "*".
                if (i == 58557)
                {
                    return "H";
                }
                else if (i == 63182)
                {
                    return "X";
                }
                else if (i == 60105)
                {
                    return "S";
                }
                else if (i == 59627)
                {
                    return "H";
                }
                else
                {
                    return "*";
                }
            }
        }
    }
}
