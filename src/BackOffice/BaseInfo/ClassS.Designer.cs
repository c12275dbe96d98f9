using System.Windows.Forms;
namespace TortaVo.BackOffice.BaseInfo
{
    partial class ClassS : TortaVo.Common.Controls.BaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassS));
            this.lbClassName0 = new System.Windows.Forms.Label();
            this.txtClassName0 = new System.Windows.Forms.TextBox();
            this.txtClassName1 = new System.Windows.Forms.TextBox();
            this.lbClassName1 = new System.Windows.Forms.Label();
            this.lbOrderID = new System.Windows.Forms.Label();
            this.txtOrderID = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lbClassName0
            // 
            this.lbClassName0.Location = new System.Drawing.Point(3, 15);
            this.lbClassName0.Name = "lbClassName0";
            this.lbClassName0.Size = new System.Drawing.Size(145, 15);
            this.lbClassName0.TabIndex = 28;
            this.lbClassName0.Text = "分类名称(中)";
            this.lbClassName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtClassName0
            // 
            this.txtClassName0.Location = new System.Drawing.Point(154, 9);
            this.txtClassName0.Name = "txtClassName0";
            this.txtClassName0.Size = new System.Drawing.Size(158, 21);
            this.txtClassName0.TabIndex = 1;
            this.txtClassName0.TextChanged += new System.EventHandler(this.txtClassName0_TextChanged);
            this.txtClassName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClassName0_KeyPress);
            // 
            // txtClassName1
            // 
            this.txtClassName1.Location = new System.Drawing.Point(154, 38);
            this.txtClassName1.Name = "txtClassName1";
            this.txtClassName1.Size = new System.Drawing.Size(158, 21);
            this.txtClassName1.TabIndex = 2;
            this.txtClassName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClassName1_KeyPress);
            // 
            // lbClassName1
            // 
            this.lbClassName1.Location = new System.Drawing.Point(3, 44);
            this.lbClassName1.Name = "lbClassName1";
            this.lbClassName1.Size = new System.Drawing.Size(145, 15);
            this.lbClassName1.TabIndex = 30;
            this.lbClassName1.Text = "分类名称(外)";
            this.lbClassName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOrderID
            // 
            this.lbOrderID.Location = new System.Drawing.Point(3, 70);
            this.lbOrderID.Name = "lbOrderID";
            this.lbOrderID.Size = new System.Drawing.Size(145, 15);
            this.lbOrderID.TabIndex = 111;
            this.lbOrderID.Text = "顺序号";
            this.lbOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(154, 67);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(158, 21);
            this.txtOrderID.TabIndex = 5;
            this.txtOrderID.Text = "1";
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(225, 104);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnSave_Enter);
            // 
            // ClassS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 156);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.lbOrderID);
            this.Controls.Add(this.txtClassName1);
            this.Controls.Add(this.lbClassName1);
            this.Controls.Add(this.txtClassName0);
            this.Controls.Add(this.lbClassName0);
            this.Name = "ClassS";
            this.Text = "商品类别管理";
            this.Load += new System.EventHandler(this.ClassS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbClassName0;
        private System.Windows.Forms.TextBox txtClassName0;
        private System.Windows.Forms.TextBox txtClassName1;
        private System.Windows.Forms.Label lbClassName1;
        private System.Windows.Forms.Label lbOrderID;
        private TortaVo.Common.Controls.NumTextBox txtOrderID;
        private TortaVo.Common.Controls.ImageButton btnSave;
    }
}
