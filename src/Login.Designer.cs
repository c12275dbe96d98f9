namespace TortaVo
{
    partial class Login
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.cmbLG = new System.Windows.Forms.ComboBox();
            this.lbLG = new System.Windows.Forms.Label();
            this.txtPW = new System.Windows.Forms.TextBox();
            this.lbPW = new System.Windows.Forms.Label();
            this.cmbName = new System.Windows.Forms.ComboBox();
            this.lbName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.lbMsg = new System.Windows.Forms.Label();
            this.lbMsg1 = new System.Windows.Forms.Label();
            this.lbMsg2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlMsg = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbLG
            // 
            this.cmbLG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLG.FormattingEnabled = true;
            this.cmbLG.Items.AddRange(new object[] {
            "中文",
            "ForeignLanguage"});
            this.cmbLG.Location = new System.Drawing.Point(290, 109);
            this.cmbLG.Name = "cmbLG";
            this.cmbLG.Size = new System.Drawing.Size(106, 20);
            this.cmbLG.TabIndex = 16;
            this.cmbLG.SelectedIndexChanged += new System.EventHandler(this.cmbLG_SelectedIndexChanged);
            // 
            // lbLG
            // 
            this.lbLG.Location = new System.Drawing.Point(207, 113);
            this.lbLG.Name = "lbLG";
            this.lbLG.Size = new System.Drawing.Size(77, 14);
            this.lbLG.TabIndex = 15;
            this.lbLG.Text = "语言种类";
            this.lbLG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPW
            // 
            this.txtPW.Location = new System.Drawing.Point(94, 143);
            this.txtPW.Name = "txtPW";
            this.txtPW.PasswordChar = '*';
            this.txtPW.Size = new System.Drawing.Size(107, 21);
            this.txtPW.TabIndex = 14;
            this.txtPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPW_KeyPress);
            // 
            // lbPW
            // 
            this.lbPW.Location = new System.Drawing.Point(11, 151);
            this.lbPW.Name = "lbPW";
            this.lbPW.Size = new System.Drawing.Size(77, 14);
            this.lbPW.TabIndex = 13;
            this.lbPW.Text = "用户密码";
            this.lbPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbName
            // 
            this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Location = new System.Drawing.Point(94, 112);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(107, 20);
            this.cmbName.TabIndex = 12;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(11, 116);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(77, 14);
            this.lbName.TabIndex = 11;
            this.lbName.Text = "用户名称";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TortaVo.Properties.Resources.login;
            this.pictureBox1.Location = new System.Drawing.Point(11, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 100);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(290, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(106, 29);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "登  陆";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(8, 176);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(232, 14);
            this.lbMsg.TabIndex = 18;
            this.lbMsg.Text = "当前系统是试用版，您还能试用次";
            this.lbMsg.Visible = false;
            // 
            // lbMsg1
            // 
            this.lbMsg1.AutoSize = true;
            this.lbMsg1.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg1.ForeColor = System.Drawing.Color.Red;
            this.lbMsg1.Location = new System.Drawing.Point(25, 16);
            this.lbMsg1.Name = "lbMsg1";
            this.lbMsg1.Size = new System.Drawing.Size(345, 14);
            this.lbMsg1.TabIndex = 19;
            this.lbMsg1.Text = "系统试用期以过，请与开发商联系，申请正式版本!";
            // 
            // lbMsg2
            // 
            this.lbMsg2.AutoSize = true;
            this.lbMsg2.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg2.ForeColor = System.Drawing.Color.Red;
            this.lbMsg2.Location = new System.Drawing.Point(25, 47);
            this.lbMsg2.Name = "lbMsg2";
            this.lbMsg2.Size = new System.Drawing.Size(97, 14);
            this.lbMsg2.TabIndex = 20;
            this.lbMsg2.Text = "开发商信息：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(128, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(261, 14);
            this.label1.TabIndex = 21;
            this.label1.Text = "电话=0000-0000000, 000-0000-0000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(128, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(293, 14);
            this.label3.TabIndex = 23;
            this.label3.Text = "邮箱=support@vendor.example QQ=10000000 ";
            // 
            // pnlMsg
            // 
            this.pnlMsg.Controls.Add(this.label3);
            this.pnlMsg.Controls.Add(this.lbMsg1);
            this.pnlMsg.Controls.Add(this.lbMsg2);
            this.pnlMsg.Controls.Add(this.label1);
            this.pnlMsg.Location = new System.Drawing.Point(1, 4);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Size = new System.Drawing.Size(420, 101);
            this.pnlMsg.TabIndex = 24;
            this.pnlMsg.Visible = false;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(421, 197);
            this.Controls.Add(this.pnlMsg);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbLG);
            this.Controls.Add(this.lbLG);
            this.Controls.Add(this.txtPW);
            this.Controls.Add(this.lbPW);
            this.Controls.Add(this.cmbName);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.pictureBox1);
            this.Name = "Login";
            this.ShowInTaskbar = true;
            this.Text = "系统登陆(单机版)";
            this.Load += new System.EventHandler(this.Login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlMsg.ResumeLayout(false);
            this.pnlMsg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbLG;
        private System.Windows.Forms.Label lbLG;
        private System.Windows.Forms.TextBox txtPW;
        private System.Windows.Forms.Label lbPW;
        private System.Windows.Forms.ComboBox cmbName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label lbMsg1;
        private System.Windows.Forms.Label lbMsg2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlMsg;
    }
}
