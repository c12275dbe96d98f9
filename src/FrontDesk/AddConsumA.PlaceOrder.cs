/*
 * Records the dishes listed on the form as a new bill row in TBCheckIn, then refreshes the form.
 * The handler checks that there is something to add and totals cost, standard price and line price
 * over dtConsum and the matching gvConsum rows. It takes the next bill number from the day's
 * highest InputID, then branches on ParamInfo.ISDIRECTLY. With "0" it applies the default discount
 * scheme and rounding, deducts the cash from the table deposit, calls InsertNewMenu, prints
 * receipts if configured and adds the amount to the table. Otherwise it inserts a bill with zero
 * payment fields and calls InsertNewMenu1. Both branches finish by reloading the menu data and
 * rebuilding dtConsum.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;



namespace TortaVo.FrontDesk
{
    public partial class AddConsumA : BaseForm
    {
        #region 结账按钮及相关函数

        /// <summary>
        /// Runs every step in order inside one try block, so the first exception skips all later
        /// steps and only shows its message.
        /// </summary>
        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            // Holds 45 positional parameters for the TBCheckIn insert, so index and name must
            // match the query from GetInserTBCheckInQuery. The same array is later passed to the
            // TBTableList updates, which take @TableID from values[2].
            SQLiteParameter[] values;

            // One server timestamp feeds the bill number, start and end times, work day, shift
            // choice and discount checks, so all of them agree.
            DateTime dt;
            string InputID;
            decimal Deposit;
            decimal ConsumPrice;

            int i;
            // SumCost and MPrice are only stored in the direct branch; the other branch writes "0"
            // for both.
            decimal SumCost;
            decimal MPrice;
            DataTable dtType;
            DataTable dtType1;
            // DisPrice is the receipt total; it is built from BuyFlag rules and can differ from
            // ConsumPrice.
            decimal DisPrice;

            DataRow[] drS;
            try
            {
                // Taken before the checks, so even an early return still makes this server call.
                dt = gf.GetServerTime();

                InputID = "";
                Deposit = 0;
                ConsumPrice = 0;

                // A SHOW_FLAG of 1 stops the handler with the same warning as an empty grid,
                // before any database work.
                if (SHOW_FLAG == 1)
                {
                    System.Windows.Forms.MessageBox.Show("未发现新增的菜品信息！", "提示",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // The check uses the grid row count, but the totals loop below runs over dtConsum
                // rows.
                if (gvConsum.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("未发现新增的菜品信息！", "提示",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                SumCost = 0;
                MPrice = 0;
                // Reads dtConsum and gvConsum at the same index, so grid row i must show dtConsum
                // row i. For example, rows with CPrice 5 × Counts 2 and CPrice 3 × Counts 1 give
                // SumCost 13.
                for (i = 0; i < dtConsum.Rows.Count; i++)
                {
                    //成本价
                    SumCost += Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    //标准价
                    MPrice += Convert.ToDecimal(dtConsum.Rows[i]["MPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    // ConsumPrice sums the grid's Price cells as shown, not CPrice or MPrice times
                    // Counts.
                    ConsumPrice += Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);
                }

                values = new SQLiteParameter[45];
                // Bill numbers are the yyyyMMdd of the server date followed by a four-digit
                // sequence, so SUBSTR(InputID,1,8) selects the bills of the same day.
                sql = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + dt.ToString("yyyyMMdd") + "'";
                // The code expects an empty string here when no bill exists for the day; that case
                // is handled below.
                InputID = TortaVo.Common.Function.SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();

                decimal disCount;
                int h;
                // startTime first holds the earliest shift start and is later reused as the text
                // for the receipt's discount line.
                string startTime;
                decimal RealPrice;
                //直接结账
                if (ParamInfo.ISDIRECTLY == "0")
                {
                    // Direct branch: the bill is written with IsSettle "2", SettleType "4", the
                    // discount, the rounded cash and all End* fields filled.
                    RealPrice = 0;
                    //新增账单
                    if (InputID == "")
                    {
                        // The first bill of the day gets sequence 0001.
                        values[0] = new SQLiteParameter("@InputID", dt.ToString("yyyyMMdd") + "0001");
                    }
                    else
                    {
                        // The sequence is read from characters 8 to 11 and incremented; a day
                        // whose highest bill ends in 0007 gets 0008. After 9999 the "0000" format
                        // gives five digits and a 13-character number.
                        values[0] = new SQLiteParameter("@InputID", dt.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(InputID.Substring(8, 4)) + 1).ToString("0000"));
                    }
                    // InputID now holds the new bill number, which InsertNewMenu and the receipt
                    // use.
                    InputID = values[0].Value.ToString();

                    //CheckInFlag
                    values[1] = new SQLiteParameter("@CheckInFlag", "0");

                    //TableID
                    values[2] = new SQLiteParameter("@TableID", id_);
                    //GuestCount
                    if (txtMan.Text.Trim() == "")
                    {
                        // A blank guest box is stored as one guest; otherwise the raw text is
                        // stored without a number check.
                        values[3] = new SQLiteParameter("@GuestCount", "1");
                    }
                    else
                    {
                        values[3] = new SQLiteParameter("@GuestCount", txtMan.Text);
                    }
                    //GuestName
                    values[4] = new SQLiteParameter("@GuestName", "");

                    //StrTime
                    values[5] = new SQLiteParameter("@StrTime", dt.ToString("yyyy-MM-dd HH:mm:ss"));

                    //StrWorkTime
                    sql = "SELECT MIN(StartTime) FROM TBOrderList";
                    // Earliest StartTime across TBOrderList, an HHmm string used to decide the
                    // work day.
                    startTime = TortaVo.Common.Function.SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    if (startTime.Trim() == "")
                    {
                        values[6] = new SQLiteParameter("@StrWorkTime", dt.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        // A time before the earliest shift start counts toward the previous day.
                        // With an earliest start of 0600, an order at 0230 compares 230 < 600 and
                        // gets the previous date.
                        if (Convert.ToInt32(dt.ToString("HHmm")) < Convert.ToInt32(startTime))
                        {
                            values[6] = new SQLiteParameter("@StrWorkTime", dt.AddDays(-1).ToString("yyyyMMdd"));
                        }
                        else
                        {
                            values[6] = new SQLiteParameter("@StrWorkTime", dt.ToString("yyyyMMdd"));
                        }
                    }


                    //市别
                    //StrUserID
                    values[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                    //StrPlaceID
                    values[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                    //StrCounterID
                    values[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);

                    //StrOrderID
                    sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                    // Shifts are sorted by StartTime so each row's window ends at the next row's
                    // start.
                    dtType = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);

                    // No shifts gives order id "1"; a single shift is always used.
                    if (dtType.Rows.Count == 0)
                    {
                        values[10] = new SQLiteParameter("@StrOrderID", "1");
                    }
                    else if (dtType.Rows.Count == 1)
                    {
                        values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[0]["OrderID"].ToString());
                    }
                    else
                    {
                        // Window h runs from today at StartTime[h] to tomorrow at StartTime[h+1];
                        // the last window ends at tomorrow's first start. Windows overlap, so the
                        // last matching h wins. With starts 0600, 1100, 1700 at 12:00, h=0 and h=1
                        // match and h=2 does not, giving the 1100 shift. StartTime must have at
                        // least four characters.
                        for (h = 0; h < dtType.Rows.Count; h++)
                        {
                            if (h == dtType.Rows.Count - 1)
                            {
                                if (Convert.ToDateTime(dt.ToString("yyyy-MM-dd ") + dtType.Rows[h]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[h]["StartTime"].ToString().Substring(2, 2) + ":00") <= dt &&
                                     dt < Convert.ToDateTime(dt.AddDays(1).ToString("yyyy-MM-dd ") + dtType.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                {
                                    values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[h]["OrderID"].ToString());
                                }
                            }
                            else
                            {
                                if (Convert.ToDateTime(dt.ToString("yyyy-MM-dd ") + dtType.Rows[h]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[h]["StartTime"].ToString().Substring(2, 2) + ":00") <= dt &&
                                    dt < Convert.ToDateTime(dt.AddDays(1).ToString("yyyy-MM-dd ") + dtType.Rows[h + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[h + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                {
                                    values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[h]["OrderID"].ToString());
                                }
                            }
                        }
                    }

                    //GroupID
                    values[11] = new SQLiteParameter("@GroupID", "");

                    //ConsumPrice
                    //消费金额
                    values[12] = new SQLiteParameter("@ConsumPrice", ConsumPrice);
                    //开台费用
                    values[13] = new SQLiteParameter("@BaseConsume", "0");
                    //服务费
                    values[14] = new SQLiteParameter("@Service", "0");
                    //税率
                    values[15] = new SQLiteParameter("@Rate", "0");

                    // Before the earliest start today, for example at 03:00, no window matches, so
                    // the last shift in start order is used.
                    if (values[10] == null)
                    {
                        values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[dtType.Rows.Count - 1]["OrderID"].ToString());
                    }

                    //SumShould 应收金额
                    values[16] = new SQLiteParameter("@SumShould", ConsumPrice);

                    //方案打折
                    //优惠方案
                    sql = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                    // Only the first active default scheme row is used; dtType now holds this
                    // scheme instead of the shift list.
                    dtType = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                    // disCount stays 0 when the scheme does not apply today, and then no scheme id
                    // is recorded.
                    disCount = 0;
                    if (dtType.Rows.Count > 0)
                    {
                        //每天打折
                        if (dtType.Rows[0]["DiscountFlag"].ToString() == "0")
                        {
                            //根据优惠分类的打折比例进行打折
                            sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtType.Rows[0]["DiscountID"].ToString();
                            dtType1 = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                            for (i = 0; i < dtType1.Rows.Count; i++)
                            {
                                // BuyFlag 3 rows are left out. Each matching row adds SPrice ×
                                // Counts × (1 − DiscountValue), so SPrice 20, Counts 2 and
                                // DiscountValue 0.8 add 8.
                                drS = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dtType1.Rows[i]["ClassID"].ToString());
                                for (h = 0; h < drS.Length; h++)
                                {
                                    disCount += Convert.ToDecimal(drS[h]["SPrice"]) * Convert.ToDecimal(drS[h]["Counts"]) * (1 - Convert.ToDecimal(dtType1.Rows[i]["DiscountValue"]));
                                }
                            }
                        }
                        //周几打折
                        else if (dtType.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            //当前时间段是可用的
                            if (dtType.Rows[0][dt.DayOfWeek.ToString()].ToString() == "1")
                            {
                                //根据优惠分类的打折比例进行打折
                                sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtType.Rows[0]["DiscountID"].ToString();
                                // The scheme row is read by a column named after the English
                                // DayOfWeek name of the server date, and that column must hold
                                // "1".
                                dtType1 = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                                for (i = 0; i < dtType1.Rows.Count; i++)
                                {
                                    drS = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dtType1.Rows[i]["ClassID"].ToString());
                                    for (h = 0; h < drS.Length; h++)
                                    {
                                        disCount += Convert.ToDecimal(drS[h]["SPrice"]) * Convert.ToDecimal(drS[h]["Counts"]) * (1 - Convert.ToDecimal(dtType1.Rows[i]["DiscountValue"]));
                                    }
                                }
                            }
                        }
                        //特定时段打折
                        else
                        {
                            //时间段可用
                            if (
                                Convert.ToInt32(dtType.Rows[0]["StrDate"]) <= Convert.ToInt32(dt.ToString("yyMM")) &&
                                Convert.ToInt32(dtType.Rows[0]["EndDate"]) >= Convert.ToInt32(dt.ToString("yyMM"))
                                )
                            {
                                //根据优惠分类的打折比例进行打折
                                sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtType.Rows[0]["DiscountID"].ToString();
                                // StrDate and EndDate are compared as numbers with the current
                                // yyMM, both bounds inclusive.
                                dtType1 = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                                for (i = 0; i < dtType1.Rows.Count; i++)
                                {
                                    drS = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dtType1.Rows[i]["ClassID"].ToString());
                                    for (h = 0; h < drS.Length; h++)
                                    {
                                        disCount += Convert.ToDecimal(drS[h]["SPrice"]) * Convert.ToDecimal(drS[h]["Counts"]) * (1 - Convert.ToDecimal(dtType1.Rows[i]["DiscountValue"]));
                                    }
                                }
                            }
                        }
                        // The scheme id is recorded as the discount type only when the discount
                        // came out positive.
                        values[17] = new SQLiteParameter("@CardDisCount", disCount);
                        if (disCount > 0)
                        {
                            values[18] = new SQLiteParameter("@DisCountType", dtType.Rows[0]["DiscountID"].ToString());
                        }
                        else
                        {
                            values[18] = new SQLiteParameter("@DisCountType", "");
                        }
                    }
                    else
                    {
                        // With no active default scheme, the discount is zero and no type is
                        // recorded.
                        values[17] = new SQLiteParameter("@CardDisCount", "0");
                        values[18] = new SQLiteParameter("@DisCountType", "");
                    }

                    //折扣卡号
                    values[19] = new SQLiteParameter("@DisCountCard", "");
                    //积分卡号
                    values[20] = new SQLiteParameter("@PointCard", "");
                    //使用积分
                    values[21] = new SQLiteParameter("@PointNum", "0");
                    //随意折扣
                    values[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                    //点击折扣
                    values[23] = new SQLiteParameter("@DJDisCount", "0");
                    //充值卡
                    values[24] = new SQLiteParameter("@ReceivedCard", "0");
                    //会员ID
                    values[25] = new SQLiteParameter("@MenberID", "");
                    //CardID
                    values[26] = new SQLiteParameter("@CardID", "");
                    //收折价券
                    values[27] = new SQLiteParameter("@ReceivedTicket", "0");
                    //实收购物券
                    values[28] = new SQLiteParameter("@ReceivedIC", "0");
                    //购物券号
                    values[29] = new SQLiteParameter("@ICCardNO", "");
                    //统一消息打折
                    //实收金额
                    if (ParamInfo.ISROUNDING == "1")
                    {
                        // ISROUNDING "1" rounds the amount after discount up, "2" down, "3" to
                        // nearest with halves away from zero, and any other value keeps it exact.
                        // For 57.5 these give 58, 57 and 58. values[17] may hold a decimal or the
                        // string "0", so it is converted through its text.
                        RealPrice = Math.Ceiling(Convert.ToDecimal(ConsumPrice) - Convert.ToDecimal(values[17].Value.ToString()));
                    }
                    else if (ParamInfo.ISROUNDING == "2")
                    {
                        RealPrice = Math.Floor(Convert.ToDecimal(ConsumPrice) - Convert.ToDecimal(values[17].Value.ToString()));
                    }
                    else if (ParamInfo.ISROUNDING == "3")
                    {
                        RealPrice = Math.Round(Convert.ToDecimal(ConsumPrice) - Convert.ToDecimal(values[17].Value.ToString()), MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        RealPrice = Convert.ToDecimal(ConsumPrice) - Convert.ToDecimal(values[17].Value.ToString());
                    }
                    //实收信用消费
                    values[30] = new SQLiteParameter("@ReceivedCredit", "0");
                    //信用消费单位
                    values[31] = new SQLiteParameter("@CompanyID", "");
                    //IsSettle
                    values[32] = new SQLiteParameter("@IsSettle", "2");
                    //SettleType
                    values[33] = new SQLiteParameter("@SettleType", "4");
                    //ReceivedCash
                    if (RealPrice < 0)
                    {
                        // A discount larger than the total gives a cash amount of zero, never a
                        // negative one.
                        RealPrice = 0;
                    }
                    // The rounded cash amount is also the amount later taken from the deposit and
                    // compared with DisPrice on the receipt.
                    values[34] = new SQLiteParameter("@ReceivedCash", RealPrice);
                    //成本小计
                    values[35] = new SQLiteParameter("@SumCost", SumCost);
                    //标准价小计
                    values[36] = new SQLiteParameter("@MPrice", MPrice);
                    //折扣原因
                    values[37] = new SQLiteParameter("@Memos", "先付款手动结账");

                    //EndTime
                    values[38] = new SQLiteParameter("@EndTime", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                    //EndWorkTime
                    values[39] = new SQLiteParameter("@EndWorkTime", values[6].Value.ToString());
                    //收款员
                    values[40] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                    //EndPlaceID
                    values[41] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                    //EndCounterID
                    values[42] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                    //StrOrderID
                    values[43] = new SQLiteParameter("@EndOrderID", values[10].Value.ToString());
                    //Invoice 1消费成功 2非消费常规 3非消费损失 4在座客人
                    values[44] = new SQLiteParameter("Invoice", "0");

                    // The bill row is inserted before the deposit, menu and table updates, so
                    // these steps run against a bill that already exists.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), values);

                    // txtYajin must hold a decimal, or the exception reaches the catch after the
                    // insert. A deposit of 100 and cash of 58 leave 42 in the box.
                    Deposit = Convert.ToDecimal(Convert.ToDecimal(txtYajin.Text) - Convert.ToDecimal(values[34].Value.ToString()));
                    txtYajin.Text = Deposit.ToString();
                    //修改押金
                    sql = "UPDATE TBTableList SET Deposit=Deposit-" + values[34].Value.ToString() + " WHERE TableID=@TableID";
                    // The same cash is subtracted from TBTableList.Deposit for the table typed in
                    // txtTable, while the other updates use id_.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", txtTable.Text) });


                    //新增菜单
                    InsertNewMenu(InputID, 0, dt);

                    //打印
                    if (ParamInfo.PRINTPAGE0 != "0")
                    {
                        // PRINTPAGE0 is both the print switch and the number of copies parsed
                        // below.
                        DisPrice = 0;
                        string MsgTop = "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")";
                        DsReport.CheckOutDataTable dtCheckOut = new DsReport.CheckOutDataTable();
                        for (i = 0; i < dtConsum.Rows.Count; i++)
                        {
                            // BuyFlag 1 and 5 rows print at their Price and count toward the
                            // receipt total.
                            if (dtConsum.Rows[i]["BuyFlag"].ToString() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString() == "5")
                            {
                                DataRow drConsum = dtCheckOut.NewRow();
                                drConsum["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                                drConsum["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[i]["Counts"]).ToString("0");
                                drConsum["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0");
                                dtCheckOut.Rows.Add(drConsum);
                                DisPrice += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
                            }
                            else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "2")
                            {
                                // BuyFlag 2 and 4 rows print only when PRINTBACK is "0", shown at
                                // 0.0 and left out of the total.
                                if (ParamInfo.PRINTBACK == "0")
                                {
                                    DataRow drConsum = dtCheckOut.NewRow();
                                    drConsum["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(退)";
                                    drConsum["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[i]["Counts"]).ToString("0");
                                    drConsum["PC"] = "0.0";
                                    dtCheckOut.Rows.Add(drConsum);
                                }
                            }
                            else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "4")
                            {
                                if (ParamInfo.PRINTBACK == "0")
                                {
                                    DataRow drConsum = dtCheckOut.NewRow();
                                    drConsum["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(转)";
                                    drConsum["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[i]["Counts"]).ToString("0");
                                    drConsum["PC"] = "0.0";
                                    dtCheckOut.Rows.Add(drConsum);
                                }
                            }
                            else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "3")
                            {
                                // BuyFlag 3 rows print at 0.0 but add SPrice × Counts to the
                                // total, so the discount line shows their value as taken off.
                                DataRow drConsum = dtCheckOut.NewRow();
                                drConsum["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(增)";
                                drConsum["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[i]["Counts"]).ToString("0");
                                drConsum["PC"] = "0.0";
                                dtCheckOut.Rows.Add(drConsum);
                                DisPrice += Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                            }


                            //外带
                            if (dtConsum.Rows[i]["BuyFlag"].ToString() == "6")
                            {
                                // This is a separate if rather than part of the chain above, but
                                // since BuyFlag has one value per row it adds rows only for flag
                                // 6.
                                DataRow drConsum = dtCheckOut.NewRow();
                                drConsum["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(外)";
                                drConsum["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[i]["Counts"]).ToString("0");
                                drConsum["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0");
                                dtCheckOut.Rows.Add(drConsum);
                                DisPrice += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
                            }
                        }

                        // The seven parameters must match the names the receipt report expects.
                        Microsoft.Reporting.WinForms.ReportParameter[] paras = new Microsoft.Reporting.WinForms.ReportParameter[7];
                        paras[0] = new Microsoft.Reporting.WinForms.ReportParameter("InputID", "账单号：" + InputID);
                        if (ParamInfo.PRINTNUMTYPE == "0")
                        {
                            paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("TableID", "餐台号：" + id_);
                        }
                        else
                        {
                            // When PRINTNUMTYPE is not "0", the receipt shows the four-digit
                            // sequence of the bill number instead of the table id.
                            paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("TableID", "顺序号：" + InputID.Trim().Substring(8, 4));
                        }
                        paras[2] = new Microsoft.Reporting.WinForms.ReportParameter("PriceA", "消费总额：" + DisPrice.ToString("0.0"));
                        // Any gap between the receipt total and the cash is printed as the scheme
                        // discount. A total of 60 and cash of 52 print 8.0 and 52.0.
                        if (DisPrice != RealPrice)
                        {
                            startTime = "方案打折：" + Convert.ToDecimal(DisPrice - RealPrice).ToString("0.0") + "\r\n";
                            startTime += "应付金额：" + RealPrice.ToString("0.0");

                            paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("InType", startTime);
                        }
                        else
                        {
                            paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("InType", "应付金额：" + DisPrice.ToString("0.0"));
                        }
                        paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                        paras[5] = new Microsoft.Reporting.WinForms.ReportParameter("InTime", "收银时间：" + dt.ToString());
                        paras[6] = new Microsoft.Reporting.WinForms.ReportParameter("Msg", MsgTop);
                        // One PrintCheckOutTag call per copy; "0" was already excluded above, and
                        // a non-numeric value throws here.
                        for (i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); i++)
                        {
                            PrintCheckOutTag(dtCheckOut, paras);
                        }
                    }

                    // The table is marked state 2 and its Amount grows by the grid total, with
                    // CheckInTime from the local clock rather than the server time.
                    sql = "UPDATE TBTableList SET TableState=2,Amount=Amount+" + ConsumPrice + ",CheckInTime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, values);
                }
                else
                {
                    //新增账单
                    if (InputID == "")
                    {
                        // The non-direct branch numbers the bill, sets the work day and picks the
                        // shift exactly as the direct branch does.
                        values[0] = new SQLiteParameter("@InputID", dt.ToString("yyyyMMdd") + "0001");
                    }
                    else
                    {
                        values[0] = new SQLiteParameter("@InputID", dt.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(InputID.Substring(8, 4)) + 1).ToString("0000"));
                    }
                    InputID = values[0].Value.ToString();

                    //CheckInFlag
                    values[1] = new SQLiteParameter("@CheckInFlag", "0");

                    //TableID
                    values[2] = new SQLiteParameter("@TableID", id_);
                    //GuestCount
                    if (txtMan.Text.Trim() == "")
                    {
                        values[3] = new SQLiteParameter("@GuestCount", "1");
                    }
                    else
                    {
                        values[3] = new SQLiteParameter("@GuestCount", txtMan.Text);
                    }
                    //GuestName
                    values[4] = new SQLiteParameter("@GuestName", "");

                    //StrTime
                    values[5] = new SQLiteParameter("@StrTime", dt.ToString("yyyy-MM-dd HH:mm:ss"));

                    //StrWorkTime
                    sql = "SELECT MIN(StartTime) FROM TBOrderList";
                    startTime = TortaVo.Common.Function.SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    if (startTime.Trim() == "")
                    {
                        values[6] = new SQLiteParameter("@StrWorkTime", dt.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        if (Convert.ToInt32(dt.ToString("HHmm")) < Convert.ToInt32(startTime))
                        {
                            values[6] = new SQLiteParameter("@StrWorkTime", dt.AddDays(-1).ToString("yyyyMMdd"));
                        }
                        else
                        {
                            values[6] = new SQLiteParameter("@StrWorkTime", dt.ToString("yyyyMMdd"));
                        }
                    }

                    //StrUserID
                    values[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                    //StrPlaceID
                    values[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                    //StrCounterID
                    values[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);

                    //StrOrderID
                    sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                    dtType = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);

                    if (dtType.Rows.Count == 0)
                    {
                        values[10] = new SQLiteParameter("@StrOrderID", "1");
                    }
                    else if (dtType.Rows.Count == 1)
                    {
                        values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[0]["OrderID"].ToString());
                    }
                    else
                    {
                        for (h = 0; h < dtType.Rows.Count; h++)
                        {
                            if (h == dtType.Rows.Count - 1)
                            {
                                if (Convert.ToDateTime(dt.ToString("yyyy-MM-dd ") + dtType.Rows[h]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[h]["StartTime"].ToString().Substring(2, 2) + ":00") <= dt &&
                                     dt < Convert.ToDateTime(dt.AddDays(1).ToString("yyyy-MM-dd ") + dtType.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                {
                                    values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[h]["OrderID"].ToString());
                                }
                            }
                            else
                            {
                                if (Convert.ToDateTime(dt.ToString("yyyy-MM-dd ") + dtType.Rows[h]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[h]["StartTime"].ToString().Substring(2, 2) + ":00") <= dt &&
                                    dt < Convert.ToDateTime(dt.AddDays(1).ToString("yyyy-MM-dd ") + dtType.Rows[h + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtType.Rows[h + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                {
                                    values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[h]["OrderID"].ToString());
                                }
                            }
                        }
                    }
                    if (values[10] == null)
                    {
                        values[10] = new SQLiteParameter("@StrOrderID", dtType.Rows[dtType.Rows.Count - 1]["OrderID"].ToString());
                    }

                    //GroupID
                    values[11] = new SQLiteParameter("@GroupID", "");

                    //ConsumPrice
                    //消费金额
                    values[12] = new SQLiteParameter("@ConsumPrice", ConsumPrice);
                    //开台费用
                    values[13] = new SQLiteParameter("@BaseConsume", "0");
                    //服务费
                    values[14] = new SQLiteParameter("@Service", "0");
                    //税率
                    values[15] = new SQLiteParameter("@Rate", "0");

                    // Here the amount due, discount, cash, cost and standard price are all stored
                    // as zero, with IsSettle "0" and SettleType "5"; the grid total is passed to
                    // InsertNewMenu1 instead.
                    values[16] = new SQLiteParameter("@SumShould", "0");

                    //折扣金额
                    values[17] = new SQLiteParameter("@CardDisCount", "0");
                    //折扣方式
                    values[18] = new SQLiteParameter("@DisCountType", "");
                    //折扣卡号
                    values[19] = new SQLiteParameter("@DisCountCard", "");
                    //积分卡号
                    values[20] = new SQLiteParameter("@PointCard", "");
                    //使用积分
                    values[21] = new SQLiteParameter("@PointNum", "0");
                    //随意折扣
                    values[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                    //点击折扣
                    values[23] = new SQLiteParameter("@DJDisCount", "0");
                    //充值卡
                    values[24] = new SQLiteParameter("@ReceivedCard", "0");
                    //会员ID
                    values[25] = new SQLiteParameter("@MenberID", "");
                    //CardID
                    values[26] = new SQLiteParameter("@CardID", "");
                    //收折价券
                    values[27] = new SQLiteParameter("@ReceivedTicket", "0");
                    //实收购物券
                    values[28] = new SQLiteParameter("@ReceivedIC", "0");
                    //购物券号
                    values[29] = new SQLiteParameter("@ICCardNO", "");
                    values[30] = new SQLiteParameter("@ReceivedCredit", "0");
                    //信用消费单位
                    values[31] = new SQLiteParameter("@CompanyID", "");
                    //IsSettle
                    values[32] = new SQLiteParameter("@IsSettle", "0");
                    //SettleType
                    values[33] = new SQLiteParameter("@SettleType", "5");
                    //ReceivedCash
                    values[34] = new SQLiteParameter("@ReceivedCash", "0");
                    //成本小计
                    values[35] = new SQLiteParameter("@SumCost", "0");
                    //标准价小计
                    values[36] = new SQLiteParameter("@MPrice", "0");
                    //折扣原因
                    values[37] = new SQLiteParameter("@Memos", "先付款手动结账");

                    //EndTime
                    values[38] = new SQLiteParameter("@EndTime", dt.ToString("yyyy-MM-dd HH:mm:ss"));

                    //EndWorkTime
                    values[39] = new SQLiteParameter("@EndWorkTime", "");
                    // The end user, place, counter and order fields are left blank or "0".
                    values[40] = new SQLiteParameter("@EndUserID", "");
                    values[41] = new SQLiteParameter("@EndPlaceID", "");
                    values[42] = new SQLiteParameter("@EndCounterID", "0");
                    values[43] = new SQLiteParameter("@EndOrderID", "0");
                    //Invoice 1消费成功 2非消费常规 3非消费损失 4在座客人
                    values[44] = new SQLiteParameter("Invoice", "0");

                    // Same insert query and parameter order as in the direct branch.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), values);


                    //新增菜单
                    InsertNewMenu1(InputID, 0, dt, ConsumPrice);

                    // Unlike the direct branch, the table's Amount is not changed here; only state
                    // 2 and CheckInTime are set.
                    sql = "UPDATE TBTableList SET TableState=2,CheckInTime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID=@TableID";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, values);
                }
                // The reload calls run after the insert and updates so that the form shows the
                // saved data.
                GetConsumMain();

                GetAddConsumType();
                GetMenuList(txtID.Text);

                // dtConsum is rebuilt before it is bound again, so the grid comes back empty and
                // ready for new dishes.
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
            }
            catch (Exception ex)
            {
                // Only the message is shown; this handler does not reverse statements that ran
                // before the exception.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
