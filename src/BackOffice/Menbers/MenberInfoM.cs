/*
 * Lists members in a read-only grid and opens MenberInfoS to add or edit one. The list can be
 * filtered by member type and by part of a member or card number. On load the type combo is filled
 * first, because the member query reads its selected value. After every add, edit, delete or
 * search, the SQL text is rebuilt and the grid is rebound. Deleting either marks a row with States
 * 'D', which the list query then leaves out, or removes the row, depending on
 * TBSystemConfig.IsChain. Errors from the query helpers reach each event handler, which shows the
 * message in a dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Properties;

namespace TortaVo.BackOffice.Menbers
{
    public class MenberInfoM : TortaVo.Common.Controls.BaseForm
    {
        private ComboBox cmbType;
        private TextBox txtID;
        private Label lbID;
        private Button btnFind;
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private Label lbType;
        private DataGridView gvMenberInfo;
        /// <summary>
        /// Grid columns: each Name must match the Cells[...] key the handlers read, and each
        /// DataPropertyName must match a column alias in the member query.
        /// </summary>
        private DataGridViewTextBoxColumn MenberID;
        private DataGridViewTextBoxColumn MenberName0;
        private DataGridViewTextBoxColumn MenberName1;
        private DataGridViewTextBoxColumn CardID;
        private DataGridViewTextBoxColumn MenberTypeID;
        private DataGridViewTextBoxColumn Sex;
        private DataGridViewTextBoxColumn Point;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn phone;
        private DataGridViewTextBoxColumn Birthday;
        private DataGridViewTextBoxColumn IsUse;
        private DataGridViewTextBoxColumn EndDate;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        /// <summary>
        /// Unbound filler column whose Fill mode takes up the grid width left over by the bound
        /// columns.
        /// </summary>
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public MenberInfoM()
        {
            this.InitializeComponent();
        }

        private void MenberInfoM_Load(object sender, EventArgs e)
        {
            try
            {
                // GetListInfo must run first, because GetMenberInfo reads cmbType.SelectedValue,
                // which is null until the combo has a DataSource.
                this.GetListInfo();
                this.GetMenberInfo();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Binds the type combo to the rows of TBMenberType, plus a leading "all" entry with ID 0.
        /// </summary>
        private void GetListInfo()
        {
            try
            {
                // ParamInfo.LANGUAGE_FLAG is added to the end of the column name and the result is
                // aliased back to MenberTypeName, so DisplayMember stays the same in any language;
                // a flag of 1 would read MenberTypeName1.
                this.b = "SELECT MenberTypeID,MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType";
                DataTable table = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                // The extra row uses ID "0", which GetMenberInfo treats as "no type filter";
                // inserting it at index 0 makes it the first and default choice.
                DataRow row = table.NewRow();
                row["MenberTypeID"] = "0";
                row["MenberTypeName"] = SqlHelper.ExecuteScalar(CommandType.Text, "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='ALL'").ToString();
                table.Rows.InsertAt(row, 0);
                this.cmbType.DataSource = table;
                this.cmbType.DisplayMember = "MenberTypeName";
                this.cmbType.ValueMember = "MenberTypeID";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Rebuilds the member query from the search box and the type combo, rebinds the grid, and
        /// enables edit and delete only when rows come back.
        /// </summary>
        private void GetMenberInfo()
        {
            try
            {
                // Keeps the grid from adding columns for the result set, so only the designer
                // columns appear.
                this.gvMenberInfo.AutoGenerateColumns = false;
                // Doubling single quotes keeps the typed text inside the SQL string literal; the
                // box accepts at most four characters.
                string searchText = this.txtID.Text.Replace("'", "''");
                this.b = "SELECT MenberID,MenberName0,MenberName1,CardID,";
                // The lookup subqueries are aliased to the grid's DataPropertyName values, so the
                // MenberTypeID, Sex, IsUse and InUser columns show text in place of codes.
                this.b = this.b + "(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) MenberTypeID,";
                this.b = this.b + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='Sex' AND ItemValue=TBMenberInfo.Sex) Sex,";
                this.b = this.b + "Birthday,phone,Point,Amount,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBMenberInfo.IsUse) IsUse,";
                // An EndDate of '00000000' is shown as a fixed label instead, and InDate is cut to
                // its first ten characters.
                this.b = this.b + "CASE EndDate WHEN '00000000' THEN '未设期限' ELSE EndDate END EndDate,SUBSTR(InDate,1,10) InDate,";
                // Matches the text anywhere in MenberID or CardID; an empty box gives LIKE '%%',
                // which matches every non-null value. Rows with States 'D' are left out.
                this.b = this.b + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBMenberInfo.InUser) InUser FROM TBMenberInfo WHERE (MenberID LIKE '%" + searchText + "%' OR CardID LIKE '%" + searchText + "%') AND States<>'D'";
                // Skipped when the "all" entry (ID 0) is selected, so every type is listed.
                if (this.cmbType.SelectedValue.ToString() != "0")
                {
                    this.b = this.b + " AND MenberTypeID=" + this.cmbType.SelectedValue.ToString();
                }
                this.gvMenberInfo.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                // With no rows, edit and delete are disabled; otherwise the first row is selected.
                if (this.gvMenberInfo.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvMenberInfo.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows unchanged, so the calling handler shows the message.
                throw;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes an empty ID to MenberInfoS, then refreshes the list for any dialog result
                // other than No.
                using (MenberInfoS infoForm = new MenberInfoS(""))
                {
                    if (infoForm.ShowDialog() != DialogResult.No)
                    {
                        this.GetMenberInfo();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvMenberInfo.CurrentRow == null)
                {
                    ShowMessge(4, "请选择要进行修改的会员信息！");
                }
                else
                {
                    // Opens MenberInfoS for the MenberID cell of the current row; any result other
                    // than No triggers a refresh.
                    using (MenberInfoS infoForm = new MenberInfoS(this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString()))
                    {
                        if (infoForm.ShowDialog() != DialogResult.No)
                        {
                            this.GetMenberInfo();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvMenberInfo.CurrentRow == null)
                {
                    ShowMessge(1, "请选择要进行删除的会员信息！");
                }
                else if (ShowMessge(2, "您确定要删除当前会员信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // An IsChain value of "1" marks the member with States 'D', which
                    // GetMenberInfo filters out; any other value deletes the row.
                    this.b = "SELECT IsChain FROM TBSystemConfig";
                    if (SqlHelper.ExecuteScalar(CommandType.Text, this.b).ToString() == "1")
                    {
                        this.b = "UPDATE TBMenberInfo SET States='D' WHERE MenberID='" + this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        this.b = "DELETE FROM TBMenberInfo WHERE MenberID='" + this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString().Replace("'", "''") + "'";
                    }
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                    ShowMessge(3, "会员信息删除成功！");
                    // Refreshes so the removed member disappears and the button states are worked
                    // out again.
                    this.GetMenberInfo();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// 查询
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
        /// Releases the components container before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same steps as btnEdit_Click, started by double-clicking any cell.
        /// </summary>
        private void gvMenberInfo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvMenberInfo.CurrentRow == null)
                {
                    ShowMessge(4, "请选择要进行修改的会员信息！");
                }
                else
                {
                    using (MenberInfoS infoForm = new MenberInfoS(this.gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString()))
                    {
                        if (infoForm.ShowDialog() != DialogResult.No)
                        {
                            this.GetMenberInfo();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Swaps the search button image between its normal and hover resources.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = Resources.btnFind0;
        }
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = Resources.btnFind12;
        }
        /// <summary>
        /// Passes focus on to the search box whenever the button gets focus, for example by Tab.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            this.txtID.Focus();
        }

        /// <summary>
        /// Builds the filter controls, the toolbar and a read-only grid with single full-row
        /// selection, and wires every event handler above, including Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MenberInfoM));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.cmbType = new ComboBox();
            this.txtID = new TextBox();
            this.lbID = new Label();
            this.btnFind = new Button();
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.lbType = new Label();
            this.gvMenberInfo = new DataGridView();
            this.MenberID = new DataGridViewTextBoxColumn();
            this.MenberName0 = new DataGridViewTextBoxColumn();
            this.MenberName1 = new DataGridViewTextBoxColumn();
            this.CardID = new DataGridViewTextBoxColumn();
            this.MenberTypeID = new DataGridViewTextBoxColumn();
            this.Sex = new DataGridViewTextBoxColumn();
            this.Point = new DataGridViewTextBoxColumn();
            this.Amount = new DataGridViewTextBoxColumn();
            this.phone = new DataGridViewTextBoxColumn();
            this.Birthday = new DataGridViewTextBoxColumn();
            this.IsUse = new DataGridViewTextBoxColumn();
            this.EndDate = new DataGridViewTextBoxColumn();
            this.InDate = new DataGridViewTextBoxColumn();
            this.InUser = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)this.gvMenberInfo).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(394, 21);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(125, 20);
            this.cmbType.TabIndex = 133;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(635, 20);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(117, 21);
            this.txtID.TabIndex = 131;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(546, 26);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(83, 15);
            this.lbID.TabIndex = 132;
            this.lbID.Text = "会员卡号/编号";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = Color.Transparent;
            this.btnFind.BackgroundImage = Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.ForeColor = Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(771, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 130;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new EventHandler(this.btnFind_Enter);
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new System.Drawing.Point(3, 2);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(200, 70);
            this.tsBtn0.TabIndex = 128;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new Font("宋体", 1F);
            this.btnAdd.Image = (Image)resources.GetObject("btnAdd.Image");
            this.btnAdd.ImageTransparentColor = Color.Yellow;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = (Image)resources.GetObject("btnEdit.Image");
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Margin = new Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改备注";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = (Image)resources.GetObject("btnDel.Image");
            this.btnDel.ImageTransparentColor = Color.Magenta;
            this.btnDel.Margin = new Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除备注";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(304, 26);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(84, 15);
            this.lbType.TabIndex = 134;
            this.lbType.Text = "会员类型";
            this.lbType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gvMenberInfo
            // 
            this.gvMenberInfo.AllowUserToAddRows = false;
            this.gvMenberInfo.AllowUserToDeleteRows = false;
            this.gvMenberInfo.AllowUserToOrderColumns = true;
            this.gvMenberInfo.BackgroundColor = Color.AliceBlue;
            this.gvMenberInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.WhiteSmoke;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.gvMenberInfo.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gvMenberInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenberInfo.Columns.AddRange(new DataGridViewColumn[] {
            this.MenberID,
            this.MenberName0,
            this.MenberName1,
            this.CardID,
            this.MenberTypeID,
            this.Sex,
            this.Point,
            this.Amount,
            this.phone,
            this.Birthday,
            this.IsUse,
            this.EndDate,
            this.InDate,
            this.InUser,
            this.colAuto});
            this.gvMenberInfo.EnableHeadersVisualStyles = false;
            this.gvMenberInfo.Location = new System.Drawing.Point(5, 61);
            this.gvMenberInfo.MultiSelect = false;
            this.gvMenberInfo.Name = "gvMenberInfo";
            this.gvMenberInfo.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.gvMenberInfo.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.gvMenberInfo.RowHeadersVisible = false;
            rowsStyle.SelectionBackColor = Color.Honeydew;
            rowsStyle.SelectionForeColor = Color.Black;
            this.gvMenberInfo.RowsDefaultCellStyle = rowsStyle;
            this.gvMenberInfo.RowTemplate.Height = 23;
            this.gvMenberInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMenberInfo.Size = new System.Drawing.Size(828, 373);
            this.gvMenberInfo.TabIndex = 129;
            this.gvMenberInfo.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvMenberInfo_CellMouseDoubleClick);
            // 
            // MenberID
            // 
            this.MenberID.DataPropertyName = "MenberID";
            this.MenberID.HeaderText = "会员编号";
            this.MenberID.Name = "MenberID";
            this.MenberID.ReadOnly = true;
            // 
            // MenberName0
            // 
            this.MenberName0.DataPropertyName = "MenberName0";
            this.MenberName0.HeaderText = "会员名称(中)";
            this.MenberName0.Name = "MenberName0";
            this.MenberName0.ReadOnly = true;
            // 
            // MenberName1
            // 
            this.MenberName1.DataPropertyName = "MenberName1";
            this.MenberName1.HeaderText = "会员名称(外)";
            this.MenberName1.Name = "MenberName1";
            this.MenberName1.ReadOnly = true;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 130;
            // 
            // MenberTypeID
            // 
            this.MenberTypeID.DataPropertyName = "MenberTypeID";
            this.MenberTypeID.HeaderText = "会员类型";
            this.MenberTypeID.Name = "MenberTypeID";
            this.MenberTypeID.ReadOnly = true;
            // 
            // Sex
            // 
            this.Sex.DataPropertyName = "Sex";
            this.Sex.HeaderText = "性别";
            this.Sex.Name = "Sex";
            this.Sex.ReadOnly = true;
            this.Sex.Width = 70;
            // 
            // Point
            // 
            this.Point.DataPropertyName = "Point";
            this.Point.HeaderText = "当前积分";
            this.Point.Name = "Point";
            this.Point.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "当前金额";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // phone
            // 
            this.phone.DataPropertyName = "phone";
            this.phone.HeaderText = "电话";
            this.phone.Name = "phone";
            this.phone.ReadOnly = true;
            // 
            // Birthday
            // 
            this.Birthday.DataPropertyName = "Birthday";
            this.Birthday.HeaderText = "生日";
            this.Birthday.Name = "Birthday";
            this.Birthday.ReadOnly = true;
            // 
            // IsUse
            // 
            this.IsUse.DataPropertyName = "IsUse";
            this.IsUse.HeaderText = "当前状态";
            this.IsUse.Name = "IsUse";
            this.IsUse.ReadOnly = true;
            // 
            // EndDate
            // 
            this.EndDate.DataPropertyName = "EndDate";
            this.EndDate.HeaderText = "有效日期";
            this.EndDate.Name = "EndDate";
            this.EndDate.ReadOnly = true;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "入会日期";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "输入员工";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // MenberInfoM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 437);
            this.Controls.Add(this.gvMenberInfo);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.tsBtn0);
            this.Controls.Add(this.lbType);
            this.Name = "MenberInfoM";
            this.Text = "MenberInfoM";
            this.Load += new EventHandler(this.MenberInfoM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)this.gvMenberInfo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
