namespace TortaVo.BackOffice.BaseInfo
{
    partial class MoreM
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoreM));
            this.label1 = new System.Windows.Forms.Label();
            this.gvMore = new System.Windows.Forms.DataGridView();
            this.RemarkID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarkType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarkName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarkName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvMore)).BeginInit();
            this.tsBtn0.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 2);
            this.label1.TabIndex = 1;
            // 
            // gvMore
            // 
            this.gvMore.AllowUserToAddRows = false;
            this.gvMore.AllowUserToDeleteRows = false;
            this.gvMore.AllowUserToOrderColumns = true;
            this.gvMore.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMore.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMore.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.gvMore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RemarkID,
            this.RemarkType,
            this.RemarkName0,
            this.RemarkName1,
            this.colAuto});
            this.gvMore.EnableHeadersVisualStyles = false;
            this.gvMore.Location = new System.Drawing.Point(2, 60);
            this.gvMore.MultiSelect = false;
            this.gvMore.Name = "gvMore";
            this.gvMore.ReadOnly = true;
            this.gvMore.RowHeadersVisible = false;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMore.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.gvMore.RowTemplate.Height = 23;
            this.gvMore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMore.Size = new System.Drawing.Size(832, 373);
            this.gvMore.TabIndex = 11;
            this.gvMore.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMore_CellMouseDoubleClick);
            // 
            // RemarkID
            // 
            this.RemarkID.DataPropertyName = "RemarkID";
            this.RemarkID.HeaderText = "备注代码";
            this.RemarkID.Name = "RemarkID";
            this.RemarkID.ReadOnly = true;
            // 
            // RemarkType
            // 
            this.RemarkType.DataPropertyName = "RemarkType";
            this.RemarkType.HeaderText = "备注区分";
            this.RemarkType.Name = "RemarkType";
            this.RemarkType.ReadOnly = true;
            // 
            // RemarkName0
            // 
            this.RemarkName0.DataPropertyName = "RemarkName0";
            this.RemarkName0.HeaderText = "备注名称(中)";
            this.RemarkName0.Name = "RemarkName0";
            this.RemarkName0.ReadOnly = true;
            this.RemarkName0.Width = 300;
            // 
            // RemarkName1
            // 
            this.RemarkName1.DataPropertyName = "RemarkName1";
            this.RemarkName1.HeaderText = "备注名称(外)";
            this.RemarkName1.Name = "RemarkName1";
            this.RemarkName1.ReadOnly = true;
            this.RemarkName1.Width = 300;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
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
            this.tsBtn0.TabIndex = 12;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改备注";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除备注";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // MoreM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(836, 434);
            this.Controls.Add(this.gvMore);
            this.Controls.Add(this.tsBtn0);
            this.Controls.Add(this.label1);
            this.Name = "MoreM";
            this.Text = "示例餐饮管理系统";
            this.Load += new System.EventHandler(this.MoreM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvMore)).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvMore;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
        private System.Windows.Forms.ToolStrip tsBtn0;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;


    }
}
