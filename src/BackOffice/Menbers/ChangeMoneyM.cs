/*
 * Windows Forms screen that finds stored-value members by card or member number and shows one
 * member's transfer records. Load and Find both run GetMenberInfo, which binds matching members to
 * the left grid, selects the first row and passes its MenberID to GetCardMoney, which fills the
 * right grid. Clicking a member row or closing the ChangeMoneyS dialog calls GetCardMoney again
 * for the current row; closing the dialog also re-reads that row's balance. Both query methods
 * build their SQL in the base form's sql field and rethrow errors, and the event handlers show
 * them in a message box.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.Menbers
{
    public class ChangeMoneyM : BaseForm
    {
        /// <summary>
        /// Holds the text of the most recent query. GetMenberInfo and GetCardMoney each reassign it
        /// in full before running it, so no text from one search carries into the next.
        /// </summary>
        private string sql = "";
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbMenber;
        private System.Windows.Forms.DataGridView gvMenberInfo;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.DataGridView gvChange;
        private System.Windows.Forms.GroupBox gbChange;
        private System.Windows.Forms.ToolStrip tsBtn0;
        /// <summary>
        /// The gvChange columns from Flag through OrderID bind by DataPropertyName to the aliases
        /// that GetCardMoney selects, so an alias and its DataPropertyName must change together.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenberIDMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardIDMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// CardID through MenberID bind to the columns GetMenberInfo returns. Amount is also
        /// written directly by btnNew_Click after a transfer, without a new query.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenberName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        /// <summary>
        /// This column is hidden, but every handler reads the current member's id from it by the
        /// name "MenberID", so renaming it breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MenberID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not on a finalizer call,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MaxLength 4 on txtQueryID limits search text to four characters. colAuto and
        /// dataGridViewTextBoxColumn4 fill the remaining grid width.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeMoneyM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbMenber = new System.Windows.Forms.GroupBox();
            this.gvMenberInfo = new System.Windows.Forms.DataGridView();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.gvChange = new System.Windows.Forms.DataGridView();
            this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberIDMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardIDMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbChange = new System.Windows.Forms.GroupBox();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.gbMenber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChange)).BeginInit();
            this.gbChange.SuspendLayout();
            this.tsBtn0.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMenber
            // 
            this.gbMenber.Controls.Add(this.gvMenberInfo);
            this.gbMenber.Controls.Add(this.txtQueryID);
            this.gbMenber.Controls.Add(this.lbID);
            this.gbMenber.Controls.Add(this.btnFind);
            this.gbMenber.Location = new System.Drawing.Point(2, 3);
            this.gbMenber.Name = "gbMenber";
            this.gbMenber.Size = new System.Drawing.Size(325, 527);
            this.gbMenber.TabIndex = 2;
            this.gbMenber.TabStop = false;
            this.gbMenber.Text = "会员信息";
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
            this.CardID,
            this.MenberName,
            this.Amount,
            this.MenberID,
            this.colAuto});
            this.gvMenberInfo.EnableHeadersVisualStyles = false;
            this.gvMenberInfo.Location = new System.Drawing.Point(0, 63);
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
            this.gvMenberInfo.Size = new System.Drawing.Size(325, 464);
            this.gvMenberInfo.TabIndex = 136;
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
            // MenberName
            // 
            this.MenberName.DataPropertyName = "MenberName";
            this.MenberName.HeaderText = "会员名称";
            this.MenberName.Name = "MenberName";
            this.MenberName.ReadOnly = true;
            this.MenberName.Width = 90;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle4;
            this.Amount.HeaderText = "现金余额";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 80;
            // 
            // MenberID
            // 
            this.MenberID.DataPropertyName = "MenberID";
            this.MenberID.HeaderText = "会员编号";
            this.MenberID.Name = "MenberID";
            this.MenberID.ReadOnly = true;
            this.MenberID.Visible = false;
            this.MenberID.Width = 5;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(100, 24);
            this.txtQueryID.MaxLength = 4;
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(117, 21);
            this.txtQueryID.TabIndex = 134;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(11, 30);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(83, 15);
            this.lbID.TabIndex = 135;
            this.lbID.Text = "会员卡号/编号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(225, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 133;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // gvChange
            // 
            this.gvChange.AllowUserToAddRows = false;
            this.gvChange.AllowUserToDeleteRows = false;
            this.gvChange.AllowUserToOrderColumns = true;
            this.gvChange.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvChange.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvChange.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvChange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvChange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Flag,
            this.MenberIDMobile,
            this.CardIDMobile,
            this.AmountMobile,
            this.InDate,
            this.InUser,
            this.ShopName,
            this.OrderID,
            this.dataGridViewTextBoxColumn4});
            this.gvChange.EnableHeadersVisualStyles = false;
            this.gvChange.Location = new System.Drawing.Point(0, 63);
            this.gvChange.MultiSelect = false;
            this.gvChange.Name = "gvChange";
            this.gvChange.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvChange.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvChange.RowHeadersVisible = false;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.gvChange.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gvChange.RowTemplate.Height = 23;
            this.gvChange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvChange.Size = new System.Drawing.Size(509, 464);
            this.gvChange.TabIndex = 137;
            // 
            // Flag
            // 
            this.Flag.DataPropertyName = "Flag";
            this.Flag.HeaderText = "转入/转出";
            this.Flag.Name = "Flag";
            this.Flag.ReadOnly = true;
            // 
            // MenberIDMobile
            // 
            this.MenberIDMobile.DataPropertyName = "MenberIDMobile";
            this.MenberIDMobile.HeaderText = "会员名称";
            this.MenberIDMobile.Name = "MenberIDMobile";
            this.MenberIDMobile.ReadOnly = true;
            // 
            // CardIDMobile
            // 
            this.CardIDMobile.DataPropertyName = "CardIDMobile";
            this.CardIDMobile.HeaderText = "会员卡号";
            this.CardIDMobile.Name = "CardIDMobile";
            this.CardIDMobile.ReadOnly = true;
            // 
            // AmountMobile
            // 
            this.AmountMobile.DataPropertyName = "AmountMobile";
            this.AmountMobile.HeaderText = "发生金额";
            this.AmountMobile.Name = "AmountMobile";
            this.AmountMobile.ReadOnly = true;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "操作日期";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作人";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // ShopName
            // 
            this.ShopName.DataPropertyName = "ShopName";
            this.ShopName.HeaderText = "转帐场所";
            this.ShopName.Name = "ShopName";
            this.ShopName.ReadOnly = true;
            this.ShopName.Width = 200;
            // 
            // OrderID
            // 
            this.OrderID.DataPropertyName = "OrderID";
            this.OrderID.HeaderText = "OrderID";
            this.OrderID.Name = "OrderID";
            this.OrderID.ReadOnly = true;
            this.OrderID.Visible = false;
            this.OrderID.Width = 5;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // gbChange
            // 
            this.gbChange.Controls.Add(this.gvChange);
            this.gbChange.Controls.Add(this.tsBtn0);
            this.gbChange.Location = new System.Drawing.Point(333, 3);
            this.gbChange.Name = "gbChange";
            this.gbChange.Size = new System.Drawing.Size(509, 527);
            this.gbChange.TabIndex = 3;
            this.gbChange.TabStop = false;
            this.gbChange.Text = "转帐记录";
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd});
            this.tsBtn0.Location = new System.Drawing.Point(3, 10);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(74, 70);
            this.tsBtn0.TabIndex = 138;
            // 
            // ChangeMoneyM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 532);
            this.Controls.Add(this.gbMenber);
            this.Controls.Add(this.gbChange);
            this.Name = "ChangeMoneyM";
            this.Text = "ChangeMoneyM";
            this.Load += new System.EventHandler(this.ChangeMoneyM_Load);
            this.gbMenber.ResumeLayout(false);
            this.gbMenber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChange)).EndInit();
            this.gbChange.ResumeLayout(false);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the controls and wires their events. No data is read until the Load event runs
        /// GetMenberInfo.
        /// </summary>
        public ChangeMoneyM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first load runs the search with whatever txtQueryID holds, which starts empty, so
        /// every deposit member is listed when the form first shows.
        /// </summary>
        private void ChangeMoneyM_Load(object sender, System.EventArgs e)
        {
            try
            {
                GetMenberInfo();
            }
            catch (System.Exception error)
            {
                // Errors from the query chain end here as a message box, so the form still opens
                // even when a query fails.
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists deposit-type members not in state D whose number or card contains the search text,
        /// then loads the first one's transfers. Any query error goes up to the calling handler.
        /// </summary>
        private void GetMenberInfo()
        {
            try
            {
                // Quotes are doubled so typed text stays inside the LIKE literal. Empty text gives
                // '%%' and lists every deposit member. The text "12" matches member number 0123 or
                // card 8812. The alias keeps the result column named MenberName, so the grid
                // binding holds whatever suffix LANGUAGE_FLAG adds.
                sql = "SELECT CardID,MenberName" + ParamInfo.LANGUAGE_FLAG
                    + " MenberName,Amount,MenberID FROM TBMenberInfo"
                    + " WHERE (MenberID LIKE '%" + txtQueryID.Text.Replace("'", "''") + "%' OR CardID LIKE '%" + txtQueryID.Text.Replace("'", "''") + "%')"
                    + " AND MenberTypeID IN (SELECT MenberTypeID FROM TBMenberType WHERE IsDeposit='1')"		//余额卡
                    + " AND States<>'D'";

                // Replacing DataSource discards the previous rows and selection, which is why the
                // first row is picked again below.
                gvMenberInfo.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // With no match, an empty id is passed so the transfer grid is rebound rather than
                // left showing the previous member's records.
                if (gvMenberInfo.Rows.Count == 0)
                {
                    GetCardMoney("");
                }
                else
                {
                    gvMenberInfo.Rows[0].Selected = true;
                    // After rebinding, CurrentRow is the first row, so this loads the transfers of
                    // the member just selected.
                    GetCardMoney(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                }
            }
            catch (System.Exception error)
            {
                // Passes the error up to Load or btnFind_Click, which catch it and show its
                // message.
                throw error;
            }
        }

        /// <summary>
        /// Loads transfer records with Flag 6 or 7 for one member, newest date first. A null id is
        /// treated as empty, and quotes are doubled, so id ab'c becomes 'ab''c' in the WHERE clause
        /// and cannot end the literal early.
        /// </summary>
        private void GetCardMoney(string id)
        {
            try
            {
                // Flag is shown as its TBComboList text for list 'ChangeMoney' instead of the raw
                // code. Only Flag 6 and 7 rows are selected below.
                sql = "SELECT (SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList"
                   + " WHERE ListName='ChangeMoney' AND ItemValue=TBCardBusiness.Flag) Flag,";
                // Shows the counterpart member's name in the MenberIDMobile column. When no member
                // has that id, the subquery yields NULL and the cell shows blank.
                sql += "(SELECT MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberIDMobile FROM TBMenberInfo WHERE MenberID=TBCardBusiness.MenberIDMobile) MenberIDMobile,";
                // In SQLite, ORDER BY InDate resolves to this ten-character alias, so records sort
                // by that prefix only.
                sql +=   "CardIDMobile,AmountMobile,SUBSTR(InDate,1,10) AS InDate,UserName" + ParamInfo.LANGUAGE_FLAG
                    + " InUser,ShopName,OrderID FROM TBCardBusiness"
                    + " WHERE MenberID='" + (id ?? "").Replace("'", "''") + "' AND (Flag=6 OR Flag=7) ORDER BY InDate DESC";

                // The grid is rebound on each call, so switching members never mixes their
                // records.
                gvChange.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
            }
            catch (System.Exception error)
            {
                // Rethrown to the event handler that started the load, which shows the message.
                throw error;
            }
        }

        /// <summary>
        /// Runs the same search as Load, using the current text of txtQueryID.
        /// </summary>
        private void btnFind_Click(object sender, System.EventArgs e)
        {
            try
            {
                GetMenberInfo();
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Restores the idle image when the pointer leaves. MouseMove below sets the hover image.
        /// </summary>
        private void btnFind_MouseLeave(object sender, System.EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        /// <summary>
        /// Fires on every pointer move over the button and reassigns the hover image each time.
        /// </summary>
        private void btnFind_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// Focus on the button is sent back to the text box, so tabbing onto Find returns the caret
        /// to the search field.
        /// </summary>
        private void btnFind_Enter(object sender, System.EventArgs e)
        {
            txtQueryID.Focus();
        }

        private void gvMenberInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Reads CurrentRow rather than the clicked row index, so a header click reloads
                // the member that is already current.
                if (null == gvMenberInfo.CurrentRow) return;
                // MenberID is the hidden column, so the id comes from the bound data and not from
                // the visible card number.
                GetCardMoney(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the transfer dialog for the current member, then refreshes that row's balance and
        /// the transfer list.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty member grid has no current row, so the dialog is not opened.
                if (null == gvMenberInfo.CurrentRow)
                {
                    ShowMessge(42, "请选择会员信息！"); return;
                }

                // The dialog receives the member id as a string read from the hidden MenberID
                // column.
                ChangeMoneyS cmFrm = new ChangeMoneyS(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                // DialogResult.ToString() always gives a non-empty enum name such as "OK" or
                // "Cancel", so the list refreshes after every close.
                string flag = cmFrm.ShowDialog().ToString();
                // A form shown with ShowDialog is only hidden when it closes, so it is disposed
                // here explicitly.
                cmFrm.Dispose();
                if (flag.Trim() != "")
                {
                    //转账后的余额
                    gvMenberInfo.CurrentRow.Cells["Amount"].Value = SqlHelper.ExecuteScalar(CommandType.Text, "SELECT Amount FROM TBMenberInfo WHERE MenberID=@MenberID", new SQLiteParameter("@MenberID", gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString()));
                    // The balance cell is set in place instead of rerunning GetMenberInfo, so the
                    // member list keeps its rows and current row while only the transfer list
                    // reloads.
                    GetCardMoney(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                }
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
