/*
 * Records a pay-first order for the current table and then opens checkout for it. The handler
 * creates a TBCheckIn row with a new per-day sequential ID and a work date and shift taken from
 * TBOrderList. It then writes each ordered item to TBConsumList through InsertConsum, replacing
 * set meals with their components, and adjusts stock through SetStockInfo. Next it marks the table
 * occupied and shows CheckOutA for the new ID. A confirmed dialog reloads the table's open
 * check-ins, the item grid and the deposit, and resets SHOW_FLAG. Any exception is shown in a
 * message box, and nothing in this method rolls back statements that already ran.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Data;
using System.Data.SQLite;
namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : BaseForm
    {
        /// <summary>
        /// Form-level SQL text, overwritten before each query in the handler, so it only ever holds
        /// the statement built last.
        /// </summary>
        private string strSql = "";
        private void btnCardAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Slots 0 to 44 are filled in order below and passed whole to the TBCheckIn
                // insert; the same array is later reused for the table update.
                SQLiteParameter[] spParm = new SQLiteParameter[45];
                DateTime Date = gf.GetServerTime();
                string checkId = "";
                int index = 0;
                decimal decMoney = 0;
                // A SHOW_FLAG of 1 stops the save with the same warning as an empty grid; this
                // handler sets it back to 0 only after a confirmed checkout.
                if (SHOW_FLAG == 1)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (gvConsum.Rows.Count == 0)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                decimal consumPrice = 0, consumCost = 0;
                // decMoney reads the grid's Price cell at the same index as each dtConsum row, so
                // the grid rows must line up one-to-one with dtConsum; the total becomes
                // @ConsumPrice.
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    consumPrice += Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    consumCost += Convert.ToDecimal(dtConsum.Rows[i]["MPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    decMoney += Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);
                }
                // IDs are yyyyMMdd followed by a four-digit counter. If today's maximum ends in
                // 0007, characters 8 to 11 give 7, and the new ID ends in 0008. An empty scalar
                // result means no check-in today, so the counter starts at 0001.
                strSql = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + Date.ToString("yyyyMMdd") + "'";
                checkId = SqlHelper.ExecuteScalar(CommandType.Text, strSql).ToString();
                if (checkId == "")
                {
                    spParm[0] = new SQLiteParameter("@InputID", Date.ToString("yyyyMMdd") + "0001");
                }
                else
                {
                    spParm[0] = new SQLiteParameter("@InputID", (Date.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(checkId.Substring(8, 4)) + 1).ToString("0000")));
                }
                // checkId now holds the new ID; it keys every item row written below and is handed
                // to CheckOutA.
                checkId = spParm[0].Value.ToString();
                spParm[1] = new SQLiteParameter("@CheckInFlag", "0");
                spParm[2] = new SQLiteParameter("@TableID", id_);
                // An empty guest-count box falls back to 1; otherwise the text is stored as typed.
                if (txtMan.Text.Trim() == "")
                {
                    spParm[3] = new SQLiteParameter("@GuestCount", "1");
                }
                else
                {
                    spParm[3] = new SQLiteParameter("@GuestCount", txtMan.Text);
                }
                spParm[4] = new SQLiteParameter("@GuestName", "");
                spParm[5] = new SQLiteParameter("@StrTime", Date.ToString("yyyy-MM-dd HH:mm:ss"));
                // The work date rolls back a day before the earliest shift start. With an earliest
                // StartTime of 0600, a time of 02:30 gives 230 < 600, so the previous day's
                // yyyyMMdd is used. An empty result uses today.
                strSql = "SELECT MIN(StartTime) FROM TBOrderList";
                string strWorkTime = SqlHelper.ExecuteScalar(CommandType.Text, strSql).ToString();
                if (strWorkTime.Trim() == "")
                {
                    spParm[6] = new SQLiteParameter("@StrWorkTime", Date.ToString("yyyyMMdd"));
                }
                else
                {
                    if (Convert.ToInt32(Date.ToString("HHmm")) < Convert.ToInt32(strWorkTime))
                    {
                        spParm[6] = new SQLiteParameter("@StrWorkTime", Date.AddDays(-1).ToString("yyyyMMdd"));
                    }
                    else
                    {
                        spParm[6] = new SQLiteParameter("@StrWorkTime", Date.ToString("yyyyMMdd"));
                    }
                }
                spParm[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                spParm[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                spParm[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                // Shift choice works on rows sorted by StartTime (HHmm). Row i matches when today
                // at its start <= now < tomorrow at the next row's start, and the last row wraps
                // to row 0. Later matches overwrite earlier ones. With shifts 0600 and 1700, 10:00
                // matches only row 0, and 18:00 matches both, so row 1 wins.
                strSql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                DataTable dtOrderTime = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                if (dtOrderTime.Rows.Count == 0)
                {
                    spParm[10] = new SQLiteParameter("@StrOrderID", "1");
                }
                else if (dtOrderTime.Rows.Count == 1)
                {
                    spParm[10] = new SQLiteParameter("@StrOrderID", dtOrderTime.Rows[0]["OrderID"].ToString());
                }
                else
                {
                    for (int i = 0; i < dtOrderTime.Rows.Count; i++)
                    {
                        if (i == dtOrderTime.Rows.Count - 1)
                        {
                            // StartTime must have at least four characters; Substring throws
                            // otherwise, and the outer catch reports it.
                            if ((Convert.ToDateTime(Date.ToString("yyyy-MM-dd ") + dtOrderTime.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrderTime.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= Date) && (Date < Convert.ToDateTime(Date.AddDays(1).ToString("yyyy-MM-dd ") + dtOrderTime.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrderTime.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")))
                            {
                                spParm[10] = new SQLiteParameter("@StrOrderID", dtOrderTime.Rows[i]["OrderID"].ToString());
                            }
                        }
                        else
                        {
                            if ((Convert.ToDateTime(Date.ToString("yyyy-MM-dd ") + dtOrderTime.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrderTime.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= Date) && (Date < Convert.ToDateTime(Date.AddDays(1).ToString("yyyy-MM-dd ") + dtOrderTime.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrderTime.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00")))
                            {
                                spParm[10] = new SQLiteParameter("@StrOrderID", dtOrderTime.Rows[i]["OrderID"].ToString());
                            }
                        }
                    }
                    // No window matched, as at 03:00 with shifts 0600 and 1700, so the last shift
                    // is used.
                    if (spParm[10] == null)
                    {
                        spParm[10] = new SQLiteParameter("@StrOrderID", dtOrderTime.Rows[dtOrderTime.Rows.Count - 1]["OrderID"].ToString());
                    }
                }
                spParm[11] = new SQLiteParameter("@GroupID", "");
                // Only the price total, table, times, user, place, counter and shift carry real
                // values; the other columns get fixed zero or empty defaults, with SettleType 5
                // and IsSettle 0.
                spParm[12] = new SQLiteParameter("@ConsumPrice", decMoney);
                spParm[13] = new SQLiteParameter("@BaseConsume", "0");
                spParm[14] = new SQLiteParameter("@Service", "0");
                spParm[15] = new SQLiteParameter("@Rate", "0");
                spParm[16] = new SQLiteParameter("@SumShould", "0");
                spParm[17] = new SQLiteParameter("@CardDisCount", "0");
                spParm[18] = new SQLiteParameter("@DisCountType", "");
                spParm[19] = new SQLiteParameter("@DisCountCard", "");
                spParm[20] = new SQLiteParameter("@PointCard", "");
                spParm[21] = new SQLiteParameter("@PointNum", "0");
                spParm[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                spParm[23] = new SQLiteParameter("@DJDisCount", "0");
                spParm[24] = new SQLiteParameter("@ReceivedCard", "0");
                spParm[25] = new SQLiteParameter("@MenberID", "");
                spParm[26] = new SQLiteParameter("@CardID", "");
                spParm[27] = new SQLiteParameter("@ReceivedTicket", "0");
                spParm[28] = new SQLiteParameter("@ReceivedIC", "0");
                spParm[29] = new SQLiteParameter("@ICCardNO", "");
                spParm[30] = new SQLiteParameter("@ReceivedCredit", "0");
                spParm[31] = new SQLiteParameter("@CompanyID", "");
                spParm[32] = new SQLiteParameter("@IsSettle", "0");
                spParm[33] = new SQLiteParameter("@SettleType", "5");
                spParm[34] = new SQLiteParameter("@ReceivedCash", "0");
                spParm[35] = new SQLiteParameter("@SumCost", "0");
                spParm[36] = new SQLiteParameter("@MPrice", "0");
                spParm[37] = new SQLiteParameter("@Memos", "先付款手动结账");
                spParm[38] = new SQLiteParameter("@EndTime", Date.ToString("yyyy-MM-dd HH:mm:ss"));
                spParm[39] = new SQLiteParameter("@EndWorkTime", "");
                spParm[40] = new SQLiteParameter("@EndUserID", "");
                spParm[41] = new SQLiteParameter("@EndPlaceID", "");
                spParm[42] = new SQLiteParameter("@EndCounterID", "0");
                spParm[43] = new SQLiteParameter("@EndOrderID", "0");
                spParm[44] = new SQLiteParameter("Invoice", "0");
                // The check-in row is written before any item rows, which all carry checkId.
                SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), spParm);
                // Expansion works on a copy so the rows bound to gvConsum are not changed.
                DataTable dtCons = dtConsum.Copy();
                // Rows with ClassID 2 and InFlag 1 are treated as set meals. Each gets its own
                // item row, with countFlag 0 for BuyFlag 3 and 1 otherwise, and
                // ParamInfo.ISDIRECTLY as the discount flag.
                DataRow[] drCons = dtCons.Select("ClassID=2 AND InFlag=1");
                DataTable dtTemC = new DataTable();
                if (drCons.Length > 0)
                {
                    for (int i = 0; i < drCons.Length; i++)
                    {
                        index++;
                        if (drCons[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(drCons[i], checkId, index, Date, 0, ParamInfo.ISDIRECTLY);
                        }
                        else
                        {
                            InsertConsum(drCons[i], checkId, index, Date, 1, ParamInfo.ISDIRECTLY);
                        }
                        // Each component's quantity is Nums times the set's Counts, so 2 per set
                        // with 3 sets gives 6. Components get MenuType True, so the next loop
                        // adjusts their stock but writes no item row for them.
                        strSql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + drCons[i]["MenuID"].ToString();
                        dtTemC = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                        for (int j = 0; j < dtTemC.Rows.Count; j++)
                        {
                            DataRow drNew = dtCons.NewRow();
                            drNew["MenuID"] = dtTemC.Rows[j]["SubMenuID"].ToString();
                            drNew["MenuName"] = dtTemC.Rows[j]["MenuName"].ToString();
                            drNew["PlaceID"] = dtTemC.Rows[j]["PlaceID"].ToString();
                            drNew["IsStock"] = dtTemC.Rows[j]["IsStock"].ToString();
                            drNew["BuyFlagName"] = drCons[i]["BuyFlagName"].ToString();
                            drNew["BuyFlag"] = drCons[i]["BuyFlag"].ToString();
                            drNew["Memos"] = drCons[i]["Memos"].ToString();
                            drNew["UnitName"] = dtTemC.Rows[j]["UnitName"].ToString();
                            drNew["MenuType"] = "True";
                            drNew["InFlag"] = drCons[i]["InFlag"].ToString();
                            drNew["Counts"] = Convert.ToDecimal(dtTemC.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drCons[i]["Counts"].ToString());
                            dtCons.Rows.Add(drNew);
                        }
                        // The set row is dropped from the copy so it is neither written again nor
                        // stock-adjusted as a unit.
                        dtCons.Rows.Remove(drCons[i]);
                    }
                }
                // Only MenuType False rows are written here, with discount flag 1, which skips the
                // discount lookup in InsertConsum. Every remaining row, components included, goes
                // through SetStockInfo with flag 1.
                for (int i = 0; i < dtCons.Rows.Count; i++)
                {
                    if (dtCons.Rows[i]["MenuType"].ToString().Trim() == "False")
                    {
                        index++;
                        if (dtCons.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(dtCons.Rows[i], checkId, index, Date, 0, "1");
                        }
                        else
                        {
                            InsertConsum(dtCons.Rows[i], checkId, index, Date, 1, "1");
                        }
                    }
                    if (dtCons.Rows[i]["IsStock"].ToString() == "1")
                    {
                        SetStockInfo(dtCons.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtCons.Rows[i]["Counts"].ToString()), 1, 1, dtCons.Rows[i]["PlaceID"].ToString());
                    }
                    else
                    {
                        SetStockInfo(dtCons.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtCons.Rows[i]["Counts"].ToString()), 1, 0, dtCons.Rows[i]["PlaceID"].ToString());
                    }
                }
                // Sets the table to state 2 and stamps the check-in time; only @TableID from
                // spParm is referenced.
                strSql = "UPDATE TBTableList SET TableState=2,CheckInTime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, spParm);
                // The form refreshes only when CheckOutA returns OK; otherwise the saved rows stay
                // as written.
                using (CheckOutA frm = new CheckOutA(checkId))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Apostrophes are doubled because the table ID is placed inside a quoted SQL
                    // literal.
                    string tableText = txtTable.Text.Replace("'", "''");
                    // Lists the table's check-ins with IsSettle other than 1, newest ID first, for
                    // gvMain.
                    strSql = "SELECT CASE IsSettle WHEN 0 THEN '进行收银' ELSE '已结账' END IsSettle ,InputID,StrTime,'删除' DelMenu,GuestCount,ConsumPrice,ReceivedCash FROM TBCheckIn  WHERE TableID='" + tableText + "' AND IsSettle<>1 ORDER BY InputID DESC";
                    dtOrderTime = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    gvMain.DataSource = dtOrderTime;

                    // CreateConsumTable is called and gvConsum is rebound to dtConsum.
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                    strSql = "SELECT Deposit FROM TBTableList WHERE TableID='" + tableText + "'";
                    // The deposit is shown with one decimal place.
                    txtYajin.Text = Convert.ToDecimal(SqlHelper.ExecuteScalar(CommandType.Text, strSql)).ToString("0.0");
                    SHOW_FLAG = 0;
                }
            }
            catch (Exception w)
            {
                MessageBox.Show(w.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
