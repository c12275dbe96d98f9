/*
 * Lists settled bills from TBCheckIn by date range, order type and a bill or table search text,
 * shows the selected bill's dish lines and a payment summary, and lets staff reprint a receipt or
 * reopen the bill. GetConsumMain fills gvManifest and lbMsg, and GetConsumList then reads
 * gvManifest's current row to fill gvConsum, so it has to run after every reload of the bill list.
 * Bills that share a GroupID act as one unit: lines come from all of them, and payment figures
 * come from the TBCheckIn row whose InputID equals the GroupID. Each query is text rebuilt into
 * the shared SQL field before its SqlHelper call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.FrontDesk
{
    public partial class ConsumListS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// The constructor only builds the controls; the first query runs in ConsumListS_Load,
        /// after cmbType has a selection.
        /// </summary>
        public ConsumListS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns a value into a quoted SQL text literal by doubling every single quote, so IDs read
        /// from grid cells can be spliced into a statement. A null value is treated as empty text.
        /// Example: T'01 becomes 'T''01', and the outer quotes are added here, so callers must not
        /// add their own.
        /// </summary>
        private static string SqlText(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Paired with btnFind_MouseMove: the hover image is shown while the pointer is over the
        /// button, and this handler puts the normal image back when the pointer leaves.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = (Image)TortaVo.Properties.Resources.btnQuery0;
        }

        /// <summary>
        /// MouseMove fires repeatedly while the pointer moves, so the hover image is reassigned on
        /// every move, not just on entry.
        /// </summary>
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = (Image)TortaVo.Properties.Resources.btnQuery1;
        }

        /// <summary>
        /// Whenever the query button receives focus it passes focus straight on to the search box,
        /// so keyboard input lands in txtInputID.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtInputID.Focus();
        }

        /// <summary>
        /// Shared by all seven preset labels in pnlDate. Every label is first reset to white and
        /// then only the label under the pointer is shaded, so exactly one preset looks highlighted
        /// at a time. A new preset label must be added to this reset list, or it stays shaded after
        /// the pointer moves away.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            (sender as Label).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Applies the preset that matches the clicked label's Name, so renaming a label in the
        /// designer disables its branch. Each date is first written as text and parsed back, which
        /// drops the time of day, so both pickers are set to midnight. Each branch reloads the bill
        /// list, and the panel is then hidden and the dish grid refreshed from the new current row.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (lb.Name == "lbToDay")
            {
                // Start and end are both today. The filter in GetConsumMain compares only the date
                // part of EndTime, so one identical date still covers the whole day.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbYesterday")
            {
                // Yesterday only. Both ends are the same date, as in the today branch.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbQianDay")
            {
                // The day before yesterday, again as a single-day range.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbWeek1")
            {
                // Both ends are inclusive, so this range covers eight calendar dates. Example: on
                // the 10th the start is the 3rd and the end is the 10th.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths keeps the day of the month and clamps it when the earlier month is
                // shorter. Example: on the 31st, after a 30-day month, the start becomes the 30th
                // of that month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth2")
            {
                // The format string keeps the current year and month and puts in day 01, which
                // gives the first day of this month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth3")
            {
                // The start is day 1 of the previous month. The end is day 1 of this month minus
                // one day, which is the last day of the previous month whatever its length, 28 to
                // 31 days.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);
                GetConsumMain();
            }
            // This runs after any label. A name that matches no branch leaves the dates and the
            // bill list as they were, but the panel still closes and the dish grid is refreshed.
            pnlDate.Visible = false;
            GetConsumList();
        }

        /// <summary>
        /// Rebuilds the bill list and the summary line from TBCheckIn. The two queries use the same
        /// filter, so lbMsg always totals exactly the rows listed. Exceptions are passed on to the
        /// caller instead of being shown here.
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                // Quotes in the search text are doubled so it can sit inside the LIKE patterns.
                // The text is matched as a substring of either the bill number or the table
                // number, and an empty box matches every settled bill.
                string inputText = txtInputID.Text.Replace("'", "''");
                // Only rows with IsSettle=1 are listed. The CASE turns the numeric SettleType into
                // the text shown in the 结账方式 column, while the raw SettleType, GroupID and
                // CompanyID go to hidden columns that the selection, reopen and print handlers
                // read. The date window compares the first ten characters of EndTime, the
                // yyyy-MM-dd part, as text; that text sorts like a date, and both ends are
                // inclusive.
                SQL = "SELECT InputID,TableID,StrTime,ConsumPrice,CASE SettleType WHEN 0 THEN '正常' WHEN 1 THEN '任意定价' WHEN 2 THEN '免单' WHEN 3 THEN '退单' WHEN 4 THEN '一台多开直接结账' WHEN 5 THEN '一台多开手动结账' END SettleType1,EndTime,GroupID,SettleType,CompanyID FROM TBCheckIn WHERE IsSettle=1 AND " +
                    "(InputID LIKE '%" + inputText + "%' OR TableID LIKE '%" + inputText + "%') AND " +
                    "SUBSTR(EndTime,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND " +
                    "SUBSTR(EndTime,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") +"' ";
                // cmbType lists 全部, 正常, 外卖, 预定 in that order. Index 0 adds no filter. Indexes 1, 2
                // and 3 map to CheckInFlag 0, 2 and 1, so 外卖 is 2 and 预定 is 1, not the reverse.
                if (cmbType.SelectedIndex == 1)
                {
                    SQL += " AND CheckInFlag=0 ";
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    SQL += " AND CheckInFlag=2 ";
                }
                else if (cmbType.SelectedIndex == 3)
                {
                    SQL += " AND CheckInFlag=1 ";
                }
                // Newest settlement first, so the row that is current after a reload is the latest
                // bill in the range.
                SQL += " ORDER BY EndTime DESC";
                // Binding the new table changes gvManifest's rows. GetConsumList and the reopen
                // and print handlers then read cells of its current row by column name.
                gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, SQL);

                // Totals the same filtered bills. For SettleType 2 the ReceivedCash value is moved
                // out of the cash total into FreeMoney, and the discount total adds the card,
                // arbitrary and DJ discount columns. Example: a type 0 bill with ReceivedCash 80
                // and a type 2 bill with ReceivedCash 50 give cash 80.0 and free 50.0.
                SQL = "SELECT SUM(SumShould) ConsumPrice,SUM(CASE SettleType WHEN 2 THEN 0 ELSE ReceivedCash END) ReceivedCash,SUM(ReceivedTicket) ReceivedTicket,SUM(ReceivedCard) ReceivedCard,SUM(ReceivedIC) ReceivedIC,SUM(ReceivedCredit) ReceivedCredit,SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount,SUM(CASE SettleType WHEN 2 THEN ReceivedCash ELSE 0 END) FreeMoney,SUM(Invoice) Invoice FROM TBCheckIn WHERE IsSettle=1 AND " +
                    "(InputID LIKE '%" + inputText + "%' OR TableID LIKE '%" + inputText + "%') AND " +
                    "SUBSTR(EndTime,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND " +
                    "SUBSTR(EndTime,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "' ";
                // The same CheckInFlag mapping as the list query. Both places must change
                // together, or the summary will stop matching the rows shown.
                if (cmbType.SelectedIndex == 1)
                {
                    SQL += " AND CheckInFlag=0 ";
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    SQL += " AND CheckInFlag=2 ";
                }
                else if (cmbType.SelectedIndex == 3)
                {
                    SQL += " AND CheckInFlag=1 ";
                }
                DataTable table = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                // An aggregate query without GROUP BY returns one row even when nothing matches,
                // with every sum NULL. The blank ConsumPrice check below is therefore the case
                // that usually shows the all-zero line, and this row-count test is only an extra
                // guard.
                if (table.Rows.Count == 0)
                {
                    lbMsg.Text = "消费总额：0.0  实收现金：0.0  代金卷：0.0  会员卡：0.0  银行卡：0.0  挂账金额：0.0  优惠金额：0.0  免单金额：0.0  发票金额：0.0";
                }
                else
                {
                    // A NULL sum reads back as an empty string, which Convert.ToDecimal could not
                    // parse, so the zero line is used instead.
                    if (table.Rows[0]["ConsumPrice"].ToString().Trim() == "")
                    {
                        lbMsg.Text = "消费总额：0.0  实收现金：0.0  代金卷：0.0  会员卡：0.0  银行卡：0.0  挂账金额：0.0  优惠金额：0.0  免单金额：0.0  发票金额：0.0";
                    }
                    else
                    {
                        // Every figure is shown with one decimal, in this order: consumption,
                        // cash, voucher, member card, bank card, company credit, discount, free
                        // amount and invoice.
                        lbMsg.Text = "消费总额：" + Convert.ToDecimal(table.Rows[0]["ConsumPrice"].ToString()).ToString("0.0")
                            + "  实收现金：" + Convert.ToDecimal(table.Rows[0]["ReceivedCash"].ToString()).ToString("0.0")
                            + "  代金卷：" + Convert.ToDecimal(table.Rows[0]["ReceivedTicket"].ToString()).ToString("0.0")
                            + "  会员卡：" + Convert.ToDecimal(table.Rows[0]["ReceivedCard"].ToString()).ToString("0.0")
                            + "  银行卡：" + Convert.ToDecimal(table.Rows[0]["ReceivedIC"].ToString()).ToString("0.0")
                            + "  挂账金额：" + Convert.ToDecimal(table.Rows[0]["ReceivedCredit"].ToString()).ToString("0.0")
                            + "  优惠金额：" + Convert.ToDecimal(table.Rows[0]["CardDisCount"].ToString()).ToString("0.0")
                            + "  免单金额：" + Convert.ToDecimal(table.Rows[0]["FreeMoney"].ToString()).ToString("0.0")
                            + "  发票金额：" + Convert.ToDecimal(table.Rows[0]["Invoice"].ToString()).ToString("0.0");
                    }
                }
            }
            catch (Exception ex)
            {
                // Callers that wrap this call in try show the message, and the others let it go on
                // up.
                throw ex;
            }
        }
    
        /// <summary>
        /// Fills gvConsum with the dish lines from TBEndConsumList for gvManifest's current bill,
        /// or for every bill in its group. An empty bill list clears the grid. Errors are shown in
        /// a message box and not rethrown, so callers continue after a failure.
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // With no rows, CurrentRow would be null, so the grid is cleared and the method
                // returns before any cell is read.
                if (gvManifest.Rows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }
                // A blank GroupID marks a stand-alone bill. Otherwise every bill that carries this
                // GroupID is merged into one grid.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim()=="")
                {
                    // Names come from correlated subqueries. ParamInfo.LANGUAGE_FLAG is appended
                    // to every name column, so its value chooses which name column is read from
                    // TBMenuList, TBComboList, TBUnit, TBMenuClass and TBUserInfo. Price is
                    // ZPrice×Counts×CountFlag, for example 12.5×2×1 = 25. BuyFlagName matches only
                    // the first character of BuyFlag against the 'BuyFlag' entries in TBComboList.
                    // The aliases must match the DataPropertyName of each gvConsum column.
                    SQL = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1,(SELECT MenuName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName" +
                        ",SPrice,ZPrice, Counts" +
                        ",ZPrice*Counts*CountFlag Price,(SELECT ItemText" +
                        ParamInfo.LANGUAGE_FLAG +
                        " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName" +
                        ",(SELECT ClassName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate" +
                        ",(SELECT UserName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE InputID=" +
                        SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString()) + " ORDER BY OrderNo";
                }
                else
                {
                    // Collects the InputIDs of every bill in the group, which then become the OR
                    // chain of the line query.
                    SQL = "SELECT InputID FROM TBCheckIn WHERE GroupID=" + SqlText(gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim());
                    DataTable tblTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);

                    // The same select as the single-bill case. Its WHERE clause is completed by
                    // the loop below.
                    SQL = "SELECT  (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1,(SELECT MenuName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName" +
                        ",SPrice,ZPrice, Counts" +
                        ",ZPrice*Counts*CountFlag Price,(SELECT ItemText" +
                        ParamInfo.LANGUAGE_FLAG +
                        " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName" +
                        ",(SELECT ClassName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate" +
                        ",(SELECT UserName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE ";
                    // Appends one condition per bill. Example: two bills give "InputID='A' OR
                    // InputID='B' OR ", and the cut below removes the final "OR ". The group must
                    // contain at least one bill; otherwise the cut falls inside the WHERE keyword
                    // and the statement fails in the catch below.
                    for (int i = 0; i < tblTable.Rows.Count; i++)
                    {
                        SQL += "InputID=" + SqlText(tblTable.Rows[i]["InputID"].ToString()) + " OR ";
                    }
                    SQL = SQL.Substring(0, SQL.Length - 3);
                    // Group lines are sorted by table first, so each table's dishes stay together
                    // in their order of entry.
                    SQL += " ORDER BY TableID1,OrderNo";
                }
                gvConsum.DataSource = SqlHelper.ExecuteTables(CommandType.Text, SQL);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the preset panel above the other controls. In the code shown, only label_Click
        /// hides it again.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selects 全部 before the first query so GetConsumMain adds no CheckInFlag filter. Both
        /// pickers still hold their DateTimePicker default, the current date, so the form opens on
        /// today's settled bills.
        /// </summary>
        private void ConsumListS_Load(object sender, EventArgs e)
        {
            try
            {
                cmbType.SelectedIndex = 0;
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads with the current text, dates and type, then the dish grid follows the new
        /// current row.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            GetConsumMain();
            GetConsumList();
        }

        /// <summary>
        /// Decides whether the reopen button, btnback, is enabled for the bill that has just been
        /// selected, and then reloads that bill's dish lines. CurrentRow can be null while the grid
        /// is being rebound, and then nothing is done.
        /// </summary>
        private void gvManifest_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                // Bills settled as type 4 or 5, the two 一台多开 types in GetConsumMain's CASE, and
                // bills on table "0000" are never offered for reopening here.
                if (gvManifest.CurrentRow.Cells["SettleType"].Value.ToString() == "4" || gvManifest.CurrentRow.Cells["SettleType"].Value.ToString() == "5" || gvManifest.CurrentRow.Cells["TableID"].Value.ToString()== "0000")
                {
                    btnback.Enabled = false;
                }
                else
                {
                    // The table's current TableState decides the rest.
                    SQL = "SELECT TableState FROM TBTableList WHERE TableID=" +
                        SqlText(gvManifest.CurrentRow.Cells["TableID"].Value.ToString());
                    Object obj = SqlHelper.ExecuteScalar(CommandType.Text, SQL);
                    // A NULL state disables reopening.
                    if (obj is System.DBNull)
                    {
                        btnback.Enabled = false;
                    }
                    else
                    {
                        // Only state "1" allows reopening, and only within five hours of
                        // settlement. Example: a bill settled at 20:00 can be reopened until
                        // 01:00. btnback_Click repeats none of these checks, so this Enabled state
                        // is the only gate applied before a reopen.
                        if (obj.ToString().Trim() == "1")
                        {
                            if (Convert.ToDateTime(gvManifest.CurrentRow.Cells["EndTime"].Value.ToString()).AddHours(5) < DateTime.Now)
                            {
                                btnback.Enabled = false;
                            }
                            else
                            {
                                btnback.Enabled = true;
                            }
                        }
                        else
                        {
                            btnback.Enabled = false;
                        }
                    }
                }
                // The dish grid is refreshed whether or not reopening is allowed.
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reopens the selected bill, or its whole group. The steps are: copy the closed dish lines
        /// back into the active list, delete the closed lines, remove bonus and card records,
        /// reverse member and company amounts, clear IsSettle, and put each table back in use. The
        /// steps run in one transaction, so an exception part way undoes the earlier statements and
        /// a message is shown.
        /// </summary>
        private void btnback_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                SQLiteParameter[] sqlParams;
                DataTable checkTable;
                string delCmd;
                // A blank GroupID means a single bill. Otherwise the else branch works through
                // every bill in the group.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                {
                    // The full TBCheckIn row is read first, because its PointNum, ReceivedCard,
                    // ReceivedCredit, MenberID, TableID, ConsumPrice and StrTime drive the
                    // reversals below.
                    SQL = "SELECT * FROM TBCheckIn WHERE InputID=" +
                        SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                    checkTable=SqlHelper.ExecuteTables(CommandType.Text, SQL);
                    if (checkTable.Rows.Count == 0)
                    {
                        ShowMessge(1,"开单信息有误！");
                        return;
                    }

                    SqlHelper.BeginTransaction();
                    delCmd = "";

                    // Each closed line is read together with its dish's IsStock flag from
                    // TBMenuList. This must happen before delCmd runs, since the delete removes
                    // the rows being copied.
                    SQL = "SELECT InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) IsStock  FROM TBEndConsumList WHERE InputID=" +
                        SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());

                    // The delete is only prepared here and runs after every line has been copied
                    // back and every stock step is done.
                    delCmd = "DELETE FROM TBEndConsumList WHERE InputID=" + SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());

                    DataTable table = SqlHelper.ExecuteTables(CommandType.Text, SQL);

                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // The 21 parameters feed the insert statement returned by
                        // GetInsertTBConsumList. States is forced to "1" for every restored line,
                        // and BuyTime is rewritten as yyyy-MM-dd HH:mm:ss text so it stays in the
                        // same form as the stored time strings.
                        sqlParams = new SQLiteParameter[21];
                        sqlParams[0] = new SQLiteParameter("@InputID", table.Rows[i]["InputID"].ToString());
                        sqlParams[1] = new SQLiteParameter("@OrderNo", table.Rows[i]["OrderNo"].ToString());
                        sqlParams[2] = new SQLiteParameter("@MenuID", table.Rows[i]["MenuID"].ToString());
                        sqlParams[3] = new SQLiteParameter("@SPrice", table.Rows[i]["SPrice"].ToString());
                        sqlParams[4] = new SQLiteParameter("@CPrice", table.Rows[i]["CPrice"].ToString());
                        sqlParams[5] = new SQLiteParameter("@MPrice", table.Rows[i]["MPrice"].ToString());
                        sqlParams[6] = new SQLiteParameter("@Rate", table.Rows[i]["Rate"].ToString());
                        sqlParams[7] = new SQLiteParameter("@BuyTime", Convert.ToDateTime(table.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        sqlParams[8] = new SQLiteParameter("@BuyFlag", table.Rows[i]["BuyFlag"].ToString());
                        sqlParams[9] = new SQLiteParameter("@TargetID", table.Rows[i]["TargetID"].ToString());
                        sqlParams[10] = new SQLiteParameter("@BuyType", table.Rows[i]["BuyType"].ToString());
                        sqlParams[11] = new SQLiteParameter("@Counts", table.Rows[i]["Counts"].ToString());
                        sqlParams[12] = new SQLiteParameter("@CountFlag", table.Rows[i]["CountFlag"].ToString());
                        sqlParams[13] = new SQLiteParameter("@States", "1");
                        sqlParams[14] = new SQLiteParameter("@InUser", table.Rows[i]["InUser"].ToString());
                        sqlParams[15] = new SQLiteParameter("@TerminalID", table.Rows[i]["TerminalID"].ToString());
                        sqlParams[16] = new SQLiteParameter("@Memos", table.Rows[i]["Memos"].ToString());
                        sqlParams[17] = new SQLiteParameter("@PlaceID", table.Rows[i]["PlaceID"].ToString());
                        sqlParams[18] = new SQLiteParameter("@MenuType", table.Rows[i]["MenuType"].ToString());
                        sqlParams[19] = new SQLiteParameter("@UnitID", table.Rows[i]["UnitID"].ToString());
                        sqlParams[20] = new SQLiteParameter("@ClassID", table.Rows[i]["ClassID"].ToString());

                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBConsumList(), sqlParams);

                        // Stock is touched only when the bill was settled as type 3, the type
                        // labelled 退单 in GetConsumMain. Bills with other types are restored
                        // without any stock change.
                        if (gvManifest.CurrentRow.Cells["SettleType"].Value.ToString() == "3")
                        {
                            // MenuType "True" marks a combo dish. Each part listed in
                            // TBMenuCompose is handled with quantity Nums × Counts; for example, 2
                            // per combo × 3 combos = 6.
                            if (table.Rows[i]["MenuType"].ToString() == "True")
                            {
                                //组合
                                SQL = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID FROM TBMenuCompose WHERE MenuID=" +
                                    SqlText(table.Rows[i]["MenuID"].ToString());
                                DataTable table2 = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                                string placeId = "";
                                for (int j = 0; j < table2.Rows.Count; j++)
                                {
                                    // A part with several comma-separated places uses
                                    // ParamInfo.PLACE_ID; a part with one place uses that place.
                                    if (table2.Rows[j]["PlaceID"].ToString().Split(',').Length > 1)
                                    {
                                        placeId = ParamInfo.PLACE_ID;
                                    }
                                    else
                                    {
                                        placeId = table2.Rows[j]["PlaceID"].ToString().Split(',')[0];
                                    }
                                    // Parts whose IsStock is "1" have their own stock reduced. The
                                    // others pass 0, so SetStockInfo only works through their
                                    // TBMenuGoods ingredients.
                                    if (table2.Rows[j]["IsStock"].ToString() == "1")
                                    {
                                        //判断商品库存是否减一
                                        SetStockInfo(table2.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(table2.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 1, placeId);
                                    }
                                    else
                                    {
                                        SetStockInfo(table2.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(table2.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 0, placeId);
                                    }
                                }
                            }
                            else
                            {
                                // A plain dish uses its own Counts and the PlaceID stored on the
                                // closed line. The name "placeID" differs in case from the
                                // selected column, and DataRow lookup falls back to a
                                // case-insensitive match, so it reads the PlaceID column.
                                if (table.Rows[i]["IsStock"].ToString() == "1")
                                {
                                    //判断商品库存是否减一
                                    SetStockInfo(table.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 1, table.Rows[i]["placeID"].ToString());
                                }
                                else
                                {
                                    SetStockInfo(table.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 0, table.Rows[i]["placeID"].ToString());
                                }
                            }
                        }
                    }

                    // The closed lines are removed only now, after every line has been copied and
                    // every stock step is done.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, delCmd);

                    sqlParams = new SQLiteParameter[1];
                    sqlParams[0] = new SQLiteParameter("@InputID", gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                    SQL = "DELETE FROM TBWaiterBonus WHERE InputID=@InputID";
                    // Waiter bonus rows recorded for this bill are removed.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);

                    // This is a text comparison with "0", so any other value, a blank included,
                    // runs the update. The points from the bill are subtracted from the member's
                    // Point, and States is set to 'U'.
                    if (checkTable.Rows[0]["PointNum"].ToString().Trim() != "0")
                    {
                        sqlParams = new SQLiteParameter[2];
                        sqlParams[0] = new SQLiteParameter("@PointNum", checkTable.Rows[0]["PointNum"].ToString().Trim());
                        sqlParams[1] = new SQLiteParameter("@MenberID", checkTable.Rows[0]["MenberID"].ToString().Trim());
                        SQL = "UPDATE TBMenberInfo SET Point=Point-@PointNum,States='U' WHERE MenberID=@MenberID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                    }
                    // Same text test. The bill's stored-card payment is subtracted from the
                    // member's Amount, and States is set to 'U'.
                    if (checkTable.Rows[0]["ReceivedCard"].ToString().Trim() != "0")
                    {
                        sqlParams = new SQLiteParameter[2];
                        sqlParams[0] = new SQLiteParameter("@ReceivedCard", checkTable.Rows[0]["ReceivedCard"].ToString().Trim());
                        sqlParams[1] = new SQLiteParameter("@MenberID", checkTable.Rows[0]["MenberID"].ToString().Trim());
                        SQL = "UPDATE TBMenberInfo SET Amount=Amount-@ReceivedCard,States='U' WHERE MenberID=@MenberID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                    }

                    sqlParams = new SQLiteParameter[1];
                    sqlParams[0] = new SQLiteParameter("@InputID", gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                    // Only the TBCardBusiness rows with Flag 3 for this bill are deleted.
                    SQL = "DELETE FROM TBCardBusiness WHERE InputID=@InputID AND Flag=3";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);

                    // The Amount on the bill's TBCreditList entry for its company is subtracted
                    // from both Amount and CreditAmount in TBCreditCompany, and then that entry is
                    // deleted. When no entry exists, neither table changes.
                    if (checkTable.Rows[0]["ReceivedCredit"].ToString().Trim() != "0")
                    {
                        SQL = "SELECT Amount,CreditAmount FROM TBCreditList WHERE InputID=" +
                            SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim()) +
                            " AND CompanyID=" + SqlText(gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim());
                        DataTable tblTemp = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                        if (tblTemp.Rows.Count > 0)
                        {
                            sqlParams = new SQLiteParameter[2];
                            sqlParams[0] = new SQLiteParameter("@Amount", tblTemp.Rows[0]["Amount"].ToString());
                            sqlParams[1] = new SQLiteParameter("@CompanyID", gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim());
                            SQL = "UPDATE TBCreditCompany SET Amount=Amount-@Amount,CreditAmount=CreditAmount-@Amount WHERE CompanyID=@CompanyID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);

                            sqlParams = new SQLiteParameter[2];
                            sqlParams[0] = new SQLiteParameter("@InputID", gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                            sqlParams[1] = new SQLiteParameter("@CompanyID", gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim());
                            SQL = "DELETE FROM TBCreditList WHERE InputID=@InputID AND CompanyID=@CompanyID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                        }
                    }

                    sqlParams = new SQLiteParameter[1];
                    sqlParams[0] = new SQLiteParameter("@InputID", gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                    // With IsSettle at 0, the bill no longer matches GetConsumMain's filter and
                    // leaves the list on the refresh below.
                    SQL = "UPDATE TBCheckIn SET IsSettle=0 WHERE  InputID=@InputID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);

                    // The table is set to state 2 and linked back to this bill, with the bill's
                    // ConsumPrice as its amount and the bill's original open time.
                    sqlParams = new SQLiteParameter[5];
                    sqlParams[0] = new SQLiteParameter("@TableID", checkTable.Rows[0]["TableID"].ToString());
                    sqlParams[1] = new SQLiteParameter("@TableState", 2);
                    sqlParams[2] = new SQLiteParameter("@InputID", checkTable.Rows[0]["InputID"].ToString());
                    sqlParams[3] = new SQLiteParameter("@Amount", checkTable.Rows[0]["ConsumPrice"].ToString());
                    sqlParams[4] = new SQLiteParameter("@CheckInTime", Convert.ToDateTime(checkTable.Rows[0]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));

                    SQL = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                }
                else
                {
                    // Group path: every bill that carries the GroupID, with the table, amount and
                    // open time used later to restore each table.
                    SQL = "SELECT InputID,TableID,ConsumPrice,StrTime FROM TBCheckIn WHERE GroupID=" +
                        SqlText(gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim());
                    DataTable checkInTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);

                    string strInput = "";
                    // Builds the OR chain shared by every group statement below, for example "
                    // InputID='A' OR  InputID='B' ". An empty group leaves strInput empty, the cut
                    // then throws, and the catch shows the message before anything has changed.
                    for (int i = 0; i < checkInTable.Rows.Count; i++)
                    {
                        strInput += " InputID="+SqlText(checkInTable.Rows[i]["InputID"].ToString())+" OR ";
                    }
                    strInput=strInput.Substring(0, strInput.Length - 3);

                    // The payment figures and member data come only from the bill whose InputID
                    // equals the GroupID. Without that row nothing is changed.
                    SQL = "SELECT * FROM TBCheckIn WHERE InputID=" +
                        SqlText(gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim());
                    checkTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                    if (checkTable.Rows.Count == 0)
                    {
                        ShowMessge(1, "开单信息有误！");
                        return;
                    }

                    SqlHelper.BeginTransaction();
                    delCmd = "";

                    // Reads the closed lines of every bill in the group, which are copied back
                    // before delCmd removes them.
                    SQL = "SELECT InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) IsStock  FROM TBEndConsumList WHERE " + strInput;

                    delCmd = "DELETE FROM TBEndConsumList WHERE "+strInput;

                    DataTable table = SqlHelper.ExecuteTables(CommandType.Text, SQL);

                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // Each line is copied exactly as in the single-bill path, with States "1"
                        // and BuyTime normalized.
                        sqlParams = new SQLiteParameter[21];
                        sqlParams[0] = new SQLiteParameter("@InputID", table.Rows[i]["InputID"].ToString());
                        sqlParams[1] = new SQLiteParameter("@OrderNo", table.Rows[i]["OrderNo"].ToString());
                        sqlParams[2] = new SQLiteParameter("@MenuID", table.Rows[i]["MenuID"].ToString());
                        sqlParams[3] = new SQLiteParameter("@SPrice", table.Rows[i]["SPrice"].ToString());
                        sqlParams[4] = new SQLiteParameter("@CPrice", table.Rows[i]["CPrice"].ToString());
                        sqlParams[5] = new SQLiteParameter("@MPrice", table.Rows[i]["MPrice"].ToString());
                        sqlParams[6] = new SQLiteParameter("@Rate", table.Rows[i]["Rate"].ToString());
                        sqlParams[7] = new SQLiteParameter("@BuyTime", Convert.ToDateTime(table.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        sqlParams[8] = new SQLiteParameter("@BuyFlag", table.Rows[i]["BuyFlag"].ToString());
                        sqlParams[9] = new SQLiteParameter("@TargetID", table.Rows[i]["TargetID"].ToString());
                        sqlParams[10] = new SQLiteParameter("@BuyType", table.Rows[i]["BuyType"].ToString());
                        sqlParams[11] = new SQLiteParameter("@Counts", table.Rows[i]["Counts"].ToString());
                        sqlParams[12] = new SQLiteParameter("@CountFlag", table.Rows[i]["CountFlag"].ToString());
                        sqlParams[13] = new SQLiteParameter("@States", "1");
                        sqlParams[14] = new SQLiteParameter("@InUser", table.Rows[i]["InUser"].ToString());
                        sqlParams[15] = new SQLiteParameter("@TerminalID", table.Rows[i]["TerminalID"].ToString());
                        sqlParams[16] = new SQLiteParameter("@Memos", table.Rows[i]["Memos"].ToString());
                        sqlParams[17] = new SQLiteParameter("@PlaceID", table.Rows[i]["PlaceID"].ToString());
                        sqlParams[18] = new SQLiteParameter("@MenuType", table.Rows[i]["MenuType"].ToString());
                        sqlParams[19] = new SQLiteParameter("@UnitID", table.Rows[i]["UnitID"].ToString());
                        sqlParams[20] = new SQLiteParameter("@ClassID", table.Rows[i]["ClassID"].ToString());

                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBConsumList(), sqlParams);

                        // As in the single-bill path, stock changes only when the selected bill's
                        // SettleType is 3. Every line in the group follows that one value.
                        if (gvManifest.CurrentRow.Cells["SettleType"].Value.ToString() == "3")
                        {
                            if (table.Rows[i]["MenuType"].ToString() == "True")
                            {
                                //组合
                                SQL = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID  FROM TBMenuCompose WHERE MenuID=" +
                                    SqlText(table.Rows[i]["MenuID"].ToString());
                                DataTable table2 = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                                string placeId = "";
                                for (int j = 0; j < table2.Rows.Count; j++)
                                {
                                    if (table2.Rows[j]["PlaceID"].ToString().Split(',').Length > 1)
                                    {
                                        placeId = ParamInfo.PLACE_ID;
                                    }
                                    else
                                    {
                                        placeId = table2.Rows[j]["PlaceID"].ToString().Split(',')[0];
                                    }
                                    if (table2.Rows[j]["IsStock"].ToString() == "1")
                                    {
                                        //判断商品库存是否减一
                                        SetStockInfo(table2.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(table2.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 1, placeId);
                                    }
                                    else
                                    {
                                        SetStockInfo(table2.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(table2.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 0, placeId);
                                    }
                                }
                            }
                            else
                            {
                                if (table.Rows[i]["IsStock"].ToString() == "1")
                                {
                                    //判断商品库存是否减一
                                    SetStockInfo(table.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 1, table.Rows[i]["placeID"].ToString());
                                }
                                else
                                {
                                    SetStockInfo(table.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(table.Rows[i]["Counts"].ToString()), 1, 0, table.Rows[i]["placeID"].ToString());
                                }
                            }
                        }
                    }

                    // The lines of all group bills are deleted together once every copy is done.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, delCmd);

                    // The group statements splice strInput into the SQL text, while the
                    // single-bill path passes InputID as a parameter.
                    SQL = "DELETE FROM TBWaiterBonus WHERE "
                        + strInput;
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL);

                    // Points and stored-card amounts are reversed once, from the main bill's row
                    // and its MenberID.
                    if (checkTable.Rows[0]["PointNum"].ToString().Trim() != "0")
                    {
                        sqlParams = new SQLiteParameter[2];
                        sqlParams[0] = new SQLiteParameter("@PointNum", checkTable.Rows[0]["PointNum"].ToString().Trim());
                        sqlParams[1] = new SQLiteParameter("@MenberID", checkTable.Rows[0]["MenberID"].ToString().Trim());
                        SQL = "UPDATE TBMenberInfo SET Point=Point-@PointNum,States='U' WHERE MenberID=@MenberID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                    }
                    if (checkTable.Rows[0]["ReceivedCard"].ToString().Trim() != "0")
                    {
                        sqlParams = new SQLiteParameter[2];
                        sqlParams[0] = new SQLiteParameter("@ReceivedCard", checkTable.Rows[0]["ReceivedCard"].ToString().Trim());
                        sqlParams[1] = new SQLiteParameter("@MenberID", checkTable.Rows[0]["MenberID"].ToString().Trim());
                        SQL = "UPDATE TBMenberInfo SET Amount=Amount-@ReceivedCard,States='U' WHERE MenberID=@MenberID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                    }

                    // Removes the Flag 3 card records of every bill in the group.
                    SQL = "DELETE FROM TBCardBusiness WHERE Flag=3 AND "  +
                        strInput;
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL);

                    if (checkTable.Rows[0]["ReceivedCredit"].ToString().Trim() != "0")
                    {
                        // The Amount from the first matching TBCreditList row in the group is
                        // subtracted from the company, and the delete below removes every matching
                        // row for that company in the group.
                        SQL = "SELECT Amount,CreditAmount FROM TBCreditList WHERE CompanyID=" + SqlText(gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim()) + " AND " +
                            strInput;
                        DataTable tblTemp = SqlHelper.ExecuteTables(CommandType.Text,SQL);
                        if (tblTemp.Rows.Count>0)
                        {
                            sqlParams = new SQLiteParameter[2];
                            sqlParams[0] = new SQLiteParameter("@Amount", tblTemp.Rows[0]["Amount"].ToString());
                            sqlParams[1] = new SQLiteParameter("@CompanyID", gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim());
                            SQL = "UPDATE TBCreditCompany SET Amount=Amount-@Amount,CreditAmount=CreditAmount-@Amount WHERE CompanyID=@CompanyID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);

                            sqlParams = new SQLiteParameter[1];
                            sqlParams[0] = new SQLiteParameter("@CompanyID", gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim());
                            SQL = "DELETE FROM TBCreditList WHERE CompanyID=@CompanyID AND " +
                                strInput;
                            SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                        }
                    }

                    // All bills in the group become unsettled at once.
                    SQL = "UPDATE TBCheckIn SET IsSettle=0 WHERE " +
                        strInput;
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL);

                    // Every table in the group goes back to state 2 with its own bill, amount and
                    // open time.
                    for (int i = 0; i < checkInTable.Rows.Count; i++)
                    {
                        sqlParams = new SQLiteParameter[5];
                        sqlParams[0] = new SQLiteParameter("@TableID", checkInTable.Rows[i]["TableID"].ToString());
                        sqlParams[1] = new SQLiteParameter("@TableState", 2);
                        sqlParams[2] = new SQLiteParameter("@InputID", checkInTable.Rows[i]["InputID"].ToString());
                        sqlParams[3] = new SQLiteParameter("@Amount", checkInTable.Rows[i]["ConsumPrice"].ToString());
                        sqlParams[4] = new SQLiteParameter("@CheckInTime", Convert.ToDateTime(checkInTable.Rows[i]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));

                        SQL = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                    }
                }

                SqlHelper.CommitTransaction();

                // Reloads so the reopened bills drop out of the list, then shows the success
                // message.
                GetConsumMain();
                GetConsumList();
                ShowMessge(1, "返结帐成功！");
            }
            catch (Exception ex)
            {
                SqlHelper.RollbackTransaction();
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    
        /// <summary>
        /// Subtracts stock in TBPlaceGoods for a dish and for its ingredient goods. flag multiplies
        /// the quantity, and the callers shown always pass 1. Quantities are formatted with two
        /// decimals before the subtraction, for example count 1.5 gives "1.50". Errors are shown
        /// and swallowed, so the reopen loop goes on to the next line.
        /// </summary>
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock,string placeId)
        {            
            try
            {
                SQLiteParameter[] sqlParams;
                // The dish's own stock is reduced only when isStock is 1. The ingredient pass
                // below always runs.
                if (isStock == 1)
                {
                    sqlParams = new SQLiteParameter[3];
                    sqlParams[0] = new SQLiteParameter("@PlaceID", placeId);
                    sqlParams[1] = new SQLiteParameter("@MenuID", menuID);
                    sqlParams[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));
                    SQL = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                }

                // TBMenuGoods lists the goods used by the dish, with Nums per unit of dish.
                SQL = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=" +
                    SqlText(menuID);
                DataTable table = SqlHelper.ExecuteTables(CommandType.Text, SQL);

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Rows[i]["IsStock"].ToString() == "1")
                    {
                        // The placeId argument is overwritten for each ingredient with that good's
                        // own place, so ingredients never use the caller's place.
                        if (table.Rows[i]["PlaceID"].ToString().Split(',').Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = table.Rows[i]["PlaceID"].ToString().Split(',')[0];
                        }
                        sqlParams = new SQLiteParameter[3];
                        sqlParams[0] = new SQLiteParameter("@PlaceID", placeId);
                        sqlParams[1] = new SQLiteParameter("@MenuID", table.Rows[i]["GoodsID"].ToString());
                        // The ingredient quantity is Nums × count × flag; for example, 0.25 per
                        // dish × 4 dishes gives "1.00".
                        sqlParams[2] = new SQLiteParameter("@Stock",Convert.ToDecimal(Convert.ToDecimal(table.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));
                        SQL = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, SQL, sqlParams);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reprints the receipt for the selected bill or group. It fills CheckOutDataTable rows
        /// with NM, NUM and PC, sets seven report parameters, and passes both to PrintCheckOutTag.
        /// Any error is shown in a plain message box.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                DsReport.CheckOutDataTable tbData = new DsReport.CheckOutDataTable();
                //报表表头信息
                ReportParameter[] reportParam = new ReportParameter[7];

                DataTable checkTable;
                DataTable bTable;

                // A blank GroupID prints one bill. Otherwise the lines of the whole group are
                // printed under the main bill's totals.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                {
                    // The EndUserID alias holds the cashier's name, taken from TBUserInfo, not the
                    // ID.
                    SQL = "SELECT TableID,GuestCount,InputID,ConsumPrice,SettleType,BaseConsume,Service,SumShould,CardDisCount,DisCountType,DisCountCard,ReceivedCard,ReceivedTicket,ReceivedIC,ReceivedCredit,SuiyiDisCount,ReceivedCash,(SELECT UserName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBUserInfo WHERE UserID=EndUserID) EndUserID,EndTime FROM TBCheckIn WHERE InputID=" + SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                    checkTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                    if (checkTable.Rows.Count == 0)
                    {
                        ShowMessge(1, "开单信息有误！");
                        return;
                    }
                    // Report parameters go in the order InputID, TableID, PriceA, InType, InUser,
                    // InTime, Msg. Each value carries its own printed label.
                    reportParam[0] = new ReportParameter("InputID", "账单号：" + checkTable.Rows[0]["InputID"].ToString().Trim());
                    // Example: a table A01 with four guests prints "餐台号：A01   [4位]".
                    reportParam[1] = new ReportParameter("TableID", "餐台号：" + checkTable.Rows[0]["TableID"].ToString().Trim() + "   [" + checkTable.Rows[0]["GuestCount"].ToString().Trim() + "位]");
                    reportParam[2] = new ReportParameter("PriceA", "消费 总 额：" + checkTable.Rows[0]["ConsumPrice"].ToString().Trim());

                    // strSumShould becomes a multi-line block with "\r\n" between lines, chosen by
                    // SettleType. Optional lines appear only when their value is above zero.
                    // Example for type 0 with Service 10, SumShould 110 and cash 110: the service
                    // fee, amount due and cash lines, and no minimum-spend line.
                    string strSumShould = "";
                    if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "0")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        // The discount label depends on the fields that are filled: a blank
                        // DisCountType prints the member-card label, a blank DisCountCard prints
                        // the scheme label, and when both are filled the combined label is
                        // printed.
                        if (Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()) > 0)
                        {
                            if (checkTable.Rows[0]["DisCountType"].ToString().Trim() == "")
                            {
                                strSumShould += "会员卡打折：" + Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                            }
                            else
                            {
                                if (checkTable.Rows[0]["DisCountCard"].ToString().Trim() == "")
                                {
                                    strSumShould += "方案 打 折：" + Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                                }
                                else
                                {
                                    strSumShould += "打折方案/会员卡打折：" + Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                                }
                            }
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCard"].ToString().Trim()) > 0)
                        {
                            strSumShould += "存储卡支付：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCard"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedTicket"].ToString().Trim()) > 0)
                        {
                            strSumShould += "代金卷卡支付：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedTicket"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedIC"].ToString().Trim()) > 0)
                        {
                            strSumShould += "银行卡支付：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedIC"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCredit"].ToString().Trim()) > 0)
                        {
                            strSumShould += "单位 挂 账：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCredit"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["SuiyiDisCount"].ToString().Trim()) > 0)
                        {
                            strSumShould += "任意 打 折：" + Convert.ToDecimal(checkTable.Rows[0]["SuiyiDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        // A negative cash value prints as 0.0. Only the last line has no trailing
                        // "\r\n".
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()) < 0)
                        {
                            strSumShould += "实收 现 金：0.0";
                        }
                        else
                        {
                            strSumShould += "实收 现 金：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                        }
                    }
                    else if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "1")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        strSumShould += "实收 现 金：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "2")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        strSumShould += "免单 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "3")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        strSumShould += "退单 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()) < 0)
                        {
                            strSumShould += "实收 现 金：0.0";
                        }
                        else
                        {
                            strSumShould += "实收 现 金：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                        }
                    }
                    reportParam[3] = new ReportParameter("InType", strSumShould);
                    reportParam[4] = new ReportParameter("InUser", "收银员：" + checkTable.Rows[0]["EndUserID"].ToString().Trim());
                    reportParam[5] = new ReportParameter("InTime", "收银时间：" + checkTable.Rows[0]["EndTime"].ToString().Trim());
                    // The footer is built from ParamInfo.SHOP_NM and ParamInfo.PHONE.
                    reportParam[6] = new ReportParameter("Msg", "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")");
                    tbData = new TortaVo.DsReport.CheckOutDataTable();

                    // Only the flag, the localized name, the unit price and the quantity are
                    // needed for the printed lines.
                    SQL = "SELECT BuyFlag,(SELECT MenuName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,Counts FROM " +
                    " TBEndConsumList WHERE InputID=" + SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                    bTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                    for (int i = 0; i < bTable.Rows.Count; i++)
                    {
                        // BuyFlag 1 or 5 prints a priced line. Example: SPrice 28 and Counts 2
                        // give NUM "28×2" and PC "56.0". NUM shows no decimals, while PC keeps
                        // one.
                        if (bTable.Rows[i]["BuyFlag"].ToString() == "1" || bTable.Rows[i]["BuyFlag"].ToString() == "5")
                        {
                            DataRow dr = tbData.NewRow();
                            dr["NM"] = bTable.Rows[i]["MenuName"].ToString();
                            dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                            dr["PC"] = Convert.ToDecimal(Convert.ToDecimal(bTable.Rows[i]["SPrice"]) * Convert.ToDecimal(bTable.Rows[i]["Counts"])).ToString("0.0");
                            tbData.Rows.Add(dr);
                        }
                        else if (bTable.Rows[i]["BuyFlag"].ToString() == "2")
                        {
                            // Lines with BuyFlag 2 print only when ParamInfo.PRINTBACK is "0",
                            // marked (退) with a zero amount.
                            if (ParamInfo.PRINTBACK == "0")
                            {
                                DataRow dr = tbData.NewRow();
                                dr["NM"] = bTable.Rows[i]["MenuName"].ToString()+"(退)";
                                dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                                dr["PC"] = "0.0";
                                tbData.Rows.Add(dr);
                            }
                        }
                        else if (bTable.Rows[i]["BuyFlag"].ToString() == "4")
                        {
                            // Lines with BuyFlag 4 follow the same PRINTBACK rule, marked (转) with
                            // a zero amount.
                            if (ParamInfo.PRINTBACK == "0")
                            {
                                DataRow dr = tbData.NewRow();
                                dr["NM"] = bTable.Rows[i]["MenuName"].ToString()+"(转)";
                                dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                                dr["PC"] = "0.0";
                                tbData.Rows.Add(dr);
                            }
                        }
                        else if (bTable.Rows[i]["BuyFlag"].ToString() == "3")
                        {
                            // Lines with BuyFlag 3 always print, marked (增) with a zero amount.
                            // Any other BuyFlag value prints nothing.
                            DataRow dr = tbData.NewRow();
                            dr["NM"] = bTable.Rows[i]["MenuName"].ToString()+"(增)";
                            dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                            dr["PC"] = "0.0";
                            tbData.Rows.Add(dr);
                        }
                    }
                }
                else
                {
                    // Group print: the OR chain is built from every bill in the group, as in
                    // btnback_Click.
                    SQL = "SELECT InputID,TableID,ConsumPrice,StrTime,GuestCount FROM TBCheckIn WHERE GroupID=" +
                       SqlText(gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim());
                    DataTable checkInTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);

                    string strInput = "";
                    for (int i = 0; i < checkInTable.Rows.Count; i++)
                    {
                        strInput += " InputID=" + SqlText(checkInTable.Rows[i]["InputID"].ToString()) + " OR ";
                    }
                    strInput = strInput.Substring(0, strInput.Length - 3);

                    // The header figures come from the bill whose InputID equals the GroupID.
                    // Without that row nothing is printed.
                    SQL = "SELECT TableID,GuestCount,InputID,ConsumPrice,SettleType,BaseConsume,Service,SumShould,CardDisCount,DisCountType,DisCountCard,ReceivedCard,ReceivedTicket,ReceivedIC,ReceivedCredit,SuiyiDisCount,ReceivedCash,(SELECT UserName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBUserInfo WHERE UserID=EndUserID) EndUserID,EndTime FROM TBCheckIn WHERE InputID=" + SqlText(gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim());
                    checkTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                    if (checkTable.Rows.Count == 0)
                    {
                        ShowMessge(1, "开单信息有误！");
                        return;
                    }
                    reportParam[0] = new ReportParameter("InputID", "账单号：" + checkTable.Rows[0]["InputID"].ToString().Trim());

                    // The table list starts with the main bill's table and appends each other
                    // group table, giving for example "A01,A02,A03".
                    string tableID = checkTable.Rows[0]["TableID"].ToString().Trim();
                    int guestCount = Convert.ToInt32(checkTable.Rows[0]["GuestCount"].ToString().Trim());
                    for (int i = 0; i < checkInTable.Rows.Count; i++)
                    {
                        if (checkTable.Rows[0]["TableID"].ToString().Trim() != checkInTable.Rows[i]["TableID"].ToString().Trim())
                        {
                            tableID += "," + checkInTable.Rows[i]["TableID"].ToString().Trim();
                            guestCount += Convert.ToInt32(checkInTable.Rows[i]["GuestCount"].ToString().Trim());
                        }
                    }
                    reportParam[1] = new ReportParameter("TableID", "餐台号：" + tableID + "   [" + guestCount.ToString() + "位]");
                    // The consumption total and payment lines use only the main bill's row, not a
                    // sum over the group.
                    reportParam[2] = new ReportParameter("PriceA", "消费 总 额：" + checkTable.Rows[0]["ConsumPrice"].ToString().Trim());
                    string strSumShould = "";
                    if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "0")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        if (Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()) > 0)
                        {
                            if (checkTable.Rows[0]["DisCountType"].ToString().Trim() == "")
                            {
                                strSumShould += "会员卡打折：" + Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                            }
                            else
                            {
                                if (checkTable.Rows[0]["DisCountCard"].ToString().Trim() == "")
                                {
                                    strSumShould += "方案 打 折：" + Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                                }
                                else
                                {
                                    strSumShould += "打折方案/会员卡打折：" + Convert.ToDecimal(checkTable.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                                }
                            }
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCard"].ToString().Trim()) > 0)
                        {
                            strSumShould += "存储卡支付：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCard"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedTicket"].ToString().Trim()) > 0)
                        {
                            strSumShould += "代金卷卡支付：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedTicket"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedIC"].ToString().Trim()) > 0)
                        {
                            strSumShould += "银行卡支付：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedIC"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCredit"].ToString().Trim()) > 0)
                        {
                            strSumShould += "单位 挂 账：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCredit"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["SuiyiDisCount"].ToString().Trim()) > 0)
                        {
                            strSumShould += "任意 打 折：" + Convert.ToDecimal(checkTable.Rows[0]["SuiyiDisCount"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()) < 0)
                        {
                            strSumShould += "实收 现 金：0.0";
                        }
                        else
                        {
                            strSumShould += "实收 现 金：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                        }
                    }
                    else if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "1")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        strSumShould += "实收 现 金：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "2")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        strSumShould += "免单 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else if (checkTable.Rows[0]["SettleType"].ToString().Trim() == "3")
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        strSumShould += "退单 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else
                    {
                        if (Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strSumShould = "最低 消 费：" + Convert.ToDecimal(checkTable.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        if (Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strSumShould += "服  务  费：" + Convert.ToDecimal(checkTable.Rows[0]["Service"].ToString().Trim()).ToString("0.0") + "\r\n";
                        }
                        strSumShould += "应付 金 额：" + Convert.ToDecimal(checkTable.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0") + "\r\n";
                        if (Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()) < 0)
                        {
                            strSumShould += "实收 现 金：0.0";
                        }
                        else
                        {
                            strSumShould += "实收 现 金：" + Convert.ToDecimal(checkTable.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                        }
                    }
                    reportParam[3] = new ReportParameter("InType", strSumShould);
                    reportParam[4] = new ReportParameter("InUser", "收银员：" + checkTable.Rows[0]["EndUserID"].ToString().Trim());
                    reportParam[5] = new ReportParameter("InTime", "收银时间：" + checkTable.Rows[0]["EndTime"].ToString().Trim());
                    reportParam[6] = new ReportParameter("Msg", "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")");
                    tbData = new TortaVo.DsReport.CheckOutDataTable();

                    // The dish lines come from all bills in the group and follow the same BuyFlag
                    // rules as the single-bill receipt.
                    SQL = "SELECT BuyFlag,(SELECT MenuName" +
                        ParamInfo.LANGUAGE_FLAG +
                        " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,Counts FROM " +
                    " TBEndConsumList WHERE " + strInput;
                    bTable = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                    for (int i = 0; i < bTable.Rows.Count; i++)
                    {
                        if (bTable.Rows[i]["BuyFlag"].ToString() == "1" || bTable.Rows[i]["BuyFlag"].ToString() == "5")
                        {
                            DataRow dr = tbData.NewRow();
                            dr["NM"] = bTable.Rows[i]["MenuName"].ToString();
                            dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                            dr["PC"] = Convert.ToDecimal(Convert.ToDecimal(bTable.Rows[i]["SPrice"]) * Convert.ToDecimal(bTable.Rows[i]["Counts"])).ToString("0.0");
                            tbData.Rows.Add(dr);
                        }
                        else if (bTable.Rows[i]["BuyFlag"].ToString() == "2")
                        {
                            if (ParamInfo.PRINTBACK == "0")
                            {
                                DataRow dr = tbData.NewRow();
                                dr["NM"] = bTable.Rows[i]["MenuName"].ToString() + "(退)";
                                dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                                dr["PC"] = "0.0";
                                tbData.Rows.Add(dr);
                            }
                        }
                        else if (bTable.Rows[i]["BuyFlag"].ToString() == "4")
                        {
                            if (ParamInfo.PRINTBACK == "0")
                            {
                                DataRow dr = tbData.NewRow();
                                dr["NM"] = bTable.Rows[i]["MenuName"].ToString() + "(转)";
                                dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                                dr["PC"] = "0.0";
                                tbData.Rows.Add(dr);
                            }
                        }
                        else if (bTable.Rows[i]["BuyFlag"].ToString() == "3")
                        {
                            DataRow dr = tbData.NewRow();
                            dr["NM"] = bTable.Rows[i]["MenuName"].ToString() + "(增)";
                            dr["NUM"] = Convert.ToDecimal(bTable.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(bTable.Rows[i]["Counts"]).ToString("0");
                            dr["PC"] = "0.0";
                            tbData.Rows.Add(dr);
                        }
                    }
                }
                
                // Both paths end here with a filled table and all seven parameters set. The early
                // returns above skip printing when the bill's TBCheckIn row is missing.
                PrintCheckOutTag(tbData, reportParam);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
