using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.Talretec
{
    /// <summary>
    /// 发布招聘
    /// </summary>
    public class JopM : BaseForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JopM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 140);
            this.Name = "JopM";
            this.Text = "发布招聘";
            this.ResumeLayout(false);

        }

        #endregion

        public JopM()
        {
            InitializeComponent();
        }
    }
}
