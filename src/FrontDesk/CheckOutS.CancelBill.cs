/*
 * Settles one bill, or every bill in a group, as a free-of-charge (免单) checkout. It moves the
 * ordered items from the live consumption list into the settled list and adjusts stock for them.
 * It then closes each check-in record, frees each table and prints a receipt. The handler first
 * collects one "InputID,TableID,UserID,Service" entry per table in listTables, plus a SELECT and a
 * DELETE that cover the same InputIDs. The database writes run inside one SqlHelper transaction:
 * copy items and update stock, delete the live rows, then for each table update the check-in, add
 * any waiter bonus and reset the table. After the commit, the receipt is built from the form's
 * text boxes and the gvConsum grid, printed PRINTPAGE0 times, and the form closes.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Data.SQLite;
using Microsoft.Reporting.WinForms;

namespace TortaVo.FrontDesk
{
    public partial class CheckOutS : BaseForm
    {
        /// <summary>
        /// Holds the SQL text being built. The handler overwrites it for every query it runs, so
        /// its value after a call is just the last statement used.
        /// </summary>
        private string strSQL = "";
        private void btnBack_Click(object sender, EventArgs e)
        {
            string InserBonus = "";
            SQLiteParameter[] paramInfo;
            DataTable dtGroup;
            // Each entry is a comma-joined string "InputID,TableID,UserID,Service". UserID is "0"
            // when the table has no waiter. Later steps split on commas by position, so none of
            // these four values may contain a comma.
            ArrayList listTables = new ArrayList();
            string strSID = "";
            string strTable = "";
            try
            {
                // A memo is required before any database work starts. Returning here leaves
                // nothing changed.
                if (txtMemo.Text.Trim() == "")
                {
                    this.ShowMessge(1, "请输入免单结账的备注信息！");
                    txtMemo.Focus();
                    return;
                }
                // The one server timestamp is reused for EndTime, CheckInTime, the business day,
                // the shift lookup and the receipt, so all records written by this checkout carry
                // the same instant.
                DateTime dtmServer = gf.GetServerTime();
                SQLiteParameter[] sqlParam;
                DataTable sourceTables; 
                string deleteSql="";
                string EndInputID = "";
                object objTemp;
                string strService;
                int i;
                DataTable TableDl;
                int j;
                decimal SPrice;
                decimal MPrice;
                string tmp;
                ReportParameter[] rptParms;
                string strPriceType;
                string strInTypeSVC;
                DsReport.CheckOutDataTable dtbl;
                DataRow drow;
                
                // An empty btnOK.Tag selects the single-bill path. Otherwise the tag holds a
                // GroupID and every check-in in that group is settled together.
                if (btnOK.Tag.ToString().Trim() == "")
                {
                    strSQL = "SELECT UserID FROM TBTableList WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                    objTemp = SqlHelper.ExecuteScalar(CommandType.Text, strSQL);
                    // A NULL UserID on the table becomes "0", which later suppresses the waiter
                    // bonus for this entry.
                    if (objTemp is System.DBNull)
                    {
                        // On the single-bill path the service amount comes straight from the
                        // txtService box and is not recomputed.
                        listTables.Add(txtInputID.Text.Trim() + "," + txtTable.Text + ",0," + txtService.Text);
                    }
                    else
                    {
                        listTables.Add(txtInputID.Text.Trim() + "," + txtTable.Text + "," + objTemp.ToString() + "," + txtService.Text);
                    }
                    // Besides the item columns, the SELECT pulls the menu's IsStock flag through a
                    // subquery. The stock branch below uses that flag.
                    strSQL = "SELECT InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsStock " +
                        " FROM TBConsumList WHERE InputID='" + txtInputID.Text.Trim().Replace("'", "''") + "'";
                    deleteSql = "DELETE FROM TBConsumList WHERE InputID='" + txtInputID.Text.Trim().Replace("'", "''") + "'";
                    // EndInputID marks the entry that receives the real totals from the form. Here
                    // it is the bill number itself.
                    EndInputID = txtInputID.Text.Trim();
                }
                else
                {
                    // For each check-in in the group, this reads the table type's BaseConsume and
                    // Service rate plus the table's waiter UserID and current Amount. Each group
                    // member's service fee is computed from these values.
                    strSQL = "SELECT InputID,TableID,(SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount FROM TBCheckIn WHERE GroupID='" + btnOK.Tag.ToString().Trim().Replace("'", "''") + "'";
                    dtGroup = SqlHelper.ExecuteTables(CommandType.Text, strSQL);
                    strSQL = "SELECT InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsStock FROM TBConsumList WHERE ";
                    deleteSql = "DELETE FROM TBConsumList WHERE ";
                    strService = "0";
                    // Each pass adds one listTables entry and one "InputID='x' OR " clause to both
                    // the SELECT and the DELETE, so both statements cover exactly the same set of
                    // bills.
                    for (i = 0; i < dtGroup.Rows.Count; ++i)
                    {
                        // The service fee is charged on whichever is larger, the spent Amount or
                        // the minimum BaseConsume. For example, Amount 250, BaseConsume 200 and
                        // rate 0.1 give "25.0", while Amount 150 with the same minimum gives 200 ×
                        // 0.1 = "20.0".
                        if (Convert.ToDecimal(dtGroup.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(dtGroup.Rows[i]["BaseConsume"].ToString()))
                        {
                            strService = Convert.ToDecimal(Convert.ToDecimal(dtGroup.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(dtGroup.Rows[i]["Service"].ToString())).ToString("0.0");
                        }
                        else
                        {
                            strService = Convert.ToDecimal(Convert.ToDecimal(dtGroup.Rows[i]["BaseConsume"].ToString()) * Convert.ToDecimal(dtGroup.Rows[i]["Service"].ToString())).ToString("0.0");
                        }
                        if (dtGroup.Rows[i]["UserID"].ToString().Trim() == "")
                        {
                            listTables.Add(dtGroup.Rows[i]["InputID"].ToString() + "," + dtGroup.Rows[i]["TableID"].ToString() + ",0," + strService);
                        }
                        else
                        {
                            listTables.Add(dtGroup.Rows[i]["InputID"].ToString() + "," + dtGroup.Rows[i]["TableID"].ToString() + "," + dtGroup.Rows[i]["UserID"].ToString() + "," + strService);
                        }
                        strSQL = strSQL + " InputID='" + dtGroup.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                        deleteSql = deleteSql + " InputID='" + dtGroup.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                    }
                    // Each appended clause ends in " OR ", so cutting three characters removes the
                    // final "OR " and leaves a trailing space. For example, " InputID='a' OR
                    // InputID='b' OR " becomes " InputID='a' OR  InputID='b' ".
                    strSQL = strSQL.Substring(0, strSQL.Length - 3);
                    deleteSql = deleteSql.Substring(0,deleteSql.Length - 3);
                    // On the group path EndInputID holds the GroupID. Later, only a listTables
                    // InputID equal to this value gets the form's totals.
                    EndInputID = btnOK.Tag.ToString().Trim();
                }

                //结账的各步在同一事务中
                SqlHelper.BeginTransaction();
                // The item rows are read inside the transaction, so the copy and the later DELETE
                // work on the same rows.
                sourceTables = SqlHelper.ExecuteTables(CommandType.Text, strSQL);
                for (i = 0; i < sourceTables.Rows.Count; ++i)
                {
                    // This copies one item into the settled list through GetInsertTBEndConsumList.
                    // @ZPrice is filled from SPrice, and @SettleType "3" matches the SettleType
                    // written to the check-in below.
                    sqlParam = new SQLiteParameter[22];
                    sqlParam[0] = new SQLiteParameter("@InputID", sourceTables.Rows[i]["InputID"].ToString());
                    sqlParam[1] = new SQLiteParameter("@OrderNo", sourceTables.Rows[i]["OrderNo"].ToString());
                    sqlParam[2] = new SQLiteParameter("@MenuID", sourceTables.Rows[i]["MenuID"].ToString());
                    sqlParam[3] = new SQLiteParameter("@SPrice", sourceTables.Rows[i]["SPrice"].ToString());
                    sqlParam[4] = new SQLiteParameter("@ZPrice", sourceTables.Rows[i]["SPrice"].ToString());
                    sqlParam[5] = new SQLiteParameter("@CPrice", sourceTables.Rows[i]["CPrice"].ToString());
                    sqlParam[6] = new SQLiteParameter("@MPrice", sourceTables.Rows[i]["MPrice"].ToString());
                    sqlParam[7] = new SQLiteParameter("@Rate", sourceTables.Rows[i]["Rate"].ToString());
                    // BuyTime is parsed and rewritten in "yyyy-MM-dd HH:mm:ss" form. A value that
                    // cannot be parsed throws, which leads to the rollback in the catch block.
                    sqlParam[8] = new SQLiteParameter("@BuyTime", Convert.ToDateTime(sourceTables.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                    sqlParam[9] = new SQLiteParameter("@BuyFlag", sourceTables.Rows[i]["BuyFlag"].ToString());
                    sqlParam[10] = new SQLiteParameter("@TargetID", sourceTables.Rows[i]["TargetID"].ToString());
                    sqlParam[11] = new SQLiteParameter("@BuyType", sourceTables.Rows[i]["BuyType"].ToString());
                    sqlParam[12] = new SQLiteParameter("@Counts", sourceTables.Rows[i]["Counts"].ToString());
                    sqlParam[13] = new SQLiteParameter("@CountFlag", sourceTables.Rows[i]["CountFlag"].ToString());
                    sqlParam[14] = new SQLiteParameter("@InUser", sourceTables.Rows[i]["InUser"].ToString());
                    sqlParam[15] = new SQLiteParameter("@TerminalID", sourceTables.Rows[i]["TerminalID"].ToString());
                    sqlParam[16] = new SQLiteParameter("@Memos", sourceTables.Rows[i]["Memos"].ToString());
                    sqlParam[17] = new SQLiteParameter("@PlaceID", sourceTables.Rows[i]["PlaceID"].ToString());
                    sqlParam[18] = new SQLiteParameter("@MenuType", sourceTables.Rows[i]["MenuType"].ToString());
                    sqlParam[19] = new SQLiteParameter("@UnitID", sourceTables.Rows[i]["UnitID"].ToString());
                    sqlParam[20] = new SQLiteParameter("@ClassID", sourceTables.Rows[i]["ClassID"].ToString());
                    sqlParam[21] = new SQLiteParameter("@SettleType", "3");
                    SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBEndConsumList(), sqlParam);
                    
                    // MenuType reads back as the string "True" for a composed (set) menu. For
                    // those, stock is adjusted for each component rather than for the set itself.
                    if (sourceTables.Rows[i]["MenuType"].ToString() == "True")
                    {
                        strSQL = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID FROM TBMenuCompose WHERE MenuID=" + sourceTables.Rows[i]["MenuID"].ToString();

                        TableDl = SqlHelper.ExecuteTables(CommandType.Text, strSQL);
                        // Each component's quantity is Nums × Counts × CountFlag of the ordered
                        // line. For example, 2 per set × 3 sets × CountFlag 1 gives 6.
                        for (j = 0; j < TableDl.Rows.Count; ++j)
                        {
                            strPriceType = "";
                            // A PlaceID holding several comma-separated places falls back to the
                            // current ParamInfo.PLACE_ID. A single place is used as is. For
                            // example, "2,5" gives PLACE_ID, "3" gives "3", and an empty value
                            // gives "".
                            if (TableDl.Rows[j]["PlaceID"].ToString().Split(',').Length > 1)
                            {
                                strPriceType = ParamInfo.PLACE_ID;
                            }
                            else
                            {
                                strPriceType = TableDl.Rows[j]["PlaceID"].ToString().Split(',')[0];
                            }
                            // SetStockInfo always receives -1 here. The fourth argument is 1 when
                            // the component's IsStock is "1" and 0 otherwise. The same pattern is
                            // used for plain items below.
                            if (TableDl.Rows[j]["IsStock"].ToString() == "1")
                            {
                                SetStockInfo(TableDl.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(TableDl.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(sourceTables.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(sourceTables.Rows[i]["CountFlag"].ToString()), -1, 1, strPriceType);
                            }
                            else
                            {
                                SetStockInfo(TableDl.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(TableDl.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(sourceTables.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(sourceTables.Rows[i]["CountFlag"].ToString()), -1, 0, strPriceType);
                            }
                        }
                    }
                    else
                    {
                        strPriceType = "";
                        // The lowercase "placeID" still finds the PlaceID column, because
                        // DataTable column lookup by name falls back to a case-insensitive match
                        // when it is unambiguous.
                        if (sourceTables.Rows[i]["placeID"].ToString().Split(',').Length > 1)
                        {
                            strPriceType = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            strPriceType = sourceTables.Rows[i]["placeID"].ToString().Split(',')[0];
                        }
                        if (sourceTables.Rows[i]["IsStock"].ToString() == "1")
                        {
                            // For a plain item the quantity is Counts × CountFlag. For example,
                            // Counts 2 and CountFlag 1 give 2.
                            SetStockInfo(sourceTables.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(sourceTables.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(sourceTables.Rows[i]["CountFlag"].ToString()), -1, 1, strPriceType);
                        }
                        else
                        {
                            SetStockInfo(sourceTables.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(sourceTables.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(sourceTables.Rows[i]["CountFlag"].ToString()), -1, 0, strPriceType);
                        }
                    }
                }
                
                // The live rows are deleted only after every one has been copied and its stock
                // adjusted. Because this runs in the same transaction, a failure before the commit
                // leaves them in place.
                SqlHelper.ExecuteNonQuery(CommandType.Text, deleteSql);

                for (i = 0; i < listTables.Count; ++i)
                {
                    // The entry is split by position: [0] InputID, [1] TableID, [2] UserID, [3]
                    // service amount.
                    strSID = listTables[i].ToString().Split(',')[0];
                    strTable = listTables[i].ToString().Split(',')[1];
                    sqlParam = new SQLiteParameter[33];
                    sqlParam[0] = new SQLiteParameter("InputID", strSID);
                    // Only the entry matching EndInputID carries the form's price, minimum,
                    // totals, cost and memo. Other entries in a group get zeros.
                    if (strSID == EndInputID)
                    {
                        sqlParam[1] = new SQLiteParameter("@ConsumPrice", txtPrice.Text);
                        sqlParam[2] = new SQLiteParameter("@BaseConsume", txtMin.Text);
                        sqlParam[3] = new SQLiteParameter("@Service", listTables[i].ToString().Split(',')[3]);
                        // A bonus row is written only when the service amount is above zero and a
                        // waiter is assigned. For example, "B1,A2,0,20.0" writes nothing because
                        // UserID is "0".
                        if (Convert.ToDecimal(listTables[i].ToString().Split(',')[3]) > 0)
                        {
                            if (listTables[i].ToString().Split(',')[2].Trim() != "0")
                            {
                                paramInfo = new SQLiteParameter[3];
                                paramInfo[0] = new SQLiteParameter("@UserID", listTables[i].ToString().Split(',')[2].Trim());
                                paramInfo[1] = new SQLiteParameter("@InputID", listTables[i].ToString().Split(',')[0]);
                                paramInfo[2] = new SQLiteParameter("@Service", listTables[i].ToString().Split(',')[3]);
                                InserBonus = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, InserBonus, paramInfo);
                            }
                        }
                        // SumShould is the sum of the txtDeposit, txtPriceY and txtSale boxes. The
                        // receipt's 应付 and 退单 lines start from the same sum.
                        sqlParam[4] = new SQLiteParameter("@SumShould", Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text));
                        sqlParam[5] = new SQLiteParameter("@CardDisCount", "0");
                        sqlParam[6] = new SQLiteParameter("@DisCountType", "");
                        sqlParam[7] = new SQLiteParameter("@DisCountCard", "");
                        sqlParam[8] = new SQLiteParameter("@PointCard", "");
                        sqlParam[9] = new SQLiteParameter("@PointNum", "0");
                        sqlParam[10] = new SQLiteParameter("@SuiyiDisCount", "0");
                        sqlParam[11] = new SQLiteParameter("@DJDisCount", "0");
                        sqlParam[12] = new SQLiteParameter("@ReceivedCard", "0");
                        sqlParam[13] = new SQLiteParameter("@MenberID", "");
                        sqlParam[14] = new SQLiteParameter("@CardID", "");
                        sqlParam[15] = new SQLiteParameter("@ReceivedTicket", "0");
                        sqlParam[16] = new SQLiteParameter("@ReceivedIC", "0");
                        sqlParam[17] = new SQLiteParameter("@ICCardNO", "");
                        sqlParam[18] = new SQLiteParameter("@ReceivedCredit", "0");
                        sqlParam[19] = new SQLiteParameter("@CompanyID", "");
                        sqlParam[20] = new SQLiteParameter("@IsSettle", "1");
                        sqlParam[21] = new SQLiteParameter("@SettleType", "3");
                        sqlParam[22] = new SQLiteParameter("@ReceivedCash", "0");
                        SPrice = new decimal(0);
                        MPrice = new decimal(0);
                        // The cost totals add CPrice × Counts and MPrice × Counts over every grid
                        // row, whatever its BuyFlag. For example, rows (10, 2) and (5, 1) give
                        // SumCost 25.
                        for (j = 0; j < gvConsum.Rows.Count; ++j)
                        {
                            SPrice += Convert.ToDecimal(gvConsum.Rows[j].Cells["CPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[j].Cells["Counts"].Value);
                            MPrice += Convert.ToDecimal(gvConsum.Rows[j].Cells["MPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[j].Cells["Counts"].Value);
                        }
                        sqlParam[23] = new SQLiteParameter("@SumCost", SPrice);
                        sqlParam[24] = new SQLiteParameter("@MPrice", MPrice);
                        sqlParam[25] = new SQLiteParameter("@Memos", txtMemo.Text);
                        sqlParam[26] = new SQLiteParameter("@EndTime", dtmServer.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The business day is today unless the current HHmm is earlier than the
                        // earliest shift StartTime, in which case it is yesterday. With a first
                        // start of "0800", 02:30 gives 230 < 800, so yesterday's date is used. At
                        // 09:00 today's date is used. An empty shift table gives today.
                        strSQL = "SELECT MIN(StartTime) FROM TBOrderList";
                        tmp = SqlHelper.ExecuteScalar(CommandType.Text, strSQL).ToString();
                        if (tmp.Trim() == "")
                        {
                            sqlParam[27] = new SQLiteParameter("@EndWorkTime", dtmServer.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            if (Convert.ToInt32(dtmServer.ToString("HHmm")) < Convert.ToInt32(tmp))
                            {
                                sqlParam[27] = new SQLiteParameter("@EndWorkTime", dtmServer.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                sqlParam[27] = new SQLiteParameter("@EndWorkTime", dtmServer.ToString("yyyyMMdd"));
                            }
                        }
                        sqlParam[28] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                        sqlParam[29] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                        sqlParam[30] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                        // Shifts are read in StartTime order to find the one that contains the
                        // current time. No shifts gives "1", and a single shift is always chosen.
                        strSQL = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        sourceTables = SqlHelper.ExecuteTables(CommandType.Text, strSQL);
                        if (sourceTables.Rows.Count == 0)
                        {
                            sqlParam[31] = new SQLiteParameter("@EndOrderID", "1");
                        }
                        else if (sourceTables.Rows.Count == 1)
                        {
                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            // Shift j matches when today's start of j is at or before now and now
                            // is before today's start of j+1. The last shift runs until tomorrow's
                            // start of the first shift. With starts 0800, 1600 and 2300, 10:00
                            // picks the first shift and 23:30 picks the last.
                            for (j = 0; j < sourceTables.Rows.Count; ++j)
                            {
                                if (j == sourceTables.Rows.Count - 1)
                                {
                                    if (Convert.ToDateTime(dtmServer.ToString("yyyy-MM-dd ") + sourceTables.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtmServer)
                                    {
                                        if (dtmServer < Convert.ToDateTime(dtmServer.AddDays(1).ToString("yyyy-MM-dd ") + sourceTables.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[j]["OrderID"].ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDateTime(dtmServer.ToString("yyyy-MM-dd ") + sourceTables.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtmServer)
                                    {
                                        if (dtmServer < Convert.ToDateTime(dtmServer.ToString("yyyy-MM-dd ") + sourceTables.Rows[j + 1]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[j + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[j]["OrderID"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                        // No shift matched when the time is before the first start of the day, for
                        // example 03:00 with the shifts above. In that case the last shift by
                        // StartTime is used.
                        if (sqlParam[31] == null)
                        {
                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[sourceTables.Rows.Count - 1]["OrderID"].ToString());
                        }
                        sqlParam[32] = new SQLiteParameter("Invoice", "0");
                    }
                    else
                    {
                        // A secondary bill in a group is closed with zero amounts. It still keeps
                        // its own service amount, and its waiter bonus is still recorded.
                        sqlParam[1] = new SQLiteParameter("@ConsumPrice", "0");
                        sqlParam[2] = new SQLiteParameter("@BaseConsume", "0");
                        sqlParam[3] = new SQLiteParameter("@Service", listTables[i].ToString().Split(',')[3]);
                        if (Convert.ToDecimal(listTables[i].ToString().Split(',')[3]) > 0)
                        {
                            if (listTables[i].ToString().Split(',')[2].Trim() != "0")
                            {
                                paramInfo = new SQLiteParameter[3];
                                paramInfo[0] = new SQLiteParameter("@UserID", listTables[i].ToString().Split(',')[2].Trim());
                                paramInfo[1] = new SQLiteParameter("@InputID", listTables[i].ToString().Split(',')[0]);
                                paramInfo[2] = new SQLiteParameter("@Service", listTables[i].ToString().Split(',')[3]);
                                InserBonus = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, InserBonus, paramInfo);
                            }
                        }
                        sqlParam[4] = new SQLiteParameter("@SumShould", "0");
                        sqlParam[5] = new SQLiteParameter("@CardDisCount", "0");
                        sqlParam[6] = new SQLiteParameter("@DisCountType", "0");
                        sqlParam[7] = new SQLiteParameter("@DisCountCard", "");
                        sqlParam[8] = new SQLiteParameter("@PointCard", "");
                        sqlParam[9] = new SQLiteParameter("@PointNum", "0");
                        sqlParam[10] = new SQLiteParameter("@SuiyiDisCount", "0");
                        sqlParam[11] = new SQLiteParameter("@DJDisCount", "0");
                        sqlParam[12] = new SQLiteParameter("@ReceivedCard", "0");
                        sqlParam[13] = new SQLiteParameter("@MenberID", "");
                        sqlParam[14] = new SQLiteParameter("@CardID", "");
                        sqlParam[15] = new SQLiteParameter("@ReceivedTicket", "0");
                        sqlParam[16] = new SQLiteParameter("@ReceivedIC", "0");
                        sqlParam[17] = new SQLiteParameter("@ICCardNO", "");
                        sqlParam[18] = new SQLiteParameter("@ReceivedCredit", "0");
                        sqlParam[19] = new SQLiteParameter("@CompanyID", "");
                        sqlParam[20] = new SQLiteParameter("@IsSettle", "1");
                        sqlParam[21] = new SQLiteParameter("@SettleType", "3");
                        sqlParam[22] = new SQLiteParameter("@ReceivedCash", "0");
                        sqlParam[23] = new SQLiteParameter("@SumCost", "0");
                        sqlParam[24] = new SQLiteParameter("@MPrice", "0");
                        // The memo (联合结账) names the main bill number from txtInputID, which links
                        // this group member to the bill that carried the totals.
                        sqlParam[25] = new SQLiteParameter("@Memos", "联合结账，结账账单号：" + txtInputID.Text);
                        sqlParam[26] = new SQLiteParameter("@EndTime", dtmServer.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The business day and shift are chosen exactly as for the main bill
                        // above, so every check-in in the group gets the same EndWorkTime and
                        // EndOrderID.
                        strSQL = "SELECT MIN(StartTime) FROM TBOrderList";
                        tmp = SqlHelper.ExecuteScalar(CommandType.Text, strSQL).ToString();
                        if (tmp.Trim() == "")
                        {
                            sqlParam[27] = new SQLiteParameter("@EndWorkTime", dtmServer.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            if (Convert.ToInt32(dtmServer.ToString("HHmm")) < Convert.ToInt32(tmp))
                            {
                                sqlParam[27] = new SQLiteParameter("@EndWorkTime", dtmServer.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                sqlParam[27] = new SQLiteParameter("@EndWorkTime", dtmServer.ToString("yyyyMMdd"));
                            }
                        }
                        sqlParam[28] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                        sqlParam[29] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                        sqlParam[30] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                        strSQL = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        sourceTables = SqlHelper.ExecuteTables(CommandType.Text, strSQL);
                        if (sourceTables.Rows.Count == 0)
                        {
                            sqlParam[31] = new SQLiteParameter("@EndOrderID", "1");
                        }
                        else if (sourceTables.Rows.Count == 1)
                        {
                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            for (j = 0; j < sourceTables.Rows.Count; ++j)
                            {
                                if (j == sourceTables.Rows.Count - 1)
                                {
                                    if (Convert.ToDateTime(dtmServer.ToString("yyyy-MM-dd ") + sourceTables.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtmServer)
                                    {
                                        if (dtmServer < Convert.ToDateTime(dtmServer.AddDays(1).ToString("yyyy-MM-dd ") + sourceTables.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[j]["OrderID"].ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDateTime(dtmServer.ToString("yyyy-MM-dd ") + sourceTables.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtmServer)
                                    {
                                        if (dtmServer < Convert.ToDateTime(dtmServer.ToString("yyyy-MM-dd ") + sourceTables.Rows[j + 1]["StartTime"].ToString().Substring(0, 2) + ":" + sourceTables.Rows[j + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[j]["OrderID"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                        if (sqlParam[31] == null)
                        {
                            sqlParam[31] = new SQLiteParameter("@EndOrderID", sourceTables.Rows[sourceTables.Rows.Count - 1]["OrderID"].ToString());
                        }
                        sqlParam[32] = new SQLiteParameter("Invoice", "0");
                    }

                    // GetUpdateTBCheckInQuery consumes all 33 parameters. Every slot has been
                    // filled by one of the two branches above.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, GetUpdateTBCheckInQuery(), sqlParam);

                    // The table is freed: TableState 1, InputID cleared, Amount and Deposit set to
                    // zero, and CheckInTime set to the checkout instant.
                    sqlParam = new SQLiteParameter[6];
                    sqlParam[0] = new SQLiteParameter("@TableID", strTable);
                    sqlParam[1] = new SQLiteParameter("@TableState", 1);
                    sqlParam[2] = new SQLiteParameter("@InputID", "");
                    sqlParam[3] = new SQLiteParameter("@Amount", "0");
                    sqlParam[4] = new SQLiteParameter("@CheckInTime", dtmServer.ToString("yyyy-MM-dd HH:mm:ss"));
                    sqlParam[5] = new SQLiteParameter("@Deposit", "0");
                    strSQL = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSQL, sqlParam);
                }
                // The commit comes before the receipt is built, so the printing steps below run
                // outside the transaction.
                SqlHelper.CommitTransaction();

                rptParms = new ReportParameter[7];
                rptParms[0] = new ReportParameter("InputID", "账单号：" + txtInputID.Text.Trim());
                // The receipt's table list starts with txtTable and appends each other table in
                // the group. For example, A1 with group member A2 prints "A1,A2".
                strTable = txtTable.Text;
                for (i = 0; i < listTables.Count; ++i)
                {
                    if (txtTable.Text.Trim() != listTables[i].ToString().Split(',')[1].Trim())
                    {
                        strTable = strTable + "," + listTables[i].ToString().Split(',')[1];
                    }
                }
                rptParms[1] = new ReportParameter("TableID", "餐台号：" + strTable + "   [" + txtGuestCount.Text + "位]");
                rptParms[2] = new ReportParameter("PriceA", "消费 总 额：" + txtPrice.Text);
                strInTypeSVC = "";
                // The minimum-charge line (最低消费) appears only when the consumption total is below
                // the minimum.
                if (Convert.ToDecimal(txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                {
                    strInTypeSVC = "最低 消 费：" + txtMin.Text + "\r\n";
                }
                if (Convert.ToDecimal(txtService.Text) > 0)
                {
                    strInTypeSVC = strInTypeSVC + "服  务  费：" + txtService.Text + "\r\n";
                }
                // ISROUNDING selects how the amount due (应付) is shown. "0" leaves it unrounded,
                // "1" rounds up, "2" rounds down and "3" rounds half away from zero. For 123.4
                // these give 123.4, 124.0, 123.0 and 123.0. Any other value adds no 应付 line.
                if (ParamInfo.ISROUNDING == "0")
                {
                    strInTypeSVC = strInTypeSVC + "应付 金 额：" + (Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "1")
                {
                    strInTypeSVC = strInTypeSVC + "应付 金 额：" + Math.Ceiling(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    strInTypeSVC = strInTypeSVC + "应付 金 额：" + Math.Floor(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    strInTypeSVC = strInTypeSVC + "应付 金 额：" + Math.Round(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text), MidpointRounding.AwayFromZero).ToString("0.0") + "\r\n";
                }
                // The refund figure (退单) starts from the same sum. ISROUNDING values other than
                // "0", "1" and "2" all round half away from zero, so "3" matches the due line
                // above.
                decimal tuiPrice = Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtSale.Text);
                if (ParamInfo.ISROUNDING == "1")
                {
                    tuiPrice = Math.Ceiling(tuiPrice);
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    tuiPrice = Math.Floor(tuiPrice);
                }
                else if (ParamInfo.ISROUNDING != "0")
                {
                    tuiPrice = Math.Round(tuiPrice, MidpointRounding.AwayFromZero);
                }
                strInTypeSVC = strInTypeSVC + "退单 金 额：" + tuiPrice.ToString("0.0");
                rptParms[3] = new ReportParameter("InType", strInTypeSVC);
                rptParms[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                rptParms[5] = new ReportParameter("InTime", "收银时间：" + dtmServer.ToString());
                rptParms[6] = new ReportParameter("Msg", "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")");
                dtbl = new DsReport.CheckOutDataTable();
                // Receipt rows depend on BuyFlag. "1" and "5" print at SPrice × Counts. "2" and
                // "4" print, marked (退) or (转) at 0.0, only when PRINTBACK is "0". "3" always
                // prints, marked (增) at 0.0. Other flags are left off the receipt.
                for (i = 0; i < gvConsum.Rows.Count; ++i)
                {
                    if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                    {
                        drow = dtbl.NewRow();
                        drow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                        // NUM shows unit price and count as whole numbers, and PC shows their
                        // product to one decimal. For example, SPrice 12 and Counts 3 give "12×3"
                        // and "36.0".
                        drow["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        drow["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                        dtbl.Rows.Add(drow);
                    }
                    else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                    {
                        if (ParamInfo.PRINTBACK == "0")
                        {
                            drow = dtbl.NewRow();
                            drow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            drow["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            drow["PC"] = "0.0";
                            dtbl.Rows.Add(drow);
                        }
                    }
                    else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        if (ParamInfo.PRINTBACK == "0")
                        {
                            drow = dtbl.NewRow();
                            drow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                            drow["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            drow["PC"] = "0.0";
                            dtbl.Rows.Add(drow);
                        }
                    }
                    else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        drow = dtbl.NewRow();
                        drow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(增)";
                        drow["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        drow["PC"] = "0.0";
                        dtbl.Rows.Add(drow);
                    }
                }
                // PRINTPAGE0 sets the number of receipt copies. A value of 0 prints none, but the
                // checkout is already committed.
                for (i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); ++i)
                {
                    PrintCheckOutTag(dtbl, rptParms);
                }
                // The form closes only after printing finishes. An exception in any earlier step
                // skips the close and reaches the catch block.
                Close();
            }
            catch (Exception ex)
            {
                // The rollback undoes uncommitted writes from the transaction started above. The
                // message then shows the exception text to the cashier.
                SqlHelper.RollbackTransaction();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
