namespace TortaVo.BackOffice.BaseInfo
{
    partial class PlaceS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaceS));
            this.cmbConsume = new System.Windows.Forms.ComboBox();
            this.lbConsume = new System.Windows.Forms.Label();
            this.lbOrder = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.cmbStock = new System.Windows.Forms.ComboBox();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbStock = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.txtOrder = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.lbFront = new System.Windows.Forms.Label();
            this.cmbFront = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cmbPrint1 = new System.Windows.Forms.ComboBox();
            this.cmbPrint0 = new System.Windows.Forms.ComboBox();
            this.lbPrint1 = new System.Windows.Forms.Label();
            this.lbPrint0 = new System.Windows.Forms.Label();
            this.btnDelivery = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbConsume
            // 
            this.cmbConsume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsume.FormattingEnabled = true;
            this.cmbConsume.Items.AddRange(new object[] {
            "58",
            "78"});
            this.cmbConsume.Location = new System.Drawing.Point(155, 188);
            this.cmbConsume.Name = "cmbConsume";
            this.cmbConsume.Size = new System.Drawing.Size(172, 20);
            this.cmbConsume.TabIndex = 6;
            this.cmbConsume.SelectedIndexChanged += new System.EventHandler(this.cmbConsume_SelectedIndexChanged);
            this.cmbConsume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbConsume_KeyPress);
            // 
            // lbConsume
            // 
            this.lbConsume.Location = new System.Drawing.Point(4, 190);
            this.lbConsume.Name = "lbConsume";
            this.lbConsume.Size = new System.Drawing.Size(145, 15);
            this.lbConsume.TabIndex = 69;
            this.lbConsume.Text = "是否出品";
            this.lbConsume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOrder
            // 
            this.lbOrder.Location = new System.Drawing.Point(4, 160);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new System.Drawing.Size(145, 15);
            this.lbOrder.TabIndex = 68;
            this.lbOrder.Text = "顺序号";
            this.lbOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(3, 75);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 65;
            this.lbName1.Text = "部门名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.AcceptsTab = true;
            this.txtName1.Location = new System.Drawing.Point(154, 73);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(173, 21);
            this.txtName1.TabIndex = 2;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // cmbStock
            // 
            this.cmbStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStock.FormattingEnabled = true;
            this.cmbStock.Items.AddRange(new object[] {
            "58",
            "78"});
            this.cmbStock.Location = new System.Drawing.Point(154, 103);
            this.cmbStock.Name = "cmbStock";
            this.cmbStock.Size = new System.Drawing.Size(172, 20);
            this.cmbStock.TabIndex = 3;
            this.cmbStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStock_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 45);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 62;
            this.lbName0.Text = "部门名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.AcceptsTab = true;
            this.txtName0.Location = new System.Drawing.Point(154, 43);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 1;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbStock
            // 
            this.lbStock.Location = new System.Drawing.Point(3, 105);
            this.lbStock.Name = "lbStock";
            this.lbStock.Size = new System.Drawing.Size(145, 15);
            this.lbStock.TabIndex = 60;
            this.lbStock.Text = "是否仓库";
            this.lbStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(3, 15);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(145, 15);
            this.lbID.TabIndex = 59;
            this.lbID.Text = "部门编码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(154, 13);
            this.txtID.MaxLength = 2;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(172, 21);
            this.txtID.TabIndex = 0;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(155, 158);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(172, 21);
            this.txtOrder.TabIndex = 5;
            this.txtOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrder_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(240, 281);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbFront
            // 
            this.lbFront.Location = new System.Drawing.Point(4, 132);
            this.lbFront.Name = "lbFront";
            this.lbFront.Size = new System.Drawing.Size(145, 15);
            this.lbFront.TabIndex = 71;
            this.lbFront.Text = "是否吧台";
            this.lbFront.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFront
            // 
            this.cmbFront.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFront.FormattingEnabled = true;
            this.cmbFront.Items.AddRange(new object[] {
            "58",
            "78"});
            this.cmbFront.Location = new System.Drawing.Point(155, 130);
            this.cmbFront.Name = "cmbFront";
            this.cmbFront.Size = new System.Drawing.Size(172, 20);
            this.cmbFront.TabIndex = 4;
            this.cmbFront.SelectedIndexChanged += new System.EventHandler(this.cmbFront_SelectedIndexChanged);
            this.cmbFront.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFront_KeyPress);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(330, 220);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(15, 15);
            this.btnPrint.TabIndex = 116;
            this.btnPrint.Tag = "添加打印机";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPrint_MouseMove);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cmbPrint1
            // 
            this.cmbPrint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint1.FormattingEnabled = true;
            this.cmbPrint1.Location = new System.Drawing.Point(155, 244);
            this.cmbPrint1.Name = "cmbPrint1";
            this.cmbPrint1.Size = new System.Drawing.Size(172, 20);
            this.cmbPrint1.TabIndex = 112;
            this.cmbPrint1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPrint1_KeyPress);
            // 
            // cmbPrint0
            // 
            this.cmbPrint0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint0.FormattingEnabled = true;
            this.cmbPrint0.Location = new System.Drawing.Point(155, 216);
            this.cmbPrint0.Name = "cmbPrint0";
            this.cmbPrint0.Size = new System.Drawing.Size(172, 20);
            this.cmbPrint0.TabIndex = 111;
            this.cmbPrint0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPrint0_KeyPress);
            // 
            // lbPrint1
            // 
            this.lbPrint1.Location = new System.Drawing.Point(4, 250);
            this.lbPrint1.Name = "lbPrint1";
            this.lbPrint1.Size = new System.Drawing.Size(145, 15);
            this.lbPrint1.TabIndex = 115;
            this.lbPrint1.Text = "传菜部名称";
            this.lbPrint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPrint0
            // 
            this.lbPrint0.Location = new System.Drawing.Point(4, 221);
            this.lbPrint0.Name = "lbPrint0";
            this.lbPrint0.Size = new System.Drawing.Size(145, 15);
            this.lbPrint0.TabIndex = 114;
            this.lbPrint0.Text = "后厨打印机名称";
            this.lbPrint0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelivery
            // 
            this.btnDelivery.BackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnDelivery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelivery.FlatAppearance.BorderSize = 0;
            this.btnDelivery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelivery.Location = new System.Drawing.Point(330, 246);
            this.btnDelivery.Name = "btnDelivery";
            this.btnDelivery.Size = new System.Drawing.Size(15, 15);
            this.btnDelivery.TabIndex = 117;
            this.btnDelivery.Tag = "添加打印机";
            this.btnDelivery.UseVisualStyleBackColor = false;
            this.btnDelivery.MouseLeave += new System.EventHandler(this.btnDelivery_MouseLeave);
            this.btnDelivery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDelivery_MouseMove);
            this.btnDelivery.Click += new System.EventHandler(this.btnDelivery_Click);
            // 
            // PlaceS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 326);
            this.Controls.Add(this.btnDelivery);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.cmbPrint1);
            this.Controls.Add(this.cmbPrint0);
            this.Controls.Add(this.lbPrint1);
            this.Controls.Add(this.lbPrint0);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.cmbFront);
            this.Controls.Add(this.lbFront);
            this.Controls.Add(this.cmbConsume);
            this.Controls.Add(this.lbConsume);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.cmbStock);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbStock);
            this.Controls.Add(this.lbID);
            this.Name = "PlaceS";
            this.Text = "部门管理";
            this.Load += new System.EventHandler(this.PlaceS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbConsume;
        private System.Windows.Forms.Label lbConsume;
        private System.Windows.Forms.Label lbOrder;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.ComboBox cmbStock;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbStock;
        private System.Windows.Forms.Label lbID;
        private TortaVo.Common.Controls.NumTextBox txtID;
        private TortaVo.Common.Controls.NumTextBox txtOrder;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.Label lbFront;
        private System.Windows.Forms.ComboBox cmbFront;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cmbPrint1;
        private System.Windows.Forms.ComboBox cmbPrint0;
        private System.Windows.Forms.Label lbPrint1;
        private System.Windows.Forms.Label lbPrint0;
        private System.Windows.Forms.Button btnDelivery;
    }
}
