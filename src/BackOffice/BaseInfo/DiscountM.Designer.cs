namespace TortaVo.BackOffice.BaseInfo
{
    partial class DiscountM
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
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.gvDiscount = new System.Windows.Forms.DataGridView();
            this.DiscountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseYn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvRange = new System.Windows.Forms.DataGridView();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RangeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new System.Drawing.Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(200, 70);
            this.tsBtn0.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = TortaVo.Properties.Resources.btnNew00;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建打折方案";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = TortaVo.Properties.Resources.btnEdit00;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改打折方案";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = TortaVo.Properties.Resources.btnDel00;
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除打折方案";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvDiscount
            // 
            this.gvDiscount.AllowUserToAddRows = false;
            this.gvDiscount.AllowUserToDeleteRows = false;
            this.gvDiscount.AllowUserToOrderColumns = true;
            this.gvDiscount.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvDiscount.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvDiscount.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvDiscount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvDiscount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DiscountID,
            this.DiscountName0,
            this.DiscountName1,
            this.DiscountValue,
            this.DiscountFlag,
            this.UseYn,
            this.colAuto});
            this.gvDiscount.EnableHeadersVisualStyles = false;
            this.gvDiscount.Location = new System.Drawing.Point(2, 57);
            this.gvDiscount.MultiSelect = false;
            this.gvDiscount.Name = "gvDiscount";
            this.gvDiscount.ReadOnly = true;
            this.gvDiscount.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvDiscount.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvDiscount.RowTemplate.Height = 23;
            this.gvDiscount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDiscount.Size = new System.Drawing.Size(730, 190);
            this.gvDiscount.TabIndex = 5;
            this.gvDiscount.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvDiscount_CellMouseDoubleClick);
            this.gvDiscount.SelectionChanged += new System.EventHandler(this.gvDiscount_SelectionChanged);
            // 
            // DiscountID
            // 
            this.DiscountID.DataPropertyName = "DiscountID";
            this.DiscountID.HeaderText = "方案代码";
            this.DiscountID.Name = "DiscountID";
            this.DiscountID.ReadOnly = true;
            this.DiscountID.Width = 80;
            // 
            // DiscountName0
            // 
            this.DiscountName0.DataPropertyName = "DiscountName0";
            this.DiscountName0.HeaderText = "方案名称(中)";
            this.DiscountName0.Name = "DiscountName0";
            this.DiscountName0.ReadOnly = true;
            this.DiscountName0.Width = 160;
            // 
            // DiscountName1
            // 
            this.DiscountName1.DataPropertyName = "DiscountName1";
            this.DiscountName1.HeaderText = "方案名称(外)";
            this.DiscountName1.Name = "DiscountName1";
            this.DiscountName1.ReadOnly = true;
            this.DiscountName1.Width = 160;
            // 
            // DiscountValue
            // 
            this.DiscountValue.DataPropertyName = "DiscountValue";
            this.DiscountValue.HeaderText = "折扣率";
            this.DiscountValue.Name = "DiscountValue";
            this.DiscountValue.ReadOnly = true;
            this.DiscountValue.Width = 80;
            // 
            // DiscountFlag
            // 
            this.DiscountFlag.DataPropertyName = "DiscountFlag";
            this.DiscountFlag.HeaderText = "打折方式";
            this.DiscountFlag.Name = "DiscountFlag";
            this.DiscountFlag.ReadOnly = true;
            this.DiscountFlag.Width = 100;
            // 
            // UseYn
            // 
            this.UseYn.DataPropertyName = "UseYn";
            this.UseYn.HeaderText = "使用状态";
            this.UseYn.Name = "UseYn";
            this.UseYn.ReadOnly = true;
            this.UseYn.Width = 80;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // gvRange
            // 
            this.gvRange.AllowUserToAddRows = false;
            this.gvRange.AllowUserToDeleteRows = false;
            this.gvRange.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvRange.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gvRange.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClassID,
            this.ClassName,
            this.RangeValue,
            this.colAuto1});
            this.gvRange.EnableHeadersVisualStyles = false;
            this.gvRange.Location = new System.Drawing.Point(2, 251);
            this.gvRange.MultiSelect = false;
            this.gvRange.Name = "gvRange";
            this.gvRange.RowHeadersVisible = false;
            this.gvRange.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvRange.RowTemplate.Height = 23;
            this.gvRange.Size = new System.Drawing.Size(730, 140);
            this.gvRange.TabIndex = 7;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "分类代码";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Width = 80;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品分类";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 160;
            // 
            // RangeValue
            // 
            this.RangeValue.DataPropertyName = "DiscountValue";
            this.RangeValue.HeaderText = "折扣率";
            this.RangeValue.Name = "RangeValue";
            this.RangeValue.Width = 80;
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
            this.btnSave.Location = new System.Drawing.Point(645, 396);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保  存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DiscountM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(734, 430);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gvRange);
            this.Controls.Add(this.gvDiscount);
            this.Controls.Add(this.tsBtn0);
            this.Name = "DiscountM";
            this.Text = "打折方案管理";
            this.Load += new System.EventHandler(this.DiscountM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsBtn0;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private System.Windows.Forms.DataGridView gvDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseYn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
        private System.Windows.Forms.DataGridView gvRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RangeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto1;
        private TortaVo.Common.Controls.ImageButton btnSave;
    }
}
