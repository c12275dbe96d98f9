/*
 * A flat button drawn by a stretched background image. The image swaps to btnBK2 on mouse move and
 * btnBK3 on press, and back to btnBK1 on leave.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

namespace TortaVo.Common.Controls
{
    public class ImageButton : Button
    {
        private System.ComponentModel.IContainer components = null;

        private static readonly System.Drawing.Image hoverImage = global::TortaVo.Properties.Resources.btnBK2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        public ImageButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Transparent FlatAppearance colors stop the flat style tinting over the image.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::TortaVo.Properties.Resources.btnBK1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(69, 29);
            this.UseVisualStyleBackColor = false;
            this.MouseLeave += new System.EventHandler(this.ImageButton_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseDown);
            this.ResumeLayout(false);

        }

        private void ImageButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None && this.BackgroundImage != hoverImage)
                this.BackgroundImage = hoverImage;
        }

        private void ImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = global::TortaVo.Properties.Resources.btnBK3;
        }

        private void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = global::TortaVo.Properties.Resources.btnBK1;
        }

    }
}
