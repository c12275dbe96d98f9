/*
 * Queries settled bills from TBCheckIn for one counter, an hour range and a bill or table text,
 * shows them in gvManifest with a totals line in lbMsg, and shows the item lines of the current
 * bill in gvConsum. Load binds cmbCount and sets the range before calling GetConsumMain, because
 * that query reads cmbCount.SelectedValue and both pickers. GetConsumList must follow
 * GetConsumMain, since it reads the row that the fresh binding of gvManifest made current. The
 * date-shortcut labels, the Find button and grid clicks all rerun this same pair or part of it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.Properties;

namespace TortaVo.BackOffice.TotalCount
{
    public partial class QueryMoneyM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared text of the query being built; each method overwrites it before executing, so no
        /// value is meant to survive between calls.
        /// </summary>
        private string strSql = "";
        public QueryMoneyM()
        {
            InitializeComponent();
        }
        #region  事件
        private void QueryMoneyM_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting with a fixed 00:00:00 and parsing back gives midnight today, so the
                // default range runs from the start of today to now.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;

                // One row per distinct nonzero EndCounterID, with a display name built by
                // prefixing '吧台' to the id using ||; counter 0 is left out here.
                strSql = "SELECT '吧台'||EndCounterID CounterName,EndCounterID FROM TBCheckIn WHERE EndCounterID<>0 GROUP BY EndCounterID";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                // With no nonzero counters in TBCheckIn, a fallback row for counter 0 is added, so
                // the combo has an item and SelectedValue is not null when GetConsumMain reads it.
                if (dt.Rows.Count == 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["CounterName"] = "吧台0";
                    dr["EndCounterID"] = "0";
                    dt.Rows.Add(dr);
                }
                this.cmbCount.DataSource = dt;
                this.cmbCount.DisplayMember = "CounterName";
                this.cmbCount.ValueMember = "EndCounterID";

                this.GetConsumMain();
                this.GetConsumList();

            }
            catch (Exception ex) { throw ex; }

        }
        /// <summary>
        /// Binds gvManifest to the settled bills (IsSettle=1) matching the filters, then runs the
        /// same filters as one aggregate row to fill lbMsg.
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                string strID = this.txtID.Text.Replace("'", "''");
                // SettleType becomes a label; for type 2 the cash is shown as 0 and moved into
                // FreeMoney, and three discount columns are summed into CardDisCount. The first 13
                // characters of StrTime, such as "yyyy-MM-dd HH", lose their dashes and space to
                // become "yyyyMMddHH" and are compared as text with the pickers in the same
                // format; fixed-width digits sort like times, so both bounds are inclusive to the
                // hour and minutes are ignored.
                strSql = "SELECT InputID,TableID,EndTime,CASE SettleType WHEN 0 THEN '正常' WHEN 1 THEN '任意定价' WHEN 2 THEN '免单' WHEN 3 THEN '退单' " +
                         "WHEN 4 THEN '一台多开直接结账' WHEN 5 THEN '一台多开手动结账' END SettleType1,SumShould ConsumPrice,CASE SettleType WHEN 2 THEN 0.0 ELSE ReceivedCash END ReceivedCash,ReceivedTicket,ReceivedCard,ReceivedIC,ReceivedCredit," +
                         "CardDisCount+SuiyiDisCount+DJDisCount CardDisCount,CASE SettleType WHEN 2 THEN ReceivedCash ELSE 0 END FreeMoney,Invoice,GroupID FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID='" + this.cmbCount.SelectedValue.ToString() +
                         "' AND (InputID LIKE '%" + strID + "%' OR TableID LIKE '%" + strID + "%') AND " +
                         "  REPLACE(REPLACE(SUBSTR(StrTime, 1, 13), '-', ''), ' ', '')>='" + this.dtDate1.Value.ToString("yyyyMMddHH") + "' AND  REPLACE(REPLACE(SUBSTR(StrTime, 1, 13), '-', ''), ' ', '')<='" + this.dtDate2.Value.ToString("yyyyMMddHH") + "' ORDER BY EndTime DESC";
                this.gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);

                // Same filters as the list, summed into a single row with the same column names
                // and the same treatment of type 2, so the totals match the grid above.
                strSql = "SELECT " +
                            "SUM(SumShould) ConsumPrice,SUM(CASE SettleType WHEN 2 THEN 0 ELSE ReceivedCash END) ReceivedCash,SUM(ReceivedTicket) ReceivedTicket,SUM(ReceivedCard) ReceivedCard,SUM(ReceivedIC) ReceivedIC,SUM(ReceivedCredit) ReceivedCredit," +
                            "SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount,SUM(CASE SettleType WHEN 2 THEN ReceivedCash ELSE 0 END) FreeMoney,SUM(Invoice) Invoice" +
                            " FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID='" + this.cmbCount.SelectedValue.ToString() +
                            "' AND (InputID LIKE '%" + strID + "%' OR TableID LIKE '%" + strID + "%') AND " +
                            "  REPLACE(REPLACE(SUBSTR(StrTime, 1, 13), '-', ''), ' ', '')>='" + this.dtDate1.Value.ToString("yyyyMMddHH") +
                            "' AND  REPLACE(REPLACE(SUBSTR(StrTime, 1, 13), '-', ''), ' ', '')<='" + this.dtDate2.Value.ToString("yyyyMMddHH") + "'";

                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                // Reads one '|' separated text from the 'JZFS' entry, with the column chosen by
                // the LANGUAGE_FLAG suffix. Its parts str[0] to str[8] label the nine totals in
                // order, so the text must hold at least nine parts or the indexing below throws.
                strSql = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='JZFS'";
                string Count = SqlHelper.ExecuteScalar(CommandType.Text, strSql).ToString();
                string[] str = Count.Split('|');
                if (dt.Rows.Count == 0)
                {
                    lbMsg.Text = str[0] + "：0.0  " + str[1] + "：0.0  " + str[2] + "：0.0  " + str[3] + "：0.0  " + str[4] + "：0.0  " +
                                  str[5] + "：0.0  " + str[6] + "：0.0  " + str[7] + "：0.0  " + str[8] + "：0.0";
                }
                else
                {
                    // When no bill matches, the sums come back as DBNull, whose text is empty, so
                    // zeros are printed instead of passing an empty string to Convert.ToDecimal.
                    if (dt.Rows[0]["ConsumPrice"].ToString().Trim() == "")
                    {
                        lbMsg.Text = str[0] + "：0.0  " + str[1] + "：0.0  " + str[2] + "：0.0  " + str[3] + "：0.0  " + str[4] + "：0.0  " +
                                      str[5] + "：0.0  " + str[6] + "：0.0  " + str[7] + "：0.0  " + str[8] + "：0.0";
                    }
                    else
                    {
                        // Each total is shown with one decimal place, e.g. 12.34 becomes "12.3",
                        // each preceded by its label and a full-width colon.
                        lbMsg.Text = str[0] + "：" + Convert.ToDecimal(dt.Rows[0]["ConsumPrice"].ToString()).ToString("0.0") + "  " + str[1] + "：" + Convert.ToDecimal(dt.Rows[0]["ReceivedCash"].ToString()).ToString("0.0") + "  " +
                                     str[2] + "：" + Convert.ToDecimal(dt.Rows[0]["ReceivedTicket"].ToString()).ToString("0.0") + "  " + str[3] + "：" + Convert.ToDecimal(dt.Rows[0]["ReceivedCard"].ToString()).ToString("0.0") + "  " + str[4] + "：" + Convert.ToDecimal(dt.Rows[0]["ReceivedIC"].ToString()).ToString("0.0") + "  " +
                                     str[5] + "：" + Convert.ToDecimal(dt.Rows[0]["ReceivedCredit"].ToString()).ToString("0.0") + "  " + str[6] + "：" + Convert.ToDecimal(dt.Rows[0]["CardDisCount"].ToString()).ToString("0.0") + "  " + str[7] + "：" + Convert.ToDecimal(dt.Rows[0]["FreeMoney"].ToString()).ToString("0.0") + "  " + str[8] + "：" + Convert.ToDecimal(dt.Rows[0]["Invoice"].ToString()).ToString("0.0");
                    }
                }

            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Fills gvConsum with the item lines of the current gvManifest row, or of every bill
        /// sharing its GroupID.
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // With no row selected, such as after a search with no results, the lower grid is
                // cleared so it cannot keep showing lines of a bill that is no longer listed.
                if (gvManifest.SelectedRows.Count == 0)
                {
                    this.gvConsum.DataSource = null;
                    return;
                }
                // An empty GroupID means a stand-alone bill and only its own lines are fetched; a
                // non-empty one pulls in every bill of that group.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                {
                    // Names come from correlated subqueries with the language suffix; Price is
                    // ZPrice*Counts*CountFlag, e.g. 8 × 3 × 1 = 24, and BuyFlagName looks up only
                    // the first character of BuyFlag in the 'BuyFlag' list.
                    strSql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1," +
                                "(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,ZPrice," +
                                " Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName" +
                                ",(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName," +
                                "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate," +
                                "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE InputID='" +
                                this.gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''") + "'" +
                                " ORDER BY OrderNo";

                }
                else
                {
                    // Collects the InputID of every bill in the group, including the selected one.
                    strSql = "SELECT InputID FROM TBCheckIn WHERE GroupID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim().Replace("'", "''") + "'";
                    DataTable dtTemp = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    strSql = "SELECT  (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1," +
                                "(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,ZPrice," +
                                " Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName" +
                                ",(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName," +
                                "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate," +
                                "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE ";
                    // Appends one equality per bill joined by OR, so two bills give "WHERE
                    // InputID='a' OR InputID='b' OR ".
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        strSql += "InputID='" + dtTemp.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                    }
                    // Cutting the last three characters removes the trailing "OR " and leaves a
                    // space before ORDER BY.
                    strSql = strSql.Substring(0, strSql.Length - 3);
                    // Sorting by table first keeps each bill's lines together in the combined
                    // list.
                    strSql += " ORDER BY TableID1,OrderNo";
                }
                this.gvConsum.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);

            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box instead of being passed to the caller, as
                // GetConsumMain does.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
        #endregion
        #region 事件

        /// <summary>
        /// With MouseMove, swaps the button image for a hover look while the pointer is over it and
        /// back to the plain one when it leaves.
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
        /// Whenever the button receives focus it hands focus on to txtID.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }
        /// <summary>
        /// Shows the shortcut panel above the other controls; it stays visible until one of its
        /// labels is clicked.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                this.pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// Shared by all seven shortcut labels: resetting every one to white and then greying the
        /// sender leaves exactly one highlighted.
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
        /// Picks the range by the label's Name, reruns the bill list, then hides the panel and
        /// reloads the lines. Ends use 23:00 because the query compares to the hour, so 23:00 still
        /// covers the whole last hour of the day.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lbSender = (Label)sender;
            switch (lbSender.Name)
            {
                case "lbToDay":

                    dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                    dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                    this.GetConsumMain();

                    break;
                case "lbYesterday":

                    dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                    dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));

                    this.GetConsumMain();

                    break;
                case "lbQianDay":

                    dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                    dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));

                    this.GetConsumMain();

                    break;
                case "lbWeek1":

                    dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                    dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                    this.GetConsumMain();

                    break;
                case "lbMonth1":

                    // AddMonths(-1) keeps the day of the month, clamping to the last day when the
                    // previous month is shorter, e.g. a 31st maps to the 30th.
                    dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                    dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                    this.GetConsumMain();
                    break;
                case "lbMonth2":

                    // Writing 01 as the day in the format gives the first day of the current
                    // month.
                    dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                    dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                    this.GetConsumMain();

                    break;
                case "lbMonth3":

                    // The start is the first of the previous month; the end is 23:00 on the first
                    // of this month moved back one day, i.e. 23:00 on the last day of the previous
                    // month.
                    dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                    dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);

                    this.GetConsumMain();

                    break;
            }
            // Hidden after any click, including a label whose Name matches no case.
            this.pnlDate.Visible = false;
            this.GetConsumList();
        }
        /// <summary>
        /// Reruns both queries in order so the lines match the newly bound list.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                this.GetConsumMain();
                this.GetConsumList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// With FullRowSelect, clicking any cell makes its row current, and the lower grid is
        /// reloaded for it; nothing is done when no row is selected.
        /// </summary>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.SelectedRows.Count == 0)
                {
                    return;
                }
                this.GetConsumList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
