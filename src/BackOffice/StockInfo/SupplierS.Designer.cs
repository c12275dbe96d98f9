namespace TortaVo.BackOffice.StockInfo
{
    partial class SupplierS
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierS));
            this.lbAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lbHandPhone = new System.Windows.Forms.Label();
            this.txtHandPhone = new System.Windows.Forms.TextBox();
            this.lbContact1 = new System.Windows.Forms.Label();
            this.txtContact1 = new System.Windows.Forms.TextBox();
            this.lbContact0 = new System.Windows.Forms.Label();
            this.txtContact0 = new System.Windows.Forms.TextBox();
            this.lbFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lbOfficePhone = new System.Windows.Forms.Label();
            this.txtOfficePhone = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lbAddress
            // 
            this.lbAddress.Location = new System.Drawing.Point(1, 255);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(145, 15);
            this.lbAddress.TabIndex = 108;
            this.lbAddress.Text = "地址";
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(152, 253);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(292, 21);
            this.txtAddress.TabIndex = 9;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lbHandPhone
            // 
            this.lbHandPhone.Location = new System.Drawing.Point(1, 225);
            this.lbHandPhone.Name = "lbHandPhone";
            this.lbHandPhone.Size = new System.Drawing.Size(145, 15);
            this.lbHandPhone.TabIndex = 106;
            this.lbHandPhone.Text = "手机";
            this.lbHandPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHandPhone
            // 
            this.txtHandPhone.Location = new System.Drawing.Point(152, 223);
            this.txtHandPhone.Name = "txtHandPhone";
            this.txtHandPhone.Size = new System.Drawing.Size(196, 21);
            this.txtHandPhone.TabIndex = 8;
            this.txtHandPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHandPhone_KeyPress);
            // 
            // lbContact1
            // 
            this.lbContact1.Location = new System.Drawing.Point(1, 135);
            this.lbContact1.Name = "lbContact1";
            this.lbContact1.Size = new System.Drawing.Size(145, 15);
            this.lbContact1.TabIndex = 104;
            this.lbContact1.Text = "联系人(外)";
            this.lbContact1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtContact1
            // 
            this.txtContact1.Location = new System.Drawing.Point(152, 133);
            this.txtContact1.Name = "txtContact1";
            this.txtContact1.Size = new System.Drawing.Size(196, 21);
            this.txtContact1.TabIndex = 5;
            this.txtContact1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContact1_KeyPress);
            // 
            // lbContact0
            // 
            this.lbContact0.Location = new System.Drawing.Point(1, 105);
            this.lbContact0.Name = "lbContact0";
            this.lbContact0.Size = new System.Drawing.Size(145, 15);
            this.lbContact0.TabIndex = 102;
            this.lbContact0.Text = "联系人(中)";
            this.lbContact0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtContact0
            // 
            this.txtContact0.Location = new System.Drawing.Point(152, 103);
            this.txtContact0.Name = "txtContact0";
            this.txtContact0.Size = new System.Drawing.Size(196, 21);
            this.txtContact0.TabIndex = 4;
            this.txtContact0.TextChanged += new System.EventHandler(this.txtContact0_TextChanged);
            this.txtContact0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContact0_KeyPress);
            // 
            // lbFax
            // 
            this.lbFax.Location = new System.Drawing.Point(1, 195);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new System.Drawing.Size(145, 15);
            this.lbFax.TabIndex = 100;
            this.lbFax.Text = "传真";
            this.lbFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(152, 193);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(196, 21);
            this.txtFax.TabIndex = 7;
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // lbOfficePhone
            // 
            this.lbOfficePhone.Location = new System.Drawing.Point(1, 165);
            this.lbOfficePhone.Name = "lbOfficePhone";
            this.lbOfficePhone.Size = new System.Drawing.Size(145, 15);
            this.lbOfficePhone.TabIndex = 98;
            this.lbOfficePhone.Text = "办公电话";
            this.lbOfficePhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOfficePhone
            // 
            this.txtOfficePhone.Location = new System.Drawing.Point(152, 163);
            this.txtOfficePhone.Name = "txtOfficePhone";
            this.txtOfficePhone.Size = new System.Drawing.Size(196, 21);
            this.txtOfficePhone.TabIndex = 6;
            this.txtOfficePhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOfficePhone_KeyPress);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(1, 75);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(145, 15);
            this.lbQueryID.TabIndex = 96;
            this.lbQueryID.Text = "查询简拼";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(152, 73);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(196, 21);
            this.txtQueryID.TabIndex = 3;
            this.txtQueryID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQueryID_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(450, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 94;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(450, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 93;
            this.label3.Text = "*";
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(1, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 91;
            this.lbName0.Text = "商品名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(1, 45);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 92;
            this.lbName1.Text = "商品名称(韩)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(152, 10);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(292, 21);
            this.txtName0.TabIndex = 1;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(152, 41);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(292, 21);
            this.txtName1.TabIndex = 2;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(357, 290);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SupplierS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 346);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lbHandPhone);
            this.Controls.Add(this.txtHandPhone);
            this.Controls.Add(this.lbContact1);
            this.Controls.Add(this.txtContact1);
            this.Controls.Add(this.lbContact0);
            this.Controls.Add(this.txtContact0);
            this.Controls.Add(this.lbFax);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.lbOfficePhone);
            this.Controls.Add(this.txtOfficePhone);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Name = "SupplierS";
            this.Text = "供货商信息管理";
            this.Load += new System.EventHandler(this.SupplierS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lbHandPhone;
        private System.Windows.Forms.TextBox txtHandPhone;
        private System.Windows.Forms.Label lbContact1;
        private System.Windows.Forms.TextBox txtContact1;
        private System.Windows.Forms.Label lbContact0;
        private System.Windows.Forms.TextBox txtContact0;
        private System.Windows.Forms.Label lbFax;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lbOfficePhone;
        private System.Windows.Forms.TextBox txtOfficePhone;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.TextBox txtName1;
        private TortaVo.Common.Controls.ImageButton btnSave;
    }
}
