/*
 * Lets a user find members whose member ID or card ID contains the typed text, lists the matching
 * members that are not marked 'D', and shows the card-change records of the chosen member. Loading
 * the form and clicking the find button both run GetMenberInfo. It fills the member grid, selects
 * the first row and then calls GetCardChange for that member. Clicking a member row reloads only
 * the change list. The toolbar button opens CardChangeS as a modal dialog for the current member
 * and then reloads that member's changes.
 */
namespace TortaVo.BackOffice.Menbers
{
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using TortaVo.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class CardChangeM : BaseForm
    {
        private DataGridViewTextBoxColumn CardID;
        private DataGridViewTextBoxColumn CardID0;
        private DataGridViewTextBoxColumn CardID1;
        private IContainer components = null;
        private Button btnFind;
        private DataGridViewTextBoxColumn colAuto;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private Label lbID;
        private GroupBox gbMenber;
        private GroupBox gbChange;
        private DataGridView gvMenberInfo;
        private DataGridViewTextBoxColumn MenberID;
        private DataGridViewTextBoxColumn MenberName;
        private DataGridView gvChange;
        private ToolStripButton btnAdd;
        private DataGridViewTextBoxColumn OrderID;
        private ToolStrip tsBtn0;
        private TextBox txtQueryID;
        private DataGridViewTextBoxColumn ShopName;

        public CardChangeM()
        {
            this.InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                this.GetMenberInfo();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Focus moves straight to the search box whenever the button gets focus, so typing goes
        /// into the box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            this.txtQueryID.Focus();
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Mouse leave and mouse move swap the button's background image to give a hover
            // effect.
            this.btnFind.BackgroundImage = Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = Resources.btnFind12;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current row there is no member ID to pass to the dialog.
                if (this.gvMenberInfo.CurrentRow == null)
                {
                    base.ShowMessge(BaseForm.MsgState.Alert, "请选择会员信息！");
                }
                else
                {
                    CardChangeS frm = new CardChangeS(this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString(), "");
                    string item = frm.ShowDialog().ToString();
                    frm.Dispose();
                    // ShowDialog returns a DialogResult, whose name (such as "OK" or "Cancel") is
                    // never blank, so the change list is reloaded after every close of the dialog.
                    if (item.Trim() != "")
                    {
                        this.GetCardChange(this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CardChangeM_Load(object sender, EventArgs e)
        {
            try
            {
                this.GetMenberInfo();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs the query and binds the result to the change grid, replacing its previous rows.
        /// </summary>
        private void GetCardChange(string id)
        {
            try
            {
                // The aliases CardID0, CardID1, InDate and InUser must match the DataPropertyName
                // of the change grid's columns, or those columns stay empty. SUBSTR keeps the
                // first ten characters of InDate. LANGUAGE_FLAG picks which UserName column is
                // read.
                this.b = "SELECT CardID AS CardID0,NewCardID CardID1,SUBSTR(InDate,1,10) AS InDate,UserName" + ParamInfo.LANGUAGE_FLAG + " InUser,ShopName,OrderID " +
                         "FROM TBCardBusiness " +
                         "WHERE MenberID='" + (id ?? "").Replace("'", "''") +
                         "' AND Flag=8 ORDER BY InDate DESC";
                this.gvChange.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.b);
            }
            catch (Exception exception)
            {
                // Errors go up to the calling event handler, which shows them in a message box.
                throw exception;
            }
        }

        private void GetMenberInfo()
        {
            try
            {
                // Single quotes are doubled so the text stays inside the SQL literals. Empty text
                // gives LIKE '%%', which matches every member with a non-null ID or card ID.
                string query = this.txtQueryID.Text.Replace("'", "''");
                this.b = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,CardID FROM TBMenberInfo WHERE (MenberID LIKE '%" + 
                    query + "%' OR CardID LIKE '%" + query + "%') AND States<>'D'";
                this.gvMenberInfo.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                // With no members found, GetCardChange("") replaces the old change list instead of
                // leaving the previous member's records on screen.
                if (this.gvMenberInfo.Rows.Count == 0)
                {
                    this.GetCardChange("");
                }
                else
                {
                    this.gvMenberInfo.Rows[0].Selected = true;
                    this.GetCardChange(this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void gvMenberInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click can come before any row is current, for example on an empty grid.
                if (this.gvMenberInfo.CurrentRow == null) return;
                this.GetCardChange(this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The member grid's columns bind to MenberID, MenberName and CardID. colAuto and
        /// dataGridViewTextBoxColumn4 fill the leftover width. OrderID is bound but hidden. The
        /// search box accepts at most four characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CardChangeM));
            this.gbMenber = new GroupBox();
            this.gvMenberInfo = new DataGridView();
            this.MenberID = new DataGridViewTextBoxColumn();
            this.MenberName = new DataGridViewTextBoxColumn();
            this.CardID = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.txtQueryID = new TextBox();
            this.lbID = new Label();
            this.btnFind = new Button();
            this.gbChange = new GroupBox();
            this.gvChange = new DataGridView();
            this.CardID0 = new DataGridViewTextBoxColumn();
            this.CardID1 = new DataGridViewTextBoxColumn();
            this.InDate = new DataGridViewTextBoxColumn();
            this.InUser = new DataGridViewTextBoxColumn();
            this.ShopName = new DataGridViewTextBoxColumn();
            this.OrderID = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.gbMenber.SuspendLayout();
            ((ISupportInitialize) this.gvMenberInfo).BeginInit();
            this.gbChange.SuspendLayout();
            ((ISupportInitialize) this.gvChange).BeginInit();
            this.tsBtn0.SuspendLayout();
            base.SuspendLayout();
            this.gbMenber.Controls.Add(this.gvMenberInfo);
            this.gbMenber.Controls.Add(this.txtQueryID);
            this.gbMenber.Controls.Add(this.lbID);
            this.gbMenber.Controls.Add(this.btnFind);
            this.gbMenber.Location = new System.Drawing.Point(2, 2);
            this.gbMenber.Name = "gbMenber";
            this.gbMenber.Size = new System.Drawing.Size(0x145, 0x20f);
            this.gbMenber.TabIndex = 0;
            this.gbMenber.TabStop = false;
            this.gbMenber.Text = "会员信息";
            this.gvMenberInfo.AllowUserToAddRows = false;
            this.gvMenberInfo.AllowUserToDeleteRows = false;
            this.gvMenberInfo.AllowUserToOrderColumns = true;
            this.gvMenberInfo.BackgroundColor = Color.AliceBlue;
            this.gvMenberInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.WhiteSmoke;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.gvMenberInfo.ColumnHeadersDefaultCellStyle = style;
            this.gvMenberInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenberInfo.Columns.AddRange(new DataGridViewColumn[] { this.MenberID, this.MenberName, this.CardID, this.colAuto });
            this.gvMenberInfo.EnableHeadersVisualStyles = false;
            this.gvMenberInfo.Location = new System.Drawing.Point(0, 0x3f);
            this.gvMenberInfo.MultiSelect = false;
            this.gvMenberInfo.Name = "gvMenberInfo";
            this.gvMenberInfo.ReadOnly = true;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.gvMenberInfo.RowHeadersDefaultCellStyle = style2;
            this.gvMenberInfo.RowHeadersVisible = false;
            style3.SelectionBackColor = Color.Honeydew;
            style3.SelectionForeColor = Color.Black;
            this.gvMenberInfo.RowsDefaultCellStyle = style3;
            this.gvMenberInfo.RowTemplate.Height = 0x17;
            this.gvMenberInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMenberInfo.Size = new System.Drawing.Size(0x145, 0x1d0);
            this.gvMenberInfo.TabIndex = 0x88;
            this.gvMenberInfo.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvMenberInfo_CellMouseClick);
            this.MenberID.DataPropertyName = "MenberID";
            this.MenberID.HeaderText = "会员编号";
            this.MenberID.Name = "MenberID";
            this.MenberID.ReadOnly = true;
            this.MenberID.Width = 90;
            this.MenberName.DataPropertyName = "MenberName";
            this.MenberName.HeaderText = "会员名称";
            this.MenberName.Name = "MenberName";
            this.MenberName.ReadOnly = true;
            this.MenberName.Width = 80;
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 130;
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            this.txtQueryID.Location = new System.Drawing.Point(100, 0x18);
            this.txtQueryID.MaxLength = 4;
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(0x75, 0x15);
            this.txtQueryID.TabIndex = 0x86;
            this.lbID.Location = new System.Drawing.Point(11, 30);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(0x53, 15);
            this.lbID.TabIndex = 0x87;
            this.lbID.Text = "会员卡号/编号";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            this.btnFind.BackColor = Color.Transparent;
            this.btnFind.BackgroundImage = (Image) Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.ForeColor = Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(0xe1, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(0x36, 0x31);
            this.btnFind.TabIndex = 0x85;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new EventHandler(this.btnFind_Enter);
            this.gbChange.Controls.Add(this.gvChange);
            this.gbChange.Controls.Add(this.tsBtn0);
            this.gbChange.Location = new System.Drawing.Point(0x14d, 2);
            this.gbChange.Name = "gbChange";
            this.gbChange.Size = new System.Drawing.Size(0x1fd, 0x20f);
            this.gbChange.TabIndex = 1;
            this.gbChange.TabStop = false;
            this.gbChange.Text = "换卡记录";
            this.gvChange.AllowUserToAddRows = false;
            this.gvChange.AllowUserToDeleteRows = false;
            this.gvChange.AllowUserToOrderColumns = true;
            this.gvChange.BackgroundColor = Color.AliceBlue;
            this.gvChange.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style4.BackColor = Color.WhiteSmoke;
            style4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.gvChange.ColumnHeadersDefaultCellStyle = style4;
            this.gvChange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvChange.Columns.AddRange(new DataGridViewColumn[] { this.CardID0, this.CardID1, this.InDate, this.InUser, this.ShopName, this.OrderID, this.dataGridViewTextBoxColumn4 });
            this.gvChange.EnableHeadersVisualStyles = false;
            this.gvChange.Location = new System.Drawing.Point(0, 0x3f);
            this.gvChange.MultiSelect = false;
            this.gvChange.Name = "gvChange";
            this.gvChange.ReadOnly = true;
            style5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style5.BackColor = SystemColors.Control;
            style5.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style5.ForeColor = SystemColors.WindowText;
            style5.SelectionBackColor = SystemColors.Highlight;
            style5.SelectionForeColor = SystemColors.HighlightText;
            style5.WrapMode = DataGridViewTriState.True;
            this.gvChange.RowHeadersDefaultCellStyle = style5;
            this.gvChange.RowHeadersVisible = false;
            style6.SelectionBackColor = Color.White;
            style6.SelectionForeColor = Color.Black;
            this.gvChange.RowsDefaultCellStyle = style6;
            this.gvChange.RowTemplate.Height = 0x17;
            this.gvChange.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvChange.Size = new System.Drawing.Size(0x1fd, 0x1d0);
            this.gvChange.TabIndex = 0x89;
            this.CardID0.DataPropertyName = "CardID0";
            this.CardID0.HeaderText = "原卡号";
            this.CardID0.Name = "CardID0";
            this.CardID0.ReadOnly = true;
            this.CardID0.Width = 130;
            this.CardID1.DataPropertyName = "CardID1";
            this.CardID1.HeaderText = "新卡号";
            this.CardID1.Name = "CardID1";
            this.CardID1.ReadOnly = true;
            this.CardID1.Width = 130;
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "换卡日期";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 80;
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作人";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 70;
            this.ShopName.DataPropertyName = "ShopName";
            this.ShopName.HeaderText = "换卡场所";
            this.ShopName.Name = "ShopName";
            this.ShopName.ReadOnly = true;
            this.ShopName.Width = 200;
            this.OrderID.DataPropertyName = "OrderID";
            this.OrderID.HeaderText = "OrderID";
            this.OrderID.Name = "OrderID";
            this.OrderID.ReadOnly = true;
            this.OrderID.Visible = false;
            this.OrderID.Width = 5;
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 0x2d);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] { this.btnAdd });
            this.tsBtn0.Location = new System.Drawing.Point(3, 10);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(0x4a, 70);
            this.tsBtn0.TabIndex = 0x8a;
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new Font("宋体", 1f);
            this.btnAdd.Image = (Image) resources.GetObject("btnAdd.Image");
            this.btnAdd.ImageTransparentColor = Color.Yellow;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(0x36, 0x31);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new EventHandler(this.btnNew_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x34f, 0x216);
            base.Controls.Add(this.gbChange);
            base.Controls.Add(this.gbMenber);
            base.Name = "CardChangeM";
            this.Text = "CardChangeM";
            base.Load += new EventHandler(this.CardChangeM_Load);
            this.gbMenber.ResumeLayout(false);
            this.gbMenber.PerformLayout();
            ((ISupportInitialize) this.gvMenberInfo).EndInit();
            this.gbChange.ResumeLayout(false);
            ((ISupportInitialize) this.gvChange).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
