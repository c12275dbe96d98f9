namespace TortaVo.BackOffice.BaseInfo
{
    partial class TableTypeS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableTypeS));
            this.lbService = new System.Windows.Forms.Label();
            this.lbBaseConsume = new System.Windows.Forms.Label();
            this.cmbOpenType = new System.Windows.Forms.ComboBox();
            this.lbOpenType = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtBaseConsume = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtService = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.txtService)).BeginInit();
            this.SuspendLayout();
            // 
            // lbService
            // 
            this.lbService.Location = new System.Drawing.Point(3, 105);
            this.lbService.Name = "lbService";
            this.lbService.Size = new System.Drawing.Size(145, 15);
            this.lbService.TabIndex = 65;
            this.lbService.Text = "服务费提成";
            this.lbService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBaseConsume
            // 
            this.lbBaseConsume.Location = new System.Drawing.Point(3, 75);
            this.lbBaseConsume.Name = "lbBaseConsume";
            this.lbBaseConsume.Size = new System.Drawing.Size(145, 15);
            this.lbBaseConsume.TabIndex = 64;
            this.lbBaseConsume.Text = "最低消费";
            this.lbBaseConsume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOpenType
            // 
            this.cmbOpenType.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmbOpenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpenType.FormattingEnabled = true;
            this.cmbOpenType.Location = new System.Drawing.Point(158, 133);
            this.cmbOpenType.Name = "cmbOpenType";
            this.cmbOpenType.Size = new System.Drawing.Size(174, 20);
            this.cmbOpenType.TabIndex = 63;
            this.cmbOpenType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOpenType_KeyPress);
            // 
            // lbOpenType
            // 
            this.lbOpenType.Location = new System.Drawing.Point(3, 135);
            this.lbOpenType.Name = "lbOpenType";
            this.lbOpenType.Size = new System.Drawing.Size(145, 15);
            this.lbOpenType.TabIndex = 62;
            this.lbOpenType.Text = "收款方式";
            this.lbOpenType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(159, 43);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(173, 21);
            this.txtName1.TabIndex = 61;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(159, 12);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 60;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(3, 45);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 59;
            this.lbName1.Text = "房台类型名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 58;
            this.lbName0.Text = "房台类型名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBaseConsume
            // 
            this.txtBaseConsume.Location = new System.Drawing.Point(159, 73);
            this.txtBaseConsume.Name = "txtBaseConsume";
            this.txtBaseConsume.Size = new System.Drawing.Size(173, 21);
            this.txtBaseConsume.TabIndex = 67;
            this.txtBaseConsume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBaseConsume_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(244, 172);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 69;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtService
            // 
            this.txtService.DecimalPlaces = 2;
            this.txtService.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtService.Location = new System.Drawing.Point(158, 104);
            this.txtService.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtService.Name = "txtService";
            this.txtService.Size = new System.Drawing.Size(173, 21);
            this.txtService.TabIndex = 70;
            this.txtService.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtService_KeyPress);
            // 
            // TableTypeS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 221);
            this.Controls.Add(this.txtService);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtBaseConsume);
            this.Controls.Add(this.lbService);
            this.Controls.Add(this.lbBaseConsume);
            this.Controls.Add(this.cmbOpenType);
            this.Controls.Add(this.lbOpenType);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "TableTypeS";
            this.Text = "房台类型管理";
            this.Load += new System.EventHandler(this.TableTypeS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtService)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbService;
        private System.Windows.Forms.Label lbBaseConsume;
        private System.Windows.Forms.ComboBox cmbOpenType;
        private System.Windows.Forms.Label lbOpenType;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbName0;
        private TortaVo.Common.Controls.NumTextBox txtBaseConsume;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.NumericUpDown txtService;
    }
}
