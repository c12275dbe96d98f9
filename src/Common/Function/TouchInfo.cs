/*
 * Drains the TBTouch request queue for the current place and applies each request to the
 * restaurant tables in the SQLite database. A request can open a table, move a party to another
 * table, add ordered dishes, or print a service-bell message. CheckState is the entry point: it
 * deletes each queued row and dispatches on its Flag to CheckIn, ChangeTable or the AddConsum
 * pair. On the order path, AddConsum picks a bill InputID and a mode, and the seven-argument
 * AddConsum writes a TBCheckIn row where needed and hands the dishes to InsertNewMenu or
 * InsertNewMenu1. Those expand combos, call InsertConsum per order line and SetStockInfo per stock
 * deduction, and print tickets. Every method shares the sql field, and ParamInfo supplies the
 * place, user, counter and printing settings.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System;
using System.Globalization;
using System.Windows.Forms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using Microsoft.Reporting.WinForms;



namespace TortaVo.Common.Function
{
    /// <summary>
    /// Form-derived class that applies queued TBTouch requests. All of its work is reached through
    /// the public CheckState; every other method here is private.
    /// </summary>
    public class TouchInfo : BaseForm
    {
        /// <summary>
        /// Scratch SQL text shared by every method. Each use assigns it immediately before
        /// executing, because nested calls such as InsertConsum or SetStockInfo overwrite it. New
        /// code must reassign it after any call into another method of this class.
        /// </summary>
        private string sql = "";
        public DataTable tbUser = new DataTable();


        #region "检查状态"

        /// <summary>
        /// Handles every TBTouch row whose table lies in an area serving ParamInfo.PLACE_ID. Each
        /// row is deleted before it is handled, so this loop runs a request at most once even if
        /// its handling throws. An exception from CheckIn, ChangeTable or the service-bell branch
        /// ends the loop and is printed; later rows stay queued for the next call. AddConsum prints
        /// its own errors, so a failed order lets the loop continue.
        /// </summary>
        public void CheckState()
        {
            try
            {
                // Area PlaceID holds a comma-separated list. Spaces are stripped and the list is
                // wrapped in commas so that LIKE matches a whole entry only. Example: PlaceID '1,
                // 12' becomes ',1,12,', which matches '%,12,%' but not '%,2,%'.
                sql = "SELECT * FROM TBTouch WHERE TableID IN (SELECT TableID FROM TBTableList WHERE AreaID IN (SELECT AreaID FROM TBTableArea WHERE (',' || REPLACE(PlaceID,' ','') || ',') LIKE " + SqlText("%," + ParamInfo.PLACE_ID + ",%") + "))";
                DataTable tb = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // Rows are processed in the order the query returns them, and each is dispatched
                // on its Flag text; a Flag outside 0 to 3 is deleted and otherwise ignored.
                for (Int32 i = 0; i < tb.Rows.Count; i++)
                {
                    // Deleting by MainID before dispatch means a request whose handling fails is
                    // dropped rather than retried on the next call.
                    sql = "DELETE FROM TBTouch WHERE MainID=@MainID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MainID", tb.Rows[i]["MainID"].ToString()) });
                    // Flag 0 opens the table in TableID for the guest count in Counts.
                    if (tb.Rows[i]["Flag"].ToString() == "0")
                    {
                        CheckIn(tb.Rows[i]["TableID"].ToString(), tb.Rows[i]["Counts"].ToString());
                    }
                    // Flag 1 moves the party from TableIDOld to TableID; ChangeTable prints its
                    // own message when the move is refused.
                    if (tb.Rows[i]["Flag"].ToString() == "1")
                    {
                        ChangeTable(tb.Rows[i]["TableIDOld"].ToString(), tb.Rows[i]["TableID"].ToString());
                    }
                    // Flag 2 is an order whose dish lines sit in TBTouchAddConsum under the same
                    // MainID. AddConsum reads them first, and they are deleted afterwards even
                    // when the order failed, because AddConsum catches its own exceptions.
                    if (tb.Rows[i]["Flag"].ToString() == "2")
                    {
                        AddConsum(tb.Rows[i]["TableID"].ToString(), tb.Rows[i]["MainID"].ToString(), tb.Rows[i]["Counts"].ToString(), tb.Rows[i]["BuyType"].ToString());
                        sql = "DELETE FROM TBTouchAddConsum WHERE MainID=@MainID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MainID", tb.Rows[i]["MainID"].ToString()) });
                    }
                    // Flag 3 carries a TBServiceRing RingID in Message. SqlNumber throws on a
                    // non-numeric Message, which lands in the outer catch and ends the loop.
                    if (tb.Rows[i]["Flag"].ToString() == "3")
                    {
                        sql = "SELECT RingName0 FROM TBServiceRing WHERE RingID=" + SqlNumber(tb.Rows[i]["Message"].ToString());
                        Object obj = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                        // A null scalar is replaced by an empty string so the bell printout still
                        // goes out, with an empty content line.
                        if (obj == null)
                        {
                            obj = "";
                        }
                        PrintMessageTag("服务铃打印(" + tb.Rows[i]["TableID"].ToString() + ")", "内容：" + obj.ToString(), "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported as a printed message and not rethrown to the caller.
                PrintMessageTag("发生错误", "内容：" + ex.Message, "");
            }
        }


        #region "点菜机开台"

        /// <summary>
        /// Opens table id for cnt guests. For an OpenType 0 table it creates a TBCheckIn bill and
        /// links its InputID to the table. For any other OpenType it only marks the table
        /// TableState 2 with an empty InputID; AddConsum then creates a bill for each order on that
        /// table.
        /// </summary>
        private void CheckIn(String id, String cnt)
        {
            try
            {
                // All timestamps, the InputID date prefix, the work date and the shift come from
                // this one value, so the bill and the table row agree.
                DateTime CheckInTime = gf.GetServerTime();
                sql = "SELECT OpenType FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=" + SqlText(id) + ")";
                // If the table or its type is missing and the scalar comes back null, ToString
                // throws; the catch below rethrows it to CheckState.
                String OpenType = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();

                if (OpenType == "0")
                {
                    // InputID is the yyyyMMdd prefix plus a four-digit daily counter. MAX over
                    // today's prefix gives the last id; DBNull renders as an empty string, which
                    // starts the day at 0001. Example: a maximum of yyyyMMdd0007 yields
                    // yyyyMMdd0008. Past 9999, the 0000 format prints five digits.
                    sql = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + CheckInTime.ToString("yyyyMMdd") + "'";
                    String strInputID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    SQLiteParameter[] arrParam1 = new SQLiteParameter[45];
                    if (strInputID == "")
                        arrParam1[0] = new SQLiteParameter("@InputID", CheckInTime.ToString("yyyyMMdd") + "0001");
                    else
                        arrParam1[0] = new SQLiteParameter("@InputID", CheckInTime.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(strInputID.Substring(8, 4)) + 1)).ToString("0000"));

                    // Kept so that the TBTableList update below links the table to the same bill
                    // id.
                    strInputID = arrParam1[0].Value.ToString();
                    arrParam1[1] = new SQLiteParameter("@CheckInFlag", "0");
                    arrParam1[2] = new SQLiteParameter("@TableID", id);
                    arrParam1[3] = new SQLiteParameter("@GuestCount", cnt);
                    arrParam1[4] = new SQLiteParameter("@GuestName", "");
                    arrParam1[5] = new SQLiteParameter("@StrTime", CheckInTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The work date rolls back one day when the clock time is earlier than the
                    // earliest shift StartTime, read as an HHmm number. Example: MIN(StartTime)
                    // '0900' and a check-in at 02:30 give 230 < 900, so StrWorkTime is the
                    // previous date. With no shifts at all, it is the current date.
                    sql = "SELECT MIN(StartTime) FROM TBOrderList";
                    Object objstart = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    if (objstart.ToString().Trim() == "")
                    {
                        arrParam1[6] = new SQLiteParameter("@StrWorkTime", CheckInTime.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        // Convert.ToInt32 expects StartTime to be a plain number such as 0900; any
                        // other text throws and is rethrown to CheckState.
                        if (Convert.ToInt32(CheckInTime.ToString("HHmm")) < Convert.ToInt32(objstart))
                        {
                            arrParam1[6] = new SQLiteParameter("@StrWorkTime", CheckInTime.AddDays(-1).ToString("yyyyMMdd"));
                        }
                        else
                        {
                            arrParam1[6] = new SQLiteParameter("@StrWorkTime", CheckInTime.ToString("yyyyMMdd"));
                        }
                    }
                    arrParam1[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                    arrParam1[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                    arrParam1[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                    // Chooses the shift (OrderID) for the bill. Rows are sorted by StartTime. Row
                    // i matches when its start today is at or before the check-in and the next
                    // row's start tomorrow is after it; the last row compares against the first
                    // row's start tomorrow. Later matches overwrite earlier ones, so the latest
                    // shift whose start has passed today is kept.
                    sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                    DataTable tbOrder = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    // With no shifts defined, the bill gets OrderID 1.
                    if (tbOrder.Rows.Count == 0)
                    {
                        arrParam1[10] = new SQLiteParameter("@StrOrderID", "1");
                    }
                    else if (tbOrder.Rows.Count == 1)
                    {
                        // With one shift, it is used whatever the time.
                        arrParam1[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[0]["OrderID"].ToString());
                    }
                    else
                    {
                        // Example with shift 1 at 0900 and shift 2 at 1700: at 18:30, row 0
                        // matches (09:00 ≤ 18:30 < 17:00 next day), then row 1 matches (17:00 ≤
                        // 18:30 < 09:00 next day), so OrderID 2 is kept.
                        for (int i = 0; i < tbOrder.Rows.Count; i++)
                        {
                            if (i == tbOrder.Rows.Count - 1)
                            {
                                // Substring(0,2) and Substring(2,2) read the hours and minutes, so
                                // each StartTime must have at least four characters.
                                if (Convert.ToDateTime(CheckInTime.ToString("yyyy-MM-dd ") + tbOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= CheckInTime)
                                {
                                    if (CheckInTime < Convert.ToDateTime(CheckInTime.AddDays(1).ToString("yyyy-MM-dd ") + tbOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        arrParam1[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[i]["OrderID"].ToString());
                                    }
                                }

                            }
                            else
                            {
                                if (Convert.ToDateTime(CheckInTime.ToString("yyyy-MM-dd ") + tbOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= CheckInTime)
                                {
                                    if (CheckInTime < Convert.ToDateTime(CheckInTime.AddDays(1).ToString("yyyy-MM-dd ") + tbOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        arrParam1[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[i]["OrderID"].ToString());
                                    }
                                }

                            }
                        }
                    }
                    // Before the first shift's start no row matches, and the bill falls to the
                    // last row of the sorted list. Example: at 08:00 with the shifts above, the
                    // result is OrderID 2.
                    if (arrParam1[10] == null)
                    {
                        arrParam1[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[tbOrder.Rows.Count - 1]["OrderID"].ToString());
                    }
                    // The remaining columns describe a new bill with zero amounts, no discount,
                    // member or card data, and IsSettle 0.
                    arrParam1[11] = new SQLiteParameter("@GroupID", "");
                    arrParam1[12] = new SQLiteParameter("@ConsumPrice", "0");
                    arrParam1[13] = new SQLiteParameter("@BaseConsume", "0");
                    arrParam1[14] = new SQLiteParameter("@Service", "0");
                    arrParam1[15] = new SQLiteParameter("@Rate", "0");
                    arrParam1[16] = new SQLiteParameter("@SumShould", "0");
                    arrParam1[17] = new SQLiteParameter("@CardDisCount", "0");
                    arrParam1[18] = new SQLiteParameter("@DisCountType", "");
                    arrParam1[19] = new SQLiteParameter("@DisCountCard", "");
                    arrParam1[20] = new SQLiteParameter("@PointCard", "");
                    arrParam1[21] = new SQLiteParameter("@PointNum", "0");
                    arrParam1[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                    arrParam1[23] = new SQLiteParameter("@DJDisCount", "0");
                    arrParam1[24] = new SQLiteParameter("@ReceivedCard", "0");
                    arrParam1[25] = new SQLiteParameter("@MenberID", "");
                    arrParam1[26] = new SQLiteParameter("@CardID", "");
                    arrParam1[27] = new SQLiteParameter("@ReceivedTicket", "0");
                    arrParam1[28] = new SQLiteParameter("@ReceivedIC", "0");
                    arrParam1[29] = new SQLiteParameter("@ICCardNO", "");
                    arrParam1[30] = new SQLiteParameter("@ReceivedCredit", "0");
                    arrParam1[31] = new SQLiteParameter("@CompanyID", "");
                    arrParam1[32] = new SQLiteParameter("@IsSettle", "0");
                    arrParam1[33] = new SQLiteParameter("@SettleType", "0");
                    arrParam1[34] = new SQLiteParameter("@ReceivedCash", "0");
                    arrParam1[35] = new SQLiteParameter("@SumCost", "0");
                    arrParam1[36] = new SQLiteParameter("@MPrice", "0");
                    arrParam1[37] = new SQLiteParameter("@Memos", "");
                    // EndTime is also set to the check-in time, while the End work date, user and
                    // place stay empty.
                    arrParam1[38] = new SQLiteParameter("@EndTime", CheckInTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    arrParam1[39] = new SQLiteParameter("@EndWorkTime", "");
                    arrParam1[40] = new SQLiteParameter("@EndUserID", "");
                    arrParam1[41] = new SQLiteParameter("@EndPlaceID", "");
                    arrParam1[42] = new SQLiteParameter("@EndCounterID", "0");
                    arrParam1[43] = new SQLiteParameter("@EndOrderID", "0");
                    // The array holds 45 parameters; their names must match the insert statement
                    // that this call executes.
                    arrParam1[44] = new SQLiteParameter("Invoice", "0");
                    SqlHelper.ExecuteNonQuery(CommandType.Text, gf.GetInserTBCheckInQuery(), arrParam1);


                    // The table goes to TableState 2 with the new InputID, zero Amount and UserID
                    // "0"; later orders add to Amount.
                    arrParam1 = new SQLiteParameter[6];
                    arrParam1[0] = new SQLiteParameter("@TableID", id);
                    arrParam1[1] = new SQLiteParameter("@TableState", 2);
                    arrParam1[2] = new SQLiteParameter("@InputID", strInputID);
                    arrParam1[3] = new SQLiteParameter("@Amount", "0");
                    arrParam1[4] = new SQLiteParameter("@CheckInTime", CheckInTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    arrParam1[5] = new SQLiteParameter("@UserID", "0");
                    sql = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam1);
                }
                else
                {
                    // Non-zero OpenType: no bill exists yet, so InputID stays empty. AddConsum
                    // sees this table in state 2 and opens a bill per order.
                    SQLiteParameter[] arrParam = new SQLiteParameter[6];
                    arrParam[0] = new SQLiteParameter("@TableID", id);
                    arrParam[1] = new SQLiteParameter("@TableState", 2);
                    arrParam[2] = new SQLiteParameter("@InputID", "");
                    arrParam[3] = new SQLiteParameter("@Amount", "0");
                    arrParam[4] = new SQLiteParameter("@CheckInTime", CheckInTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    arrParam[5] = new SQLiteParameter("@UserID", "0");
                    sql = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam);
                }
            }
            catch (Exception ex)
            {
                // Rethrown so that CheckState's catch prints the error and stops processing
                // further rows.
                throw ex;
            }
        }

        #endregion

        #region "点菜机换台"

        /// <summary>
        /// Moves an open party from idOld to idNew. All checks run before any write: the old table
        /// must be in TableState 2, the new one in TableState 1, and both must share the same
        /// OpenType. A failed check prints a reason and changes nothing. After that, the bill rows
        /// follow the party, the move is logged in TBTableChange, the old table's data is copied
        /// onto the new one, and the old table returns to TableState 1.
        /// </summary>
        private void ChangeTable(String idOld, String idNew)
        {
            try
            {
                // OpenType comes from a correlated subquery on the table's TableType, so both
                // tables can be compared without a second lookup.
                sql = "SELECT InputID,UserID,BookingID,Amount,CheckInTime,Deposit,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID=" + SqlText(idOld) + " AND TableState=2";
                DataTable tb1 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty result means idOld is unknown or not in TableState 2.
                if (tb1.Rows.Count == 0)
                {
                    PrintMessageTag("转台失败(" + idOld + "转到" + idNew + ")", "失败原因：原餐台状态必须为使用中！", "");
                    return;
                }
                sql = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID=" + SqlText(idNew) + " AND TableState=1";
                DataTable tb2 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty result means idNew is unknown or not in TableState 1.
                if (tb2.Rows.Count == 0)
                {
                    PrintMessageTag("转台失败(" + idOld + "转到" + idNew + ")", "失败原因：新餐台状态必须为可用中！", "");
                    return;
                }
                // A mismatch blocks the move. OpenType 0 keeps a single bill on the table row,
                // while other types keep TBCheckIn rows per table, so the bills could not be moved
                // consistently.
                if (tb2.Rows[0]["OpenType"].ToString().Trim() != tb1.Rows[0]["OpenType"].ToString().Trim())
                {
                    PrintMessageTag("转台失败(" + idOld + "转到" + idNew + ")", "失败原因：因2个餐台的付款方式不一致，不能进学转台！", "");
                    return;
                }
                // OpenType 0: the old table row's InputID names the single bill to move.
                if (tb2.Rows[0]["OpenType"].ToString().Trim() == "0")
                {
                    sql = "UPDATE TBCheckIn SET TableID=@TableID WHERE InputID=@InputID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", idNew), new SQLiteParameter("@InputID", tb1.Rows[0]["InputID"].ToString()) });
                }
                else
                {
                    // Other OpenTypes: every TBCheckIn row of the old table whose IsSettle is not
                    // 1 moves to the new table. Rows with IsSettle 1 keep the old table id.
                    sql = "SELECT InputID FROM TBCheckIn WHERE TableID=" + SqlText(idOld) + " AND IsSettle<>1";
                    DataTable tbCheckInID = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    for (Int32 i = 0; i < tbCheckInID.Rows.Count; i++)
                    {
                        sql = "UPDATE TBCheckIn SET TableID=@TableID WHERE InputID=@InputID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", idNew), new SQLiteParameter("@InputID", tbCheckInID.Rows[i]["InputID"].ToString()) });
                    }
                }

                // The log row takes the old table's InputID and UserID; InputID is empty for
                // tables opened with a non-zero OpenType.
                SQLiteParameter[] arrParam = new SQLiteParameter[5];
                arrParam[0] = new SQLiteParameter("@FromTable", idOld);
                arrParam[1] = new SQLiteParameter("@ToTable", idNew);
                arrParam[2] = new SQLiteParameter("@InputID", tb1.Rows[0]["InputID"].ToString());
                arrParam[3] = new SQLiteParameter("@UserID", tb1.Rows[0]["UserID"].ToString());
                // DateTime.Now is the local clock, unlike the gf.GetServerTime value that CheckIn
                // and AddConsum use.
                arrParam[4] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sql = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam);

                // Copies the bill link, booking, amount, check-in time, user and deposit to the
                // new table and marks it TableState 2. CheckInTime is parsed and reformatted, so
                // an unparseable stored value throws here, after the bill rows were already moved.
                arrParam = new SQLiteParameter[8];
                arrParam[0] = new SQLiteParameter("@InputID", tb1.Rows[0]["InputID"].ToString());
                arrParam[1] = new SQLiteParameter("@BookingID", tb1.Rows[0]["BookingID"].ToString());
                arrParam[2] = new SQLiteParameter("@Amount", tb1.Rows[0]["Amount"].ToString());
                arrParam[3] = new SQLiteParameter("@CheckInTime", Convert.ToDateTime(tb1.Rows[0]["CheckInTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                arrParam[4] = new SQLiteParameter("@UserID", tb1.Rows[0]["UserID"].ToString());
                arrParam[5] = new SQLiteParameter("@TableState", "2");
                arrParam[6] = new SQLiteParameter("@TableID", idNew);
                arrParam[7] = new SQLiteParameter("@Deposit", tb1.Rows[0]["Deposit"].ToString());
                sql = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam);

                // Resets the old table to TableState 1 with empty InputID and BookingID and zero
                // Amount and Deposit. CheckInTime and UserID keep their old values.
                arrParam = new SQLiteParameter[6];
                arrParam[0] = new SQLiteParameter("@InputID", "");
                arrParam[1] = new SQLiteParameter("@BookingID", "");
                arrParam[2] = new SQLiteParameter("@Amount", "0");
                arrParam[3] = new SQLiteParameter("@TableState", "1");
                arrParam[4] = new SQLiteParameter("@TableID", idOld);
                arrParam[5] = new SQLiteParameter("@Deposit",  "0");
                sql = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam);
            }
            catch (Exception ex)
            {
                // Rethrown to CheckState, which prints it and stops the loop.
                throw ex;
            }
        }

        #endregion

        #region "来点菜"

        /// <summary>
        /// Handles one queued order for TableID, where id is the MainID of its TBTouchAddConsum
        /// lines. It chooses the bill and the mode, then calls the seven-argument overload. Flag 0
        /// appends to the table's existing bill and is used for OpenType 0 tables in state 2 or 5.
        /// Flag 1 creates a new bill for this order and is used for other OpenTypes in state 1, 2
        /// or 5. Every other case is refused with a printed message.
        /// </summary>
        private void AddConsum(String TableID, String id, String guestCount, String buyType)
        {
            try
            {
                // One time value serves the new InputID, the bill and the order lines.
                DateTime CheckInTime = gf.GetServerTime();
                // OpenType is read through a subquery on the table type. An empty result means the
                // TableID is unknown.
                String sqlStatus = "SELECT InputID,TableState,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID=" + SqlText(TableID);
                DataTable tbTable = SqlHelper.ExecuteTables(CommandType.Text, sqlStatus);
                if (tbTable.Rows.Count == 0)
                {
                    PrintMessageTag("点菜机点菜失败(" + TableID + ")", "原因：餐桌信息有误！", "");
                    return;
                }
                // LEFT JOINs keep lines whose MenuID has no menu or unit row, with null price and
                // class columns. Convert.ToDecimal then throws on those nulls and the order is
                // reported as failed. The aliases (MenuType, MenuName, SPrice, and so on) are the
                // column names the later methods read.
                sqlStatus = "SELECT A.MenuID,A.Counts Counts,A.Memos Memos,B.MenuName0 MenuName,B.ClassID ClassID,B.PlaceID PlaceID,B.UnitID UnitID,B.IsCompo MenuType,B.SPrice SPrice,B.CPrice CPrice,B.Rate Rate,B.MPrice MPrice,B.IsStock IsStock,C.UnitName0 UnitName FROM TBTouchAddConsum A LEFT JOIN TBMenuList B ON A.MenuID=B.MenuID LEFT JOIN TBUnit C ON B.UnitID=C.UnitID WHERE MainID=" + SqlNumber(id);
                DataTable tbMenu = SqlHelper.ExecuteTables(CommandType.Text, sqlStatus);
                String strInputID = "";
                Int32 intOrderNO = 0;
                // OpenType 0: the order joins the table's current bill.
                if (tbTable.Rows[0]["OpenType"].ToString() == "0")
                {
                    strInputID = tbTable.Rows[0]["InputID"].ToString();
                    sqlStatus = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID=" + SqlText(strInputID);
                    Object objOrder = SqlHelper.ExecuteScalar(CommandType.Text, sqlStatus);
                    if ((objOrder is DBNull))
                    {
                        intOrderNO = 0;
                    }
                    else
                    {
                        intOrderNO = Convert.ToInt32(objOrder);
                    }
                }
                else
                {
                    // Other OpenTypes: a new InputID for this order, built as in CheckIn from
                    // today's yyyyMMdd plus the next four-digit counter.
                    sqlStatus = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + CheckInTime.ToString("yyyyMMdd") + "'";
                    strInputID = SqlHelper.ExecuteScalar(CommandType.Text, sqlStatus).ToString();
                    if (strInputID == "")
                    {
                        strInputID = CheckInTime.ToString("yyyyMMdd") + "0001";
                    }
                    else
                    {
                        strInputID = CheckInTime.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(strInputID.Substring(8, 4)) + 1)).ToString("0000");
                    }
                }
                sqlStatus = "SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1";
                DataTable tbPrint = SqlHelper.ExecuteTables(CommandType.Text, sqlStatus);
                String userId = ParamInfo.USER_ID;
                // TableState 1: an OpenType 0 table must be opened through CheckIn first. Other
                // types open the table by ordering, and flag 1 sets it to state 2.
                if (tbTable.Rows[0]["TableState"].ToString() == "1")
                {
                    if (tbTable.Rows[0]["OpenType"].ToString() == "0")
                    {
                        PrintMessageTag("点菜机点菜失败(" + TableID + ")", "原因：因未开台，不能进行点菜！", "");
                        return;
                    }
                    else
                    {
                        //开台
                        //更改状态
                        AddConsum(1, strInputID, TableID, guestCount, tbMenu, CheckInTime, buyType);
                    }
                }
                else if (tbTable.Rows[0]["TableState"].ToString() == "2" || tbTable.Rows[0]["TableState"].ToString() == "5")
                {
                    // States 2 and 5 both accept orders; the mode again follows OpenType.
                    if (tbTable.Rows[0]["OpenType"].ToString() == "0")
                    {
                        AddConsum(0, strInputID, TableID, guestCount, tbMenu, CheckInTime, buyType);
                    }
                    else
                    {
                        AddConsum(1, strInputID, TableID, guestCount, tbMenu, CheckInTime, buyType);
                    }
                }
                else
                {
                    // Any other TableState refuses the order.
                    PrintMessageTag("点菜机点菜失败(" + TableID + ")", "原因：故障或预定餐台，不能进行点菜！", "");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors are printed and not rethrown, so CheckState still deletes the
                // TBTouchAddConsum lines and moves on to the next request.
                PrintMessageTag("点菜机点菜失败(" + TableID + ")", "原因：" + ex.Message, "");
            }
        }

        private void AddConsum(Int32 flag, String inputID, String tableNo, String guestCount, DataTable tbMenu, DateTime inTime, String buyType)
        {
            try
            {
                // An empty order writes nothing, prints nothing and leaves the table state
                // unchanged.
                if (tbMenu.Rows.Count == 0)
                {
                    return;
                }
                Decimal decCount = 0;
                Decimal decMPrice = 0;
                Decimal decSumShould = 0;
                DataRow[] dr;
                for (Int32 i = 0; i < tbMenu.Rows.Count; i++)
                {
                    // Totals use the undiscounted list prices; discounts are applied separately
                    // below and in InsertConsum.
                    decCount = decCount + (Convert.ToDecimal(tbMenu.Rows[i]["CPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]));
                    decMPrice = decMPrice + (Convert.ToDecimal(tbMenu.Rows[i]["MPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]));
                    decSumShould = decSumShould + (Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]));
                }
                if (flag == 0)
                {
                    // Order numbers continue after the bill's highest OrderNo. DBNull means the
                    // bill has no lines yet, so InsertNewMenu numbers them from 1.
                    sql = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID=" + SqlText(inputID);
                    Object objOrder = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                    Int32 intOrderNO = 0;
                    if (objOrder is DBNull)
                    {
                        intOrderNO = 0;
                    }
                    else
                    {
                        intOrderNO = Convert.ToInt32(objOrder);
                    }

                    // isDisCount "1" makes InsertConsum store the list SPrice, and the table
                    // Amount grows by the undiscounted total.
                    InsertNewMenu(tbMenu, tableNo, inputID, intOrderNO, inTime, buyType, "1");
                    sql = "UPDATE TBTableList SET Amount=Amount+@Amount WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@Amount", decSumShould), new SQLiteParameter("@TableID", tableNo) });
                }
                else
                {
                    SQLiteParameter[] arrParam = new SQLiteParameter[45];
                    // ISDIRECTLY "0": the bill is written already settled (IsSettle 2, SettleType
                    // 4), with cash equal to the discounted and rounded total, and a receipt is
                    // printed.
                    if (ParamInfo.ISDIRECTLY == "0")
                    {
                        Decimal _ReceivedCash = 0;
                        arrParam[0] = new SQLiteParameter("@InputID", inputID);
                        arrParam[1] = new SQLiteParameter("@CheckInFlag", "0");
                        arrParam[2] = new SQLiteParameter("@TableID", tableNo);
                        arrParam[3] = new SQLiteParameter("@GuestCount", guestCount);
                        arrParam[4] = new SQLiteParameter("@GuestName", "");
                        arrParam[5] = new SQLiteParameter("@StrTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The work date and shift are derived exactly as in CheckIn, but from
                        // inTime.
                        sql = "SELECT MIN(StartTime) FROM TBOrderList";
                        String strstart = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                        if (strstart.Trim() == "")
                        {
                            arrParam[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            if (Convert.ToInt32(inTime.ToString("HHmm")) < Convert.ToInt32(strstart))
                            {
                                arrParam[6] = new SQLiteParameter("@StrWorkTime", inTime.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                arrParam[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                            }
                        }
                        arrParam[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                        arrParam[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                        arrParam[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                        sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        DataTable tbOrder = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        if (tbOrder.Rows.Count == 0)
                        {
                            arrParam[10] = new SQLiteParameter("@StrOrderID", "1");
                        }
                        else if (tbOrder.Rows.Count == 1)
                        {
                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            // Example of the shift choice: shifts at 0900 and 1700 and an order at
                            // 18:30 give the 1700 shift; an order at 08:00 matches nothing and
                            // falls to the last row below.
                            for (int i = 0; i < tbOrder.Rows.Count; i++)
                            {
                                if (i == tbOrder.Rows.Count - 1)
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + tbOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime)
                                    {
                                        if (inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + tbOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[i]["OrderID"].ToString());
                                        }
                                    }

                                }
                                else
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + tbOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime)
                                    {
                                        if (inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + tbOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[i]["OrderID"].ToString());
                                        }
                                    }

                                }
                            }
                        }
                        if (arrParam[10] == null)
                        {
                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[tbOrder.Rows.Count - 1]["OrderID"].ToString());
                        }
                        arrParam[11] = new SQLiteParameter("@GroupID", "");
                        // ConsumPrice and SumShould both carry the undiscounted total; the
                        // discount is recorded separately in CardDisCount.
                        arrParam[12] = new SQLiteParameter("@ConsumPrice", decSumShould);
                        arrParam[13] = new SQLiteParameter("@BaseConsume", "0");
                        arrParam[14] = new SQLiteParameter("@Service", "0");
                        arrParam[15] = new SQLiteParameter("@Rate", "0");
                        arrParam[16] = new SQLiteParameter("@SumShould", decSumShould);
                        // The first default scheme (UseYn 0, IsDefault '1') applies. DiscountFlag
                        // 0 applies it always. DiscountFlag 1 applies it only when the column
                        // named after today's DayOfWeek holds 1. Any other flag applies it only
                        // when today's yyMM lies between StrDate and EndDate.
                        sql = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                        DataTable tbDisType = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        Decimal decCardCount = 0;
                        if (tbDisType.Rows.Count > 0)
                        {
                            if (tbDisType.Rows[0]["DiscountFlag"].ToString() == "0")
                            {
                                sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString();
                                DataTable tbDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql);
                                for (Int32 i = 0; i < tbDisRange.Rows.Count; i++)
                                {
                                    // The discount is computed per menu class: each line in a
                                    // listed ClassID adds SPrice×Counts×(1−DiscountValue).
                                    // Example: DiscountValue 0.8 on a class total of 29.00 adds
                                    // 5.80.
                                    dr = tbMenu.Select("ClassID=" + tbDisRange.Rows[i]["ClassID"].ToString());
                                    for (Int32 j = 0; j < dr.Length; j++)
                                    {
                                        decCardCount = decCardCount + (Convert.ToDecimal(dr[j]["SPrice"]) * Convert.ToDecimal(dr[j]["Counts"]) * (1 - Convert.ToDecimal(tbDisRange.Rows[i]["DiscountValue"])));
                                    }
                                }
                            }
                            else if (tbDisType.Rows[0]["DiscountFlag"].ToString() == "1")
                            {
                                // DayOfWeek.ToString gives the English day name, such as Monday,
                                // so TBDiscountType must have a column with that name or the
                                // lookup throws.
                                if (tbDisType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                                {
                                    sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString();
                                    DataTable tbDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql);
                                    for (Int32 i = 0; i < tbDisRange.Rows.Count; i++)
                                    {
                                        dr = tbMenu.Select("ClassID=" + tbDisRange.Rows[i]["ClassID"].ToString());
                                        for (Int32 j = 0; j < dr.Length; j++)
                                        {
                                            decCardCount = decCardCount + (Convert.ToDecimal(dr[j]["SPrice"]) * Convert.ToDecimal(dr[j]["Counts"]) * (1 - Convert.ToDecimal(tbDisRange.Rows[i]["DiscountValue"])));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Both bounds are compared as four-digit yyMM integers and are
                                // inclusive.
                                if (Convert.ToInt32(tbDisType.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(tbDisType.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                                {
                                    sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString();
                                    DataTable tbDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql);
                                    for (Int32 i = 0; i < tbDisRange.Rows.Count; i++)
                                    {
                                        dr = tbMenu.Select("ClassID=" + tbDisRange.Rows[i]["ClassID"].ToString());
                                        for (Int32 j = 0; j < dr.Length; j++)
                                        {
                                            decCardCount = decCardCount + (Convert.ToDecimal(dr[j]["SPrice"]) * Convert.ToDecimal(dr[j]["Counts"]) * (1 - Convert.ToDecimal(tbDisRange.Rows[i]["DiscountValue"])));
                                        }
                                    }
                                }
                            }
                            arrParam[17] = new SQLiteParameter("@CardDisCount", decCardCount);
                            // DisCountType records the scheme id only when it actually reduced the
                            // total.
                            if (decCardCount > 0)
                            {
                                arrParam[18] = new SQLiteParameter("@DisCountType", tbDisType.Rows[0]["DiscountID"].ToString());
                            }
                            else
                            {
                                arrParam[18] = new SQLiteParameter("@DisCountType", "");
                            }
                        }
                        else
                        {
                            // With no default scheme, there is no card discount and no scheme id.
                            arrParam[17] = new SQLiteParameter("@CardDisCount", "0");
                            arrParam[18] = new SQLiteParameter("@DisCountType", "");
                        }

                        arrParam[19] = new SQLiteParameter("@DisCountCard", "");
                        arrParam[20] = new SQLiteParameter("@PointCard", "");
                        arrParam[21] = new SQLiteParameter("@PointNum", "0");
                        arrParam[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                        arrParam[23] = new SQLiteParameter("@DJDisCount", "0");
                        arrParam[24] = new SQLiteParameter("@ReceivedCard", "0");
                        arrParam[25] = new SQLiteParameter("@MenberID", "");
                        arrParam[26] = new SQLiteParameter("@CardID", "");
                        arrParam[27] = new SQLiteParameter("@ReceivedTicket", "0");
                        arrParam[28] = new SQLiteParameter("@ReceivedIC", "0");
                        arrParam[29] = new SQLiteParameter("@ICCardNO", "");

                        // ISROUNDING sets how the payable amount is rounded to whole units: 1
                        // rounds up, 2 rounds down, 3 rounds half away from zero, and any other
                        // value leaves it unrounded. Example: 29 − 5.80 = 23.20 gives 24, 23, 23
                        // or 23.20; 23.50 would give 24 under option 3.
                        if (ParamInfo.ISROUNDING == "1")
                        {
                            _ReceivedCash = decimal.Ceiling(Convert.ToDecimal(decSumShould) - Convert.ToDecimal(arrParam[17].Value.ToString()));
                        }
                        else if (ParamInfo.ISROUNDING == "2")
                        {
                            _ReceivedCash = decimal.Floor(Convert.ToDecimal(decSumShould) - Convert.ToDecimal(arrParam[17].Value.ToString()));
                        }
                        else if (ParamInfo.ISROUNDING == "3")
                        {
                            _ReceivedCash = decimal.Round(Convert.ToDecimal(decSumShould) - Convert.ToDecimal(arrParam[17].Value.ToString()), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            _ReceivedCash = Convert.ToDecimal(decSumShould) - Convert.ToDecimal(arrParam[17].Value.ToString());
                        }
                        arrParam[30] = new SQLiteParameter("@ReceivedCredit", "0");
                        arrParam[31] = new SQLiteParameter("@CompanyID", "");
                        arrParam[32] = new SQLiteParameter("@IsSettle", "2");
                        arrParam[33] = new SQLiteParameter("@SettleType", "4");
                        // A discount larger than the total would give negative cash, so the amount
                        // is clamped to 0.
                        if (_ReceivedCash < 0)
                            _ReceivedCash = 0;
                        arrParam[34] = new SQLiteParameter("@ReceivedCash", _ReceivedCash);

                        // SumCost and MPrice carry the CPrice and MPrice totals computed above.
                        arrParam[35] = new SQLiteParameter("@SumCost", decCount);
                        arrParam[36] = new SQLiteParameter("@MPrice", decMPrice);
                        arrParam[37] = new SQLiteParameter("@Memos", "先付款手动结账");
                        arrParam[38] = new SQLiteParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The End fields reuse the opening work date, user, place, counter and
                        // shift, because the bill closes at the moment it opens.
                        arrParam[39] = new SQLiteParameter("@EndWorkTime", arrParam[6].Value.ToString());
                        arrParam[40] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                        arrParam[41] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                        arrParam[42] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                        arrParam[43] = new SQLiteParameter("@EndOrderID", arrParam[10].Value.ToString());
                        arrParam[44] = new SQLiteParameter("Invoice", "0");

                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), arrParam);

                        // The table Deposit is reduced by the cash amount taken for this order.
                        sql = "UPDATE TBTableList SET Deposit=Deposit-@Deposit WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@Deposit", arrParam[34].Value.ToString()), new SQLiteParameter("@TableID", tableNo) });
                        // ISDIRECTLY is "0" on this path, which is the value that makes
                        // InsertConsum apply the per-class discount to each stored SPrice. The
                        // line prices then match the discount in the bill header.
                        InsertNewMenu(tbMenu, tableNo, inputID, 0, inTime, buyType, ParamInfo.ISDIRECTLY);

                        // PRINTPAGE0 is the receipt copy count, and "0" turns the receipt off.
                        // tbMenu still holds the unexpanded lines here because InsertNewMenu
                        // worked on a copy.
                        if (ParamInfo.PRINTPAGE0 != "0")
                        {
                            Decimal totalreal = 0;
                            String Msg = "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")";
                            DsReport.CheckOutDataTable dtReceipt = new DsReport.CheckOutDataTable();
                            for (Int32 i = 0; i < tbMenu.Rows.Count; i++)
                            {
                                DataRow drow = dtReceipt.NewRow();
                                drow["NM"] = tbMenu.Rows[i]["MenuName"].ToString();
                                drow["NUM"] = Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(tbMenu.Rows[i]["Counts"]).ToString("0");
                                // Line totals are formatted to one decimal, and totalreal sums
                                // those rounded strings back, so it matches decSumShould only up
                                // to that formatting.
                                drow["PC"] = Convert.ToDecimal(Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"])).ToString("0.0");
                                dtReceipt.Rows.Add(drow);
                                totalreal += Convert.ToDecimal(drow["PC"]);
                            }
                            ReportParameter[] PrintTempParams = new ReportParameter[7];
                            PrintTempParams[0] = new ReportParameter("InputID", "账单号：" + inputID);
                            // PRINTNUMTYPE "0" prints the table number; any other value prints the
                            // sequence number.
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                PrintTempParams[1] = new ReportParameter("TableID", "餐台号：" + tableNo);
                            }
                            else
                            {
                                // The sequence number is the four counter digits after the
                                // eight-digit date prefix of inputID.
                                PrintTempParams[1] = new ReportParameter("TableID", "顺序号：" + inputID.Trim().Substring(8, 4));
                            }
                            PrintTempParams[2] = new ReportParameter("PriceA", "消费总额：" + totalreal.ToString("0.0"));
                            // Any gap between the list total and the cash is printed as the
                            // discount line, whether it comes from the scheme or from rounding.
                            // Example: 29.0 against 24 prints a discount of 5.0 and a payable
                            // amount of 24.0.
                            if (totalreal != _ReceivedCash)
                            {
                                String tempStr = "方案打折：" + Convert.ToDecimal(totalreal - _ReceivedCash).ToString("0.0") + "\r\n";
                                tempStr += "应付金额：" + _ReceivedCash.ToString("0.0");
                                PrintTempParams[3] = new ReportParameter("InType", tempStr);
                            }
                            else
                            {
                                PrintTempParams[3] = new ReportParameter("InType", "应付金额：" + totalreal.ToString("0.0"));
                            }
                            PrintTempParams[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                            PrintTempParams[5] = new ReportParameter("InTime", "收银时间：" + inTime.ToString());
                            PrintTempParams[6] = new ReportParameter("Msg", Msg);
                            // PRINTPAGE0 must be numeric; each iteration prints one full copy of
                            // the receipt.
                            for (Int32 n = 0; n < Convert.ToInt32(ParamInfo.PRINTPAGE0); n++)
                            {
                                PrintCheckOutTag(dtReceipt, PrintTempParams);
                            }
                        }

                        // The table ends in state 2. Amount grows by the undiscounted total, and
                        // CheckInTime is taken from the local clock.
                        sql = "UPDATE TBTableList SET TableState=2,Amount=Amount+@Amount,CheckInTime=@CheckInTime WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@Amount", decSumShould), new SQLiteParameter("@CheckInTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new SQLiteParameter("@TableID", tableNo) });
                    }
                    else
                    {
                        // Any other ISDIRECTLY value: an open bill (IsSettle 0, SettleType 5) with
                        // ConsumPrice set to the order total but SumShould 0. The work date and
                        // shift are derived as above.
                        arrParam[0] = new SQLiteParameter("@InputID", inputID);
                        arrParam[1] = new SQLiteParameter("@CheckInFlag", "0");
                        arrParam[2] = new SQLiteParameter("@TableID", tableNo);
                        arrParam[3] = new SQLiteParameter("@GuestCount", guestCount);
                        arrParam[4] = new SQLiteParameter("@GuestName", "");
                        arrParam[5] = new SQLiteParameter("@StrTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        sql = "SELECT MIN(StartTime) FROM TBOrderList";
                        String strstart = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                        if (strstart.Trim() == "")
                        {
                            arrParam[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            if (Convert.ToInt32(inTime.ToString("HHmm")) < Convert.ToInt32(strstart))
                            {
                                arrParam[6] = new SQLiteParameter("@StrWorkTime", inTime.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                arrParam[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                            }
                        }
                        arrParam[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                        arrParam[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                        arrParam[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                        sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        DataTable tbOrder = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        if (tbOrder.Rows.Count == 0)
                        {
                            arrParam[10] = new SQLiteParameter("@StrOrderID", "1");
                        }
                        else if (tbOrder.Rows.Count == 1)
                        {
                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            for (int i = 0; i < tbOrder.Rows.Count; i++)
                            {
                                if (i == tbOrder.Rows.Count - 1)
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + tbOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime)
                                    {
                                        if (inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + tbOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[i]["OrderID"].ToString());
                                        }
                                    }

                                }
                                else
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + tbOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime)
                                    {
                                        if (inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + tbOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + tbOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[i]["OrderID"].ToString());
                                        }
                                    }

                                }
                            }
                        }
                        if (arrParam[10] == null)
                        {
                            arrParam[10] = new SQLiteParameter("@StrOrderID", tbOrder.Rows[tbOrder.Rows.Count - 1]["OrderID"].ToString());
                        }
                        arrParam[11] = new SQLiteParameter("@GroupID", "");
                        arrParam[12] = new SQLiteParameter("@ConsumPrice", decSumShould);
                        arrParam[13] = new SQLiteParameter("@BaseConsume", "0");
                        arrParam[14] = new SQLiteParameter("@Service", "0");
                        arrParam[15] = new SQLiteParameter("@Rate", "0");
                        // Cash and discount fields stay zero, leaving settlement of this bill to
                        // later processing.
                        arrParam[16] = new SQLiteParameter("@SumShould", "0");
                        arrParam[17] = new SQLiteParameter("@CardDisCount", "0");
                        arrParam[18] = new SQLiteParameter("@DisCountType", "");
                        arrParam[19] = new SQLiteParameter("@DisCountCard", "");
                        arrParam[20] = new SQLiteParameter("@PointCard", "");
                        arrParam[21] = new SQLiteParameter("@PointNum", "0");
                        arrParam[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                        arrParam[23] = new SQLiteParameter("@DJDisCount", "0");
                        arrParam[24] = new SQLiteParameter("@ReceivedCard", "0");
                        arrParam[25] = new SQLiteParameter("@MenberID", "");
                        arrParam[26] = new SQLiteParameter("@CardID", "");
                        arrParam[27] = new SQLiteParameter("@ReceivedTicket", "0");
                        arrParam[28] = new SQLiteParameter("@ReceivedIC", "0");
                        arrParam[29] = new SQLiteParameter("@ICCardNO", "");
                        arrParam[30] = new SQLiteParameter("@ReceivedCredit", "0");
                        arrParam[31] = new SQLiteParameter("@CompanyID", "");
                        arrParam[32] = new SQLiteParameter("@IsSettle", "0");
                        arrParam[33] = new SQLiteParameter("@SettleType", "5");
                        arrParam[34] = new SQLiteParameter("@ReceivedCash", "0");
                        arrParam[35] = new SQLiteParameter("@SumCost", "0");
                        arrParam[36] = new SQLiteParameter("@MPrice", "0");
                        arrParam[37] = new SQLiteParameter("@Memos", "先付款手动结账");
                        arrParam[38] = new SQLiteParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        arrParam[39] = new SQLiteParameter("@EndWorkTime", "");
                        arrParam[40] = new SQLiteParameter("@EndUserID", "");
                        arrParam[41] = new SQLiteParameter("@EndPlaceID", "");
                        arrParam[42] = new SQLiteParameter("@EndCounterID", "0");
                        arrParam[43] = new SQLiteParameter("@EndOrderID", "0");
                        arrParam[44] = new SQLiteParameter("Invoice", "0");
                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), arrParam);
                        // Lines go through InsertNewMenu1, which prints one pickup slip with the
                        // order total instead of kitchen tickets. Numbering starts from 0 because
                        // each order has its own new InputID.
                        InsertNewMenu1(inputID, tbMenu, tableNo, 0, inTime, decSumShould, buyType);
                        // Amount is not changed on this path; only the table state and CheckInTime
                        // are set.
                        sql = "UPDATE TBTableList SET TableState=2,CheckInTime=@CheckInTime WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@CheckInTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new SQLiteParameter("@TableID", tableNo) });
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are printed; any lines and bill rows inserted before the error remain
                // in place.
                PrintMessageTag("点菜机点菜失败(" + tableNo + ")", "原因：" + ex.Message, "");
            }
        }

        /// <summary>
        /// Inserts the order's lines into bill inputID, deducts stock and prints one slip that
        /// lists every line and shows price as the total. Unlike InsertNewMenu, it changes the
        /// caller's tbMenu in place, replacing each ClassID 2 row by its components. It returns the
        /// last OrderNo used; on error it prints the reason and returns the number reached so far.
        /// </summary>
        private Int32 InsertNewMenu1(String inputID, DataTable tbMenu, String tableNum, Int32 orderNum, DateTime inTime, Decimal price, String buyType)
        {
            DsReport.AddConsumDataTable _AddConsum = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable _AddConsum1 = new DsReport.AddConsumDataTable();
            try
            {
                DataRow dr;
                // Each ClassID 2 row is stored as one order line itself and then replaced in
                // tbMenu by one row per TBMenuCompose component, with MenuType "True". A
                // component's Counts is Nums × the parent's Counts; example: Nums 3 in a line
                // ordered twice gives 6.
                DataRow[] drMenus = tbMenu.Select("ClassID=" + 2);
                foreach (DataRow drMenu in drMenus)
                {
                    orderNum++;
                    InsertConsum(drMenu, inputID, orderNum, inTime, buyType, "1");
                    // The INNER JOINs drop components that have no menu or unit row, so those
                    // components are neither deducted nor listed.
                    sql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID " + "INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + SqlNumber(drMenu["MenuID"].ToString());
                    DataTable tbCompose = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    for (Int32 j = 0; j < tbCompose.Rows.Count; j++)
                    {
                        dr = tbMenu.NewRow();
                        dr["MenuID"] = tbCompose.Rows[j]["SubMenuID"].ToString();
                        dr["MenuName"] = tbCompose.Rows[j]["MenuName"].ToString();
                        dr["PlaceID"] = tbCompose.Rows[j]["PlaceID"].ToString();
                        dr["IsStock"] = tbCompose.Rows[j]["IsStock"].ToString();
                        dr["Memos"] = drMenu["Memos"].ToString();
                        dr["UnitName"] = tbCompose.Rows[j]["UnitName"].ToString();
                        dr["MenuType"] = "True";
                        dr["Counts"] = Convert.ToDecimal(tbCompose.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drMenu["Counts"].ToString());
                        // New rows are appended to tbMenu and handled by the loop below. Select
                        // returned a separate array, so removing the parent inside the foreach
                        // does not disturb the iteration.
                        tbMenu.Rows.Add(dr);
                    }
                    tbMenu.Rows.Remove(drMenu);

                }
                // Only MenuType "False" rows become order lines here. Component rows ("True") only
                // deduct stock and appear on the slip.
                for (Int32 j = 0; j < tbMenu.Rows.Count; j++)
                {
                    if (tbMenu.Rows[j]["MenuType"].ToString().Trim() == "False")
                    {
                        orderNum++;
                        InsertConsum(tbMenu.Rows[j], inputID, orderNum, inTime, buyType, "1");
                    }
                    if (tbMenu.Rows[j]["IsStock"].ToString() == "1")
                    {
                        // Stock is deducted at the row's PlaceID text as it stands, even when it
                        // lists several places.
                        SetStockInfo(tbMenu.Rows[j]["MenuID"].ToString(), Convert.ToDecimal(tbMenu.Rows[j]["Counts"].ToString()), 1, 1, tbMenu.Rows[j]["PlaceID"].ToString());
                    }
                    else
                    {
                        SetStockInfo(tbMenu.Rows[j]["MenuID"].ToString(), Convert.ToDecimal(tbMenu.Rows[j]["Counts"].ToString()), 1, 0, tbMenu.Rows[j]["PlaceID"].ToString());
                    }
                    // Each slip row shows the name, the count with no decimals plus the unit, and
                    // the raw Memos value.
                    dr = _AddConsum.NewRow();
                    dr["NM"] = tbMenu.Rows[j]["MenuName"].ToString();
                    dr["NUM"] = Convert.ToDecimal(tbMenu.Rows[j]["Counts"].ToString()).ToString("0") + "/" + tbMenu.Rows[j]["UnitName"].ToString();
                    dr["MSG"] = tbMenu.Rows[j]["Memos"].ToString();
                    _AddConsum.Rows.Add(dr);
                }
                if (ParamInfo.PRINTNUMTYPE == "0")
                {
                    PrintAddConsmumTag("领菜单 (" + tableNum + ")\r\n消费总额：" + price.ToString("0.0"), "", "", "", _AddConsum);
                }
                else
                {
                    // Substring(8) takes everything after the date prefix, which is the counter
                    // part of inputID.
                    PrintAddConsmumTag("领菜单 (" + inputID.Substring(8) + ")\r\n消费总额：" + price.ToString("0.0"), "", "", "", _AddConsum);
                }

                return orderNum;
            }
            catch (Exception ex)
            {
                PrintMessageTag("点菜机点菜失败(" + tableNum + ")", "原因：" + ex.Message, "");
                return orderNum;
            }
        }
        /// <summary>
        /// Inserts order lines and prints kitchen and delivery tickets. It works on a copy of
        /// tbMenu1, so the caller's table keeps its ClassID 2 rows for the receipt. ClassID 2 rows
        /// are stored first and expanded into components as in InsertNewMenu1. Each IsConsume place
        /// then gets a ticket of its rows, with each row inserted and its stock deducted. Finally,
        /// each delivery printer gets one ticket; isDisCount is passed through to InsertConsum.
        /// </summary>
        private void InsertNewMenu(DataTable tbMenu1, String tableNum, String inputID, Int32 orderNum, DateTime inTime, String buyType, String isDisCount)
        {
            DsReport.AddConsumDataTable _AddConsum = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable _AddConsum1 = new DsReport.AddConsumDataTable();

            DataRow[] dr;
            DataRow dr2;
            // Copy keeps the expansion below from changing the caller's DataTable.
            DataTable tbMenu = tbMenu1.Copy();
            String strPrint = "";

            try
            {
                // ClassID 2 rows receive their OrderNo before any other line, in the order Select
                // returns them.
                DataRow[] drComposeM = tbMenu.Select("ClassID=" + 2);
                DataTable tbCompose = new DataTable();
                foreach (DataRow drMenu in drComposeM)
                {
                    orderNum++;
                    InsertConsum(drMenu, inputID, orderNum, inTime, buyType, isDisCount);
                    sql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID " + "INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + SqlNumber(drMenu["MenuID"].ToString());
                    tbCompose = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    for (Int32 j = 0; j < tbCompose.Rows.Count; j++)
                    {
                        dr2 = tbMenu.NewRow();
                        dr2["MenuID"] = tbCompose.Rows[j]["SubMenuID"].ToString();
                        dr2["MenuName"] = tbCompose.Rows[j]["MenuName"].ToString();
                        dr2["PlaceID"] = tbCompose.Rows[j]["PlaceID"].ToString();
                        dr2["IsStock"] = tbCompose.Rows[j]["IsStock"].ToString();
                        dr2["Memos"] = drMenu["Memos"].ToString();
                        dr2["UnitName"] = tbCompose.Rows[j]["UnitName"].ToString();
                        dr2["MenuType"] = "True";
                        dr2["Counts"] = Convert.ToDecimal(tbCompose.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drMenu["Counts"].ToString());
                        tbMenu.Rows.Add(dr2);
                    }
                    tbMenu.Rows.Remove(drMenu);
                }
                // Rows reach TBConsumList and stock deduction only inside this per-place loop. A
                // row is therefore recorded only if its PlaceID text equals the PlaceID of some
                // place with IsConsume 1.
                sql = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                DataTable tbPrint = SqlHelper.ExecuteTables(CommandType.Text, sql);
                for (Int32 i = 0; i < tbPrint.Rows.Count; i++)
                {
                    dr2 = null;
                    // A fresh ticket table for each place, so tickets never carry rows from an
                    // earlier place.
                    _AddConsum = new DsReport.AddConsumDataTable();
                    // Select compares the whole PlaceID string, so a row whose PlaceID is a comma
                    // list matches only a place with the identical list.
                    dr = tbMenu.Select("PlaceID='" + tbPrint.Rows[i]["PlaceID"].ToString() + "'");
                    for (Int32 j = 0; j < dr.Length; j++)
                    {
                        if (dr[j]["MenuType"].ToString().Trim() == "False")
                        {
                            orderNum++;
                            // OrderNo keeps counting from the ClassID 2 rows, across all places.
                            InsertConsum(dr[j], inputID, orderNum, inTime, buyType, isDisCount);
                        }
                        String strhj = "";
                        // A comma-separated PlaceID deducts stock at the current place,
                        // ParamInfo.PLACE_ID.
                        if (dr[j]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strhj = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            strhj = dr[j]["PlaceID"].ToString();
                        }
                        if (dr[j]["IsStock"].ToString() == "1")
                        {
                            SetStockInfo(dr[j]["MenuID"].ToString(), Convert.ToDecimal(dr[j]["Counts"].ToString()), 1, 1, strhj);
                        }
                        else
                        {
                            SetStockInfo(dr[j]["MenuID"].ToString(), Convert.ToDecimal(dr[j]["Counts"].ToString()), 1, 0, strhj);
                        }
                        dr2 = _AddConsum.NewRow();
                        dr2["NM"] = dr[j]["MenuName"].ToString();
                        dr2["NUM"] = Convert.ToDecimal(dr[j]["Counts"].ToString()).ToString("0") + "/" + dr[j]["UnitName"].ToString();
                        // Memos holds a TBRemark id. "0" or blank means no remark, and a null
                        // lookup result prints blank. A non-numeric Memos makes SqlNumber throw,
                        // which aborts the whole call.
                        if (dr[j]["Memos"].ToString().Trim() == "0" || dr[j]["Memos"].ToString().Trim() == "")
                        {
                            dr2["MSG"] = "";
                        }
                        else
                        {
                            sql = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + SqlNumber(dr[j]["Memos"].ToString());
                            Object objRemark = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                            if (objRemark != null)
                            {
                                dr2["MSG"] = objRemark.ToString();
                            }
                            else
                            {
                                dr2["MSG"] = "";
                            }
                        }
                        _AddConsum.Rows.Add(dr2);
                    }
                    // A place with no rows prints nothing.
                    if (dr.Length > 0)
                    {
                        // Printer name: a place with a comma-list PlaceID, or with Print0 equal to
                        // 本地打印, gives an empty name. A blank Print0 or 不打印 skips printing. Any
                        // other value is used as the printer name.
                        if (tbPrint.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strPrint = "";
                        }
                        else
                        {
                            if (tbPrint.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                strPrint = "不打印";
                            }
                            else if (tbPrint.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                strPrint = "不打印";
                            }
                            else if (tbPrint.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                strPrint = "";
                            }
                            else
                            {
                                strPrint = tbPrint.Rows[i]["Print0"].ToString().Trim();
                            }
                        }
                        // buyType "1" to "3" add a label to the ticket; "0" and any other value
                        // add none.
                        String buyTypes = "";
                        if (buyType == "0")
                        {
                            buyTypes = "";
                        }
                        else if (buyType == "1")
                        {
                            buyTypes = "叫起";
                        }
                        else if (buyType == "2")
                        {
                            buyTypes = "急起";
                        }
                        else if (buyType == "3")
                        {
                            buyTypes = "起菜";
                        }
                        else
                        {
                            buyTypes = "";
                        }
                        if (strPrint != "不打印")
                        {
                            // PRINTTYPE1 "0" prints the whole place ticket PRINTPAGE1 times. Any
                            // other value prints each line as its own ticket PRINTPAGE1 times;
                            // example: 3 lines and 2 copies give 6 tickets.
                            if (ParamInfo.PRINTTYPE1 == "0")
                            {
                                for (int n = 0; n < Convert.ToInt32(ParamInfo.PRINTPAGE1); n++)
                                {
                                    if (ParamInfo.PRINTNUMTYPE == "0")
                                    {
                                        PrintAddConsmumTag("点菜单 (" + tableNum + ")", buyTypes, "", strPrint, _AddConsum);
                                    }
                                    else
                                    {
                                        PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", buyTypes, "", strPrint, _AddConsum);
                                    }
                                }
                            }
                            else
                            {
                                for (int m = 0; m < _AddConsum.Rows.Count; m++)
                                {
                                    // Each single-line ticket needs its own table. The row is
                                    // copied column by column because a DataRow can belong to only
                                    // one table.
                                    _AddConsum1 = new DsReport.AddConsumDataTable();
                                    DataRow drow = _AddConsum1.NewRow();
                                    for (int ncol = 0; ncol < _AddConsum.Columns.Count; ncol++)
                                    {
                                        drow[ncol] = _AddConsum.Rows[m][ncol];
                                    }
                                    _AddConsum1.Rows.Add(drow);
                                    for (int n = 0; n < Convert.ToInt32(ParamInfo.PRINTPAGE1); n++)
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("点菜单 (" + tableNum + ")", buyTypes, "", strPrint, _AddConsum1);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", buyTypes, "", strPrint, _AddConsum1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                sql = "";
                // Delivery tickets cover places with a delivery printer, ordered by printer name
                // so that places sharing a printer sit next to each other. Rows from consecutive
                // places with the same printer are collected into one ticket; when the name
                // changes, the batch is printed and a new one starts. Example: printers A, A, B
                // put the first two places on one A ticket and the third on B.
                sql = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                tbPrint = SqlHelper.ExecuteTables(CommandType.Text, sql);
                strPrint = "";
                _AddConsum = new DsReport.AddConsumDataTable();
                //按传菜单打印
                for (Int32 i = 0; i < tbPrint.Rows.Count; i++)
                {
                    // An empty strPrint marks the first row, which starts the first batch.
                    if (strPrint == tbPrint.Rows[i]["Print0"].ToString().Trim() || strPrint == "")
                    {
                        strPrint = tbPrint.Rows[i]["Print0"].ToString().Trim();
                        // These tickets reuse the expanded rows, so component rows are listed here
                        // as well.
                        dr = tbMenu.Select("PlaceID='" + tbPrint.Rows[i]["PlaceID"].ToString() + "'");
                        for (Int32 j = 0; j < dr.Length; j++)
                        {
                            dr2 = _AddConsum.NewRow();
                            dr2["NM"] = dr[j]["MenuName"].ToString();
                            dr2["NUM"] = Convert.ToDecimal(dr[j]["Counts"].ToString()).ToString("0") + "/" + dr[j]["UnitName"].ToString();
                            if (dr[j]["Memos"].ToString().Trim() == "0" || dr[j]["Memos"].ToString().Trim() == "")
                            {
                                dr2["MSG"] = "";
                            }
                            else
                            {
                                sql = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + SqlNumber(dr[j]["Memos"].ToString());
                                Object objRemark = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                                if (objRemark != null)
                                {
                                    dr2["MSG"] = objRemark.ToString();
                                }
                                else
                                {
                                    dr2["MSG"] = "";
                                }
                            }
                            _AddConsum.Rows.Add(dr2);
                        }
                    }
                    else
                    {
                        // Prints the previous printer's batch if it has any rows, before starting
                        // the next one.
                        if (_AddConsum.Rows.Count > 0)
                        {
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                PrintAddConsmumTag("传菜单 (" + tableNum + ")", "即起", "", strPrint, _AddConsum);
                            }
                            else
                            {
                                PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", "", strPrint, _AddConsum);
                            }
                        }
                        _AddConsum = new DsReport.AddConsumDataTable();
                        strPrint = tbPrint.Rows[i]["Print0"].ToString().Trim();
                        // The new batch starts with the current place's rows and the current
                        // printer name.
                        dr = tbMenu.Select("PlaceID='" + tbPrint.Rows[i]["PlaceID"].ToString() + "'");
                        for (Int32 j = 0; j < dr.Length; j++)
                        {
                            dr2 = _AddConsum.NewRow();
                            dr2["NM"] = dr[j]["MenuName"].ToString();
                            dr2["NUM"] = Convert.ToDecimal(dr[j]["Counts"].ToString()).ToString("0") + "/" + dr[j]["UnitName"].ToString();
                            if (dr[j]["Memos"].ToString().Trim() == "0" || dr[j]["Memos"].ToString().Trim() == "")
                            {
                                dr2["MSG"] = "";
                            }
                            else
                            {
                                sql = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + SqlNumber(dr[j]["Memos"].ToString());
                                Object objRemark = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                                if (objRemark != null)
                                {
                                    dr2["MSG"] = objRemark.ToString();
                                }
                                else
                                {
                                    dr2["MSG"] = "";
                                }
                            }
                            _AddConsum.Rows.Add(dr2);
                        }
                    }
                }
                // The last batch is printed after the loop.
                if (_AddConsum.Rows.Count > 0)
                {
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        PrintAddConsmumTag("传菜单 (" + tableNum + ")", "即起", "", strPrint, _AddConsum);
                    }
                    else
                    {
                        PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", "", strPrint, _AddConsum);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrown so that the calling AddConsum prints the failure; lines inserted before
                // the error remain.
                throw ex;
            }
        }

        /// <summary>
        /// Writes one TBConsumList line for dr into bill inputID with number orderNum. When
        /// isDicount is "0", the default scheme (chosen by the same rules as in AddConsum) supplies
        /// a DiscountValue for dr's ClassID, and SPrice is stored multiplied by it. Otherwise, or
        /// when the scheme or class has no entry, the list SPrice is kept.
        /// </summary>
        private void InsertConsum(DataRow dr, String inputID, Int32 orderNum, DateTime inTime, String buyType, String isDicount)
        {
            try
            {
                SQLiteParameter[] arrParam = new SQLiteParameter[21];
                arrParam[0] = new SQLiteParameter("@InputID", inputID);
                arrParam[1] = new SQLiteParameter("@OrderNo", orderNum);
                arrParam[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());
                // A multiplier of 1 keeps the price; example: DiscountValue 0.8 turns SPrice 12
                // into 9.6.
                Decimal dectemp1 = 1;
                if (isDicount == "0")
                {
                    sql = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                    DataTable tbDisType = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (tbDisType.Rows.Count > 0)
                    {
                        if (tbDisType.Rows[0]["DiscountFlag"].ToString() == "0")
                        {
                            // ClassID is concatenated as it stands, so dr needs a ClassID. The
                            // component rows built by the expanders have none, but they never
                            // reach this method.
                            sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                            DataTable tbDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql);
                            if (tbDisRange.Rows.Count > 0)
                            {
                                dectemp1 = Convert.ToDecimal(tbDisRange.Rows[0]["DiscountValue"]);
                            }
                        }
                        else if (tbDisType.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            // The day-of-week column must exist in TBDiscountType, as in
                            // AddConsum.
                            if (tbDisType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                            {
                                sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                                DataTable tbDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql);
                                if (tbDisRange.Rows.Count > 0)
                                {
                                    dectemp1 = Convert.ToDecimal(tbDisRange.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                        else
                        {
                            // Inclusive yyMM range, compared as integers.
                            if (Convert.ToInt32(tbDisType.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(tbDisType.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                            {
                                sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                                DataTable tbDisRange = SqlHelper.ExecuteTables(CommandType.Text, sql);
                                if (tbDisRange.Rows.Count > 0)
                                {
                                    dectemp1 = Convert.ToDecimal(tbDisRange.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                    }
                }
                arrParam[3] = new SQLiteParameter("@SPrice", Convert.ToDecimal(dr["SPrice"].ToString()) * dectemp1);
                // CPrice, MPrice and Rate are stored as read; only SPrice is discounted.
                arrParam[4] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                arrParam[5] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                arrParam[6] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                arrParam[7] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // BuyFlag, CountFlag, States and TerminalID are fixed constants; BuyType carries
                // the buyType passed in.
                arrParam[8] = new SQLiteParameter("@BuyFlag", "1");
                arrParam[9] = new SQLiteParameter("@TargetID", "");
                arrParam[10] = new SQLiteParameter("@BuyType", buyType);
                arrParam[11] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                arrParam[12] = new SQLiteParameter("@CountFlag", "1");
                arrParam[13] = new SQLiteParameter("@States", "0");
                arrParam[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                arrParam[15] = new SQLiteParameter("@TerminalID", "0");
                arrParam[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());

                // A comma-separated PlaceID stores the current place instead of the list, the same
                // rule InsertNewMenu uses for stock.
                String[] strPlaceID = dr["PlaceID"].ToString().Split(',');
                String strPlaceID_temp = "";
                if (strPlaceID.Length > 1)
                {
                    arrParam[17] = new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    arrParam[17] = new SQLiteParameter("@PlaceID", strPlaceID[0]);
                }
                strPlaceID_temp = arrParam[17].Value.ToString();
                // MenuType is the row's IsCompo text from the menu join; UnitID and ClassID also
                // come from that join.
                arrParam[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                arrParam[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                arrParam[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());

                // SQLite binds by name, so each @name in this statement needs a matching entry in
                // arrParam (21 in all).
                sql = "INSERT INTO TBConsumList ";
                sql += "(InputID,";
                sql += "OrderNo,";
                sql += "MenuID,";
                sql += "SPrice,";
                sql += "CPrice,";
                sql += "MPrice,";
                sql += "Rate,";
                sql += "BuyTime,";
                sql += "BuyFlag,";
                sql += "TargetID,";
                sql += "BuyType,";
                sql += "Counts,";
                sql += "CountFlag,";
                sql += "States,";
                sql += "InUser,";
                sql += "TerminalID,";
                sql += "Memos,";
                sql += "PlaceID,";
                sql += "MenuType,";
                sql += "UnitID,";
                sql += "ClassID)";
                sql += "VALUES";
                sql += "(@InputID,";
                sql += "@OrderNo,";
                sql += "@MenuID,";
                sql += "@SPrice,";
                sql += "@CPrice,";
                sql += "@MPrice,";
                sql += "@Rate,";
                sql += "@BuyTime,";
                sql += "@BuyFlag,";
                sql += "@TargetID,";
                sql += "@BuyType,";
                sql += "@Counts,";
                sql += "@CountFlag,";
                sql += "@States,";
                sql += "@InUser,";
                sql += "@TerminalID,";
                sql += "@Memos,";
                sql += "@PlaceID,";
                sql += "@MenuType,";
                sql += "@UnitID,";
                sql += "@ClassID)";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam);
            }
            catch (Exception ex)
            {
                // Rethrown to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Subtracts count×flag from TBPlaceGoods stock for menuID at placeId when isStock is 1. It
        /// then does the same for each ingredient listed in TBMenuGoods, scaled by that
        /// ingredient's Nums. Every call in this class passes flag 1. An UPDATE that finds no
        /// matching place and menu row changes nothing.
        /// </summary>
        private void SetStockInfo(String menuID, Decimal count, Int32 flag, Int32 isStock, String placeId)
        {
            try
            {
                SQLiteParameter[] arrParam;
                if (isStock == 1)
                {
                    arrParam = new SQLiteParameter[3];
                    arrParam[0] = new SQLiteParameter("@PlaceID", placeId);
                    arrParam[1] = new SQLiteParameter("@MenuID", menuID);
                    // The amount is formatted to two decimals; example: 1.5 becomes "1.50".
                    arrParam[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));
                    sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam);
                }
                // Ingredient IsStock and PlaceID come from the ingredient's own TBMenuList row.
                // Ingredients are processed whatever the menu's own isStock value.
                sql = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=" + SqlNumber(menuID);
                DataTable tbGood = SqlHelper.ExecuteTables(CommandType.Text, sql);
                for (Int32 i = 0; i < tbGood.Rows.Count; i++)
                {
                    if (tbGood.Rows[i]["IsStock"].ToString() == "1")
                    {
                        String[] placeIds = tbGood.Rows[i]["PlaceID"].ToString().Split(',');
                        // The ingredient's stock place is its own PlaceID, or the current place
                        // when that lists several. This overwrites placeId, after the menu's own
                        // update has already used it.
                        if (placeIds.Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = placeIds[0];
                        }
                        arrParam = new SQLiteParameter[3];
                        arrParam[0] = new SQLiteParameter("@PlaceID", placeId);
                        arrParam[1] = new SQLiteParameter("@MenuID", tbGood.Rows[i]["GoodsID"].ToString());
                        // Example: Nums 0.25 and count 3 subtract 0.75.
                        arrParam[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(tbGood.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));
                        sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, arrParam);
                    }
                }

            }
            catch (Exception ex)
            {
                // Rethrown to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Builds a quoted SQL string literal by doubling each single quote; example: a'b becomes
        /// 'a''b'. A null value throws.
        /// </summary>
        private static String SqlText(String value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Normalizes a numeric string for direct use in SQL by trimming it, parsing it with
        /// NumberStyles.Number in the invariant culture and printing it back. Example: " 1,000.50 "
        /// becomes "1000.50". Non-numeric input throws FormatException, which is how the callers
        /// above fail on bad ids or remarks.
        /// </summary>
        private static String SqlNumber(String value)
        {
            return Decimal.Parse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #endregion
    }
}
