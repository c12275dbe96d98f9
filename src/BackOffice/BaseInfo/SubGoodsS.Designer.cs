namespace TortaVo.BackOffice.BaseInfo
{
    partial class SubGoodsS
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbMenu = new System.Windows.Forms.Label();
            this.txtMenu = new System.Windows.Forms.TextBox();
            this.lbSubCode = new System.Windows.Forms.Label();
            this.txtSubID = new System.Windows.Forms.TextBox();
            this.gvShow = new System.Windows.Forms.DataGridView();
            this.MenuID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbNum = new System.Windows.Forms.Label();
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.gvSubMenu = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
            this.SuspendLayout();
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            // 
            // lbMenu
            // 
            this.lbMenu.Location = new System.Drawing.Point(3, 15);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(90, 15);
            this.lbMenu.TabIndex = 0;
            this.lbMenu.Text = "商品名称";
            this.lbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMenu
            // 
            this.txtMenu.Location = new System.Drawing.Point(99, 12);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new System.Drawing.Size(243, 21);
            this.txtMenu.TabIndex = 1;
            this.txtMenu.ReadOnly = true;
            // 
            // lbSubCode
            // 
            this.lbSubCode.Location = new System.Drawing.Point(3, 45);
            this.lbSubCode.Name = "lbSubCode";
            this.lbSubCode.Size = new System.Drawing.Size(90, 15);
            this.lbSubCode.TabIndex = 2;
            this.lbSubCode.Text = "配料代码";
            this.lbSubCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSubID
            // 
            this.txtSubID.Location = new System.Drawing.Point(99, 42);
            this.txtSubID.Name = "txtSubID";
            this.txtSubID.Size = new System.Drawing.Size(243, 21);
            this.txtSubID.TabIndex = 3;
            this.txtSubID.TextChanged += new System.EventHandler(this.txtSubID_TextChanged);
            // 
            // gvShow
            // 
            this.gvShow.AllowUserToAddRows = false;
            this.gvShow.AllowUserToDeleteRows = false;
            this.gvShow.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gvShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID0,
            this.MenuName0,
            this.UnitName0,
            this.colAuto0});
            this.gvShow.EnableHeadersVisualStyles = false;
            this.gvShow.Location = new System.Drawing.Point(12, 72);
            this.gvShow.MultiSelect = false;
            this.gvShow.Name = "gvShow";
            this.gvShow.ReadOnly = true;
            this.gvShow.RowHeadersVisible = false;
            this.gvShow.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvShow.RowTemplate.Height = 23;
            this.gvShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvShow.Size = new System.Drawing.Size(330, 300);
            this.gvShow.TabIndex = 4;
            this.gvShow.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShow_CellMouseDoubleClick);
            // 
            // MenuID0
            // 
            this.MenuID0.DataPropertyName = "MenuID0";
            this.MenuID0.HeaderText = "代码";
            this.MenuID0.Name = "MenuID0";
            this.MenuID0.ReadOnly = true;
            this.MenuID0.Width = 70;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.Width = 150;
            // 
            // UnitName0
            // 
            this.UnitName0.DataPropertyName = "UnitName0";
            this.UnitName0.HeaderText = "单位";
            this.UnitName0.Name = "UnitName0";
            this.UnitName0.ReadOnly = true;
            this.UnitName0.Width = 60;
            // 
            // colAuto0
            // 
            this.colAuto0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto0.HeaderText = "";
            this.colAuto0.Name = "colAuto0";
            this.colAuto0.ReadOnly = true;
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(3, 385);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(90, 15);
            this.lbNum.TabIndex = 5;
            this.lbNum.Text = "数量";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(99, 382);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(60, 21);
            this.txtNum.TabIndex = 6;
            this.txtNum.Text = "1";
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(172, 378);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 29);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "添  加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(262, 378);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 29);
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "删  除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvSubMenu
            // 
            this.gvSubMenu.AllowUserToAddRows = false;
            this.gvSubMenu.AllowUserToDeleteRows = false;
            this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.Nums,
            this.SubUnit,
            this.GoodsID,
            this.colAuto1});
            this.gvSubMenu.EnableHeadersVisualStyles = false;
            this.gvSubMenu.Location = new System.Drawing.Point(360, 72);
            this.gvSubMenu.MultiSelect = false;
            this.gvSubMenu.Name = "gvSubMenu";
            this.gvSubMenu.ReadOnly = true;
            this.gvSubMenu.RowHeadersVisible = false;
            this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvSubMenu.RowTemplate.Height = 23;
            this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSubMenu.Size = new System.Drawing.Size(330, 300);
            this.gvSubMenu.TabIndex = 9;
            this.gvSubMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSubMenu_CellMouseDoubleClick);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "配料名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 150;
            // 
            // Nums
            // 
            this.Nums.DataPropertyName = "Nums";
            this.Nums.HeaderText = "数量";
            this.Nums.Name = "Nums";
            this.Nums.ReadOnly = true;
            this.Nums.Width = 70;
            // 
            // SubUnit
            // 
            this.SubUnit.DataPropertyName = "SubUnit";
            this.SubUnit.HeaderText = "单位";
            this.SubUnit.Name = "SubUnit";
            this.SubUnit.ReadOnly = true;
            this.SubUnit.Width = 60;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Visible = false;
            // 
            // colAuto1
            // 
            this.colAuto1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto1.HeaderText = "";
            this.colAuto1.Name = "colAuto1";
            this.colAuto1.ReadOnly = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(603, 378);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "保  存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SubGoodsS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 420);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gvSubMenu);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.gvShow);
            this.Controls.Add(this.txtSubID);
            this.Controls.Add(this.lbSubCode);
            this.Controls.Add(this.txtMenu);
            this.Controls.Add(this.lbMenu);
            this.Name = "SubGoodsS";
            this.Text = "编辑商品配料";
            this.Load += new System.EventHandler(this.SubGoodsS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbMenu;
        private System.Windows.Forms.TextBox txtMenu;
        private System.Windows.Forms.Label lbSubCode;
        private System.Windows.Forms.TextBox txtSubID;
        private System.Windows.Forms.DataGridView gvShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto0;
        private System.Windows.Forms.Label lbNum;
        private TortaVo.Common.Controls.NumTextBox txtNum;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private System.Windows.Forms.DataGridView gvSubMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto1;
        private TortaVo.Common.Controls.ImageButton btnSave;
    }
}
