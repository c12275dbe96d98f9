/*
 * Records newly added dishes for a table as a check-in that is already paid. The handler builds
 * one TBCheckIn row with its total, discount and payable amount, and inserts it. It then takes the
 * payable amount off the table's deposit, inserts the dish lines under the new InputID and marks
 * the table with its added amount. It may print a receipt, then reloads the form's lists. It
 * shares state with the rest of the class: dtConsum holds the new dish rows, gvConsum shows them,
 * id_ is the table key and sql_ holds each query's text. The InputID must be generated and
 * inserted before InsertNewMenu gets it, and dtConsum is read for the receipt before the lists are
 * rebuilt.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using Microsoft.Reporting.WinForms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : BaseForm
    {
        /// <summary>
        /// Shared holder for SQL text: every query in the handler reassigns it right before running
        /// it, so between calls it only holds the last statement used.
        /// </summary>
        private string sql_ = "";
        /// <summary>
        /// 加菜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            // Any failure in parsing, database calls or printing lands in the catch below and is
            // only shown as a message. Statements that already ran before the failure are not
            // undone here.
            try
            {
                // 服务器时间
                DateTime OPENTIME = gf.GetServerTime();
                /*********************主菜单新增Start*********************/
                SQLiteParameter[] parms = new SQLiteParameter[45];
                // First receives the highest existing InputID for the day, then the newly
                // generated one (see the reassignment after the id is built).
                string strInputID = "";
                // Stays 0; it is only passed through to InsertNewMenu.
                int intNext = 0;
                decimal decConsumPrice = 0;
                // A SHOW_FLAG of 1 is treated the same as an empty grid: nothing to add, so the
                // handler stops before touching the database.
                if (SHOW_FLAG == 1)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gvConsum.Rows.Count == 0)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                decimal decConsumPriceA = 0;
                decimal decConsumPriceB = 0;
                // Indexes dtConsum and gvConsum with the same i, so the grid must list the same
                // rows in the same order as dtConsum. A sums CPrice×Counts, B sums MPrice×Counts,
                // and the charged total sums the grid's Price cells. Example: rows with CPrice 3,
                // Counts 2 and CPrice 5, Counts 1 give A = 11.
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    decConsumPriceA = decConsumPriceA + Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    decConsumPriceB = decConsumPriceB + Convert.ToDecimal(dtConsum.Rows[i]["MPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    decConsumPrice = decConsumPrice + Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);
                }

                // Finds the highest InputID whose first eight characters are the server date as
                // yyyyMMdd. The ids therefore follow the pattern of date plus a four-digit daily
                // sequence.
                sql_ = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + OPENTIME.ToString("yyyyMMdd") + "'";
                strInputID = SqlHelper.ExecuteScalar(CommandType.Text, sql_).ToString();
                // An empty result means no id exists yet for that date, so the sequence starts at
                // 0001.
                if (strInputID == "")
                {
                    parms[0] = new SQLiteParameter("@InputID", OPENTIME.ToString("yyyyMMdd") + "0001");
                }
                else
                {
                    // Takes characters 8 to 11 as the sequence and adds one. Example: if the
                    // suffix is 0012, this gives 12 + 1 = 13, formatted as 0013. Beyond 9999 the
                    // format yields five digits.
                    parms[0] = new SQLiteParameter("@InputID", OPENTIME.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(strInputID.Substring(8, 4)) + 1).ToString("0000"));
                }

                // Keeps the new id for InsertNewMenu and for the receipt.
                strInputID = parms[0].Value.ToString();
                parms[1] = new SQLiteParameter("@CheckInFlag", "0");
                parms[2] = new SQLiteParameter("@TableID", id_);
                // A blank guest box defaults to one guest; any other text is passed on as entered.
                if (txtMan.Text.Trim() == "")
                {
                    parms[3] = new SQLiteParameter("@GuestCount", "1");
                }
                else
                {
                    parms[3] = new SQLiteParameter("@GuestCount", txtMan.Text);
                }
                parms[4] = new SQLiteParameter("@GuestName", "");
                parms[5] = new SQLiteParameter("@StrTime", OPENTIME.ToString("yyyy-MM-dd HH:mm:ss"));
                // The earliest StartTime across all shifts, stored as HHmm digits, since it is
                // compared as an integer below.
                sql_ = "SELECT MIN(StartTime) FROM TBOrderList";
                string startTime = SqlHelper.ExecuteScalar(CommandType.Text, sql_).ToString();
                if (startTime.Trim() == "")
                {
                    parms[6] = new SQLiteParameter("@StrWorkTime", OPENTIME.ToString("yyyyMMdd"));
                }
                else
                {
                    // Assigns the business day. Times before the earliest shift start belong to
                    // the previous date. Example: earliest start 0600 and opening at 0230 gives
                    // 230 < 600, so yesterday's date is used.
                    if (Convert.ToInt32(OPENTIME.ToString("HHmm")) < Convert.ToInt32(startTime))
                    {
                        parms[6] = new SQLiteParameter("@StrWorkTime", OPENTIME.AddDays(-1).ToString("yyyyMMdd"));
                    }
                    else
                    {
                        parms[6] = new SQLiteParameter("@StrWorkTime", OPENTIME.ToString("yyyyMMdd"));
                    }
                }
                
                parms[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                parms[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                parms[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                // Chooses the shift (OrderID) for OPENTIME, with the shifts ordered by start time.
                // No shifts gives "1"; a single shift is used outright.
                sql_ = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                DataTable dtOrder = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                if (dtOrder.Rows.Count == 0)
                {
                    parms[10] = new SQLiteParameter("@StrOrderID", "1");
                }
                else if (dtOrder.Rows.Count == 1)
                {
                    parms[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[0]["OrderID"].ToString());
                }
                else
                {
                    // Each row k is tested against a window from its start today to the next row's
                    // start tomorrow. The last row wraps to row 0's start tomorrow. Later matches
                    // overwrite earlier ones, so the last shift whose start is at or before
                    // OPENTIME wins. Example: starts 0600, 1100 and 1700 at 1300 match rows 0 and
                    // 1, giving row 1.
                    for (int k = 0; k < dtOrder.Rows.Count; k++)
                    {
                        if (k == dtOrder.Rows.Count - 1)
                        {
                            // StartTime must have at least four characters, read as HH and mm;
                            // shorter values throw.
                            if ((Convert.ToDateTime(OPENTIME.ToString("yyyy-MM-dd ") + dtOrder.Rows[k]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[k]["StartTime"].ToString().Substring(2, 2) + ":00") <= OPENTIME) && (OPENTIME < Convert.ToDateTime(OPENTIME.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")))
                            {
                                parms[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[k]["OrderID"].ToString());
                            }
                        }
                        else
                        {
                            if ((Convert.ToDateTime(OPENTIME.ToString("yyyy-MM-dd ") + dtOrder.Rows[k]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[k]["StartTime"].ToString().Substring(2, 2) + ":00") <= OPENTIME) && (OPENTIME < Convert.ToDateTime(OPENTIME.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[k + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[k + 1]["StartTime"].ToString().Substring(2, 2) + ":00")))
                            {
                                parms[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[k]["OrderID"].ToString());
                            }
                        }
                    }
                    // If OPENTIME falls before every start that day (for example 0300 with a first
                    // start of 0600), no window matched, and the last shift is used.
                    if (parms[10] == null)
                    {
                        parms[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[dtOrder.Rows.Count - 1]["OrderID"].ToString());
                    }
                }
                parms[11] = new SQLiteParameter("@GroupID", "");
                // Both the consumption and the amount due start as the grid total; the discount is
                // stored separately in CardDisCount.
                parms[12] = new SQLiteParameter("@ConsumPrice", decConsumPrice);
                parms[13] = new SQLiteParameter("@BaseConsume", "0");
                parms[14] = new SQLiteParameter("@Service", "0");
                parms[15] = new SQLiteParameter("@Rate", "0");
                parms[16] = new SQLiteParameter("@SumShould", decConsumPrice);
                // Only the first active default discount scheme is used.
                sql_ = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                DataTable dtDT = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                decimal decDis = 0;
                if (dtDT.Rows.Count > 0)
                {
                    // DiscountFlag 0 always applies. Flag 1 applies only when the scheme's column
                    // named after today's weekday holds "1". Any other flag applies when the
                    // current yyMM lies between StrDate and EndDate. These checks use the local
                    // clock, not OPENTIME.
                    if (dtDT.Rows[0]["DiscountFlag"].ToString() == "0")
                    {
                        sql_ = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDT.Rows[0]["DiscountID"].ToString();
                        DataTable dtDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                        for (int j = 0; j < dtDisRange.Rows.Count; j++)
                        {
                            // For each class in the scheme's range, it matches dish rows of that
                            // class, leaving out BuyFlag 3. Each row adds
                            // SPrice×Counts×(1−DiscountValue). Example: SPrice 20, Counts 2 and
                            // DiscountValue 0.8 take 40 × 0.2 = 8 off.
                            DataRow[] dr1 = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dtDisRange.Rows[j]["ClassID"].ToString());
                            for (int k = 0; k < dr1.Length; k++)
                            {
                                decDis = decDis + (Convert.ToDecimal(dr1[k]["SPrice"]) * Convert.ToDecimal(dr1[k]["Counts"]) * (1 - Convert.ToDecimal(dtDisRange.Rows[j]["DiscountValue"])));
                            }
                        }
                    }
                    else if (dtDT.Rows[0]["DiscountFlag"].ToString() == "1")
                    {
                        // Uses the English weekday name from DayOfWeek, such as "Monday", as the
                        // column name.
                        if (dtDT.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                        {
                            sql_ = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDT.Rows[0]["DiscountID"].ToString();
                            DataTable dtDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                            for (int j = 0; j < dtDisRange.Rows.Count; j++)
                            {
                                DataRow[] dr1 = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dtDisRange.Rows[j]["ClassID"].ToString());
                                for (int k = 0; k < dr1.Length; k++)
                                {
                                    decDis = decDis + (Convert.ToDecimal(dr1[k]["SPrice"]) * Convert.ToDecimal(dr1[k]["Counts"]) * (1 - Convert.ToDecimal(dtDisRange.Rows[j]["DiscountValue"])));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Compares four-digit yyMM integers, so the scheme's bounds must be stored
                        // in that form.
                        if (Convert.ToInt32(dtDT.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(dtDT.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                        {
                            sql_ = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDT.Rows[0]["DiscountID"].ToString();
                            DataTable dtDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                            for (int j = 0; j < dtDisRange.Rows.Count; j++)
                            {
                                DataRow[] dr1 = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dtDisRange.Rows[j]["ClassID"].ToString());
                                for (int k = 0; k < dr1.Length; k++)
                                {
                                    decDis = decDis + (Convert.ToDecimal(dr1[k]["SPrice"]) * Convert.ToDecimal(dr1[k]["Counts"]) * (1 - Convert.ToDecimal(dtDisRange.Rows[j]["DiscountValue"])));
                                }
                            }
                        }
                    }
                    parms[17] = new SQLiteParameter("@CardDisCount", decDis);
                    // The scheme id is recorded only if it actually reduced the total; otherwise
                    // the type is left empty.
                    if (decDis > 0)
                    {
                        parms[18] = new SQLiteParameter("@DisCountType", dtDT.Rows[0]["DiscountID"].ToString());
                    }
                    else
                    {
                        parms[18] = new SQLiteParameter("@DisCountType", "");
                    }
                }
                else
                {
                    // With no default scheme there is no discount and no type.
                    parms[17] = new SQLiteParameter("@CardDisCount", "0");
                    parms[18] = new SQLiteParameter("@DisCountType", "");
                }
                parms[19] = new SQLiteParameter("@DisCountCard", "");
                parms[20] = new SQLiteParameter("@PointCard", "");
                parms[21] = new SQLiteParameter("@PointNum", "0");
                parms[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                parms[23] = new SQLiteParameter("@DJDisCount", "0");
                parms[24] = new SQLiteParameter("@ReceivedCard", "0");
                parms[25] = new SQLiteParameter("@MenberID", "");
                parms[26] = new SQLiteParameter("@CardID", "");
                parms[27] = new SQLiteParameter("@ReceivedTicket", "0");
                parms[28] = new SQLiteParameter("@ReceivedIC", "0");
                parms[29] = new SQLiteParameter("@ICCardNO", "");
                decimal dYouhui = 0;
                // ISROUNDING sets how the payable amount (total minus discount) is rounded. "1"
                // rounds up, "2" rounds down, "3" rounds half away from zero, and anything else
                // leaves it unchanged. Example: 37.5 gives 38, 37, 38 or 37.5.
                if (ParamInfo.ISROUNDING == "1")
                {
                    // Reads the discount back through its string form, which works whether it was
                    // stored as a decimal or as the text "0".
                    dYouhui = decimal.Ceiling(Convert.ToDecimal(decConsumPrice - Convert.ToDecimal(parms[17].Value.ToString())));
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    dYouhui = decimal.Floor(Convert.ToDecimal(decConsumPrice - Convert.ToDecimal(parms[17].Value.ToString())));
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    dYouhui = decimal.Round(Convert.ToDecimal(decConsumPrice - Convert.ToDecimal(parms[17].Value.ToString())), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    dYouhui = Convert.ToDecimal(decConsumPrice - Convert.ToDecimal(parms[17].Value.ToString()));
                }

                parms[30] = new SQLiteParameter("@ReceivedCredit", "0");
                parms[31] = new SQLiteParameter("@CompanyID", "");
                parms[32] = new SQLiteParameter("@IsSettle", "2");
                parms[33] = new SQLiteParameter("@SettleType", "4");
                // A discount larger than the total would make the payable amount negative, so it
                // is clamped to zero.
                if (dYouhui < 0)
                {
                    dYouhui = 0;
                }
                // The payable amount is recorded as cash received, so the row is created as
                // already paid.
                parms[34] = new SQLiteParameter("@ReceivedCash", dYouhui);
                parms[35] = new SQLiteParameter("@SumCost", decConsumPriceA);
                parms[36] = new SQLiteParameter("@MPrice", decConsumPriceB);
                parms[37] = new SQLiteParameter("@Memos", "先付款手动结账");
                parms[38] = new SQLiteParameter("@EndTime", OPENTIME.ToString("yyyy-MM-dd HH:mm:ss"));
                // The end fields copy the opening time, business day, user, place, counter and
                // shift, so the row is opened and closed at the same moment.
                parms[39] = new SQLiteParameter("@EndWorkTime", parms[6].Value.ToString());
                parms[40] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                parms[41] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                parms[42] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                parms[43] = new SQLiteParameter("@EndOrderID", parms[10].Value.ToString());
                parms[44] = new SQLiteParameter("Invoice", "0");
                // Inserts the check-in row using all 45 parameters built above.
                SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), parms);

                // Takes the paid amount off the displayed deposit. Non-numeric text here throws
                // after the check-in row is already written.
                txtYajin.Text = Convert.ToDecimal(Convert.ToDecimal(txtYajin.Text) - Convert.ToDecimal(parms[34].Value.ToString())).ToString();
                sql_ = "UPDATE TBTableList SET Deposit=Deposit-@Deposit WHERE TableID=@DepositTableID";
                SQLiteParameter[] depositParms = new SQLiteParameter[2];
                depositParms[0] = new SQLiteParameter("@Deposit", parms[34].Value);
                // This deposit update uses the table box text as its key, while the check-in row
                // and the later table update use id_.
                depositParms[1] = new SQLiteParameter("@DepositTableID", txtTable.Text);
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, depositParms);
                // Dish lines are inserted under the new InputID, which links them to this
                // check-in.
                InsertNewMenu(strInputID, intNext, OPENTIME);
                // Reuses the check-in parameter array; only @ConsumPrice and @TableID appear in
                // this statement. The table's CheckInTime comes from the local clock rather than
                // the server time used for OPENTIME.
                sql_ = "UPDATE TBTableList SET TableState=2,Amount=Amount+@ConsumPrice,CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parms);
                //自动打印账单
                if (ParamInfo.PRINTPAGE0 != "0")
                {
                    // The receipt total is computed separately from the charged total, based on
                    // how each BuyFlag is handled below.
                    decimal PriceA = 0;
                    string strPageBottom = "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")";
                    DsReport.CheckOutDataTable RptTable = new DsReport.CheckOutDataTable();
                    for (int k = 0; k < dtConsum.Rows.Count; k++)
                    {
                        // BuyFlag 1 and 5 print at their Price and count toward the total. Flags 2
                        // and 4 print at 0.0, only when PRINTBACK is "0", and never count. Rows
                        // with any other flag are left off the receipt.
                        if (dtConsum.Rows[k]["BuyFlag"].ToString() == "1" || dtConsum.Rows[k]["BuyFlag"].ToString() == "5")
                        {
                            DataRow dr = RptTable.NewRow();
                            dr["NM"] = dtConsum.Rows[k]["MenuName"].ToString();
                            dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[k]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[k]["Counts"]).ToString("0");
                            dr["PC"] = Convert.ToDecimal(dtConsum.Rows[k]["Price"]).ToString("0");
                            RptTable.Rows.Add(dr);
                            PriceA = PriceA + Convert.ToDecimal(dtConsum.Rows[k]["Price"]);
                        }
                        else if (dtConsum.Rows[k]["BuyFlag"].ToString() == "2")
                        {
                            if (ParamInfo.PRINTBACK == "0")
                            {
                                DataRow dr = RptTable.NewRow();
                                dr["NM"] = dtConsum.Rows[k]["MenuName"].ToString() + "(退)";
                                dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[k]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[k]["Counts"]).ToString("0");
                                dr["PC"] = "0.0";
                                RptTable.Rows.Add(dr);
                            }
                        }
                        else if (dtConsum.Rows[k]["BuyFlag"].ToString() == "4")
                        {
                            if (ParamInfo.PRINTBACK == "0")
                            {
                                DataRow dr = RptTable.NewRow();
                                dr["NM"] = dtConsum.Rows[k]["MenuName"].ToString() + "(转)";
                                dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[k]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[k]["Counts"]).ToString("0");
                                dr["PC"] = "0.0";
                                RptTable.Rows.Add(dr);
                            }
                        }
                        else if (dtConsum.Rows[k]["BuyFlag"].ToString() == "3")
                        {

                            DataRow dr = RptTable.NewRow();
                            dr["NM"] = dtConsum.Rows[k]["MenuName"].ToString() + "(增)";
                            dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[k]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[k]["Counts"]).ToString("0");
                            dr["PC"] = "0.0";
                            RptTable.Rows.Add(dr);
                            // BuyFlag 3 rows print at 0.0 yet still add SPrice×Counts to the
                            // receipt total. They are also left out of the discount calculation.
                            PriceA = PriceA + Convert.ToDecimal(dtConsum.Rows[k]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[k]["Counts"]);
                        }
                        // A separate if rather than else-if; flag 6 matches none of the branches
                        // above, so the effect is the same. These rows are priced like flags 1 and
                        // 5.
                        if (dtConsum.Rows[k]["BuyFlag"].ToString() == "6")
                        {
                            DataRow dr = RptTable.NewRow();
                            dr["NM"] = dtConsum.Rows[k]["MenuName"].ToString() + "(外)";
                            dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[k]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[k]["Counts"]).ToString("0");
                            dr["PC"] = Convert.ToDecimal(dtConsum.Rows[k]["Price"]).ToString("0");
                            RptTable.Rows.Add(dr);
                            PriceA = PriceA + Convert.ToDecimal(dtConsum.Rows[k]["Price"]);
                        }
                    }
                    ReportParameter[] p = new ReportParameter[7];
                    p[0] = new ReportParameter("InputID", "账单号：" + strInputID);
                    // PRINTNUMTYPE "0" prints the table id; any other value prints the four-digit
                    // daily sequence from the InputID.
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        p[1] = new ReportParameter("TableID", "餐台号：" + id_);
                    }
                    else
                    {
                        p[1] = new ReportParameter("TableID", "顺序号：" + strInputID.Trim().Substring(8, 4));
                    }
                    p[2] = new ReportParameter("PriceA", "消费总额：" + PriceA.ToString("0.0"));
                    // When the receipt total differs from the payable amount, the difference is
                    // printed as the discount line, followed by the payable amount. Example: 100
                    // and 92 print 8.0 and 92.0. Rounding and clamping also feed into this
                    // difference.
                    if (PriceA != dYouhui)
                    {
                        string strDisOther = "方案打折：" + Convert.ToDecimal(PriceA - dYouhui).ToString("0.0") + "\r\n";
                        strDisOther = strDisOther + "应付金额：" + dYouhui.ToString("0.0");
                        p[3] = new ReportParameter("InType", strDisOther);
                    }
                    else
                    {
                        p[3] = new ReportParameter("InType", "应付金额：" + PriceA.ToString("0.0"));
                    }
                    p[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                    p[5] = new ReportParameter("InTime", "收银时间：" + OPENTIME.ToString());
                    p[6] = new ReportParameter("Msg", strPageBottom);
                    // PRINTPAGE0 is the number of copies, and each copy prints the same table and
                    // parameters. A non-numeric value throws here.
                    for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE0); k++)
                    {
                        PrintCheckOutTag(RptTable, p);
                    }
                }
                /*********************主菜单新增End*********************/
                GetConsumMain();
                // Reloads the consumption data and menu list for the current record after the
                // insert.
                GetAddConsumType();
                GetMenuList(txtID.Text);
                // Rebuilds dtConsum before the grid is bound to it again, so the grid and the
                // table stay in step for the next add.
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
            }
            catch (Exception ex)
            {
                // Only the exception text is shown to the user.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
