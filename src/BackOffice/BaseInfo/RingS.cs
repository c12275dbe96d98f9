/*
 * Provides a dialog that adds or edits one row of the SQLite table TBServiceRing, which holds two
 * names per ring. The constructor stores the ring ID in id_, and that value picks the mode. When
 * id_ is empty the form starts blank and Save inserts a new row. When id_ is set, the Load handler
 * reads the row by RingID and Save updates it. Two text boxes keep the second name in step with
 * the first until the user edits it, and Enter moves focus on toward Save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 服务铃添加修改界面类
    /// </summary>
    public class RingS : BaseForm
    {
        /// <summary>
        /// Holds the SQL text built by GetRingInfo or btnSave_Click; each of them assigns it before
        /// use.
        /// </summary>
        private string Sqlstr = "";
        private TextBox txtName1;
        private Label lbName1;
        private TextBox txtName0;
        private Label lbName0;
        private ImageButton btnSave;
        /// <summary>
        /// Empty means add mode; otherwise this is the RingID of the row to load and update.
        /// </summary>
        private string id_ = "";
        private IContainer components = null;

        #region "静态软件初始化"
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="id">服务铃ID</param>
        public RingS(string id)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist when GetLanguage receives the
            // form.
            if (ParamInfo.LANGUAGE_FLAG == "1")
                GetLanguage(this);
            id_ = id;
        }
        #endregion "静态软件初始化"

        #region "控件事件"
        /// <summary>
        /// 加载
        /// </summary>
        private void RingS_Load(object sender, EventArgs e)
        {
            try
            {
                if (id_.Trim() == "")
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                }
                else
                {
                    GetRingInfo();
                }
                txtName0.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 获取服务铃信息
        /// </summary>
        private void GetRingInfo()
        {
            try
            {
                SQLiteParameter[] para = 
                {
                    new SQLiteParameter("@RingID", id_)
                };
                Sqlstr = "SELECT * FROM TBServiceRing WHERE RingID=@RingID";
                using (DataTable tab = SqlHelper.ExecuteTables(CommandType.Text, Sqlstr, para))
                {
                    // When no row matches, the boxes are cleared and Save is disabled, so no
                    // update can run against an ID that matched nothing.
                    if (tab.Rows.Count > 0)
                    {
                        txtName0.Text = tab.Rows[0]["RingName0"].ToString();
                        txtName1.Text = tab.Rows[0]["RingName1"].ToString();
                        btnSave.Enabled = true;
                    }
                    else
                    {
                        txtName0.Text = "";
                        txtName1.Text = "";
                        btnSave.Enabled = false;
                    }
                }
                txtName0.Focus();
            }
            catch
            {
                // Rethrows so the catch in RingS_Load reports the error in a message box.
                throw;
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge((int)EnumTips.Warning, "请输服务铃名称！");
                    txtName0.Focus();
                    return;
                }
                // The second name falls back to the first, so entering "Bell" and leaving it blank
                // saves "Bell" in both columns.
                if (txtName1.Text.Trim() == "")
                    txtName1.Text = txtName0.Text;
                // Add mode clears the boxes and keeps the form open for another entry; edit mode
                // sets DialogResult.OK and closes.
                if (id_ == "")
                {
                    SQLiteParameter[] para = 
                    {
                        new SQLiteParameter("@RingName0", txtName0.Text),
                        new SQLiteParameter("@RingName1", txtName1.Text)
                    };
                    Sqlstr = "INSERT INTO TBServiceRing (RingName0,RingName1)VALUES(@RingName0,@RingName1)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, Sqlstr, para);
                    txtName0.Text = "";
                    txtName1.Text = "";
                }
                else
                {
                    SQLiteParameter[] para = 
                    {
                        new SQLiteParameter("@RingID", id_),
                        new SQLiteParameter("@RingName0", txtName0.Text),
                        new SQLiteParameter("@RingName1", txtName1.Text)
                    };
                    Sqlstr = "UPDATE TBServiceRing SET RingName0=@RingName0,RingName1=@RingName1 WHERE RingID=@RingID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, Sqlstr, para);
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                // Reached in both modes, so in edit mode the message appears after Close has been
                // called.
                ShowMessge((int)EnumTips.Completed, "服务铃信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion "控件事件"

        #region "TextBox按Tab键"
        /// <summary>
        /// Holds txtName0's previous text, so txtName1 follows txtName0 only while the two still
        /// match.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Example: txtName0 goes from "Be" to "Bel" while txtName1 is "Be", so txtName1
            // becomes "Bel". Once the user types something different into txtName1, it stops
            // following.
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus to the second name box.
            if (e.KeyChar == (char)13)
                txtName1.Select();
        }
        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the second box moves focus to Save.
            if (e.KeyChar == (char)13)
                btnSave.Select();
        }
        #endregion "TextBox按Tab键"

        #region "窗体设计器生成的代码"
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events, including the Load handler that fills the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RingS));
            this.txtName1 = new TextBox();
            this.lbName1 = new Label();
            this.txtName0 = new TextBox();
            this.lbName0 = new Label();
            this.btnSave = new ImageButton();
            this.SuspendLayout();
            // 
            // txtName1
            // 
            this.txtName1.AcceptsTab = true;
            this.txtName1.Location = new Point(152, 39);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new Size(173, 21);
            this.txtName1.TabIndex = 51;
            this.txtName1.KeyPress += new KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new Point(1, 45);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new Size(145, 15);
            this.lbName1.TabIndex = 50;
            this.lbName1.Text = "市别名称(外)";
            this.lbName1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.AcceptsTab = true;
            this.txtName0.Location = new Point(152, 9);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new Size(173, 21);
            this.txtName0.TabIndex = 49;
            this.txtName0.TextChanged += new EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new Point(1, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new Size(145, 15);
            this.lbName0.TabIndex = 48;
            this.lbName0.Text = "市别名称(中)";
            this.lbName0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = (Image)resources.GetObject("btnSave.BackgroundImage");
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(238, 79);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 29);
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // RingS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(346, 128);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName0);
            this.Name = "RingS";
            this.Text = "服务铃管理";
            this.Load += new EventHandler(this.RingS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion "窗体设计器生成的代码"
    }
}
