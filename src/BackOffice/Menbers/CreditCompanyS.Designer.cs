using TortaVo.Common.Function;
using System;
using System.Windows.Forms;

namespace TortaVo.BackOffice.Menbers
{
    partial class CreditCompanyS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditCompanyS));
            this.txtCompanyID = new System.Windows.Forms.Label();
            this.lbCompanyID = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.lbTel = new System.Windows.Forms.Label();
            this.txtContact0 = new System.Windows.Forms.TextBox();
            this.lbContact0 = new System.Windows.Forms.Label();
            this.txtContact1 = new System.Windows.Forms.TextBox();
            this.lbContact1 = new System.Windows.Forms.Label();
            this.lbMaxMoney = new System.Windows.Forms.Label();
            this.txtHandPhone = new System.Windows.Forms.TextBox();
            this.lbHandPhone = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.cmbIsUse = new System.Windows.Forms.ComboBox();
            this.lbIsUse = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtMaxMoney = new TortaVo.Common.Controls.NumTextBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtCompanyID
            // 
            this.txtCompanyID.BackColor = System.Drawing.Color.White;
            this.txtCompanyID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyID.Location = new System.Drawing.Point(152, 9);
            this.txtCompanyID.Name = "txtCompanyID";
            this.txtCompanyID.Size = new System.Drawing.Size(172, 21);
            this.txtCompanyID.TabIndex = 87;
            this.txtCompanyID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCompanyID
            // 
            this.lbCompanyID.Location = new System.Drawing.Point(1, 15);
            this.lbCompanyID.Name = "lbCompanyID";
            this.lbCompanyID.Size = new System.Drawing.Size(145, 15);
            this.lbCompanyID.TabIndex = 86;
            this.lbCompanyID.Text = "单位编号";
            this.lbCompanyID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(152, 69);
            this.txtName1.MaxLength = 20;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(338, 21);
            this.txtName1.TabIndex = 2;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(152, 39);
            this.txtName0.MaxLength = 20;
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(338, 21);
            this.txtName0.TabIndex = 1;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(1, 75);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 85;
            this.lbName1.Text = "单位名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(1, 45);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 84;
            this.lbName0.Text = "单位名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(152, 99);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(172, 21);
            this.txtQueryID.TabIndex = 3;
            this.txtQueryID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQueryID_KeyPress);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(1, 105);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(145, 15);
            this.lbQueryID.TabIndex = 89;
            this.lbQueryID.Text = "拼音码";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(152, 129);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(172, 21);
            this.txtTel.TabIndex = 4;
            this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTel_KeyPress);
            // 
            // lbTel
            // 
            this.lbTel.Location = new System.Drawing.Point(1, 135);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(145, 15);
            this.lbTel.TabIndex = 91;
            this.lbTel.Text = "电话";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtContact0
            // 
            this.txtContact0.Location = new System.Drawing.Point(152, 159);
            this.txtContact0.Name = "txtContact0";
            this.txtContact0.Size = new System.Drawing.Size(172, 21);
            this.txtContact0.TabIndex = 5;
            this.txtContact0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContact0_KeyPress);
            // 
            // lbContact0
            // 
            this.lbContact0.Location = new System.Drawing.Point(1, 165);
            this.lbContact0.Name = "lbContact0";
            this.lbContact0.Size = new System.Drawing.Size(145, 15);
            this.lbContact0.TabIndex = 93;
            this.lbContact0.Text = "联系人(中)";
            this.lbContact0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtContact1
            // 
            this.txtContact1.Location = new System.Drawing.Point(152, 189);
            this.txtContact1.Name = "txtContact1";
            this.txtContact1.Size = new System.Drawing.Size(172, 21);
            this.txtContact1.TabIndex = 6;
            this.txtContact1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContact1_KeyPress);
            // 
            // lbContact1
            // 
            this.lbContact1.Location = new System.Drawing.Point(1, 195);
            this.lbContact1.Name = "lbContact1";
            this.lbContact1.Size = new System.Drawing.Size(145, 15);
            this.lbContact1.TabIndex = 95;
            this.lbContact1.Text = "联系人(外)";
            this.lbContact1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMaxMoney
            // 
            this.lbMaxMoney.Location = new System.Drawing.Point(1, 225);
            this.lbMaxMoney.Name = "lbMaxMoney";
            this.lbMaxMoney.Size = new System.Drawing.Size(145, 15);
            this.lbMaxMoney.TabIndex = 97;
            this.lbMaxMoney.Text = "最大挂账金额";
            this.lbMaxMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHandPhone
            // 
            this.txtHandPhone.Location = new System.Drawing.Point(152, 249);
            this.txtHandPhone.Name = "txtHandPhone";
            this.txtHandPhone.Size = new System.Drawing.Size(172, 21);
            this.txtHandPhone.TabIndex = 8;
            this.txtHandPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHandPhone_KeyPress);
            // 
            // lbHandPhone
            // 
            this.lbHandPhone.Location = new System.Drawing.Point(1, 255);
            this.lbHandPhone.Name = "lbHandPhone";
            this.lbHandPhone.Size = new System.Drawing.Size(145, 15);
            this.lbHandPhone.TabIndex = 99;
            this.lbHandPhone.Text = "手机";
            this.lbHandPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(152, 279);
            this.txtAddress.MaxLength = 20;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(338, 21);
            this.txtAddress.TabIndex = 9;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lbAddress
            // 
            this.lbAddress.Location = new System.Drawing.Point(1, 285);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(145, 15);
            this.lbAddress.TabIndex = 101;
            this.lbAddress.Text = "地址";
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsUse
            // 
            this.cmbIsUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsUse.FormattingEnabled = true;
            this.cmbIsUse.Location = new System.Drawing.Point(152, 310);
            this.cmbIsUse.Name = "cmbIsUse";
            this.cmbIsUse.Size = new System.Drawing.Size(172, 20);
            this.cmbIsUse.TabIndex = 10;
            this.cmbIsUse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIsUse_KeyPress);
            // 
            // lbIsUse
            // 
            this.lbIsUse.Location = new System.Drawing.Point(1, 315);
            this.lbIsUse.Name = "lbIsUse";
            this.lbIsUse.Size = new System.Drawing.Size(145, 15);
            this.lbIsUse.TabIndex = 103;
            this.lbIsUse.Text = "当前状态";
            this.lbIsUse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(403, 352);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtMaxMoney
            // 
            this.txtMaxMoney.AcceptsReturn = true;
            this.txtMaxMoney.Location = new System.Drawing.Point(152, 219);
            this.txtMaxMoney.Name = "txtMaxMoney";
            this.txtMaxMoney.Size = new System.Drawing.Size(172, 21);
            this.txtMaxMoney.TabIndex = 104;
            this.txtMaxMoney.Text = "0";
            this.txtMaxMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxMoney_KeyPress);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(331, 226);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(71, 12);
            this.lbMsg.TabIndex = 105;
            this.lbMsg.Text = "0代表不限制";
            // 
            // CreditCompanyS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 408);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.txtMaxMoney);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbIsUse);
            this.Controls.Add(this.lbIsUse);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.txtHandPhone);
            this.Controls.Add(this.lbHandPhone);
            this.Controls.Add(this.lbMaxMoney);
            this.Controls.Add(this.txtContact1);
            this.Controls.Add(this.lbContact1);
            this.Controls.Add(this.txtContact0);
            this.Controls.Add(this.lbContact0);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtCompanyID);
            this.Controls.Add(this.lbCompanyID);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "CreditCompanyS";
            this.Text = "挂账单位管理";
            this.Load += new System.EventHandler(this.CreditCompanyS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label txtCompanyID;
        private System.Windows.Forms.Label lbCompanyID;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label lbTel;
        private System.Windows.Forms.TextBox txtContact0;
        private System.Windows.Forms.Label lbContact0;
        private System.Windows.Forms.TextBox txtContact1;
        private System.Windows.Forms.Label lbContact1;
        private System.Windows.Forms.Label lbMaxMoney;
        private System.Windows.Forms.TextBox txtHandPhone;
        private System.Windows.Forms.Label lbHandPhone;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.ComboBox cmbIsUse;
        private System.Windows.Forms.Label lbIsUse;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private TortaVo.Common.Controls.NumTextBox txtMaxMoney;
        private System.Windows.Forms.Label lbMsg;


    }
}
