#pragma warning disable 1591

namespace TortaVo.FrontDesk {
    partial class EndWork {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndWork));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnCancel = new TortaVo.Common.Controls.ImageButton();
            this.gb = new System.Windows.Forms.GroupBox();
            this.txtInvoice = new System.Windows.Forms.Label();
            this.lbInvoice = new System.Windows.Forms.Label();
            this.txtMoneyU = new System.Windows.Forms.Label();
            this.lbMoneyU = new System.Windows.Forms.Label();
            this.txtMoneyD = new TortaVo.Common.Controls.NumTextBox();
            this.lbMoneyD = new System.Windows.Forms.Label();
            this.txtReceivedCash = new System.Windows.Forms.Label();
            this.lbReceivedCash = new System.Windows.Forms.Label();
            this.txtFreeMoney = new System.Windows.Forms.Label();
            this.lbFreeMoney = new System.Windows.Forms.Label();
            this.txtCardDisCount = new System.Windows.Forms.Label();
            this.lbCardDisCount = new System.Windows.Forms.Label();
            this.txtReceivedCredit = new System.Windows.Forms.Label();
            this.lbReceivedCredit = new System.Windows.Forms.Label();
            this.txtReceivedIC = new System.Windows.Forms.Label();
            this.lbReceivedIC = new System.Windows.Forms.Label();
            this.txtReceivedCard = new System.Windows.Forms.Label();
            this.lbReceivedCard = new System.Windows.Forms.Label();
            this.txtReceivedTicket = new System.Windows.Forms.Label();
            this.lbReceivedTicket = new System.Windows.Forms.Label();
            this.txtConsumPrice = new System.Windows.Forms.Label();
            this.lbConsumPrice = new System.Windows.Forms.Label();
            this.txtMoneyB = new System.Windows.Forms.Label();
            this.lbMoneyB = new System.Windows.Forms.Label();
            this.lbDate1 = new System.Windows.Forms.Label();
            this.txtEndDate = new System.Windows.Forms.Label();
            this.txtStrDate = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnPrint = new TortaVo.Common.Controls.ImageButton();
            this.btnBack = new TortaVo.Common.Controls.ImageButton();
            this.btnFind = new TortaVo.Common.Controls.ImageButton();
            this.gvEndWork = new System.Windows.Forms.DataGridView();
            this.StrTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dates = new System.Windows.Forms.DateTimePicker();
            this.lbDates = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEndWork)).BeginInit();
            this.SuspendLayout();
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
            this.btnOK.Location = new System.Drawing.Point(246, 312);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 32);
            this.btnOK.TabIndex = 149;
            this.btnOK.Text = "确认交班";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 30);
            this.tabControl1.Location = new System.Drawing.Point(-1, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(20, 3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(471, 395);
            this.tabControl1.TabIndex = 150;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.gb);
            this.tabPage1.Controls.Add(this.lbDate1);
            this.tabPage1.Controls.Add(this.txtEndDate);
            this.tabPage1.Controls.Add(this.txtStrDate);
            this.tabPage1.Controls.Add(this.lbDate);
            this.tabPage1.Controls.Add(this.chkPrint);
            this.tabPage1.Controls.Add(this.btnOK);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(463, 357);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "当前交班信息";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(362, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 32);
            this.btnCancel.TabIndex = 156;
            this.btnCancel.Text = "取消交班";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gb
            // 
            this.gb.Controls.Add(this.txtInvoice);
            this.gb.Controls.Add(this.lbInvoice);
            this.gb.Controls.Add(this.txtMoneyU);
            this.gb.Controls.Add(this.lbMoneyU);
            this.gb.Controls.Add(this.txtMoneyD);
            this.gb.Controls.Add(this.lbMoneyD);
            this.gb.Controls.Add(this.txtReceivedCash);
            this.gb.Controls.Add(this.lbReceivedCash);
            this.gb.Controls.Add(this.txtFreeMoney);
            this.gb.Controls.Add(this.lbFreeMoney);
            this.gb.Controls.Add(this.txtCardDisCount);
            this.gb.Controls.Add(this.lbCardDisCount);
            this.gb.Controls.Add(this.txtReceivedCredit);
            this.gb.Controls.Add(this.lbReceivedCredit);
            this.gb.Controls.Add(this.txtReceivedIC);
            this.gb.Controls.Add(this.lbReceivedIC);
            this.gb.Controls.Add(this.txtReceivedCard);
            this.gb.Controls.Add(this.lbReceivedCard);
            this.gb.Controls.Add(this.txtReceivedTicket);
            this.gb.Controls.Add(this.lbReceivedTicket);
            this.gb.Controls.Add(this.txtConsumPrice);
            this.gb.Controls.Add(this.lbConsumPrice);
            this.gb.Controls.Add(this.txtMoneyB);
            this.gb.Controls.Add(this.lbMoneyB);
            this.gb.Location = new System.Drawing.Point(6, 43);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(449, 254);
            this.gb.TabIndex = 155;
            this.gb.TabStop = false;
            this.gb.Text = "营业信息";
            // 
            // txtInvoice
            // 
            this.txtInvoice.AutoSize = true;
            this.txtInvoice.ForeColor = System.Drawing.Color.Red;
            this.txtInvoice.Location = new System.Drawing.Point(318, 26);
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Size = new System.Drawing.Size(41, 12);
            this.txtInvoice.TabIndex = 175;
            this.txtInvoice.Text = "300.00";
            // 
            // lbInvoice
            // 
            this.lbInvoice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInvoice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbInvoice.Location = new System.Drawing.Point(217, 21);
            this.lbInvoice.Name = "lbInvoice";
            this.lbInvoice.Size = new System.Drawing.Size(104, 23);
            this.lbInvoice.TabIndex = 174;
            this.lbInvoice.Text = "发票现金：";
            this.lbInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoneyU
            // 
            this.txtMoneyU.AutoSize = true;
            this.txtMoneyU.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMoneyU.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyU.Location = new System.Drawing.Point(316, 215);
            this.txtMoneyU.Name = "txtMoneyU";
            this.txtMoneyU.Size = new System.Drawing.Size(70, 23);
            this.txtMoneyU.TabIndex = 173;
            this.txtMoneyU.Text = "300.00";
            // 
            // lbMoneyU
            // 
            this.lbMoneyU.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoneyU.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyU.Location = new System.Drawing.Point(218, 217);
            this.lbMoneyU.Name = "lbMoneyU";
            this.lbMoneyU.Size = new System.Drawing.Size(104, 23);
            this.lbMoneyU.TabIndex = 172;
            this.lbMoneyU.Text = "上交金额：";
            this.lbMoneyU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoneyD
            // 
            this.txtMoneyD.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyD.Location = new System.Drawing.Point(320, 184);
            this.txtMoneyD.Name = "txtMoneyD";
            this.txtMoneyD.Size = new System.Drawing.Size(117, 21);
            this.txtMoneyD.TabIndex = 171;
            this.txtMoneyD.Text = "0";
            this.txtMoneyD.TextChanged += new System.EventHandler(this.txtMoneyD_TextChanged);
            this.txtMoneyD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoneyD_KeyPress);
            // 
            // lbMoneyD
            // 
            this.lbMoneyD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoneyD.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyD.Location = new System.Drawing.Point(217, 182);
            this.lbMoneyD.Name = "lbMoneyD";
            this.lbMoneyD.Size = new System.Drawing.Size(104, 23);
            this.lbMoneyD.TabIndex = 170;
            this.lbMoneyD.Text = "下放金额：";
            this.lbMoneyD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivedCash
            // 
            this.txtReceivedCash.AutoSize = true;
            this.txtReceivedCash.ForeColor = System.Drawing.Color.Red;
            this.txtReceivedCash.Location = new System.Drawing.Point(318, 122);
            this.txtReceivedCash.Name = "txtReceivedCash";
            this.txtReceivedCash.Size = new System.Drawing.Size(41, 12);
            this.txtReceivedCash.TabIndex = 169;
            this.txtReceivedCash.Text = "300.00";
            // 
            // lbReceivedCash
            // 
            this.lbReceivedCash.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReceivedCash.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbReceivedCash.Location = new System.Drawing.Point(217, 117);
            this.lbReceivedCash.Name = "lbReceivedCash";
            this.lbReceivedCash.Size = new System.Drawing.Size(104, 23);
            this.lbReceivedCash.TabIndex = 168;
            this.lbReceivedCash.Text = "实收现金：";
            this.lbReceivedCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFreeMoney
            // 
            this.txtFreeMoney.AutoSize = true;
            this.txtFreeMoney.ForeColor = System.Drawing.Color.Red;
            this.txtFreeMoney.Location = new System.Drawing.Point(107, 223);
            this.txtFreeMoney.Name = "txtFreeMoney";
            this.txtFreeMoney.Size = new System.Drawing.Size(41, 12);
            this.txtFreeMoney.TabIndex = 167;
            this.txtFreeMoney.Text = "300.00";
            // 
            // lbFreeMoney
            // 
            this.lbFreeMoney.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFreeMoney.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbFreeMoney.Location = new System.Drawing.Point(6, 218);
            this.lbFreeMoney.Name = "lbFreeMoney";
            this.lbFreeMoney.Size = new System.Drawing.Size(104, 23);
            this.lbFreeMoney.TabIndex = 166;
            this.lbFreeMoney.Text = "免单金额：";
            this.lbFreeMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardDisCount
            // 
            this.txtCardDisCount.AutoSize = true;
            this.txtCardDisCount.ForeColor = System.Drawing.Color.Red;
            this.txtCardDisCount.Location = new System.Drawing.Point(107, 189);
            this.txtCardDisCount.Name = "txtCardDisCount";
            this.txtCardDisCount.Size = new System.Drawing.Size(41, 12);
            this.txtCardDisCount.TabIndex = 165;
            this.txtCardDisCount.Text = "300.00";
            // 
            // lbCardDisCount
            // 
            this.lbCardDisCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCardDisCount.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCardDisCount.Location = new System.Drawing.Point(6, 184);
            this.lbCardDisCount.Name = "lbCardDisCount";
            this.lbCardDisCount.Size = new System.Drawing.Size(104, 23);
            this.lbCardDisCount.TabIndex = 164;
            this.lbCardDisCount.Text = "打折优惠金额：";
            this.lbCardDisCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivedCredit
            // 
            this.txtReceivedCredit.AutoSize = true;
            this.txtReceivedCredit.ForeColor = System.Drawing.Color.Red;
            this.txtReceivedCredit.Location = new System.Drawing.Point(107, 156);
            this.txtReceivedCredit.Name = "txtReceivedCredit";
            this.txtReceivedCredit.Size = new System.Drawing.Size(41, 12);
            this.txtReceivedCredit.TabIndex = 163;
            this.txtReceivedCredit.Text = "300.00";
            // 
            // lbReceivedCredit
            // 
            this.lbReceivedCredit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReceivedCredit.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbReceivedCredit.Location = new System.Drawing.Point(6, 151);
            this.lbReceivedCredit.Name = "lbReceivedCredit";
            this.lbReceivedCredit.Size = new System.Drawing.Size(104, 23);
            this.lbReceivedCredit.TabIndex = 162;
            this.lbReceivedCredit.Text = "挂账金额：";
            this.lbReceivedCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivedIC
            // 
            this.txtReceivedIC.AutoSize = true;
            this.txtReceivedIC.ForeColor = System.Drawing.Color.Red;
            this.txtReceivedIC.Location = new System.Drawing.Point(107, 124);
            this.txtReceivedIC.Name = "txtReceivedIC";
            this.txtReceivedIC.Size = new System.Drawing.Size(41, 12);
            this.txtReceivedIC.TabIndex = 161;
            this.txtReceivedIC.Text = "300.00";
            // 
            // lbReceivedIC
            // 
            this.lbReceivedIC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReceivedIC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbReceivedIC.Location = new System.Drawing.Point(6, 119);
            this.lbReceivedIC.Name = "lbReceivedIC";
            this.lbReceivedIC.Size = new System.Drawing.Size(104, 23);
            this.lbReceivedIC.TabIndex = 160;
            this.lbReceivedIC.Text = "银行卡结算金额：";
            this.lbReceivedIC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivedCard
            // 
            this.txtReceivedCard.AutoSize = true;
            this.txtReceivedCard.ForeColor = System.Drawing.Color.Red;
            this.txtReceivedCard.Location = new System.Drawing.Point(107, 91);
            this.txtReceivedCard.Name = "txtReceivedCard";
            this.txtReceivedCard.Size = new System.Drawing.Size(41, 12);
            this.txtReceivedCard.TabIndex = 159;
            this.txtReceivedCard.Text = "300.00";
            // 
            // lbReceivedCard
            // 
            this.lbReceivedCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReceivedCard.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbReceivedCard.Location = new System.Drawing.Point(6, 86);
            this.lbReceivedCard.Name = "lbReceivedCard";
            this.lbReceivedCard.Size = new System.Drawing.Size(104, 23);
            this.lbReceivedCard.TabIndex = 158;
            this.lbReceivedCard.Text = "会员卡结算金额：";
            this.lbReceivedCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivedTicket
            // 
            this.txtReceivedTicket.AutoSize = true;
            this.txtReceivedTicket.ForeColor = System.Drawing.Color.Red;
            this.txtReceivedTicket.Location = new System.Drawing.Point(107, 58);
            this.txtReceivedTicket.Name = "txtReceivedTicket";
            this.txtReceivedTicket.Size = new System.Drawing.Size(41, 12);
            this.txtReceivedTicket.TabIndex = 157;
            this.txtReceivedTicket.Text = "300.00";
            // 
            // lbReceivedTicket
            // 
            this.lbReceivedTicket.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReceivedTicket.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbReceivedTicket.Location = new System.Drawing.Point(6, 53);
            this.lbReceivedTicket.Name = "lbReceivedTicket";
            this.lbReceivedTicket.Size = new System.Drawing.Size(104, 23);
            this.lbReceivedTicket.TabIndex = 156;
            this.lbReceivedTicket.Text = "代金卷结算金额：";
            this.lbReceivedTicket.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConsumPrice
            // 
            this.txtConsumPrice.AutoSize = true;
            this.txtConsumPrice.ForeColor = System.Drawing.Color.Red;
            this.txtConsumPrice.Location = new System.Drawing.Point(107, 26);
            this.txtConsumPrice.Name = "txtConsumPrice";
            this.txtConsumPrice.Size = new System.Drawing.Size(41, 12);
            this.txtConsumPrice.TabIndex = 155;
            this.txtConsumPrice.Text = "300.00";
            // 
            // lbConsumPrice
            // 
            this.lbConsumPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbConsumPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbConsumPrice.Location = new System.Drawing.Point(6, 21);
            this.lbConsumPrice.Name = "lbConsumPrice";
            this.lbConsumPrice.Size = new System.Drawing.Size(104, 23);
            this.lbConsumPrice.TabIndex = 154;
            this.lbConsumPrice.Text = "消费总金额：";
            this.lbConsumPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoneyB
            // 
            this.txtMoneyB.AutoSize = true;
            this.txtMoneyB.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyB.Location = new System.Drawing.Point(318, 154);
            this.txtMoneyB.Name = "txtMoneyB";
            this.txtMoneyB.Size = new System.Drawing.Size(41, 12);
            this.txtMoneyB.TabIndex = 153;
            this.txtMoneyB.Text = "300.00";
            // 
            // lbMoneyB
            // 
            this.lbMoneyB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoneyB.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyB.Location = new System.Drawing.Point(217, 149);
            this.lbMoneyB.Name = "lbMoneyB";
            this.lbMoneyB.Size = new System.Drawing.Size(104, 23);
            this.lbMoneyB.TabIndex = 152;
            this.lbMoneyB.Text = "前班结余：";
            this.lbMoneyB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDate1
            // 
            this.lbDate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDate1.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDate1.Location = new System.Drawing.Point(262, 21);
            this.lbDate1.Name = "lbDate1";
            this.lbDate1.Size = new System.Drawing.Size(34, 12);
            this.lbDate1.TabIndex = 154;
            this.lbDate1.Text = "至";
            this.lbDate1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEndDate
            // 
            this.txtEndDate.ForeColor = System.Drawing.Color.Red;
            this.txtEndDate.Location = new System.Drawing.Point(299, 20);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(144, 12);
            this.txtEndDate.TabIndex = 153;
            this.txtEndDate.Text = "2011-05-16 16:30:30";
            // 
            // txtStrDate
            // 
            this.txtStrDate.ForeColor = System.Drawing.Color.Red;
            this.txtStrDate.Location = new System.Drawing.Point(122, 20);
            this.txtStrDate.Name = "txtStrDate";
            this.txtStrDate.Size = new System.Drawing.Size(144, 12);
            this.txtStrDate.TabIndex = 152;
            this.txtStrDate.Text = "2011-05-16 16:30:30";
            // 
            // lbDate
            // 
            this.lbDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDate.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDate.Location = new System.Drawing.Point(6, 16);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(119, 23);
            this.lbDate.TabIndex = 151;
            this.lbDate.Text = "当前班次时间：";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Checked = true;
            this.chkPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkPrint.Location = new System.Drawing.Point(9, 325);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(108, 16);
            this.chkPrint.TabIndex = 150;
            this.chkPrint.Text = "同时打印交款证";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.tabPage2.Controls.Add(this.btnPrint);
            this.tabPage2.Controls.Add(this.btnBack);
            this.tabPage2.Controls.Add(this.btnFind);
            this.tabPage2.Controls.Add(this.gvEndWork);
            this.tabPage2.Controls.Add(this.dates);
            this.tabPage2.Controls.Add(this.lbDates);
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(463, 357);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "历史交班信息";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(285, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(76, 25);
            this.btnPrint.TabIndex = 167;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBack.BackgroundImage")));
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.Enabled = false;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Location = new System.Drawing.Point(384, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(76, 25);
            this.btnBack.TabIndex = 166;
            this.btnBack.Text = "取消交班";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFind.BackgroundImage")));
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(184, 12);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(76, 25);
            this.btnFind.TabIndex = 165;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // gvEndWork
            // 
            this.gvEndWork.AllowUserToAddRows = false;
            this.gvEndWork.AllowUserToDeleteRows = false;
            this.gvEndWork.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvEndWork.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvEndWork.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvEndWork.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvEndWork.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StrTime,
            this.EndTime,
            this.UserID,
            this.AutoCol});
            this.gvEndWork.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvEndWork.EnableHeadersVisualStyles = false;
            this.gvEndWork.Location = new System.Drawing.Point(3, 46);
            this.gvEndWork.MultiSelect = false;
            this.gvEndWork.Name = "gvEndWork";
            this.gvEndWork.ReadOnly = true;
            this.gvEndWork.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvEndWork.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvEndWork.RowTemplate.Height = 23;
            this.gvEndWork.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvEndWork.Size = new System.Drawing.Size(457, 308);
            this.gvEndWork.TabIndex = 164;
            // 
            // StrTime
            // 
            this.StrTime.DataPropertyName = "StrTime";
            this.StrTime.HeaderText = "开始时间";
            this.StrTime.Name = "StrTime";
            this.StrTime.ReadOnly = true;
            this.StrTime.Width = 160;
            // 
            // EndTime
            // 
            this.EndTime.DataPropertyName = "EndTime";
            this.EndTime.HeaderText = "结束时间";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.Width = 160;
            // 
            // UserID
            // 
            this.UserID.DataPropertyName = "UserID";
            this.UserID.HeaderText = "交班员工";
            this.UserID.Name = "UserID";
            this.UserID.ReadOnly = true;
            this.UserID.Width = 110;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            // 
            // dates
            // 
            this.dates.CustomFormat = "yyyy-MM-dd";
            this.dates.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dates.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dates.Location = new System.Drawing.Point(80, 14);
            this.dates.Name = "dates";
            this.dates.Size = new System.Drawing.Size(98, 21);
            this.dates.TabIndex = 162;
            // 
            // lbDates
            // 
            this.lbDates.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDates.Location = new System.Drawing.Point(3, 13);
            this.lbDates.Name = "lbDates";
            this.lbDates.Size = new System.Drawing.Size(71, 23);
            this.lbDates.TabIndex = 161;
            this.lbDates.Text = "交班日期";
            this.lbDates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EndWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 392);
            this.Controls.Add(this.tabControl1);
            this.Name = "EndWork";
            this.Text = "EndWork";
            this.Load += new System.EventHandler(this.EndWork_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvEndWork)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TortaVo.Common.Controls.ImageButton btnOK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label txtStrDate;
        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.Label lbDate1;
        private System.Windows.Forms.Label txtEndDate;
        private System.Windows.Forms.Label txtReceivedCredit;
        private System.Windows.Forms.Label lbReceivedCredit;
        private System.Windows.Forms.Label txtReceivedIC;
        private System.Windows.Forms.Label lbReceivedIC;
        private System.Windows.Forms.Label txtReceivedCard;
        private System.Windows.Forms.Label lbReceivedCard;
        private System.Windows.Forms.Label txtReceivedTicket;
        private System.Windows.Forms.Label lbReceivedTicket;
        private System.Windows.Forms.Label txtConsumPrice;
        private System.Windows.Forms.Label lbConsumPrice;
        private System.Windows.Forms.Label txtMoneyB;
        private System.Windows.Forms.Label lbMoneyB;
        private System.Windows.Forms.Label lbMoneyD;
        private System.Windows.Forms.Label txtReceivedCash;
        private System.Windows.Forms.Label lbReceivedCash;
        private System.Windows.Forms.Label txtFreeMoney;
        private System.Windows.Forms.Label lbFreeMoney;
        private System.Windows.Forms.Label txtCardDisCount;
        private System.Windows.Forms.Label lbCardDisCount;
        private TortaVo.Common.Controls.NumTextBox txtMoneyD;
        private System.Windows.Forms.Label txtInvoice;
        private System.Windows.Forms.Label lbInvoice;
        private System.Windows.Forms.Label txtMoneyU;
        private System.Windows.Forms.Label lbMoneyU;
        private TortaVo.Common.Controls.ImageButton btnCancel;
        private System.Windows.Forms.DateTimePicker dates;
        private System.Windows.Forms.Label lbDates;
        private System.Windows.Forms.DataGridView gvEndWork;
        private TortaVo.Common.Controls.ImageButton btnFind;
        private TortaVo.Common.Controls.ImageButton btnPrint;
        private TortaVo.Common.Controls.ImageButton btnBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoCol;
    }
}

#pragma warning restore 1591
