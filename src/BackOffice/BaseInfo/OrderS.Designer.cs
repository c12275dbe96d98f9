namespace TortaVo.BackOffice.BaseInfo
{
    partial class OrderS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string id_ = "";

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderS));
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.dtpStrTime = new System.Windows.Forms.DateTimePicker();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbStrTime = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // txtName1
            // 
            this.txtName1.AcceptsTab = true;
            this.txtName1.Location = new System.Drawing.Point(152, 39);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(173, 21);
            this.txtName1.TabIndex = 43;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(1, 45);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 42;
            this.lbName1.Text = "市别名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStrTime
            // 
            this.dtpStrTime.CustomFormat = "HH:mm";
            this.dtpStrTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStrTime.Location = new System.Drawing.Point(152, 69);
            this.dtpStrTime.Name = "dtpStrTime";
            this.dtpStrTime.ShowUpDown = true;
            this.dtpStrTime.Size = new System.Drawing.Size(173, 21);
            this.dtpStrTime.TabIndex = 41;
            this.dtpStrTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpStrTime_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.AcceptsTab = true;
            this.txtName0.Location = new System.Drawing.Point(152, 9);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 40;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbStrTime
            // 
            this.lbStrTime.Location = new System.Drawing.Point(1, 75);
            this.lbStrTime.Name = "lbStrTime";
            this.lbStrTime.Size = new System.Drawing.Size(145, 15);
            this.lbStrTime.TabIndex = 39;
            this.lbStrTime.Text = "开始时间";
            this.lbStrTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(1, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 38;
            this.lbName0.Text = "市别名称(中)";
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
            this.btnSave.Location = new System.Drawing.Point(238, 113);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 44;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // OrderS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 156);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.dtpStrTime);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbStrTime);
            this.Controls.Add(this.lbName0);
            this.Name = "OrderS";
            this.Text = "市别管理";
            this.Load += new System.EventHandler(this.OrderS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.DateTimePicker dtpStrTime;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbStrTime;
        private System.Windows.Forms.Label lbName0;
        private TortaVo.Common.Controls.ImageButton btnSave;
    }
}
