namespace TortaVo.BackOffice.BaseInfo
{
    partial class PrintM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintM));
            this.gvPrint = new System.Windows.Forms.DataGridView();
            this.PrintName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPrintName = new System.Windows.Forms.TextBox();
            this.lbPrintName = new System.Windows.Forms.Label();
            this.btnNew = new TortaVo.Common.Controls.ImageButton();
            this.btnEdit = new TortaVo.Common.Controls.ImageButton();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // gvPrint
            // 
            this.gvPrint.AllowUserToAddRows = false;
            this.gvPrint.AllowUserToDeleteRows = false;
            this.gvPrint.AllowUserToOrderColumns = true;
            this.gvPrint.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvPrint.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPrint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPrint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrintName,
            this.PrintID,
            this.colAuto});
            this.gvPrint.EnableHeadersVisualStyles = false;
            this.gvPrint.Location = new System.Drawing.Point(12, 12);
            this.gvPrint.MultiSelect = false;
            this.gvPrint.Name = "gvPrint";
            this.gvPrint.ReadOnly = true;
            this.gvPrint.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvPrint.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvPrint.RowTemplate.Height = 23;
            this.gvPrint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPrint.Size = new System.Drawing.Size(222, 289);
            this.gvPrint.TabIndex = 12;
            this.gvPrint.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvPrint_CellMouseClick);
            // 
            // PrintName
            // 
            this.PrintName.DataPropertyName = "PrintName";
            this.PrintName.HeaderText = "打印机名称";
            this.PrintName.Name = "PrintName";
            this.PrintName.ReadOnly = true;
            this.PrintName.Width = 200;
            // 
            // PrintID
            // 
            this.PrintID.DataPropertyName = "PrintID";
            this.PrintID.HeaderText = "PrintID";
            this.PrintID.Name = "PrintID";
            this.PrintID.ReadOnly = true;
            this.PrintID.Visible = false;
            this.PrintID.Width = 5;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // txtPrintName
            // 
            this.txtPrintName.Location = new System.Drawing.Point(335, 33);
            this.txtPrintName.Name = "txtPrintName";
            this.txtPrintName.Size = new System.Drawing.Size(158, 21);
            this.txtPrintName.TabIndex = 29;
            // 
            // lbPrintName
            // 
            this.lbPrintName.Location = new System.Drawing.Point(240, 39);
            this.lbPrintName.Name = "lbPrintName";
            this.lbPrintName.Size = new System.Drawing.Size(89, 15);
            this.lbPrintName.TabIndex = 30;
            this.lbPrintName.Text = "打印机名称";
            this.lbPrintName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNew.BackgroundImage")));
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(263, 85);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(66, 29);
            this.btnNew.TabIndex = 31;
            this.btnNew.Text = "新 建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.Enter += new System.EventHandler(this.btnNew_Enter);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(344, 85);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(66, 29);
            this.btnEdit.TabIndex = 32;
            this.btnEdit.Text = "修 改";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Enter += new System.EventHandler(this.btnEdit_Enter);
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
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Location = new System.Drawing.Point(427, 85);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(66, 29);
            this.btnDel.TabIndex = 33;
            this.btnDel.Text = "删 除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnDel.Enter += new System.EventHandler(this.btnDel_Enter);
            // 
            // PrintM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 315);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.txtPrintName);
            this.Controls.Add(this.lbPrintName);
            this.Controls.Add(this.gvPrint);
            this.Name = "PrintM";
            this.Text = "打印机管理";
            this.Load += new System.EventHandler(this.PrintM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gvPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
        private System.Windows.Forms.TextBox txtPrintName;
        private System.Windows.Forms.Label lbPrintName;
        private TortaVo.Common.Controls.ImageButton btnNew;
        private TortaVo.Common.Controls.ImageButton btnEdit;
        private TortaVo.Common.Controls.ImageButton btnDel;
    }
}
