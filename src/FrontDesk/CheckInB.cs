/*
 * Opens every table tied to one booking at once. Load fills a waiter picker, finds the booking
 * linked to the table id given to the constructor, shows the guest's name, phone and head count,
 * and lists each table of that booking in state 3 with its CHK box ticked. On OK, each ticked row
 * gets a new InputID and a TBCheckIn record, each booked dish is copied into TBConsumList, and
 * stock is reduced through SetStockInfo. The booking is then closed and the table moved to state 2
 * with its amount. Dishes of the first new bill are gathered and handed to PrintTag, which sorts
 * them by place and sends them to printers. The booking id passes from Load to the click handler
 * in btnOK.Tag.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;


namespace TortaVo.FrontDesk
{
    public partial class CheckInB : BaseForm
    {
        /// <summary>
        /// Shared scratch buffer for SQL text. Every method writes to it before running a query, so
        /// nothing is carried in it from one step to the next.
        /// </summary>
        private string sqlText = "";
        /// <summary>
        /// Table id given to the constructor. Load reads it to find the booking that the table
        /// belongs to.
        /// </summary>
        private string id_ = "";

        /// <summary>
        /// Builds a quoted SQL literal for concatenated queries by doubling each single quote, so
        /// O'Neil becomes 'O''Neil'. A null value throws from Replace.
        /// </summary>
        private static string SqlText(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Only stores the table id. All database work waits until Load, after the controls exist.
        /// </summary>
        public CheckInB(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        /// <summary>
        /// Registers F5 as hotkey 100 on this window's handle every time the form is activated. The
        /// OK button's caption advertises F5.
        /// </summary>
        private void CheckInB_Activated(object sender, EventArgs e)
        {
            HotKey.RegisterHotKey(Handle, 100, HotKey.KeyModifiers.None, Keys.F5);
        }

        /// <summary>
        /// Stops with btnOK disabled and a message when the table has no booking, the booking row
        /// is missing, or no table of that booking is in state 3. Any exception is shown in a
        /// message box and leaves the form open.
        /// </summary>
        private void CheckInB_Load(object sender, EventArgs e)
        {
            try
            {
                // Waiter choices are users with UseYN=0 and BusinessRange 0, 4 or 6. LANGUAGE_FLAG
                // is appended to the column name to pick a language variant, and the result is
                // aliased back to UserName so DisplayMember stays fixed.
                sqlText = "SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " UserName,UserID FROM TBUserInfo WHERE UseYN=0 AND (BusinessRange=0 OR BusinessRange=4 OR BusinessRange=6)";
                DataTable dt = new DataTable();
                dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                // Inserts a first row with UserID "0" so the combo offers an unassigned choice. A
                // grid Waiter value of 0 then has a matching item to display.
                DataRow dr = dt.NewRow();
                dr["UserName"] = "不分配";
                dr["UserID"] = "0";
                dt.Rows.InsertAt(dr,0);
                // The grid query aliases TBTableList.UserID as Waiter, so each cell's value is
                // looked up against ValueMember UserID in this list.
                Waiter.DataSource = dt;
                Waiter.DisplayMember = "UserName";
                Waiter.ValueMember = "UserID";

                // Reads the booking id stored on the table that was passed in.
                sqlText = "SELECT BookingID FROM TBTableList WHERE TableID=" + SqlText(id_);
                object obj = SqlHelper.ExecuteScalar(CommandType.Text, sqlText);
                // A table whose BookingID is null ends the load here, and OK can no longer be
                // pressed.
                if (obj is DBNull)
                {
                    ShowMessge(1, "餐台信息发生错误，请与技术员联系！");
                    btnOK.Enabled = false;
                    return;
                };
                // btnOK.Tag carries the booking id to btnOK_Click, which uses it to read the
                // booked dishes and to close the booking.
                btnOK.Tag = obj.ToString();

                // Booking header. Only its first row is used, for the guest details and the
                // deposit.
                sqlText = "SELECT * FROM TBBookingMain WHERE BookingID=" + SqlText(obj.ToString());
                DataTable dtBooking = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                if (dtBooking.Rows.Count == 0)
                {
                    ShowMessge(1, "预订信息发生错误，请与技术员联系！");
                    btnOK.Enabled = false;
                    return;
                };
                txtName.Text = dtBooking.Rows[0]["GuestName"].ToString();
                txtTel.Text = dtBooking.Rows[0]["Tel"].ToString();
                txtMan.Text = dtBooking.Rows[0]["GuestCount"].ToString();

                // One grid row per table that shares this booking and is in TableState 3. CHK is
                // the constant 1, so every row starts ticked. BaseConsume and Service come from
                // the table's type. The booking's deposit is written as a quoted literal, so the
                // same value repeats on every row.
                sqlText = "SELECT 1 CHK,TableID,(SELECT AreaName"
                    + ParamInfo.LANGUAGE_FLAG + " FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TBTableList.TableType) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID=TBTableList.TableType) Service,UserID Waiter, "
                    + SqlText(dtBooking.Rows[0]["Deposit"].ToString()) + " Deposit FROM TBTableList WHERE BookingID=" + SqlText(obj.ToString()) + " AND TableState=3";
                dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                if (dt.Rows.Count == 0)
                {
                    ShowMessge(1, "餐台信息发生错误，请与技术员联系！");
                    btnOK.Enabled = false;
                    return;
                };
                // Binds by column alias. Each grid column's DataPropertyName matches one alias in
                // the query above.
                gvCheckIn.DataSource = dt;
            }
            catch (Exception ex)
            {
                // The error is only shown. Controls filled before the failure keep their values.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each ticked table is opened as its own bill, with its own InputID. All of them share
        /// GroupID, which is the first InputID handed out in this click. The print buffer and the
        /// tables' printing run once, after the loop.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Dishes booked under this booking, with the remark name looked up in TBRemark.
                // The same list is copied onto every ticked table.
                sqlText = "SELECT BookingID,MenuID,Counts,(SELECT RemarkName" + ParamInfo.LANGUAGE_FLAG + " RemarkName FROM TBRemark WHERE RemarkID=Remark) Remark FROM TBBookingList WHERE BookingID=" + SqlText(btnOK.Tag.ToString());
                DataTable dtMenu = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                // Print buffer with one row per dish or combo part. Its PlaceID values are later
                // matched against TBPlace in PrintTag.
                DataTable dtPrint = new DataTable();
                // Collects the table ids of ticked rows, each followed by a comma, for example
                // "A01,A02,". The list appears in the ticket title.
                string pPlaceIDs = "";

                DataColumn dtc = new DataColumn("PlaceID");
                dtPrint.Columns.Add(dtc);
                dtc = new DataColumn("MenuName");
                dtPrint.Columns.Add(dtc);
                dtc = new DataColumn("UnitName");
                dtPrint.Columns.Add(dtc);
                dtc = new DataColumn("Counts");
                dtPrint.Columns.Add(dtc);
                dtc = new DataColumn("Remark");
                dtPrint.Columns.Add(dtc);

                // Places with IsConsume=1. Print0 is the place's own printer setting. Print1 is
                // the delivery printer, or the 不打印 marker when DeliveryID is 0.
                sqlText = "SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1";
                DataTable dtPlace = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                // 帐单金额
                DateTime dtNow = gf.GetServerTime();
                // Reset for every ticked table, then summed as SPrice times Counts over that
                // table's dishes.
                decimal dAmount = 0;

                // 账单ID
                string inputID = "";
                // Becomes 1 once any row is ticked. After the loop it decides whether the dialog
                // returns OK or No.
                int isCheckIn = 0;


                // Bill ids are the server date as yyyyMMdd followed by a four-digit sequence. The
                // largest id for today is read, and when there is none the seed ends in 0000, so
                // the first bill gets 0001.
                sqlText = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + dtNow.ToString("yyyyMMdd") + "'";
                string strID = SqlHelper.ExecuteScalar(CommandType.Text, sqlText).ToString();
                if (strID == "")
                {
                    strID = dtNow.ToString("yyyyMMdd") + "0000";
                }
                for (int j = 0; j < gvCheckIn.Rows.Count; j++)
                {
                    dAmount = 0;

                    // 点击确定勾选项有效
                    if (gvCheckIn.Rows[j].Cells["CHK"].Value.ToString() == "1")
                    {
                        // Only rows whose CHK cell reads "1" get here. Unticked tables are left
                        // untouched.
                        isCheckIn = 1;
                        pPlaceIDs = pPlaceIDs + gvCheckIn.Rows[j].Cells["TableID"].Value.ToString()+",";

                        // Forty-five values for the TBCheckIn insert. Most of them are zero or
                        // empty defaults for a bill that has not been paid yet.
                        SQLiteParameter[] sqlParams = new SQLiteParameter[45];
                        // Takes the four digits after the date, adds one and pads to four digits.
                        // If the latest id ends in 0007, this table gets 0008 and the next ticked
                        // table gets 0009.
                        sqlParams[0] = new SQLiteParameter("@InputID", dtNow.ToString("yyyyMMdd")
                                                                              + Convert.ToInt32(Convert.ToInt32(strID.Substring(8,4)) + 1).ToString("0000"));

                        // Moves strID forward so the next ticked row counts on from this id. Later
                        // statements in this iteration also use it as the current bill's id.
                        strID = sqlParams[0].Value.ToString();
                        // Keeps the first id handed out in this click. It becomes the GroupID of
                        // every table and marks the only bill whose dishes are added to the print
                        // buffer.
                        if (inputID.Trim() == "")
                        {
                            inputID = strID;
                        }
                        sqlParams[1] = new SQLiteParameter("@CheckInFlag", "1");
                        sqlParams[2] = new SQLiteParameter("@TableID", gvCheckIn.Rows[j].Cells["TableID"].Value.ToString());
                        // A blank head count is stored as "0" rather than an empty string.
                        if (txtMan.Text.Trim() == "")
                        {
                            sqlParams[3] = new SQLiteParameter("@GuestCount", "0");
                        }
                        else
                        {
                            sqlParams[3] = new SQLiteParameter("@GuestCount", txtMan.Text);
                        }
                        
                        sqlParams[4] = new SQLiteParameter("@GuestName", txtName.Text);
                        sqlParams[5] = new SQLiteParameter("@StrTime", dtNow.ToString("yyyy-MM-dd HH:mm:ss"));

                        // Business date: MIN(StartTime) is the earliest shift start as HHmm text.
                        // If the current HHmm is below it, the bill belongs to the previous day.
                        // With an earliest start of 0600 and a time of 02:30, 230 < 600, so
                        // yesterday's date is used.
                        sqlText = "SELECT MIN(StartTime) FROM TBOrderList";
                        string t1 = SqlHelper.ExecuteScalar(CommandType.Text, sqlText).ToString();
                        if (t1.Trim() == "")
                        {
                            sqlParams[6] = new SQLiteParameter("@StrWorkTime", dtNow.ToString("yyyyMMdd"));
                        }
                        else
                        {

                            if (Convert.ToInt32(dtNow.ToString("HHmm")) < Convert.ToInt32(t1))
                            {
                                sqlParams[6] = new SQLiteParameter("@StrWorkTime", dtNow.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                sqlParams[6] = new SQLiteParameter("@StrWorkTime", dtNow.ToString("yyyyMMdd"));
                            }
                        }
                        sqlParams[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                        sqlParams[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                        sqlParams[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);

                        // Picks the shift: none gives "1", and a single row gives that row.
                        // Otherwise, for each row whose start today is at or before now, that row
                        // is taken when now is before the next row's start tomorrow. Later matches
                        // overwrite earlier ones, so the latest shift already started today wins.
                        // With shifts at 0600, 1400 and 2200, a time of 15:00 selects the 1400
                        // shift. StartTime must have at least four characters or Substring throws.
                        sqlText = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                        if (dt.Rows.Count == 0)
                        {
                            sqlParams[10] = new SQLiteParameter("@StrOrderID", "1");
                        }
                        else if(dt.Rows.Count==1)
                        {
                            sqlParams[10] = new SQLiteParameter("@StrOrderID", dt.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (i == dt.Rows.Count-1)
                                {
                                    if (Convert.ToDateTime(dtNow.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtNow)
                                    {
                                        if (dtNow <Convert.ToDateTime(dtNow.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            sqlParams[10] = new SQLiteParameter("@StrOrderID", dt.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDateTime(dtNow.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtNow)
                                    {
                                        if (dtNow < Convert.ToDateTime(dtNow.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            sqlParams[10] = new SQLiteParameter("@StrOrderID", dt.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                }

                            }
                        }
                        // Before the first shift of the day nothing matched, so the latest shift
                        // in the list is used. At 03:00 in the example above, that is the 2200
                        // shift.
                        if (sqlParams[10] == null)
                        {
                            sqlParams[10] = new SQLiteParameter("@StrOrderID", dt.Rows[dt.Rows.Count - 1]["OrderID"].ToString());
                        }

                        // All tables opened in one click share the first bill id as their group.
                        sqlParams[11] = new SQLiteParameter("@GroupID", inputID);
                        sqlParams[12] = new SQLiteParameter("@ConsumPrice", "0");
                        sqlParams[13] = new SQLiteParameter("@BaseConsume", "0");
                        sqlParams[14] = new SQLiteParameter("@Service", "0");
                        sqlParams[15] = new SQLiteParameter("@Rate", "0");
                        sqlParams[16] = new SQLiteParameter("@SumShould", "0");
                        sqlParams[17] = new SQLiteParameter("@CardDisCount", "0");
                        sqlParams[18] = new SQLiteParameter("@DisCountType", "");
                        sqlParams[19] = new SQLiteParameter("@DisCountCard", "");
                        sqlParams[20] = new SQLiteParameter("@PointCard", "");
                        sqlParams[21] = new SQLiteParameter("@PointNum", "0");
                        sqlParams[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                        sqlParams[23] = new SQLiteParameter("@DJDisCount", "0");
                        sqlParams[24] = new SQLiteParameter("@ReceivedCard", "0");
                        sqlParams[25] = new SQLiteParameter("@MenberID", "");
                        sqlParams[26] = new SQLiteParameter("@CardID", "");
                        sqlParams[27] = new SQLiteParameter("@ReceivedTicket", "0");
                        sqlParams[28] = new SQLiteParameter("@ReceivedIC", "0");
                        sqlParams[29] = new SQLiteParameter("@ICCardNO", "");
                        sqlParams[30] = new SQLiteParameter("@ReceivedCredit", "0");
                        sqlParams[31] = new SQLiteParameter("@CompanyID", "");
                        sqlParams[32] = new SQLiteParameter("@IsSettle", "0");
                        sqlParams[33] = new SQLiteParameter("@SettleType", "0");
                        sqlParams[34] = new SQLiteParameter("@ReceivedCash", "0");
                        sqlParams[35] = new SQLiteParameter("@SumCost", "0");
                        sqlParams[36] = new SQLiteParameter("@MPrice", "0");
                        sqlParams[37] = new SQLiteParameter("@Memos", "");
                        sqlParams[38] = new SQLiteParameter("@EndTime", dtNow.ToString("yyyy-MM-dd HH:mm:ss"));
                        sqlParams[39] = new SQLiteParameter("@EndWorkTime", "");
                        sqlParams[40] = new SQLiteParameter("@EndUserID", "");
                        sqlParams[41] = new SQLiteParameter("@EndPlaceID", "");
                        sqlParams[42] = new SQLiteParameter("@EndCounterID", "0");
                        sqlParams[43] = new SQLiteParameter("@EndOrderID", "0");
                        sqlParams[44] = new SQLiteParameter("Invoice", "0");
                        // Writes the bill header using the insert statement text returned by
                        // GetInserTBCheckInQuery.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), sqlParams);

                        // 保存点单信息
                        for (int i = 0; i < dtMenu.Rows.Count; i++)
                        {
                            // Looks up the dish's prices, flags, place, unit and class. MenuID
                            // goes through Int64 before it is concatenated, so only a number
                            // enters the SQL, and text that is not numeric throws.
                            sqlText = "SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,SPrice,CPrice,MPrice,Rate,PlaceID,IsCompo,IsStock,UnitID,(SELECT UnitName"
                                + ParamInfo.LANGUAGE_FLAG + " UnitName FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName, ClassID FROM TBMenuList WHERE MenuID="
                                + Convert.ToInt64(dtMenu.Rows[i]["MenuID"].ToString()).ToString();
                            // Rows[0] is read without a count check. A MenuID missing from
                            // TBMenuList throws to the outer catch, and statements already run are
                            // not undone by this method.
                            DataTable dtt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                            // Twenty-one values for one TBConsumList row, using the current bill's
                            // id.
                            sqlParams = new SQLiteParameter[21];
                            sqlParams[0] = new SQLiteParameter("@InputID", strID);
                            // OrderNo is the dish's 1-based position in the booking list, so every
                            // table's bill numbers its lines the same way.
                            sqlParams[1] = new SQLiteParameter("@OrderNo", i + 1);
                            sqlParams[2] = new SQLiteParameter("@MenuID", dtMenu.Rows[i]["MenuID"].ToString());
                            sqlParams[3] = new SQLiteParameter("@SPrice", dtt.Rows[0]["SPrice"].ToString());
                            sqlParams[4] = new SQLiteParameter("@CPrice", dtt.Rows[0]["CPrice"].ToString());
                            sqlParams[5] = new SQLiteParameter("@MPrice", dtt.Rows[0]["MPrice"].ToString());
                            sqlParams[6] = new SQLiteParameter("@Rate", dtt.Rows[0]["Rate"].ToString());
                            sqlParams[7] = new SQLiteParameter("@BuyTime", dtNow.ToString("yyyy-MM-dd HH:mm:ss"));
                            sqlParams[8] = new SQLiteParameter("@BuyFlag", "1");
                            sqlParams[9] = new SQLiteParameter("@TargetID", "");
                            sqlParams[10] = new SQLiteParameter("@BuyType", "0");
                            sqlParams[11] = new SQLiteParameter("@Counts", dtMenu.Rows[i]["Counts"].ToString());
                            sqlParams[12] = new SQLiteParameter("@CountFlag", "1");
                            sqlParams[13] = new SQLiteParameter("@States", "1");
                            sqlParams[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                            sqlParams[15] = new SQLiteParameter("@TerminalID", "0");
                            sqlParams[16] = new SQLiteParameter("@Memos", "");

                            // 获取单笔出品部门
                            //********************************************************************
                            string[] pPlaceName = dtt.Rows[0]["PlaceID"].ToString().Split(',');
                            // A dish listed under several places, such as "3,5", is credited to
                            // this terminal's PLACE_ID. A single place, such as "3", is used as it
                            // is.
                            string pPlaceID = "";
                            if (pPlaceName.Length > 1)
                            {
                                sqlParams[17] = new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID);
                            }
                            else
                            {
                                sqlParams[17] = new SQLiteParameter("@PlaceID", pPlaceName[0]);

                            }

                            // The resolved place is reused for the print row and for the stock
                            // deduction below.
                            pPlaceID = sqlParams[17].Value.ToString();
                            //********************************************************************

                            if (dtt.Rows[0]["IsCompo"].ToString() == "True")
                            {
                                // MenuType stores the text "True" or "False", copied from how
                                // IsCompo prints.
                                sqlParams[18] = new SQLiteParameter("@MenuType", "True");
                            }
                            else
                            {
                                sqlParams[18] = new SQLiteParameter("@MenuType", "False");
                            }

                            sqlParams[19] = new SQLiteParameter("@UnitID", dtt.Rows[0]["UnitID"].ToString());
                            sqlParams[20] = new SQLiteParameter("@ClassID", dtt.Rows[0]["ClassID"].ToString());

                            // Column and parameter names must stay in the same order and match the
                            // twenty-one names set above.
                            sqlText = "INSERT INTO TBConsumList ";
                            sqlText += "(InputID,";
                            sqlText += "OrderNo,";
                            sqlText += "MenuID,";
                            sqlText += "SPrice,";
                            sqlText += "CPrice,";
                            sqlText += "MPrice,";
                            sqlText += "Rate,";
                            sqlText += "BuyTime,";
                            sqlText += "BuyFlag,";
                            sqlText += "TargetID,";
                            sqlText += "BuyType,";
                            sqlText += "Counts,";
                            sqlText += "CountFlag,";
                            sqlText += "States,";
                            sqlText += "InUser,";
                            sqlText += "TerminalID,";
                            sqlText += "Memos,";
                            sqlText += "PlaceID,";
                            sqlText += "MenuType,";
                            sqlText += "UnitID,";
                            sqlText += "ClassID)";
                            sqlText += "VALUES";
                            sqlText += "(@InputID,";
                            sqlText += "@OrderNo,";
                            sqlText += "@MenuID,";
                            sqlText += "@SPrice,";
                            sqlText += "@CPrice,";
                            sqlText += "@MPrice,";
                            sqlText += "@Rate,";
                            sqlText += "@BuyTime,";
                            sqlText += "@BuyFlag,";
                            sqlText += "@TargetID,";
                            sqlText += "@BuyType,";
                            sqlText += "@Counts,";
                            sqlText += "@CountFlag,";
                            sqlText += "@States,";
                            sqlText += "@InUser,";
                            sqlText += "@TerminalID,";
                            sqlText += "@Memos,";
                            sqlText += "@PlaceID,";
                            sqlText += "@MenuType,";
                            sqlText += "@UnitID,";
                            sqlText += "@ClassID)";

                            SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText, sqlParams);

                            // Only the first bill's dishes go into the print buffer. The kitchen
                            // gets one ticket per dish even when several tables open, and the
                            // title lists all the tables.
                            if (strID == inputID)
                            {
                                DataRow dr1 = dtPrint.NewRow();
                                dr1["PlaceID"] = pPlaceID;
                                dr1["MenuName"] = dtt.Rows[0]["MenuName"].ToString();
                                dr1["UnitName"] = dtt.Rows[0]["UnitName"].ToString();
                                dr1["Counts"] = dtMenu.Rows[i]["Counts"].ToString();
                                dr1["Remark"] = dtMenu.Rows[i]["Remark"].ToString();
                                dtPrint.Rows.Add(dr1);
                            }
                            // Set menu: each part from TBMenuCompose is printed and deducted as
                            // Nums times the ordered count. For example, 2 per set and 3 sets give
                            // 6. The set itself is not deducted.
                            if (dtt.Rows[0]["IsCompo"].ToString() == "True")
                            {
                                //套菜
                                string pPlace = "";
                                sqlText = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID "
                                   + " WHERE A.MenuID=" + Convert.ToInt64(dtMenu.Rows[i]["MenuID"].ToString()).ToString();
                                DataTable dtMenu2 = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                                for (int k = 0; k < dtMenu2.Rows.Count; k++)
                                {
                                    //每张台的库存都按出品地点修改
                                    pPlace = dtMenu2.Rows[k]["PlaceID"].ToString().Split(',').Length > 1 ? ParamInfo.PLACE_ID : dtMenu2.Rows[k]["PlaceID"].ToString().Split(',')[0];
                                    // Parts use the place resolved for the part itself, not the
                                    // set's place.
                                    if (strID == inputID)
                                    {
                                        DataRow dr1 = dtPrint.NewRow();
                                        dr1["PlaceID"] = pPlace;
                                        dr1["MenuName"] = dtMenu2.Rows[k]["MenuName"].ToString();
                                        dr1["UnitName"] = dtMenu2.Rows[k]["UnitName"].ToString();
                                        dr1["Counts"] = Convert.ToDecimal(dtMenu2.Rows[k]["Nums"].ToString()) * Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString());
                                        dr1["Remark"] = dtMenu.Rows[i]["Remark"].ToString();
                                        dtPrint.Rows.Add(dr1);
                                    }
                                    //修改单个菜的库存
                                    if (dtMenu2.Rows[k]["IsStock"].ToString() == "1")
                                    {
                                        // IsStock "1" also deducts the part's own stock. Either
                                        // way, SetStockInfo deducts the part's ingredients.
                                        SetStockInfo(dtMenu2.Rows[k]["SubMenuID"].ToString(), Convert.ToDecimal(dtMenu2.Rows[k]["Nums"].ToString()) * Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString()), 1, 1, pPlace);
                                    }
                                    else
                                    {
                                        SetStockInfo(dtMenu2.Rows[k]["SubMenuID"].ToString(), Convert.ToDecimal(dtMenu2.Rows[k]["Nums"].ToString()) * Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString()), 1, 0, pPlace);
                                    }
                                }

                            }
                            else
                            {
                                //修改单个菜的库存
                                if (dtt.Rows[0]["IsStock"].ToString() == "1")
                                {
                                    // A plain dish is deducted at pPlaceID. IsStock decides
                                    // whether the dish's own stock changes as well as its
                                    // ingredients.
                                    SetStockInfo(dtMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString()), 1, 1, pPlaceID);
                                }
                                else
                                {
                                    SetStockInfo(dtMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString()), 1, 0, pPlaceID);
                                }
                            }

                            // Amount uses the dish's SPrice only. A dish at 28 ordered twice adds
                            // 56, and set parts add nothing.
                            dAmount = dAmount + Convert.ToDecimal(dtt.Rows[0]["SPrice"].ToString()) * Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString());
                        }

                        // Closes the booking with BookingFlag 2 and the open time. This runs once
                        // per ticked table, writing the same values each time.
                        sqlParams = new SQLiteParameter[3];
                        sqlParams[0] = new SQLiteParameter("@BookingID", btnOK.Tag.ToString());
                        sqlParams[1] = new SQLiteParameter("@EndTime", dtNow.ToString("yyyy-MM-dd HH:mm:ss"));
                        sqlParams[2] = new SQLiteParameter("@BookingFlag", "2");

                        sqlText = " UPDATE TBBookingMain SET EndTime=@EndTime,BookingFlag=@BookingFlag WHERE BookingID=@BookingID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText, sqlParams);

                        // Puts the table in state 2 under its new bill, with its amount in 0.00
                        // form, the deposit from its grid row, and the chosen waiter. Clearing
                        // BookingID unlinks the table from the booking.
                        sqlParams = new SQLiteParameter[8];
                        sqlParams[0] = new SQLiteParameter("@TableID", gvCheckIn.Rows[j].Cells["TableID"].Value.ToString());
                        sqlParams[1] = new SQLiteParameter("@TableState", 2);
                        sqlParams[2] = new SQLiteParameter("@InputID", strID);
                        sqlParams[3] = new SQLiteParameter("@Amount",dAmount.ToString("0.00"));
                        sqlParams[4] = new SQLiteParameter("Deposit", gvCheckIn.Rows[j].Cells["Deposit"].Value.ToString());
                        sqlParams[5] = new SQLiteParameter("@CheckInTime", dtNow.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The Waiter cell holds the UserID chosen in the combo, or "0" for the
                        // unassigned row.
                        sqlParams[6] = new SQLiteParameter("@UserID",(gvCheckIn.Rows[j].Cells["Waiter"].Value.ToString()));
                        sqlParams[7] = new SQLiteParameter("@BookingID", "");

                        sqlText = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,Deposit=@Deposit,CheckInTime=@CheckInTime,UserID=@UserID,BookingID=@BookingID WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText, sqlParams);
                    }
                }

                // 添加菜时打印单子
                PrintTag(dtPrint, pPlaceIDs, dtPlace);

                // Printing comes first. With no ticked rows the buffer is empty, so PrintTag's
                // per-place selections match nothing and nothing prints. No tells the caller that
                // no table was opened.
                if(isCheckIn==0)
                {
                    DialogResult = DialogResult.No;
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
                // Close returns the DialogResult set just above to the code that showed this form.
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open after an error, and database writes made before it remain.
                MessageBox.Show(ex.Message);
            }
        }

        #region 打印单子（添加菜）
        /// <summary>
        /// 打印(添加菜)
        /// </summary>
        /// <param name="dtConsum"></param>
        /// <param name="tableIDs"></param>
        /// <param name="dtPlace"></param>
        private void PrintTag(DataTable dtConsum, string tableIDs, DataTable dtPlace)
        {
            // Dt1 holds one place's rows. Dt is rebuilt for each single-row ticket when a printer
            // is set to print item by item.
            DsReport.AddConsumDataTable Dt1 = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable Dt = new DsReport.AddConsumDataTable();
            DataRow[] drs;
            DataRow dr;

            #region 打印菜品单
            //打印菜品单的内容
            string pPrint = "";
            // pPrint is the place's own printer and sPrint is its delivery printer. An empty value
            // means local printing, and the 不打印 marker means skip.
            string sPrint = "";
            try
            {
                // Each place gets its own ticket, holding only the buffer rows whose PlaceID
                // equals that place's id as text.
                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    //将单子部门菜放到datatable里
                    Dt1 = new DsReport.AddConsumDataTable();
                    drs = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                    for (int j = 0; j < drs.Length; j++)
                    {
                        // Maps each buffer row into the typed report row: the name, the count with
                        // its unit, and the remark.
                        dr = Dt1.NewRow();
                        dr["NM"] = drs[j]["MenuName"].ToString();
                        // The count is formatted with no decimals and followed by "/" and the unit
                        // name, so 6 becomes "6/" plus the unit. Fractional counts are rounded in
                        // the ticket text.
                        dr["NUM"] = Convert.ToDecimal(drs[j]["Counts"].ToString()).ToString("0") + "/" + drs[j]["UnitName"].ToString();
                        dr["MSG"] = drs[j]["Remark"].ToString();
                        Dt1.Rows.Add(dr);
                    }
                    if (drs.Length > 0)
                    {
                        // A place id containing a comma prints both copies locally. Otherwise each
                        // setting maps the same way: empty or 不打印 gives the skip marker, 本地打印
                        // gives an empty value meaning local, and any other text is used as the
                        // printer to print to.
                        if (dtPlace.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            pPrint = "";
                            sPrint = "";
                        }
                        else
                        {
                            //打印流程：
                            //1.根据部门流程设置ID列，查找打印机方式。
                            //2.如果方式为  不打印，不进行打印
                            if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                pPrint = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                pPrint = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                pPrint = "";
                            }
                            else
                            {
                                pPrint = dtPlace.Rows[i]["Print0"].ToString().Trim();
                            }

                            // Delivery printer, mapped by the same rules as Print0.
                            if (dtPlace.Rows[i]["Print1"].ToString().Trim() == "")
                            {
                                sPrint = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print1"].ToString().Trim() == "不打印")
                            {
                                sPrint = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print1"].ToString().Trim() == "本地打印")
                            {
                                sPrint = "";
                            }
                            else
                            {
                                sPrint = dtPlace.Rows[i]["Print1"].ToString().Trim();
                            }
                        }


                        // PRINTTYPE1 "0" prints the whole place list PRINTPAGE1 times. Any other
                        // value prints each dish on its own ticket. For 3 dishes and 2 copies,
                        // that is 2 tickets in the first case and 6 in the second.
                        if (pPrint != "不打印")
                        {
                            //单笔
                            if (ParamInfo.PRINTTYPE1 == "0")
                            {
                                for (int j = 0; j < Convert.ToInt32(ParamInfo.PRINTPAGE1); j++)
                                {
                                    PrintAddConsmumTag("点菜单 (" + tableIDs + ")", "预订餐台起菜", "", pPrint, Dt1);
                                }
                            }
                            else
                            {
                                //数量
                                //将datatable每行单独拿出来，循环打印
                                for (int k = 0; k < Dt1.Rows.Count; k++)
                                {
                                    // Copies the row column by column by index, which works
                                    // because both tables are the same typed report table.
                                    Dt = new DsReport.AddConsumDataTable();
                                    DataRow r = Dt.NewRow();
                                    for (int j = 0; j < Dt1.Columns.Count; j++)
                                    {
                                        r[j] = Dt1.Rows[k][j];
                                    }
                                    Dt.Rows.Add(r);
                                    //按打印机方式进行打印
                                    for (int j = 0; j < Convert.ToInt32(ParamInfo.PRINTPAGE1); j++)
                                    {
                                        PrintAddConsmumTag("点菜单 (" + tableIDs + ")", "预订餐台起菜", "", pPrint, Dt);
                                    }
                                }
                            }

                        }
                        // The delivery printer follows its own settings, PRINTTYPE2 for the mode
                        // and ISPRINTSEND for the number of copies.
                        if (sPrint != "不打印")
                        {
                            //单笔打印
                            if (ParamInfo.PRINTTYPE2 == "0")
                            {
                                for (int j = 0; j < Convert.ToInt32(ParamInfo.ISPRINTSEND); j++)
                                {
                                    PrintAddConsmumTag("点菜单 (" + tableIDs + ")", "预订餐台起菜", "", sPrint, Dt1);
                                }
                            }
                            else
                            {
                                //数量
                                //将datatable每行单独拿出来，循环打印
                                for (int k = 0; k < Dt1.Rows.Count; k++)
                                {
                                    Dt = new DsReport.AddConsumDataTable();
                                    DataRow r = Dt.NewRow();
                                    for (int j = 0; j < Dt1.Columns.Count; j++)
                                    {
                                        r[j] = Dt1.Rows[k][j];
                                    }
                                    Dt.Rows.Add(r);
                                    //按打印机方式进行打印
                                    for (int j = 0; j < Convert.ToInt32(ParamInfo.ISPRINTSEND); j++)
                                    {
                                        PrintAddConsmumTag("点菜单 (" + tableIDs + ")", "预订餐台起菜", "", sPrint, Dt);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the error up to btnOK_Click's catch, which shows it.
                throw ex;
            }
            #endregion
        }
        #endregion

        #region 设置库存状态
        /// <summary>
        /// 设置库存状态
        /// </summary>
        /// <param name="menuID">菜品ID</param>
        /// <param name="count">数量</param>
        /// <param name="flag">状态</param>
        /// <param name="isStock">是否管理库存</param>
        /// <param name="placeId">出品部门ID</param>
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock, string placeId)
        {
            // All calls in this form pass flag 1, so flag only scales the amount. isStock decides
            // whether the item's own stock at placeId drops. Its ingredients are always checked
            // and deducted.
            try
            {
                SQLiteParameter[] sqlParams;
                if (isStock == 1)
                {
                    sqlParams = new SQLiteParameter[3];
                    sqlParams[0] = new SQLiteParameter("@PlaceID", placeId);
                    sqlParams[1] = new SQLiteParameter("@MenuID", menuID);
                    // The amount is formatted to two decimals and subtracted, so a count of 6
                    // takes 6.00 off the Stock value.
                    sqlParams[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));
                    sqlText = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText, sqlParams);
                }

                // 修改原料库存
                sqlText = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=" + Convert.ToInt64(menuID).ToString();
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                string[] placeIds;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (dt.Rows[j]["IsStock"].ToString() == "1")
                    {
                        placeIds = dt.Rows[j]["PlaceID"].ToString().Split(',');
                        if (placeIds.Length > 1)
                        {
                            // Overwrites the placeId parameter. An ingredient with several places
                            // is deducted at this terminal's place, and placeId is not read again
                            // after this loop.
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = placeIds[0];
                        }
                        sqlParams = new SQLiteParameter[3];
                        sqlParams[0] = new SQLiteParameter("@PlaceID", placeId);
                        sqlParams[1] = new SQLiteParameter("@MenuID", dt.Rows[j]["GoodsID"].ToString());
                        sqlParams[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(dt.Rows[j]["Nums"].ToString()) * count * flag).ToString("0.00"));
                        sqlText = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText, sqlParams);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed here, so btnOK_Click goes on to the next dish.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

    }
}
