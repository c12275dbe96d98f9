using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    public class ChangeStateS : TortaVo.Common.Controls.BaseForm
    {
        #region Dispose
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
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChangeStateS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "ChangeStateS";
            this.Text = "餐台状态修改";
            this.ResumeLayout(false);
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        private string id_ = "";

        public ChangeStateS(string id)
        {
            InitializeComponent();

            id_ = id;

        }
    }
}
