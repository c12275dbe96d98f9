namespace TortaVo.BackOffice.BaseInfo
{
    partial class AddMoreS
    {
        #region Windows Form Designer generated code

        private System.Windows.Forms.CheckedListBox chkMore;
        private TortaVo.Common.Controls.ImageButton btnSave;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddMoreS));
            this.chkMore = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // chkMore
            // 
            this.chkMore.CheckOnClick = true;
            this.chkMore.FormattingEnabled = true;
            this.chkMore.HorizontalScrollbar = true;
            this.chkMore.Location = new System.Drawing.Point(7, 7);
            this.chkMore.MultiColumn = true;
            this.chkMore.Name = "chkMore";
            this.chkMore.Size = new System.Drawing.Size(450, 164);
            this.chkMore.TabIndex = 1;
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
            this.btnSave.Location = new System.Drawing.Point(372, 186);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 29);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AddMoreS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 225);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkMore);
            this.Name = "AddMoreS";
            this.Text = "设定备注信息";
            this.Load += new System.EventHandler(this.AddMoreS_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
