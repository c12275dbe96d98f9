using System.Windows.Forms;
namespace TortaVo.BackOffice.BaseInfo
{
    partial class ClassM : TortaVo.Common.Controls.BaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassM));
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.gvClass = new System.Windows.Forms.DataGridView();
            this.ClassName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbClass0 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvClass)).BeginInit();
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
            this.tsBtn0.TabIndex = 1;
            // 
            // gvClass
            // 
            this.gvClass.AllowUserToAddRows = false;
            this.gvClass.AllowUserToDeleteRows = false;
            this.gvClass.AllowUserToOrderColumns = true;
            this.gvClass.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvClass.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvClass.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvClass.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvClass.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClassName0,
            this.ClassName1,
            this.ClassID,
            this.Flag,
            this.colAuto});
            this.gvClass.EnableHeadersVisualStyles = false;
            this.gvClass.Location = new System.Drawing.Point(2, 60);
            this.gvClass.MultiSelect = false;
            this.gvClass.Name = "gvClass";
            this.gvClass.ReadOnly = true;
            this.gvClass.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvClass.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvClass.RowTemplate.Height = 23;
            this.gvClass.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvClass.Size = new System.Drawing.Size(526, 369);
            this.gvClass.TabIndex = 12;
            this.gvClass.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvClass_CellMouseClick);
            this.gvClass.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvClass_CellMouseDoubleClick);
            // 
            // ClassName0
            // 
            this.ClassName0.DataPropertyName = "ClassName0";
            this.ClassName0.HeaderText = "分类名称(中)";
            this.ClassName0.Name = "ClassName0";
            this.ClassName0.ReadOnly = true;
            this.ClassName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClassName0.Width = 250;
            // 
            // ClassName1
            // 
            this.ClassName1.DataPropertyName = "ClassName1";
            this.ClassName1.HeaderText = "分类名称(外)";
            this.ClassName1.Name = "ClassName1";
            this.ClassName1.ReadOnly = true;
            this.ClassName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClassName1.Width = 250;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClassID.Visible = false;
            this.ClassID.Width = 5;
            // 
            // Flag
            // 
            this.Flag.DataPropertyName = "Flag";
            this.Flag.HeaderText = "Flag";
            this.Flag.Name = "Flag";
            this.Flag.ReadOnly = true;
            this.Flag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Flag.Visible = false;
            this.Flag.Width = 5;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // lbClass0
            // 
            this.lbClass0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbClass0.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbClass0.Location = new System.Drawing.Point(204, 42);
            this.lbClass0.Name = "lbClass0";
            this.lbClass0.Size = new System.Drawing.Size(324, 15);
            this.lbClass0.TabIndex = 13;
            this.lbClass0.Text = "商品大类：";
            this.lbClass0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnAdd.Text = "新建商品类";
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
            this.btnEdit.Text = "修改商品类";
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
            this.btnDel.Text = "删除商品类";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // ClassM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 433);
            this.Controls.Add(this.lbClass0);
            this.Controls.Add(this.gvClass);
            this.Controls.Add(this.tsBtn0);
            this.Name = "ClassM";
            this.Text = "商品类别管理";
            this.Load += new System.EventHandler(this.ClassM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvClass)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsBtn0;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private System.Windows.Forms.DataGridView gvClass;
        private System.Windows.Forms.Label lbClass0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
    }
}
