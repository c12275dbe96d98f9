/*
 * Shows the dishes ordered at one table and sends kitchen notice slips for them. Load reads how
 * the table's type is opened and fills the grid either from the table's current InputID or from
 * every check-in row with IsSettle=2. When OK is pressed, set-meal rows get their component dishes
 * added to the same grid as temporary rows with States 9. Checked rows and those component rows
 * are then grouped by kitchen place, one slip per place, and the temporary rows are removed again
 * so the grid shows only the ordered dishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls; 
namespace TortaVo.FrontDesk
{
    /// <summary>
    /// A dialog for one table. Its grid is bound to a DataTable built by the load handler. The OK
    /// handler adds rows to that same table for the length of one click, and its finally block
    /// removes them again.
    /// </summary>
    public class CookNotice : BaseForm
    {
        /// <summary>
        /// Holds the SQL text shared by both handlers. Each query overwrites it, so its value is
        /// only meaningful right after it is built.
        /// </summary>
        private string mSql = "";
        /// <summary>
        /// Table ID passed in by the caller; every load query and each slip title uses it.
        /// </summary>
        string id_ = "";
        /// <summary>
        /// InitializeComponent runs first so every control exists. The table ID is stored only for
        /// the Load handler, which runs later when the form is shown and so already sees id_ set.
        /// </summary>
        public CookNotice(string id)
        {
            InitializeComponent();

            id_ = id;
        }


        /// <summary>
        /// Any failing query ends the handler at the catch, which shows the message. The form stays
        /// open, with the grid possibly left unbound.
        /// </summary>
        private void CookNotice_Load(object sender, EventArgs e)
        {
            try
            {
			    // Replaces the designer's placeholder text in the red label with the real table
			    // ID.
			    txtTableID.Text = id_;

                // The correlated subquery reads OpenType from the table's type row, and that value
                // decides which of the two loading paths below runs.
                mSql = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + id_.Replace("'", "''") + "'";
                string open;
                // The scalar is turned into a string so the OpenType check below is a plain string
                // comparison against "0".
                open = SqlHelper.ExecuteScalar(CommandType.Text, mSql).ToString();
                // OpenType "0" uses the single InputID stored on the table row; any other value
                // gathers InputIDs from TBCheckIn instead.
                if (open == "0")
                {
                    mSql = "SELECT InputID FROM TBTableList WHERE TableID='" + id_.Replace("'", "''") + "'";
                    string inID;
                    // This InputID is quoted with doubled apostrophes in the next query, the same
                    // as the table ID.
                    inID = SqlHelper.ExecuteScalar(CommandType.Text, mSql).ToString();
                    // Every row starts with States 0 (unchecked). LANGUAGE_FLAG is appended to
                    // each name column to pick the localized variant, and BuyFlagName is looked up
                    // from the first character of BuyFlag only.
                    mSql = "SELECT 0 States,MenuID,PlaceID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,Counts,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,ClassID FROM TBConsumList WHERE InputID='" + inID.Replace("'", "''") + "' ORDER BY OrderNo";

                    gvConsum.DataSource = SqlHelper.ExecuteTables(CommandType.Text, mSql);
                    SqlHelper.ExecuteTables(CommandType.Text, mSql);

                }
                else
                {
                    mSql = "SELECT InputID FROM TBCheckIn WHERE TableID='" + id_.Replace("'", "''") + "' AND IsSettle=2";
                    DataTable dtTable;
                    // Every check-in row for this table with IsSettle=2 is fetched. Each row
                    // contributes one InputID to the OR list built below.
                    dtTable = SqlHelper.ExecuteTables(CommandType.Text, mSql);
                    // With no matching check-in rows the grid is never bound, so DataSource stays
                    // as it was.
                    if (dtTable.Rows.Count > 0)
                    {
                        mSql = "SELECT 0 States,MenuID,PlaceID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,Counts,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,ClassID FROM TBConsumList WHERE ";
                        // With two rows A and B, the loop leaves the text ending in "InputID='A'
                        // OR  InputID='B' OR ", and the cut below removes only the last "OR".
                        for (int i = 0; i < dtTable.Rows.Count; i++)
                        {
                            // Builds one InputID='x' OR clause per check-in row, so all of their
                            // consumption rows show in one grid.
                            mSql += " InputID='" + dtTable.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                        }

                        // Cuts the last three characters to drop the trailing "OR" but keep a
                        // space. For example, "...WHERE  InputID='A' OR " becomes "...WHERE
                        // InputID='A' ".
                        mSql = mSql.Substring(0, mSql.Length - 3);
                        gvConsum.DataSource = SqlHelper.ExecuteTables(CommandType.Text, mSql);
                        SqlHelper.ExecuteTables(CommandType.Text, mSql);
                    }
                }

                
            }
            catch (Exception ex)
            {
                // Only the exception text is shown. Nothing is retried, and any binding made
                // before the failure remains.
                MessageBox.Show(ex.Message);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without printing anything or changing any data.
            this.Close();
        }
        /// <summary>
        /// Only the "all" choice changes checks: it ticks every row. Going back to the custom
        /// choice leaves the ticks as they are.
        /// </summary>
        private void rdbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAll.Checked == true)
            {
                // The loop walks every grid row. Because the grid is bound, this covers every row
                // of the loaded DataTable.
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    // The cell is bound to the DataTable's States column, so the tick is written
                    // back to the data row that btnOK_Click filters on.
                    gvConsum.Rows[i].Cells["States"].Value = true;
                }
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Declared outside the try so that the finally block can reach it. It stays null if
            // the handler fails before the grid's table is read, and then the cleanup is skipped.
            DataTable dtGrid = null;
            try
            {
                string ss;
                // Starts empty, so if none of the five radios is checked the tag between the
                // brackets is empty.
                ss = "";
                // The checked message radio picks the tag text printed in brackets. rdoNotice1 is
                // checked by default, and if none is checked the tag prints as "[]".
                if (rdoNotice1.Checked == true) { ss = "加快"; }
                else if (rdoNotice2.Checked == true) { ss = "等叫"; }
                else if (rdoNotice3.Checked == true) { ss = "即起"; }
                else if (rdoNotice4.Checked == true) { ss = "叫停"; }
                else if (rdoNotice5.Checked == true) { ss = "其它"; }
                // Lists the kitchen stations: places that are not front-of-house and have
                // IsConsume '1'. Print0 holds each station's printer setting.
                mSql = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsFront=0 AND IsConsume='1'";
                DataTable dtPlaces;
                dtPlaces = SqlHelper.ExecuteTables(CommandType.Text, mSql);

                // This is the same DataTable the grid shows, not a copy, so rows added here appear
                // in the grid until the finally block removes them. If Load never bound the grid,
                // dtGrid is null, the Select below throws, and the catch reports it.
                dtGrid = (DataTable)gvConsum.DataSource;

                // This first instance is replaced for each place that has rows. It is never
                // printed as it stands.
                DsReport.AddConsumDataTable tbConsumAdd = new DsReport.AddConsumDataTable();
                DataRow dr;
                DataRow[] drSel;
                DataRow[] drSubSel;
                // Only ticked set-meal rows (ClassID 2) are expanded.
                drSubSel = dtGrid.Select("ClassID=2 AND States=1");

                // Reassigned by each set's query, so it holds only one set's components at a time.
                DataTable dtSub = new DataTable();
                if (drSubSel.Length > 0)
                {
                    for (int i = 0; i < drSubSel.Length; i++)
                    {
                        // Component names and units come from the "0" columns directly rather than
                        // through LANGUAGE_FLAG, and MenuID is inserted without quotes.
                        mSql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + drSubSel[i]["MenuID"].ToString();

                        // A set with no entries in TBMenuCompose returns an empty table, and no
                        // rows are added for it.
                        dtSub = SqlHelper.ExecuteTables(CommandType.Text, mSql);

                        for (int s = 0; s < dtSub.Rows.Count; s++)
                        {
                            // NewRow gives the row the grid table's columns. Only States,
                            // MenuName, PlaceID, UnitName and Counts are filled, and the rest keep
                            // their column defaults.
                            dr = dtGrid.NewRow();
                            // States 9 marks a temporary component row: the place filter below
                            // prints it, and the cleanup loop removes it.
                            dr["States"] = "9";
                            dr["MenuName"] = dtSub.Rows[s]["MenuName"].ToString();
                            dr["PlaceID"] = dtSub.Rows[s]["PlaceID"].ToString();
                            dr["UnitName"] = dtSub.Rows[s]["UnitName"].ToString();
                            // Component quantity is its per-set amount times the set's count. For
                            // example, Nums 2 on a set ordered 3 times gives 6.
                            dr["Counts"] = Convert.ToDecimal(dtSub.Rows[s]["Nums"].ToString()) * Convert.ToDecimal(drSubSel[i]["Counts"].ToString());
                            dtGrid.Rows.Add(dr);
                        }
                    }

                }

                // Ticked rows whose PlaceID is not among these kitchen places match no pass of
                // this loop and are never printed.
                for (int p = 0; p < dtPlaces.Rows.Count; p++)
                {
                    // Selects the ticked rows plus the component rows for this place only. Each
                    // place therefore gets its own slip.
                    drSel = dtGrid.Select("(States=1 OR States=9) AND PlaceID='" + dtPlaces.Rows[p]["PlaceID"].ToString() + "'");
                    // A place with no matching rows gets no slip at all, not an empty one.
                    if (drSel.Length > 0)
                    {
                        // A new table for each place, so rows from one station's slip never carry
                        // into the next.
                        tbConsumAdd = new DsReport.AddConsumDataTable();
                        for (int i = 0; i < drSel.Length; i++)
                        {
                            dr = tbConsumAdd.NewRow();
                            // Only the name and quantity reach the slip. The MSG cell is left
                            // empty because the message travels as a separate argument.
                            dr["NM"] = drSel[i]["MenuName"].ToString();
                            // Quantity is rounded to a whole number and joined to the unit. For
                            // example, Counts 2 with unit U gives "2/U".
                            dr["NUM"] = Convert.ToDecimal(drSel[i]["Counts"].ToString()).ToString("0") + "/" + drSel[i]["UnitName"].ToString();
                            dr["MSG"] = "";
                            tbConsumAdd.Rows.Add(dr);
                        }
                        string prt;
                        // Always reassigned below; the empty start is only a placeholder for the
                        // branches.
                        prt = "";
                        // Maps Print0 to the printer argument: blank or "不打印" both pass "不打印",
                        // "本地打印" passes an empty string, and any other value is passed through as
                        // the printer name.
                        if (dtPlaces.Rows[p]["Print0"].ToString().Trim() == "")
                        {
                            // A blank setting is treated the same as an explicit "不打印".
                            prt = "不打印";
                        }
                        else if (dtPlaces.Rows[p]["Print0"].ToString().Trim() == "不打印")
                        {
                            prt = "不打印";
                        }
                        else if (dtPlaces.Rows[p]["Print0"].ToString().Trim() == "本地打印")
                        {
                            // The empty string is the value used for the "本地打印" setting.
                            prt = "";
                        }
                        else 
                        {
                            // The trimmed setting is passed on unchanged as the printer name.
                            prt = dtPlaces.Rows[p]["Print0"].ToString().Trim();
                        }

                        // The title carries the table ID, and the message is the bracketed tag
                        // followed by the remark. For example, with the hurry choice and remark R
                        // the message is "[加快]R".
                        PrintAddConsmumTag("厨房知会单 (" + id_ + ")", "[" + ss + "]" + txtRemark.Text, "", prt, tbConsumAdd);
                    }
                }

                // Shown whenever no exception occurred, including when no row was ticked and so no
                // slip was printed.
                MessageBox.Show("厨房通知成功！");
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the slips already printed for earlier places in
                // place. The finally block still runs afterwards.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Removes the temporary component rows so the grid holds only the ordered dishes
                // again. After RemoveAt the next row shifts down into index i, so i-- keeps it
                // from being skipped.
                if (dtGrid != null)
                {
                    // The table is scanned by index because rows are removed during the loop.
                    // Ticked data rows keep their States value, so the ticks survive the click.
                    for (int i = 0; i < dtGrid.Rows.Count; i++)
                    {
                        if (dtGrid.Rows[i]["States"].ToString() == "9")
                        {
                            // Removes the row from the DataTable, and through the binding also
                            // from the grid.
                            dtGrid.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }

        #region 窗体设计器生成的代码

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
            // Runs only on an explicit dispose and only when the designer created a components
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so BaseForm and Form release their own resources whatever the value
            // of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CookNotice));
            this.txtTableID = new System.Windows.Forms.Label();
            this.lbTableID = new System.Windows.Forms.Label();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.States = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbRange = new System.Windows.Forms.GroupBox();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.gvNotice = new System.Windows.Forms.GroupBox();
            this.rdoNotice5 = new System.Windows.Forms.RadioButton();
            this.rdoNotice4 = new System.Windows.Forms.RadioButton();
            this.rdoNotice3 = new System.Windows.Forms.RadioButton();
            this.rdoNotice2 = new System.Windows.Forms.RadioButton();
            this.rdoNotice1 = new System.Windows.Forms.RadioButton();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.btnCancel = new TortaVo.Common.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.gbRange.SuspendLayout();
            this.gvNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTableID
            // 
            this.txtTableID.AutoSize = true;
            this.txtTableID.ForeColor = System.Drawing.Color.Red;
            this.txtTableID.Location = new System.Drawing.Point(83, 14);
            this.txtTableID.Name = "txtTableID";
            this.txtTableID.Size = new System.Drawing.Size(41, 12);
            this.txtTableID.TabIndex = 157;
            this.txtTableID.Text = "300.00";
            // 
            // lbTableID
            // 
            this.lbTableID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTableID.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTableID.Location = new System.Drawing.Point(0, 9);
            this.lbTableID.Name = "lbTableID";
            this.lbTableID.Size = new System.Drawing.Size(77, 23);
            this.lbTableID.TabIndex = 156;
            this.lbTableID.Text = "餐台号：";
            this.lbTableID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.States,
            this.MenuID,
            this.PlaceID,
            this.MenuName,
            this.Counts,
            this.BuyFlagName,
            this.InDate,
            this.InUser,
            this.UnitName,
            this.ClassID,
            this.autoCol});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(2, 35);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(606, 273);
            this.gvConsum.TabIndex = 158;
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
            this.States.HeaderText = "选择";
            this.States.Name = "States";
            this.States.Width = 40;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            this.MenuID.Width = 5;
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "PlaceID";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.Visible = false;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 150;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle3;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 70;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle4;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 70;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 150;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "UnitName";
            this.UnitName.Name = "UnitName";
            this.UnitName.Visible = false;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.Visible = false;
            // 
            // autoCol
            // 
            this.autoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.autoCol.HeaderText = "";
            this.autoCol.Name = "autoCol";
            this.autoCol.ReadOnly = true;
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.rdoCustom);
            this.gbRange.Controls.Add(this.rdbAll);
            this.gbRange.Location = new System.Drawing.Point(5, 315);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new System.Drawing.Size(142, 44);
            this.gbRange.TabIndex = 159;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "范围";
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Checked = true;
            this.rdoCustom.Location = new System.Drawing.Point(80, 19);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(47, 16);
            this.rdoCustom.TabIndex = 1;
            this.rdoCustom.TabStop = true;
            this.rdoCustom.Text = "选择";
            this.rdoCustom.UseVisualStyleBackColor = true;
            // 
            // rdbAll
            // 
            this.rdbAll.AutoSize = true;
            this.rdbAll.Location = new System.Drawing.Point(11, 19);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(47, 16);
            this.rdbAll.TabIndex = 0;
            this.rdbAll.Text = "所有";
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // gvNotice
            // 
            this.gvNotice.Controls.Add(this.rdoNotice5);
            this.gvNotice.Controls.Add(this.rdoNotice4);
            this.gvNotice.Controls.Add(this.rdoNotice3);
            this.gvNotice.Controls.Add(this.rdoNotice2);
            this.gvNotice.Controls.Add(this.rdoNotice1);
            this.gvNotice.Location = new System.Drawing.Point(172, 315);
            this.gvNotice.Name = "gvNotice";
            this.gvNotice.Size = new System.Drawing.Size(436, 44);
            this.gvNotice.TabIndex = 160;
            this.gvNotice.TabStop = false;
            this.gvNotice.Text = "消息";
            // 
            // rdoNotice5
            // 
            this.rdoNotice5.AutoSize = true;
            this.rdoNotice5.Location = new System.Drawing.Point(363, 19);
            this.rdoNotice5.Name = "rdoNotice5";
            this.rdoNotice5.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice5.TabIndex = 4;
            this.rdoNotice5.Text = "其它";
            this.rdoNotice5.UseVisualStyleBackColor = true;
            // 
            // rdoNotice4
            // 
            this.rdoNotice4.AutoSize = true;
            this.rdoNotice4.Location = new System.Drawing.Point(278, 19);
            this.rdoNotice4.Name = "rdoNotice4";
            this.rdoNotice4.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice4.TabIndex = 3;
            this.rdoNotice4.Text = "叫停";
            this.rdoNotice4.UseVisualStyleBackColor = true;
            // 
            // rdoNotice3
            // 
            this.rdoNotice3.AutoSize = true;
            this.rdoNotice3.Location = new System.Drawing.Point(187, 19);
            this.rdoNotice3.Name = "rdoNotice3";
            this.rdoNotice3.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice3.TabIndex = 2;
            this.rdoNotice3.Text = "即起";
            this.rdoNotice3.UseVisualStyleBackColor = true;
            // 
            // rdoNotice2
            // 
            this.rdoNotice2.AutoSize = true;
            this.rdoNotice2.Location = new System.Drawing.Point(102, 19);
            this.rdoNotice2.Name = "rdoNotice2";
            this.rdoNotice2.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice2.TabIndex = 1;
            this.rdoNotice2.Text = "等叫";
            this.rdoNotice2.UseVisualStyleBackColor = true;
            // 
            // rdoNotice1
            // 
            this.rdoNotice1.AutoSize = true;
            this.rdoNotice1.Checked = true;
            this.rdoNotice1.Location = new System.Drawing.Point(11, 19);
            this.rdoNotice1.Name = "rdoNotice1";
            this.rdoNotice1.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice1.TabIndex = 0;
            this.rdoNotice1.TabStop = true;
            this.rdoNotice1.Text = "加快";
            this.rdoNotice1.UseVisualStyleBackColor = true;
            // 
            // lbRemark
            // 
            this.lbRemark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRemark.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbRemark.Location = new System.Drawing.Point(3, 372);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(49, 23);
            this.lbRemark.TabIndex = 161;
            this.lbRemark.Text = "说明";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(58, 372);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(362, 21);
            this.txtRemark.TabIndex = 162;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(438, 367);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 32);
            this.btnOK.TabIndex = 163;
            this.btnOK.Text = "确  认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(535, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 32);
            this.btnCancel.TabIndex = 164;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CookNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 407);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.gvNotice);
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.txtTableID);
            this.Controls.Add(this.lbTableID);
            this.Name = "CookNotice";
            this.Text = "知会后厨";
            this.Load += new System.EventHandler(this.CookNotice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            this.gvNotice.ResumeLayout(false);
            this.gvNotice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// A Label, so the table ID is display-only and is set only by the Load handler.
        /// </summary>
        private Label txtTableID;
        private Label lbTableID;
        private DataGridView gvConsum;
        private GroupBox gbRange;
        private RadioButton rdoCustom;
        /// <summary>
        /// Its CheckedChanged event is the only range handler wired up. rdoCustom has no handler of
        /// its own.
        /// </summary>
        private RadioButton rdbAll;
        /// <summary>
        /// A GroupBox despite its prefix. It groups the five message radios, which makes them
        /// mutually exclusive.
        /// </summary>
        private GroupBox gvNotice;
        private RadioButton rdoNotice3;
        private RadioButton rdoNotice2;
        /// <summary>
        /// Checked in the designer, so the first tag is chosen unless the user picks another.
        /// </summary>
        private RadioButton rdoNotice1;
        private RadioButton rdoNotice5;
        private RadioButton rdoNotice4;
        private Label lbRemark;
        /// <summary>
        /// Its text is appended after the bracketed tag in every slip sent by one click.
        /// </summary>
        private TextBox txtRemark;
        /// <summary>
        /// Wired to btnOK_Click, which expands sets, prints the slips and then restores the grid.
        /// </summary>
        private ImageButton btnOK;
        private ImageButton btnCancel;
        /// <summary>
        /// The column names match the DataTable column names, so code can reach cells and data rows
        /// by the same strings, such as "States".
        /// </summary>
        private DataGridViewCheckBoxColumn States;
        /// <summary>
        /// Read as MenuID when a set row is expanded, and inserted into that query without quotes.
        /// </summary>
        private DataGridViewTextBoxColumn MenuID;
        /// <summary>
        /// Hidden, yet it is the key the OK handler uses to split rows between kitchen places.
        /// </summary>
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn MenuName;
        /// <summary>
        /// Shown with the N1 format, while slips round the same value to a whole number.
        /// </summary>
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn UnitName;
        /// <summary>
        /// Hidden. A value of 2 marks a set meal whose components are expanded when its row is
        /// ticked.
        /// </summary>
        private DataGridViewTextBoxColumn ClassID;
        /// <summary>
        /// Unbound filler column that takes up the remaining grid width.
        /// </summary>
        private DataGridViewTextBoxColumn autoCol;
    }
}
