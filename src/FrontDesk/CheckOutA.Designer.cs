namespace TortaVo.FrontDesk
{
    partial class CheckOutA
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckOutA));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtGuestCount = new System.Windows.Forms.Label();
            this.lbGuestCount = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.Label();
            this.lbTable = new System.Windows.Forms.Label();
            this.txtInputID = new System.Windows.Forms.Label();
            this.lbInputID = new System.Windows.Forms.Label();
            this.gbDisCount = new System.Windows.Forms.GroupBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtPoint = new System.Windows.Forms.Label();
            this.lbPoint = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.txtDisCount = new System.Windows.Forms.TextBox();
            this.lbCard = new System.Windows.Forms.Label();
            this.cmbDisCount = new System.Windows.Forms.ComboBox();
            this.lbDisCount = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnPrice = new System.Windows.Forms.Button();
            this.txtDeposit = new System.Windows.Forms.Label();
            this.lbDeposit = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.txtPriceL = new System.Windows.Forms.Label();
            this.lbPriceL = new System.Windows.Forms.Label();
            this.txtPriceF = new TortaVo.Common.Controls.NumTextBox();
            this.lbPriceF = new System.Windows.Forms.Label();
            this.txtPriceY = new System.Windows.Forms.Label();
            this.lbPriceY = new System.Windows.Forms.Label();
            this.txtSale = new System.Windows.Forms.Label();
            this.lbSale = new System.Windows.Forms.Label();
            this.txtService = new System.Windows.Forms.Label();
            this.lbService = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.Label();
            this.lbMin = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtInvoice = new TortaVo.Common.Controls.NumTextBox();
            this.lbInvoice = new System.Windows.Forms.Label();
            this.btnMian = new TortaVo.Common.Controls.ImageButton();
            this.label37 = new System.Windows.Forms.Label();
            this.txtSy = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtGua = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtBank = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtCoupon = new System.Windows.Forms.Label();
            this.lbMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.chkSY = new System.Windows.Forms.CheckBox();
            this.chkBank = new System.Windows.Forms.CheckBox();
            this.chkCoupon = new System.Windows.Forms.CheckBox();
            this.chkGua = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.Label();
            this.chkCard = new System.Windows.Forms.CheckBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.TableID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlCC = new System.Windows.Forms.Panel();
            this.btnOKCC = new TortaVo.Common.Controls.ImageButton();
            this.lbMsgCC = new System.Windows.Forms.Label();
            this.txtZFCC = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFCC = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtYSCC = new System.Windows.Forms.Label();
            this.lbYSCC = new System.Windows.Forms.Label();
            this.txtPointCC = new System.Windows.Forms.Label();
            this.lbPointCC = new System.Windows.Forms.Label();
            this.txtMoneyCC = new System.Windows.Forms.Label();
            this.lbMoneyCC = new System.Windows.Forms.Label();
            this.txtTypeCC = new System.Windows.Forms.Label();
            this.lbTypeCC = new System.Windows.Forms.Label();
            this.txtNameCC = new System.Windows.Forms.Label();
            this.lbNameCC = new System.Windows.Forms.Label();
            this.txtPWCC = new System.Windows.Forms.TextBox();
            this.lbPW = new System.Windows.Forms.Label();
            this.txtCardCC = new System.Windows.Forms.TextBox();
            this.btnCC = new System.Windows.Forms.Button();
            this.lbCardNum = new System.Windows.Forms.Label();
            this.pnlDJJ = new System.Windows.Forms.Panel();
            this.btnOKDJJ = new TortaVo.Common.Controls.ImageButton();
            this.lbMsgDJJ = new System.Windows.Forms.Label();
            this.txtZFDJJ = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFDJJ = new System.Windows.Forms.Label();
            this.txtYSDJJ = new System.Windows.Forms.Label();
            this.lbYSDJJ = new System.Windows.Forms.Label();
            this.pnlYH = new System.Windows.Forms.Panel();
            this.txtNunYH = new System.Windows.Forms.TextBox();
            this.lbNumYH = new System.Windows.Forms.Label();
            this.btnOKYH = new TortaVo.Common.Controls.ImageButton();
            this.lbMsgYH = new System.Windows.Forms.Label();
            this.txtZFYH = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFYH = new System.Windows.Forms.Label();
            this.txtYSYH = new System.Windows.Forms.Label();
            this.lbYSYH = new System.Windows.Forms.Label();
            this.pnlGZ = new System.Windows.Forms.Panel();
            this.listGZ = new System.Windows.Forms.ListBox();
            this.txtCompanyGZ = new System.Windows.Forms.TextBox();
            this.btnOKGZ = new TortaVo.Common.Controls.ImageButton();
            this.lbMsgGZ = new System.Windows.Forms.Label();
            this.txtZFGZ = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFGZ = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtYSGZ = new System.Windows.Forms.Label();
            this.lbYSGZ = new System.Windows.Forms.Label();
            this.txtMoneyGZ = new System.Windows.Forms.Label();
            this.lbMoneyGZ = new System.Windows.Forms.Label();
            this.txtMaxGZ = new System.Windows.Forms.Label();
            this.lbMaxGZ = new System.Windows.Forms.Label();
            this.txtTelGZ = new System.Windows.Forms.Label();
            this.lbTelGZ = new System.Windows.Forms.Label();
            this.txtNameGZ = new System.Windows.Forms.Label();
            this.lbNameGZ = new System.Windows.Forms.Label();
            this.lbCompanyGZ = new System.Windows.Forms.Label();
            this.pnlSY = new System.Windows.Forms.Panel();
            this.btnOKSY = new TortaVo.Common.Controls.ImageButton();
            this.txtPriceSY = new TortaVo.Common.Controls.NumTextBox();
            this.lbPriceSY = new System.Windows.Forms.Label();
            this.pnlDJ = new System.Windows.Forms.Panel();
            this.txtMemoDJ = new System.Windows.Forms.TextBox();
            this.lbMemoDJ = new System.Windows.Forms.Label();
            this.txtYSDJ = new System.Windows.Forms.Label();
            this.lbYSDJ = new System.Windows.Forms.Label();
            this.btnOKDJ = new TortaVo.Common.Controls.ImageButton();
            this.txtJEDJ = new TortaVo.Common.Controls.NumTextBox();
            this.lbJEDJ = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gbDisCount.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.pnlCC.SuspendLayout();
            this.pnlDJJ.SuspendLayout();
            this.pnlYH.SuspendLayout();
            this.pnlGZ.SuspendLayout();
            this.pnlSY.SuspendLayout();
            this.pnlDJ.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtGuestCount);
            this.groupBox1.Controls.Add(this.lbGuestCount);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.lbPrice);
            this.groupBox1.Controls.Add(this.txtTable);
            this.groupBox1.Controls.Add(this.lbTable);
            this.groupBox1.Controls.Add(this.txtInputID);
            this.groupBox1.Controls.Add(this.lbInputID);
            this.groupBox1.Location = new System.Drawing.Point(1, -5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(813, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtGuestCount
            // 
            this.txtGuestCount.AutoSize = true;
            this.txtGuestCount.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGuestCount.ForeColor = System.Drawing.Color.Red;
            this.txtGuestCount.Location = new System.Drawing.Point(482, 15);
            this.txtGuestCount.Name = "txtGuestCount";
            this.txtGuestCount.Size = new System.Drawing.Size(38, 27);
            this.txtGuestCount.TabIndex = 26;
            this.txtGuestCount.Text = "10";
            // 
            // lbGuestCount
            // 
            this.lbGuestCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGuestCount.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbGuestCount.Location = new System.Drawing.Point(396, 18);
            this.lbGuestCount.Name = "lbGuestCount";
            this.lbGuestCount.Size = new System.Drawing.Size(102, 23);
            this.lbGuestCount.TabIndex = 25;
            this.lbGuestCount.Text = "客人数：";
            this.lbGuestCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrice
            // 
            this.txtPrice.AutoSize = true;
            this.txtPrice.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.ForeColor = System.Drawing.Color.Red;
            this.txtPrice.Location = new System.Drawing.Point(669, 15);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 27);
            this.txtPrice.TabIndex = 24;
            this.txtPrice.Text = "347.0";
            this.txtPrice.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.Location = new System.Drawing.Point(584, 18);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(102, 23);
            this.lbPrice.TabIndex = 23;
            this.lbPrice.Text = "消费金额：";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPrice.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtTable
            // 
            this.txtTable.AutoSize = true;
            this.txtTable.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTable.ForeColor = System.Drawing.Color.Red;
            this.txtTable.Location = new System.Drawing.Point(308, 15);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(64, 27);
            this.txtTable.TabIndex = 22;
            this.txtTable.Text = "2001";
            this.txtTable.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbTable
            // 
            this.lbTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTable.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTable.Location = new System.Drawing.Point(227, 18);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(97, 23);
            this.lbTable.TabIndex = 21;
            this.lbTable.Text = "餐台号：";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTable.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtInputID
            // 
            this.txtInputID.AutoSize = true;
            this.txtInputID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInputID.ForeColor = System.Drawing.Color.Red;
            this.txtInputID.Location = new System.Drawing.Point(102, 20);
            this.txtInputID.Name = "txtInputID";
            this.txtInputID.Size = new System.Drawing.Size(116, 16);
            this.txtInputID.TabIndex = 20;
            this.txtInputID.Text = "201103150001";
            this.txtInputID.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbInputID
            // 
            this.lbInputID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInputID.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbInputID.Location = new System.Drawing.Point(6, 18);
            this.lbInputID.Name = "lbInputID";
            this.lbInputID.Size = new System.Drawing.Size(102, 23);
            this.lbInputID.TabIndex = 19;
            this.lbInputID.Text = "账单号：";
            this.lbInputID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInputID.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // gbDisCount
            // 
            this.gbDisCount.Controls.Add(this.btnFind);
            this.gbDisCount.Controls.Add(this.txtPoint);
            this.gbDisCount.Controls.Add(this.lbPoint);
            this.gbDisCount.Controls.Add(this.txtName);
            this.gbDisCount.Controls.Add(this.lbName);
            this.gbDisCount.Controls.Add(this.txtDisCount);
            this.gbDisCount.Controls.Add(this.lbCard);
            this.gbDisCount.Controls.Add(this.cmbDisCount);
            this.gbDisCount.Controls.Add(this.lbDisCount);
            this.gbDisCount.Location = new System.Drawing.Point(1, 51);
            this.gbDisCount.Name = "gbDisCount";
            this.gbDisCount.Size = new System.Drawing.Size(813, 47);
            this.gbDisCount.TabIndex = 1;
            this.gbDisCount.TabStop = false;
            this.gbDisCount.Text = "打折信息";
            this.gbDisCount.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind1;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Location = new System.Drawing.Point(456, 16);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(20, 20);
            this.btnFind.TabIndex = 10;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            this.btnFind.MouseHover += new System.EventHandler(this.btnFind_MouseHover);
            // 
            // txtPoint
            // 
            this.txtPoint.AutoSize = true;
            this.txtPoint.ForeColor = System.Drawing.Color.Red;
            this.txtPoint.Location = new System.Drawing.Point(712, 21);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(23, 12);
            this.txtPoint.TabIndex = 7;
            this.txtPoint.Text = "390";
            this.txtPoint.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPoint
            // 
            this.lbPoint.Location = new System.Drawing.Point(661, 17);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(53, 23);
            this.lbPoint.TabIndex = 6;
            this.lbPoint.Text = "积分：";
            this.lbPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPoint.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtName
            // 
            this.txtName.AllowDrop = true;
            this.txtName.AutoSize = true;
            this.txtName.ForeColor = System.Drawing.Color.Red;
            this.txtName.Location = new System.Drawing.Point(539, 21);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(41, 12);
            this.txtName.TabIndex = 5;
            this.txtName.Text = "张三";
            this.txtName.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(488, 17);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(53, 23);
            this.lbName.TabIndex = 4;
            this.lbName.Text = "名称：";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtDisCount
            // 
            this.txtDisCount.Location = new System.Drawing.Point(340, 16);
            this.txtDisCount.Name = "txtDisCount";
            this.txtDisCount.Size = new System.Drawing.Size(114, 21);
            this.txtDisCount.TabIndex = 111;
            // 
            // lbCard
            // 
            this.lbCard.Location = new System.Drawing.Point(248, 17);
            this.lbCard.Name = "lbCard";
            this.lbCard.Size = new System.Drawing.Size(85, 23);
            this.lbCard.TabIndex = 2;
            this.lbCard.Text = "积分/打折卡";
            this.lbCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCard.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // cmbDisCount
            // 
            this.cmbDisCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisCount.FormattingEnabled = true;
            this.cmbDisCount.Location = new System.Drawing.Point(78, 17);
            this.cmbDisCount.Name = "cmbDisCount";
            this.cmbDisCount.Size = new System.Drawing.Size(121, 20);
            this.cmbDisCount.TabIndex = 100;
            this.cmbDisCount.SelectedIndexChanged += new System.EventHandler(this.cmbDisCount_SelectedIndexChanged);
            // 
            // lbDisCount
            // 
            this.lbDisCount.Location = new System.Drawing.Point(7, 17);
            this.lbDisCount.Name = "lbDisCount";
            this.lbDisCount.Size = new System.Drawing.Size(65, 23);
            this.lbDisCount.TabIndex = 0;
            this.lbDisCount.Text = "打折方案";
            this.lbDisCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDisCount.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnPrice);
            this.groupBox3.Controls.Add(this.txtDeposit);
            this.groupBox3.Controls.Add(this.lbDeposit);
            this.groupBox3.Controls.Add(this.btnPrint);
            this.groupBox3.Controls.Add(this.txtPriceL);
            this.groupBox3.Controls.Add(this.lbPriceL);
            this.groupBox3.Controls.Add(this.txtPriceF);
            this.groupBox3.Controls.Add(this.lbPriceF);
            this.groupBox3.Controls.Add(this.txtPriceY);
            this.groupBox3.Controls.Add(this.lbPriceY);
            this.groupBox3.Controls.Add(this.txtSale);
            this.groupBox3.Controls.Add(this.lbSale);
            this.groupBox3.Controls.Add(this.txtService);
            this.groupBox3.Controls.Add(this.lbService);
            this.groupBox3.Controls.Add(this.txtMin);
            this.groupBox3.Controls.Add(this.lbMin);
            this.groupBox3.Location = new System.Drawing.Point(1, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(605, 91);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // btnPrice
            // 
            this.btnPrice.BackgroundImage = global::TortaVo.Properties.Resources.btnPrice1;
            this.btnPrice.FlatAppearance.BorderSize = 0;
            this.btnPrice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrice.Location = new System.Drawing.Point(411, 46);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(50, 34);
            this.btnPrice.TabIndex = 34;
            this.btnPrice.UseVisualStyleBackColor = true;
            this.btnPrice.Visible = false;
            this.btnPrice.MouseLeave += new System.EventHandler(this.btnPrice_MouseLeave);
            this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
            this.btnPrice.MouseHover += new System.EventHandler(this.btnPrice_MouseHover);
            // 
            // txtDeposit
            // 
            this.txtDeposit.AutoSize = true;
            this.txtDeposit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeposit.ForeColor = System.Drawing.Color.Red;
            this.txtDeposit.Location = new System.Drawing.Point(417, 23);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.Size = new System.Drawing.Size(35, 12);
            this.txtDeposit.TabIndex = 33;
            this.txtDeposit.Text = "347.0";
            this.txtDeposit.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbDeposit
            // 
            this.lbDeposit.AllowDrop = true;
            this.lbDeposit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeposit.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDeposit.Location = new System.Drawing.Point(362, 18);
            this.lbDeposit.Name = "lbDeposit";
            this.lbDeposit.Size = new System.Drawing.Size(64, 23);
            this.lbDeposit.TabIndex = 32;
            this.lbDeposit.Text = "押金：";
            this.lbDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDeposit.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.btnPrint1;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(483, 19);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 20);
            this.btnPrint.TabIndex = 31;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPrint_MouseMove);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // txtPriceL
            // 
            this.txtPriceL.AutoSize = true;
            this.txtPriceL.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceL.ForeColor = System.Drawing.Color.Red;
            this.txtPriceL.Location = new System.Drawing.Point(512, 52);
            this.txtPriceL.Name = "txtPriceL";
            this.txtPriceL.Size = new System.Drawing.Size(70, 27);
            this.txtPriceL.TabIndex = 30;
            this.txtPriceL.Text = "347.0";
            this.txtPriceL.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPriceL
            // 
            this.lbPriceL.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceL.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceL.Location = new System.Drawing.Point(445, 57);
            this.lbPriceL.Name = "lbPriceL";
            this.lbPriceL.Size = new System.Drawing.Size(84, 23);
            this.lbPriceL.TabIndex = 29;
            this.lbPriceL.Text = "找零：";
            this.lbPriceL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceL.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtPriceF
            // 
            this.txtPriceF.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceF.ForeColor = System.Drawing.Color.Black;
            this.txtPriceF.Location = new System.Drawing.Point(312, 46);
            this.txtPriceF.Name = "txtPriceF";
            this.txtPriceF.Size = new System.Drawing.Size(98, 34);
            this.txtPriceF.TabIndex = 1;
            this.txtPriceF.Text = "32232";
            this.txtPriceF.TextChanged += new System.EventHandler(this.txtPriceF_TextChanged);
            this.txtPriceF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceF_KeyPress);
            // 
            // lbPriceF
            // 
            this.lbPriceF.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceF.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceF.Location = new System.Drawing.Point(202, 57);
            this.lbPriceF.Name = "lbPriceF";
            this.lbPriceF.Size = new System.Drawing.Size(116, 23);
            this.lbPriceF.TabIndex = 27;
            this.lbPriceF.Text = "宾客支付(F2)：";
            this.lbPriceF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceF.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtPriceY
            // 
            this.txtPriceY.AutoSize = true;
            this.txtPriceY.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceY.ForeColor = System.Drawing.Color.Red;
            this.txtPriceY.Location = new System.Drawing.Point(92, 53);
            this.txtPriceY.Name = "txtPriceY";
            this.txtPriceY.Size = new System.Drawing.Size(70, 27);
            this.txtPriceY.TabIndex = 26;
            this.txtPriceY.Text = "300.0";
            this.txtPriceY.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPriceY
            // 
            this.lbPriceY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceY.Location = new System.Drawing.Point(7, 57);
            this.lbPriceY.Name = "lbPriceY";
            this.lbPriceY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceY.TabIndex = 25;
            this.lbPriceY.Text = "应收金额：";
            this.lbPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceY.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtSale
            // 
            this.txtSale.AutoSize = true;
            this.txtSale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSale.ForeColor = System.Drawing.Color.Red;
            this.txtSale.Location = new System.Drawing.Point(312, 23);
            this.txtSale.Name = "txtSale";
            this.txtSale.Size = new System.Drawing.Size(35, 12);
            this.txtSale.TabIndex = 24;
            this.txtSale.Text = "347.0";
            this.txtSale.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbSale
            // 
            this.lbSale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSale.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbSale.Location = new System.Drawing.Point(243, 18);
            this.lbSale.Name = "lbSale";
            this.lbSale.Size = new System.Drawing.Size(77, 23);
            this.lbSale.TabIndex = 23;
            this.lbSale.Text = "优惠金额：";
            this.lbSale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSale.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtService
            // 
            this.txtService.AutoSize = true;
            this.txtService.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtService.ForeColor = System.Drawing.Color.Red;
            this.txtService.Location = new System.Drawing.Point(192, 23);
            this.txtService.Name = "txtService";
            this.txtService.Size = new System.Drawing.Size(29, 12);
            this.txtService.TabIndex = 22;
            this.txtService.Text = "55.0";
            this.txtService.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbService
            // 
            this.lbService.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbService.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbService.Location = new System.Drawing.Point(140, 18);
            this.lbService.Name = "lbService";
            this.lbService.Size = new System.Drawing.Size(60, 23);
            this.lbService.TabIndex = 21;
            this.lbService.Text = "服务费：";
            this.lbService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbService.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtMin
            // 
            this.txtMin.AutoSize = true;
            this.txtMin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMin.ForeColor = System.Drawing.Color.Red;
            this.txtMin.Location = new System.Drawing.Point(78, 23);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(35, 12);
            this.txtMin.TabIndex = 20;
            this.txtMin.Text = "300.0";
            this.txtMin.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbMin
            // 
            this.lbMin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMin.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMin.Location = new System.Drawing.Point(6, 18);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(80, 23);
            this.lbMin.TabIndex = 19;
            this.lbMin.Text = "最低消费：";
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMin.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtInvoice);
            this.groupBox4.Controls.Add(this.lbInvoice);
            this.groupBox4.Controls.Add(this.btnMian);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.txtSy);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txtGua);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.txtBank);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.txtCoupon);
            this.groupBox4.Controls.Add(this.lbMemo);
            this.groupBox4.Controls.Add(this.txtMemo);
            this.groupBox4.Controls.Add(this.btnOK);
            this.groupBox4.Controls.Add(this.chkSY);
            this.groupBox4.Controls.Add(this.chkBank);
            this.groupBox4.Controls.Add(this.chkCoupon);
            this.groupBox4.Controls.Add(this.chkGua);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.txtCard);
            this.groupBox4.Controls.Add(this.chkCard);
            this.groupBox4.Location = new System.Drawing.Point(611, 99);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(202, 415);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtInvoice
            // 
            this.txtInvoice.Location = new System.Drawing.Point(43, 344);
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Size = new System.Drawing.Size(150, 21);
            this.txtInvoice.TabIndex = 40;
            this.txtInvoice.Text = "0";
            // 
            // lbInvoice
            // 
            this.lbInvoice.Location = new System.Drawing.Point(4, 345);
            this.lbInvoice.Name = "lbInvoice";
            this.lbInvoice.Size = new System.Drawing.Size(32, 23);
            this.lbInvoice.TabIndex = 39;
            this.lbInvoice.Text = "发票";
            this.lbInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMian
            // 
            this.btnMian.BackColor = System.Drawing.Color.Transparent;
            this.btnMian.BackgroundImage = global::TortaVo.Properties.Resources.btnBK1;
            this.btnMian.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMian.FlatAppearance.BorderSize = 0;
            this.btnMian.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMian.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMian.ForeColor = System.Drawing.Color.White;
            this.btnMian.Location = new System.Drawing.Point(108, 177);
            this.btnMian.Name = "btnMian";
            this.btnMian.Size = new System.Drawing.Size(88, 29);
            this.btnMian.TabIndex = 26;
            this.btnMian.Text = "免 单";
            this.btnMian.UseVisualStyleBackColor = true;
            this.btnMian.Click += new System.EventHandler(this.btnMian_Click);
            // 
            // label37
            // 
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label37.Location = new System.Drawing.Point(82, 166);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(96, 1);
            this.label37.TabIndex = 38;
            // 
            // txtSy
            // 
            this.txtSy.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSy.ForeColor = System.Drawing.Color.Red;
            this.txtSy.Location = new System.Drawing.Point(82, 146);
            this.txtSy.Name = "txtSy";
            this.txtSy.Size = new System.Drawing.Size(91, 34);
            this.txtSy.TabIndex = 37;
            this.txtSy.Text = "0";
            this.txtSy.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Location = new System.Drawing.Point(82, 132);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(96, 1);
            this.label31.TabIndex = 32;
            // 
            // txtGua
            // 
            this.txtGua.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGua.ForeColor = System.Drawing.Color.Red;
            this.txtGua.Location = new System.Drawing.Point(82, 111);
            this.txtGua.Name = "txtGua";
            this.txtGua.Size = new System.Drawing.Size(91, 32);
            this.txtGua.TabIndex = 31;
            this.txtGua.Text = "0";
            this.txtGua.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Location = new System.Drawing.Point(82, 98);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(96, 1);
            this.label29.TabIndex = 30;
            // 
            // txtBank
            // 
            this.txtBank.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBank.ForeColor = System.Drawing.Color.Red;
            this.txtBank.Location = new System.Drawing.Point(82, 78);
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(91, 24);
            this.txtBank.TabIndex = 29;
            this.txtBank.Text = "0";
            this.txtBank.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(82, 66);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(96, 1);
            this.label27.TabIndex = 28;
            // 
            // txtCoupon
            // 
            this.txtCoupon.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoupon.ForeColor = System.Drawing.Color.Red;
            this.txtCoupon.Location = new System.Drawing.Point(82, 45);
            this.txtCoupon.Name = "txtCoupon";
            this.txtCoupon.Size = new System.Drawing.Size(91, 27);
            this.txtCoupon.TabIndex = 27;
            this.txtCoupon.Text = "0";
            this.txtCoupon.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbMemo
            // 
            this.lbMemo.AutoSize = true;
            this.lbMemo.Location = new System.Drawing.Point(7, 213);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(29, 12);
            this.lbMemo.TabIndex = 25;
            this.lbMemo.Text = "备注";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(7, 228);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(189, 112);
            this.txtMemo.TabIndex = 24;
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
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(84, 371);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(109, 38);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "结帐(F8)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkSY
            // 
            this.chkSY.AutoSize = true;
            this.chkSY.Location = new System.Drawing.Point(6, 152);
            this.chkSY.Name = "chkSY";
            this.chkSY.Size = new System.Drawing.Size(72, 16);
            this.chkSY.TabIndex = 10;
            this.chkSY.Text = "任意打折";
            this.chkSY.UseVisualStyleBackColor = true;
            this.chkSY.CheckedChanged += new System.EventHandler(this.chkSY_CheckedChanged);
            // 
            // chkBank
            // 
            this.chkBank.AutoSize = true;
            this.chkBank.Location = new System.Drawing.Point(6, 84);
            this.chkBank.Name = "chkBank";
            this.chkBank.Size = new System.Drawing.Size(72, 16);
            this.chkBank.TabIndex = 9;
            this.chkBank.Text = "银 行 卡";
            this.chkBank.UseVisualStyleBackColor = true;
            this.chkBank.CheckedChanged += new System.EventHandler(this.chkBank_CheckedChanged);
            // 
            // chkCoupon
            // 
            this.chkCoupon.AutoSize = true;
            this.chkCoupon.Location = new System.Drawing.Point(6, 52);
            this.chkCoupon.Name = "chkCoupon";
            this.chkCoupon.Size = new System.Drawing.Size(72, 16);
            this.chkCoupon.TabIndex = 8;
            this.chkCoupon.Text = "代 金 卷";
            this.chkCoupon.UseVisualStyleBackColor = true;
            this.chkCoupon.CheckedChanged += new System.EventHandler(this.chkCoupon_CheckedChanged);
            // 
            // chkGua
            // 
            this.chkGua.AutoSize = true;
            this.chkGua.Location = new System.Drawing.Point(6, 118);
            this.chkGua.Name = "chkGua";
            this.chkGua.Size = new System.Drawing.Size(72, 16);
            this.chkGua.TabIndex = 5;
            this.chkGua.Text = "挂    账";
            this.chkGua.UseVisualStyleBackColor = true;
            this.chkGua.CheckedChanged += new System.EventHandler(this.chkGua_CheckedChanged);
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(82, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 1);
            this.label25.TabIndex = 4;
            // 
            // txtCard
            // 
            this.txtCard.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCard.ForeColor = System.Drawing.Color.Red;
            this.txtCard.Location = new System.Drawing.Point(82, 15);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(91, 22);
            this.txtCard.TabIndex = 3;
            this.txtCard.Text = "0";
            this.txtCard.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // chkCard
            // 
            this.chkCard.AutoSize = true;
            this.chkCard.Location = new System.Drawing.Point(6, 20);
            this.chkCard.Name = "chkCard";
            this.chkCard.Size = new System.Drawing.Size(72, 16);
            this.chkCard.TabIndex = 2;
            this.chkCard.Text = "存 储 卡";
            this.chkCard.UseVisualStyleBackColor = true;
            this.chkCard.CheckedChanged += new System.EventHandler(this.chkCard_CheckedChanged);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TableID,
            this.MenuName,
            this.SPrice,
            this.ZPrice,
            this.Counts,
            this.UnitName,
            this.Price,
            this.BuyFlagName,
            this.InUser,
            this.InTime,
            this.MenuID,
            this.ClassID,
            this.IsDiscount,
            this.BuyFlag,
            this.CountFlag,
            this.CPrice,
            this.MPrice,
            this.InputID,
            this.OrderNo});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(1, 197);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(605, 317);
            this.gvConsum.TabIndex = 17;
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDoubleClick);
            // 
            // TableID
            // 
            this.TableID.DataPropertyName = "TableID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TableID.DefaultCellStyle = dataGridViewCellStyle3;
            this.TableID.HeaderText = "餐台信息";
            this.TableID.Name = "TableID";
            this.TableID.ReadOnly = true;
            this.TableID.Width = 80;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "消费项目";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 140;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N1";
            dataGridViewCellStyle4.NullValue = "0";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 60;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N1";
            dataGridViewCellStyle5.NullValue = "0";
            this.ZPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.ZPrice.HeaderText = "折后单价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            this.ZPrice.Width = 60;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N1";
            dataGridViewCellStyle6.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle6;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 60;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N1";
            dataGridViewCellStyle7.NullValue = "0";
            this.Price.DefaultCellStyle = dataGridViewCellStyle7;
            this.Price.HeaderText = "应收金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 80;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle8;
            this.BuyFlagName.HeaderText = "类型";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 60;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 80;
            // 
            // InTime
            // 
            this.InTime.DataPropertyName = "InTime";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "f";
            dataGridViewCellStyle9.NullValue = null;
            this.InTime.DefaultCellStyle = dataGridViewCellStyle9;
            this.InTime.HeaderText = "消费时间";
            this.InTime.Name = "InTime";
            this.InTime.ReadOnly = true;
            this.InTime.Width = 120;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "IsDiscount";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Visible = false;
            // 
            // BuyFlag
            // 
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "BuyFlag";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Visible = false;
            // 
            // CountFlag
            // 
            this.CountFlag.DataPropertyName = "CountFlag";
            this.CountFlag.HeaderText = "CountFlag";
            this.CountFlag.Name = "CountFlag";
            this.CountFlag.ReadOnly = true;
            this.CountFlag.Visible = false;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "CPrice";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Visible = false;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "MPrice";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Visible = false;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            this.InputID.HeaderText = "InputID";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Visible = false;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            // 
            // pnlCC
            // 
            this.pnlCC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCC.Controls.Add(this.btnOKCC);
            this.pnlCC.Controls.Add(this.lbMsgCC);
            this.pnlCC.Controls.Add(this.txtZFCC);
            this.pnlCC.Controls.Add(this.lbZFCC);
            this.pnlCC.Controls.Add(this.label3);
            this.pnlCC.Controls.Add(this.txtYSCC);
            this.pnlCC.Controls.Add(this.lbYSCC);
            this.pnlCC.Controls.Add(this.txtPointCC);
            this.pnlCC.Controls.Add(this.lbPointCC);
            this.pnlCC.Controls.Add(this.txtMoneyCC);
            this.pnlCC.Controls.Add(this.lbMoneyCC);
            this.pnlCC.Controls.Add(this.txtTypeCC);
            this.pnlCC.Controls.Add(this.lbTypeCC);
            this.pnlCC.Controls.Add(this.txtNameCC);
            this.pnlCC.Controls.Add(this.lbNameCC);
            this.pnlCC.Controls.Add(this.txtPWCC);
            this.pnlCC.Controls.Add(this.lbPW);
            this.pnlCC.Controls.Add(this.txtCardCC);
            this.pnlCC.Controls.Add(this.btnCC);
            this.pnlCC.Controls.Add(this.lbCardNum);
            this.pnlCC.Location = new System.Drawing.Point(206, 146);
            this.pnlCC.Name = "pnlCC";
            this.pnlCC.Size = new System.Drawing.Size(405, 232);
            this.pnlCC.TabIndex = 102;
            this.pnlCC.Visible = false;
            this.pnlCC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseMove);
            this.pnlCC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseDown);
            this.pnlCC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseUp);
            // 
            // btnOKCC
            // 
            this.btnOKCC.BackColor = System.Drawing.Color.Transparent;
            this.btnOKCC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKCC.BackgroundImage")));
            this.btnOKCC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKCC.FlatAppearance.BorderSize = 0;
            this.btnOKCC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKCC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKCC.ForeColor = System.Drawing.Color.White;
            this.btnOKCC.Location = new System.Drawing.Point(278, 180);
            this.btnOKCC.Name = "btnOKCC";
            this.btnOKCC.Size = new System.Drawing.Size(109, 38);
            this.btnOKCC.TabIndex = 43;
            this.btnOKCC.Text = "确  定";
            this.btnOKCC.UseVisualStyleBackColor = true;
            this.btnOKCC.Click += new System.EventHandler(this.btnOKCC_Click);
            // 
            // lbMsgCC
            // 
            this.lbMsgCC.AllowDrop = true;
            this.lbMsgCC.AutoSize = true;
            this.lbMsgCC.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgCC.ForeColor = System.Drawing.Color.Red;
            this.lbMsgCC.Location = new System.Drawing.Point(9, 192);
            this.lbMsgCC.Name = "lbMsgCC";
            this.lbMsgCC.Size = new System.Drawing.Size(52, 15);
            this.lbMsgCC.TabIndex = 44;
            this.lbMsgCC.Text = "张三";
            // 
            // txtZFCC
            // 
            this.txtZFCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFCC.ForeColor = System.Drawing.Color.Black;
            this.txtZFCC.Location = new System.Drawing.Point(276, 126);
            this.txtZFCC.Name = "txtZFCC";
            this.txtZFCC.Size = new System.Drawing.Size(111, 34);
            this.txtZFCC.TabIndex = 42;
            this.txtZFCC.Text = "32232";
            this.txtZFCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFCC_KeyPress);
            // 
            // lbZFCC
            // 
            this.lbZFCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFCC.Location = new System.Drawing.Point(185, 132);
            this.lbZFCC.Name = "lbZFCC";
            this.lbZFCC.Size = new System.Drawing.Size(102, 23);
            this.lbZFCC.TabIndex = 41;
            this.lbZFCC.Text = "支付金额：";
            this.lbZFCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(3, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(397, 1);
            this.label3.TabIndex = 40;
            // 
            // txtYSCC
            // 
            this.txtYSCC.AutoSize = true;
            this.txtYSCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSCC.ForeColor = System.Drawing.Color.Red;
            this.txtYSCC.Location = new System.Drawing.Point(87, 128);
            this.txtYSCC.Name = "txtYSCC";
            this.txtYSCC.Size = new System.Drawing.Size(70, 27);
            this.txtYSCC.TabIndex = 39;
            this.txtYSCC.Text = "300.0";
            // 
            // lbYSCC
            // 
            this.lbYSCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSCC.Location = new System.Drawing.Point(2, 132);
            this.lbYSCC.Name = "lbYSCC";
            this.lbYSCC.Size = new System.Drawing.Size(102, 23);
            this.lbYSCC.TabIndex = 38;
            this.lbYSCC.Text = "应收金额：";
            this.lbYSCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPointCC
            // 
            this.txtPointCC.AllowDrop = true;
            this.txtPointCC.AutoSize = true;
            this.txtPointCC.ForeColor = System.Drawing.Color.Red;
            this.txtPointCC.Location = new System.Drawing.Point(251, 89);
            this.txtPointCC.Name = "txtPointCC";
            this.txtPointCC.Size = new System.Drawing.Size(29, 12);
            this.txtPointCC.TabIndex = 37;
            this.txtPointCC.Text = "33.0";
            // 
            // lbPointCC
            // 
            this.lbPointCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPointCC.Location = new System.Drawing.Point(188, 87);
            this.lbPointCC.Name = "lbPointCC";
            this.lbPointCC.Size = new System.Drawing.Size(60, 18);
            this.lbPointCC.TabIndex = 36;
            this.lbPointCC.Text = "卡积分：";
            this.lbPointCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoneyCC
            // 
            this.txtMoneyCC.AllowDrop = true;
            this.txtMoneyCC.AutoSize = true;
            this.txtMoneyCC.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyCC.Location = new System.Drawing.Point(71, 88);
            this.txtMoneyCC.Name = "txtMoneyCC";
            this.txtMoneyCC.Size = new System.Drawing.Size(29, 12);
            this.txtMoneyCC.TabIndex = 35;
            this.txtMoneyCC.Text = "33.0";
            // 
            // lbMoneyCC
            // 
            this.lbMoneyCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyCC.Location = new System.Drawing.Point(8, 86);
            this.lbMoneyCC.Name = "lbMoneyCC";
            this.lbMoneyCC.Size = new System.Drawing.Size(60, 18);
            this.lbMoneyCC.TabIndex = 34;
            this.lbMoneyCC.Text = "卡余额：";
            this.lbMoneyCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTypeCC
            // 
            this.txtTypeCC.AllowDrop = true;
            this.txtTypeCC.AutoSize = true;
            this.txtTypeCC.ForeColor = System.Drawing.Color.Red;
            this.txtTypeCC.Location = new System.Drawing.Point(251, 57);
            this.txtTypeCC.Name = "txtTypeCC";
            this.txtTypeCC.Size = new System.Drawing.Size(41, 12);
            this.txtTypeCC.TabIndex = 33;
            this.txtTypeCC.Text = "存储卡";
            // 
            // lbTypeCC
            // 
            this.lbTypeCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTypeCC.Location = new System.Drawing.Point(188, 55);
            this.lbTypeCC.Name = "lbTypeCC";
            this.lbTypeCC.Size = new System.Drawing.Size(60, 18);
            this.lbTypeCC.TabIndex = 32;
            this.lbTypeCC.Text = "卡类型：";
            this.lbTypeCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNameCC
            // 
            this.txtNameCC.AllowDrop = true;
            this.txtNameCC.AutoSize = true;
            this.txtNameCC.ForeColor = System.Drawing.Color.Red;
            this.txtNameCC.Location = new System.Drawing.Point(71, 56);
            this.txtNameCC.Name = "txtNameCC";
            this.txtNameCC.Size = new System.Drawing.Size(41, 12);
            this.txtNameCC.TabIndex = 31;
            this.txtNameCC.Text = "张三";
            // 
            // lbNameCC
            // 
            this.lbNameCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNameCC.Location = new System.Drawing.Point(8, 54);
            this.lbNameCC.Name = "lbNameCC";
            this.lbNameCC.Size = new System.Drawing.Size(60, 18);
            this.lbNameCC.TabIndex = 30;
            this.lbNameCC.Text = "姓名：";
            this.lbNameCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPWCC
            // 
            this.txtPWCC.Location = new System.Drawing.Point(248, 10);
            this.txtPWCC.Name = "txtPWCC";
            this.txtPWCC.PasswordChar = '*';
            this.txtPWCC.Size = new System.Drawing.Size(83, 21);
            this.txtPWCC.TabIndex = 29;
            this.txtPWCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPWCC_KeyPress);
            // 
            // lbPW
            // 
            this.lbPW.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPW.Location = new System.Drawing.Point(186, 13);
            this.lbPW.Name = "lbPW";
            this.lbPW.Size = new System.Drawing.Size(59, 18);
            this.lbPW.TabIndex = 28;
            this.lbPW.Text = "密码";
            this.lbPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardCC
            // 
            this.txtCardCC.Location = new System.Drawing.Point(61, 10);
            this.txtCardCC.Name = "txtCardCC";
            this.txtCardCC.Size = new System.Drawing.Size(116, 21);
            this.txtCardCC.TabIndex = 27;
            this.txtCardCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardCC_KeyPress);
            // 
            // btnCC
            // 
            this.btnCC.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnCC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCC.FlatAppearance.BorderSize = 0;
            this.btnCC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnCC.Location = new System.Drawing.Point(337, 6);
            this.btnCC.Name = "btnCC";
            this.btnCC.Size = new System.Drawing.Size(50, 30);
            this.btnCC.TabIndex = 24;
            this.btnCC.Text = "查询";
            this.btnCC.UseVisualStyleBackColor = true;
            this.btnCC.Click += new System.EventHandler(this.btnCC_Click);
            // 
            // lbCardNum
            // 
            this.lbCardNum.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCardNum.Location = new System.Drawing.Point(4, 13);
            this.lbCardNum.Name = "lbCardNum";
            this.lbCardNum.Size = new System.Drawing.Size(60, 18);
            this.lbCardNum.TabIndex = 1;
            this.lbCardNum.Text = "存储卡号";
            this.lbCardNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDJJ
            // 
            this.pnlDJJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDJJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlDJJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDJJ.Controls.Add(this.btnOKDJJ);
            this.pnlDJJ.Controls.Add(this.lbMsgDJJ);
            this.pnlDJJ.Controls.Add(this.txtZFDJJ);
            this.pnlDJJ.Controls.Add(this.lbZFDJJ);
            this.pnlDJJ.Controls.Add(this.txtYSDJJ);
            this.pnlDJJ.Controls.Add(this.lbYSDJJ);
            this.pnlDJJ.Location = new System.Drawing.Point(206, 144);
            this.pnlDJJ.Name = "pnlDJJ";
            this.pnlDJJ.Size = new System.Drawing.Size(405, 121);
            this.pnlDJJ.TabIndex = 103;
            this.pnlDJJ.Visible = false;
            // 
            // btnOKDJJ
            // 
            this.btnOKDJJ.BackColor = System.Drawing.Color.Transparent;
            this.btnOKDJJ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKDJJ.BackgroundImage")));
            this.btnOKDJJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKDJJ.FlatAppearance.BorderSize = 0;
            this.btnOKDJJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKDJJ.ForeColor = System.Drawing.Color.White;
            this.btnOKDJJ.Location = new System.Drawing.Point(278, 70);
            this.btnOKDJJ.Name = "btnOKDJJ";
            this.btnOKDJJ.Size = new System.Drawing.Size(109, 38);
            this.btnOKDJJ.TabIndex = 43;
            this.btnOKDJJ.Text = "确  定";
            this.btnOKDJJ.UseVisualStyleBackColor = true;
            this.btnOKDJJ.Click += new System.EventHandler(this.btnOKDJJ_Click);
            // 
            // lbMsgDJJ
            // 
            this.lbMsgDJJ.AllowDrop = true;
            this.lbMsgDJJ.AutoSize = true;
            this.lbMsgDJJ.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgDJJ.ForeColor = System.Drawing.Color.Red;
            this.lbMsgDJJ.Location = new System.Drawing.Point(9, 82);
            this.lbMsgDJJ.Name = "lbMsgDJJ";
            this.lbMsgDJJ.Size = new System.Drawing.Size(52, 15);
            this.lbMsgDJJ.TabIndex = 44;
            this.lbMsgDJJ.Text = "张三";
            // 
            // txtZFDJJ
            // 
            this.txtZFDJJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFDJJ.ForeColor = System.Drawing.Color.Black;
            this.txtZFDJJ.Location = new System.Drawing.Point(276, 16);
            this.txtZFDJJ.Name = "txtZFDJJ";
            this.txtZFDJJ.Size = new System.Drawing.Size(111, 34);
            this.txtZFDJJ.TabIndex = 42;
            this.txtZFDJJ.Text = "32232";
            this.txtZFDJJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFDJJ_KeyPress);
            // 
            // lbZFDJJ
            // 
            this.lbZFDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFDJJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFDJJ.Location = new System.Drawing.Point(185, 22);
            this.lbZFDJJ.Name = "lbZFDJJ";
            this.lbZFDJJ.Size = new System.Drawing.Size(102, 23);
            this.lbZFDJJ.TabIndex = 41;
            this.lbZFDJJ.Text = "支付金额：";
            this.lbZFDJJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYSDJJ
            // 
            this.txtYSDJJ.AutoSize = true;
            this.txtYSDJJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSDJJ.ForeColor = System.Drawing.Color.Red;
            this.txtYSDJJ.Location = new System.Drawing.Point(87, 18);
            this.txtYSDJJ.Name = "txtYSDJJ";
            this.txtYSDJJ.Size = new System.Drawing.Size(70, 27);
            this.txtYSDJJ.TabIndex = 39;
            this.txtYSDJJ.Text = "300.0";
            // 
            // lbYSDJJ
            // 
            this.lbYSDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSDJJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSDJJ.Location = new System.Drawing.Point(2, 22);
            this.lbYSDJJ.Name = "lbYSDJJ";
            this.lbYSDJJ.Size = new System.Drawing.Size(102, 23);
            this.lbYSDJJ.TabIndex = 38;
            this.lbYSDJJ.Text = "应收金额：";
            this.lbYSDJJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlYH
            // 
            this.pnlYH.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlYH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlYH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlYH.Controls.Add(this.txtNunYH);
            this.pnlYH.Controls.Add(this.lbNumYH);
            this.pnlYH.Controls.Add(this.btnOKYH);
            this.pnlYH.Controls.Add(this.lbMsgYH);
            this.pnlYH.Controls.Add(this.txtZFYH);
            this.pnlYH.Controls.Add(this.lbZFYH);
            this.pnlYH.Controls.Add(this.txtYSYH);
            this.pnlYH.Controls.Add(this.lbYSYH);
            this.pnlYH.Location = new System.Drawing.Point(206, 144);
            this.pnlYH.Name = "pnlYH";
            this.pnlYH.Size = new System.Drawing.Size(405, 155);
            this.pnlYH.TabIndex = 104;
            this.pnlYH.Visible = false;
            // 
            // txtNunYH
            // 
            this.txtNunYH.Font = new System.Drawing.Font("宋体", 12F);
            this.txtNunYH.Location = new System.Drawing.Point(95, 11);
            this.txtNunYH.Name = "txtNunYH";
            this.txtNunYH.Size = new System.Drawing.Size(292, 26);
            this.txtNunYH.TabIndex = 46;
            this.txtNunYH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNunYH_KeyPress);
            // 
            // lbNumYH
            // 
            this.lbNumYH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNumYH.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNumYH.Location = new System.Drawing.Point(2, 16);
            this.lbNumYH.Name = "lbNumYH";
            this.lbNumYH.Size = new System.Drawing.Size(102, 23);
            this.lbNumYH.TabIndex = 45;
            this.lbNumYH.Text = "银行卡号：";
            this.lbNumYH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOKYH
            // 
            this.btnOKYH.BackColor = System.Drawing.Color.Transparent;
            this.btnOKYH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKYH.BackgroundImage")));
            this.btnOKYH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKYH.FlatAppearance.BorderSize = 0;
            this.btnOKYH.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKYH.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKYH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKYH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKYH.ForeColor = System.Drawing.Color.White;
            this.btnOKYH.Location = new System.Drawing.Point(278, 107);
            this.btnOKYH.Name = "btnOKYH";
            this.btnOKYH.Size = new System.Drawing.Size(109, 38);
            this.btnOKYH.TabIndex = 43;
            this.btnOKYH.Text = "确  定";
            this.btnOKYH.UseVisualStyleBackColor = true;
            this.btnOKYH.Click += new System.EventHandler(this.btnOKYH_Click);
            // 
            // lbMsgYH
            // 
            this.lbMsgYH.AllowDrop = true;
            this.lbMsgYH.AutoSize = true;
            this.lbMsgYH.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgYH.ForeColor = System.Drawing.Color.Red;
            this.lbMsgYH.Location = new System.Drawing.Point(9, 119);
            this.lbMsgYH.Name = "lbMsgYH";
            this.lbMsgYH.Size = new System.Drawing.Size(52, 15);
            this.lbMsgYH.TabIndex = 44;
            this.lbMsgYH.Text = "张三";
            // 
            // txtZFYH
            // 
            this.txtZFYH.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFYH.ForeColor = System.Drawing.Color.Black;
            this.txtZFYH.Location = new System.Drawing.Point(276, 53);
            this.txtZFYH.Name = "txtZFYH";
            this.txtZFYH.Size = new System.Drawing.Size(111, 34);
            this.txtZFYH.TabIndex = 42;
            this.txtZFYH.Text = "32232";
            this.txtZFYH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFYH_KeyPress);
            // 
            // lbZFYH
            // 
            this.lbZFYH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFYH.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFYH.Location = new System.Drawing.Point(185, 59);
            this.lbZFYH.Name = "lbZFYH";
            this.lbZFYH.Size = new System.Drawing.Size(102, 23);
            this.lbZFYH.TabIndex = 41;
            this.lbZFYH.Text = "支付金额：";
            this.lbZFYH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYSYH
            // 
            this.txtYSYH.AutoSize = true;
            this.txtYSYH.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSYH.ForeColor = System.Drawing.Color.Red;
            this.txtYSYH.Location = new System.Drawing.Point(87, 55);
            this.txtYSYH.Name = "txtYSYH";
            this.txtYSYH.Size = new System.Drawing.Size(70, 27);
            this.txtYSYH.TabIndex = 39;
            this.txtYSYH.Text = "300.0";
            // 
            // lbYSYH
            // 
            this.lbYSYH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSYH.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSYH.Location = new System.Drawing.Point(2, 59);
            this.lbYSYH.Name = "lbYSYH";
            this.lbYSYH.Size = new System.Drawing.Size(102, 23);
            this.lbYSYH.TabIndex = 38;
            this.lbYSYH.Text = "应收金额：";
            this.lbYSYH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlGZ
            // 
            this.pnlGZ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlGZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlGZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGZ.Controls.Add(this.listGZ);
            this.pnlGZ.Controls.Add(this.txtCompanyGZ);
            this.pnlGZ.Controls.Add(this.btnOKGZ);
            this.pnlGZ.Controls.Add(this.lbMsgGZ);
            this.pnlGZ.Controls.Add(this.txtZFGZ);
            this.pnlGZ.Controls.Add(this.lbZFGZ);
            this.pnlGZ.Controls.Add(this.label4);
            this.pnlGZ.Controls.Add(this.txtYSGZ);
            this.pnlGZ.Controls.Add(this.lbYSGZ);
            this.pnlGZ.Controls.Add(this.txtMoneyGZ);
            this.pnlGZ.Controls.Add(this.lbMoneyGZ);
            this.pnlGZ.Controls.Add(this.txtMaxGZ);
            this.pnlGZ.Controls.Add(this.lbMaxGZ);
            this.pnlGZ.Controls.Add(this.txtTelGZ);
            this.pnlGZ.Controls.Add(this.lbTelGZ);
            this.pnlGZ.Controls.Add(this.txtNameGZ);
            this.pnlGZ.Controls.Add(this.lbNameGZ);
            this.pnlGZ.Controls.Add(this.lbCompanyGZ);
            this.pnlGZ.Location = new System.Drawing.Point(206, 144);
            this.pnlGZ.Name = "pnlGZ";
            this.pnlGZ.Size = new System.Drawing.Size(405, 232);
            this.pnlGZ.TabIndex = 105;
            this.pnlGZ.Visible = false;
            this.pnlGZ.Click += new System.EventHandler(this.pnlGZ_Click);
            // 
            // listGZ
            // 
            this.listGZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listGZ.FormattingEnabled = true;
            this.listGZ.ItemHeight = 14;
            this.listGZ.Location = new System.Drawing.Point(95, 36);
            this.listGZ.Name = "listGZ";
            this.listGZ.Size = new System.Drawing.Size(295, 172);
            this.listGZ.TabIndex = 46;
            this.listGZ.Visible = false;
            this.listGZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listGZ_MouseClick);
            this.listGZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listGZ_KeyDown);
            // 
            // txtCompanyGZ
            // 
            this.txtCompanyGZ.Font = new System.Drawing.Font("宋体", 12F);
            this.txtCompanyGZ.Location = new System.Drawing.Point(95, 10);
            this.txtCompanyGZ.Name = "txtCompanyGZ";
            this.txtCompanyGZ.Size = new System.Drawing.Size(295, 26);
            this.txtCompanyGZ.TabIndex = 45;
            this.txtCompanyGZ.TextChanged += new System.EventHandler(this.txtCompanyGZ_TextChanged);
            this.txtCompanyGZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCompanyGZ_KeyDown);
            // 
            // btnOKGZ
            // 
            this.btnOKGZ.BackColor = System.Drawing.Color.Transparent;
            this.btnOKGZ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKGZ.BackgroundImage")));
            this.btnOKGZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKGZ.FlatAppearance.BorderSize = 0;
            this.btnOKGZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKGZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKGZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKGZ.ForeColor = System.Drawing.Color.White;
            this.btnOKGZ.Location = new System.Drawing.Point(278, 180);
            this.btnOKGZ.Name = "btnOKGZ";
            this.btnOKGZ.Size = new System.Drawing.Size(109, 38);
            this.btnOKGZ.TabIndex = 43;
            this.btnOKGZ.Text = "确  定";
            this.btnOKGZ.UseVisualStyleBackColor = true;
            this.btnOKGZ.Click += new System.EventHandler(this.btnOKGZ_Click);
            // 
            // lbMsgGZ
            // 
            this.lbMsgGZ.AllowDrop = true;
            this.lbMsgGZ.AutoSize = true;
            this.lbMsgGZ.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgGZ.ForeColor = System.Drawing.Color.Red;
            this.lbMsgGZ.Location = new System.Drawing.Point(9, 192);
            this.lbMsgGZ.Name = "lbMsgGZ";
            this.lbMsgGZ.Size = new System.Drawing.Size(52, 15);
            this.lbMsgGZ.TabIndex = 44;
            this.lbMsgGZ.Text = "张三";
            // 
            // txtZFGZ
            // 
            this.txtZFGZ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFGZ.ForeColor = System.Drawing.Color.Black;
            this.txtZFGZ.Location = new System.Drawing.Point(276, 126);
            this.txtZFGZ.Name = "txtZFGZ";
            this.txtZFGZ.Size = new System.Drawing.Size(111, 34);
            this.txtZFGZ.TabIndex = 42;
            this.txtZFGZ.Text = "32232";
            this.txtZFGZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFGZ_KeyPress);
            // 
            // lbZFGZ
            // 
            this.lbZFGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFGZ.Location = new System.Drawing.Point(185, 132);
            this.lbZFGZ.Name = "lbZFGZ";
            this.lbZFGZ.Size = new System.Drawing.Size(102, 23);
            this.lbZFGZ.TabIndex = 41;
            this.lbZFGZ.Text = "支付金额：";
            this.lbZFGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(3, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(397, 1);
            this.label4.TabIndex = 40;
            // 
            // txtYSGZ
            // 
            this.txtYSGZ.AutoSize = true;
            this.txtYSGZ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSGZ.ForeColor = System.Drawing.Color.Red;
            this.txtYSGZ.Location = new System.Drawing.Point(87, 128);
            this.txtYSGZ.Name = "txtYSGZ";
            this.txtYSGZ.Size = new System.Drawing.Size(70, 27);
            this.txtYSGZ.TabIndex = 39;
            this.txtYSGZ.Text = "300.0";
            // 
            // lbYSGZ
            // 
            this.lbYSGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSGZ.Location = new System.Drawing.Point(2, 132);
            this.lbYSGZ.Name = "lbYSGZ";
            this.lbYSGZ.Size = new System.Drawing.Size(102, 23);
            this.lbYSGZ.TabIndex = 38;
            this.lbYSGZ.Text = "应收金额：";
            this.lbYSGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoneyGZ
            // 
            this.txtMoneyGZ.AllowDrop = true;
            this.txtMoneyGZ.AutoSize = true;
            this.txtMoneyGZ.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyGZ.Location = new System.Drawing.Point(276, 89);
            this.txtMoneyGZ.Name = "txtMoneyGZ";
            this.txtMoneyGZ.Size = new System.Drawing.Size(29, 12);
            this.txtMoneyGZ.TabIndex = 37;
            this.txtMoneyGZ.Text = "33.0";
            // 
            // lbMoneyGZ
            // 
            this.lbMoneyGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyGZ.Location = new System.Drawing.Point(188, 87);
            this.lbMoneyGZ.Name = "lbMoneyGZ";
            this.lbMoneyGZ.Size = new System.Drawing.Size(85, 18);
            this.lbMoneyGZ.TabIndex = 36;
            this.lbMoneyGZ.Text = "已挂账金额：";
            this.lbMoneyGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxGZ
            // 
            this.txtMaxGZ.AllowDrop = true;
            this.txtMaxGZ.AutoSize = true;
            this.txtMaxGZ.ForeColor = System.Drawing.Color.Red;
            this.txtMaxGZ.Location = new System.Drawing.Point(98, 88);
            this.txtMaxGZ.Name = "txtMaxGZ";
            this.txtMaxGZ.Size = new System.Drawing.Size(29, 12);
            this.txtMaxGZ.TabIndex = 35;
            this.txtMaxGZ.Text = "33.0";
            // 
            // lbMaxGZ
            // 
            this.lbMaxGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMaxGZ.Location = new System.Drawing.Point(5, 86);
            this.lbMaxGZ.Name = "lbMaxGZ";
            this.lbMaxGZ.Size = new System.Drawing.Size(90, 18);
            this.lbMaxGZ.TabIndex = 34;
            this.lbMaxGZ.Text = "最大挂账金额：";
            this.lbMaxGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTelGZ
            // 
            this.txtTelGZ.AllowDrop = true;
            this.txtTelGZ.AutoSize = true;
            this.txtTelGZ.ForeColor = System.Drawing.Color.Red;
            this.txtTelGZ.Location = new System.Drawing.Point(276, 57);
            this.txtTelGZ.Name = "txtTelGZ";
            this.txtTelGZ.Size = new System.Drawing.Size(41, 12);
            this.txtTelGZ.TabIndex = 33;
            this.txtTelGZ.Text = "存储卡";
            // 
            // lbTelGZ
            // 
            this.lbTelGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTelGZ.Location = new System.Drawing.Point(213, 55);
            this.lbTelGZ.Name = "lbTelGZ";
            this.lbTelGZ.Size = new System.Drawing.Size(60, 18);
            this.lbTelGZ.TabIndex = 32;
            this.lbTelGZ.Text = "电话：";
            this.lbTelGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNameGZ
            // 
            this.txtNameGZ.AllowDrop = true;
            this.txtNameGZ.AutoSize = true;
            this.txtNameGZ.ForeColor = System.Drawing.Color.Red;
            this.txtNameGZ.Location = new System.Drawing.Point(97, 56);
            this.txtNameGZ.Name = "txtNameGZ";
            this.txtNameGZ.Size = new System.Drawing.Size(41, 12);
            this.txtNameGZ.TabIndex = 31;
            this.txtNameGZ.Text = "张三";
            // 
            // lbNameGZ
            // 
            this.lbNameGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNameGZ.Location = new System.Drawing.Point(34, 54);
            this.lbNameGZ.Name = "lbNameGZ";
            this.lbNameGZ.Size = new System.Drawing.Size(60, 18);
            this.lbNameGZ.TabIndex = 30;
            this.lbNameGZ.Text = "联系人：";
            this.lbNameGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCompanyGZ
            // 
            this.lbCompanyGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCompanyGZ.Location = new System.Drawing.Point(4, 13);
            this.lbCompanyGZ.Name = "lbCompanyGZ";
            this.lbCompanyGZ.Size = new System.Drawing.Size(91, 18);
            this.lbCompanyGZ.TabIndex = 1;
            this.lbCompanyGZ.Text = "单位名称/简码";
            this.lbCompanyGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSY
            // 
            this.pnlSY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlSY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSY.Controls.Add(this.btnOKSY);
            this.pnlSY.Controls.Add(this.txtPriceSY);
            this.pnlSY.Controls.Add(this.lbPriceSY);
            this.pnlSY.Location = new System.Drawing.Point(146, 311);
            this.pnlSY.Name = "pnlSY";
            this.pnlSY.Size = new System.Drawing.Size(341, 57);
            this.pnlSY.TabIndex = 106;
            this.pnlSY.Visible = false;
            // 
            // btnOKSY
            // 
            this.btnOKSY.BackColor = System.Drawing.Color.Transparent;
            this.btnOKSY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKSY.BackgroundImage")));
            this.btnOKSY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKSY.FlatAppearance.BorderSize = 0;
            this.btnOKSY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKSY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKSY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKSY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKSY.ForeColor = System.Drawing.Color.White;
            this.btnOKSY.Location = new System.Drawing.Point(218, 8);
            this.btnOKSY.Name = "btnOKSY";
            this.btnOKSY.Size = new System.Drawing.Size(109, 38);
            this.btnOKSY.TabIndex = 43;
            this.btnOKSY.Text = "确  定";
            this.btnOKSY.UseVisualStyleBackColor = true;
            this.btnOKSY.Click += new System.EventHandler(this.btnOKSY_Click);
            // 
            // txtPriceSY
            // 
            this.txtPriceSY.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceSY.ForeColor = System.Drawing.Color.Black;
            this.txtPriceSY.Location = new System.Drawing.Point(100, 11);
            this.txtPriceSY.Name = "txtPriceSY";
            this.txtPriceSY.Size = new System.Drawing.Size(111, 34);
            this.txtPriceSY.TabIndex = 42;
            this.txtPriceSY.Text = "32232";
            this.txtPriceSY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceSY_KeyPress);
            // 
            // lbPriceSY
            // 
            this.lbPriceSY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceSY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceSY.Location = new System.Drawing.Point(9, 17);
            this.lbPriceSY.Name = "lbPriceSY";
            this.lbPriceSY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceSY.TabIndex = 41;
            this.lbPriceSY.Text = "折后单价：";
            this.lbPriceSY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDJ
            // 
            this.pnlDJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlDJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDJ.Controls.Add(this.txtMemoDJ);
            this.pnlDJ.Controls.Add(this.lbMemoDJ);
            this.pnlDJ.Controls.Add(this.txtYSDJ);
            this.pnlDJ.Controls.Add(this.lbYSDJ);
            this.pnlDJ.Controls.Add(this.btnOKDJ);
            this.pnlDJ.Controls.Add(this.txtJEDJ);
            this.pnlDJ.Controls.Add(this.lbJEDJ);
            this.pnlDJ.Location = new System.Drawing.Point(207, 145);
            this.pnlDJ.Name = "pnlDJ";
            this.pnlDJ.Size = new System.Drawing.Size(405, 232);
            this.pnlDJ.TabIndex = 107;
            this.pnlDJ.Visible = false;
            // 
            // txtMemoDJ
            // 
            this.txtMemoDJ.Location = new System.Drawing.Point(43, 53);
            this.txtMemoDJ.Multiline = true;
            this.txtMemoDJ.Name = "txtMemoDJ";
            this.txtMemoDJ.Size = new System.Drawing.Size(351, 114);
            this.txtMemoDJ.TabIndex = 47;
            this.txtMemoDJ.Text = "结账抹零";
            this.txtMemoDJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMemoDJ_KeyPress);
            // 
            // lbMemoDJ
            // 
            this.lbMemoDJ.AutoSize = true;
            this.lbMemoDJ.Location = new System.Drawing.Point(15, 57);
            this.lbMemoDJ.Name = "lbMemoDJ";
            this.lbMemoDJ.Size = new System.Drawing.Size(29, 12);
            this.lbMemoDJ.TabIndex = 48;
            this.lbMemoDJ.Text = "备注";
            // 
            // txtYSDJ
            // 
            this.txtYSDJ.AutoSize = true;
            this.txtYSDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSDJ.ForeColor = System.Drawing.Color.Red;
            this.txtYSDJ.Location = new System.Drawing.Point(89, 11);
            this.txtYSDJ.Name = "txtYSDJ";
            this.txtYSDJ.Size = new System.Drawing.Size(70, 27);
            this.txtYSDJ.TabIndex = 46;
            this.txtYSDJ.Text = "300.0";
            // 
            // lbYSDJ
            // 
            this.lbYSDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSDJ.Location = new System.Drawing.Point(4, 15);
            this.lbYSDJ.Name = "lbYSDJ";
            this.lbYSDJ.Size = new System.Drawing.Size(102, 23);
            this.lbYSDJ.TabIndex = 45;
            this.lbYSDJ.Text = "应收金额：";
            this.lbYSDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOKDJ
            // 
            this.btnOKDJ.BackColor = System.Drawing.Color.Transparent;
            this.btnOKDJ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKDJ.BackgroundImage")));
            this.btnOKDJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKDJ.FlatAppearance.BorderSize = 0;
            this.btnOKDJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKDJ.ForeColor = System.Drawing.Color.White;
            this.btnOKDJ.Location = new System.Drawing.Point(278, 180);
            this.btnOKDJ.Name = "btnOKDJ";
            this.btnOKDJ.Size = new System.Drawing.Size(109, 38);
            this.btnOKDJ.TabIndex = 43;
            this.btnOKDJ.Text = "确  定";
            this.btnOKDJ.UseVisualStyleBackColor = true;
            this.btnOKDJ.Click += new System.EventHandler(this.btnOKDJ_Click);
            // 
            // txtJEDJ
            // 
            this.txtJEDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJEDJ.ForeColor = System.Drawing.Color.Black;
            this.txtJEDJ.Location = new System.Drawing.Point(283, 6);
            this.txtJEDJ.Name = "txtJEDJ";
            this.txtJEDJ.Size = new System.Drawing.Size(111, 34);
            this.txtJEDJ.TabIndex = 42;
            this.txtJEDJ.Text = "32232";
            this.txtJEDJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJEDJ_KeyPress);
            // 
            // lbJEDJ
            // 
            this.lbJEDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbJEDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbJEDJ.Location = new System.Drawing.Point(192, 15);
            this.lbJEDJ.Name = "lbJEDJ";
            this.lbJEDJ.Size = new System.Drawing.Size(102, 23);
            this.lbJEDJ.TabIndex = 41;
            this.lbJEDJ.Text = "支付金额：";
            this.lbJEDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(55, 277);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 108;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CheckOutA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(816, 520);
            this.Controls.Add(this.pnlDJ);
            this.Controls.Add(this.pnlSY);
            this.Controls.Add(this.pnlGZ);
            this.Controls.Add(this.pnlYH);
            this.Controls.Add(this.pnlDJJ);
            this.Controls.Add(this.pnlCC);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbDisCount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Name = "CheckOutA";
            this.Text = "宾客结帐";
            this.Load += new System.EventHandler(this.CheckOutA_Load);
            this.Activated += new System.EventHandler(this.CheckOutA_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDisCount.ResumeLayout(false);
            this.gbDisCount.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.pnlCC.ResumeLayout(false);
            this.pnlCC.PerformLayout();
            this.pnlDJJ.ResumeLayout(false);
            this.pnlDJJ.PerformLayout();
            this.pnlYH.ResumeLayout(false);
            this.pnlYH.PerformLayout();
            this.pnlGZ.ResumeLayout(false);
            this.pnlGZ.PerformLayout();
            this.pnlSY.ResumeLayout(false);
            this.pnlSY.PerformLayout();
            this.pnlDJ.ResumeLayout(false);
            this.pnlDJ.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
