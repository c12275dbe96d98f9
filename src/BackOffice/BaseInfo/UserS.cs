/*************************************************
 * 
 * 账号管理用户信息
 * 
 * *************************************************/
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
namespace TortaVo.BackOffice.BaseInfo
{
    public class UserS :BaseForm 
    {
        /// <summary>
        /// Shared scratch buffer for SQL text. Each data method overwrites it just before
        /// executing, so its value never carries meaning from one call to the next.
        /// </summary>
        private string sql = "";

        #region ---界面声明
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbPower;
        private TreeView tvPower;
        private Label lbUseYN;
        private ComboBox cmbUseYN;
        private CheckBox chkRange2;
        private Label lbBusinessRange;
        private CheckBox chkRange1;
        private Label lbWeges;
        private Label lbPlaceID;
        private ComboBox cmbPlaceID;
        private Label lbAddress;
        private TextBox txtAddress;
        private Label lbTelephone;
        private TextBox txtTelephone;
        private Label lbIdentityCard;
        private TextBox txtIdentityCard;
        private Label lbBirthDay;
        private TextBox txtBirthDay;
        private Label lbSex;
        private ComboBox cmbSex;
        private Label label4;
        private Label label3;
        private Label lbName0;
        private Label lbName1;
        private TextBox txtName0;
        private TextBox txtName1;
        private Label label2;
        private Label lbUserID;
        private NumTextBox txtUserID;
        private NumTextBox txtWeges;
        private ImageButton btnSave;
        private CheckBox chkRange0;




        #endregion
        /// <summary>
        /// Mode switch for the whole form: an empty value means a new user is being created, and
        /// any other value names the existing UserID to load and update. It is set once in the
        /// constructor and read by GetUserInfo, GetUserPower and SaveInfo to choose their branch.
        /// </summary>
        private string userID_ = "";

        #region ---Dispose方法
        /// <summary>
        /// Standard designer disposal: the component container is released only on an explicit
        /// dispose and only if it was created, then the base form cleans up its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region ---InitializeComponent方法

        /// <summary>
        /// Builds the layout and wires every event handler. tvPower shows check boxes so each menu
        /// node can be granted. chkRange2 rebuilds that tree whenever it changes. txtUserID is
        /// capped at 4 characters to match the length check in SaveInfo, and both name boxes are
        /// capped at 10.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserS));
            this.gbPower = new System.Windows.Forms.GroupBox();
            this.tvPower = new System.Windows.Forms.TreeView();
            this.lbUseYN = new System.Windows.Forms.Label();
            this.cmbUseYN = new System.Windows.Forms.ComboBox();
            this.chkRange2 = new System.Windows.Forms.CheckBox();
            this.lbBusinessRange = new System.Windows.Forms.Label();
            this.chkRange1 = new System.Windows.Forms.CheckBox();
            this.lbWeges = new System.Windows.Forms.Label();
            this.lbPlaceID = new System.Windows.Forms.Label();
            this.cmbPlaceID = new System.Windows.Forms.ComboBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lbTelephone = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lbIdentityCard = new System.Windows.Forms.Label();
            this.txtIdentityCard = new System.Windows.Forms.TextBox();
            this.lbBirthDay = new System.Windows.Forms.Label();
            this.txtBirthDay = new System.Windows.Forms.TextBox();
            this.lbSex = new System.Windows.Forms.Label();
            this.cmbSex = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbUserID = new System.Windows.Forms.Label();
            this.txtUserID = new TortaVo.Common.Controls.NumTextBox();
            this.txtWeges = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.chkRange0 = new System.Windows.Forms.CheckBox();
            this.gbPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPower
            // 
            this.gbPower.Controls.Add(this.tvPower);
            this.gbPower.Location = new System.Drawing.Point(337, 10);
            this.gbPower.Name = "gbPower";
            this.gbPower.Size = new System.Drawing.Size(207, 359);
            this.gbPower.TabIndex = 113;
            this.gbPower.TabStop = false;
            this.gbPower.Text = "权限信息";
            // 
            // tvPower
            // 
            this.tvPower.CheckBoxes = true;
            this.tvPower.ItemHeight = 30;
            this.tvPower.Location = new System.Drawing.Point(6, 20);
            this.tvPower.Name = "tvPower";
            this.tvPower.Size = new System.Drawing.Size(194, 329);
            this.tvPower.TabIndex = 85;
            this.tvPower.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvPower_NodeMouseClick);
            // 
            // lbUseYN
            // 
            this.lbUseYN.Location = new System.Drawing.Point(5, 345);
            this.lbUseYN.Name = "lbUseYN";
            this.lbUseYN.Size = new System.Drawing.Size(100, 14);
            this.lbUseYN.TabIndex = 112;
            this.lbUseYN.Text = "退社与否";
            this.lbUseYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUseYN
            // 
            this.cmbUseYN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUseYN.FormattingEnabled = true;
            this.cmbUseYN.Location = new System.Drawing.Point(110, 340);
            this.cmbUseYN.Name = "cmbUseYN";
            this.cmbUseYN.Size = new System.Drawing.Size(174, 20);
            this.cmbUseYN.TabIndex = 12;
            this.cmbUseYN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUseYN_KeyPress);
            // 
            // chkRange2
            // 
            this.chkRange2.AutoSize = true;
            this.chkRange2.Location = new System.Drawing.Point(259, 313);
            this.chkRange2.Name = "chkRange2";
            this.chkRange2.Size = new System.Drawing.Size(72, 16);
            this.chkRange2.TabIndex = 11;
            this.chkRange2.Text = "后台管理";
            this.chkRange2.UseVisualStyleBackColor = true;
            this.chkRange2.CheckedChanged += new System.EventHandler(this.chkRange2_CheckedChanged);
            // 
            // lbBusinessRange
            // 
            this.lbBusinessRange.Location = new System.Drawing.Point(5, 315);
            this.lbBusinessRange.Name = "lbBusinessRange";
            this.lbBusinessRange.Size = new System.Drawing.Size(100, 14);
            this.lbBusinessRange.TabIndex = 109;
            this.lbBusinessRange.Text = "业务范围";
            this.lbBusinessRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkRange1
            // 
            this.chkRange1.AutoSize = true;
            this.chkRange1.Location = new System.Drawing.Point(176, 313);
            this.chkRange1.Name = "chkRange1";
            this.chkRange1.Size = new System.Drawing.Size(72, 16);
            this.chkRange1.TabIndex = 10;
            this.chkRange1.Text = "前台管理";
            this.chkRange1.UseVisualStyleBackColor = true;
            // 
            // lbWeges
            // 
            this.lbWeges.Location = new System.Drawing.Point(5, 285);
            this.lbWeges.Name = "lbWeges";
            this.lbWeges.Size = new System.Drawing.Size(100, 14);
            this.lbWeges.TabIndex = 107;
            this.lbWeges.Text = "基本工资";
            this.lbWeges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPlaceID
            // 
            this.lbPlaceID.Location = new System.Drawing.Point(5, 255);
            this.lbPlaceID.Name = "lbPlaceID";
            this.lbPlaceID.Size = new System.Drawing.Size(100, 14);
            this.lbPlaceID.TabIndex = 106;
            this.lbPlaceID.Text = "所属部门";
            this.lbPlaceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPlaceID
            // 
            this.cmbPlaceID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlaceID.FormattingEnabled = true;
            this.cmbPlaceID.Location = new System.Drawing.Point(110, 250);
            this.cmbPlaceID.Name = "cmbPlaceID";
            this.cmbPlaceID.Size = new System.Drawing.Size(172, 20);
            this.cmbPlaceID.TabIndex = 8;
            this.cmbPlaceID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPlaceID_KeyPress);
            // 
            // lbAddress
            // 
            this.lbAddress.Location = new System.Drawing.Point(5, 225);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(100, 14);
            this.lbAddress.TabIndex = 104;
            this.lbAddress.Text = "住址";
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(110, 220);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(173, 21);
            this.txtAddress.TabIndex = 7;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lbTelephone
            // 
            this.lbTelephone.Location = new System.Drawing.Point(5, 195);
            this.lbTelephone.Name = "lbTelephone";
            this.lbTelephone.Size = new System.Drawing.Size(100, 14);
            this.lbTelephone.TabIndex = 102;
            this.lbTelephone.Text = "电话";
            this.lbTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(110, 190);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(173, 21);
            this.txtTelephone.TabIndex = 6;
            this.txtTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelephone_KeyPress);
            // 
            // lbIdentityCard
            // 
            this.lbIdentityCard.Location = new System.Drawing.Point(5, 165);
            this.lbIdentityCard.Name = "lbIdentityCard";
            this.lbIdentityCard.Size = new System.Drawing.Size(100, 14);
            this.lbIdentityCard.TabIndex = 100;
            this.lbIdentityCard.Text = "身份证号";
            this.lbIdentityCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIdentityCard
            // 
            this.txtIdentityCard.Location = new System.Drawing.Point(110, 160);
            this.txtIdentityCard.Name = "txtIdentityCard";
            this.txtIdentityCard.Size = new System.Drawing.Size(173, 21);
            this.txtIdentityCard.TabIndex = 5;
            this.txtIdentityCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdentityCard_KeyPress);
            // 
            // lbBirthDay
            // 
            this.lbBirthDay.Location = new System.Drawing.Point(5, 135);
            this.lbBirthDay.Name = "lbBirthDay";
            this.lbBirthDay.Size = new System.Drawing.Size(100, 14);
            this.lbBirthDay.TabIndex = 98;
            this.lbBirthDay.Text = "出生日期";
            this.lbBirthDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBirthDay
            // 
            this.txtBirthDay.Location = new System.Drawing.Point(110, 130);
            this.txtBirthDay.Name = "txtBirthDay";
            this.txtBirthDay.Size = new System.Drawing.Size(173, 21);
            this.txtBirthDay.TabIndex = 4;
            this.txtBirthDay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBirthDay_KeyPress);
            // 
            // lbSex
            // 
            this.lbSex.Location = new System.Drawing.Point(5, 105);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(100, 14);
            this.lbSex.TabIndex = 96;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSex
            // 
            this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSex.FormattingEnabled = true;
            this.cmbSex.Location = new System.Drawing.Point(110, 100);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(172, 20);
            this.cmbSex.TabIndex = 3;
            this.cmbSex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSex_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(289, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 94;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(290, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 93;
            this.label3.Text = "*";
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(5, 45);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 91;
            this.lbName0.Text = "员工名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(5, 75);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(100, 14);
            this.lbName1.TabIndex = 92;
            this.lbName1.Text = "员工名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(110, 40);
            this.txtName0.MaxLength = 10;
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 1;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(110, 70);
            this.txtName1.MaxLength = 10;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(173, 21);
            this.txtName1.TabIndex = 2;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(290, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 88;
            this.label2.Text = "*";
            // 
            // lbUserID
            // 
            this.lbUserID.Location = new System.Drawing.Point(5, 15);
            this.lbUserID.Name = "lbUserID";
            this.lbUserID.Size = new System.Drawing.Size(100, 14);
            this.lbUserID.TabIndex = 87;
            this.lbUserID.Text = "员工编号";
            this.lbUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(110, 10);
            this.txtUserID.MaxLength = 4;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(172, 21);
            this.txtUserID.TabIndex = 0;
            this.txtUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserID_KeyPress);
            // 
            // txtWeges
            // 
            this.txtWeges.Location = new System.Drawing.Point(110, 280);
            this.txtWeges.Name = "txtWeges";
            this.txtWeges.Size = new System.Drawing.Size(172, 21);
            this.txtWeges.TabIndex = 9;
            this.txtWeges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeges_KeyPress);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(457, 386);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkRange0
            // 
            this.chkRange0.AutoSize = true;
            this.chkRange0.Location = new System.Drawing.Point(110, 313);
            this.chkRange0.Name = "chkRange0";
            this.chkRange0.Size = new System.Drawing.Size(60, 16);
            this.chkRange0.TabIndex = 114;
            this.chkRange0.Text = "服务生";
            this.chkRange0.UseVisualStyleBackColor = true;
            // 
            // UserS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 438);
            this.Controls.Add(this.chkRange0);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtWeges);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.gbPower);
            this.Controls.Add(this.lbUseYN);
            this.Controls.Add(this.cmbUseYN);
            this.Controls.Add(this.chkRange2);
            this.Controls.Add(this.lbBusinessRange);
            this.Controls.Add(this.chkRange1);
            this.Controls.Add(this.lbWeges);
            this.Controls.Add(this.lbPlaceID);
            this.Controls.Add(this.cmbPlaceID);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lbTelephone);
            this.Controls.Add(this.txtTelephone);
            this.Controls.Add(this.lbIdentityCard);
            this.Controls.Add(this.txtIdentityCard);
            this.Controls.Add(this.lbBirthDay);
            this.Controls.Add(this.txtBirthDay);
            this.Controls.Add(this.lbSex);
            this.Controls.Add(this.cmbSex);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbUserID);
            this.Name = "UserS";
            this.Text = "用户信息管理";
            this.Load += new System.EventHandler(this.UserS_Load);
            this.gbPower.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// userID_ is stored after the language switch, so GetLanguage runs on the fresh controls
        /// before any data is loaded. A flag of "1" is the only value that triggers it.
        /// </summary>
        public UserS(string userID)
        {
            InitializeComponent();

            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }

            userID_ = userID;
        }

        /// <summary>
        /// The order matters. GetListInfo binds the combo boxes first so GetUserInfo can select
        /// values in them. GetUserInfo may set chkRange2, which fires its CheckedChanged handler.
        /// GetMenuInfo then builds the tree, and GetUserPower runs last because it marks nodes that
        /// must already exist.
        /// </summary>
        private void UserS_Load(object sender, EventArgs e)
        {
            try
            {
                GetListInfo();
                GetUserInfo();
                GetMenuInfo();
                GetUserPower();

                // In edit mode GetUserInfo disables the ID box, so focus goes to the first name
                // instead.
                if (txtUserID.Enabled == true)
                {
                    txtUserID.Select();
                }
                else
                {
                    txtName0.Select();
                }

            }
            catch (Exception ex)
            {
                // The Get methods rethrow, so any load failure ends up here as one message box,
                // and the form stays open with whatever was filled before the error.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region ---取数据信息
        //帐号信息
        private void GetUserInfo()
        {
            // Fills the text boxes, combos and range check boxes from the single TBUserInfo row
            // whose UserID equals userID_.
            try
            {
                // In new-user mode only the text boxes are cleared. txtWeges and the combo boxes
                // keep what the designer or GetListInfo left in them.
                if (userID_.Trim() == "")
                {

                    txtUserID.Text = "";
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtBirthDay.Text = "";
                    txtIdentityCard.Text = "";
                    txtTelephone.Text = "";
                    txtAddress.Text = "";
                }
                else
                {
                    // Single quotes are doubled so an ID containing a quote stays inside the SQL
                    // string literal.
                    sql = "SELECT * FROM TBUserInfo WHERE UserID='" + userID_.Replace("'", "''") + "'";
                    DataTable dtTemp = SqlHelper.ExecuteTables(CommandType.Text, sql);

                    // If no row matches, the fields keep their current contents while userID_
                    // stays set, so SaveInfo still takes its update path.
                    if (dtTemp.Rows.Count > 0)
                    {
                        // Setting txtName0 later fires txtName0_TextChanged, which copies it into
                        // txtName1. txtName1 is then overwritten with the stored value on the next
                        // line but one, so the database value wins.
                        txtUserID.Text = dtTemp.Rows[0]["UserID"].ToString();
                        // The ID is the key in SaveInfo's UPDATE WHERE clause, so it is locked
                        // once loaded.
                        txtUserID.Enabled = false;
                        txtName0.Text = dtTemp.Rows[0]["UserName0"].ToString();
                        txtName1.Text = dtTemp.Rows[0]["UserName1"].ToString();
                        // Selection works by matching the stored text against ValueMember, which
                        // GetListInfo set to ItemValue. If nothing matches, the selection is not
                        // set to the stored value.
                        cmbSex.SelectedValue = dtTemp.Rows[0]["Sex"].ToString();
                        txtBirthDay.Text = dtTemp.Rows[0]["BirthDay"].ToString();
                        txtIdentityCard.Text = dtTemp.Rows[0]["IdentityCard"].ToString();
                        txtTelephone.Text = dtTemp.Rows[0]["Telephone"].ToString();
                        txtAddress.Text = dtTemp.Rows[0]["Address"].ToString();
                        cmbPlaceID.SelectedValue = dtTemp.Rows[0]["PlaceID"].ToString();
                        txtWeges.Text = dtTemp.Rows[0]["Weges"].ToString();

                        
                        // Decodes one digit into the three check boxes. 0 = chkRange0, 1 =
                        // chkRange1, 2 = chkRange2, 3 = chkRange1+chkRange2, 4 =
                        // chkRange0+chkRange1, 5 = chkRange0+chkRange2, 6 = all three. Any other
                        // value leaves the boxes unchanged. Changing chkRange2 here fires its
                        // handler, which rebuilds the menu tree. SaveInfo encodes with the same
                        // table.
                        if(dtTemp.Rows[0]["BusinessRange"].ToString() == "0")
                        {
                            chkRange0.Checked = true;
                            chkRange1.Checked = false;
                            chkRange2.Checked = false;
                        }
                        else if (dtTemp.Rows[0]["BusinessRange"].ToString() == "1")
                        {
                            chkRange0.Checked = false;
                            chkRange1.Checked = true;
                            chkRange2.Checked = false;
                        }
                        else if (dtTemp.Rows[0]["BusinessRange"].ToString() == "2")
                        {
                            chkRange0.Checked = false;
                            chkRange1.Checked = false;
                            chkRange2.Checked = true;
                        }
                        else if (dtTemp.Rows[0]["BusinessRange"].ToString() == "3")
                        {
                            chkRange0.Checked = false;
                            chkRange1.Checked = true;
                            chkRange2.Checked = true;
                        }
                        else if (dtTemp.Rows[0]["BusinessRange"].ToString() == "4")
                        {
                            chkRange0.Checked = true;
                            chkRange1.Checked = true;
                            chkRange2.Checked = false;
                        }
                        else if (dtTemp.Rows[0]["BusinessRange"].ToString() == "5")
                        {
                            chkRange0.Checked = true;
                            chkRange1.Checked = false;
                            chkRange2.Checked = true;
                        }
                        else if (dtTemp.Rows[0]["BusinessRange"].ToString() == "6")
                        {
                            chkRange0.Checked = true;
                            chkRange1.Checked = true;
                            chkRange2.Checked = true;
                        }


                        cmbUseYN.SelectedValue = dtTemp.Rows[0]["UseYN"].ToString();
                    }

                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //权限信息
        private void GetUserPower()
        {
            // Checks the second-level tree nodes that match this user's TBUserPower rows.
            // Top-level nodes are never touched here.
            try
            {
                //没有指定用户，就不要执行了
                if (userID_.Trim() == "")
                {
                    // A new user has no stored permissions to show.
                    return;
                }

                //不是后台管理的话，执行下去也没意义。
                if (chkRange2.Checked == false)
                {
                    // With chkRange2 cleared, GetMenuInfo leaves the tree empty, so there are no
                    // nodes to mark.
                    return;
                }


                int i = 0;
                int j = 0;

                // Clears every child first, so after the loop only the rows read below are
                // checked.
                for (i = 0; i < tvPower.Nodes.Count; i++)
                {
                    for (j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)
                    {
                        tvPower.Nodes[i].Nodes[j].Checked = false;
                    }

                }


                sql = "SELECT MenuTire FROM TBUserPower WHERE UserID='" + userID_.Replace("'", "''") + "'";

                DataTable dtTemp = SqlHelper.ExecuteTables(CommandType.Text,sql);

                // Matching compares each row's trimmed MenuTire with each child node's trimmed
                // Name, which GetMenuInfo sets to the same column. Rows with no matching node are
                // ignored, and duplicate rows just check the same node again.
                for (int m = 0; m < dtTemp.Rows.Count; m++)
                {
                    for (i = 0; i < tvPower.Nodes.Count; i++)
                    {
                        for (j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)
                        {
                            if (dtTemp.Rows[m]["MenuTire"].ToString().Trim() == tvPower.Nodes[i].Nodes[j].Name.Trim())
                            {
                                tvPower.Nodes[i].Nodes[j].Checked = true;
                            }

                        }
                    
                    }
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //码表信息
        private void GetListInfo()
        {
            // Each query aliases a language-specific column to a fixed name, so DisplayMember
            // never changes. For example, with LANGUAGE_FLAG "1" the first query reads "SELECT
            // ItemValue,ItemText1 ItemText ...".
            try
            {
                //性别信息
                sql = "SELECT ItemValue,ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='Sex' ORDER BY ItemSort";
                // The rows come back sorted by ItemSort, and binding them selects the first row,
                // which is what a new user starts with.
                cmbSex.DataSource = SqlHelper.ExecuteTables(CommandType.Text,sql);
                cmbSex.DisplayMember = "ItemText";
                cmbSex.ValueMember = "ItemValue";

                //部门信息
                sql = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace ORDER BY OrderID";
                // Department IDs bound here are what SaveInfo writes as PlaceID.
                cmbPlaceID.DataSource = SqlHelper.ExecuteTables(CommandType.Text,sql);
                cmbPlaceID.DisplayMember = "PlaceName";
                cmbPlaceID.ValueMember = "PlaceID";

                //退职者
                sql = "SELECT ItemValue,ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='ExitYn' ORDER BY ItemSort";
                // Supplies the values SaveInfo writes as UseYN.
                cmbUseYN.DataSource = SqlHelper.ExecuteTables(CommandType.Text,sql);
                cmbUseYN.DisplayMember = "ItemText";
                cmbUseYN.ValueMember = "ItemValue";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds tvPower from scratch as a two-level tree when chkRange2 is checked, and empties
        /// it otherwise. Any checks made earlier are lost on each rebuild.
        /// </summary>
        private void GetMenuInfo()
        {
            try
            {
                if (chkRange2.Checked == true)
                {
                    tvPower.Nodes.Clear();

                    // Only rows with SystemFlag=0 and UseYn=0 are listed, minus one row excluded
                    // by its MenuTitle0. Sorting by MenuTire puts each parent code directly before
                    // its children.
                    sql = "SELECT MenuTire,MenuTitle"+ParamInfo.LANGUAGE_FLAG+" MenuTitle FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 AND MenuTitle0<>'关于' ORDER BY MenuTire";
                    DataTable dtTemp = SqlHelper.ExecuteTables(CommandType.Text,sql);

                    TreeNode trNode1 = new TreeNode();
                    TreeNode trNode2 = new TreeNode();
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        

                        // Characters 2-5 of the code decide the level. For example, "010000" gives
                        // "0000", so it starts a new top node, while "010100" gives "0101", so it
                        // becomes a child of the current top node. A code shorter than 6
                        // characters makes Substring throw, which aborts the build.
                        if (dtTemp.Rows[i]["MenuTire"].ToString().Substring(2, 4) == "0000")
                        {
                            // An empty Text marks the unused placeholder, so the first parent just
                            // replaces it. Any child rows seen before the first parent were
                            // attached to that placeholder and are dropped with it.
                            if (trNode1.Text.Trim() == "")
                            {
                                trNode1 = new TreeNode( dtTemp.Rows[i]["MenuTitle"].ToString());
                                trNode1.Name = dtTemp.Rows[i]["MenuTire"].ToString();
                            }
                            else
                            {
                                // A parent is added to the tree only when the next parent arrives,
                                // once all of its children have been collected.
                                tvPower.Nodes.Add(trNode1);
                                trNode1 = new TreeNode(dtTemp.Rows[i]["MenuTitle"].ToString());
                                trNode1.Name = dtTemp.Rows[i]["MenuTire"].ToString();
                            }
                        }
                        else
                        {
                            trNode2 = new TreeNode(dtTemp.Rows[i]["MenuTitle"].ToString());
                            trNode2.Name = dtTemp.Rows[i]["MenuTire"].ToString();
                            trNode1.Nodes.Add(trNode2);
                        }

                    }

                    // Adds the last parent, which the loop never reaches because no further parent
                    // row follows it.
                    if (trNode1.Text.Trim() != "")
                    {
                        tvPower.Nodes.Add(trNode1);
                    }

                    // Every child is shown at once so its check box is visible without clicking.
                    tvPower.ExpandAll();
                }
                else
                {
                    // With chkRange2 cleared there are no nodes, so SaveInfo writes no permission
                    // rows.
                    tvPower.Nodes.Clear();
                }
                
   
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region ---保存数据方法
        //保存方法
        private void SaveInfo()
        {
            // Validates the form, then inserts or updates the TBUserInfo row and rewrites the
            // TBUserPower rows from the checked child nodes. Validation failures show a message
            // and return without writing anything.
            try
            {
                #region ---首先确定业务范围

                // Encodes the three check boxes into one digit, using the same table GetUserInfo
                // decodes. The three-box test must run first, or all three boxes would match the
                // chkRange0+chkRange1 branch and give "4". With no box checked the result stays
                // "0", the same as chkRange0 alone.
                string businessRange = "0";
                if (chkRange0.Checked == true && chkRange1.Checked == true && chkRange2.Checked == true)
                {
                    businessRange = "6";
                }
                else if (chkRange0.Checked == true && chkRange1.Checked == true)
                {
                    businessRange = "4";
                }
                else if (chkRange0.Checked == true && chkRange2.Checked == true)
                {
                    businessRange = "5";
                }
                else if (chkRange1.Checked == true && chkRange2.Checked == true)
                {
                    businessRange = "3";
                }
                else if (chkRange0.Checked == true)
                {
                    businessRange = "0";
                }
                else if (chkRange1.Checked == true)
                {
                    businessRange = "1";
                }
                else if (chkRange2.Checked == true)
                {
                    businessRange = "2"; 
                }
                #endregion

                // An empty userID_ means insert mode, so the typed ID must be validated and
                // checked for duplicates.
                if (userID_.Trim() == "")
                {
                    //用户
                    #region ---验证数据
                    if (txtUserID.Text.Trim().Length != 4)
                    {
                        ShowMessge(8, "请输入长度为4位的员工编号(只能输入4位的数字)！");
                        txtUserID.Focus();
                        return;
                    }
                    if (txtName0.Text.Trim() == "")
                    {
                        ShowMessge(5, "请输入员工中文名称！");
                        txtName0.Focus();
                        return;
                    }
                    // A blank second name takes the first name's text before the row is written.
                    if (txtName1.Text.Trim() == "")
                    {
                        txtName1.Text = txtName0.Text;
                    }


                    // Rejects an ID that already exists in TBUserInfo before any insert is
                    // attempted.
                    sql = "SELECT * FROM TBUserInfo WHERE UserID='" + txtUserID.Text.Trim().Replace("'", "''") + "'";
                 
                    if (SqlHelper.ExecuteTables(CommandType.Text,sql).Rows.Count > 0)
                    {
                        ShowMessge(9, "当前员工编号已经存在，请输入其它员工编号！");
                        txtUserID.Focus();
                        return;
                    }

                   
                    #endregion

                    #region ---插入数据操作
                    // A new row gets a fixed PassWord and InUserID of "0000", an empty QueryID,
                    // and Indate as local time in yyyy-MM-dd HH:mm:ss. If a combo has no
                    // selection, SelectedValue is null, ToString throws, and btnSave_Click reports
                    // the error.
                    SQLiteParameter[] parms = new SQLiteParameter[16];
                    parms[0] = new SQLiteParameter("@UserID", txtUserID.Text);
                    parms[1] = new SQLiteParameter("@UserName0", txtName0.Text);
                    parms[2] = new SQLiteParameter("@UserName1", txtName1.Text);
                    parms[3] = new SQLiteParameter("@PassWord", "0000");
                    parms[4] = new SQLiteParameter("@Sex", cmbSex.SelectedValue.ToString());
                    parms[5] = new SQLiteParameter("@BirthDay", txtBirthDay.Text);
                    parms[6] = new SQLiteParameter("@IdentityCard", txtIdentityCard.Text);
                    parms[7] = new SQLiteParameter("@Telephone", txtTelephone.Text);
                    parms[8] = new SQLiteParameter("@QueryID", "");
                    parms[9] = new SQLiteParameter("@Address", txtAddress.Text);
                    parms[10] = new SQLiteParameter("@PlaceID", cmbPlaceID.SelectedValue.ToString());
                    // An empty wage box is stored as "0" rather than an empty string.
                    if (txtWeges.Text.Trim() == "")
                    {
                        parms[11] = new SQLiteParameter("@Weges", "0");
                    }
                    else
                    {
                        parms[11] = new SQLiteParameter("@Weges", txtWeges.Text);
                    }


                    parms[12] = new SQLiteParameter("@BusinessRange", businessRange);
                    parms[13] = new SQLiteParameter("@UseYN", cmbUseYN.SelectedValue.ToString());


                    parms[14] = new SQLiteParameter("@Indate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    parms[15] = new SQLiteParameter("@InUserID", "0000");

                    sql = "INSERT INTO TBUserInfo (UserID,UserName0,UserName1,PassWord,Sex,BirthDay,IdentityCard,Telephone,QueryID,Address,PlaceID,Weges,BusinessRange,UseYN,Indate,InUserID)" + 
                          "VALUES(@UserID,@UserName0,@UserName1,@PassWord,@Sex,@BirthDay,@IdentityCard,@Telephone,@QueryID,@Address,@PlaceID,@Weges,@BusinessRange,@UseYN,@Indate,@InUserID)";

                    SqlHelper.ExecuteNonQuery(CommandType.Text,sql,parms);

                  #endregion

                    #region ---插入权限部分
                    //权限节点
                    if (chkRange2.Checked == true)
                    {
                        // Both branches below insert one row per checked child node. The parent's
                        // own check state does not change which rows are written, and parent nodes
                        // themselves are never stored.
                        for (int i = 0; i < tvPower.Nodes.Count; i++)
                        {

                            if (tvPower.Nodes[i].Checked)//父节点是选中的
                            {
                                for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)//向子节点插入所有信息
                                {
                                    if (!tvPower.Nodes[i].Nodes[j].Checked) continue;

                                    parms = new SQLiteParameter[2];
                                    parms[0] = new SQLiteParameter("@UserID", txtUserID.Text);
                                    parms[1] = new SQLiteParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name);

                                    sql = "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";

                                    SqlHelper.ExecuteNonQuery(CommandType.Text,sql,parms);
                                }
                            }
                            else//父节点不是选中的
                            {
                                for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)//向子节点插入信息
                                {
                                    if (tvPower.Nodes[i].Nodes[j].Checked)
                                    {
                                        parms = new SQLiteParameter[2];
                                        parms[0] = new SQLiteParameter("@UserID", txtUserID.Text);
                                        parms[1] = new SQLiteParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name);
                                        sql = "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text,sql,parms);
                                    }
                                   
                                }

                            }

                        }
                    }
                    #endregion
                }
                else
                {
                    //修改

                    if (txtName0.Text.Trim() == "")
                    {
                        ShowMessge(5, "请输入员工中文名称！");
                        txtName0.Focus();
                        return;
                    }
                    if (txtName1.Text.Trim() == "")
                    {
                        txtName1.Text = txtName0.Text;
                    }

                    #region ---更新数据操作
                    // The update leaves PassWord, Indate and InUserID as they are in the stored
                    // row.
                    SQLiteParameter[] parms = new SQLiteParameter[13];
                    parms[0] = new SQLiteParameter("@UserID", txtUserID.Text);
                    parms[1] = new SQLiteParameter("@UserName0", txtName0.Text);
                    parms[2] = new SQLiteParameter("@UserName1", txtName1.Text);
                    parms[3] = new SQLiteParameter("@Sex", cmbSex.SelectedValue.ToString());
                    parms[4] = new SQLiteParameter("@BirthDay", txtBirthDay.Text);
                    parms[5] = new SQLiteParameter("@IdentityCard", txtIdentityCard.Text);
                    parms[6] = new SQLiteParameter("@Telephone", txtTelephone.Text);
                    parms[7] = new SQLiteParameter("@QueryID", "");
                    parms[8] = new SQLiteParameter("@Address", txtAddress.Text);
                    parms[9] = new SQLiteParameter("@PlaceID", cmbPlaceID.SelectedValue.ToString());
                    if (txtWeges.Text.Trim() == "")
                    {
                        parms[10] = new SQLiteParameter("@Weges", "0");
                    }
                    else
                    {
                        parms[10] = new SQLiteParameter("@Weges", txtWeges.Text);
                    }
                    parms[11] = new SQLiteParameter("@BusinessRange", businessRange);
                    parms[12] = new SQLiteParameter("@UseYN", cmbUseYN.SelectedValue.ToString());

                    sql = "UPDATE TBUserInfo SET UserName0=@UserName0,UserName1=@UserName1,Sex=@Sex,BirthDay=@BirthDay," +
                        "IdentityCard=@IdentityCard,Telephone=@Telephone,QueryID=@QueryID,Address=@Address,PlaceID=@PlaceID,Weges=@Weges," +
                        "BusinessRange=@BusinessRange,UseYN=@UseYN WHERE UserID=@UserID";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);

                    // All stored permissions are deleted before the checked ones are re-inserted.
                    // If chkRange2 is cleared, the user ends with no TBUserPower rows at all. The
                    // delete uses the trimmed ID, while the inserts use the untrimmed text.
                    parms = new SQLiteParameter[1];
                    parms[0] = new SQLiteParameter("@UserID", txtUserID.Text.Trim());
                    sql = "DELETE FROM TBUserPower WHERE UserID=@UserID";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);

                    #endregion

                    #region ---插入权限部分
                    //权限节点
                    if (chkRange2.Checked == true)
                    {
                        for (int i = 0; i < tvPower.Nodes.Count; i++)
                        {

                            if (tvPower.Nodes[i].Checked)//父节点是选中的
                            {
                                for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)//向子节点插入所有信息
                                {
                                    if (!tvPower.Nodes[i].Nodes[j].Checked) continue;

                                    parms = new SQLiteParameter[2];
                                    parms[0] = new SQLiteParameter("@UserID", txtUserID.Text);
                                    parms[1] = new SQLiteParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name);

                                    sql = "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";

                                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);
                                }
                            }
                            else//父节点不是选中的
                            {
                                for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)//向子节点插入信息
                                {
                                    if (tvPower.Nodes[i].Nodes[j].Checked)
                                    {
                                        parms = new SQLiteParameter[2];
                                        parms[0] = new SQLiteParameter("@UserID", txtUserID.Text);
                                        parms[1] = new SQLiteParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name);

                                        sql = "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }

                // Reached only when every write above completed without throwing.
                ShowMessge(6, "用户信息保存成功！");

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region ---控件事件

        /// <summary>
        /// Rebuilds the tree for the new check state. GetUserPower is not called here, so
        /// rechecking chkRange2 shows an unchecked tree, and stored permissions only show up at
        /// form load.
        /// </summary>
        private void chkRange2_CheckedChanged(object sender, EventArgs e)
        {
            
            try
            {
                GetMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clicking a parent node copies its current Checked state onto all of its children. Leaf
        /// nodes return early because they have nothing to copy to.
        /// </summary>
        private void tvPower_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Node.Nodes.Count == 0)
                {
                    return;
                }

                if (e.Node.Checked)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        e.Node.Nodes[i].Checked = true;
                    }
                }
                else
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        e.Node.Nodes[i].Checked = false;
                    }
                
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        

        /// <summary>
        /// Shows any exception from SaveInfo as an error message box, so the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Holds txtName0's previous text so txtName1 keeps following it only while the two still
        /// match.
        /// </summary>
        private string lastName0_ = "";

        /// <summary>
        /// For example, typing "Li" in txtName0 also sets txtName1 to "Li". If the user then
        /// changes txtName1 to "Lee", it no longer equals lastName0_, so later edits to txtName0
        /// leave it alone.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }


        //键输入事件
        private void txtUserID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. Each handler in this chain moves focus to the next field in
            // form order, ending on btnSave.
            if (e.KeyChar == 13)
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter moves focus from the first name to the second name.
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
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
                // Enter moves focus from the sex combo to the birth date.
                txtBirthDay.Select();
            }
        }

        private void txtBirthDay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtIdentityCard.Select();
            }
        }

        private void txtIdentityCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter moves focus from the identity card to the telephone.
                txtTelephone.Select();
            }
        }

        private void txtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtAddress.Select();
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter moves focus from the address to the department combo.
                cmbPlaceID.Select();
            }
        }

        private void cmbPlaceID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtWeges.Select();
            }
        }

        private void txtWeges_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The range check boxes are skipped in this chain, so Enter goes straight from
                // wages to cmbUseYN.
                cmbUseYN.Select();
            }
        }

        private void cmbUseYN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // This handler only moves focus to btnSave; it does not call SaveInfo.
                btnSave.Select();
            }
        }



    }
}
