/*
 * Lets an operator find members whose member ID or card number contains the typed text, pick one
 * from the grid, and then either change that member's password after checking the old one or reset
 * it to a fixed value. Both form load and the find button call GetMenberInfo. It clears the detail
 * labels and password boxes, fills the grid, and copies the grid's current row into the detail
 * labels; clicking a grid cell copies that row instead. Both save handlers work from the member ID
 * shown in txtMenberID1, so that label is the state linking lookup to update. Each event handler
 * catches errors and shows them in an error box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Data;

namespace TortaVo.BackOffice.Menbers
{
    /// <summary>
    /// 会员密码修改
    /// </summary>
    public class PassWordM : BaseForm
    {
        /// <summary>
        /// Shared by every query in the form; each handler overwrites it just before executing, so
        /// it only ever holds the most recent statement.
        /// </summary>
        private string sql = "";
        private Label lbMessage;
        private ImageButton btnSave2;
        private ImageButton btnSave1;
        private Label lbNewPW1;
        private DataGridViewTextBoxColumn colAuto;
        private TextBox txtNewPW1;
        private Label lbNewPW;
        private TextBox txtNewPW;
        private Label lbOldPW;
        private DataGridViewTextBoxColumn MenberName;
        private TextBox txtOldPW;
        private DataGridViewTextBoxColumn MenberID;
        private DataGridView gvMenberInfo;
        private DataGridViewTextBoxColumn CardID;
        private TextBox txtQueryID;
        private Label lbID;
        private Button btnFind;
        private Label txtCardID1;
        private Label txtName1;
        /// <summary>
        /// Although named like a text box, this is a read-only Label. Its Text is the member ID
        /// that both save handlers update, and an empty value makes them do nothing.
        /// </summary>
        private Label txtMenberID1;
        private Label lbMenberID1;
        private Label lbCardID1;
        private Label lbName1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PassWordM()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassWordM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnSave2 = new TortaVo.Common.Controls.ImageButton();
            this.btnSave1 = new TortaVo.Common.Controls.ImageButton();
            this.lbNewPW1 = new System.Windows.Forms.Label();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNewPW1 = new System.Windows.Forms.TextBox();
            this.lbNewPW = new System.Windows.Forms.Label();
            this.txtNewPW = new System.Windows.Forms.TextBox();
            this.lbOldPW = new System.Windows.Forms.Label();
            this.MenberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOldPW = new System.Windows.Forms.TextBox();
            this.MenberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvMenberInfo = new System.Windows.Forms.DataGridView();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtCardID1 = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.Label();
            this.txtMenberID1 = new System.Windows.Forms.Label();
            this.lbMenberID1 = new System.Windows.Forms.Label();
            this.lbCardID1 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.ForeColor = System.Drawing.Color.Red;
            this.lbMessage.Location = new System.Drawing.Point(345, 344);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(158, 43);
            this.lbMessage.TabIndex = 162;
            this.lbMessage.Text = "label1";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave2
            // 
            this.btnSave2.BackColor = System.Drawing.Color.Transparent;
            this.btnSave2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave2.BackgroundImage")));
            this.btnSave2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave2.FlatAppearance.BorderSize = 0;
            this.btnSave2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave2.ForeColor = System.Drawing.Color.White;
            this.btnSave2.Location = new System.Drawing.Point(509, 351);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(115, 29);
            this.btnSave2.TabIndex = 161;
            this.btnSave2.Text = "恢 复 密 码";
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.BackColor = System.Drawing.Color.Transparent;
            this.btnSave1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave1.BackgroundImage")));
            this.btnSave1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave1.FlatAppearance.BorderSize = 0;
            this.btnSave1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave1.ForeColor = System.Drawing.Color.White;
            this.btnSave1.Location = new System.Drawing.Point(509, 303);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(115, 29);
            this.btnSave1.TabIndex = 160;
            this.btnSave1.Text = "修 改 密 码";
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // lbNewPW1
            // 
            this.lbNewPW1.Location = new System.Drawing.Point(343, 264);
            this.lbNewPW1.Name = "lbNewPW1";
            this.lbNewPW1.Size = new System.Drawing.Size(103, 19);
            this.lbNewPW1.TabIndex = 159;
            this.lbNewPW1.Text = "确认新密码";
            this.lbNewPW1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // txtNewPW1
            // 
            this.txtNewPW1.Location = new System.Drawing.Point(452, 262);
            this.txtNewPW1.Name = "txtNewPW1";
            this.txtNewPW1.PasswordChar = '*';
            this.txtNewPW1.Size = new System.Drawing.Size(172, 21);
            this.txtNewPW1.TabIndex = 158;
            // 
            // lbNewPW
            // 
            this.lbNewPW.Location = new System.Drawing.Point(343, 228);
            this.lbNewPW.Name = "lbNewPW";
            this.lbNewPW.Size = new System.Drawing.Size(103, 19);
            this.lbNewPW.TabIndex = 157;
            this.lbNewPW.Text = "会员新密码";
            this.lbNewPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNewPW
            // 
            this.txtNewPW.Location = new System.Drawing.Point(452, 226);
            this.txtNewPW.Name = "txtNewPW";
            this.txtNewPW.PasswordChar = '*';
            this.txtNewPW.Size = new System.Drawing.Size(172, 21);
            this.txtNewPW.TabIndex = 156;
            // 
            // lbOldPW
            // 
            this.lbOldPW.Location = new System.Drawing.Point(341, 191);
            this.lbOldPW.Name = "lbOldPW";
            this.lbOldPW.Size = new System.Drawing.Size(105, 15);
            this.lbOldPW.TabIndex = 155;
            this.lbOldPW.Text = "会员原密码";
            this.lbOldPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MenberName
            // 
            this.MenberName.DataPropertyName = "MenberName";
            this.MenberName.HeaderText = "会员名称";
            this.MenberName.Name = "MenberName";
            this.MenberName.ReadOnly = true;
            this.MenberName.Width = 80;
            // 
            // txtOldPW
            // 
            this.txtOldPW.Location = new System.Drawing.Point(452, 189);
            this.txtOldPW.Name = "txtOldPW";
            this.txtOldPW.PasswordChar = '*';
            this.txtOldPW.Size = new System.Drawing.Size(172, 21);
            this.txtOldPW.TabIndex = 154;
            // 
            // MenberID
            // 
            this.MenberID.DataPropertyName = "MenberID";
            this.MenberID.HeaderText = "会员编号";
            this.MenberID.Name = "MenberID";
            this.MenberID.ReadOnly = true;
            this.MenberID.Width = 90;
            // 
            // gvMenberInfo
            // 
            this.gvMenberInfo.AllowUserToAddRows = false;
            this.gvMenberInfo.AllowUserToDeleteRows = false;
            this.gvMenberInfo.AllowUserToOrderColumns = true;
            this.gvMenberInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenberInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenberInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMenberInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenberInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenberID,
            this.MenberName,
            this.CardID,
            this.colAuto});
            this.gvMenberInfo.EnableHeadersVisualStyles = false;
            this.gvMenberInfo.Location = new System.Drawing.Point(10, 62);
            this.gvMenberInfo.MultiSelect = false;
            this.gvMenberInfo.Name = "gvMenberInfo";
            this.gvMenberInfo.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenberInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenberInfo.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenberInfo.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvMenberInfo.RowTemplate.Height = 23;
            this.gvMenberInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenberInfo.Size = new System.Drawing.Size(325, 478);
            this.gvMenberInfo.TabIndex = 153;
            this.gvMenberInfo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenberInfo_CellMouseClick);
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 130;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(151, 21);
            this.txtQueryID.MaxLength = 4;
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(117, 21);
            this.txtQueryID.TabIndex = 151;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(62, 27);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(83, 15);
            this.lbID.TabIndex = 152;
            this.lbID.Text = "会员卡号/编号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(276, 7);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 150;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            // 
            // txtCardID1
            // 
            this.txtCardID1.BackColor = System.Drawing.Color.White;
            this.txtCardID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardID1.Location = new System.Drawing.Point(452, 149);
            this.txtCardID1.Name = "txtCardID1";
            this.txtCardID1.Size = new System.Drawing.Size(172, 21);
            this.txtCardID1.TabIndex = 168;
            this.txtCardID1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName1
            // 
            this.txtName1.BackColor = System.Drawing.Color.White;
            this.txtName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName1.Location = new System.Drawing.Point(452, 116);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(172, 21);
            this.txtName1.TabIndex = 167;
            this.txtName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMenberID1
            // 
            this.txtMenberID1.BackColor = System.Drawing.Color.White;
            this.txtMenberID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMenberID1.Location = new System.Drawing.Point(452, 81);
            this.txtMenberID1.Name = "txtMenberID1";
            this.txtMenberID1.Size = new System.Drawing.Size(172, 21);
            this.txtMenberID1.TabIndex = 166;
            this.txtMenberID1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMenberID1
            // 
            this.lbMenberID1.Location = new System.Drawing.Point(341, 84);
            this.lbMenberID1.Name = "lbMenberID1";
            this.lbMenberID1.Size = new System.Drawing.Size(105, 18);
            this.lbMenberID1.TabIndex = 165;
            this.lbMenberID1.Text = "会员编号";
            this.lbMenberID1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCardID1
            // 
            this.lbCardID1.Location = new System.Drawing.Point(348, 155);
            this.lbCardID1.Name = "lbCardID1";
            this.lbCardID1.Size = new System.Drawing.Size(98, 15);
            this.lbCardID1.TabIndex = 164;
            this.lbCardID1.Text = "会员卡号";
            this.lbCardID1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(341, 119);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(105, 18);
            this.lbName1.TabIndex = 163;
            this.lbName1.Text = "会员名称";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PassWordM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 550);
            this.Controls.Add(this.gvMenberInfo);
            this.Controls.Add(this.txtCardID1);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtMenberID1);
            this.Controls.Add(this.lbMenberID1);
            this.Controls.Add(this.lbCardID1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btnSave2);
            this.Controls.Add(this.btnSave1);
            this.Controls.Add(this.lbNewPW1);
            this.Controls.Add(this.txtNewPW1);
            this.Controls.Add(this.lbNewPW);
            this.Controls.Add(this.txtNewPW);
            this.Controls.Add(this.lbOldPW);
            this.Controls.Add(this.txtOldPW);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btnFind);
            this.Name = "PassWordM";
            this.Text = "PassWordM";
            this.Load += new System.EventHandler(this.PassWordM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// 获取会员信息
        /// </summary>
        private void GetMenberInfo()
        {
            try
            {
                txtMenberID1.Text = "";
                txtName1.Text = "";
                txtCardID1.Text = "";
                txtNewPW.Text = "";
                txtNewPW1.Text = "";
                txtOldPW.Text = "";

                // Doubling single quotes keeps the typed text inside the SQL string literal, so
                // O'1 becomes O''1. The box allows at most 4 characters. Empty text gives LIKE
                // '%%', which lists every member whose state is not 'D'.
                string queryID = txtQueryID.Text.Replace("'", "''");
                // The language flag is appended to the name column, and the result is aliased back
                // to MenberName so the grid column's DataPropertyName binding still finds it.
                sql = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG +
                    " MenberName,CardID FROM TBMenberInfo WHERE (MenberID LIKE '%" +
                    queryID + "%' OR CardID LIKE '%" + queryID + "%') AND States<>'D'";
                gvMenberInfo.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);

                // No matching rows leaves nothing to act on, so both save buttons are disabled;
                // any match enables them again.
                if (gvMenberInfo.Rows.Count == 0)
                {
                    btnSave1.Enabled = false;
                    btnSave2.Enabled = false;
                }
                else
                {
                    // After rebinding, the current row's values fill the detail labels, so a
                    // member is selected without a click.
                    txtMenberID1.Text = gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString();
                    txtName1.Text = gvMenberInfo.CurrentRow.Cells["MenberName"].Value.ToString();
                    txtCardID1.Text = gvMenberInfo.CurrentRow.Cells["CardID"].Value.ToString();

                    btnSave1.Enabled = true;
                    btnSave2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Passes the error to the calling handler, which shows it in a message box.
                throw ex;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetMenberInfo();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal find image when the pointer leaves; MouseMove swaps in the hover
            // image.
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When the find button gains focus, focus is sent back to the query box so typing can
            // continue there.
            txtQueryID.Focus();
        }

        private void PassWordM_Load(object sender, EventArgs e)
        {
            try
            {
                // The query box is empty at load, so this lists all members not in state 'D' and
                // preselects the current row.
                GetMenberInfo();
                //设置信息
                sql = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='MBPWCG'";
                // The hint text beside the save buttons comes from the TBComboList entry with
                // ListName 'MBPWCG', read through the same language-flag column suffix.
                lbMessage.Text = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnSave1_Click(object sender, EventArgs e)
        {
            try
            {
                // No member has been selected, so the handler returns without a message.
                if (txtMenberID1.Text.Trim() == "")
                {
                    return;
                }

                // The checks run in order: old, new, then confirm. The first empty field gets a
                // message and focus, and the handler stops there.
                if (txtOldPW.Text.Trim() == "")
                {
                    ShowMessge(52, "请输入会员原密码！");
                    txtOldPW.Focus();
                    return;
                }

                if (txtNewPW.Text.Trim() == "")
                {
                    ShowMessge(53, "请输入会员新密码！");
                    txtNewPW.Focus();
                    return;
                }

                if (txtNewPW1.Text.Trim() == "")
                {
                    ShowMessge(54, "请输入会员确认新密码！");
                    txtNewPW1.Focus();
                    return;
                }

                //判断会员新密码和确认密码是否一致

                if (txtNewPW.Text.Trim() != txtNewPW1.Text.Trim())
                {
                    // Both values are compared after trimming, so "abc " and "abc" count as equal.
                    ShowMessge(55, "会员新密码和确认密码不一致！");
                    txtNewPW.Select();
                    return;
                }

                //判断原密码是否正确
                sql = "SELECT * FROM TBMenberInfo WHERE MenberID ='" + txtMenberID1.Text.Replace("'", "''") + "' AND PassWord='" +
                    txtOldPW.Text.Trim().Replace("'", "''") + "'";
                // The old password is confirmed by finding a row that has both this member ID and
                // the trimmed password; zero rows means it is rejected and nothing is updated.
                if (SqlHelper.ExecuteTables(CommandType.Text, sql).Rows.Count == 0)
                {
                    ShowMessge(56, "会员原密码不正确！");
                    txtOldPW.Select();
                    return;
                }

                //更新密码
                sql = "UPDATE TBMenberInfo SET PassWord='" + txtNewPW.Text.Trim().Replace("'", "''") +
                    "' WHERE MenberID ='" + txtMenberID1.Text.Replace("'", "''") + "'";
                // Stores the trimmed new password, so an entry of "abc " is saved as "abc".
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql);

                ShowMessge(57, "会员密码修改成功！");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnSave2_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selected member there is nothing to reset.
                if (txtMenberID1.Text.Trim() == "")
                {
                    return;
                }

                // Only a Yes answer continues; any other answer leaves the password untouched.
                if (ShowMessge(58, "您确实要恢复此会员密码信息吗？", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //更新密码
                    sql = "UPDATE TBMenberInfo SET PassWord='000000" +
                        "' WHERE MenberID ='" + txtMenberID1.Text.Replace("'", "''") + "'";
                    // Unlike a password change, the reset overwrites the stored password with the
                    // fixed literal without checking the old password.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql);

                    ShowMessge(59, "会员密码恢复成功！");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void gvMenberInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid is empty, so the detail labels keep their
                // values.
                if (gvMenberInfo.CurrentRow == null) return;
                txtMenberID1.Text = gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString();
                txtName1.Text = gvMenberInfo.CurrentRow.Cells["MenberName"].Value.ToString();
                txtCardID1.Text = gvMenberInfo.CurrentRow.Cells["CardID"].Value.ToString();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
