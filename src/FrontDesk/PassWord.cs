/*
 * Sets a new password for the user whose UserID is ParamInfo.USER_ID. Both masked boxes must be
 * non-blank and equal before the TBUserInfo row is updated. Pressing Enter in the first box moves
 * focus to the second, and Enter there moves it to the OK button.
 */
namespace TortaVo.FrontDesk
{
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class PassWord : BaseForm
    {
        private ImageButton btnOK;
        private IContainer components = null;
        private Label lbPW1;
        private Label lbPW2;
        private TextBox txtPW1;
        private TextBox txtPW2;

        public PassWord()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The blank checks trim the text, but the match and the stored value use the raw
                // text. So "ab " is saved with its trailing space, and "ab " does not match "ab".
                if (this.txtPW1.Text.Trim() == "")
                {
                    base.ShowMessge(1, "请输入新密码！");
                    this.txtPW1.Focus();
                }
                else if (this.txtPW2.Text.Trim() == "")
                {
                    base.ShowMessge(1, "请输入确认密码！");
                    this.txtPW2.Focus();
                }
                else if (this.txtPW1.Text != this.txtPW2.Text)
                {
                    // A mismatch sends focus back to the first box and leaves both entries as
                    // typed.
                    base.ShowMessge(1, "新密码和确认密码不一致！");
                    this.txtPW1.Focus();
                }
                else
                {
                    // Quotes in the new password are doubled for the SQL literal. USER_ID is
                    // inserted as is.
                    this.b = "UPDATE TBUserInfo SET PassWord='" + this.txtPW1.Text.Replace("'", "''") + "' WHERE UserID='" + ParamInfo.USER_ID + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                    base.ShowMessge(1, "密码修改成功！");
                }
            }
            catch (Exception exception)
            {
                // Shows only the exception message, with no caption or icon.
                MessageBox.Show(exception.Message);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PassWord));
            this.txtPW1 = new TextBox();
            this.lbPW1 = new Label();
            this.txtPW2 = new TextBox();
            this.lbPW2 = new Label();
            this.btnOK = new ImageButton();
            base.SuspendLayout();
            this.txtPW1.Location = new Point(0x53, 12);
            this.txtPW1.Name = "txtPW1";
            this.txtPW1.PasswordChar = '*';
            this.txtPW1.Size = new Size(0x9b, 0x15);
            this.txtPW1.TabIndex = 0x9a;
            this.txtPW1.KeyPress += new KeyPressEventHandler(this.txtPW1_KeyPress);
            this.lbPW1.BackColor = Color.Transparent;
            this.lbPW1.Location = new Point(-3, 9);
            this.lbPW1.Name = "lbPW1";
            this.lbPW1.Size = new Size(80, 0x18);
            this.lbPW1.TabIndex = 0x9b;
            this.lbPW1.Text = "新密码";
            this.lbPW1.TextAlign = ContentAlignment.MiddleRight;
            this.txtPW2.Location = new Point(0x53, 0x36);
            this.txtPW2.Name = "txtPW2";
            this.txtPW2.PasswordChar = '*';
            this.txtPW2.Size = new Size(0x9b, 0x15);
            this.txtPW2.TabIndex = 0x9c;
            this.txtPW2.KeyPress += new KeyPressEventHandler(this.txtPW2_KeyPress);
            this.lbPW2.BackColor = Color.Transparent;
            this.lbPW2.Location = new Point(-3, 0x33);
            this.lbPW2.Name = "lbPW2";
            this.lbPW2.Size = new Size(80, 0x18);
            this.lbPW2.TabIndex = 0x9d;
            this.lbPW2.Text = "确认密码";
            this.lbPW2.TextAlign = ContentAlignment.MiddleRight;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImage = (Image) manager.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(150, 0x69);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x58, 0x1d);
            this.btnOK.TabIndex = 0x9e;
            this.btnOK.Text = "修改密码";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x121, 0x99);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.txtPW2);
            base.Controls.Add(this.lbPW2);
            base.Controls.Add(this.txtPW1);
            base.Controls.Add(this.lbPW1);
            base.Name = "PassWord";
            this.Text = "密码管理";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void txtPW1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPW2.Select();
            }
        }

        /// <summary>
        /// Select only moves focus to the button; it does not click it.
        /// </summary>
        private void txtPW2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOK.Select();
            }
        }
    }
}
