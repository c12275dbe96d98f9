/*
 * Records and reverses orders in the database and prints kitchen slips for them. DeleteCheckInfo
 * undoes the check-in selected in gvMain. It reverses stock for every ordered line, expanding
 * composite menus into their sub-items. A settled order is then archived into TBEndConsumList with
 * settle type 3 and gets cancellation and delivery slips; an unsettled one is simply deleted.
 * InsertNewMenu writes the lines held in dtConsum to TBConsumList, numbering each insert from
 * orderNum, records stock use and prints order and delivery slips per place. Both methods share
 * the sql buffer and the same rules for choosing printers and grouping slips.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using TortaVo.Common.Function;
using Microsoft.Reporting.WinForms;
using TortaVo.Common.Controls;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumA : BaseForm
    {
        /// <summary>
        /// SQL text buffer shared by both methods; each query overwrites it before use.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Works on gvMain.CurrentRow, which must be non-null and expose InputID, IsSettle,
        /// ConsumPrice and ReceivedCash cells. Any exception is shown in a message box and the
        /// final refresh is skipped. Statements already executed by then stay in the database.
        /// </summary>
        private void DeleteCheckInfo()
        {
            try
            {
                DataTable dt1, tableMenu;
                string PrintType = "";
                //撤销之前的库存
                sql = "SELECT A.MenuID MenuID,A.Counts Counts,A.MenuType MenuType,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBConsumList A LEFT JOIN TBMenuList AS B ON A.MenuID = B.MenuID LEFT JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.InputID='" 
                    + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND (A.BuyFlag=1 OR A.BuyFlag=3 OR A.BuyFlag=5 OR A.BuyFlag=6) ";
                // Only lines with BuyFlag 1, 3, 5 or 6 have their stock reversed. The LEFT JOINs
                // keep a line even when its menu or unit record is missing.
                dt1 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // tableNew starts as a copy, so sub-item rows can be appended for the slips
                // without changing dt1 while it is being iterated.
                DataTable tableNew = dt1.Copy();
                DataRow drNew;
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // A MenuType of "True" marks a composite menu. Its stock is reversed through
                    // the sub-items listed in TBMenuCompose rather than through the menu itself.
                    if (dt1.Rows[i]["MenuType"].ToString() == "True")
                    {
                        sql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + dt1.Rows[i]["MenuID"].ToString();
                        tableMenu = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        for (int j = 0; j < tableMenu.Rows.Count; j++)
                        {
                            PrintType = "";
                            // A PlaceID listing several places, such as "2,4", uses
                            // ParamInfo.PLACE_ID; a single place is used as is.
                            if (tableMenu.Rows[j]["PlaceID"].ToString().Split(',').Length > 1)
                            {
                                PrintType = ParamInfo.PLACE_ID;
                            }
                            else
                            {
                                PrintType = tableMenu.Rows[j]["PlaceID"].ToString().Split(',')[0];
                            }
                            if (tableMenu.Rows[j]["IsStock"].ToString() == "1")
                            {
                                // A sub-item's quantity is its Nums per composite times the
                                // ordered Counts: 2 × 3 = 6. The third argument is -1 here and 1
                                // in InsertNewMenu. The fourth passes the IsStock flag as 1 or 0.
                                SetStockInfo(tableMenu.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(tableMenu.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt1.Rows[i]["Counts"].ToString()), -1, 1, PrintType);
                            }
                            else
                            {
                                SetStockInfo(tableMenu.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(tableMenu.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt1.Rows[i]["Counts"].ToString()), -1, 0, PrintType);
                            }

                            // Each sub-item also becomes a row in tableNew. That row holds only
                            // the fields the slips need: MenuID, name, place, unit and the
                            // multiplied count.
                            drNew = tableNew.NewRow();
                            drNew["MenuID"] = tableMenu.Rows[j]["SubMenuID"].ToString();
                            drNew["MenuName"] = tableMenu.Rows[j]["MenuName"].ToString();
                            drNew["PlaceID"] = tableMenu.Rows[j]["PlaceID"].ToString();
                            drNew["UnitName"] = tableMenu.Rows[j]["UnitName"].ToString();
                            drNew["Counts"] = Convert.ToDecimal(tableMenu.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt1.Rows[i]["Counts"].ToString());
                            tableNew.Rows.Add(drNew);
                        }
                    }
                    else
                    {
                        PrintType = "";
                        // Plain lines follow the same place rule and reverse their own Counts
                        // directly. The column is read as "placeID"; DataTable matches it to
                        // PlaceID because column lookup ignores case when the name is unambiguous.
                        if (dt1.Rows[i]["placeID"].ToString().Split(',').Length > 1)
                        {
                            PrintType = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            PrintType = dt1.Rows[i]["placeID"].ToString().Split(',')[0];
                        }

                        if (dt1.Rows[i]["IsStock"].ToString() == "1")
                        {
                            SetStockInfo(dt1.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt1.Rows[i]["Counts"].ToString()), -1, 1, PrintType);
                        }
                        else
                        {
                            SetStockInfo(dt1.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt1.Rows[i]["Counts"].ToString()), -1, 0, PrintType);
                        }
                    }
                }
                //如果该客人已经结账
                if (gvMain.CurrentRow.Cells["IsSettle"].Value.ToString() == "已结账")
                {
                    //添加退单的结账记录
                    DataTable tSettle = SqlHelper.ExecuteTables(CommandType.Text, "SELECT * FROM TBConsumList WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "'");
                    // For a settled order, every line of this InputID, whatever its BuyFlag, is
                    // copied into TBEndConsumList with SettleType 3 before the lines are deleted.
                    // SPrice there gets the menu's current price from gf.GetMenuPrice, and the
                    // line's own SPrice goes to ZPrice.
                    for (int i = 0; i < tSettle.Rows.Count; i++)
                    {
                        //插入表TBEndConsumList
                        SQLiteParameter[] pm ={new SQLiteParameter("@InputID",tSettle.Rows[i]["InputID"].ToString()), 
                                                     new SQLiteParameter("@OrderNo",tSettle.Rows[i]["OrderNo"].ToString()),
                                                       new SQLiteParameter("@MenuID",tSettle.Rows[i]["MenuID"].ToString()),
                                                       new SQLiteParameter("@SPrice",gf.GetMenuPrice(tSettle.Rows[i]["MenuID"].ToString())),
                                                       new SQLiteParameter("@ZPrice",tSettle.Rows[i]["SPrice"].ToString()),
                                                       new SQLiteParameter("@CPrice",tSettle.Rows[i]["CPrice"].ToString()),
                                                       new SQLiteParameter("@MPrice",tSettle.Rows[i]["MPrice"].ToString()),
                                                       new SQLiteParameter("@Rate",tSettle.Rows[i]["Rate"].ToString()),
                                                     new SQLiteParameter("@BuyTime",Convert.ToDateTime(tSettle.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")),
                                                       new SQLiteParameter("@BuyFlag",tSettle.Rows[i]["BuyFlag"].ToString()),
                                                       new SQLiteParameter("@TargetID",tSettle.Rows[i]["TargetID"].ToString()),
                                                       new SQLiteParameter("@BuyType",tSettle.Rows[i]["BuyType"].ToString()),
                                                       new SQLiteParameter("@Counts",tSettle.Rows[i]["Counts"].ToString()),
                                                       new SQLiteParameter("@CountFlag",tSettle.Rows[i]["CountFlag"].ToString()),
                                                       new SQLiteParameter("@InUser",tSettle.Rows[i]["InUser"].ToString()),
                                                       new SQLiteParameter("@TerminalID",tSettle.Rows[i]["TerminalID"].ToString()),
                                                       new SQLiteParameter("@Memos",tSettle.Rows[i]["Memos"].ToString()),
                                                       new SQLiteParameter("@PlaceID",tSettle.Rows[i]["PlaceID"].ToString()),
                                                       new SQLiteParameter("@MenuType",tSettle.Rows[i]["MenuType"].ToString()),
                                                       new SQLiteParameter("@UnitID",tSettle.Rows[i]["UnitID"].ToString()),
                                                       new SQLiteParameter("@ClassID",tSettle.Rows[i]["ClassID"].ToString()),
                                                       new SQLiteParameter("@SettleType","3")};
                        // BuyTime is written as yyyy-MM-dd HH:mm:ss text. A value that
                        // Convert.ToDateTime cannot parse stops the whole method at this line.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBEndConsumList(), pm);
                    }

                    //删除表TBConsumList
                    sql = "DELETE FROM TBConsumList WHERE InputID=@InputID";
                    // The lines are deleted and the check-in is then marked settled with type 3.
                    // The TBCheckIn record stays, while its lines survive only in TBEndConsumList.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()));

                    //更改表TBCheckIn
                    SqlHelper.ExecuteNonQuery(CommandType.Text, "UPDATE TBCheckIn SET IsSettle=1,SettleType=3 WHERE InputID=@InputID", new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()));

                    //设置TBTableList的金额
                    sql = "UPDATE TBTableList SET Amount=Amount-@ConsumPrice,Deposit=Deposit+@ReceivedCash WHERE TableID=@TableID";
                    // Takes the order out of the table's totals: Amount drops by ConsumPrice and
                    // ReceivedCash is added to Deposit. For example, Amount 300 with ConsumPrice
                    // 120 leaves 180, and ReceivedCash 150 raises Deposit by 150.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql,
                        new SQLiteParameter("@ConsumPrice", gvMain.CurrentRow.Cells["ConsumPrice"].Value.ToString()),
                        new SQLiteParameter("@ReceivedCash", gvMain.CurrentRow.Cells["ReceivedCash"].Value.ToString()),
                        new SQLiteParameter("@TableID", txtTable.Text));

                    DsReport.AddConsumDataTable dtSlip = new DsReport.AddConsumDataTable();

                    DsReport.AddConsumDataTable ds = new DsReport.AddConsumDataTable();

                    DataRow[] drX;
                    string sPrint0 = "";
                    // Composite parent rows are removed so the slips list the sub-items added
                    // above instead. Sub-item rows never had MenuType set, so this filter leaves
                    // them in place.
                    DataRow[] drCompose = tableNew.Select("MenuType='True'");
                    for (int i = 0; i < drCompose.Length; i++)
                    {
                        tableNew.Rows.Remove(drCompose[i]);
                    }

                    // Builds one cancellation slip per place flagged IsConsume. Matching is on the
                    // exact PlaceID string, so a row whose PlaceID lists several places only joins
                    // a place row with the identical list.
                    sql = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                    DataTable dtP = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    //分解菜单单据
                    for (int i = 0; i < dtP.Rows.Count; i++)
                    {
                        dtSlip = new DsReport.AddConsumDataTable();
                        drX = tableNew.Select("PlaceID='" + dtP.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < drX.Length; j++)
                        {
                            drNew = dtSlip.NewRow();
                            drNew["NM"] = drX[j]["MenuName"].ToString() + "<退单>";
                            // NUM is the whole count, a slash and the unit name: count 3.0 with
                            // unit name U gives "3/U".
                            drNew["NUM"] = Convert.ToDecimal(drX[j]["Counts"].ToString()).ToString("0") + "/" + drX[j]["UnitName"].ToString();
                            drNew["MSG"] = "";
                            dtSlip.Rows.Add(drNew);
                        }
                        if (drX.Length > 0)
                        {
                            // Chooses the printer. A place ID containing a comma gives an empty
                            // printer name. A blank or "不打印" Print0 suppresses printing, "本地打印"
                            // also maps to an empty printer name, and any other text is passed on
                            // as the printer name.
                            if (dtP.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                            {
                                sPrint0 = "";
                            }
                            else
                            {
                                if (dtP.Rows[i]["Print0"].ToString().Trim() == "")
                                {
                                    sPrint0 = "不打印";
                                }
                                else if (dtP.Rows[i]["Print0"].ToString().Trim() == "不打印")
                                {
                                    sPrint0 = "不打印";
                                }
                                else if (dtP.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                                {
                                    sPrint0 = "";
                                }
                                else
                                {
                                    sPrint0 = dtP.Rows[i]["Print0"].ToString().Trim();
                                }
                            }
                            if (sPrint0 != "不打印")
                            {
                                // PRINTTYPE1 "0" prints the whole slip PRINTPAGE1 times. Any other
                                // value prints each line on its own one-row slip PRINTPAGE1 times,
                                // so 3 lines and 2 pages give 2 prints versus 6. PRINTNUMTYPE "0"
                                // titles the slip with the table text, otherwise with InputID from
                                // index 8 on; an InputID shorter than 8 characters makes Substring
                                // throw.
                                if (ParamInfo.PRINTTYPE1 == "0")
                                {
                                    for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("退菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), sPrint0, dtSlip);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTag("退菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), sPrint0, dtSlip);
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < dtSlip.Rows.Count; j++)
                                    {
                                        ds = new DsReport.AddConsumDataTable();
                                        drNew = ds.NewRow();
                                        for (int k = 0; k < dtSlip.Columns.Count; k++)
                                        {
                                            // Copies the line column by column, because a DataRow
                                            // that belongs to one table cannot be added to
                                            // another.
                                            drNew[k] = dtSlip.Rows[j][k];
                                        }
                                        ds.Rows.Add(drNew);
                                        for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                        {
                                            if (ParamInfo.PRINTNUMTYPE == "0")
                                            {
                                                PrintAddConsmumTag("退菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), sPrint0, ds);
                                            }
                                            else
                                            {
                                                PrintAddConsmumTag("退菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), sPrint0, ds);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //打印传菜单
                    sql = "";
                    // Groups delivery slips by printer. Rows come ordered by Prints, so places
                    // sharing a printer are adjacent. Lines accumulate while Print0 stays the
                    // same, and a change of printer flushes the current slip and starts a new one.
                    // For example, P1 and P2 on printer A and P3 on B give one slip for A with the
                    // P1 and P2 lines and one slip for B.
                    sql = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                    dtP = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    string Print0 = "";
                    dtSlip = new DsReport.AddConsumDataTable();
                    for (int i = 0; i < dtP.Rows.Count; i++)
                    {
                        // An empty Print0 also means no group has started yet, so the first row
                        // joins the new slip.
                        if (Print0 == dtP.Rows[i]["Print0"].ToString().Trim() || Print0 == "")
                        {
                            Print0 = dtP.Rows[i]["Print0"].ToString().Trim();
                            drX = tableNew.Select("PlaceID='" + dtP.Rows[i]["PlaceID"].ToString() + "'");
                            for (int j = 0; j < drX.Length; j++)
                            {
                                drNew = dtSlip.NewRow();
                                drNew["NM"] = drX[j]["MenuName"].ToString() + "<退单>";
                                drNew["NUM"] = Convert.ToDecimal(drX[j]["Counts"].ToString()).ToString("0") + "/" + drX[j]["UnitName"].ToString();
                                drNew["MSG"] ="";
                                dtSlip.Rows.Add(drNew);
                            }
                        }
                        else
                        {
                            if (dtSlip.Rows.Count > 0)
                            {
                                if (ParamInfo.PRINTNUMTYPE == "0")
                                {
                                    PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), Print0, dtSlip);
                                }
                                else
                                {
                                    PrintAddConsmumTag("传菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), Print0, dtSlip);
                                }
                            }
                            dtSlip = new DsReport.AddConsumDataTable();
                            Print0 = dtP.Rows[i]["Print0"].ToString().Trim();
                            drX = tableNew.Select("PlaceID='" + dtP.Rows[i]["PlaceID"].ToString() + "'");
                            for (int j = 0; j < drX.Length; j++)
                            {
                                drNew = dtSlip.NewRow();
                                drNew["NM"] = drX[j]["MenuName"].ToString() + "<退单>";
                                drNew["NUM"] = Convert.ToDecimal(drX[j]["Counts"].ToString()).ToString("0") + "/" + drX[j]["UnitName"].ToString();
                                drNew["MSG"] = "";
                                dtSlip.Rows.Add(drNew);
                            }
                        }
                    }
                    // Flushes the last group, which the loop itself never prints.
                    if (dtSlip.Rows.Count > 0)
                    {
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), Print0, dtSlip);
                            }
                            else
                            {
                                PrintAddConsmumTag("传菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), Print0, dtSlip);
                            }
                    }
                }
                //如果没有结账
                else
                {
                    //删除TBConsumList内的数据
                    sql = "DELETE FROM TBConsumList WHERE InputID=@InputID";
                    // For an unsettled order, the lines and the check-in record are deleted
                    // outright. There are no archive rows, no change to the table totals and no
                    // slips.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()));
                    //删除TBCheckIn内的数据
                    sql = "DELETE FROM TBCheckIn WHERE InputID=@InputID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()));
                }
                // Reloads the main list, the type list and the menu list for the current code,
                // then recreates dtConsum and rebinds it to gvConsum.
                GetConsumMain();
                GetAddConsumType();
                GetMenuList(txtID.Text);
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
            }
            catch (Exception ex)
            {
                // Errors are reported here instead of propagating, so callers cannot tell whether
                // the deletion completed.
                MessageBox.Show(ex.Message);
            }
         }

         /// <summary>
         /// Writes dtConsum's lines to TBConsumList, records stock use and prints slips. It returns
         /// the last order number used so the caller can continue numbering. For example, orderNum
         /// 4 with one composite line and two plain lines returns 7. Exceptions are rethrown to the
         /// caller, and steps already executed stay done.
         /// </summary>
         private int InsertNewMenu(string inputID, int orderNum, DateTime inTime)
         {
             DsReport.AddConsumDataTable dtOrderSlip = new DsReport.AddConsumDataTable();
             DsReport.AddConsumDataTable dsA = new DsReport.AddConsumDataTable();
             DataRow[] dsP2;
             DataRow drNew;
             string PrintType = "";
             try
             {
                 //取出数据表
                 DataTable tableNew = dtConsum.Copy();

                 //首先显示厨打就起的套菜
                 DataRow[] dr;
                 // Composite lines (ClassID 2, InFlag 1) are handled first. Each is inserted as
                 // one TBConsumList row with the next order number, then replaced in tableNew by
                 // its TBMenuCompose sub-items, so stock and slips work on the parts. The fifth
                 // InsertConsum argument is 0 for BuyFlag "3" and 1 otherwise. Removing rows from
                 // tableNew does not disturb the loop over the dr array.
                 dr = tableNew.Select("ClassID=2 AND InFlag=1");
                 DataTable dts = new DataTable();
                 if (dr.Length > 0)
                 {
                     for (int i = 0; i < dr.Length; i++)
                     {
                         orderNum++;

                         //写入TBConsumList表
                         if (dr[i]["BuyFlag"].ToString().Trim() == "3")
                         {
                             InsertConsum(dr[i], inputID, orderNum, inTime, 0, ParamInfo.ISDIRECTLY);
                         }
                         else
                         {
                             InsertConsum(dr[i], inputID, orderNum, inTime, 1, ParamInfo.ISDIRECTLY);
                         }

                         sql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + dr[i]["MenuID"].ToString();
                         dts = SqlHelper.ExecuteTables(CommandType.Text, sql);
                         for (int j = 0; j < dts.Rows.Count; j++)
                         {
                             drNew = tableNew.NewRow();
                             drNew["MenuID"] = dts.Rows[j]["SubMenuID"].ToString();
                             drNew["MenuName"] = dts.Rows[j]["MenuName"].ToString();
                             drNew["PlaceID"] = dts.Rows[j]["PlaceID"].ToString();
                             drNew["IsStock"] = dts.Rows[j]["IsStock"].ToString();
                             drNew["BuyFlagName"] = dr[i]["BuyFlagName"].ToString();
                             drNew["BuyFlag"] = dr[i]["BuyFlag"].ToString();
                             drNew["Memos"] = dr[i]["Memos"].ToString();
                             drNew["UnitName"] = dts.Rows[j]["UnitName"].ToString();
                             drNew["MenuType"] = "True";
                             drNew["InFlag"] = dr[i]["InFlag"].ToString();
                             // Sub-items are tagged MenuType "True" and inherit the parent's
                             // purchase flag, memo and InFlag. Their count is Nums times the
                             // parent Counts: 2 per set × 3 sets = 6.
                             drNew["Counts"] = Convert.ToDecimal(dts.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dr[i]["Counts"].ToString());
                             tableNew.Rows.Add(drNew);
                         }
                         tableNew.Rows.Remove(dr[i]);
                     }
                 }

                 //取出单位信息
                 sql = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                 DataTable dtP = SqlHelper.ExecuteTables(CommandType.Text, sql);
                 // Each consuming place processes the rows with its exact PlaceID and InFlag 1.
                 // Only rows whose MenuType is "False" are inserted here. Composite sub-items,
                 // tagged "True", add stock use and slip lines without a TBConsumList row of their
                 // own.
                 for (int i = 0; i < dtP.Rows.Count; i++)
                 {
                     dtOrderSlip = new DsReport.AddConsumDataTable();
                     dsP2 = tableNew.Select("PlaceID='" + dtP.Rows[i]["PlaceID"].ToString() + "' AND InFlag=1");
                     for (int j = 0; j < dsP2.Length; j++)
                     {
                         if (dsP2[j]["MenuType"].ToString().Trim() == "False")
                         {
                             orderNum++;
                             if (dsP2[j]["BuyFlag"].ToString().Trim() == "3")
                             {
                                 InsertConsum(dsP2[j], inputID, orderNum, inTime, 0, ParamInfo.ISDIRECTLY);
                             }
                             else
                             {
                                 InsertConsum(dsP2[j], inputID, orderNum, inTime, 1, ParamInfo.ISDIRECTLY);
                             }
                         }

                         //插入库存数量
                         PrintType = "";
                         // Stock is recorded under ParamInfo.PLACE_ID when the row's PlaceID
                         // contains a comma. The third SetStockInfo argument is 1 here, against -1
                         // in DeleteCheckInfo.
                         if (dsP2[j]["PlaceID"].ToString().IndexOf(',') > -1)
                         {
                             PrintType = ParamInfo.PLACE_ID;
                         }
                         else
                         {
                             PrintType = dsP2[j]["PlaceID"].ToString();
                         }
                         if (dsP2[j]["IsStock"].ToString() == "1")
                         {
                             SetStockInfo(dsP2[j]["MenuID"].ToString(), Convert.ToDecimal(dsP2[j]["Counts"].ToString()), 1, 1, PrintType);
                         }
                         else
                         {
                             SetStockInfo(dsP2[j]["MenuID"].ToString(), Convert.ToDecimal(dsP2[j]["Counts"].ToString()), 1, 0, PrintType);
                         }
                         drNew = dtOrderSlip.NewRow();
                         // A line whose label is "点单" prints the name alone; other purchase types
                         // append their label in angle brackets after the name.
                         if (dsP2[j]["BuyFlagName"].ToString().Trim() == "点单")
                         {
                             drNew["NM"] = dsP2[j]["MenuName"].ToString();
                         }
                         else
                         {
                             drNew["NM"] = dsP2[j]["MenuName"].ToString() + "<" + dsP2[j]["BuyFlagName"].ToString() + ">";
                         }
                         drNew["NUM"] = Convert.ToDecimal(dsP2[j]["Counts"].ToString()).ToString("0") + "/" + dsP2[j]["UnitName"].ToString();
                         drNew["MSG"] = dsP2[j]["Memos"].ToString();
                         dtOrderSlip.Rows.Add(drNew);

                     }
                     if (dsP2.Length > 0)
                     {
                         // From here on, PrintType is reused as the printer choice, with the same
                         // rules as the cancellation slips in DeleteCheckInfo. cmbType.Text is
                         // passed as the slip's second field.
                         if (dtP.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                         {
                             PrintType = "";
                         }
                         else
                         {
                             if (dtP.Rows[i]["Print0"].ToString().Trim() == "")
                             {
                                 PrintType = "不打印";
                             }
                             else if (dtP.Rows[i]["Print0"].ToString().Trim() == "不打印")
                             {
                                 PrintType = "不打印";
                             }
                             else if (dtP.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                             {
                                 PrintType = "";
                             }
                             else
                             {
                                 PrintType = dtP.Rows[i]["Print0"].ToString().Trim();
                             }
                         }
                         if (PrintType != "不打印")
                         {
                             if (ParamInfo.PRINTTYPE1 == "0")
                             {
                                 for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                 {
                                     if (ParamInfo.PRINTNUMTYPE == "0")
                                     {
                                         PrintAddConsmumTag("点菜单 (" + txtTable.Text.Trim() + ")", cmbType.Text, btnMemo.Tag.ToString(), PrintType, dtOrderSlip);
                                     }
                                     else
                                     {
                                         PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", cmbType.Text, btnMemo.Tag.ToString(), PrintType, dtOrderSlip);
                                     }
                                 }
                             }
                             else
                             {
                                 // Per-line mode gives each line its own one-row slip, copied
                                 // column by column as in DeleteCheckInfo.
                                 for (int j = 0; j < dtOrderSlip.Rows.Count; j++)
                                 {
                                     dsA = new DsReport.AddConsumDataTable();
                                     drNew = dsA.NewRow();
                                     for (int k = 0; k < dtOrderSlip.Columns.Count; k++)
                                     {
                                         drNew[k] = dtOrderSlip.Rows[j][k];
                                     }
                                     dsA.Rows.Add(drNew);
                                     for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                     {
                                         if (ParamInfo.PRINTNUMTYPE == "0")
                                         {
                                             PrintAddConsmumTag("点菜单 (" + txtTable.Text.Trim() + ")", cmbType.Text, btnMemo.Tag.ToString(), PrintType, dsA);
                                         }
                                         else
                                         {
                                             PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", cmbType.Text, btnMemo.Tag.ToString(), PrintType, dsA);
                                         }
                                     }
                                 }
                             }
                         }
                     }
                 }

                 //打印传菜单
                 sql = "";
                 // Delivery slips follow the same printer-grouping walk as in DeleteCheckInfo and
                 // are labelled "即起". Here rows are picked by PlaceID only, without the InFlag
                 // filter used for the kitchen slips.
                 sql = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                 dtP = SqlHelper.ExecuteTables(CommandType.Text, sql);
                 string Print0 = "";
                 dtOrderSlip = new DsReport.AddConsumDataTable();
                 for (int i = 0; i < dtP.Rows.Count;i++ )
                 {
                     if (Print0 == dtP.Rows[i]["Print0"].ToString().Trim() || Print0 == "")
                     {
                         Print0 = dtP.Rows[i]["Print0"].ToString().Trim();
                         dsP2 = tableNew.Select("PlaceID='" + dtP.Rows[i]["PlaceID"].ToString() + "'");
                         for (int j = 0; j < dsP2.Length ; j++)
                         {
                             drNew = dtOrderSlip.NewRow();
                             // BuyFlag "1" prints the bare name, "6" appends "<外卖>", and any other
                             // flag appends "<赠送>".
                             if (dsP2[j]["BuyFlag"].ToString().Trim() == "1")
                             {
                                 drNew["NM"] = dsP2[j]["MenuName"].ToString();
                             }
                             else if (dsP2[j]["BuyFlag"].ToString().Trim() == "6")
                             {
                                 drNew["NM"] = dsP2[j]["MenuName"].ToString() + "<外卖>";
                             }
                             else
                             {
                                 drNew["NM"] = dsP2[j]["MenuName"].ToString() + "<赠送>";
                             }
                             drNew["NUM"] = Convert.ToDecimal(dsP2[j]["Counts"].ToString()).ToString("0") + "/" + dsP2[j]["UnitName"].ToString();
                             drNew["MSG"] = dsP2[j]["Memos"].ToString();
                             dtOrderSlip.Rows.Add(drNew);
                         }
                     }
                     else
                     {
                         if (dtOrderSlip.Rows.Count > 0)
                         {
                             if (ParamInfo.PRINTNUMTYPE == "0")
                             {
                                 PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "即起", btnMemo.Tag.ToString(), Print0, dtOrderSlip);
                             }
                             else
                             {
                                 PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", btnMemo.Tag.ToString(), Print0, dtOrderSlip);
                             }
                         }
                         dtOrderSlip = new DsReport.AddConsumDataTable();
                         Print0 = dtP.Rows[i]["Print0"].ToString().Trim();
                         dsP2 = tableNew.Select("PlaceID='" + dtP.Rows[i]["PlaceID"].ToString() + "'");
                         for (int j = 0; j < dsP2.Length; j++)
                         {
                             drNew = dtOrderSlip.NewRow();
                             if (dsP2[j]["BuyFlag"].ToString().Trim() == "1")
                             {
                                 drNew["NM"] = dsP2[j]["MenuName"].ToString();
                             }
                             else if (dsP2[j]["BuyFlag"].ToString().Trim() == "6")
                             {
                                 drNew["NM"] = dsP2[j]["MenuName"].ToString() + "<外卖>";
                             }
                             else
                             {
                                 drNew["NM"] = dsP2[j]["MenuName"].ToString() + "<赠送>";
                             }
                             drNew["NUM"] = Convert.ToDecimal(dsP2[j]["Counts"].ToString()).ToString("0") + "/" + dsP2[j]["UnitName"].ToString();
                             drNew["MSG"] = dsP2[j]["Memos"].ToString();
                             dtOrderSlip.Rows.Add(drNew);
                         }
                     }
                 }
                 // Prints the final printer group left over after the loop.
                 if (dtOrderSlip.Rows.Count > 0)
                 {
                     if (ParamInfo.PRINTNUMTYPE == "0")
                     {
                         PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "即起", btnMemo.Tag.ToString(), Print0, dtOrderSlip);
                     }
                     else
                     {
                         PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", btnMemo.Tag.ToString(), Print0, dtOrderSlip);
                     }
                 }
                 // orderNum was raised once per TBConsumList insert, so the value returned is the
                 // last number assigned.
                 return orderNum;
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }

    }
}
