/*
 * Adds a new member or edits an existing one, depending on whether the constructor received an
 * empty member ID. On load, add mode runs CreateControls, which generates the next member ID,
 * clears the inputs and binds the lookup combos. Edit mode runs GetMenberType, which binds the
 * same combos and then fills them from the member's stored row. Pressing Enter moves focus from
 * field to field and ends by calling the save handler. SaveMenberInfo validates the inputs, then
 * INSERTs a new row or UPDATEs the existing one, and every query passes through the shared sql_
 * field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.Menbers
{
    public partial class MenberInfoS : BaseForm
    {
        /// <summary>
        /// Scratch buffer for the query being built. Each method overwrites it before use, so no
        /// value is meant to carry from one call to the next.
        /// </summary>
        private string sql_ = "";
        /// <summary>
        /// An empty string selects add mode in load, GetMenberType and SaveMenberInfo alike. Any
        /// other value is the MenberID of the row to load and update.
        /// </summary>
        private string menberID_ = "";

        /// <summary>
        /// GetLanguage runs only when ParamInfo.LANGUAGE_FLAG is "1", and only after
        /// InitializeComponent has created the controls. The same flag is appended to column names
        /// in the lookup queries below.
        /// </summary>
        public MenberInfoS(string menberID)
            : base()
        {
            InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }
            this.menberID_ = menberID;
        }

        /// <summary>
        /// Any exception from either branch, including those rethrown by GetMenberType, ends up
        /// here and is shown as an error box instead of escaping the form.
        /// </summary>
        private void MenberInfoS_Load(object sender, EventArgs e)
        {
            try
            {
                if (menberID_ == "")
                {
                    CreateControls();
                }
                else
                {
                    GetMenberType();
                }
                txtName0.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        

        /// <summary>
        /// Resets the form for a new member, and runs again after every successful insert. The new
        /// ID is the shop's three-character prefix plus a seven-digit counter, for example shop
        /// "001" with MAX "0010000042": Substring(3) gives "0000042", 42 + 1 = 43, and the result
        /// is "0010000043".
        /// </summary>
        private void CreateControls()
        {
            //取得会员编号
            sql_ = "SELECT ShopID FROM TBSystemConfig";
            // The first value in TBSystemConfig's ShopID column becomes the prefix. The
            // SUBSTR(MenberID,1,3) filter and Substring(3) both assume the prefix is exactly three
            // characters long.
            string shopID = SqlHelper.ExecuteScalar(CommandType.Text, sql_).ToString();
            sql_ = "SELECT MAX(MenberID) FROM TBMenberInfo WHERE SUBSTR(MenberID,1,3)=@ShopID";
            string maxID = SqlHelper.ExecuteScalar(CommandType.Text, sql_, new SQLiteParameter("@ShopID", shopID)).ToString();
            // A blank result, meaning this shop has no members yet, starts the counter at 0000001.
            if (maxID.Trim() == "")
            {
                maxID = shopID + "0000001";
            }
            else
            {
                maxID = shopID + (Convert.ToInt32(maxID.Substring(3)) + 1).ToString("0000000");
            }

            txtMenberID.Text = maxID;
            txtName0.Text = "";
            txtName1.Text = "";
            txtCardID.Text = "";
            // The card number is editable only for a new member. GetMenberType disables it, and
            // the UPDATE never writes CardID.
            txtCardID.Enabled = true;
            // Binding only while the combo is empty avoids requerying and rebinding each time the
            // form is reset after an insert. Appending LANGUAGE_FLAG picks MenberTypeName0 or
            // MenberTypeName1, aliased back to MenberTypeName so DisplayMember never changes.
            if (cmbMenberType.Items.Count == 0)
            {
                sql_ = "SELECT MenberTypeID,MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType";
                cmbMenberType.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                cmbMenberType.DisplayMember = "MenberTypeName";
                cmbMenberType.ValueMember = "MenberTypeID";
            }
            if (cmbSex.Items.Count == 0)
            {
                sql_ = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='Sex' ORDER BY ItemSort";
                cmbSex.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                cmbSex.DisplayMember = "ItemText";
                cmbSex.ValueMember = "ItemValue";
            }
            txtphone.Text = "";
            if (cmbIsUse.Items.Count == 0)
            {
                sql_ = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
                cmbIsUse.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                cmbIsUse.DisplayMember = "ItemText";
                cmbIsUse.ValueMember = "ItemValue";
            }
            // An unchecked box means no expiry, which saving stores as "00000000".
            chkEndDate.Checked = false;
            dtpEndDate.Enabled = false;
            txtName0.Select() ;
        }

        /// <summary>
        /// In edit mode, binds the combos first, because assigning SelectedValue below only matches
        /// items once a DataSource is set. It then copies the member's row into the controls.
        /// </summary>
        private void GetMenberType()
        {
            try
            {
                // Falls back to add mode exactly as load does when no member ID was given.
                if (menberID_ == "")
                {
                    CreateControls();
                }
                else
                {

                    if (cmbMenberType.Items.Count == 0)
                    {
                        sql_ = "SELECT MenberTypeID,MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType";
                        cmbMenberType.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                        cmbMenberType.DisplayMember = "MenberTypeName";
                        cmbMenberType.ValueMember = "MenberTypeID";
                    }
                    if (cmbSex.Items.Count == 0)
                    {
                        sql_ = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='Sex' ORDER BY ItemSort";
                        cmbSex.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                        cmbSex.DisplayMember = "ItemText";
                        cmbSex.ValueMember = "ItemValue";
                    }
                    if (cmbIsUse.Items.Count == 0)
                    {
                        sql_ = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
                        cmbIsUse.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                        cmbIsUse.DisplayMember = "ItemText";
                        cmbIsUse.ValueMember = "ItemValue";
                    }

                    sql_ = "SELECT * FROM TBMenberInfo WHERE MenberID=@MenberID";
                    using (DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql_, new SQLiteParameter("@MenberID", menberID_.ToString())))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            txtMenberID.Text = dt.Rows[0]["MenberID"].ToString();
                            txtName0.Text = dt.Rows[0]["MenberName0"].ToString();
                            txtName1.Text = dt.Rows[0]["MenberName1"].ToString();
                            txtCardID.Text = dt.Rows[0]["CardID"].ToString();
                            txtCardID.Enabled = false;
                            // MenberTypeID is passed as the raw cell object, while Sex and IsUse
                            // are converted to strings to match the string ItemValue columns.
                            cmbMenberType.SelectedValue = dt.Rows[0]["MenberTypeID"];
                            cmbSex.SelectedValue = dt.Rows[0]["Sex"].ToString();
                            // Birthday is written by the save path as "yyyy-MM-dd" text and parsed
                            // back here with Convert.ToDateTime.
                            dtpBirthday.Value = Convert.ToDateTime(dt.Rows[0]["Birthday"].ToString());
                            txtphone.Text = dt.Rows[0]["phone"].ToString();
                            cmbIsUse.SelectedValue = dt.Rows[0]["IsUse"].ToString();
                            // "00000000" is the no-expiry value. Any other value is treated as
                            // yyyyMMdd and rebuilt as yyyy-MM-dd from substrings at offsets 0
                            // (length 4), 4 (length 2) and 6 (length 2) before parsing.
                            if (dt.Rows[0]["EndDate"].ToString() == "00000000")
                            {
                                chkEndDate.Checked = false;
                                dtpEndDate.Enabled = false;
                            }
                            else
                            {
                                chkEndDate.Checked = true;
                                dtpEndDate.Enabled = true;
                                dtpEndDate.Value =
                                    Convert.ToDateTime(dt.Rows[0]["EndDate"].ToString().Substring(0, 4) + "-" +
                                                       dt.Rows[0]["EndDate"].ToString().Substring(4, 2) + "-" +
                                                       dt.Rows[0]["EndDate"].ToString().Substring(6, 2));
                            }
                        }
                        else
                        {
                            // If no row matches the ID, the form shows a blank new-member layout
                            // with Save disabled. menberID_ remains non-empty.
                            CreateControls();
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

        #region 事件

       
        /// <summary>
        /// Character 13 is Enter. The handlers chain focus: Name0, Name1, card ID, type, sex,
        /// birthday, phone, status, end-date checkbox.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // In edit mode the card field is disabled, so Enter skips straight to the member
                // type.
                if (txtCardID.Enabled)
                {
                    txtCardID.Select();
                }
                else
                {
                    cmbMenberType.Select();
                }
            }
        }

        private void txtCardID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbMenberType.Select();
            }
        }

        private void cmbMenberType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbSex.Select();
            }
        }

        private void cmbSex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                dtpBirthday.Select();
            }
        }
        private void dtpBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtphone.Select();
            }
        }

        private void txtphone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbIsUse.Select();
            }
        }

        private void cmbIsUse_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                chkEndDate.Select();
            }
        }

        /// <summary>
        /// With no end date checked there is nothing left to fill in, so Enter saves immediately.
        /// Otherwise focus moves to the date picker, whose own Enter also saves.
        /// </summary>
        private void chkEndDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (chkEndDate.Checked)
                {
                    dtpEndDate.Select();
                }
                else
                {
                    btnSave_Click(sender, e);
                }
            }
        }

        private void dtpEndDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSave_Click(sender, e);
            }
        }

        /// <summary>
        /// Keeps the picker's enabled state matching the checkbox. The picker's value is read only
        /// when the box is checked.
        /// </summary>
        private void chkEndDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEndDate.Checked)
            {
                dtpEndDate.Enabled = true;
            }
            else
            {
                dtpEndDate.Enabled = false;
            }
        }

        /// <summary>
        /// Validation stops at the first problem and focuses that field: Name0 is required, a blank
        /// Name1 copies Name0, the card number is required, and at least one member type must
        /// exist. Without any type, SelectedValue would have nothing to convert.
        /// </summary>
        private void SaveMenberInfo()
        {
            try
            {
                 
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入中文会员名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                if (txtCardID.Text.Trim() == "")
                {
                    ShowMessge(8, "请输入会员卡号！");
                    txtCardID.Focus();
                    return;
                }
                if (cmbMenberType.Items.Count == 0)
                {
                    ShowMessge(48, "请设定会员类型信息！");
                    cmbMenberType.Select();
                    return;
                }
                if (menberID_ == "")
                {
                    SQLiteParameter[] parm = new SQLiteParameter[16];
                    parm[0] = new SQLiteParameter("@MenberID", txtMenberID.Text);
                    parm[1] = new SQLiteParameter("@MenberName0", txtName0.Text);
                    parm[2] = new SQLiteParameter("@MenberName1", txtName1.Text);
                    parm[3] = new SQLiteParameter("@CardID", txtCardID.Text);
                    parm[4] = new SQLiteParameter("@MenberTypeID", cmbMenberType.SelectedValue.ToString());
                    // A new member starts with the fixed password "000000", an amount of 0, and
                    // points taken from the chosen type's DefaultPoint. If that value is blank,
                    // points are set to "0".
                    parm[5] = new SQLiteParameter("@PassWord", "000000");
                    parm[6] = new SQLiteParameter("@Sex", cmbSex.SelectedValue.ToString());
                    parm[7] = new SQLiteParameter("@Birthday", dtpBirthday.Value.ToString("yyyy-MM-dd"));
                    parm[8] = new SQLiteParameter("@phone", txtphone.Text);
                    sql_ = "SELECT DefaultPoint FROM TBMenberType WHERE MenberTypeID=@MenberTypeID";
                    string pointValue = SqlHelper.ExecuteScalar(CommandType.Text, sql_, new SQLiteParameter("@MenberTypeID", cmbMenberType.SelectedValue.ToString())).ToString();
                    if (pointValue.Trim() == "")
                    {
                        parm[9] = new SQLiteParameter("@Point", "0");
                    }
                    else
                    {
                        parm[9] = new SQLiteParameter("@Point", pointValue);
                    }
                    parm[10] = new SQLiteParameter("@Amount", "0");
                    parm[11] = new SQLiteParameter("@IsUse", cmbIsUse.SelectedValue.ToString());
                    // The end date is stored compactly as yyyyMMdd, unlike Birthday. GetMenberType
                    // relies on this format when it parses the value back.
                    if (chkEndDate.Checked)
                    {
                        parm[12] = new SQLiteParameter("@EndDate", dtpEndDate.Value.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        parm[12] = new SQLiteParameter("@EndDate", "00000000");
                    }
                    // States is "N" on insert and "U" on update. InDate and InUser stamp the row
                    // with the time returned by gf.GetServerTime and the current user.
                    parm[13] = new SQLiteParameter("@States", "N");
                    parm[14] = new SQLiteParameter("@InDate", gf.GetServerTime().ToString("yyyy-MM-dd HH:mm:ss"));
                    parm[15] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                    sql_ = "INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,Sex,Birthday,phone,Point,Amount,IsUse,EndDate,States,InDate,InUser)";
                    sql_ += "VALUES(@MenberID,@MenberName0,@MenberName1,@CardID,@MenberTypeID,@PassWord,@Sex,@Birthday,@phone,@Point,@Amount,@IsUse,@EndDate,@States,@InDate,@InUser)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                    ShowMessge(6, "会员信息保存成功！");
                    // After a successful insert the form stays open. CreateControls computes the
                    // following ID and clears the fields, ready for the next member.
                    CreateControls();
                }
                else
                {
                    // This parameter set has no card number, password, points or amount, so the
                    // update leaves those columns unchanged.
                    SQLiteParameter[] parm = new SQLiteParameter[12];
                    parm[0] = new SQLiteParameter("@MenberID", txtMenberID.Text);
                    parm[1] = new SQLiteParameter("@MenberName0", txtName0.Text);
                    parm[2] = new SQLiteParameter("@MenberName1", txtName1.Text);
                    parm[3] = new SQLiteParameter("@MenberTypeID", cmbMenberType.SelectedValue.ToString());
                    parm[4] = new SQLiteParameter("@Sex", cmbSex.SelectedValue.ToString());
                    parm[5] = new SQLiteParameter("@Birthday", dtpBirthday.Value.ToString("yyyy-MM-dd"));
                    parm[6] = new SQLiteParameter("@phone", txtphone.Text);
                    parm[7] = new SQLiteParameter("@IsUse", cmbIsUse.SelectedValue.ToString());
                    if (chkEndDate.Checked)
                    {
                        parm[8] = new SQLiteParameter("@EndDate", dtpEndDate.Value.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        parm[8] = new SQLiteParameter("@EndDate", "00000000");
                    }
                    parm[9] = new SQLiteParameter("@States", "U");
                    parm[10] = new SQLiteParameter("@InDate", gf.GetServerTime().ToString("yyyy-MM-dd HH:mm:ss"));
                    parm[11] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                    sql_ = "UPDATE TBMenberInfo SET MenberName0=@MenberName0,MenberName1=@MenberName1,MenberTypeID=@MenberTypeID,Sex=@Sex,Birthday=@Birthday,phone=@phone,IsUse=@IsUse,EndDate=@EndDate,States=@States WHERE MenberID=@MenberID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                    // In edit mode the form closes before the confirmation message is shown.
                    this.Close();
                    ShowMessge(6, "会员信息保存成功！");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// SaveMenberInfo rethrows every exception, and this handler catches it as a system error.
        /// Both KeyPress handlers that trigger a save also go through here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveMenberInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Holds Name0's text as it was before the latest change, so the TextChanged handler can
        /// tell whether Name1 is still just a copy of it.
        /// </summary>
        private string lastName0_ = "";

        /// <summary>
        /// Name1 follows Name0 for as long as the two match. For example, if Name0 goes from "A" to
        /// "AB" while Name1 is "A", Name1 becomes "AB". Once the user types something different
        /// into Name1, it stops following.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }

        #endregion
    }
}
