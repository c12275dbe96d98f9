/*
 * Lets the user pick a preset remark of a given type and, when dishes are being returned, a count,
 * then hands both back through ParamInfo fields. The constructor's flag sets the RemarkType used
 * in the TBRemark query, and num sets the upper limit of the count, with "0" meaning no count is
 * asked. Load fills the combo box and configures the spinner. OK copies the choices out and closes
 * with DialogResult.OK, so a caller can tell a confirmed choice from a window that was simply
 * closed.
 */
namespace TortaVo.FrontDesk
{
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Windows.Forms;

    public class AddMemoS : Form
    {
        public AddMemoS(string flag, string num)
        {
            this.InitializeComponent();
            this.flag_ = flag;
            this.num_ = num;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Label lbBack;
        private NumericUpDown upBack;
        private Label lbID;
        private ComboBox cmbMemo;
        private ImageButton btnMemo;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TortaVo.FrontDesk.AddMemoS));
            this.cmbMemo = new System.Windows.Forms.ComboBox();
            this.lbID = new System.Windows.Forms.Label();
            this.lbBack = new System.Windows.Forms.Label();
            this.upBack = new System.Windows.Forms.NumericUpDown();
            this.btnMemo = new TortaVo.Common.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.upBack)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMemo
            // 
            this.cmbMemo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbMemo.FormattingEnabled = true;
            this.cmbMemo.Location = new System.Drawing.Point(80, 24);
            this.cmbMemo.Name = "cmbMemo";
            this.cmbMemo.Size = new System.Drawing.Size(331, 22);
            this.cmbMemo.TabIndex = 0;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(12, 23);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(62, 23);
            this.lbID.TabIndex = 7;
            this.lbID.Text = "备注内容";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBack
            // 
            this.lbBack.AutoSize = true;
            this.lbBack.ForeColor = System.Drawing.Color.Red;
            this.lbBack.Location = new System.Drawing.Point(174, 80);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new System.Drawing.Size(65, 12);
            this.lbBack.TabIndex = 8;
            this.lbBack.Text = "退菜数量：";
            // 
            // upBack
            // 
            this.upBack.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.upBack.ForeColor = System.Drawing.Color.Red;
            this.upBack.Location = new System.Drawing.Point(249, 73);
            this.upBack.Name = "upBack";
            this.upBack.ReadOnly = true;
            this.upBack.Size = new System.Drawing.Size(59, 26);
            this.upBack.TabIndex = 9;
            // 
            // btnMemo
            // 
            this.btnMemo.BackColor = System.Drawing.Color.Transparent;
            this.btnMemo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMemo.BackgroundImage")));
            this.btnMemo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemo.FlatAppearance.BorderSize = 0;
            this.btnMemo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMemo.ForeColor = System.Drawing.Color.White;
            this.btnMemo.Location = new System.Drawing.Point(326, 71);
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new System.Drawing.Size(85, 29);
            this.btnMemo.TabIndex = 6;
            this.btnMemo.Text = "确 定";
            this.btnMemo.UseVisualStyleBackColor = true;
            this.btnMemo.Click += new System.EventHandler(this.btnMemo_Click);
            // 
            // AddMemoS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(441, 121);
            this.Controls.Add(this.upBack);
            this.Controls.Add(this.lbBack);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btnMemo);
            this.Controls.Add(this.cmbMemo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddMemoS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加备注";
            this.Load += new System.EventHandler(this.AddMemoS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.upBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private IContainer components = null;
        /// <summary>
        /// Both defaults are replaced by the constructor arguments.
        /// </summary>
        private string flag_ = "0";
        private string num_ = "0";
        private void AddMemoS_Load(object sender, EventArgs e)
        {
            try
            {
                // When num is "0", the count controls are hidden. Any other value must parse as a
                // number; the spinner then runs from 1 to num and starts at num, so "3" gives a
                // range of 1 to 3 with 3 preselected. A non-numeric value throws and is reported
                // by the catch. Maximum is set before Value so that the assignment stays inside
                // the range.
                if (this.num_ == "0")
                {
                    this.lbBack.Visible = false;
                    this.upBack.Visible = false;
                }
                else
                {
                    this.lbBack.Visible = true;
                    this.upBack.Visible = true;
                    this.upBack.Maximum = Convert.ToDecimal(this.num_);
                    this.upBack.Minimum = 1M;
                    this.upBack.Value = Convert.ToDecimal(this.num_);
                }
                // The RemarkName column name gets ParamInfo.LANGUAGE_FLAG appended and is aliased
                // back to RemarkName, so DisplayMember below matches whichever column was read.
                string selectCommandText = "SELECT RemarkName" + ParamInfo.LANGUAGE_FLAG + " RemarkName FROM TBRemark WHERE RemarkType=@RemarkType";
                this.cmbMemo.DataSource = SqlHelper.ExecuteTables(CommandType.Text, selectCommandText, new SQLiteParameter[] { new SQLiteParameter("@RemarkType", this.flag_) });
                this.cmbMemo.DisplayMember = "RemarkName";
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                // Text holds the selected remark or whatever was typed into the combo box.
                ParamInfo.ADD_MEMO = this.cmbMemo.Text;
                // BACK_NUM is written only when a count was shown, so otherwise it keeps its
                // previous value; ToString("0") drops decimal places.
                if (this.num_ != "0")
                {
                    ParamInfo.BACK_NUM = this.upBack.Value.ToString("0");
                }
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
    }
}
