namespace TortaVo.BackOffice.StockInfo
{
    partial class AllocationS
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllocationS));
            this.cmbInDepot = new System.Windows.Forms.ComboBox();
            this.lbInDepot = new System.Windows.Forms.Label();
            this.txtManifestID = new System.Windows.Forms.Label();
            this.lbManifestID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.cmbOutDepot = new System.Windows.Forms.ComboBox();
            this.lbOutDepot = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.gvGoods1 = new System.Windows.Forms.DataGridView();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvGoods0 = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAmount = new TortaVo.Common.Controls.NumTextBox();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbInDepot
            // 
            this.cmbInDepot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInDepot.FormattingEnabled = true;
            this.cmbInDepot.Location = new System.Drawing.Point(434, 11);
            this.cmbInDepot.Name = "cmbInDepot";
            this.cmbInDepot.Size = new System.Drawing.Size(119, 20);
            this.cmbInDepot.TabIndex = 108;
            this.cmbInDepot.SelectedIndexChanged += new System.EventHandler(this.cmbInDepot_SelectedIndexChanged);
            // 
            // lbInDepot
            // 
            this.lbInDepot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInDepot.Location = new System.Drawing.Point(363, 11);
            this.lbInDepot.Name = "lbInDepot";
            this.lbInDepot.Size = new System.Drawing.Size(64, 23);
            this.lbInDepot.TabIndex = 107;
            this.lbInDepot.Text = "调入仓库";
            this.lbInDepot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManifestID
            // 
            this.txtManifestID.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtManifestID.ForeColor = System.Drawing.Color.Red;
            this.txtManifestID.Location = new System.Drawing.Point(683, 9);
            this.txtManifestID.Name = "txtManifestID";
            this.txtManifestID.Size = new System.Drawing.Size(101, 19);
            this.txtManifestID.TabIndex = 93;
            this.txtManifestID.Text = "TH20100919001";
            this.txtManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbManifestID
            // 
            this.lbManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbManifestID.ForeColor = System.Drawing.Color.Red;
            this.lbManifestID.Location = new System.Drawing.Point(597, 9);
            this.lbManifestID.Name = "lbManifestID";
            this.lbManifestID.Size = new System.Drawing.Size(87, 19);
            this.lbManifestID.TabIndex = 100;
            this.lbManifestID.Text = "货单编号：";
            this.lbManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(269, 11);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(74, 21);
            this.txtQueryID.TabIndex = 99;
            this.txtQueryID.TextChanged += new System.EventHandler(this.txtQueryID_TextChanged);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(199, 12);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(64, 23);
            this.lbQueryID.TabIndex = 98;
            this.lbQueryID.Text = "编码/简拼";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(434, 40);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(250, 21);
            this.txtRemark.TabIndex = 97;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(387, 38);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(41, 23);
            this.lbRemark.TabIndex = 96;
            this.lbRemark.Text = "备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOutDepot
            // 
            this.cmbOutDepot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutDepot.FormattingEnabled = true;
            this.cmbOutDepot.Location = new System.Drawing.Point(74, 12);
            this.cmbOutDepot.Name = "cmbOutDepot";
            this.cmbOutDepot.Size = new System.Drawing.Size(119, 20);
            this.cmbOutDepot.TabIndex = 95;
            this.cmbOutDepot.SelectedIndexChanged += new System.EventHandler(this.cmbOutDepot_SelectedIndexChanged);
            // 
            // lbOutDepot
            // 
            this.lbOutDepot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOutDepot.Location = new System.Drawing.Point(3, 12);
            this.lbOutDepot.Name = "lbOutDepot";
            this.lbOutDepot.Size = new System.Drawing.Size(64, 23);
            this.lbOutDepot.TabIndex = 94;
            this.lbOutDepot.Text = "调出仓库";
            this.lbOutDepot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(346, 137);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(33, 18);
            this.lbAmount.TabIndex = 104;
            this.lbAmount.Text = "数量";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gvGoods1
            // 
            this.gvGoods1.AllowUserToAddRows = false;
            this.gvGoods1.AllowUserToDeleteRows = false;
            this.gvGoods1.AllowUserToOrderColumns = true;
            this.gvGoods1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsID,
            this.GoodsName,
            this.Amount,
            this.dataGridViewTextBoxColumn5});
            this.gvGoods1.EnableHeadersVisualStyles = false;
            this.gvGoods1.Location = new System.Drawing.Point(434, 69);
            this.gvGoods1.MultiSelect = false;
            this.gvGoods1.Name = "gvGoods1";
            this.gvGoods1.ReadOnly = true;
            this.gvGoods1.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods1.RowTemplate.Height = 23;
            this.gvGoods1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods1.Size = new System.Drawing.Size(342, 419);
            this.gvGoods1.TabIndex = 110;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Width = 70;
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 180;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 70;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // gvGoods0
            // 
            this.gvGoods0.AllowUserToAddRows = false;
            this.gvGoods0.AllowUserToDeleteRows = false;
            this.gvGoods0.AllowUserToOrderColumns = true;
            this.gvGoods0.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods0.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvGoods0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.Stock,
            this.dataGridViewTextBoxColumn6});
            this.gvGoods0.EnableHeadersVisualStyles = false;
            this.gvGoods0.Location = new System.Drawing.Point(7, 40);
            this.gvGoods0.MultiSelect = false;
            this.gvGoods0.Name = "gvGoods0";
            this.gvGoods0.ReadOnly = true;
            this.gvGoods0.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods0.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvGoods0.RowTemplate.Height = 23;
            this.gvGoods0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods0.Size = new System.Drawing.Size(337, 448);
            this.gvGoods0.TabIndex = 109;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID.DefaultCellStyle = dataGridViewCellStyle5;
            this.MenuID.HeaderText = "编码";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 70;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 160;
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            this.Stock.HeaderText = "库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 70;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(380, 134);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(47, 21);
            this.txtAmount.TabIndex = 111;
            this.txtAmount.Text = "1";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.Red;
            this.btnDel.Location = new System.Drawing.Point(348, 239);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 114;
            this.btnDel.Text = "< 删除 <";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(348, 171);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 113;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            this.btnSave.Location = new System.Drawing.Point(690, 35);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 112;
            this.btnSave.Text = "调拨确认";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AllocationS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 496);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.gvGoods1);
            this.Controls.Add(this.gvGoods0);
            this.Controls.Add(this.cmbInDepot);
            this.Controls.Add(this.lbInDepot);
            this.Controls.Add(this.txtManifestID);
            this.Controls.Add(this.lbManifestID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.cmbOutDepot);
            this.Controls.Add(this.lbOutDepot);
            this.Controls.Add(this.lbAmount);
            this.Name = "AllocationS";
            this.Text = "调拨管理";
            this.Load += new System.EventHandler(this.AllocationS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cmbInDepot;
        private System.Windows.Forms.Label lbInDepot;
        private System.Windows.Forms.Label txtManifestID;
        private System.Windows.Forms.Label lbManifestID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.ComboBox cmbOutDepot;
        private System.Windows.Forms.Label lbOutDepot;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.DataGridView gvGoods1;
        private System.Windows.Forms.DataGridView gvGoods0;
        private TortaVo.Common.Controls.NumTextBox txtAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private TortaVo.Common.Controls.ImageButton btnSave;
    }
}
