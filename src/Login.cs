/*
 * Runs the startup login: on Load it reads the system configuration row and the PlaceID and
 * CounterID app settings, checks the place against TBPlace, then fills the user list for that
 * place. A password is checked against TBUserInfo either by the button or by pressing Enter. A
 * match copies the user's ID, name and place into the ParamInfo statics and closes the dialog with
 * DialogResult.OK. Switching language rebinds the user list so names come from the column UserName
 * plus the selected index.
 */
using System;
using System.Data;
using System.Windows.Forms;

// 公共方法引用
using TortaVo.Common.Function;
using System.Data.SqlClient;
using System.Configuration; 
using System.Data.SQLite;

namespace TortaVo
{
    /// <summary>
    /// CLASS NAME	    : Login
    /// CODE DESCRIPTION: 系统登陆管理
    /// </summary>
    public partial class Login : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the SQL text of the most recent query built here; each method overwrites it and
        /// reads it straight back, so no value carries over between calls.
        /// </summary>
        private string STR_COM = "";

        // ==========================================================================
        // 基本操作部分
        // ==========================================================================
        #region 基本操作部分

        /// <summary>
        /// 构造函数
        /// </summary>
        #region public Login()
        public Login()
        {

            InitializeComponent();
            
        }
        #endregion 

        /// <summary>
        /// 窗口激活
        /// </summary>
        #region private void Login_Load(object sender, EventArgs e)
        private void Login_Load(object sender, EventArgs e)
        {
            // Order matters: CheckPlace sets ParamInfo.PLACE_ID, which GetUserInfo filters on, so
            // a failed check returns before any users are loaded. Setting the index in
            // SetListControl raises cmbLG_SelectedIndexChanged, which itself calls GetUserInfo, so
            // a successful load queries the user list twice.
            try
            {
                // 验证部门编号是否正确
                if(!CheckPlace())
                    return;
                
                // 设定下拉列表的默认值
                SetListControl();
                // 窗口初始化
                GetUserInfo();
                
            }
            catch(Exception ex)
            {
                // Exceptions rethrown by CheckPlace and SetSystemImg end up here, and the form
                // stays open with whatever was set before the throw.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion 
        
        /// <summary>
        /// 部门编号是否正确
        /// </summary>
        #region private bool CheckPlace()
        private bool CheckPlace()
        {
            // Returns true only when the configuration row loads, both settings are non-blank and
            // the place exists; a missing key makes AppSettings.Get return null, and the ToString
            // call then throws NullReferenceException, which is rethrown to Login_Load.
            try
            {
                // 本地站点编码
                string strP = System.Configuration.ConfigurationSettings.AppSettings.Get("PlaceID").ToString();


                //设置系统参数
                if (!SetSystemImg())
                {
                    cmbLG.Enabled = false;
                    cmbName.Enabled = false;
                    btnOK.Enabled = false;
                    txtPW.Enabled = false;
                    return false;
                }

                // 如果未设定配置部门编号
                if (strP.Trim() == "")
                {
                    // This runs after SetSystemImg has already filled ParamInfo from
                    // TBSystemConfig, so those values stay set even when this returns false.
                    ShowMessge(1, "请设定配置文件中的当前吧台的部门编号信息！");
                    return false;
                }

                // 如果未设定配置吧台编号
                string strCounter = System.Configuration.ConfigurationSettings.AppSettings.Get("CounterID").ToString();
                if (strCounter.Trim() == "")
                {
                    ShowMessge(1, "请设定配置文件中的当前吧台的编号信息！");
                    return false;
                }
                
                
                // 验证部门编号是否存在
                STR_COM = "SELECT * FROM TBPlace WHERE PlaceID='" + strP.Replace("'", "''") + "' AND IsFront=1";
                // Only places with IsFront=1 match; a quote in the setting is doubled, so A'1 is
                // sent as 'A''1' and stays inside the literal.
                DataTable dtP = SqlHelper.ExecuteTables(CommandType.Text, STR_COM);
                if (dtP.Rows.Count == 0)
                {
                    ShowMessge(1, "配置文件中设定的部门编号信息不正确！");
                    return false;
                }
                // 设定部门全局变量
                ParamInfo.PLACE_ID = strP;
                // Both globals are written only after every check above has passed.
                ParamInfo.COUNTER_ID = strCounter;
                return true;
            }
            catch
            {
                throw;
            }
        }

        #endregion 

        /// <summary>
        /// 设定下拉列表的默认值
        /// </summary>
        #region private void SetListControl()
        private void SetListControl()
        {
            // 设定缺省语言
            cmbLG.SelectedIndex = 0;
        }

        #endregion 

        /// <summary>
        /// 确认
        /// </summary>
        #region private void btnOK_Click(object sender, EventArgs e)
        private void btnOK_Click(object sender, EventArgs e)
        {

            // GetUserInfo disables this button when the user list is empty, which keeps
            // SelectedValue non-null here; the Enter handler checks it explicitly instead.
            try
            {
                // 非空检查
                if (txtPW.Text.Trim() == "")
                {
                    // The password is trimmed, so text of only spaces counts as empty, and the
                    // trimmed text is what gets compared below.
                    ShowMessge(1, "请输入密码！");
                    txtPW.Select();
                    return;
                }
                // 密码检查
                STR_COM = "SELECT * FROM TBUserInfo WHERE UserID='" + cmbName.SelectedValue.ToString().Replace("'", "''")
                    + "' AND PassWord='" + txtPW.Text.Trim().Replace("'", "''") + "' AND UseYN=0";
                // A match needs the selected UserID, the trimmed password text and UseYN=0; any
                // non-zero row count is accepted and only the first row is read.
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, STR_COM);

                if (dt.Rows.Count == 0)
                {
                    ShowMessge(2, "密码错误！");
                    return;
                }

                ParamInfo.USER_ID = dt.Rows[0]["UserID"].ToString();
                // The name column follows the language index, e.g. index 1 reads UserName1, so the
                // table needs one UserName column per entry in cmbLG.
                ParamInfo.USER_NAME = dt.Rows[0]["UserName" + cmbLG.SelectedIndex.ToString()].ToString();
                // The user list only shows users of the configured place, so this normally writes
                // back the same PlaceID.
                ParamInfo.PLACE_ID = dt.Rows[0]["PlaceID"].ToString();
                ParamInfo.LANGUAGE_FLAG = cmbLG.SelectedIndex.ToString();
                 // Setting DialogResult closes a form shown with ShowDialog and returns OK to its
                 // caller.
                 this.DialogResult = DialogResult.OK;    
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion 

        /// <summary>
        /// 切换语言
        /// </summary>
        #region private void cmbLG_SelectedIndexChanged(object sender, EventArgs e)
        private void cmbLG_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is stored first, so it is already current when gf.GetLanguage is called
                // and when GetUserInfo rebinds.
                ParamInfo.LANGUAGE_FLAG = cmbLG.SelectedIndex.ToString();
                // Index 0 restores the designer's Chinese captions directly; every other index
                // hands the form to gf.GetLanguage.
                if (cmbLG.SelectedIndex == 0)
                {
                    this.lbName.Text = "用户名称";
                    this.lbPW.Text = "用户密码";
                    this.lbLG.Text = "语言种类";
                    this.btnOK.Text = "登  陆";
                }
                else
                    gf.GetLanguage(this);

                // Rebinding reloads the users so DisplayMember switches to the UserName column of
                // the new index.
                GetUserInfo();
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        #endregion 

        /// <summary>
        /// 检索用户信息
        /// </summary>
        #region private void GetUserInfo()
        private void GetUserInfo()
        {
            try
            {
                // Users must have BusinessRange 1, 3, 4 or 6 and UseYN=0; a null PLACE_ID is
                // coalesced so Replace is never called on null. The text is kept in
                // ParamInfo.STR_COM, not the form's field.
                ParamInfo.STR_COM = "SELECT * FROM TBUserInfo WHERE (BusinessRange=3 OR BusinessRange=1 OR BusinessRange=4 OR BusinessRange=6) " +
                            "AND UseYN=0 AND PlaceID='" + (ParamInfo.PLACE_ID ?? "").Replace("'", "''") + "'";

                cmbName.DataSource = SqlHelper.ExecuteTables(CommandType.Text, ParamInfo.STR_COM);
                cmbName.DisplayMember = "UserName" + cmbLG.SelectedIndex.ToString();
                cmbName.ValueMember = "UserID";
                // With no rows the button is disabled, leaving Enter in the password box as the
                // only way to submit.
                if (cmbName.Items.Count == 0)
                    btnOK.Enabled = false;
                txtPW.Select();
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        #endregion 

        /// <summary>
        /// 按下回车键检查密码是否正确
        /// </summary>
        #region private void txtPW_KeyPress(object sender, KeyPressEventArgs e)
        private void txtPW_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按下回车触发密码检查
            if (e.KeyChar == 13)
            {
                // Repeats the button's check with an extra null guard on SelectedValue, and leaves
                // ParamInfo.LANGUAGE_FLAG as cmbLG_SelectedIndexChanged last set it.
                try
                {
                // 非空检查
                if (txtPW.Text.Trim() == "")
                {
                    ShowMessge(1, "请输入密码！");
                    txtPW.Select();
                    return;
                }
                // Returns silently when no user is selected, e.g. when the user query returned no
                // rows.
                if (cmbName.SelectedValue == null)
                    return;
                // 密码检查
                STR_COM = "SELECT * FROM TBUserInfo WHERE UserID='" + cmbName.SelectedValue.ToString().Replace("'", "''")
                    + "' AND PassWord='" + txtPW.Text.Trim().Replace("'", "''") + "' AND UseYN=0";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, STR_COM);

                if (dt.Rows.Count == 0)
                {
                    // The password text is kept and the handler ends here, so the user can correct
                    // it and press Enter again.
                    ShowMessge(2, "密码错误！");
                }
                else
                {


                    ParamInfo.USER_ID = dt.Rows[0]["UserID"].ToString();
                    ParamInfo.USER_NAME = dt.Rows[0]["UserName" + cmbLG.SelectedIndex.ToString()].ToString();
                    ParamInfo.PLACE_ID = dt.Rows[0]["PlaceID"].ToString();
                    this.DialogResult = DialogResult.OK;
                }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        /// <summary>
        /// 设置系统参数
        /// </summary>
        #region private bool SetSystemImg()
        private bool SetSystemImg()
        {
            // Reads only the first row of TBSystemConfig, converting each column with ToString; an
            // empty table makes Rows[0] throw and a missing column throws too. Either exception is
            // rethrown, so this method returns true or throws.
            try
            {
                int intSetImgNM = 1;
                string strSetImgNM = "";
                STR_COM = "SELECT * FROM TBSystemConfig";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, STR_COM);
                ParamInfo.SHOP_ID = dt.Rows[0]["ShopID"].ToString();
                ParamInfo.SHOP_NM = dt.Rows[0]["ShopName"].ToString();
                ParamInfo.PHONE = dt.Rows[0]["Phone"].ToString();
                ParamInfo.ADDRESS = dt.Rows[0]["Address"].ToString();
                ParamInfo.ISPOINT = dt.Rows[0]["IsPoint"].ToString();
                ParamInfo.ISCOUPON = dt.Rows[0]["IsCoupon"].ToString();
                ParamInfo.ISPOINTSETTLE = dt.Rows[0]["IsPointSettle"].ToString();
                ParamInfo.WRITECARDID = dt.Rows[0]["WRITECARDID"].ToString();
                ParamInfo.ISROUNDING = dt.Rows[0]["ISROUNDING"].ToString();
                ParamInfo.COUNTERPRINTWIDTH = dt.Rows[0]["COUNTERPRINTWIDTH"].ToString();
                ParamInfo.COOKPRINTWIDTH = dt.Rows[0]["COOKPRINTWIDTH"].ToString();
                ParamInfo.PRINTPAGE0 = dt.Rows[0]["PRINTPAGE0"].ToString();
                ParamInfo.PRINTBACK = dt.Rows[0]["PRINTBACK"].ToString();
                ParamInfo.PRINTPAGE1 = dt.Rows[0]["PRINTPAGE1"].ToString();
                ParamInfo.ISPRINTSEND = dt.Rows[0]["ISPRINTSEND"].ToString();
                ParamInfo.ISUSEPOS = dt.Rows[0]["ISUSEPOS"].ToString();
                ParamInfo.ISUSETOUCH = dt.Rows[0]["ISUSETOUCH"].ToString();
                ParamInfo.ISDIRECTLY = dt.Rows[0]["ISDIRECTLY"].ToString();
                ParamInfo.PRINTNUMTYPE = dt.Rows[0]["PRINTNUMTYPE"].ToString();
                ParamInfo.STOCKSALE = dt.Rows[0]["STOCKSALE"].ToString();
                ParamInfo.PRINTTYPE1 = dt.Rows[0]["PRINTTYPE1"].ToString();
                ParamInfo.PRINTTYPE2 = dt.Rows[0]["PRINTTYPE2"].ToString();
                ParamInfo.PRINTCOOK = dt.Rows[0]["PRINTCOOK"].ToString();
                ParamInfo.PRINTTAG = dt.Rows[0]["PRINTTAG"].ToString();


                // intSetImgNM is fixed at 1 above, so this always stores "1000".
                ParamInfo.LANGUAGE_IMG = (intSetImgNM * 1000).ToString();

                return true;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #endregion
    }
}
