namespace TortaVo.BackOffice.BaseInfo
{
    partial class DiscountS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountS));
            this.chkSunday = new System.Windows.Forms.CheckBox();
            this.chkSaturday = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDay = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lbDay1 = new System.Windows.Forms.Label();
            this.cmbDay1 = new System.Windows.Forms.ComboBox();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.cmbMonth1 = new System.Windows.Forms.ComboBox();
            this.lbDay0 = new System.Windows.Forms.Label();
            this.cmbDay0 = new System.Windows.Forms.ComboBox();
            this.lbMonth0 = new System.Windows.Forms.Label();
            this.cmbMonth0 = new System.Windows.Forms.ComboBox();
            this.pnlWeek = new System.Windows.Forms.Panel();
            this.chkFriday = new System.Windows.Forms.CheckBox();
            this.chkThursday = new System.Windows.Forms.CheckBox();
            this.chkWednesday = new System.Windows.Forms.CheckBox();
            this.chkTuesday = new System.Windows.Forms.CheckBox();
            this.chkMonday = new System.Windows.Forms.CheckBox();
            this.lbType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lbUseYn = new System.Windows.Forms.Label();
            this.cmbUseYn = new System.Windows.Forms.ComboBox();
            this.lbOrderID = new System.Windows.Forms.Label();
            this.lbDiscount = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtOrderID = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.chkDefault = new System.Windows.Forms.CheckBox();
            this.txtDiscount = new System.Windows.Forms.NumericUpDown();
            this.panel1.SuspendLayout();
            this.pnlDay.SuspendLayout();
            this.pnlWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSunday
            // 
            this.chkSunday.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.chkSunday.AutoSize = true;
            this.chkSunday.Location = new System.Drawing.Point(136, 45);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Size = new System.Drawing.Size(60, 16);
            this.chkSunday.TabIndex = 6;
            this.chkSunday.Text = "星期日";
            this.chkSunday.UseVisualStyleBackColor = true;
            // 
            // chkSaturday
            // 
            this.chkSaturday.Location = new System.Drawing.Point(70, 45);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Size = new System.Drawing.Size(60, 16);
            this.chkSaturday.TabIndex = 5;
            this.chkSaturday.Text = "星期六";
            this.chkSaturday.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlDay);
            this.panel1.Controls.Add(this.pnlWeek);
            this.panel1.Location = new System.Drawing.Point(33, 171);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(297, 70);
            this.panel1.TabIndex = 78;
            // 
            // pnlDay
            // 
            this.pnlDay.BackColor = System.Drawing.Color.Transparent;
            this.pnlDay.Controls.Add(this.label7);
            this.pnlDay.Controls.Add(this.lbDay1);
            this.pnlDay.Controls.Add(this.cmbDay1);
            this.pnlDay.Controls.Add(this.lbMonth1);
            this.pnlDay.Controls.Add(this.cmbMonth1);
            this.pnlDay.Controls.Add(this.lbDay0);
            this.pnlDay.Controls.Add(this.cmbDay0);
            this.pnlDay.Controls.Add(this.lbMonth0);
            this.pnlDay.Controls.Add(this.cmbMonth0);
            this.pnlDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDay.Location = new System.Drawing.Point(0, 67);
            this.pnlDay.Name = "pnlDay";
            this.pnlDay.Size = new System.Drawing.Size(297, 34);
            this.pnlDay.TabIndex = 67;
            this.pnlDay.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(136, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 21);
            this.label7.TabIndex = 8;
            this.label7.Text = "-";
            // 
            // lbDay1
            // 
            this.lbDay1.AutoSize = true;
            this.lbDay1.Location = new System.Drawing.Point(272, 14);
            this.lbDay1.Name = "lbDay1";
            this.lbDay1.Size = new System.Drawing.Size(17, 12);
            this.lbDay1.TabIndex = 7;
            this.lbDay1.Text = "日";
            // 
            // cmbDay1
            // 
            this.cmbDay1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmbDay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDay1.FormattingEnabled = true;
            this.cmbDay1.Location = new System.Drawing.Point(225, 6);
            this.cmbDay1.Name = "cmbDay1";
            this.cmbDay1.Size = new System.Drawing.Size(46, 20);
            this.cmbDay1.TabIndex = 6;
            // 
            // lbMonth1
            // 
            this.lbMonth1.AutoSize = true;
            this.lbMonth1.Location = new System.Drawing.Point(207, 14);
            this.lbMonth1.Name = "lbMonth1";
            this.lbMonth1.Size = new System.Drawing.Size(17, 12);
            this.lbMonth1.TabIndex = 5;
            this.lbMonth1.Text = "月";
            // 
            // cmbMonth1
            // 
            this.cmbMonth1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth1.FormattingEnabled = true;
            this.cmbMonth1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbMonth1.Location = new System.Drawing.Point(159, 7);
            this.cmbMonth1.Name = "cmbMonth1";
            this.cmbMonth1.Size = new System.Drawing.Size(46, 20);
            this.cmbMonth1.TabIndex = 4;
            this.cmbMonth1.SelectedIndexChanged += new System.EventHandler(this.cmbMonth1_SelectedIndexChanged);
            // 
            // lbDay0
            // 
            this.lbDay0.Location = new System.Drawing.Point(117, 14);
            this.lbDay0.Name = "lbDay0";
            this.lbDay0.Size = new System.Drawing.Size(17, 12);
            this.lbDay0.TabIndex = 3;
            this.lbDay0.Text = "日";
            // 
            // cmbDay0
            // 
            this.cmbDay0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDay0.FormattingEnabled = true;
            this.cmbDay0.Location = new System.Drawing.Point(70, 6);
            this.cmbDay0.Name = "cmbDay0";
            this.cmbDay0.Size = new System.Drawing.Size(46, 20);
            this.cmbDay0.TabIndex = 2;
            // 
            // lbMonth0
            // 
            this.lbMonth0.AutoSize = true;
            this.lbMonth0.Location = new System.Drawing.Point(52, 14);
            this.lbMonth0.Name = "lbMonth0";
            this.lbMonth0.Size = new System.Drawing.Size(17, 12);
            this.lbMonth0.TabIndex = 1;
            this.lbMonth0.Text = "月";
            // 
            // cmbMonth0
            // 
            this.cmbMonth0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth0.FormattingEnabled = true;
            this.cmbMonth0.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbMonth0.Location = new System.Drawing.Point(4, 7);
            this.cmbMonth0.Name = "cmbMonth0";
            this.cmbMonth0.Size = new System.Drawing.Size(46, 20);
            this.cmbMonth0.TabIndex = 0;
            this.cmbMonth0.SelectedIndexChanged += new System.EventHandler(this.cmbMonth0_SelectedIndexChanged);
            // 
            // pnlWeek
            // 
            this.pnlWeek.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlWeek.BackColor = System.Drawing.Color.Transparent;
            this.pnlWeek.Controls.Add(this.chkSunday);
            this.pnlWeek.Controls.Add(this.chkSaturday);
            this.pnlWeek.Controls.Add(this.chkFriday);
            this.pnlWeek.Controls.Add(this.chkThursday);
            this.pnlWeek.Controls.Add(this.chkWednesday);
            this.pnlWeek.Controls.Add(this.chkTuesday);
            this.pnlWeek.Controls.Add(this.chkMonday);
            this.pnlWeek.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWeek.Location = new System.Drawing.Point(0, 0);
            this.pnlWeek.Name = "pnlWeek";
            this.pnlWeek.Size = new System.Drawing.Size(297, 67);
            this.pnlWeek.TabIndex = 66;
            this.pnlWeek.Visible = false;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.Location = new System.Drawing.Point(3, 45);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Size = new System.Drawing.Size(60, 16);
            this.chkFriday.TabIndex = 4;
            this.chkFriday.Text = "星期五";
            this.chkFriday.UseVisualStyleBackColor = true;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.Location = new System.Drawing.Point(202, 13);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Size = new System.Drawing.Size(60, 16);
            this.chkThursday.TabIndex = 3;
            this.chkThursday.Text = "星期四";
            this.chkThursday.UseVisualStyleBackColor = true;
            // 
            // chkWednesday
            // 
            this.chkWednesday.AllowDrop = true;
            this.chkWednesday.AutoSize = true;
            this.chkWednesday.Location = new System.Drawing.Point(136, 13);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.Size = new System.Drawing.Size(60, 16);
            this.chkWednesday.TabIndex = 2;
            this.chkWednesday.Text = "星期三";
            this.chkWednesday.UseVisualStyleBackColor = true;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.Location = new System.Drawing.Point(70, 13);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Size = new System.Drawing.Size(60, 16);
            this.chkTuesday.TabIndex = 1;
            this.chkTuesday.Text = "星期二";
            this.chkTuesday.UseVisualStyleBackColor = true;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.Location = new System.Drawing.Point(4, 13);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Size = new System.Drawing.Size(60, 16);
            this.chkMonday.TabIndex = 0;
            this.chkMonday.Text = "星期一";
            this.chkMonday.UseVisualStyleBackColor = true;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(13, 148);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(100, 14);
            this.lbType.TabIndex = 77;
            this.lbType.Text = "打折类型";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(119, 145);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(211, 20);
            this.cmbType.TabIndex = 76;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            // 
            // lbUseYn
            // 
            this.lbUseYn.Location = new System.Drawing.Point(13, 122);
            this.lbUseYn.Name = "lbUseYn";
            this.lbUseYn.Size = new System.Drawing.Size(100, 14);
            this.lbUseYn.TabIndex = 74;
            this.lbUseYn.Text = "使用与否";
            this.lbUseYn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUseYn
            // 
            this.cmbUseYn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUseYn.FormattingEnabled = true;
            this.cmbUseYn.Location = new System.Drawing.Point(119, 119);
            this.cmbUseYn.Name = "cmbUseYn";
            this.cmbUseYn.Size = new System.Drawing.Size(211, 20);
            this.cmbUseYn.TabIndex = 73;
            this.cmbUseYn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUseYn_KeyPress);
            // 
            // lbOrderID
            // 
            this.lbOrderID.Location = new System.Drawing.Point(12, 98);
            this.lbOrderID.Name = "lbOrderID";
            this.lbOrderID.Size = new System.Drawing.Size(100, 14);
            this.lbOrderID.TabIndex = 72;
            this.lbOrderID.Text = "顺序号";
            this.lbOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscount
            // 
            this.lbDiscount.Location = new System.Drawing.Point(12, 71);
            this.lbDiscount.Name = "lbDiscount";
            this.lbDiscount.Size = new System.Drawing.Size(100, 14);
            this.lbDiscount.TabIndex = 70;
            this.lbDiscount.Text = "默认折扣率";
            this.lbDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(12, 18);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 68;
            this.lbName0.Text = "方案名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(12, 44);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(100, 14);
            this.lbName1.TabIndex = 69;
            this.lbName1.Text = "方案名称(韩)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(119, 11);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(211, 21);
            this.txtName0.TabIndex = 66;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(119, 38);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(211, 21);
            this.txtName1.TabIndex = 67;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(119, 92);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(211, 21);
            this.txtOrderID.TabIndex = 80;
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(245, 242);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 29);
            this.btnSave.TabIndex = 81;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.Location = new System.Drawing.Point(59, 249);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(168, 16);
            this.chkDefault.TabIndex = 82;
            this.chkDefault.Text = "设定此方案为默认打折方案";
            this.chkDefault.UseVisualStyleBackColor = true;
            // 
            // txtDiscount
            // 
            this.txtDiscount.DecimalPlaces = 2;
            this.txtDiscount.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtDiscount.Location = new System.Drawing.Point(119, 65);
            this.txtDiscount.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(211, 21);
            this.txtDiscount.TabIndex = 83;
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            // 
            // DiscountS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 282);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbUseYn);
            this.Controls.Add(this.cmbUseYn);
            this.Controls.Add(this.lbOrderID);
            this.Controls.Add(this.lbDiscount);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Name = "DiscountS";
            this.Text = "打折方案管理";
            this.Load += new System.EventHandler(this.DiscountS_Load);
            this.panel1.ResumeLayout(false);
            this.pnlDay.ResumeLayout(false);
            this.pnlDay.PerformLayout();
            this.pnlWeek.ResumeLayout(false);
            this.pnlWeek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkSunday;
        private System.Windows.Forms.CheckBox chkSaturday;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlDay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbDay1;
        private System.Windows.Forms.ComboBox cmbDay1;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.ComboBox cmbMonth1;
        private System.Windows.Forms.Label lbDay0;
        private System.Windows.Forms.ComboBox cmbDay0;
        private System.Windows.Forms.Label lbMonth0;
        private System.Windows.Forms.ComboBox cmbMonth0;
        private System.Windows.Forms.Panel pnlWeek;
        private System.Windows.Forms.CheckBox chkFriday;
        private System.Windows.Forms.CheckBox chkThursday;
        private System.Windows.Forms.CheckBox chkWednesday;
        private System.Windows.Forms.CheckBox chkTuesday;
        private System.Windows.Forms.CheckBox chkMonday;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lbUseYn;
        private System.Windows.Forms.ComboBox cmbUseYn;
        private System.Windows.Forms.Label lbOrderID;
        private System.Windows.Forms.Label lbDiscount;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.TextBox txtName1;
        private TortaVo.Common.Controls.NumTextBox txtOrderID;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.CheckBox chkDefault;
        private System.Windows.Forms.NumericUpDown txtDiscount;
    }
}
