/*
 * Shows a back-office screen for members whose member type allows deposits, with their balances on
 * the left and their deposit/withdrawal history on the right. GetMenberInfo loads the member grid,
 * selects the first row and passes that row's hidden MenberID to GetCardMoney, which rebinds the
 * history grid. The search button and the form's Load event run the member query. A grid click
 * reloads only the history. The toolbar button opens the CardMoneyS dialog for the selected
 * member, then refreshes that row's balance and history. Query errors go up to the calling event
 * handler, which shows them in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.Menbers
{
    public class CardMoneyM :BaseForm
    {
        /// <summary>
        /// Shared scratch buffer for the SQL text, overwritten on every call to either query
        /// method.
        /// </summary>
        private string strSql = "";
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private DataGridView gvChange;
        private GroupBox gbChange;
        private DataGridView gvMenberInfo;
        private Button btnFind;
        private TextBox txtQueryID;
        private Label lbID;
        private GroupBox gbMenber;
        private DataGridViewTextBoxColumn Flag;
        private DataGridViewTextBoxColumn AmountInOut;
        private DataGridViewTextBoxColumn AmountService;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn ShopName;
        private DataGridViewTextBoxColumn OrderID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn CardID;
        private DataGridViewTextBoxColumn MenberName;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn MenberID;
        private DataGridViewTextBoxColumn colAuto;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the data is first loaded by the Load event.
        /// </summary>
        public CardMoneyM()
        {
            InitializeComponent();
        }

        private void CardMoneyM_Load(object sender, EventArgs e)
        {
            try
            {
                GetMenberInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //获取用户信息
        private void GetMenberInfo()
        {
            try
            {
                string queryID = txtQueryID.Text.Replace("'", "''");
                // Doubling each quote keeps the search text inside the SQL string literal. The
                // text is matched as a substring of either MenberID or CardID, so "12" matches a
                // card ID such as "A123". Members whose States is 'D' and members whose type lacks
                // IsDeposit='1' are excluded. ParamInfo.LANGUAGE_FLAG is appended to the name
                // column and aliased back to MenberName so the grid column binding still finds it.
                strSql = "SELECT CardID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,Amount,MenberID FROM TBMenberInfo WHERE (MenberID LIKE '%" + queryID + "%' OR CardID LIKE '%" + queryID + "%') AND MenberTypeID IN (SELECT MenberTypeID FROM TBMenberType WHERE IsDeposit='1') AND States<>'D'";
                gvMenberInfo.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);

                if (gvMenberInfo.Rows.Count == 0)
                {
                    // With no matching member, an empty ID is passed so the history grid is
                    // rebound to a query on MenberID=''.
                    GetCardMoney("");
                }
                else
                {
                    gvMenberInfo.Rows[0].Selected = true;

                    GetCardMoney(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //获取纪录
        private void GetCardMoney(string id)
        {
            try
            {
                // The subquery turns the numeric Flag into its display text from TBComboList, in
                // the same language-suffixed column as the name query. Only Flag 1 and 2 rows are
                // listed, InDate is cut to its first ten characters, and rows are ordered
                // descending by InDate. A null id is treated as empty.
                strSql = "SELECT (SELECT ItemText"
                              + ParamInfo.LANGUAGE_FLAG
                              + " FROM TBComboList WHERE ListName='InOutFlag' AND ItemValue=TBCardBusiness.Flag) Flag,AmountInOut,AmountService,SUBSTR(InDate,1,10) AS InDate,UserName"
                              + ParamInfo.LANGUAGE_FLAG
                              + " InUser,ShopName,OrderID FROM TBCardBusiness WHERE MenberID='"
                              + (id ?? "").Replace("'", "''")
                              + "' AND (Flag=1 OR Flag=2) ORDER BY InDate DESC";
                gvChange.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
            }
            catch (Exception ex)
            {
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
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //焦点离开
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        //焦点移动
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// Tabbing onto the search button hands keyboard focus back to the query box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtQueryID.Focus();
        }

        //会员增加存款
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current member row there is no MenberID to give the dialog, so the
                // user is told to pick one first.
                if (gvMenberInfo.CurrentRow == null)
                {
                    ShowMessge(42, "请选择会员信息！");
                    return;
                }

                // The dialog is created with the selected MenberID and disposed when the block
                // ends.
                using (CardMoneyS frmList = new CardMoneyS(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString()))
                {
                    string result = frmList.ShowDialog().ToString();
                    if (result.Trim() != "")
                    {
                        //存取款后的余额
                        gvMenberInfo.CurrentRow.Cells["Amount"].Value = SqlHelper.ExecuteScalar(CommandType.Text, "SELECT Amount FROM TBMenberInfo WHERE MenberID=@MenberID", new SQLiteParameter("@MenberID", gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString()));
                        // After the dialog closes, the balance cell is overwritten with the stored
                        // Amount and the history is re-queried, without reloading the whole member
                        // list.
                        GetCardMoney(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //用户的余额信息
        private void gvMenberInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicks can arrive when the grid has no current row, such as after a search with
                // no results.
                if (gvMenberInfo.CurrentRow == null)
                {
                    return;
                }
                GetCardMoney(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns bind by DataPropertyName to the aliases the two queries return.
        /// MenberID is a hidden column that the handlers read to get the selected member. The
        /// toolbar button btnAdd is wired to btnNew_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CardMoneyM));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.gvChange = new System.Windows.Forms.DataGridView();
            this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountInOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbChange = new System.Windows.Forms.GroupBox();
            this.gvMenberInfo = new System.Windows.Forms.DataGridView();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.gbMenber = new System.Windows.Forms.GroupBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvChange)).BeginInit();
            this.gbChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).BeginInit();
            this.gbMenber.SuspendLayout();
            this.SuspendLayout();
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvChange.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvChange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvChange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Flag,
            this.AmountInOut,
            this.AmountService,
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvChange.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvChange.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvChange.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvChange.RowTemplate.Height = 23;
            this.gvChange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvChange.Size = new System.Drawing.Size(509, 464);
            this.gvChange.TabIndex = 137;
            // 
            // Flag
            // 
            this.Flag.DataPropertyName = "Flag";
            this.Flag.HeaderText = "存取款区分";
            this.Flag.Name = "Flag";
            this.Flag.ReadOnly = true;
            // 
            // AmountInOut
            // 
            this.AmountInOut.DataPropertyName = "AmountInOut";
            this.AmountInOut.HeaderText = "存取款金额";
            this.AmountInOut.Name = "AmountInOut";
            this.AmountInOut.ReadOnly = true;
            // 
            // AmountService
            // 
            this.AmountService.DataPropertyName = "AmountService";
            this.AmountService.HeaderText = "赠送金额";
            this.AmountService.Name = "AmountService";
            this.AmountService.ReadOnly = true;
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
            this.ShopName.HeaderText = "存取款场所";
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
            this.gbChange.Location = new System.Drawing.Point(334, 4);
            this.gbChange.Name = "gbChange";
            this.gbChange.Size = new System.Drawing.Size(509, 527);
            this.gbChange.TabIndex = 3;
            this.gbChange.TabStop = false;
            this.gbChange.Text = "存取款记录";
            // 
            // gvMenberInfo
            // 
            this.gvMenberInfo.AllowUserToAddRows = false;
            this.gvMenberInfo.AllowUserToDeleteRows = false;
            this.gvMenberInfo.AllowUserToOrderColumns = true;
            this.gvMenberInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenberInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenberInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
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
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenberInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvMenberInfo.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenberInfo.RowsDefaultCellStyle = dataGridViewCellStyle6;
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle7;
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
            // gbMenber
            // 
            this.gbMenber.Controls.Add(this.gvMenberInfo);
            this.gbMenber.Controls.Add(this.txtQueryID);
            this.gbMenber.Controls.Add(this.lbID);
            this.gbMenber.Controls.Add(this.btnFind);
            this.gbMenber.Location = new System.Drawing.Point(3, 4);
            this.gbMenber.Name = "gbMenber";
            this.gbMenber.Size = new System.Drawing.Size(325, 527);
            this.gbMenber.TabIndex = 2;
            this.gbMenber.TabStop = false;
            this.gbMenber.Text = "会员信息";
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
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            // 
            // CardMoneyM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 534);
            this.Controls.Add(this.gbChange);
            this.Controls.Add(this.gbMenber);
            this.Name = "CardMoneyM";
            this.Text = "CardMoneyM";
            this.Load += new System.EventHandler(this.CardMoneyM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvChange)).EndInit();
            this.gbChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).EndInit();
            this.gbMenber.ResumeLayout(false);
            this.gbMenber.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
