namespace TortaVo.BackOffice.BaseInfo
{
    partial class DeliveryS
    {
        #region Windows Form Designer generated code

        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cmbPrint0;
        private System.Windows.Forms.Label lbPrint0;
        private Common.Controls.ImageButton btnSave;
        private Common.Controls.NumTextBox txtID;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbID;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryS));
            this.cmbPrint0 = new System.Windows.Forms.ComboBox();
            this.lbPrint0 = new System.Windows.Forms.Label();
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // cmbPrint0
            // 
            this.cmbPrint0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint0.FormattingEnabled = true;
            this.cmbPrint0.Location = new System.Drawing.Point(156, 105);
            this.cmbPrint0.Name = "cmbPrint0";
            this.cmbPrint0.Size = new System.Drawing.Size(172, 20);
            this.cmbPrint0.TabIndex = 133;
            this.cmbPrint0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPrint0_KeyPress);
            // 
            // lbPrint0
            // 
            this.lbPrint0.Location = new System.Drawing.Point(5, 104);
            this.lbPrint0.Name = "lbPrint0";
            this.lbPrint0.Size = new System.Drawing.Size(145, 20);
            this.lbPrint0.TabIndex = 135;
            this.lbPrint0.Text = "后厨打印机名称";
            this.lbPrint0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(155, 13);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(172, 21);
            this.txtID.TabIndex = 118;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(4, 75);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 20);
            this.lbName1.TabIndex = 129;
            this.lbName1.Text = "部门名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.AcceptsTab = true;
            this.txtName1.Location = new System.Drawing.Point(155, 73);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(173, 21);
            this.txtName1.TabIndex = 120;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(4, 45);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 20);
            this.lbName0.TabIndex = 128;
            this.lbName0.Text = "部门名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.AcceptsTab = true;
            this.txtName0.Location = new System.Drawing.Point(155, 43);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 119;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(4, 15);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(145, 20);
            this.lbID.TabIndex = 126;
            this.lbID.Text = "部门编码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(331, 109);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(15, 15);
            this.btnPrint.TabIndex = 137;
            this.btnPrint.Tag = "添加打印机";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPrint_MouseMove);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
            this.btnSave.Location = new System.Drawing.Point(241, 144);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 125;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DeliveryS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 192);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.cmbPrint0);
            this.Controls.Add(this.lbPrint0);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbID);
            this.Name = "DeliveryS";
            this.Text = "传菜部管理";
            this.Load += new System.EventHandler(this.DeliveryS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
