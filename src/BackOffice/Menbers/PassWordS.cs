/*
 * Defines a blank Windows Forms window. Its constructor only builds the designer container, the
 * caption and the font scaling, and the form has no controls or handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.BackOffice.Menbers
{
    public class PassWordS : Form
    {
        private System.ComponentModel.IContainer components = null;

        public PassWordS()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on a Dispose() call. A call from the
            // finalizer leaves it alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "PassWordS";
        }

        #endregion
    }
}
