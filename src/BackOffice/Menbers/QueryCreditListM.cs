/*
 * Shows a restaurant's on-account bills filtered by company and by an hour-precise date range, and
 * the dishes on the chosen bill. The form loads or refreshes the bill grid first and then the dish
 * grid, because the dish query reads the InputID of the bill grid's current row. Both queries are
 * built as SQL text from the picker and text-box values and run through SqlHelper.ExecuteTables. A
 * popup panel of preset labels fills both pickers and re-runs the queries in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.Menbers
{
    public class QueryCreditListM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared by GetConsumMain and GetConsumList; each call overwrites it with its own query
        /// just before running it, so it only ever holds the most recent SQL text.
        /// </summary>
        private string SqlStr = "";
        /// <summary>
        /// Preset-range popup holding the seven range labels; it starts hidden and is shown by
        /// btnDate_Click.
        /// </summary>
        private Panel pnlDate;
        /// <summary>
        /// The Name of each of the seven preset labels is matched as a string in label_Click, so
        /// renaming one in the designer silently drops its preset and leaves only the
        /// hide-and-reload step.
        /// </summary>
        private Label lbMonth1;
        private Label lbQianDay;
        private Label lbMonth2;
        private Label lbWeek1;
        private Label lbMonth3;
        private Label lbYesterday;
        private Label lbToDay;
        private Button btnDate;
        private Label lbID;
        private Label label1;
        /// <summary>
        /// End of the range; only its year, month, day and hour reach the SQL, so minutes and
        /// seconds never change the result.
        /// </summary>
        private DateTimePicker dtDate2;
        /// <summary>
        /// Start of the range, formatted to the hour for the SQL like dtDate2; nothing checks that
        /// it is not later than dtDate2, in which case the bill query simply returns no rows.
        /// </summary>
        private DateTimePicker dtDate1;
        private Label lbDate;
        private Button btnFind;
        /// <summary>
        /// Bill grid; its summary row totals Amount, CreditAmount and BalanceAmount, and its row
        /// selection drives the dish grid.
        /// </summary>
        private TortaVo.Common.Controls.GridViewSummary gvMain;
        private GroupBox gbGoods;
        private DataGridView gvConsum;
        private DataGridViewTextBoxColumn TableID1;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn ZPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        /// <summary>
        /// Unbound column with Fill sizing that takes up the dish grid's leftover width; the query
        /// supplies no field for it.
        /// </summary>
        private DataGridViewTextBoxColumn aoutoColumn;
        /// <summary>
        /// Search text matched with LIKE against QueryID, CompanyName0 and CompanyName1 of
        /// TBCreditCompany; it is read only when GetConsumMain runs, not as the user types.
        /// </summary>
        private TextBox txtID;
        /// <summary>
        /// Bound to the query alias CompanyID, which holds the company name from a subquery, not
        /// the raw ID.
        /// </summary>
        private DataGridViewTextBoxColumn CompanyID;
        /// <summary>
        /// GetConsumList reads this column through Cells["InputID"], so its Name must stay InputID
        /// for the dish query to find the bill number.
        /// </summary>
        private DataGridViewTextBoxColumn InputID;
        /// <summary>
        /// Amount, CreditAmount and BalanceAmount are also listed by name in gvMain.SummaryColumns,
        /// so renaming any of them removes it from the total row.
        /// </summary>
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn CreditAmount;
        private DataGridViewTextBoxColumn BalanceAmount;
        /// <summary>
        /// Bound to the alias InDates that the bill query gives to TBCreditList.InDate.
        /// </summary>
        private DataGridViewTextBoxColumn InDates;
        /// <summary>
        /// Unbound Fill column that stretches the bill grid's last column over the remaining width.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Designer container; stays null unless components are added, which Dispose checks for.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 消费查询
        /// </summary>
        public QueryCreditListM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 页面加载
        /// </summary>
        private void QueryCreditListM_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting to midnight and parsing back gives the start of today, so the first
                // load covers today up to the current hour.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // Only the hour of Now is used, so the current hour is included whole; for example
                // at 14:35 the end becomes hour 14.
                dtDate2.Value = System.DateTime.Now;
                // The bill grid must load before the dish query, which needs a current bill row.
                this.GetConsumMain();
                this.GetConsumList();
            }
            catch (Exception ex)
            {
                // This catch also shows any error that GetConsumMain passes back, so a failed bill
                // query on load ends here and the dish query is skipped.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 获取消费主表记录
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                // Doubling single quotes keeps the typed text inside the SQL string literal; empty
                // text gives LIKE '%%', which matches every company.
                string key = txtID.Text.Replace("'", "''");
                // LANGUAGE_FLAG is appended to column names to pick a per-language name column for
                // display, while the filter always searches QueryID, CompanyName0 and
                // CompanyName1. Dates compare at hour precision: SUBSTR takes the first 13
                // characters ("yyyy-MM-dd HH"), dashes and the space are removed, and the result
                // is compared as text with the pickers formatted "yyyyMMddHH", so both ends are
                // inclusive whole hours.
                this.SqlStr = @"SELECT (SELECT CompanyName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" FROM TBCreditCompany WHERE CompanyID=TBCreditList.CompanyID) CompanyID,
                InputID,Amount,CreditAmount,BalanceAmount,InDate InDates FROM TBCreditList 
                WHERE CompanyID IN (SELECT CompanyID FROM TBCreditCompany WHERE QueryID LIKE '%" + key + @"%' OR CompanyName0 LIKE '%" + key + @"%' OR CompanyName1 LIKE '%" + key + @"%' )
                AND REPLACE(REPLACE(SUBSTR(InDate, 1, 13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + @"' AND 
                REPLACE(REPLACE(SUBSTR(InDate, 1, 13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + @"' ORDER BY InDate DESC";
                // The grid's columns pick fields from the returned table by their
                // DataPropertyName, so every alias in the SELECT must match a column's
                // DataPropertyName to appear.
                gvMain.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取消费总表
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // With no bill selected the dish grid is cleared, so it never shows lines from an
                // earlier bill.
                if (gvMain.SelectedRows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }
                // Price is ZPrice*Counts*CountFlag; for example 2 dishes at 15 with CountFlag 1
                // give 30. BuyFlagName looks up only the first character of BuyFlag in the
                // 'BuyFlag' combo list, and rows follow OrderNo.
                this.SqlStr = @"SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1,
                (SELECT MenuName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,ZPrice,
                Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" ItemText FROM TBComboList WHERE ListName='BuyFlag' 
                AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,
                (SELECT UnitName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,
                (SELECT ClassName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,
                BuyTime InDate,(SELECT UserName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser
                FROM TBEndConsumList WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''") + "' ORDER BY OrderNo";
                // Rows are bound by DataPropertyName just like the bill grid; a bill with no dish
                // lines gives an empty grid rather than keeping the old rows.
                gvConsum.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box, while GetConsumMain passes its errors
                // back to the caller.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Restores the normal button image when the pointer leaves; MouseMove swaps in the hover
        /// image.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// When the button gets focus, focus is sent back to the search text box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            this.txtID.Focus();
        }
        /// <summary>
        /// 日期选择
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // BringToFront is needed because the panel overlaps the bill grid's area and would
                // otherwise be drawn beneath it.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                // The panel stays open until one of its labels is clicked, because only
                // label_Click hides it again.
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// All seven labels are reset before the sender is shaded, so only the hovered label stays
        /// highlighted.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbToDay.BackColor = Color.White;
            this.lbYesterday.BackColor = Color.White;
            this.lbQianDay.BackColor = Color.White;
            this.lbWeek1.BackColor = Color.White;
            this.lbMonth1.BackColor = Color.White;
            this.lbMonth2.BackColor = Color.White;
            this.lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// The label's Name picks the preset, and each branch reloads the bills; every path then
        /// hides the panel and reloads the dishes for whatever bill is current.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            try
            {
            // The cast holds because label_Click is wired only to the seven preset labels in
            // InitializeComponent.
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // An end hour of 23 covers the whole last hour, because rows are compared only
                // down to the hour.
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumMain();
            }
            else if (lb.Name == "lbYesterday")
            {
                // AddDays works on the full date, so on the 1st of a month this lands on the last
                // day of the previous month, and the month and year roll back with it.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumMain();
            }
            else if (lb.Name == "lbQianDay")
            {
                // A single calendar day two days back, from hour 0 through hour 23.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumMain();
            }
            else if (lb.Name == "lbWeek1")
            {
                // The start is seven days back and the end is today, so eight calendar days are
                // covered; for example, on the 10th the range runs from the 3rd at hour 0 through
                // the 10th at hour 23.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumMain();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths keeps the day of month where it exists and otherwise moves to the last
                // day of the shorter month.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                // The end is today at hour 23, so bills later today still fall inside the range.
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumMain();
            }
            else if (lb.Name == "lbMonth2")
            {
                // The 01 in the format string is not a date specifier and is copied as written, so
                // the start is the first day of the current month at hour 0.
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumMain();
            }
            else if (lb.Name == "lbMonth3")
            {
                // AddMonths(-1) runs before the 01 is put in place, so this gives the first day of
                // the previous month, and in January it gives December of the previous year.
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // The 1st of this month at hour 23 minus one day is the last day of last month at
                // hour 23, whether that month has 28, 30 or 31 days.
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                this.GetConsumMain();
            }
            // These two steps run even when no branch matched; in that case the bills are not
            // reloaded, but the dish grid is refreshed for the current bill.
            this.pnlDate.Visible = false;
            // Runs after the branch has reloaded the bill grid, so the dish query reads whichever
            // row is current in the new results.
            this.GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Same order as on load: bills first, then dishes for the current bill.
                this.GetConsumMain();
                // Any error from the bill query skips this call, because the exception goes
                // straight to the catch below.
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 主表单击
        /// </summary>
        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click with no selected bill leaves the dish grid as it is.
                if (gvMain.SelectedRows.Count == 0)
                {
                    return;
                }
                // CellMouseClick also fires on column header clicks, so those clicks re-run the
                // dish query for the bill that is still current.
                this.GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Frees the designer container, if any, before the base form disposes its controls.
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
        /// Builds the layout, binds each column to a query alias through DataPropertyName and wires
        /// the button, grid and preset-label handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryCreditListM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtDate1 = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            this.btnDate = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.gvMain = new TortaVo.Common.Controls.GridViewSummary();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.TableID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoutoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtID = new System.Windows.Forms.TextBox();
            this.CompanyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BalanceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = System.Drawing.Color.White;
            this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lbMonth1);
            this.pnlDate.Controls.Add(this.lbQianDay);
            this.pnlDate.Controls.Add(this.lbMonth2);
            this.pnlDate.Controls.Add(this.lbWeek1);
            this.pnlDate.Controls.Add(this.lbMonth3);
            this.pnlDate.Controls.Add(this.lbYesterday);
            this.pnlDate.Controls.Add(this.lbToDay);
            this.pnlDate.Location = new System.Drawing.Point(286, 41);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 183;
            this.pnlDate.Visible = false;
            // 
            // lbMonth1
            // 
            this.lbMonth1.Location = new System.Drawing.Point(2, 96);
            this.lbMonth1.Name = "lbMonth1";
            this.lbMonth1.Size = new System.Drawing.Size(100, 23);
            this.lbMonth1.TabIndex = 18;
            this.lbMonth1.Text = "最近一个月";
            this.lbMonth1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth1.Click += new System.EventHandler(this.label_Click);
            // 
            // lbQianDay
            // 
            this.lbQianDay.Location = new System.Drawing.Point(3, 50);
            this.lbQianDay.Name = "lbQianDay";
            this.lbQianDay.Size = new System.Drawing.Size(100, 23);
            this.lbQianDay.TabIndex = 3;
            this.lbQianDay.Text = "前天";
            this.lbQianDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbQianDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbQianDay.Click += new System.EventHandler(this.label_Click);
            // 
            // lbMonth2
            // 
            this.lbMonth2.Location = new System.Drawing.Point(2, 119);
            this.lbMonth2.Name = "lbMonth2";
            this.lbMonth2.Size = new System.Drawing.Size(100, 23);
            this.lbMonth2.TabIndex = 17;
            this.lbMonth2.Text = "本月";
            this.lbMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth2.Click += new System.EventHandler(this.label_Click);
            // 
            // lbWeek1
            // 
            this.lbWeek1.Location = new System.Drawing.Point(3, 73);
            this.lbWeek1.Name = "lbWeek1";
            this.lbWeek1.Size = new System.Drawing.Size(100, 23);
            this.lbWeek1.TabIndex = 2;
            this.lbWeek1.Text = "最近7天";
            this.lbWeek1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbWeek1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbWeek1.Click += new System.EventHandler(this.label_Click);
            // 
            // lbMonth3
            // 
            this.lbMonth3.Location = new System.Drawing.Point(3, 142);
            this.lbMonth3.Name = "lbMonth3";
            this.lbMonth3.Size = new System.Drawing.Size(100, 23);
            this.lbMonth3.TabIndex = 16;
            this.lbMonth3.Text = "上月";
            this.lbMonth3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth3.Click += new System.EventHandler(this.label_Click);
            // 
            // lbYesterday
            // 
            this.lbYesterday.Location = new System.Drawing.Point(4, 27);
            this.lbYesterday.Name = "lbYesterday";
            this.lbYesterday.Size = new System.Drawing.Size(100, 23);
            this.lbYesterday.TabIndex = 1;
            this.lbYesterday.Text = "昨天";
            this.lbYesterday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbYesterday.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbYesterday.Click += new System.EventHandler(this.label_Click);
            // 
            // lbToDay
            // 
            this.lbToDay.BackColor = System.Drawing.Color.Gainsboro;
            this.lbToDay.Location = new System.Drawing.Point(4, 4);
            this.lbToDay.Name = "lbToDay";
            this.lbToDay.Size = new System.Drawing.Size(100, 23);
            this.lbToDay.TabIndex = 0;
            this.lbToDay.Text = "今天";
            this.lbToDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbToDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbToDay.Click += new System.EventHandler(this.label_Click);
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(402, 21);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(119, 18);
            this.lbID.TabIndex = 180;
            this.lbID.Text = "单位名称/拼音码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(220, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 179;
            this.label1.Text = "～";
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate2.Location = new System.Drawing.Point(244, 19);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new System.Drawing.Size(130, 21);
            this.dtDate2.TabIndex = 178;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate1.Location = new System.Drawing.Point(82, 19);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new System.Drawing.Size(132, 21);
            this.dtDate1.TabIndex = 177;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(4, 21);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(76, 16);
            this.lbDate.TabIndex = 176;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = ((System.Drawing.Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new System.Drawing.Point(375, 19);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 182;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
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
            this.btnFind.Location = new System.Drawing.Point(848, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 175;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // gvMain
            // 
            this.gvMain.AllowUserToAddRows = false;
            this.gvMain.AllowUserToDeleteRows = false;
            this.gvMain.AllowUserToOrderColumns = true;
            this.gvMain.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle57.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle57.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle57.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle57.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle57.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle57.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle57;
            this.gvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CompanyID,
            this.InputID,
            this.Amount,
            this.CreditAmount,
            this.BalanceAmount,
            this.InDates,
            this.dataGridViewTextBoxColumn3});
            this.gvMain.DisplaySumRowHeader = true;
            this.gvMain.EnableHeadersVisualStyles = false;
            this.gvMain.Location = new System.Drawing.Point(4, 59);
            this.gvMain.MultiSelect = false;
            this.gvMain.Name = "gvMain";
            this.gvMain.ReadOnly = true;
            this.gvMain.RowHeadersVisible = false;
            dataGridViewCellStyle58.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle58.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMain.RowsDefaultCellStyle = dataGridViewCellStyle58;
            this.gvMain.RowTemplate.Height = 23;
            this.gvMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMain.Size = new System.Drawing.Size(896, 233);
            this.gvMain.SummaryColumns = new string[] {
        "Amount",
        "CreditAmount",
        "BalanceAmount"};
            this.gvMain.SummaryRowBackColor = System.Drawing.Color.Khaki;
            this.gvMain.SummaryRowSpace = 0;
            this.gvMain.SummaryRowVisible = true;
            this.gvMain.SumRowHeaderText = "合计";
            this.gvMain.SumRowHeaderTextBold = true;
            this.gvMain.TabIndex = 185;
            this.gvMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMain_CellMouseClick);
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.gvConsum);
            this.gbGoods.Location = new System.Drawing.Point(-3, 296);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(912, 210);
            this.gbGoods.TabIndex = 184;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.AllowUserToOrderColumns = true;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle59.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle59.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle59.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle59.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle59.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle59.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle59;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TableID1,
            this.MenuName,
            this.SPrice,
            this.ZPrice,
            this.Counts,
            this.Price,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InDate,
            this.InUser,
            this.aoutoColumn});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(7, 20);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle60.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle60.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle60;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(896, 190);
            this.gvConsum.TabIndex = 13;
            // 
            // TableID1
            // 
            this.TableID1.DataPropertyName = "TableID1";
            this.TableID1.HeaderText = "餐台号";
            this.TableID1.Name = "TableID1";
            this.TableID1.ReadOnly = true;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "商品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 120;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 70;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            this.ZPrice.HeaderText = "折后单价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            this.ZPrice.Width = 70;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 70;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 80;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 120;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 120;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // aoutoColumn
            // 
            this.aoutoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.aoutoColumn.HeaderText = "";
            this.aoutoColumn.Name = "aoutoColumn";
            this.aoutoColumn.ReadOnly = true;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(527, 18);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(234, 21);
            this.txtID.TabIndex = 186;
            // 
            // CompanyID
            // 
            this.CompanyID.DataPropertyName = "CompanyID";
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CompanyID.DefaultCellStyle = dataGridViewCellStyle62;
            this.CompanyID.HeaderText = "单位名称";
            this.CompanyID.Name = "CompanyID";
            this.CompanyID.ReadOnly = true;
            this.CompanyID.Width = 200;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputID.DefaultCellStyle = dataGridViewCellStyle63;
            this.InputID.HeaderText = "消费流水号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Width = 150;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle61;
            this.Amount.HeaderText = "消费金额";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 120;
            // 
            // CreditAmount
            // 
            this.CreditAmount.DataPropertyName = "CreditAmount";
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CreditAmount.DefaultCellStyle = dataGridViewCellStyle64;
            this.CreditAmount.HeaderText = "挂账金额";
            this.CreditAmount.Name = "CreditAmount";
            this.CreditAmount.ReadOnly = true;
            this.CreditAmount.Width = 120;
            // 
            // BalanceAmount
            // 
            this.BalanceAmount.DataPropertyName = "BalanceAmount";
            this.BalanceAmount.HeaderText = "挂账总额";
            this.BalanceAmount.Name = "BalanceAmount";
            this.BalanceAmount.ReadOnly = true;
            this.BalanceAmount.Width = 120;
            // 
            // InDates
            // 
            this.InDates.DataPropertyName = "InDates";
            dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InDates.DefaultCellStyle = dataGridViewCellStyle65;
            this.InDates.HeaderText = "消费时间";
            this.InDates.Name = "InDates";
            this.InDates.ReadOnly = true;
            this.InDates.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // QueryCreditListM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 508);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnFind);
            this.Name = "QueryCreditListM";
            this.Text = "挂账信息查询";
            this.Load += new System.EventHandler(this.QueryCreditListM_Load);
            this.pnlDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.gbGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
