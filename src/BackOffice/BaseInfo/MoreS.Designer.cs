namespace TortaVo.BackOffice.BaseInfo
{
    partial class MoreS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoreS));
            this.cmbRemarkType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // cmbRemarkType
            // 
            this.cmbRemarkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemarkType.FormattingEnabled = true;
            this.cmbRemarkType.Location = new System.Drawing.Point(154, 11);
            this.cmbRemarkType.Name = "cmbRemarkType";
            this.cmbRemarkType.Size = new System.Drawing.Size(174, 20);
            this.cmbRemarkType.TabIndex = 28;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(3, 15);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(145, 15);
            this.lbType.TabIndex = 27;
            this.lbType.Text = "备注区分";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(155, 93);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(329, 21);
            this.txtName1.TabIndex = 26;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(155, 53);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(329, 21);
            this.txtName0.TabIndex = 25;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(3, 99);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 24;
            this.lbName1.Text = "备注名称(韩)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 60);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 23;
            this.lbName0.Text = "备注名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(397, 138);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "确  定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MoreS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(507, 179);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbRemarkType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "MoreS";
            this.Text = "点/退单备注集";
            this.Load += new System.EventHandler(this.MoreS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox cmbRemarkType;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbName0;
        private Common.Controls.ImageButton btnSave;

    }
}
