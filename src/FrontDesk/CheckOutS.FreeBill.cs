/*
 * Settles a bill as free of charge and prints its receipt. The bill is either the single one in
 * txtInputID or, when btnOK.Tag holds a group ID, every check-in of that group in TBCheckIn. Its
 * consumption rows are copied to the settled list with SettleType 2 and then deleted. Each
 * check-in is then closed through GetUpdateTBCheckInQuery with zero receipts, a waiter bonus is
 * written where a service charge applies, and each table is reset. Finally a receipt is built from
 * the grid and printed PRINTPAGE0 times before the form closes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using Microsoft.Reporting.WinForms;

namespace TortaVo.FrontDesk {
    public partial class CheckOutS : BaseForm {

        /// <summary>
        /// al collects one entry per check-in in the form "InputID,TableID,UserID,Service", with 0
        /// meaning no waiter. Later steps split each entry on commas, so none of these values may
        /// contain a comma. tag holds the InputID that receives the bill totals. tag1 holds the
        /// DELETE statement and is later reused for receipt text.
        /// </summary>
        private void btnMian_Click(object sender, EventArgs e)  //免单
        {
            string sql = "";
            SQLiteParameter[] paras;
            DataTable dt;

            ArrayList al = new ArrayList();

            string inputid = "";
            string tableid = "";
            string tag = "";

            string tag1 = "";

            try {
                #region 比较验证

                // A free bill needs a memo; it is stored as Memos on the main check-in row.
                if (txtMemo.Text.Trim() == "") {
                    ShowMessge(1, "请输入免单结账的备注信息！");
                    txtMemo.Focus();
                    return;
                }
                // Server time is used for the end time, the business date, the shift lookup, the
                // table reset and the receipt.
                DateTime time = gf.GetServerTime();

                #endregion

                #region 结账

                // An empty btnOK.Tag means a single bill. Its waiter comes from TBTableList, a
                // DBNull UserID is recorded as 0, and the service charge is the one already shown
                // in txtService.
                if (btnOK.Tag.ToString().Trim() == "") {
                    sql = "SELECT UserID FROM TBTableList WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                    object waiterID = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                    if (waiterID is DBNull) {
                        al.Add(txtInputID.Text.Trim() + "," + txtTable.Text + ",0," + txtService.Text);
                    } else {
                        al.Add(txtInputID.Text.Trim() + "," + txtTable.Text + "," + waiterID.ToString() + "," + txtService.Text);
                    }
                    sql = "SELECT * FROM TBConsumList WHERE InputID='" + txtInputID.Text.Trim().Replace("'", "''") + "'";

                    tag1 = "DELETE FROM TBConsumList WHERE InputID='" + txtInputID.Text.Trim().Replace("'", "''") + "'";
                    tag = txtInputID.Text.Trim();
                } else {
                    // Group bill: one row per check-in sharing the GroupID. Subqueries pull in the
                    // table type's minimum consumption and service rate, and the table's waiter
                    // and running amount.
                    sql = "SELECT InputID,TableID,(SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount FROM TBCheckIn WHERE GroupID='" + btnOK.Tag.ToString().Trim().Replace("'", "''") + "'";
                    dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    sql = "SELECT * FROM TBConsumList WHERE ";
                    tag1 = "DELETE FROM TBConsumList WHERE ";

                    string service1 = "0";
                    // The service charge for each grouped table is the larger of Amount and
                    // BaseConsume, times the rate. Example: Amount 300, BaseConsume 200 and rate
                    // 0.1 give 30.0; with Amount 150 the minimum applies and the charge is 20.0.
                    for (int k = 0; k < dt.Rows.Count; k++) {
                        if (Convert.ToDecimal(dt.Rows[k]["Amount"].ToString()) > Convert.ToDecimal(dt.Rows[k]["BaseConsume"].ToString())) {
                            service1 = Convert.ToDecimal(Convert.ToDecimal(dt.Rows[k]["Amount"].ToString()) * Convert.ToDecimal(dt.Rows[k]["Service"].ToString())).ToString("0.0");
                        } else {
                            service1 = Convert.ToDecimal(Convert.ToDecimal(dt.Rows[k]["BaseConsume"].ToString()) * Convert.ToDecimal(dt.Rows[k]["Service"].ToString())).ToString("0.0");
                        }

                        if (dt.Rows[k]["UserID"].ToString().Trim() == "") {
                            al.Add(dt.Rows[k]["InputID"].ToString() + "," + dt.Rows[k]["TableID"].ToString() + ",0," + service1);
                        } else {
                            al.Add(dt.Rows[k]["InputID"].ToString() + "," + dt.Rows[k]["TableID"].ToString() + "," + dt.Rows[k]["UserID"].ToString() + "," + service1);
                        }

                        // Each InputID is appended as an OR term to both the SELECT and the
                        // DELETE, so the two statements cover the same rows.
                        sql = sql + " InputID='" + dt.Rows[k]["InputID"].ToString().Replace("'", "''") + "' OR ";
                        tag1 = tag1 + " InputID='" + dt.Rows[k]["InputID"].ToString().Replace("'", "''") + "' OR ";
                    }

                    // Cutting the last three characters removes the trailing "OR" and leaves a
                    // space behind.
                    sql = sql.Substring(0, sql.Length - 3);
                    tag1 = tag1.Substring(0, tag1.Length - 3);


                    tag = btnOK.Tag.ToString().Trim();
                }

                //读取消费记录
                dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // Copies each consumption row into the settled list through
                // GetInsertTBEndConsumList with SettleType "2", with BuyTime normalised to
                // yyyy-MM-dd HH:mm:ss. The copies are made first; only then does the DELETE in
                // tag1 remove the originals.
                for (int i = 0; i < dt.Rows.Count; i++) {
                    paras = new SQLiteParameter[22];
                    paras[0] = new SQLiteParameter("@InputID", dt.Rows[i]["InputID"].ToString());
                    paras[1] = new SQLiteParameter("@OrderNo", dt.Rows[i]["OrderNo"].ToString());
                    paras[2] = new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString());
                    paras[3] = new SQLiteParameter("@SPrice", dt.Rows[i]["SPrice"].ToString());
                    paras[4] = new SQLiteParameter("@ZPrice", dt.Rows[i]["SPrice"].ToString());
                    paras[5] = new SQLiteParameter("@CPrice", dt.Rows[i]["CPrice"].ToString());
                    paras[6] = new SQLiteParameter("@MPrice", dt.Rows[i]["MPrice"].ToString());
                    paras[7] = new SQLiteParameter("@Rate", dt.Rows[i]["Rate"].ToString());
                    paras[8] = new SQLiteParameter("@BuyTime", Convert.ToDateTime(dt.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                    paras[9] = new SQLiteParameter("@BuyFlag", dt.Rows[i]["BuyFlag"].ToString());
                    paras[10] = new SQLiteParameter("@TargetID", dt.Rows[i]["TargetID"].ToString());
                    paras[11] = new SQLiteParameter("@BuyType", dt.Rows[i]["BuyType"].ToString());
                    paras[12] = new SQLiteParameter("@Counts", dt.Rows[i]["Counts"].ToString());
                    paras[13] = new SQLiteParameter("@CountFlag", dt.Rows[i]["CountFlag"].ToString());
                    paras[14] = new SQLiteParameter("@InUser", dt.Rows[i]["InUser"].ToString());
                    paras[15] = new SQLiteParameter("@TerminalID", dt.Rows[i]["TerminalID"].ToString());
                    paras[16] = new SQLiteParameter("@Memos", dt.Rows[i]["Memos"].ToString());
                    paras[17] = new SQLiteParameter("@PlaceID", dt.Rows[i]["PlaceID"].ToString());
                    paras[18] = new SQLiteParameter("@MenuType", dt.Rows[i]["MenuType"].ToString());
                    paras[19] = new SQLiteParameter("@UnitID", dt.Rows[i]["UnitID"].ToString());
                    paras[20] = new SQLiteParameter("@ClassID", dt.Rows[i]["ClassID"].ToString());
                    paras[21] = new SQLiteParameter("@SettleType", "2");

                    SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBEndConsumList(), paras);
                }

                //删除原有账单
                SqlHelper.ExecuteNonQuery(CommandType.Text, tag1);


                // Closes each check-in gathered in al and frees its table. The entry whose InputID
                // equals tag carries the bill's figures. Every other entry is closed with zero
                // amounts and a memo naming txtInputID.
                for (int j = 0; j < al.Count; j++) {
                    inputid = al[j].ToString().Split(',')[0];
                    tableid = al[j].ToString().Split(',')[1];

                    paras = new SQLiteParameter[33];
                    paras[0] = new SQLiteParameter("InputID", inputid);

                    if (inputid == tag) {
                        paras[1] = new SQLiteParameter("@ConsumPrice", txtPrice.Text);
                        paras[2] = new SQLiteParameter("@BaseConsume", txtMin.Text);  //最低消费

                        paras[3] = new SQLiteParameter("@Service", al[j].ToString().Split(',')[3]);

                        // A waiter bonus row is written only when the service charge is positive
                        // and a waiter is recorded (not "0").
                        if (Convert.ToDecimal(al[j].ToString().Split(',')[3]) > 0) //添加服务员奖励
                        {
                            if (al[j].ToString().Split(',')[2].Trim() != "0") {
                                SQLiteParameter[] paraaas = new SQLiteParameter[3];
                                paraaas[0] = new SQLiteParameter("@UserID", al[j].ToString().Split(',')[2].Trim());
                                paraaas[1] = new SQLiteParameter("@InputID", al[j].ToString().Split(',')[0]);
                                paraaas[2] = new SQLiteParameter("@Service", al[j].ToString().Split(',')[3]);
                                sql = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(CommandType.Text, sql, paraaas);
                            }
                        }


                        // SumShould is the deposit plus txtPriceY plus txtSale, unrounded. All
                        // received amounts stay 0, since nothing is collected.
                        paras[4] = new SQLiteParameter("@SumShould", Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text));
                        paras[5] = new SQLiteParameter("@CardDisCount", "0");
                        paras[6] = new SQLiteParameter("@DisCountType", "");
                        paras[7] = new SQLiteParameter("@DisCountCard", "");
                        paras[8] = new SQLiteParameter("@PointCard", "");
                        paras[9] = new SQLiteParameter("@PointNum", "0");
                        paras[10] = new SQLiteParameter("@SuiyiDisCount", "0");
                        paras[11] = new SQLiteParameter("@DJDisCount", "0");
                        paras[12] = new SQLiteParameter("@ReceivedCard", "0");
                        paras[13] = new SQLiteParameter("@MenberID", "");
                        paras[14] = new SQLiteParameter("@CardID", "");
                        paras[15] = new SQLiteParameter("@ReceivedTicket", "0");
                        paras[16] = new SQLiteParameter("@ReceivedIC", "0");
                        paras[17] = new SQLiteParameter("@ICCardNO", "");
                        paras[18] = new SQLiteParameter("@ReceivedCredit", "0");
                        paras[19] = new SQLiteParameter("@CompanyID", "");
                        paras[20] = new SQLiteParameter("@IsSettle", "1");
                        paras[21] = new SQLiteParameter("@SettleType", "2");
                        paras[22] = new SQLiteParameter("@ReceivedCash", "0");

                        // Cost and the MPrice total are summed from the grid, each unit value
                        // times Counts. Example: two rows with CPrice 5 × 2 and 3 × 1 give a
                        // SumCost of 13.
                        decimal sumcost = 0;
                        decimal mprice = 0;
                        for (int i = 0; i < gvConsum.Rows.Count; i++) {
                            sumcost = sumcost + Convert.ToDecimal(gvConsum.Rows[i].Cells["CPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value);
                            mprice = mprice + Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value);
                        }
                        paras[23] = new SQLiteParameter("@SumCost", sumcost);
                        paras[24] = new SQLiteParameter("@MPrice", mprice);  //毛利
                        paras[25] = new SQLiteParameter("@Memos", txtMemo.Text);//备注

                        paras[26] = new SQLiteParameter("@EndTime", time.ToString("yyyy-MM-dd HH:mm:ss"));    //结账时间	

                        // Business date. StartTime is an HHmm string, so an integer comparison
                        // decides the date. With an earliest start of 0600 (600), a checkout at
                        // 02:15 (215) is booked on the previous day. With no shifts defined, the
                        // calendar date is used.
                        sql = "SELECT MIN(StartTime) FROM TBOrderList";
                        string startTime = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                        if (startTime.Trim() == "") {
                            paras[27] = new SQLiteParameter("@EndWorkTime", time.ToString("yyyyMMdd"));//营业时间
                        } else {
                            if (Convert.ToInt32(time.ToString("HHmm")) < Convert.ToInt32(startTime)) {
                                paras[27] = new SQLiteParameter("@EndWorkTime", time.AddDays(-1).ToString("yyyyMMdd"));//营业时间
                            } else {
                                paras[27] = new SQLiteParameter("@EndWorkTime", time.ToString("yyyyMMdd"));//营业时间
                            }
                        }

                        // The cashier, area and counter come from ParamInfo.
                        paras[28] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);

                        paras[29] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);//区域ID
                        paras[30] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);//工作台

                        // Finds the shift that contains the checkout time, from shifts sorted by
                        // StartTime. No shifts gives "1", and a single shift gives its own ID.
                        // Otherwise shift i runs from its start up to the next start on the same
                        // day. The last shift runs from its start up to the first start of the
                        // next day, and also takes any time before the first start today. With
                        // starts 0600, 1400 and 2200, both 23:30 and 03:00 fall to the 2200 shift,
                        // and 15:00 falls to the 1400 shift.
                        sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        if (dt.Rows.Count == 0) {
                            paras[31] = new SQLiteParameter("@EndOrderID", "1");
                        } else if (dt.Rows.Count == 1) {
                            paras[31] = new SQLiteParameter("@EndOrderID", dt.Rows[0]["OrderID"].ToString());
                        } else {
                            for (int i = 0; i < dt.Rows.Count; i++) {
                                if (i == dt.Rows.Count - 1) {
                                    if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time
                                        && time < Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")
                                        || time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")) {
                                        paras[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                    }
                                } else {
                                    if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time
                                        && time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00")) {
                                        paras[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                    }
                                }
                            }
                        }

                        // An empty invoice field is stored as "0".
                        if (txtInvoice.Text.Trim() == "") {
                            paras[32] = new SQLiteParameter("Invoice", "0");//发票
                        } else {
                            paras[32] = new SQLiteParameter("Invoice", txtInvoice.Text);//发票
                        }
                    } else {
                        // Companion check-ins in a group keep their own service charge and waiter
                        // bonus, but get no consumption, minimum or payable amount.
                        paras[1] = new SQLiteParameter("@ConsumPrice", "0");
                        paras[2] = new SQLiteParameter("@BaseConsume", "0");  //最低消费

                        paras[3] = new SQLiteParameter("@Service", al[j].ToString().Split(',')[3]);

                        if (Convert.ToDecimal(al[j].ToString().Split(',')[3]) > 0) //添加服务员奖励
                        {
                            if (al[j].ToString().Split(',')[2].Trim() != "0") {
                                SQLiteParameter[] paraaas = new SQLiteParameter[3];
                                paraaas[0] = new SQLiteParameter("@UserID", al[j].ToString().Split(',')[2].Trim());
                                paraaas[1] = new SQLiteParameter("@InputID", al[j].ToString().Split(',')[0]);
                                paraaas[2] = new SQLiteParameter("@Service", al[j].ToString().Split(',')[3]);
                                sql = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(CommandType.Text, sql, paraaas);
                            }
                        }

                        paras[4] = new SQLiteParameter("@SumShould", "0");
                        paras[5] = new SQLiteParameter("@CardDisCount", "0");
                        paras[6] = new SQLiteParameter("@DisCountType", "0");
                        paras[7] = new SQLiteParameter("@DisCountCard", "");
                        paras[8] = new SQLiteParameter("@PointCard", "");
                        paras[9] = new SQLiteParameter("@PointNum", "0");
                        paras[10] = new SQLiteParameter("@SuiyiDisCount", "0");
                        paras[11] = new SQLiteParameter("@DJDisCount", "0");
                        paras[12] = new SQLiteParameter("@ReceivedCard", "0");
                        paras[13] = new SQLiteParameter("@MenberID", "");
                        paras[14] = new SQLiteParameter("@CardID", "");
                        paras[15] = new SQLiteParameter("@ReceivedTicket", "0");
                        paras[16] = new SQLiteParameter("@ReceivedIC", "0");
                        paras[17] = new SQLiteParameter("@ICCardNO", "");
                        paras[18] = new SQLiteParameter("@ReceivedCredit", "0");
                        paras[19] = new SQLiteParameter("@CompanyID", "");
                        paras[20] = new SQLiteParameter("@IsSettle", "1");
                        paras[21] = new SQLiteParameter("@SettleType", "2");
                        paras[22] = new SQLiteParameter("@ReceivedCash", "0");

                        paras[23] = new SQLiteParameter("@SumCost", "0");
                        paras[24] = new SQLiteParameter("@MPrice", "0");  //毛利
                        paras[25] = new SQLiteParameter("@Memos", "联合结账，结账账单号：" + txtInputID.Text);//备注

                        paras[26] = new SQLiteParameter("@EndTime", time.ToString("yyyy-MM-dd HH:mm:ss"));    //结账时间	

                        // Same business-date and shift lookup as for the main check-in.
                        sql = "SELECT MIN(StartTime) FROM TBOrderList";
                        string startTime = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                        if (startTime.Trim() == "") {
                            paras[27] = new SQLiteParameter("@EndWorkTime", time.ToString("yyyyMMdd"));//营业时间
                        } else {
                            if (Convert.ToInt32(time.ToString("HHmm")) < Convert.ToInt32(startTime)) {
                                paras[27] = new SQLiteParameter("@EndWorkTime", time.AddDays(-1).ToString("yyyyMMdd"));//营业时间
                            } else {
                                paras[27] = new SQLiteParameter("@EndWorkTime", time.ToString("yyyyMMdd"));//营业时间
                            }
                        }

                        paras[28] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);

                        paras[29] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);//区域ID
                        paras[30] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);//工作台

                        sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        if (dt.Rows.Count == 0) {
                            paras[31] = new SQLiteParameter("@EndOrderID", "1");
                        } else if (dt.Rows.Count == 1) {
                            paras[31] = new SQLiteParameter("@EndOrderID", dt.Rows[0]["OrderID"].ToString());
                        } else {
                            for (int i = 0; i < dt.Rows.Count; i++) {
                                if (i == dt.Rows.Count - 1) {
                                    if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time
                                        && time < Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")
                                        || time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")) {
                                        paras[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                    }
                                } else {
                                    if (Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time
                                        && time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00")) {
                                        paras[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                                    }
                                }
                            }
                        }

                        if (txtInvoice.Text.Trim() == "") {
                            paras[32] = new SQLiteParameter("Invoice", "0");//发票
                        } else {
                            paras[32] = new SQLiteParameter("Invoice", txtInvoice.Text);//发票
                        }
                    }

                    // GetUpdateTBCheckInQuery receives all 33 parameters built above.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, GetUpdateTBCheckInQuery(), paras);

                    // Resets the table to state 1 with no InputID, zero amount and deposit, and
                    // CheckInTime set to the checkout time.
                    paras = new SQLiteParameter[6];
                    paras[0] = new SQLiteParameter("@TableID", tableid);
                    paras[1] = new SQLiteParameter("@TableState", 1);
                    paras[2] = new SQLiteParameter("@InputID", "");
                    paras[3] = new SQLiteParameter("@Amount", "0");
                    paras[4] = new SQLiteParameter("@CheckInTime", time.ToString("yyyy-MM-dd HH:mm:ss"));
                    paras[5] = new SQLiteParameter("@Deposit", "0");

                    sql = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, paras);
                }
                #endregion
 
                #region  打印单据

                // Seven report parameters feed the receipt, each one a ready-made labelled line.
                ReportParameter[] reportParams = new ReportParameter[7];

                reportParams[0] = new ReportParameter("InputID", "账单号：" + txtInputID.Text.Trim());

                //得到餐台号
                tableid = txtTable.Text;
                // Lists every table of the bill after the one in txtTable, skipping entries equal
                // to it, so a single bill shows one table and a group shows all of them.
                for (int i = 0; i < al.Count; i++) {
                    if (txtTable.Text.Trim() != al[i].ToString().Split(',')[1].Trim()) {
                        tableid = tableid + "," + al[i].ToString().Split(',')[1];
                    }
                }
                reportParams[1] = new ReportParameter("TableID", "餐台号：" + tableid + "   [" + txtGuestCount.Text + "位]");

                reportParams[2] = new ReportParameter("PriceA", "消费 总 额：" + txtPrice.Text);

                // tag1 is reused here to build the multi-line summary. Minimum consumption appears
                // only when consumption is below it, the service charge only when it is positive,
                // and the payable amount is rounded according to ISROUNDING.
                tag1 = "";
                if (Convert.ToDecimal(txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(txtMin.Text))) {
                    tag1 = "最低 消 费：" + txtMin.Text+"\r\n";  //最低消费
                }

                if (Convert.ToDecimal(txtService.Text) > 0)
                {
                    tag1 = tag1 + "服  务  费：" + txtService.Text+"\r\n";   //服务费
                }

                // ISROUNDING picks how the payable amount is rounded: 0 none, 1 up, 2 down, 3 half
                // away from zero. For example, 87.5 prints as 87.5, 88.0, 87.0 and 88.0
                // respectively. Any other value prints no payable line.
                if (ParamInfo.ISROUNDING == "0") {
                    tag1 = tag1 + "应付 金 额：" + Convert.ToDecimal(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text)).ToString("0.0") + "\r\n";
                } else if (ParamInfo.ISROUNDING == "1") {
                    tag1 = tag1 + "应付 金 额：" + Decimal.Ceiling(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text)).ToString("0.0") + "\r\n";
                } else if (ParamInfo.ISROUNDING == "2") {
                    tag1 = tag1 + "应付 金 额：" + Decimal.Floor(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text)).ToString("0.0") + "\r\n";
                } else if (ParamInfo.ISROUNDING == "3") {
                    tag1 = tag1 + "应付 金 额：" + Decimal.Round(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text), MidpointRounding.AwayFromZero).ToString("0.0") + "\r\n";
                }

                // The free amount repeats that rounding, except that any setting other than 0, 1
                // and 2 rounds half away from zero.
                decimal mianPrice = Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text);
                if (ParamInfo.ISROUNDING == "1") {
                    mianPrice = Decimal.Ceiling(mianPrice);
                } else if (ParamInfo.ISROUNDING == "2") {
                    mianPrice = Decimal.Floor(mianPrice);
                } else if (ParamInfo.ISROUNDING != "0") {
                    mianPrice = Decimal.Round(mianPrice, MidpointRounding.AwayFromZero);
                }
                tag1 = tag1 + "免单 金 额：" + mianPrice.ToString("0.0");
                reportParams[3] = new ReportParameter("InType", tag1);

                reportParams[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                reportParams[5] = new ReportParameter("InTime", "收银时间：" + time.ToString());
                reportParams[6] = new ReportParameter("Msg", "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")");

                DsReport.CheckOutDataTable cdt = new DsReport.CheckOutDataTable();
                // Receipt rows by BuyFlag. Flags 1 and 5 are priced at SPrice × Counts. Flags 2
                // and 4 are listed with (退) or (转) at 0.0, and only when PRINTBACK is "0". Flag 3
                // is always listed with (增) at 0.0. Other flags are left off. Quantities print
                // without decimals, so SPrice 18 and Counts 2 show as 18×2 with a total of 36.0.
                for (int i = 0; i < gvConsum.Rows.Count; i++) {
                    if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5") {
                        DsReport.CheckOutRow row = cdt.NewCheckOutRow();
                        row.NM = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                        row.NUM = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        row.PC = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");

                        cdt.AddCheckOutRow(row);
                    } else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2") {
                        if (ParamInfo.PRINTBACK == "0") {
                            DsReport.CheckOutRow row = cdt.NewCheckOutRow();
                            row.NM = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            row.NUM = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            row.PC = "0.0";

                            cdt.AddCheckOutRow(row);
                        }
                    } else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4") {
                        if (ParamInfo.PRINTBACK == "0") {
                            DsReport.CheckOutRow row = cdt.NewCheckOutRow();
                            row.NM = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                            row.NUM = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            row.PC = "0.0";

                            cdt.AddCheckOutRow(row);
                        }
                    } else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3") {
                        DsReport.CheckOutRow row = cdt.NewCheckOutRow();
                        row.NM = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(增)";
                        row.NUM = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        row.PC = "0.0";

                        cdt.AddCheckOutRow(row);
                    }

                }

                // PRINTPAGE0 is the number of receipt copies; a value of 0 prints none.
                for (int i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); i++) {
                    PrintCheckOutTag(cdt, reportParams);
                }

                #endregion

                // The form closes only after a successful run. On an exception it stays open, and
                // the message is shown.
                this.Close();
            } catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }       
        }
    }
}
