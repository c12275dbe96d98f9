/*
 * Edits one row of TBCreditCompany, either a new record whose ID is generated here or an existing
 * one passed to the constructor. The form loads, fills the fields through GetCompanyInfo, and
 * btnSave_Click writes them back with an INSERT or an UPDATE, depending on whether the stored ID
 * is blank. The `sql` field is reused as a scratch buffer by every query. Enter moves focus field
 * by field in a fixed chain. Typing the Chinese name keeps the foreign name and the pinyin code in
 * step with it.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Data.SQLite;

namespace TortaVo.BackOffice.Menbers {
    public partial class CreditCompanyS : TortaVo.Common.Controls.BaseForm {
        /// <summary>
        /// Shared scratch text for each query; it is overwritten before every call to SqlHelper, so
        /// its value never carries meaning between methods.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Blank or whitespace means new-record mode; anything else is the CompanyID to load and
        /// update. It is set once in the constructor and never changes, so after an insert the form
        /// stays in new-record mode.
        /// </summary>
        private string id_ = "";

        #region 构造函数
        public CreditCompanyS(string id) {
            InitializeComponent();
            // GetLanguage is called only when the language flag is "1".
            if (ParamInfo.LANGUAGE_FLAG == "1") {
                GetLanguage(this);
            }
            // Stored after InitializeComponent, so the Load handler, which runs later, already
            // sees it.
            id_ = id;
        }
        #endregion

        private void CreditCompanyS_Load(object sender, EventArgs e) {
            try {
                // Runs before the message lookup, so a failure in GetCompanyInfo skips the lookup
                // and lands in the message box below.
                GetCompanyInfo();
                // The language flag is appended to the column name, so flag "1" reads ItemText1
                // and aliases it back to ItemText. The default label text is replaced by the
                // stored ZDSZJE entry.
                sql = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='ZDSZJE'";
                lbMsg.Text = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 获取单位信息
        private void GetCompanyInfo() {
            try {
                // The list is bound only on the first call. Later calls after each insert keep the
                // existing binding, and the binding must exist before SelectedIndex or
                // SelectedValue is set further down.
                if (cmbIsUse.Items.Count == 0) {
                    sql = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
                    cmbIsUse.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    cmbIsUse.DisplayMember = "ItemText";
                    cmbIsUse.ValueMember = "ItemValue";
                }

                // New-record mode: a fresh ID is built and every field is cleared.
                if (id_.Trim() == "") {
                    sql = "SELECT ShopID FROM TBSystemConfig";
                    string shopId = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();

                    // The first three characters of CompanyID are compared with the shop ID, so
                    // IDs are taken to be a 3-character shop prefix followed by a 7-digit counter.
                    sql = "SELECT MAX(CompanyID) FROM TBCreditCompany WHERE SUBSTR(CompanyID,1,3)=@ShopID";
                    string companyId = SqlHelper.ExecuteScalar(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@ShopID", shopId) }).ToString();

                    // Example: shop "001" and max "0010000041" gives Substring(3) = "0000041",
                    // then 41 + 1 = 42, then "0010000042". When the query yields empty text,
                    // numbering starts at shop + "0000001".
                    if (companyId.Trim() == "") { companyId = shopId + "0000001"; }
                    else { companyId = shopId + Convert.ToInt32(Convert.ToInt32(companyId.Substring(3)) + 1).ToString("0000000"); }

                    txtCompanyID.Text = companyId;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtQueryID.Text = "";
                    txtTel.Text = "";
                    txtContact0.Text = "";
                    txtContact1.Text = "";
                    txtMaxMoney.Text = "0";
                    txtHandPhone.Text = "";
                    txtAddress.Text = "";
                    cmbIsUse.SelectedIndex = 0;
                    // A new record is always saved with UseYn "0", so the status choice is locked
                    // here.
                    cmbIsUse.Enabled = false;
                }
                else {
                    txtCompanyID.Text = id_;
                    sql = "SELECT * FROM TBCreditCompany WHERE CompanyID=@CompanyID";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@CompanyID", id_) });
                    // When no row matches the ID, the fields are cleared but the form stays in
                    // update mode for that ID.
                    if (dt.Rows.Count > 0) {
                        txtName0.Text = dt.Rows[0]["CompanyName0"].ToString();
                        txtName1.Text = dt.Rows[0]["CompanyName1"].ToString();
                        txtQueryID.Text = dt.Rows[0]["QueryID"].ToString();
                        txtTel.Text = dt.Rows[0]["Tel"].ToString();
                        txtContact0.Text = dt.Rows[0]["Contact0"].ToString();
                        txtContact1.Text = dt.Rows[0]["Contact1"].ToString();
                        txtMaxMoney.Text = dt.Rows[0]["MaxMoney"].ToString();
                        txtHandPhone.Text = dt.Rows[0]["HandPhone"].ToString();
                        txtAddress.Text = dt.Rows[0]["Address"].ToString();
                        // Selection is by ItemValue, so the stored UseYn must match one of the
                        // UseYn list values.
                        cmbIsUse.SelectedValue = dt.Rows[0]["UseYn"].ToString();
                        cmbIsUse.Enabled = true;
                    }
                    else {
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtQueryID.Text = "";
                        txtTel.Text = "";
                        txtContact0.Text = "";
                        txtContact1.Text = "";
                        txtMaxMoney.Text = "0";
                        txtHandPhone.Text = "";
                        txtAddress.Text = "";
                        cmbIsUse.SelectedIndex = 0;
                        cmbIsUse.Enabled = true;
                    }
                }
                txtName0.Select();
            }
            catch { throw; }
        }
        #endregion

        #region 保存信息
        private void btnSave_Click(object sender, EventArgs e) {
            try {
                // The Chinese name is the only required field.
                if (txtName0.Text == "") {
                    ShowMessge(5, "请输入中文单位名称！");
                    txtName0.Focus();
                    return;
                }
                // Defaults are filled into the controls themselves, so the user sees what was
                // saved.
                if (txtName1.Text == "") { txtName1.Text = txtName0.Text; }
                if (txtMaxMoney.Text == "") { txtMaxMoney.Text = "0"; }
                SQLiteParameter[] cmdParams;
                if (id_.Trim() == "") {
                    // Amount and CreditAmount start at "0" and States at "N" on insert; the update
                    // branch leaves both amounts untouched.
                    cmdParams = new SQLiteParameter[] {
                    new SQLiteParameter("@CompanyID",txtCompanyID.Text),
                    new SQLiteParameter("@CompanyName0",txtName0.Text),
                    new SQLiteParameter("@CompanyName1",txtName1.Text),
                    new SQLiteParameter("@QueryID",txtQueryID.Text),
                    new SQLiteParameter("@Tel",txtTel.Text),
                    new SQLiteParameter("@Contact0",txtContact0.Text),
                    new SQLiteParameter("@Contact1",txtContact1.Text),
                    new SQLiteParameter("@HandPhone",txtHandPhone.Text),
                    new SQLiteParameter("@Address",txtAddress.Text),
                    new SQLiteParameter("@MaxMoney",txtMaxMoney.Text),
                    new SQLiteParameter("@Amount","0"),
                    new SQLiteParameter("@CreditAmount","0"),
                    new SQLiteParameter("@States","N"),
                    new SQLiteParameter("@UseYn","0")
                    };
                    sql = "INSERT INTO TBCreditCompany " +
                          "(CompanyID,CompanyName0,CompanyName1,QueryID,Tel,Contact0,Contact1,HandPhone,Address,MaxMoney,Amount,CreditAmount,States,UseYn)" +
                          "VALUES(@CompanyID,@CompanyName0,@CompanyName1,@QueryID,@Tel,@Contact0,@Contact1,@HandPhone,@Address,@MaxMoney,@Amount,@CreditAmount,@States,@UseYn)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, cmdParams);
                    ShowMessge(6, "挂账单位信息保存成功！");

                    // Reloading while the ID is still blank generates the next ID and clears the
                    // form, ready for another entry.
                    GetCompanyInfo();
                }
                else {
                    // The key comes from the stored ID rather than the label, and States becomes
                    // "U" on every update.
                    cmdParams = new SQLiteParameter[] {
                    new SQLiteParameter("@CompanyID",id_),
                    new SQLiteParameter("@CompanyName0",txtName0.Text),
                    new SQLiteParameter("@CompanyName1",txtName1.Text),
                    new SQLiteParameter("@QueryID",txtQueryID.Text),
                    new SQLiteParameter("@Tel",txtTel.Text),
                    new SQLiteParameter("@Contact0",txtContact0.Text),
                    new SQLiteParameter("@Contact1",txtContact1.Text),
                    new SQLiteParameter("@HandPhone",txtHandPhone.Text),
                    new SQLiteParameter("@Address",txtAddress.Text),
                    new SQLiteParameter("@MaxMoney",txtMaxMoney.Text),
                    new SQLiteParameter("@States","U"),
                    new SQLiteParameter("@UseYn",cmbIsUse.SelectedValue.ToString())
                    };
                    sql = "UPDATE TBCreditCompany SET CompanyName0=@CompanyName0,CompanyName1=@CompanyName1,QueryID=@QueryID,Tel=@Tel,Contact0=@Contact0,Contact1=@Contact1,HandPhone=@HandPhone,Address=@Address,MaxMoney=@MaxMoney,States=@States,UseYn=@UseYn " +
                          "WHERE CompanyID=@CompanyID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, cmdParams);
                    ShowMessge(6, "挂账单位信息保存成功！");

                    // The form closes only after an update; after an insert it stays open.
                    Close();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region KeyPress事件
        /// <summary>
        /// Each handler moves focus to the next field when Enter (character 13) is pressed. The
        /// chain follows the visible layout, which differs from TabIndex order for the
        /// maximum-amount box.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtQueryID.Select();
            }
        }

        private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtTel.Select();
            }
        }

        private void txtTel_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtContact0.Select();
            }
        }

        private void txtContact0_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtContact1.Select();
            }
        }

        private void txtContact1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtMaxMoney.Select();
            }
        }

        private void txtMaxMoney_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtHandPhone.Select();
            }
        }

        private void txtHandPhone_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                txtAddress.Select();
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                // The status list is skipped when it is disabled, which happens in new-record
                // mode.
                if (cmbIsUse.Enabled) { cmbIsUse.Select(); }
                else { btnSave.Select(); }
            }
        }

        private void cmbIsUse_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(13)) {
                btnSave.Select();
            }
        }
        #endregion

        /// <summary>
        /// Holds the Chinese name as it was before the latest edit.
        /// </summary>
        private string lastName0_ = "";

        /// <summary>
        /// The foreign name follows the Chinese name only while the two still match the previous
        /// value. For example, changing "AB" to "ABC" while txtName1 holds "AB" sets txtName1 to
        /// "ABC"; once the user types a different foreign name, it is left alone. The pinyin code
        /// is rebuilt on every change, replacing any manual edit.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e) {
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
            txtQueryID.Text = GetPYString(txtName0.Text);
        }

        #region 获取汉字拼音码
        /// <summary>
        /// Printable ASCII (33–126) and spaces are copied as they are. The full-width parentheses
        /// '（' (65288) and '）' (65289) become "(" and ")". Every other character is replaced by one
        /// letter from GetPYChar.
        /// </summary>
        public string GetPYString(string str) {
            string tempStr = "";

            foreach (char c in str) {
                // && binds tighter than ||, so the test reads as (33..126) or space or either
                // full-width parenthesis.
                if ((int)c >= 33 && (int)c <= 126 || c == ' ' || c == '）' || c == '（') {
                    if (c == 65289 || c == 65288) {
                        if (c == 65288) tempStr += "(";
                        if (c == 65289) tempStr += ")";
                    }
                    else { tempStr += c.ToString(); }
                }
                else { tempStr += GetPYChar(c.ToString()); }
            }
            return tempStr;
        }

        public string GetPYChar(string c) {
            byte[] array = new byte[2];
            // Code page 936 encodes the character; the initial array is discarded and replaced by
            // the result of GetBytes.
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            // A character that encodes to a single byte has no letter and yields "*".
            if (array.Length < 2) return "*";
            // The first two bytes are combined big-endian; for example, bytes 200 and 100 give
            // 200*256+100 = 51300.
            int i = array[0] * 256 + array[1];
            // These four exact values are checked before the ranges and override the range result.
            if (i == 58557) { return "H"; }
            if (i == 63182) { return "X"; }
            if (i == 60105) { return "S"; }
            if (i == 59627) { return "H"; }
            // The thresholds rise in order, so the first bound the value is below picks the
            // letter. For example, 51300 passes every test up to 50906 and is below 51387, giving
            // "Q". Values at or past the last bound give "*".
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
            return ("*");
        }
        #endregion
    }
}
