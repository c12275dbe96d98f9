/*
 * Loads and saves one row of shop and system settings in the TBSystemConfig table through a
 * WinForms settings screen. InitializeComponent builds the controls and wires up two handlers. The
 * Load handler reads the table and fills each control from the first row, or from defaults when
 * the table is empty. The Save click handler checks the shop ID, turns the control state into 28
 * SQLite parameters, and runs either an INSERT or an UPDATE. The two handlers share the
 * btnSave.Tag marker that chooses between those statements. Every combo box is stored as its
 * SelectedIndex and restored from it, so the item order in the designer is part of the stored
 * format.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.Systems
{
    /// <summary>
    /// 系统选项配置
    /// </summary>
    public class frmConfig : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the SQL text of the latest load or save. Each handler assigns it before use, so no
        /// value left in it carries meaning from one handler to the other.
        /// </summary>
        private string strSql = "";
        /// <summary>
        /// Save accepts this value only when its trimmed length is exactly 3. The designer also
        /// caps typed input at 3 characters.
        /// </summary>
        private System.Windows.Forms.TextBox txtShopID;
        private System.Windows.Forms.Label lbShopID;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.TextBox txtShopName;
        private System.Windows.Forms.Label lbShopName;
        /// <summary>
        /// Like the other two-item combos, the stored value is the selected position: 0 for the
        /// first item (否) and 1 for the second (是).
        /// </summary>
        private System.Windows.Forms.ComboBox cmbIsChain;
        private System.Windows.Forms.Label lbIsChain;
        private System.Windows.Forms.TextBox txtServerIP;
        private System.Windows.Forms.Label lbServerIP;
        private System.Windows.Forms.Label lbVpnPW;
        private System.Windows.Forms.ComboBox cmbIsCoupon;
        private System.Windows.Forms.Label lbIsCoupon;
        private System.Windows.Forms.ComboBox cmbIsPoint;
        private System.Windows.Forms.Label lbIsPoint;
        /// <summary>
        /// Ranges from 0 to 3, since the designer sets Maximum to 3 and leaves Minimum at 0. A red
        /// note beside it says 0 means no printing. Load assigns the stored number directly, so a
        /// stored value above 3 raises ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udPrintPage0;
        private System.Windows.Forms.Label lbPrintPage0;
        private System.Windows.Forms.ComboBox cmbCookPrintWidth;
        private System.Windows.Forms.Label lbPrintWidth;
        /// <summary>
        /// Has four entries, so stored values 0 to 3 select no rounding, round up, round down, and
        /// round half. For example, a stored 2 selects 向下取整.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbIsRounding;
        private System.Windows.Forms.Label lbIsRounding;
        private System.Windows.Forms.ComboBox cmbIsPointSettle;
        private System.Windows.Forms.Label lbIsPointSettle;
        private System.Windows.Forms.Label lbIsPrintSend;
        private System.Windows.Forms.ComboBox cmbPrintType1;
        private System.Windows.Forms.Label lbPrintType1;
        private System.Windows.Forms.Label lbMSG2;
        private System.Windows.Forms.NumericUpDown udPrintPage1;
        private System.Windows.Forms.Label lbPrintPage1;
        /// <summary>
        /// Its items run in the opposite sense to the other two-option combos: index 0 is 显示 (show)
        /// and 1 is 不显示. A stored 0 therefore means returned items are printed on the bill.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPrintBack;
        private System.Windows.Forms.Label lbPrintBack;
        private System.Windows.Forms.Label lbMSG1;
        private System.Windows.Forms.ComboBox cmbStockSale;
        private System.Windows.Forms.Label lbStockSale;
        private System.Windows.Forms.ComboBox cmbIsUseTouch;
        private System.Windows.Forms.Label lbIsUseTouch;
        private System.Windows.Forms.ComboBox cmbIsUsePos;
        private System.Windows.Forms.Label lbIsUsePos;
        private System.Windows.Forms.ComboBox cmbPrintType2;
        private System.Windows.Forms.Label lbPrintType2;
        private System.Windows.Forms.Label lbMSG3;
        /// <summary>
        /// Has the same 0 to 3 range as the other counters. On an empty table or a NULL column it
        /// defaults to 0, while the two print-page counters default to 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udIsPrintSend;
        private System.Windows.Forms.ComboBox cmbPrintTag;
        private System.Windows.Forms.Label lbPrintTag;
        private System.Windows.Forms.ComboBox cmbPrintCook;
        private System.Windows.Forms.Label lbPrintCook;
        private System.Windows.Forms.ComboBox cmbIsDirectly;
        private System.Windows.Forms.Label lbIsDirectly;
        /// <summary>
        /// Its Tag also serves as the insert/update marker shared by the two handlers. Load sets
        /// "0" when the table has no rows and "1" when a row was read, and Save runs an INSERT only
        /// when the marker is "0".
        /// </summary>
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.TextBox txtVpnPW;
        private System.Windows.Forms.Label lbWriteCardID;
        private System.Windows.Forms.ComboBox cmbWriteCardID;
        private System.Windows.Forms.ComboBox cmbPrintNumType;
        /// <summary>
        /// Caption for cmbPrintNumType, the option for how bills are numbered when payment comes
        /// first.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Caption for cmbCounterPrintWidth, the width of the front-desk receipt printer.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCounterPrintWidth;

        /// <summary>
        /// Stays null unless the designer adds components that need a container, which is why
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, where disposing is
            // true, and only when the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form itself and the child controls it contains.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.lbVpnPW = new System.Windows.Forms.Label();
            this.txtServerIP = new System.Windows.Forms.TextBox();
            this.lbServerIP = new System.Windows.Forms.Label();
            this.cmbIsChain = new System.Windows.Forms.ComboBox();
            this.lbIsChain = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lbPhone = new System.Windows.Forms.Label();
            this.txtShopName = new System.Windows.Forms.TextBox();
            this.lbShopID = new System.Windows.Forms.Label();
            this.lbShopName = new System.Windows.Forms.Label();
            this.txtShopID = new System.Windows.Forms.TextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.cmbPrintTag = new System.Windows.Forms.ComboBox();
            this.lbPrintTag = new System.Windows.Forms.Label();
            this.cmbPrintCook = new System.Windows.Forms.ComboBox();
            this.lbPrintCook = new System.Windows.Forms.Label();
            this.cmbIsDirectly = new System.Windows.Forms.ComboBox();
            this.lbIsDirectly = new System.Windows.Forms.Label();
            this.cmbStockSale = new System.Windows.Forms.ComboBox();
            this.lbStockSale = new System.Windows.Forms.Label();
            this.cmbIsUseTouch = new System.Windows.Forms.ComboBox();
            this.lbIsUseTouch = new System.Windows.Forms.Label();
            this.cmbIsUsePos = new System.Windows.Forms.ComboBox();
            this.lbIsUsePos = new System.Windows.Forms.Label();
            this.cmbPrintType2 = new System.Windows.Forms.ComboBox();
            this.lbPrintType2 = new System.Windows.Forms.Label();
            this.lbMSG3 = new System.Windows.Forms.Label();
            this.udIsPrintSend = new System.Windows.Forms.NumericUpDown();
            this.lbIsPrintSend = new System.Windows.Forms.Label();
            this.cmbPrintType1 = new System.Windows.Forms.ComboBox();
            this.lbPrintType1 = new System.Windows.Forms.Label();
            this.lbMSG2 = new System.Windows.Forms.Label();
            this.udPrintPage1 = new System.Windows.Forms.NumericUpDown();
            this.lbPrintPage1 = new System.Windows.Forms.Label();
            this.cmbPrintBack = new System.Windows.Forms.ComboBox();
            this.lbPrintBack = new System.Windows.Forms.Label();
            this.lbMSG1 = new System.Windows.Forms.Label();
            this.udPrintPage0 = new System.Windows.Forms.NumericUpDown();
            this.lbPrintPage0 = new System.Windows.Forms.Label();
            this.cmbCookPrintWidth = new System.Windows.Forms.ComboBox();
            this.lbPrintWidth = new System.Windows.Forms.Label();
            this.cmbIsRounding = new System.Windows.Forms.ComboBox();
            this.lbIsRounding = new System.Windows.Forms.Label();
            this.cmbIsPointSettle = new System.Windows.Forms.ComboBox();
            this.lbIsPointSettle = new System.Windows.Forms.Label();
            this.cmbIsCoupon = new System.Windows.Forms.ComboBox();
            this.lbIsCoupon = new System.Windows.Forms.Label();
            this.cmbIsPoint = new System.Windows.Forms.ComboBox();
            this.lbIsPoint = new System.Windows.Forms.Label();
            this.txtVpnPW = new System.Windows.Forms.TextBox();
            this.lbWriteCardID = new System.Windows.Forms.Label();
            this.cmbWriteCardID = new System.Windows.Forms.ComboBox();
            this.cmbPrintNumType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCounterPrintWidth = new System.Windows.Forms.ComboBox();

            ((System.ComponentModel.ISupportInitialize)(this.udIsPrintSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPrintPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPrintPage0)).BeginInit();
            this.SuspendLayout();


            // 
            // lbVpnPW
            // 
            this.lbVpnPW.Location = new System.Drawing.Point(617, 45);
            this.lbVpnPW.Name = "lbVpnPW";
            this.lbVpnPW.Size = new System.Drawing.Size(88, 23);
            this.lbVpnPW.TabIndex = 85;
            this.lbVpnPW.Text = "服务器密码";
            this.lbVpnPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(338, 44);
            this.txtServerIP.MaxLength = 20;
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(265, 21);
            this.txtServerIP.TabIndex = 84;
            // 
            // lbServerIP
            // 
            this.lbServerIP.Location = new System.Drawing.Point(243, 43);
            this.lbServerIP.Name = "lbServerIP";
            this.lbServerIP.Size = new System.Drawing.Size(88, 23);
            this.lbServerIP.TabIndex = 83;
            this.lbServerIP.Text = "服务器地址";
            this.lbServerIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsChain
            // 
            this.cmbIsChain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsChain.FormattingEnabled = true;
            this.cmbIsChain.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cmbIsChain.Location = new System.Drawing.Point(96, 42);
            this.cmbIsChain.Name = "cmbIsChain";
            this.cmbIsChain.Size = new System.Drawing.Size(139, 20);
            this.cmbIsChain.TabIndex = 82;
            // 
            // lbIsChain
            // 
            this.lbIsChain.Location = new System.Drawing.Point(1, 42);
            this.lbIsChain.Name = "lbIsChain";
            this.lbIsChain.Size = new System.Drawing.Size(88, 23);
            this.lbIsChain.TabIndex = 81;
            this.lbIsChain.Text = "是否连锁店";
            this.lbIsChain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(711, 17);
            this.txtPhone.MaxLength = 10;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(139, 21);
            this.txtPhone.TabIndex = 78;
            // 
            // lbPhone
            // 
            this.lbPhone.Location = new System.Drawing.Point(618, 16);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(88, 23);
            this.lbPhone.TabIndex = 77;
            this.lbPhone.Text = "本店电话";
            this.lbPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(338, 16);
            this.txtShopName.MaxLength = 10;
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(265, 21);
            this.txtShopName.TabIndex = 76;
            // 
            // lbShopID
            // 
            this.lbShopID.Location = new System.Drawing.Point(3, 15);
            this.lbShopID.Name = "lbShopID";
            this.lbShopID.Size = new System.Drawing.Size(88, 23);
            this.lbShopID.TabIndex = 73;
            this.lbShopID.Text = "本店编号";
            this.lbShopID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbShopName
            // 
            this.lbShopName.Location = new System.Drawing.Point(243, 15);
            this.lbShopName.Name = "lbShopName";
            this.lbShopName.Size = new System.Drawing.Size(88, 23);
            this.lbShopName.TabIndex = 75;
            this.lbShopName.Text = "本店名称";
            this.lbShopName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtShopID
            // 
            this.txtShopID.Location = new System.Drawing.Point(96, 16);
            this.txtShopID.MaxLength = 3;
            this.txtShopID.Name = "txtShopID";
            this.txtShopID.Size = new System.Drawing.Size(139, 21);
            this.txtShopID.TabIndex = 74;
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
            this.btnSave.Location = new System.Drawing.Point(731, 407);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 36);
            this.btnSave.TabIndex = 120;
            this.btnSave.Text = "保存信息";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // cmbPrintTag
            // 
            this.cmbPrintTag.AllowDrop = true;
            this.cmbPrintTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintTag.FormattingEnabled = true;
            this.cmbPrintTag.Items.AddRange(new object[] {
            "不打印",
            "打印"});
            this.cmbPrintTag.Location = new System.Drawing.Point(711, 339);
            this.cmbPrintTag.Name = "cmbPrintTag";
            this.cmbPrintTag.Size = new System.Drawing.Size(139, 20);
            this.cmbPrintTag.TabIndex = 119;
            // 
            // lbPrintTag
            // 
            this.lbPrintTag.Location = new System.Drawing.Point(564, 337);
            this.lbPrintTag.Name = "lbPrintTag";
            this.lbPrintTag.Size = new System.Drawing.Size(141, 23);
            this.lbPrintTag.TabIndex = 118;
            this.lbPrintTag.Text = "外卖时是否打印结帐单";
            this.lbPrintTag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPrintCook
            // 
            this.cmbPrintCook.AllowDrop = true;
            this.cmbPrintCook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintCook.FormattingEnabled = true;
            this.cmbPrintCook.Items.AddRange(new object[] {
            "不打印",
            "打印"});
            this.cmbPrintCook.Location = new System.Drawing.Point(711, 371);
            this.cmbPrintCook.Name = "cmbPrintCook";
            this.cmbPrintCook.Size = new System.Drawing.Size(139, 20);
            this.cmbPrintCook.TabIndex = 117;
            // 
            // lbPrintCook
            // 
            this.lbPrintCook.Location = new System.Drawing.Point(565, 371);
            this.lbPrintCook.Name = "lbPrintCook";
            this.lbPrintCook.Size = new System.Drawing.Size(141, 23);
            this.lbPrintCook.TabIndex = 116;
            this.lbPrintCook.Text = "外卖是否打印点菜单";
            this.lbPrintCook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsDirectly
            // 
            this.cmbIsDirectly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsDirectly.FormattingEnabled = true;
            this.cmbIsDirectly.Items.AddRange(new object[] {
            "点单后打印",
            "收款后打印"});
            this.cmbIsDirectly.Location = new System.Drawing.Point(278, 339);
            this.cmbIsDirectly.Name = "cmbIsDirectly";
            this.cmbIsDirectly.Size = new System.Drawing.Size(139, 20);
            this.cmbIsDirectly.TabIndex = 115;
            // 
            // lbIsDirectly
            // 
            this.lbIsDirectly.Location = new System.Drawing.Point(42, 339);
            this.lbIsDirectly.Name = "lbIsDirectly";
            this.lbIsDirectly.Size = new System.Drawing.Size(231, 23);
            this.lbIsDirectly.TabIndex = 114;
            this.lbIsDirectly.Text = "先付款时厨房打印方式";
            this.lbIsDirectly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStockSale
            // 
            this.cmbStockSale.AllowDrop = true;
            this.cmbStockSale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStockSale.FormattingEnabled = true;
            this.cmbStockSale.Items.AddRange(new object[] {
            "不可以",
            "可以"});
            this.cmbStockSale.Location = new System.Drawing.Point(279, 307);
            this.cmbStockSale.Name = "cmbStockSale";
            this.cmbStockSale.Size = new System.Drawing.Size(139, 20);
            this.cmbStockSale.TabIndex = 113;
            // 
            // lbStockSale
            // 
            this.lbStockSale.Location = new System.Drawing.Point(132, 302);
            this.lbStockSale.Name = "lbStockSale";
            this.lbStockSale.Size = new System.Drawing.Size(141, 23);
            this.lbStockSale.TabIndex = 112;
            this.lbStockSale.Text = "0库存是否可以销售";
            this.lbStockSale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsUseTouch
            // 
            this.cmbIsUseTouch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsUseTouch.FormattingEnabled = true;
            this.cmbIsUseTouch.Items.AddRange(new object[] {
            "不使用",
            "使用"});
            this.cmbIsUseTouch.Location = new System.Drawing.Point(711, 305);
            this.cmbIsUseTouch.Name = "cmbIsUseTouch";
            this.cmbIsUseTouch.Size = new System.Drawing.Size(139, 20);
            this.cmbIsUseTouch.TabIndex = 111;
            // 
            // lbIsUseTouch
            // 
            this.lbIsUseTouch.Location = new System.Drawing.Point(564, 303);
            this.lbIsUseTouch.Name = "lbIsUseTouch";
            this.lbIsUseTouch.Size = new System.Drawing.Size(141, 23);
            this.lbIsUseTouch.TabIndex = 110;
            this.lbIsUseTouch.Text = "是否使用触摸屏点菜机";
            this.lbIsUseTouch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsUsePos
            // 
            this.cmbIsUsePos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsUsePos.FormattingEnabled = true;
            this.cmbIsUsePos.Items.AddRange(new object[] {
            "不使用",
            "使用"});
            this.cmbIsUsePos.Location = new System.Drawing.Point(279, 276);
            this.cmbIsUsePos.Name = "cmbIsUsePos";
            this.cmbIsUsePos.Size = new System.Drawing.Size(139, 20);
            this.cmbIsUsePos.TabIndex = 109;
            // 
            // lbIsUsePos
            // 
            this.lbIsUsePos.Location = new System.Drawing.Point(132, 271);
            this.lbIsUsePos.Name = "lbIsUsePos";
            this.lbIsUsePos.Size = new System.Drawing.Size(141, 23);
            this.lbIsUsePos.TabIndex = 108;
            this.lbIsUsePos.Text = "是否使用POS点菜宝";
            this.lbIsUsePos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPrintType2
            // 
            this.cmbPrintType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintType2.FormattingEnabled = true;
            this.cmbPrintType2.Items.AddRange(new object[] {
            "整单打印",
            "每菜一单"});
            this.cmbPrintType2.Location = new System.Drawing.Point(711, 274);
            this.cmbPrintType2.Name = "cmbPrintType2";
            this.cmbPrintType2.Size = new System.Drawing.Size(139, 20);
            this.cmbPrintType2.TabIndex = 107;
            // 
            // lbPrintType2
            // 
            this.lbPrintType2.Location = new System.Drawing.Point(564, 272);
            this.lbPrintType2.Name = "lbPrintType2";
            this.lbPrintType2.Size = new System.Drawing.Size(141, 23);
            this.lbPrintType2.TabIndex = 106;
            this.lbPrintType2.Text = "传菜打印方式";
            this.lbPrintType2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMSG3
            // 
            this.lbMSG3.AutoSize = true;
            this.lbMSG3.ForeColor = System.Drawing.Color.Red;
            this.lbMSG3.Location = new System.Drawing.Point(420, 246);
            this.lbMSG3.Name = "lbMSG3";
            this.lbMSG3.Size = new System.Drawing.Size(71, 12);
            this.lbMSG3.TabIndex = 105;
            this.lbMSG3.Text = "0代表不打印";
            // 
            // udIsPrintSend
            // 
            this.udIsPrintSend.Location = new System.Drawing.Point(279, 244);
            this.udIsPrintSend.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.udIsPrintSend.Name = "udIsPrintSend";
            this.udIsPrintSend.Size = new System.Drawing.Size(138, 21);
            this.udIsPrintSend.TabIndex = 104;
            // 
            // lbIsPrintSend
            // 
            this.lbIsPrintSend.Location = new System.Drawing.Point(132, 240);
            this.lbIsPrintSend.Name = "lbIsPrintSend";
            this.lbIsPrintSend.Size = new System.Drawing.Size(141, 23);
            this.lbIsPrintSend.TabIndex = 103;
            this.lbIsPrintSend.Text = "传菜打印次数";
            this.lbIsPrintSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPrintType1
            // 
            this.cmbPrintType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintType1.FormattingEnabled = true;
            this.cmbPrintType1.Items.AddRange(new object[] {
            "整单打印",
            "每菜一单"});
            this.cmbPrintType1.Location = new System.Drawing.Point(711, 243);
            this.cmbPrintType1.Name = "cmbPrintType1";
            this.cmbPrintType1.Size = new System.Drawing.Size(139, 20);
            this.cmbPrintType1.TabIndex = 102;
            // 
            // lbPrintType1
            // 
            this.lbPrintType1.Location = new System.Drawing.Point(564, 241);
            this.lbPrintType1.Name = "lbPrintType1";
            this.lbPrintType1.Size = new System.Drawing.Size(141, 23);
            this.lbPrintType1.TabIndex = 101;
            this.lbPrintType1.Text = "点单打印方式";
            this.lbPrintType1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMSG2
            // 
            this.lbMSG2.AutoSize = true;
            this.lbMSG2.ForeColor = System.Drawing.Color.Red;
            this.lbMSG2.Location = new System.Drawing.Point(420, 214);
            this.lbMSG2.Name = "lbMSG2";
            this.lbMSG2.Size = new System.Drawing.Size(71, 12);
            this.lbMSG2.TabIndex = 100;
            this.lbMSG2.Text = "0代表不打印";
            // 
            // udPrintPage1
            // 
            this.udPrintPage1.Location = new System.Drawing.Point(279, 212);
            this.udPrintPage1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.udPrintPage1.Name = "udPrintPage1";
            this.udPrintPage1.Size = new System.Drawing.Size(138, 21);
            this.udPrintPage1.TabIndex = 99;
            // 
            // lbPrintPage1
            // 
            this.lbPrintPage1.Location = new System.Drawing.Point(148, 209);
            this.lbPrintPage1.Name = "lbPrintPage1";
            this.lbPrintPage1.Size = new System.Drawing.Size(125, 23);
            this.lbPrintPage1.TabIndex = 98;
            this.lbPrintPage1.Text = "点单打印次数";
            this.lbPrintPage1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPrintBack
            // 
            this.cmbPrintBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintBack.FormattingEnabled = true;
            this.cmbPrintBack.Items.AddRange(new object[] {
            "显示",
            "不显示"});
            this.cmbPrintBack.Location = new System.Drawing.Point(711, 212);
            this.cmbPrintBack.Name = "cmbPrintBack";
            this.cmbPrintBack.Size = new System.Drawing.Size(139, 20);
            this.cmbPrintBack.TabIndex = 97;
            // 
            // lbPrintBack
            // 
            this.lbPrintBack.Location = new System.Drawing.Point(564, 210);
            this.lbPrintBack.Name = "lbPrintBack";
            this.lbPrintBack.Size = new System.Drawing.Size(141, 23);
            this.lbPrintBack.TabIndex = 96;
            this.lbPrintBack.Text = "结帐单是否打印已退信息";
            this.lbPrintBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMSG1
            // 
            this.lbMSG1.AutoSize = true;
            this.lbMSG1.ForeColor = System.Drawing.Color.Red;
            this.lbMSG1.Location = new System.Drawing.Point(420, 183);
            this.lbMSG1.Name = "lbMSG1";
            this.lbMSG1.Size = new System.Drawing.Size(71, 12);
            this.lbMSG1.TabIndex = 95;
            this.lbMSG1.Text = "0代表不打印";
            // 
            // udPrintPage0
            // 
            this.udPrintPage0.Location = new System.Drawing.Point(279, 180);
            this.udPrintPage0.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.udPrintPage0.Name = "udPrintPage0";
            this.udPrintPage0.Size = new System.Drawing.Size(138, 21);
            this.udPrintPage0.TabIndex = 94;
            // 
            // lbPrintPage0
            // 
            this.lbPrintPage0.Location = new System.Drawing.Point(148, 178);
            this.lbPrintPage0.Name = "lbPrintPage0";
            this.lbPrintPage0.Size = new System.Drawing.Size(125, 23);
            this.lbPrintPage0.TabIndex = 93;
            this.lbPrintPage0.Text = "结账打印次数";
            this.lbPrintPage0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCookPrintWidth
            // 
            this.cmbCookPrintWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCookPrintWidth.FormattingEnabled = true;
            this.cmbCookPrintWidth.Items.AddRange(new object[] {
            "58mm",
            "78mm"});
            this.cmbCookPrintWidth.Location = new System.Drawing.Point(711, 181);
            this.cmbCookPrintWidth.Name = "cmbCookPrintWidth";
            this.cmbCookPrintWidth.Size = new System.Drawing.Size(139, 20);
            this.cmbCookPrintWidth.TabIndex = 92;
            // 
            // lbPrintWidth
            // 
            this.lbPrintWidth.Location = new System.Drawing.Point(580, 179);
            this.lbPrintWidth.Name = "lbPrintWidth";
            this.lbPrintWidth.Size = new System.Drawing.Size(125, 23);
            this.lbPrintWidth.TabIndex = 91;
            this.lbPrintWidth.Text = "后厨小票打印机宽度";
            this.lbPrintWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsRounding
            // 
            this.cmbIsRounding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsRounding.FormattingEnabled = true;
            this.cmbIsRounding.Items.AddRange(new object[] {
            "不取整",
            "向上取整",
            "向下取整",
            "四舍五入"});
            this.cmbIsRounding.Location = new System.Drawing.Point(279, 149);
            this.cmbIsRounding.Name = "cmbIsRounding";
            this.cmbIsRounding.Size = new System.Drawing.Size(139, 20);
            this.cmbIsRounding.TabIndex = 90;
            // 
            // lbIsRounding
            // 
            this.lbIsRounding.Location = new System.Drawing.Point(148, 147);
            this.lbIsRounding.Name = "lbIsRounding";
            this.lbIsRounding.Size = new System.Drawing.Size(125, 23);
            this.lbIsRounding.TabIndex = 89;
            this.lbIsRounding.Text = "应收金额取整方案";
            this.lbIsRounding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsPointSettle
            // 
            this.cmbIsPointSettle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsPointSettle.FormattingEnabled = true;
            this.cmbIsPointSettle.Items.AddRange(new object[] {
            "不可以",
            "可以"});
            this.cmbIsPointSettle.Location = new System.Drawing.Point(279, 118);
            this.cmbIsPointSettle.Name = "cmbIsPointSettle";
            this.cmbIsPointSettle.Size = new System.Drawing.Size(139, 20);
            this.cmbIsPointSettle.TabIndex = 88;
            // 
            // lbIsPointSettle
            // 
            this.lbIsPointSettle.Location = new System.Drawing.Point(15, 113);
            this.lbIsPointSettle.Name = "lbIsPointSettle";
            this.lbIsPointSettle.Size = new System.Drawing.Size(258, 23);
            this.lbIsPointSettle.TabIndex = 87;
            this.lbIsPointSettle.Text = "结账时是否可以直接用积分卡结账";
            this.lbIsPointSettle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsCoupon
            // 
            this.cmbIsCoupon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsCoupon.FormattingEnabled = true;
            this.cmbIsCoupon.Items.AddRange(new object[] {
            "不可以",
            "可以"});
            this.cmbIsCoupon.Location = new System.Drawing.Point(711, 88);
            this.cmbIsCoupon.Name = "cmbIsCoupon";
            this.cmbIsCoupon.Size = new System.Drawing.Size(139, 20);
            this.cmbIsCoupon.TabIndex = 86;
            // 
            // lbIsCoupon
            // 
            this.lbIsCoupon.Location = new System.Drawing.Point(447, 86);
            this.lbIsCoupon.Name = "lbIsCoupon";
            this.lbIsCoupon.Size = new System.Drawing.Size(258, 23);
            this.lbIsCoupon.TabIndex = 85;
            this.lbIsCoupon.Text = "按打折方案结账时是否可以使用代金卷";
            this.lbIsCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsPoint
            // 
            this.cmbIsPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsPoint.FormattingEnabled = true;
            this.cmbIsPoint.Items.AddRange(new object[] {
            "不可以",
            "可以"});
            this.cmbIsPoint.Location = new System.Drawing.Point(279, 87);
            this.cmbIsPoint.Name = "cmbIsPoint";
            this.cmbIsPoint.Size = new System.Drawing.Size(139, 20);
            this.cmbIsPoint.TabIndex = 84;
            // 
            // lbIsPoint
            // 
            this.lbIsPoint.Location = new System.Drawing.Point(15, 85);
            this.lbIsPoint.Name = "lbIsPoint";
            this.lbIsPoint.Size = new System.Drawing.Size(258, 23);
            this.lbIsPoint.TabIndex = 83;
            this.lbIsPoint.Text = "按打折方案结账时是否可以使用积分卡或打折卡";
            this.lbIsPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVpnPW
            // 
            this.txtVpnPW.Location = new System.Drawing.Point(711, 45);
            this.txtVpnPW.MaxLength = 20;
            this.txtVpnPW.Name = "txtVpnPW";
            this.txtVpnPW.Size = new System.Drawing.Size(139, 21);
            this.txtVpnPW.TabIndex = 86;
            // 
            // lbWriteCardID
            // 
            this.lbWriteCardID.Location = new System.Drawing.Point(447, 113);
            this.lbWriteCardID.Name = "lbWriteCardID";
            this.lbWriteCardID.Size = new System.Drawing.Size(258, 23);
            this.lbWriteCardID.TabIndex = 121;
            this.lbWriteCardID.Text = "结账时是否允许手动输入会员编号";
            this.lbWriteCardID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbWriteCardID
            // 
            this.cmbWriteCardID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWriteCardID.FormattingEnabled = true;
            this.cmbWriteCardID.Items.AddRange(new object[] {
            "不可以",
            "可以"});
            this.cmbWriteCardID.Location = new System.Drawing.Point(711, 118);
            this.cmbWriteCardID.Name = "cmbWriteCardID";
            this.cmbWriteCardID.Size = new System.Drawing.Size(139, 20);
            this.cmbWriteCardID.TabIndex = 122;
            // 
            // cmbPrintNumType
            // 
            this.cmbPrintNumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintNumType.FormattingEnabled = true;
            this.cmbPrintNumType.Items.AddRange(new object[] {
            "按餐台号打印票据",
            "按流水号打印票据"});
            this.cmbPrintNumType.Location = new System.Drawing.Point(278, 371);
            this.cmbPrintNumType.Name = "cmbPrintNumType";
            this.cmbPrintNumType.Size = new System.Drawing.Size(139, 20);
            this.cmbPrintNumType.TabIndex = 124;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(42, 371);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 23);
            this.label1.TabIndex = 123;
            this.label1.Text = "先付款时票据打印方式";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(506, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 23);
            this.label2.TabIndex = 125;
            this.label2.Text = "总台小票打印机宽度";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCounterPrintWidth
            // 
            this.cmbCounterPrintWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounterPrintWidth.FormattingEnabled = true;
            this.cmbCounterPrintWidth.Items.AddRange(new object[] {
            "58mm",
            "78mm"});
            this.cmbCounterPrintWidth.Location = new System.Drawing.Point(711, 150);
            this.cmbCounterPrintWidth.Name = "cmbCounterPrintWidth";
            this.cmbCounterPrintWidth.Size = new System.Drawing.Size(139, 20);
            this.cmbCounterPrintWidth.TabIndex = 126;
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 455);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCounterPrintWidth);
            this.Controls.Add(this.cmbPrintNumType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbWriteCardID);
            this.Controls.Add(this.cmbWriteCardID);
            this.Controls.Add(this.cmbPrintCook);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbPrintCook);
            this.Controls.Add(this.txtVpnPW);
            this.Controls.Add(this.cmbStockSale);
            this.Controls.Add(this.lbStockSale);
            this.Controls.Add(this.lbVpnPW);
            this.Controls.Add(this.cmbIsUsePos);
            this.Controls.Add(this.cmbPrintTag);
            this.Controls.Add(this.lbIsUsePos);
            this.Controls.Add(this.txtServerIP);
            this.Controls.Add(this.lbMSG3);
            this.Controls.Add(this.lbServerIP);
            this.Controls.Add(this.udIsPrintSend);
            this.Controls.Add(this.cmbIsCoupon);
            this.Controls.Add(this.lbIsPrintSend);
            this.Controls.Add(this.cmbIsChain);
            this.Controls.Add(this.lbMSG2);
            this.Controls.Add(this.lbPrintTag);
            this.Controls.Add(this.udPrintPage1);
            this.Controls.Add(this.lbIsChain);
            this.Controls.Add(this.lbPrintPage1);
            this.Controls.Add(this.lbIsPoint);
            this.Controls.Add(this.lbMSG1);
            this.Controls.Add(this.udPrintPage0);
            this.Controls.Add(this.cmbIsPoint);
            this.Controls.Add(this.lbPrintPage0);
            this.Controls.Add(this.cmbIsRounding);
            this.Controls.Add(this.lbIsRounding);
            this.Controls.Add(this.lbIsCoupon);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.cmbIsDirectly);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.lbIsPointSettle);
            this.Controls.Add(this.txtShopName);
            this.Controls.Add(this.lbIsDirectly);
            this.Controls.Add(this.lbShopID);
            this.Controls.Add(this.cmbIsPointSettle);
            this.Controls.Add(this.lbShopName);
            this.Controls.Add(this.cmbPrintType2);
            this.Controls.Add(this.txtShopID);
            this.Controls.Add(this.lbPrintWidth);
            this.Controls.Add(this.cmbIsUseTouch);
            this.Controls.Add(this.cmbCookPrintWidth);
            this.Controls.Add(this.lbIsUseTouch);
            this.Controls.Add(this.lbPrintBack);
            this.Controls.Add(this.cmbPrintBack);
            this.Controls.Add(this.lbPrintType1);
            this.Controls.Add(this.cmbPrintType1);
            this.Controls.Add(this.lbPrintType2);
            this.Name = "frmConfig";
            this.Text = "frmConfig";
            this.Load += new System.EventHandler(this.frmConfig_Load);

            ((System.ComponentModel.ISupportInitialize)(this.udIsPrintSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPrintPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPrintPage0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Only builds the controls and wires the Load and Click handlers. No settings are read
        /// until the Load event fires.
        /// </summary>
        public frmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the whole configuration table but uses only row 0. Each column maps to one control
        /// by name, and a missing or NULL value falls back to a fixed default. The outcome is
        /// recorded in btnSave.Tag for Save to use later.
        /// </summary>
        private void frmConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // The columns are read by name below, so each one must be present in the result.
                // If one is missing, the DataRow indexer throws ArgumentException, which ends up
                // in the catch block.
                strSql = "SELECT * FROM TBSystemConfig";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                // With no stored row, every control gets its default value. The Tag is set to "0"
                // so that the first save inserts a row instead of updating nothing.
                if (dt.Rows.Count == 0)
                {
                    txtShopID.Text = "001";
                    txtShopName.Text = "示例餐饮软件";
                    txtPhone.Text = "0000-0000000";
                    cmbIsChain.SelectedIndex = 0;
                    txtServerIP.Text = "";
                    txtVpnPW.Text = "";
                    cmbIsPoint.SelectedIndex = 0;
                    cmbIsCoupon.SelectedIndex = 0;
                    cmbIsPointSettle.SelectedIndex = 0;
                    cmbWriteCardID.SelectedIndex = 0;
                    cmbIsRounding.SelectedIndex = 0;
                    cmbCookPrintWidth.SelectedIndex = 0;
                    cmbCounterPrintWidth.SelectedIndex = 0;
                    udPrintPage0.Value = 1;
                    cmbPrintBack.SelectedIndex = 0;
                    udPrintPage1.Value = 1;
                    cmbPrintType1.SelectedIndex = 0;
                    udIsPrintSend.Value = 0;
                    cmbPrintType2.SelectedIndex = 0;
                    cmbIsUsePos.SelectedIndex = 0;
                    cmbIsUseTouch.SelectedIndex = 0;
                    cmbIsDirectly.SelectedIndex = 0;
                    cmbStockSale.SelectedIndex = 0;
                    cmbPrintCook.SelectedIndex = 0;
                    cmbPrintTag.SelectedIndex = 0;
                    cmbPrintNumType.SelectedIndex = 0;
                    // "0" records that the table has no row yet.
                    btnSave.Tag = "0";
                }
                else
                {
                    // Each column is checked on its own. A DBNull value gets the same default as
                    // the empty-table branch, and any other value is shown or converted, so one
                    // NULL column does not reset the others.
                    if (dt.Rows[0]["ShopID"] is System.DBNull)
                    {
                        txtShopID.Text = "001";
                    }
                    else
                    {
                        txtShopID.Text = dt.Rows[0]["ShopID"].ToString();
                    }
                    if (dt.Rows[0]["ShopName"] is System.DBNull)
                    {
                        txtShopName.Text = "示例餐饮软件";
                    }
                    else
                    {
                        txtShopName.Text = dt.Rows[0]["ShopName"].ToString();
                    }
                    if (dt.Rows[0]["Phone"] is System.DBNull)
                    {
                        txtPhone.Text = "0000-0000000";
                    }
                    else
                    {
                        txtPhone.Text = dt.Rows[0]["Phone"].ToString();
                    }
                    if (dt.Rows[0]["IsChain"] is System.DBNull)
                    {
                        cmbIsChain.SelectedIndex = 0;
                    }
                    else
                    {
                        // Convert.ToInt32 accepts an integer or a numeric string, so a stored "1"
                        // becomes 1 and selects 是. A value outside the item range makes the
                        // SelectedIndex setter throw. The catch then leaves the later controls
                        // unfilled and the Tag unset.
                        cmbIsChain.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsChain"]);
                    }
                    if (dt.Rows[0]["ServerIP"] is System.DBNull)
                    {
                        txtServerIP.Text = "";
                    }
                    else
                    {
                        txtServerIP.Text = dt.Rows[0]["ServerIP"].ToString();
                    }
                    if (dt.Rows[0]["VpnPW"] is System.DBNull)
                    {
                        txtVpnPW.Text = "";
                    }
                    else
                    {
                        txtVpnPW.Text = dt.Rows[0]["VpnPW"].ToString();
                    }
                    if (dt.Rows[0]["IsPoint"] is System.DBNull)
                    {
                        cmbIsPoint.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIsPoint.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsPoint"]);
                    }
                    if (dt.Rows[0]["IsCoupon"] is System.DBNull)
                    {
                        cmbIsCoupon.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIsCoupon.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsCoupon"]);
                    }
                    if (dt.Rows[0]["IsPointSettle"] is System.DBNull)
                    {
                        cmbIsPointSettle.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIsPointSettle.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsPointSettle"]);
                    }
                    if (dt.Rows[0]["WriteCardID"] is System.DBNull)
                    {
                        cmbWriteCardID.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbWriteCardID.SelectedIndex = Convert.ToInt32(dt.Rows[0]["WriteCardID"]);
                    }
                    if (dt.Rows[0]["IsRounding"] is System.DBNull)
                    {
                        cmbIsRounding.SelectedIndex = 0;
                    }
                    else
                    {
                        // The stored value must fall between 0 and 3 because this combo has four
                        // items.
                        cmbIsRounding.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsRounding"]);
                    }
                    if (dt.Rows[0]["CounterPrintWidth"] is System.DBNull)
                    {
                        cmbCounterPrintWidth.SelectedIndex = 0;
                    }
                    else
                    {
                        // A stored 1 selects 78mm and a stored 0 selects 58mm. The same mapping
                        // applies to the kitchen printer width below.
                        cmbCounterPrintWidth.SelectedIndex = Convert.ToInt32(dt.Rows[0]["CounterPrintWidth"]);
                    }
                    if (dt.Rows[0]["CookPrintWidth"] is System.DBNull)
                    {
                        cmbCookPrintWidth.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbCookPrintWidth.SelectedIndex = Convert.ToInt32(dt.Rows[0]["CookPrintWidth"]);
                    }
                    if (dt.Rows[0]["PrintPage0"] is System.DBNull)
                    {
                        udPrintPage0.Value = 1;
                    }
                    else
                    {
                        // The int converts implicitly to the control's decimal Value. For example,
                        // a stored 2 shows as 2 copies.
                        udPrintPage0.Value = Convert.ToInt32(dt.Rows[0]["PrintPage0"]);
                    }
                    if (dt.Rows[0]["PrintBack"] is System.DBNull)
                    {
                        cmbPrintBack.SelectedIndex = 0;
                    }
                    else
                    {
                        // Note the reversed meaning: a stored 0 selects 显示.
                        cmbPrintBack.SelectedIndex = Convert.ToInt32(dt.Rows[0]["PrintBack"]);
                    }
                    if (dt.Rows[0]["PrintPage1"] is System.DBNull)
                    {
                        udPrintPage1.Value = 1;
                    }
                    else
                    {
                        udPrintPage1.Value = Convert.ToInt32(dt.Rows[0]["PrintPage1"]);
                    }
                    if (dt.Rows[0]["PrintType1"] is System.DBNull)
                    {
                        cmbPrintType1.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbPrintType1.SelectedIndex = Convert.ToInt32(dt.Rows[0]["PrintType1"]);
                    }
                    if (dt.Rows[0]["IsPrintSend"] is System.DBNull)
                    {
                        udIsPrintSend.Value = 0;
                    }
                    else
                    {
                        // The value must fit the 0 to 3 range, and 0 here means dispatch slips are
                        // not printed.
                        udIsPrintSend.Value = Convert.ToInt32(dt.Rows[0]["IsPrintSend"]);
                    }
                    if (dt.Rows[0]["PrintType2"] is System.DBNull)
                    {
                        cmbPrintType2.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbPrintType2.SelectedIndex = Convert.ToInt32(dt.Rows[0]["PrintType2"]);
                    }
                    if (dt.Rows[0]["IsUsePos"] is System.DBNull)
                    {
                        cmbIsUsePos.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIsUsePos.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsUsePos"]);
                    }
                    if (dt.Rows[0]["IsUseTouch"] is System.DBNull)
                    {
                        cmbIsUseTouch.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIsUseTouch.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsUseTouch"]);
                    }
                    if (dt.Rows[0]["IsDirectly"] is System.DBNull)
                    {
                        cmbIsDirectly.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIsDirectly.SelectedIndex = Convert.ToInt32(dt.Rows[0]["IsDirectly"]);
                    }
                    if (dt.Rows[0]["StockSale"] is System.DBNull)
                    {
                        cmbStockSale.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbStockSale.SelectedIndex = Convert.ToInt32(dt.Rows[0]["StockSale"]);
                    }
                    if (dt.Rows[0]["PrintCook"] is System.DBNull)
                    {
                        cmbPrintCook.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbPrintCook.SelectedIndex = Convert.ToInt32(dt.Rows[0]["PrintCook"]);
                    }
                    if (dt.Rows[0]["PrintTag"] is System.DBNull)
                    {
                        cmbPrintTag.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbPrintTag.SelectedIndex = Convert.ToInt32(dt.Rows[0]["PrintTag"]);
                    }
                    if (dt.Rows[0]["PrintNumType"] is System.DBNull)
                    {
                        cmbPrintNumType.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbPrintNumType.SelectedIndex = Convert.ToInt32(dt.Rows[0]["PrintNumType"]);
                    }
                    // Reached only when every control was filled without an exception. It tells
                    // Save to update the existing row.
                    btnSave.Tag = "1";
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the query, a missing column or an out-of-range value,
                // is shown in a message box. The form stays open with whatever controls were
                // filled before the failure.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates the shop ID and builds one parameter per column from the current control
        /// state. It then runs an INSERT or an UPDATE depending on the Tag marker and moves the
        /// marker to "1" so later saves update.
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            // The length check uses the trimmed text, so "12 " trims to "12" and is rejected. The
            // stored value is the Text exactly as entered.
            if (txtShopID.Text.Trim().Length != 3)
            {
                ShowMessge(67, "请输入长度为3位的营业点编号！");
                // Returns before any SQL is built, so nothing is written.
                return;
            }
            // The array has 28 slots, one per column in both statements. Parameter names must
            // match the @ placeholders exactly. Adding a column means growing the array, adding a
            // parameter, and editing both SQL strings and the Load mapping.
            System.Data.SQLite.SQLiteParameter[] Paras = new System.Data.SQLite.SQLiteParameter[28];
            Paras[0] = new System.Data.SQLite.SQLiteParameter("@ShopID", txtShopID.Text);
            Paras[1] = new System.Data.SQLite.SQLiteParameter("@ShopName", txtShopName.Text);
            Paras[2] = new System.Data.SQLite.SQLiteParameter("@Phone", txtPhone.Text);
            Paras[3] = new System.Data.SQLite.SQLiteParameter("@Address", txtShopName.Text);
            // The selected position is sent as a string, for example 是 becomes "1". Load reads it
            // back with Convert.ToInt32, which completes the round trip.
            Paras[4] = new System.Data.SQLite.SQLiteParameter("@IsChain", cmbIsChain.SelectedIndex.ToString());
            Paras[5] = new System.Data.SQLite.SQLiteParameter("@ServerIP", txtServerIP.Text);
            Paras[6] = new System.Data.SQLite.SQLiteParameter("@VpnID", "");
            Paras[7] = new System.Data.SQLite.SQLiteParameter("@VpnPW", txtVpnPW.Text);
            Paras[8] = new System.Data.SQLite.SQLiteParameter("@IsPoint", cmbIsPoint.SelectedIndex.ToString());
            Paras[9] = new System.Data.SQLite.SQLiteParameter("@IsCoupon", cmbIsCoupon.SelectedIndex.ToString());
            Paras[10] = new System.Data.SQLite.SQLiteParameter("@IsPointSettle", cmbIsPointSettle.SelectedIndex.ToString());
            Paras[11] = new System.Data.SQLite.SQLiteParameter("@WriteCardID", cmbWriteCardID.SelectedIndex.ToString());

            Paras[12] = new System.Data.SQLite.SQLiteParameter("@IsRounding", cmbIsRounding.SelectedIndex.ToString());
            Paras[13] = new System.Data.SQLite.SQLiteParameter("@CounterPrintWidth", cmbCounterPrintWidth.SelectedIndex.ToString());
            Paras[14] = new System.Data.SQLite.SQLiteParameter("@CookPrintWidth", cmbCookPrintWidth.SelectedIndex.ToString());
            // The decimal Value is sent as its string form. A count of 2 is sent as "2", and 0
            // means no printing.
            Paras[15] = new System.Data.SQLite.SQLiteParameter("@PrintPage0", udPrintPage0.Value.ToString());
            Paras[16] = new System.Data.SQLite.SQLiteParameter("@PrintBack", cmbPrintBack.SelectedIndex.ToString());
            Paras[17] = new System.Data.SQLite.SQLiteParameter("@PrintPage1", udPrintPage1.Value.ToString());
            Paras[18] = new System.Data.SQLite.SQLiteParameter("@PrintType1", cmbPrintType1.SelectedIndex.ToString());
            Paras[19] = new System.Data.SQLite.SQLiteParameter("@IsPrintSend", udIsPrintSend.Value.ToString());
            Paras[20] = new System.Data.SQLite.SQLiteParameter("@PrintType2", cmbPrintType2.SelectedIndex.ToString());
            Paras[21] = new System.Data.SQLite.SQLiteParameter("@IsUsePos", cmbIsUsePos.SelectedIndex.ToString());

            Paras[22] = new System.Data.SQLite.SQLiteParameter("@IsUseTouch", cmbIsUseTouch.SelectedIndex.ToString());
            Paras[23] = new System.Data.SQLite.SQLiteParameter("@IsDirectly", cmbIsDirectly.SelectedIndex.ToString());

            Paras[24] = new System.Data.SQLite.SQLiteParameter("@PrintNumType", cmbPrintNumType.SelectedIndex.ToString());

            Paras[25] = new System.Data.SQLite.SQLiteParameter("@StockSale", cmbStockSale.SelectedIndex.ToString());
            Paras[26] = new System.Data.SQLite.SQLiteParameter("@PrintCook", cmbPrintCook.SelectedIndex.ToString());
            Paras[27] = new System.Data.SQLite.SQLiteParameter("@PrintTag", cmbPrintTag.SelectedIndex.ToString());
            // A null Tag, such as when Load failed before finishing, falls through to the UPDATE
            // branch, as does "1".
            if (btnSave.Tag != null && btnSave.Tag.ToString() == "0")
                strSql = "INSERT INTO TBSystemConfig (ShopID,ShopName,Phone,Address,IsChain,ServerIP,VpnID,VpnPW,IsPoint,IsCoupon,IsPointSettle,WriteCardID,IsRounding,CounterPrintWidth,CookPrintWidth,PrintPage0,PrintBack,PrintPage1,PrintType1,IsPrintSend,PrintType2,IsUsePos,IsUseTouch,IsDirectly,PrintNumType,StockSale,PrintCook,PrintTag) VALUES (@ShopID,@ShopName,@Phone,@Address,@IsChain,@ServerIP,@VpnID,@VpnPW,@IsPoint,@IsCoupon,@IsPointSettle,@WriteCardID,@IsRounding,@CounterPrintWidth,@CookPrintWidth,@PrintPage0,@PrintBack,@PrintPage1,@PrintType1,@IsPrintSend,@PrintType2,@IsUsePos,@IsUseTouch,@IsDirectly,@PrintNumType,@StockSale,@PrintCook,@PrintTag)";
            else
            strSql = "UPDATE TBSystemConfig SET ShopID=@ShopID,ShopName=@ShopName,Phone=@Phone,Address=@Address,IsChain=@IsChain,ServerIP=@ServerIP,VpnID=@VpnID,VpnPW=@VpnPW,IsPoint=@IsPoint,IsCoupon=@IsCoupon,IsPointSettle=@IsPointSettle,WriteCardID=@WriteCardID,IsRounding=@IsRounding,CounterPrintWidth=@CounterPrintWidth,CookPrintWidth=@CookPrintWidth,PrintPage0=@PrintPage0,PrintBack=@PrintBack,PrintPage1=@PrintPage1,PrintType1=@PrintType1,IsPrintSend=@IsPrintSend,PrintType2=@PrintType2,IsUsePos=@IsUsePos,IsUseTouch=@IsUseTouch,IsDirectly=@IsDirectly,PrintNumType=@PrintNumType,StockSale=@StockSale,PrintCook=@PrintCook,PrintTag=@PrintTag";
            // The UPDATE has no WHERE clause, so it rewrites every row in the table. After the
            // first INSERT there is one row for it to change.
            SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, Paras);
            // Setting the marker here means a second click during the same session updates the row
            // instead of inserting another.
            btnSave.Tag = "1";
            // Reached only if ExecuteNonQuery returns without throwing.
            ShowMessge(6, "系统选项信息设定成功！");
        }
    }
}
