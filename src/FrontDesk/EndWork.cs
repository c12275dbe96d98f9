/*
 * Works out and records a cashier's shift handover for the current counter, and lists, reprints or
 * cancels past ones. On load, the form reads the latest TBEndWork row for this counter to get the
 * shift's start time and carried-over cash, then sums the settled TBCheckIn bills between that
 * start and now into the read-only labels. The labels' text is the only store of these totals:
 * later handlers parse it back with Convert.ToDecimal, so it must stay numeric. Saving inserts one
 * TBEndWork row built from the labels. The history tab queries TBEndWork by day, and its print and
 * cancel actions act on the grid's current row.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using Microsoft.Reporting.WinForms;

namespace TortaVo.FrontDesk
{
    public partial class EndWork : BaseForm
    {
        private string sSql = "";
        /// <summary>
        /// Only builds the controls; all figures are filled in by EndWork_Load when the form opens.
        /// </summary>
        public EndWork()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaves without saving; no handover row is written on this path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndWork_Load(object sender, EventArgs e)
        {
            try
            {
                // Every total starts at "0.0" so the loop below can add each group onto the
                // label's current value; with no settled bills the labels keep showing zero.
                this.txtConsumPrice.Text = "0.0";
                this.txtReceivedTicket.Text = "0.0";
                this.txtReceivedCard.Text = "0.0";
                this.txtReceivedIC.Text = "0.0";
                this.txtReceivedCredit.Text = "0.0";
                this.txtCardDisCount.Text = "0.0";
                this.txtFreeMoney.Text = "0.0";
                this.txtInvoice.Text = "0.0";
                this.txtReceivedCash.Text = "0.0";
                this.txtMoneyB.Text = "0.0";
                this.txtMoneyD.Text = "0.0";
                this.txtMoneyU.Text = "0.0";
                // The end of the period is fixed at load time, so bills settled while the form is
                // open fall into the next handover.
                this.txtEndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Reads the newest handover for this counter by StrTime; its EndTime becomes this
                // shift's start and its MoneyD (cash left behind) becomes this shift's
                // carried-over balance.
                sSql = "SELECT EndTime,MoneyD FROM TBEndWork WHERE CounterID=@CounterID" +
                       " ORDER BY StrTime DESC limit 0,1";
                DataTable dtMoney = SqlHelper.ExecuteTables(CommandType.Text, sSql,
                    new SQLiteParameter[] { new SQLiteParameter("@CounterID", ParamInfo.COUNTER_ID) });
                // With no earlier handover, the start is a fixed early date so every earlier
                // settled bill at this counter is counted, and nothing is carried over.
                if (dtMoney.Rows.Count == 0)
                {
                    this.txtStrDate.Text = "2000-01-01 01:01:01";
                    this.txtMoneyB.Text = "0.0";
                }
                else
                {
                    // The stored EndTime is normalised to "yyyy-MM-dd HH:mm:ss", the same shape as
                    // the end time, because the query below compares EndTime values as text and
                    // that layout sorts in time order.
                    this.txtStrDate.Text =
                        Convert.ToDateTime(dtMoney.Rows[0]["EndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    this.txtMoneyB.Text = Convert.ToDecimal(dtMoney.Rows[0]["MoneyD"].ToString()).ToString("0.0");
                }

                // The label texts themselves are bound as the period limits, so the range in the
                // query is exactly what the cashier sees on screen.
                SQLiteParameter[] sQLiteParameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@strDate", this.txtStrDate.Text),
                    new SQLiteParameter("@endDate", this.txtEndDate.Text),
                    new SQLiteParameter("@CounterID", ParamInfo.COUNTER_ID)
                };
                // One row comes back per SettleType, each holding that type's sums; the loop below
                // folds the rows into a single set of totals.
                sSql = "SELECT SettleType,SUM(SumShould) ConsumPrice,";
                sSql += " SUM(ReceivedTicket) ReceivedTicket,";
                sSql += " SUM(ReceivedCard) ReceivedCard,";
                sSql += " SUM(ReceivedIC) ReceivedIC,";
                sSql += " SUM(ReceivedCredit) ReceivedCredit,";
                // The three discount columns are added per bill and then summed, so the screen
                // shows one combined discount figure.
                sSql += " SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount,";
                sSql += " SUM(Invoice) Invoice,";
                sSql += " SUM(ReceivedCash) ReceivedCash ";
                // Only settled bills closed at this counter are counted, SettleType 3 is left out,
                // and the range is open at the start and closed at the end: a bill ending exactly
                // at the previous handover's EndTime was already counted there and is not counted
                // again.
                sSql += "FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=@CounterID" +
                        " AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate ";
                sSql += "GROUP BY SettleType";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sSql, sQLiteParameters);
                // Each group's sum is added to the running label value and re-rounded to one
                // decimal; e.g. groups with ConsumPrice 120.5 and 30.0 give "150.5".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.txtConsumPrice.Text = (Convert.ToDecimal(this.txtConsumPrice.Text) +
                        Convert.ToDecimal(dt.Rows[i]["ConsumPrice"].ToString())).ToString("0.0");
                    this.txtReceivedTicket.Text =
                        (Convert.ToDecimal(this.txtReceivedTicket.Text) +
                         Convert.ToDecimal(dt.Rows[i]["ReceivedTicket"].ToString())).ToString("0.0");
                    this.txtReceivedCard.Text = (Convert.ToDecimal(this.txtReceivedCard.Text) +
                        Convert.ToDecimal(dt.Rows[i]["ReceivedCard"].ToString())).ToString("0.0");
                    this.txtReceivedIC.Text = (Convert.ToDecimal(this.txtReceivedIC.Text) +
                        Convert.ToDecimal(dt.Rows[i]["ReceivedIC"].ToString())).ToString("0.0");
                    this.txtReceivedCredit.Text =
                        (Convert.ToDecimal(this.txtReceivedCredit.Text) +
                         Convert.ToDecimal(dt.Rows[i]["ReceivedCredit"].ToString())).ToString("0.0");
                    this.txtCardDisCount.Text = (Convert.ToDecimal(this.txtCardDisCount.Text) +
                        Convert.ToDecimal(dt.Rows[i]["CardDisCount"].ToString())).ToString("0.0");
                    this.txtInvoice.Text = (Convert.ToDecimal(this.txtInvoice.Text) +
                        Convert.ToDecimal(dt.Rows[i]["Invoice"].ToString())).ToString("0.0");
                    // Cash recorded on SettleType 2 bills goes to the waived total instead of
                    // received cash. E.g. type 1 with ReceivedCash 120.0 and type 2 with 30.0 give
                    // received cash "120.0" and waived "30.0".
                    if (dt.Rows[i]["SettleType"].ToString() == "2")
                    {
                        this.txtFreeMoney.Text =
                            (Convert.ToDecimal(this.txtFreeMoney.Text) +
                             Convert.ToDecimal(dt.Rows[i]["ReceivedCash"].ToString())).ToString("0.0");
                    }
                    else
                    {
                        this.txtReceivedCash.Text = (Convert.ToDecimal(this.txtReceivedCash.Text) +
                            Convert.ToDecimal(dt.Rows[i]["ReceivedCash"].ToString())).ToString("0.0");
                    }
                }

                // Cash to hand in starts as received cash plus the carried-over balance, because
                // the amount to leave behind is still "0.0" at this point; e.g. 120.0 + 50.0 gives
                // "170.0".
                this.txtMoneyU.Text = (Convert.ToDecimal(this.txtReceivedCash.Text) +
                                       Convert.ToDecimal(this.txtMoneyB.Text)).ToString("0.0");
            }
            catch (Exception ex)
            {
                // Any error while reading or summing is shown and the form stays open with
                // whatever totals were set so far.
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 下放金额发生改变时连动上交金额的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoneyD_TextChanged(object sender, EventArgs e)
        {
            // An empty or not yet readable box counts as zero left behind, so the hand-in figure
            // falls back to received cash plus carried-over balance.
            decimal moneyD;
            if (txtMoneyD.Text.Trim() == "" || !decimal.TryParse(this.txtMoneyD.Text, out moneyD))
            {
                this.txtMoneyU.Text = (Convert.ToDecimal(this.txtReceivedCash.Text) +
                                       Convert.ToDecimal(this.txtMoneyB.Text)).ToString("0.0");
            }
            else
            {
                // Hand-in = received cash + carried-over balance − amount left behind; e.g. 120.0
                // + 50.0 − 20 gives "150.0". A value larger than the sum makes it negative.
                this.txtMoneyU.Text = (Convert.ToDecimal(this.txtReceivedCash.Text) +
                                       Convert.ToDecimal(this.txtMoneyB.Text) -
                                       moneyD).ToString("0.0");
            }
        }

        /// <summary>
        /// 下放金额敲击回车键自动光标移到确认按钮上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoneyD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key; focus moves to the save button so the cashier can
            // confirm straight away.
            if (e.KeyChar == 13)
            {
                btnOK.Select();
            }
        }

        /// <summary>
        /// 交班
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written unless the cashier answers Yes; answering No leaves the form
                // open unchanged.
                if (ShowMessge(1, "您确定要进行交班吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    // Every amount is taken from the label text as displayed, so the saved row
                    // matches the screen. An empty leave-behind amount is stored as "0", and
                    // BackMoney is always "0" here.
                    SQLiteParameter[] sqlParam = new SQLiteParameter[]
                    {
                        new SQLiteParameter("@CounterID", ParamInfo.COUNTER_ID),
                        new SQLiteParameter("@StrTime",
                            Convert.ToDateTime(this.txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss")),
                        new SQLiteParameter("@EndTime",
                            Convert.ToDateTime(this.txtEndDate.Text).ToString("yyyy-MM-dd HH:mm:ss")),
                        new SQLiteParameter("@ConsumPrice", this.txtConsumPrice.Text),
                        new SQLiteParameter("@ReceivedTicket", this.txtReceivedTicket.Text),
                        new SQLiteParameter("@ReceivedCard", this.txtReceivedCard.Text),
                        new SQLiteParameter("@ReceivedIC", this.txtReceivedIC.Text),
                        new SQLiteParameter("@ReceivedCredit", this.txtReceivedCredit.Text),
                        new SQLiteParameter("@CardDisCount", this.txtCardDisCount.Text),
                        new SQLiteParameter("@FreeMoney", this.txtFreeMoney.Text),
                        new SQLiteParameter("@BackMoney", "0"),
                        new SQLiteParameter("@ReceivedCash", this.txtReceivedCash.Text),
                        new SQLiteParameter("@MoneyB", this.txtMoneyB.Text),
                        new SQLiteParameter("@MoneyU", this.txtMoneyU.Text),
                        new SQLiteParameter("@MoneyD",
                            this.txtMoneyD.Text.Trim() == "" ? "0" : this.txtMoneyD.Text),
                        new SQLiteParameter("@Invoice", this.txtInvoice.Text),
                        new SQLiteParameter("@UserID", ParamInfo.USER_ID),
                        new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                    };
                    // The saved StrTime and EndTime become the limits for the next handover: the
                    // next load reads this row's EndTime as its start and its MoneyD as its
                    // carried-over balance.
                    sSql =
                        "INSERT INTO TBEndWork (CounterID,StrTime,EndTime,ConsumPrice,ReceivedTicket,ReceivedCard,ReceivedIC,ReceivedCredit,CardDisCount,FreeMoney,BackMoney,ReceivedCash,MoneyB,MoneyU,MoneyD,Invoice,UserID,InDate)VALUES";
                    sSql +=
                        "(@CounterID,@StrTime,@EndTime,@ConsumPrice,@ReceivedTicket,@ReceivedCard,@ReceivedIC,@ReceivedCredit,@CardDisCount,@FreeMoney,@BackMoney,@ReceivedCash,@MoneyB,@MoneyU,@MoneyD,@Invoice,@UserID,@InDate)";
                    // The row is inserted before printing, so a print failure after this point
                    // still leaves the handover saved, and the catch below keeps the form open.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sSql, sqlParam);
                    if (this.chkPrint.Checked)
                    {
                        // The slip lines are built from the same label values that were just
                        // saved, with the user's display name instead of the ID.
                        string[] info = new string[]
                        {
                            "吧台号：" + ParamInfo.COUNTER_ID, "开始时间：" + this.txtStrDate.Text,
                            "结束时间：" + this.txtEndDate.Text, "消  费  总  额：" + this.txtConsumPrice.Text,
                            "代金卷结算金额：" + this.txtReceivedTicket.Text, "会员卡结算金额：" + this.txtReceivedCard.Text,
                            "银行卡结算金额：" + this.txtReceivedIC.Text, "挂  账  金  额：" + this.txtReceivedCredit.Text,
                            "打折 优惠 金额：" + this.txtCardDisCount.Text, "免  单  金  额：" + this.txtFreeMoney.Text,
                            "实  收  现  金：" + this.txtReceivedCash.Text, "上交金额：" + this.txtMoneyU.Text,
                            "前  班  结  余：" + this.txtMoneyB.Text,
                            "下  放  金  额：" + (this.txtMoneyD.Text.Trim() == "" ? "0.0" : this.txtMoneyD.Text),
                            "发票金额：" + this.txtInvoice.Text, "交班员工：" + ParamInfo.USER_NAME,
                            "打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                        };
                        PrintEndWorkTag(info);
                    }

                    // OK is returned only after the insert succeeded, so the caller can tell a
                    // completed handover from a cancelled one.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 交班信息查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Lists this counter's handovers whose EndTime text begins with the picked date,
                // newest first, showing the user's name from TBUserInfo in the UserID column; the
                // suffix from ParamInfo.LANGUAGE_FLAG picks the name column.
                sSql = "SELECT StrTime,EndTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG +
                       " FROM TBUserInfo WHERE UserID=TBEndWork.UserID) UserID FROM TBEndWork WHERE CounterID=@CounterID" +
                       " AND SUBSTR(EndTime,1,10)='" + this.dates.Value.ToString("yyyy-MM-dd") +
                       "' ORDER BY EndTime DESC";
                // The grid columns bind to StrTime, EndTime and UserID by name, so the column
                // aliases in the query must keep those names.
                this.gvEndWork.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sSql,
                    new SQLiteParameter[] { new SQLiteParameter("@CounterID", ParamInfo.COUNTER_ID) });
                // Print and cancel act on the current row, so they are enabled only when the
                // search returned rows.
                if (this.gvEndWork.Rows.Count > 0)
                {
                    this.btnPrint.Enabled = true;
                    this.btnBack.Enabled = true;
                }
                else
                {
                    this.btnPrint.Enabled = false;
                    this.btnBack.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 打印交款证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Finds the handover by its EndTime with the separators stripped, e.g. "2011-05-16
                // 16:30:30" compared as "20110516163030", so the grid value matches regardless of
                // how its date text is formatted.
                sSql = "SELECT StrTime,EndTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG +
                       " FROM TBUserInfo WHERE UserID=" +
                       "TBEndWork.UserID) UserID,ConsumPrice,ReceivedTicket,ReceivedCard,ReceivedIC,ReceivedCredit,CardDisCount,FreeMoney,BackMoney,ReceivedCash,MoneyB,MoneyU,MoneyD,Invoice FROM TBEndWork WHERE CounterID=@CounterID" +
                       " AND REPLACE(REPLACE(REPLACE(EndTime, '-', ''), ' ', ''),':','')='" +
                       Convert.ToDateTime(this.gvEndWork.CurrentRow.Cells["EndTime"].Value).ToString("yyyyMMddHHmmss") +
                       "'";
                // Only this counter's rows are searched, so a handover with the same end time at
                // another counter is not picked up.
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sSql,
                    new SQLiteParameter[] { new SQLiteParameter("@CounterID", ParamInfo.COUNTER_ID) });
                // No match means the grid row no longer has a stored handover; the user is told
                // instead of printing.
                if (dt.Rows.Count > 0)
                {
                    // The report parameters carry their labels in their values, so the report only
                    // places the text. The stored amounts are printed as read, not re-rounded.
                    ReportParameter[] reportParam = new ReportParameter[]
                    {
                        new ReportParameter("CounterID", "吧 台 号：" + ParamInfo.COUNTER_ID),
                        new ReportParameter("StrTime", "开始时间：" + dt.Rows[0]["StrTime"].ToString()),
                        new ReportParameter("EndTime", "结束时间：" + dt.Rows[0]["EndTime"].ToString()),
                        new ReportParameter("ConsumPrice", "消  费  总  额：" + dt.Rows[0]["ConsumPrice"].ToString()),
                        new ReportParameter("ReceivedTicket",
                            "代金卷结算金额：" + dt.Rows[0]["ReceivedTicket"].ToString()),
                        new ReportParameter("ReceivedCard", "会员卡结算金额：" + dt.Rows[0]["ReceivedCard"].ToString()),
                        new ReportParameter("ReceivedIC", "银行卡结算金额：" + dt.Rows[0]["ReceivedIC"].ToString()),
                        new ReportParameter("ReceivedCredit", "挂  账  金  额：" + dt.Rows[0]["ReceivedCredit"].ToString()),
                        new ReportParameter("CardDisCount", "打折 优惠 金额：" + dt.Rows[0]["CardDisCount"].ToString()),
                        new ReportParameter("FreeMoney", "免  单  金  额：" + dt.Rows[0]["FreeMoney"].ToString()),
                        new ReportParameter("ReceivedCash", "实  收  现  金：" + dt.Rows[0]["ReceivedCash"].ToString()),
                        new ReportParameter("MoneyU", "上交金额：" + dt.Rows[0]["MoneyU"].ToString()),
                        new ReportParameter("MoneyB", "前  班  结  余：" + dt.Rows[0]["MoneyB"].ToString()),
                        new ReportParameter("MoneyD", "下  放  金  额：" + dt.Rows[0]["MoneyD"].ToString()),
                        new ReportParameter("Invoice", "发票金额：" + dt.Rows[0]["Invoice"].ToString()),
                        new ReportParameter("UserID", "交班员工：" + dt.Rows[0]["UserID"].ToString()),
                        new ReportParameter("InDate", "打印时间：" + DateTime.Now.ToString("yyyyMMddHHmmss"))
                    };

                    PrintEndWordTag(reportParam);
                }
                else
                {
                    // Shown when the selected row cannot be found in TBEndWork, for example after
                    // it was cancelled elsewhere.
                    ShowMessge(1, "交班信息有误！请与管理员联系");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 取消当前交班信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The latest EndTime for this counter decides which handover may be cancelled.
                sSql = "SELECT MAX(EndTime) FROM TBEndWork WHERE CounterID='" + ParamInfo.COUNTER_ID + "'";
                object max = SqlHelper.ExecuteScalar(CommandType.Text, sSql);
                // Only the latest handover may be removed: the next shift's start time and
                // carried-over balance come from it, so removing an older one would leave later
                // rows based on it.
                if (Convert.ToDateTime(max).ToString("yyyyMMddHHmmss") != Convert
                    .ToDateTime(this.gvEndWork.CurrentRow.Cells["EndTime"].Value).ToString("yyyyMMddHHmmss"))
                {
                    ShowMessge(1, "只能取消最后一次进行的交班信息！");
                    return;
                }

                // The deletion needs a second confirmation after the latest-row check.
                if (ShowMessge(1, "您确实要取消当前的交班信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    // Deletes the row matching the latest EndTime, using the same separator-free
                    // comparison as printing; the next load then takes its start time and
                    // carried-over balance from the handover before it.
                    sSql = "DELETE FROM TBEndWork WHERE CounterID=@CounterID" +
                           " AND REPLACE(REPLACE(REPLACE(EndTime, '-', ''), ' ', ''),':','')='" +
                           Convert.ToDateTime(max).ToString("yyyyMMddHHmmss") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sSql,
                        new SQLiteParameter[] { new SQLiteParameter("@CounterID", ParamInfo.COUNTER_ID) });
                    // Reloads the list for the same date so the removed row disappears, and
                    // re-checks whether print and cancel should stay enabled.
                    sSql = "SELECT StrTime,EndTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG +
                           " FROM TBUserInfo WHERE UserID=TBEndWork.UserID) UserID FROM TBEndWork WHERE CounterID=@CounterID" +
                           " AND SUBSTR(EndTime,1,10)='" +
                           this.dates.Value.ToString("yyyy-MM-dd") + "' ORDER BY EndTime DESC";
                    this.gvEndWork.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sSql,
                        new SQLiteParameter[] { new SQLiteParameter("@CounterID", ParamInfo.COUNTER_ID) });
                    if (this.gvEndWork.Rows.Count > 0)
                    {
                        this.btnPrint.Enabled = true;
                        this.btnBack.Enabled = true;
                    }
                    else
                    {
                        this.btnPrint.Enabled = false;
                        this.btnBack.Enabled = false;
                    }

                    // Reached only after both the delete and the reload succeeded; any failure
                    // before it goes to the catch instead.
                    ShowMessge(1, "交班信息取消成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }
    }
}
