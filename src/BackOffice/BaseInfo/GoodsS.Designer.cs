namespace TortaVo.BackOffice.BaseInfo
{
    partial class GoodsS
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsS));
            this.lbAlarmStock = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkIsService = new System.Windows.Forms.CheckBox();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.chkIsSale = new System.Windows.Forms.CheckBox();
            this.txtRemark1 = new System.Windows.Forms.TextBox();
            this.lbMenuID = new System.Windows.Forms.Label();
            this.lbRate = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbCPrice = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbOrderID = new System.Windows.Forms.Label();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbClass1 = new System.Windows.Forms.Label();
            this.cmbClass1 = new System.Windows.Forms.ComboBox();
            this.lbUnitID = new System.Windows.Forms.Label();
            this.cmbUnitID = new System.Windows.Forms.ComboBox();
            this.lbSPrice = new System.Windows.Forms.Label();
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.txtCPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtRate = new TortaVo.Common.Controls.NumTextBox();
            this.txtAlarmStock = new TortaVo.Common.Controls.NumTextBox();
            this.txtOrderID = new TortaVo.Common.Controls.NumTextBox();
            this.lbClass2 = new System.Windows.Forms.Label();
            this.cmbClass2 = new System.Windows.Forms.ComboBox();
            this.txtMPrice = new TortaVo.Common.Controls.NumTextBox();
            this.lbMPrice = new System.Windows.Forms.Label();
            this.chkIsShowClient = new System.Windows.Forms.CheckBox();
            this.chkIsDiscount = new System.Windows.Forms.CheckBox();
            this.chkIsStop = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.lbMsg = new System.Windows.Forms.Label();
            this.lbPlace1 = new System.Windows.Forms.ListBox();
            this.lbPlace0 = new System.Windows.Forms.ListBox();
            this.lbPlace = new System.Windows.Forms.Label();
            this.btnPlaceAdd = new System.Windows.Forms.Button();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnRemark = new System.Windows.Forms.Button();
            this.btnClass2 = new System.Windows.Forms.Button();
            this.btnClass1 = new System.Windows.Forms.Button();
            this.pbMenuPic = new System.Windows.Forms.PictureBox();
            this.btnPlaceDel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuPic)).BeginInit();
            this.SuspendLayout();
            // 
            // lbAlarmStock
            // 
            this.lbAlarmStock.Location = new System.Drawing.Point(2, 307);
            this.lbAlarmStock.Name = "lbAlarmStock";
            this.lbAlarmStock.Size = new System.Drawing.Size(100, 14);
            this.lbAlarmStock.TabIndex = 94;
            this.lbAlarmStock.Text = "报警库存";
            this.lbAlarmStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.White;
            this.txtRemark.Location = new System.Drawing.Point(108, 455);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(321, 19);
            this.txtRemark.TabIndex = 14;
            this.txtRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(289, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 92;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(289, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 91;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(289, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 90;
            this.label2.Text = "*";
            // 
            // chkIsService
            // 
            this.chkIsService.AutoSize = true;
            this.chkIsService.Location = new System.Drawing.Point(287, 276);
            this.chkIsService.Name = "chkIsService";
            this.chkIsService.Size = new System.Drawing.Size(84, 16);
            this.chkIsService.TabIndex = 89;
            this.chkIsService.Text = "可收服务费";
            this.chkIsService.UseVisualStyleBackColor = true;
            this.chkIsService.CheckedChanged += new System.EventHandler(this.chkIsService_CheckedChanged);
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.Location = new System.Drawing.Point(287, 303);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Size = new System.Drawing.Size(96, 16);
            this.chkIsStock.TabIndex = 87;
            this.chkIsStock.Text = "是否库存管理";
            this.chkIsStock.UseVisualStyleBackColor = true;
            this.chkIsStock.CheckedChanged += new System.EventHandler(this.chkIsStock_CheckedChanged);
            // 
            // chkIsSale
            // 
            this.chkIsSale.AutoSize = true;
            this.chkIsSale.Checked = true;
            this.chkIsSale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsSale.Location = new System.Drawing.Point(287, 250);
            this.chkIsSale.Name = "chkIsSale";
            this.chkIsSale.Size = new System.Drawing.Size(72, 16);
            this.chkIsSale.TabIndex = 86;
            this.chkIsSale.Text = "是否销售";
            this.chkIsSale.UseVisualStyleBackColor = true;
            this.chkIsSale.CheckedChanged += new System.EventHandler(this.chkIsSale_CheckedChanged);
            // 
            // txtRemark1
            // 
            this.txtRemark1.Enabled = false;
            this.txtRemark1.Location = new System.Drawing.Point(107, 454);
            this.txtRemark1.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Size = new System.Drawing.Size(323, 21);
            this.txtRemark1.TabIndex = 70;
            // 
            // lbMenuID
            // 
            this.lbMenuID.Location = new System.Drawing.Point(2, 13);
            this.lbMenuID.Name = "lbMenuID";
            this.lbMenuID.Size = new System.Drawing.Size(100, 14);
            this.lbMenuID.TabIndex = 71;
            this.lbMenuID.Text = "商品编号";
            this.lbMenuID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRate
            // 
            this.lbRate.Location = new System.Drawing.Point(2, 280);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(100, 14);
            this.lbRate.TabIndex = 81;
            this.lbRate.Text = "服务费";
            this.lbRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(2, 458);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(100, 14);
            this.lbRemark.TabIndex = 83;
            this.lbRemark.Text = "口味备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(2, 40);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 73;
            this.lbName0.Text = "商品名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCPrice
            // 
            this.lbCPrice.Location = new System.Drawing.Point(2, 198);
            this.lbCPrice.Name = "lbCPrice";
            this.lbCPrice.Size = new System.Drawing.Size(100, 14);
            this.lbCPrice.TabIndex = 79;
            this.lbCPrice.Text = "采购成本价";
            this.lbCPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(2, 66);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(100, 14);
            this.lbName1.TabIndex = 74;
            this.lbName1.Text = "商品名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(107, 33);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(174, 21);
            this.txtName0.TabIndex = 2;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(107, 60);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(174, 21);
            this.txtName1.TabIndex = 3;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbOrderID
            // 
            this.lbOrderID.Location = new System.Drawing.Point(2, 334);
            this.lbOrderID.Name = "lbOrderID";
            this.lbOrderID.Size = new System.Drawing.Size(100, 14);
            this.lbOrderID.TabIndex = 82;
            this.lbOrderID.Text = "顺序号";
            this.lbOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(2, 93);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(100, 14);
            this.lbQueryID.TabIndex = 75;
            this.lbQueryID.Text = "拼音码";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtQueryID.Location = new System.Drawing.Point(107, 87);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(174, 21);
            this.txtQueryID.TabIndex = 4;
            this.txtQueryID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQueryID_KeyPress);
            // 
            // lbClass1
            // 
            this.lbClass1.Location = new System.Drawing.Point(2, 117);
            this.lbClass1.Name = "lbClass1";
            this.lbClass1.Size = new System.Drawing.Size(100, 14);
            this.lbClass1.TabIndex = 76;
            this.lbClass1.Text = "商品大类";
            this.lbClass1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbClass1
            // 
            this.cmbClass1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass1.FormattingEnabled = true;
            this.cmbClass1.Location = new System.Drawing.Point(107, 114);
            this.cmbClass1.Name = "cmbClass1";
            this.cmbClass1.Size = new System.Drawing.Size(174, 20);
            this.cmbClass1.TabIndex = 5;
            this.cmbClass1.SelectedIndexChanged += new System.EventHandler(this.cmbClass1_SelectedIndexChanged);
            this.cmbClass1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbClass1_KeyPress);
            // 
            // lbUnitID
            // 
            this.lbUnitID.Location = new System.Drawing.Point(2, 169);
            this.lbUnitID.Name = "lbUnitID";
            this.lbUnitID.Size = new System.Drawing.Size(100, 14);
            this.lbUnitID.TabIndex = 77;
            this.lbUnitID.Text = "计量单位";
            this.lbUnitID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUnitID
            // 
            this.cmbUnitID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitID.FormattingEnabled = true;
            this.cmbUnitID.Location = new System.Drawing.Point(107, 166);
            this.cmbUnitID.Name = "cmbUnitID";
            this.cmbUnitID.Size = new System.Drawing.Size(174, 20);
            this.cmbUnitID.TabIndex = 7;
            this.cmbUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUnitID_KeyPress);
            // 
            // lbSPrice
            // 
            this.lbSPrice.Location = new System.Drawing.Point(2, 254);
            this.lbSPrice.Name = "lbSPrice";
            this.lbSPrice.Size = new System.Drawing.Size(100, 14);
            this.lbSPrice.TabIndex = 78;
            this.lbSPrice.Text = "销售价";
            this.lbSPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(107, 6);
            this.txtID.MaxLength = 5;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(174, 21);
            this.txtID.TabIndex = 1;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // txtCPrice
            // 
            this.txtCPrice.Location = new System.Drawing.Point(107, 192);
            this.txtCPrice.Name = "txtCPrice";
            this.txtCPrice.Size = new System.Drawing.Size(174, 21);
            this.txtCPrice.TabIndex = 8;
            this.txtCPrice.TextChanged += new System.EventHandler(this.txtCPrice_TextChanged);
            this.txtCPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCPrice_KeyPress);
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(107, 247);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(174, 21);
            this.txtSPrice.TabIndex = 10;
            this.txtSPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSPrice_KeyPress);
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(107, 274);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(174, 21);
            this.txtRate.TabIndex = 11;
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            // 
            // txtAlarmStock
            // 
            this.txtAlarmStock.Location = new System.Drawing.Point(107, 301);
            this.txtAlarmStock.Name = "txtAlarmStock";
            this.txtAlarmStock.Size = new System.Drawing.Size(174, 21);
            this.txtAlarmStock.TabIndex = 12;
            this.txtAlarmStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarmStock_KeyPress);
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(107, 328);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(174, 21);
            this.txtOrderID.TabIndex = 13;
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
            // 
            // lbClass2
            // 
            this.lbClass2.Location = new System.Drawing.Point(2, 143);
            this.lbClass2.Name = "lbClass2";
            this.lbClass2.Size = new System.Drawing.Size(100, 14);
            this.lbClass2.TabIndex = 106;
            this.lbClass2.Text = "商品小类";
            this.lbClass2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbClass2
            // 
            this.cmbClass2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass2.FormattingEnabled = true;
            this.cmbClass2.Location = new System.Drawing.Point(107, 140);
            this.cmbClass2.Name = "cmbClass2";
            this.cmbClass2.Size = new System.Drawing.Size(174, 20);
            this.cmbClass2.TabIndex = 6;
            this.cmbClass2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbClass2_KeyPress);
            // 
            // txtMPrice
            // 
            this.txtMPrice.Location = new System.Drawing.Point(107, 220);
            this.txtMPrice.Name = "txtMPrice";
            this.txtMPrice.Size = new System.Drawing.Size(174, 21);
            this.txtMPrice.TabIndex = 9;
            this.txtMPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMPrice_KeyPress);
            // 
            // lbMPrice
            // 
            this.lbMPrice.Location = new System.Drawing.Point(2, 226);
            this.lbMPrice.Name = "lbMPrice";
            this.lbMPrice.Size = new System.Drawing.Size(100, 14);
            this.lbMPrice.TabIndex = 107;
            this.lbMPrice.Text = "二次加工价";
            this.lbMPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsShowClient
            // 
            this.chkIsShowClient.AutoSize = true;
            this.chkIsShowClient.Checked = true;
            this.chkIsShowClient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsShowClient.Location = new System.Drawing.Point(218, 494);
            this.chkIsShowClient.Name = "chkIsShowClient";
            this.chkIsShowClient.Size = new System.Drawing.Size(108, 16);
            this.chkIsShowClient.TabIndex = 116;
            this.chkIsShowClient.Text = "是否美食网显示";
            this.chkIsShowClient.UseVisualStyleBackColor = true;
            // 
            // chkIsDiscount
            // 
            this.chkIsDiscount.AutoSize = true;
            this.chkIsDiscount.Checked = true;
            this.chkIsDiscount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsDiscount.Location = new System.Drawing.Point(107, 494);
            this.chkIsDiscount.Name = "chkIsDiscount";
            this.chkIsDiscount.Size = new System.Drawing.Size(72, 16);
            this.chkIsDiscount.TabIndex = 115;
            this.chkIsDiscount.Text = "可否打折";
            this.chkIsDiscount.UseVisualStyleBackColor = true;
            // 
            // chkIsStop
            // 
            this.chkIsStop.AutoSize = true;
            this.chkIsStop.Location = new System.Drawing.Point(357, 494);
            this.chkIsStop.Name = "chkIsStop";
            this.chkIsStop.Size = new System.Drawing.Size(72, 16);
            this.chkIsStop.TabIndex = 117;
            this.chkIsStop.Text = "是否停售";
            this.chkIsStop.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(405, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(19, 15);
            this.btnCancel.TabIndex = 119;
            this.btnCancel.Text = "button1";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ofd
            // 
            this.ofd.Filter = "图片文件(*.jpg,*.gif,*.bmp)|*.jpg;*.gif;*.bmp";
            this.ofd.RestoreDirectory = true;
            // 
            // lbMsg
            // 
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(386, 280);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(300, 15);
            this.lbMsg.TabIndex = 120;
            this.lbMsg.Text = "单击图片更换图片(图片适合大小：300×270)";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPlace1
            // 
            this.lbPlace1.FormattingEnabled = true;
            this.lbPlace1.ItemHeight = 12;
            this.lbPlace1.Location = new System.Drawing.Point(292, 357);
            this.lbPlace1.Name = "lbPlace1";
            this.lbPlace1.Size = new System.Drawing.Size(137, 88);
            this.lbPlace1.TabIndex = 126;
            // 
            // lbPlace0
            // 
            this.lbPlace0.FormattingEnabled = true;
            this.lbPlace0.ItemHeight = 12;
            this.lbPlace0.Location = new System.Drawing.Point(107, 357);
            this.lbPlace0.Name = "lbPlace0";
            this.lbPlace0.Size = new System.Drawing.Size(134, 88);
            this.lbPlace0.TabIndex = 125;
            // 
            // lbPlace
            // 
            this.lbPlace.Location = new System.Drawing.Point(2, 362);
            this.lbPlace.Name = "lbPlace";
            this.lbPlace.Size = new System.Drawing.Size(100, 14);
            this.lbPlace.TabIndex = 124;
            this.lbPlace.Text = "部门信息";
            this.lbPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPlaceAdd
            // 
            this.btnPlaceAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnPlaceAdd.BackgroundImage = global::TortaVo.Properties.Resources.btnAdd0;
            this.btnPlaceAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlaceAdd.FlatAppearance.BorderSize = 0;
            this.btnPlaceAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlaceAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlaceAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlaceAdd.Location = new System.Drawing.Point(247, 371);
            this.btnPlaceAdd.Name = "btnPlaceAdd";
            this.btnPlaceAdd.Size = new System.Drawing.Size(39, 25);
            this.btnPlaceAdd.TabIndex = 127;
            this.btnPlaceAdd.UseVisualStyleBackColor = false;
            this.btnPlaceAdd.MouseLeave += new System.EventHandler(this.btnPlaceAdd_MouseLeave);
            this.btnPlaceAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPlaceAdd_MouseMove);
            this.btnPlaceAdd.Click += new System.EventHandler(this.btnPlaceAdd_Click);
            this.btnPlaceAdd.Enter += new System.EventHandler(this.btnPlaceAdd_Enter);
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
            this.btnSave.Location = new System.Drawing.Point(595, 481);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 29);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnSave_Enter);
            // 
            // btnRemark
            // 
            this.btnRemark.BackColor = System.Drawing.Color.Transparent;
            this.btnRemark.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnRemark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemark.FlatAppearance.BorderSize = 0;
            this.btnRemark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemark.Location = new System.Drawing.Point(436, 457);
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.Size = new System.Drawing.Size(15, 15);
            this.btnRemark.TabIndex = 111;
            this.btnRemark.UseVisualStyleBackColor = false;
            this.btnRemark.MouseLeave += new System.EventHandler(this.btnRemark_MouseLeave);
            this.btnRemark.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRemark_MouseMove);
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            this.btnRemark.Enter += new System.EventHandler(this.btnRemark_Enter);
            // 
            // btnClass2
            // 
            this.btnClass2.BackColor = System.Drawing.Color.Transparent;
            this.btnClass2.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnClass2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClass2.FlatAppearance.BorderSize = 0;
            this.btnClass2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClass2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClass2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClass2.Location = new System.Drawing.Point(289, 142);
            this.btnClass2.Name = "btnClass2";
            this.btnClass2.Size = new System.Drawing.Size(15, 15);
            this.btnClass2.TabIndex = 110;
            this.btnClass2.UseVisualStyleBackColor = false;
            this.btnClass2.MouseLeave += new System.EventHandler(this.btnClass2_MouseLeave);
            this.btnClass2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnClass2_MouseMove);
            this.btnClass2.Click += new System.EventHandler(this.btnClass2_Click);
            this.btnClass2.Enter += new System.EventHandler(this.btnClass2_Enter);
            // 
            // btnClass1
            // 
            this.btnClass1.BackColor = System.Drawing.Color.Transparent;
            this.btnClass1.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnClass1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClass1.FlatAppearance.BorderSize = 0;
            this.btnClass1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClass1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClass1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClass1.Location = new System.Drawing.Point(289, 117);
            this.btnClass1.Name = "btnClass1";
            this.btnClass1.Size = new System.Drawing.Size(15, 15);
            this.btnClass1.TabIndex = 109;
            this.btnClass1.UseVisualStyleBackColor = false;
            this.btnClass1.MouseLeave += new System.EventHandler(this.btnClass1_MouseLeave);
            this.btnClass1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnClass1_MouseMove);
            this.btnClass1.Click += new System.EventHandler(this.btnClass1_Click);
            this.btnClass1.Enter += new System.EventHandler(this.btnClass1_Enter);
            // 
            // pbMenuPic
            // 
            this.pbMenuPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMenuPic.Image = global::TortaVo.Properties.Resources.NoPic;
            this.pbMenuPic.Location = new System.Drawing.Point(386, 6);
            this.pbMenuPic.Name = "pbMenuPic";
            this.pbMenuPic.Size = new System.Drawing.Size(300, 270);
            this.pbMenuPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMenuPic.TabIndex = 84;
            this.pbMenuPic.TabStop = false;
            this.pbMenuPic.Click += new System.EventHandler(this.pbMenuPic_Click);
            // 
            // btnPlaceDel
            // 
            this.btnPlaceDel.BackColor = System.Drawing.Color.Transparent;
            this.btnPlaceDel.BackgroundImage = global::TortaVo.Properties.Resources.btnDel0;
            this.btnPlaceDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlaceDel.FlatAppearance.BorderSize = 0;
            this.btnPlaceDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlaceDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlaceDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlaceDel.Location = new System.Drawing.Point(247, 407);
            this.btnPlaceDel.Name = "btnPlaceDel";
            this.btnPlaceDel.Size = new System.Drawing.Size(39, 25);
            this.btnPlaceDel.TabIndex = 128;
            this.btnPlaceDel.UseVisualStyleBackColor = false;
            this.btnPlaceDel.MouseLeave += new System.EventHandler(this.btnPlaceDel_MouseLeave);
            this.btnPlaceDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPlaceDel_MouseMove);
            this.btnPlaceDel.Click += new System.EventHandler(this.btnPlaceDel_Click);
            this.btnPlaceDel.Enter += new System.EventHandler(this.btnPlaceDel_Enter);
            // 
            // GoodsS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(692, 536);
            this.Controls.Add(this.btnPlaceDel);
            this.Controls.Add(this.btnPlaceAdd);
            this.Controls.Add(this.lbPlace1);
            this.Controls.Add(this.lbPlace0);
            this.Controls.Add(this.lbPlace);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.chkIsStop);
            this.Controls.Add(this.chkIsShowClient);
            this.Controls.Add(this.chkIsDiscount);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRemark);
            this.Controls.Add(this.btnClass2);
            this.Controls.Add(this.btnClass1);
            this.Controls.Add(this.txtMPrice);
            this.Controls.Add(this.lbMPrice);
            this.Controls.Add(this.lbClass2);
            this.Controls.Add(this.cmbClass2);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.txtAlarmStock);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.txtCPrice);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbAlarmStock);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkIsService);
            this.Controls.Add(this.chkIsStock);
            this.Controls.Add(this.chkIsSale);
            this.Controls.Add(this.pbMenuPic);
            this.Controls.Add(this.txtRemark1);
            this.Controls.Add(this.lbMenuID);
            this.Controls.Add(this.lbRate);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbCPrice);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbOrderID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbClass1);
            this.Controls.Add(this.cmbClass1);
            this.Controls.Add(this.lbUnitID);
            this.Controls.Add(this.cmbUnitID);
            this.Controls.Add(this.lbSPrice);
            this.Controls.Add(this.btnCancel);
            this.Name = "GoodsS";
            this.Text = "商品信息管理";
            this.Load += new System.EventHandler(this.GoodsS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbAlarmStock;
        private System.Windows.Forms.Label txtRemark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkIsService;
        private System.Windows.Forms.CheckBox chkIsStock;
        private System.Windows.Forms.CheckBox chkIsSale;
        private System.Windows.Forms.PictureBox pbMenuPic;
        private System.Windows.Forms.TextBox txtRemark1;
        private System.Windows.Forms.Label lbMenuID;
        private System.Windows.Forms.Label lbRate;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbCPrice;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lbOrderID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbClass1;
        private System.Windows.Forms.ComboBox cmbClass1;
        private System.Windows.Forms.Label lbUnitID;
        private System.Windows.Forms.ComboBox cmbUnitID;
        private System.Windows.Forms.Label lbSPrice;
        private TortaVo.Common.Controls.NumTextBox txtID;
        private TortaVo.Common.Controls.NumTextBox txtCPrice;
        private TortaVo.Common.Controls.NumTextBox txtSPrice;
        private TortaVo.Common.Controls.NumTextBox txtRate;
        private TortaVo.Common.Controls.NumTextBox txtAlarmStock;
        private TortaVo.Common.Controls.NumTextBox txtOrderID;
        private System.Windows.Forms.Label lbClass2;
        private System.Windows.Forms.ComboBox cmbClass2;
        private TortaVo.Common.Controls.NumTextBox txtMPrice;
        private System.Windows.Forms.Label lbMPrice;
        private System.Windows.Forms.Button btnClass1;
        private System.Windows.Forms.Button btnClass2;
        private System.Windows.Forms.Button btnRemark;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.CheckBox chkIsShowClient;
        private System.Windows.Forms.CheckBox chkIsDiscount;
        private System.Windows.Forms.CheckBox chkIsStop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.ListBox lbPlace1;
        private System.Windows.Forms.ListBox lbPlace0;
        private System.Windows.Forms.Label lbPlace;
        private System.Windows.Forms.Button btnPlaceAdd;
        private System.Windows.Forms.Button btnPlaceDel;
    }
}
