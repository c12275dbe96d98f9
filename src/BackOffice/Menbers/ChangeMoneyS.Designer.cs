using TortaVo.Common.Controls;
namespace TortaVo.BackOffice.Menbers
{
    partial class ChangeMoneyS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeMoneyS));
            this.txtInCardID = new System.Windows.Forms.TextBox();
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.lbInAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.Label();
            this.lbInCardID = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbPassWord = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.txtMenberID = new System.Windows.Forms.Label();
            this.lbMenberID = new System.Windows.Forms.Label();
            this.lbCardID = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.txtInAmount = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.imageButton1 = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // txtInCardID
            // 
            this.txtInCardID.Location = new System.Drawing.Point(152, 174);
            this.txtInCardID.Name = "txtInCardID";
            this.txtInCardID.Size = new System.Drawing.Size(216, 21);
            this.txtInCardID.TabIndex = 145;
            this.txtInCardID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInCardID_KeyPress);
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new System.Drawing.Point(152, 99);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(115, 21);
            this.txtPassWord.TabIndex = 144;
            this.txtPassWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassWord_KeyPress);
            // 
            // lbInAmount
            // 
            this.lbInAmount.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lbInAmount.Location = new System.Drawing.Point(1, 210);
            this.lbInAmount.Name = "lbInAmount";
            this.lbInAmount.Size = new System.Drawing.Size(145, 15);
            this.lbInAmount.TabIndex = 143;
            this.lbInAmount.Text = "转入金额";
            this.lbInAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Location = new System.Drawing.Point(152, 132);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(216, 21);
            this.txtAmount.TabIndex = 141;
            this.txtAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInCardID
            // 
            this.lbInCardID.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lbInCardID.Location = new System.Drawing.Point(1, 180);
            this.lbInCardID.Name = "lbInCardID";
            this.lbInCardID.Size = new System.Drawing.Size(145, 15);
            this.lbInCardID.TabIndex = 140;
            this.lbInCardID.Text = "转入会员卡号";
            this.lbInCardID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(1, 135);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(145, 15);
            this.lbAmount.TabIndex = 139;
            this.lbAmount.Text = "转出会员卡余额";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPassWord
            // 
            this.lbPassWord.Location = new System.Drawing.Point(1, 105);
            this.lbPassWord.Name = "lbPassWord";
            this.lbPassWord.Size = new System.Drawing.Size(145, 15);
            this.lbPassWord.TabIndex = 138;
            this.lbPassWord.Text = "转出会员卡密码";
            this.lbPassWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardID
            // 
            this.txtCardID.BackColor = System.Drawing.Color.White;
            this.txtCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardID.Location = new System.Drawing.Point(152, 69);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new System.Drawing.Size(216, 21);
            this.txtCardID.TabIndex = 137;
            this.txtCardID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(152, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(216, 21);
            this.txtName.TabIndex = 136;
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMenberID
            // 
            this.txtMenberID.BackColor = System.Drawing.Color.White;
            this.txtMenberID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMenberID.Location = new System.Drawing.Point(152, 9);
            this.txtMenberID.Name = "txtMenberID";
            this.txtMenberID.Size = new System.Drawing.Size(216, 21);
            this.txtMenberID.TabIndex = 135;
            this.txtMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMenberID
            // 
            this.lbMenberID.Location = new System.Drawing.Point(1, 15);
            this.lbMenberID.Name = "lbMenberID";
            this.lbMenberID.Size = new System.Drawing.Size(145, 15);
            this.lbMenberID.TabIndex = 134;
            this.lbMenberID.Text = "转出会员编号";
            this.lbMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCardID
            // 
            this.lbCardID.Location = new System.Drawing.Point(1, 75);
            this.lbCardID.Name = "lbCardID";
            this.lbCardID.Size = new System.Drawing.Size(145, 15);
            this.lbCardID.TabIndex = 133;
            this.lbCardID.Text = "转出会员卡号";
            this.lbCardID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(1, 45);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(145, 15);
            this.lbName.TabIndex = 132;
            this.lbName.Text = "转出会员名称";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInAmount
            // 
            this.txtInAmount.Location = new System.Drawing.Point(152, 203);
            this.txtInAmount.Name = "txtInAmount";
            this.txtInAmount.Size = new System.Drawing.Size(216, 21);
            this.txtInAmount.TabIndex = 146;
            this.txtInAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInAmount_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(281, 244);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 148;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = System.Drawing.Color.Transparent;
            this.imageButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.BackgroundImage")));
            this.imageButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageButton1.FlatAppearance.BorderSize = 0;
            this.imageButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.imageButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.imageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageButton1.ForeColor = System.Drawing.Color.White;
            this.imageButton1.Location = new System.Drawing.Point(281, 98);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(87, 22);
            this.imageButton1.TabIndex = 149;
            this.imageButton1.Text = "验证密码";
            this.imageButton1.UseVisualStyleBackColor = true;
            this.imageButton1.Click += new System.EventHandler(this.btnPassWord_Click);
            // 
            // ChangeMoneyS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 303);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtInAmount);
            this.Controls.Add(this.txtInCardID);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.lbInAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lbInCardID);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.lbPassWord);
            this.Controls.Add(this.txtCardID);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtMenberID);
            this.Controls.Add(this.lbMenberID);
            this.Controls.Add(this.lbCardID);
            this.Controls.Add(this.lbName);
            this.Name = "ChangeMoneyS";
            this.Text = "会员转账管理";
            this.Load += new System.EventHandler(this.ChangeMoneyS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtInCardID;
        private System.Windows.Forms.TextBox txtPassWord;
        private System.Windows.Forms.Label lbInAmount;
        private System.Windows.Forms.Label txtAmount;
        private System.Windows.Forms.Label lbInCardID;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label lbPassWord;
        private System.Windows.Forms.Label txtCardID;
        private System.Windows.Forms.Label txtName;
        private System.Windows.Forms.Label txtMenberID;
        private System.Windows.Forms.Label lbMenberID;
        private System.Windows.Forms.Label lbCardID;
        private System.Windows.Forms.Label lbName;
        private NumTextBox txtInAmount;
        private ImageButton btnSave;
        private ImageButton imageButton1;

    }
}
