/*
 * Two bill-level operations on the SQLite order tables. DeleteCheckInfo reverses the bill selected
 * in gvMain: it returns stock for every line, expanding combo dishes into their components. A
 * settled bill's lines are then archived to the end-of-day list with settle type 3, the bill is
 * marked settled, the table account is adjusted, and cancellation and delivery slips are printed;
 * an unsettled bill is simply deleted. InsertNewMenu writes the pending lines of dtConsum under a
 * bill number: it inserts combos and expands them into components, inserts the other lines per
 * department, deducts stock, and prints order slips per department and delivery slips grouped by
 * printer. Both routines share the print-target rules, the ParamInfo print settings and
 * SetStockInfo, with a direction of -1 for returns and 1 for deductions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.IO.Ports;
using System.Data.Sql;
using System.Data.SQLite;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : BaseForm
    {
        /// <summary>
        /// 删除点单操作
        /// </summary>
        private void DeleteCheckInfo()
        {
            // Works on gvMain.CurrentRow throughout; any exception is shown in a message box, and
            // steps already done are not undone.
            try
            {
                // Only lines with BuyFlag 1, 3, 5 or 6 are loaded, joined with menu name, place,
                // stock flag and unit name; lines with other flags get no stock return.
                sSql = "SELECT A.MenuID MenuID,A.Counts Counts,A.MenuType MenuType,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBConsumList A LEFT JOIN TBMenuList AS B ON A.MenuID = B.MenuID LEFT JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND (A.BuyFlag=1 OR A.BuyFlag=3 OR A.BuyFlag=5 OR A.BuyFlag=6) ";

                DataTable dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sSql);

                //退菜打印数据表赋值
                DataTable dtDc = dt.Copy();
                // dtDc starts as a copy of the loaded lines and gains one row per combo component;
                // it feeds the cancellation and delivery slips.
                DataRow dr;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A combo line (MenuType reads "True") returns stock for each component, not
                    // for itself. The component quantity is Nums × Counts; for example, 2 per
                    // combo with 3 combos ordered gives 6.
                    if (dt.Rows[i]["MenuType"].ToString() == "True")
                    {
                        sSql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + dt.Rows[i]["MenuID"].ToString() + "";

                        DataTable dt1 = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sSql);

                        for (int j = 0; j < dt1.Rows.Count; j++) //退库存
                        {
                            string sPlaceID = "";
                            // A comma-separated PlaceID falls back to ParamInfo.PLACE_ID for the
                            // stock place; a single entry is used as is.
                            if (dt1.Rows[j]["PlaceID"].ToString().Split(',').Length > 1)
                            {
                                sPlaceID = ParamInfo.PLACE_ID;
                            }
                            else
                            {
                                sPlaceID = dt1.Rows[j]["PlaceID"].ToString().Split(',')[0];
                            }
                            // Third argument -1 marks a return, against 1 in InsertNewMenu; the
                            // fourth passes the stock flag as 1 or 0.
                            if (dt1.Rows[j]["IsStock"].ToString() == "1")
                            {
                                //退库存
                                SetStockInfo(dt1.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dt1.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 1, sPlaceID);

                            }
                            else
                            {
                                //退库存
                                SetStockInfo(dt1.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dt1.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 0, sPlaceID);
                            }

                            //退菜打印数据表赋值
                            dr = dtDc.NewRow();
                            // Component rows keep the raw PlaceID and leave MenuType empty, so the
                            // later "MenuType='True'" filter removes only the combo parents.
                            dr["MenuID"] = dt1.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = dt1.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = dt1.Rows[j]["PlaceID"].ToString();
                            dr["UnitName"] = dt1.Rows[j]["UnitName"].ToString();
                            dr["Counts"] = Convert.ToDecimal(dt1.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString());

                            dtDc.Rows.Add(dr);
                        }



                    }
                    else
                    {
                        //退库存
                        string sPlaceID = "";
                        // The column is named "placeID" here; DataRow lookup falls back to a
                        // case-insensitive match, so it resolves to PlaceID.
                        if (dt.Rows[i]["placeID"].ToString().Split(',').Length > 1)
                        {
                            sPlaceID = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            sPlaceID = dt.Rows[i]["placeID"].ToString().Split(',')[0];
                        }
                        if (dt.Rows[i]["IsStock"].ToString() == "1")
                        {
                            //退库存
                            SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 1, sPlaceID);

                        }
                        else
                        {
                            //退库存
                            SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 0, sPlaceID);
                        }
                    }
                }

                // The IsSettle cell text 已结账 (settled) selects archiving; any other text deletes
                // the bill outright.
                if (gvMain.CurrentRow.Cells["IsSettle"].Value.ToString() == "已结账")
                {
                    //保存结账后退菜信息到TBENDConsumList表
                    DataTable dt0 = SqlHelper.ExecuteTables(CommandType.Text, "SELECT * FROM TBConsumList WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "'");

                    for (int i = 0; i < dt0.Rows.Count; i++)
                    {
                        //插入当天结账记录表TBEndConsumList
                        SQLiteParameter[] param = new SQLiteParameter[22];

                        param[0] = new SQLiteParameter("@InputID", dt0.Rows[i]["InputID"].ToString());
                        param[1] = new SQLiteParameter("@OrderNo", dt0.Rows[i]["OrderNo"].ToString());
                        param[2] = new SQLiteParameter("@MenuID", dt0.Rows[i]["MenuID"].ToString());
                        param[3] = new SQLiteParameter("@SPrice", gf.GetMenuPrice(dt0.Rows[i]["MenuID"].ToString()));
                        param[4] = new SQLiteParameter("@ZPrice", dt0.Rows[i]["SPrice"].ToString());
                        param[5] = new SQLiteParameter("@CPrice", dt0.Rows[i]["CPrice"].ToString());
                        param[6] = new SQLiteParameter("@MPrice", dt0.Rows[i]["MPrice"].ToString());
                        param[7] = new SQLiteParameter("@Rate", dt0.Rows[i]["Rate"].ToString());
                        // BuyTime is normalised to yyyy-MM-dd HH:mm:ss; a value that is not a date
                        // throws and stops the loop.
                        param[8] = new SQLiteParameter("@BuyTime", Convert.ToDateTime(dt0.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        param[9] = new SQLiteParameter("@BuyFlag", dt0.Rows[i]["BuyFlag"].ToString());
                        param[10] = new SQLiteParameter("@TargetID", dt0.Rows[i]["TargetID"].ToString());
                        param[11] = new SQLiteParameter("@BuyType", dt0.Rows[i]["BuyType"].ToString());
                        param[12] = new SQLiteParameter("@Counts", dt0.Rows[i]["Counts"].ToString());
                        param[13] = new SQLiteParameter("@CountFlag", dt0.Rows[i]["CountFlag"].ToString());
                        param[14] = new SQLiteParameter("@InUser", dt0.Rows[i]["InUser"].ToString());
                        param[15] = new SQLiteParameter("@TerminalID", dt0.Rows[i]["TerminalID"].ToString());
                        param[16] = new SQLiteParameter("@Memos", dt0.Rows[i]["Memos"].ToString());
                        param[17] = new SQLiteParameter("@PlaceID", dt0.Rows[i]["PlaceID"].ToString());
                        param[18] = new SQLiteParameter("@MenuType", dt0.Rows[i]["MenuType"].ToString());
                        param[19] = new SQLiteParameter("@UnitID", dt0.Rows[i]["UnitID"].ToString());
                        param[20] = new SQLiteParameter("@ClassID", dt0.Rows[i]["ClassID"].ToString());
                        param[21] = new SQLiteParameter("@SettleType", "3");

                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBEndConsumList(), param);
                    }


                    //删除点菜数据                
                    sSql = "DELETE FROM TBConsumList WHERE InputID=@InputID";
                    // Lines are deleted only after every archive insert has run; an earlier
                    // exception jumps to the catch with the lines still present.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sSql, new SQLiteParameter[] { new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()) });

                    //消费单标记为已结账
                    SqlHelper.ExecuteNonQuery(CommandType.Text, "UPDATE TBCheckIn SET IsSettle=1,SettleType=3 WHERE InputID=@InputID", new SQLiteParameter[] { new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()) });

                    //修改餐台台账
                    sSql = "UPDATE TBTableList SET Amount=Amount-@ConsumPrice,Deposit=Deposit+@ReceivedCash WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sSql, new SQLiteParameter[] {
                        new SQLiteParameter("@ConsumPrice", gvMain.CurrentRow.Cells["ConsumPrice"].Value.ToString()),
                        new SQLiteParameter("@ReceivedCash", gvMain.CurrentRow.Cells["ReceivedCash"].Value.ToString()),
                        new SQLiteParameter("@TableID", txtTable.Text) });

                    //退菜打印数据表赋值
                    DsReport.AddConsumDataTable dt2 = new DsReport.AddConsumDataTable();
                    DsReport.AddConsumDataTable dt3 = new DsReport.AddConsumDataTable();

                    // placeIDs carries the print target: "" prints locally, 不打印 skips printing,
                    // and anything else is a printer name.
                    string placeIDs = "";
                    //打印退菜单
                    DataRow[] dras = dtDc.Select("MenuType='True'");
                    for (int i = 0; i < dras.Length; i++)
                    {
                        dtDc.Rows.Remove(dras[i]);
                    }
                    // One cancellation slip per department with IsConsume=1.
                    sSql = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                    DataTable dtPlace0 = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sSql);

                    for (int i = 0; i < dtPlace0.Rows.Count; i++)
                    {
                        dt2 = new DsReport.AddConsumDataTable();

                        // PlaceID must match the whole string, so a line with a comma list matches
                        // only a department whose PlaceID is that same string.
                        DataRow[] selectRows = dtDc.Select("PlaceID='" + dtPlace0.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < selectRows.Length; j++)
                        {
                            dr = dt2.NewRow();
                            dr["NM"] = selectRows[j]["MenuName"].ToString() + "<退单>";
                            // The quantity shows one decimal, followed by the unit name; for
                            // example, 2 with its unit prints as "2.0/unit".
                            dr["NUM"] = Convert.ToDecimal(selectRows[j]["Counts"].ToString()).ToString("0.0") + "/" + selectRows[j]["UnitName"].ToString();
                            dr["MSG"] = "";

                            dt2.Rows.Add(dr);
                        }


                        if (selectRows.Length > 0)
                        {
                            // A department PlaceID containing a comma prints locally. Otherwise, a
                            // blank Print0 or 不打印 skips printing, 本地打印 prints locally, and any
                            // other value names the printer.
                            if (dtPlace0.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                            {
                                placeIDs = "";
                            }
                            else
                            {
                                if (dtPlace0.Rows[i]["Print0"].ToString().Trim() == "")
                                {
                                    placeIDs = "不打印";
                                }
                                else if (dtPlace0.Rows[i]["Print0"].ToString().Trim() == "不打印")
                                {
                                    placeIDs = "不打印";
                                }
                                else if (dtPlace0.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                                {
                                    placeIDs = "";
                                }
                                else
                                {
                                    placeIDs = dtPlace0.Rows[i]["Print0"].ToString().Trim();
                                }
                            }
                            if (placeIDs != "不打印")
                            {
                                // PRINTTYPE1 "0" prints the whole department list on each slip,
                                // PRINTPAGE1 times. Otherwise, each line gets its own slip,
                                // PRINTPAGE1 times; for example, 3 lines with 2 copies give 6
                                // slips.
                                if (ParamInfo.PRINTTYPE1 == "0")
                                {
                                    //每个出品部门打印指定张数
                                    for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                    {
                                        // PRINTNUMTYPE "0" titles the slip with the table text;
                                        // otherwise it uses the bill number from character 8
                                        // onward, which needs an InputID of at least 8 characters.
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("退菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), placeIDs, dt2);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTag("退菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), placeIDs, dt2);
                                        }
                                    }
                                }
                                else
                                {
                                    //逐行打印
                                    for (int y = 0; y < dt2.Rows.Count; y++)
                                    {
                                        // A fresh one-row table is built for each line, copying
                                        // the row column by column.
                                        dt3 = new DsReport.AddConsumDataTable();
                                        DataRow drDc = dt3.NewRow();
                                        for (int l = 0; l < dt2.Columns.Count; l++)
                                        {
                                            drDc[l] = dt2.Rows[y][l];
                                        }
                                        dt3.Rows.Add(drDc);

                                        //每个出品部门打印指定张数
                                        for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                        {
                                            if (ParamInfo.PRINTNUMTYPE == "0")
                                            {
                                                PrintAddConsmumTag("退菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), placeIDs, dt3);
                                            }
                                            else
                                            {
                                                PrintAddConsmumTag("退菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), placeIDs, dt3);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //打印厨房传菜单
                    sSql = "";
                    // Delivery slips cover departments with a delivery route, sorted by printer so
                    // that departments sharing a printer are consecutive. Their rows accumulate in
                    // one table, which is printed whenever the printer changes; for example, A and
                    // B on P1 and C on P2 give one slip on P1 and one on P2.
                    sSql = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                    dtPlace0 = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sSql);
                    placeIDs = "";
                    dt2 = new DsReport.AddConsumDataTable();
                    for (int i = 0; i < dtPlace0.Rows.Count; i++)
                    {
                        // placeIDs is empty for the first department, so nothing is flushed then.
                        if (placeIDs != "" && placeIDs != dtPlace0.Rows[i]["Print0"].ToString().Trim())
                        {
                            //换打印机前先打印已汇总的传菜单
                            if (dt2.Rows.Count > 0)
                            {
                                if (ParamInfo.PRINTNUMTYPE == "0")
                                {
                                    PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), placeIDs, dt2);
                                }
                                else
                                {
                                    PrintAddConsmumTag("传菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), placeIDs, dt2);
                                }
                            }
                            dt2 = new DsReport.AddConsumDataTable();
                        }
                        placeIDs = dtPlace0.Rows[i]["Print0"].ToString().Trim();
                        DataRow[] selectRows = dtDc.Select("PlaceID='" + dtPlace0.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < selectRows.Length; j++)
                        {
                            dr = dt2.NewRow();
                            dr["NM"] = selectRows[j]["MenuName"].ToString() + "<退单>";
                            // Delivery slips show quantities with no decimals, unlike the
                            // cancellation slips.
                            dr["NUM"] = Convert.ToDecimal(selectRows[j]["Counts"].ToString()).ToString("0") + "/" + selectRows[j]["UnitName"].ToString();
                            dr["MSG"] = "";

                            dt2.Rows.Add(dr);
                        }
                    }
                    // Prints the group for the last printer, which the loop never flushes.
                    if (dt2.Rows.Count > 0)
                    {
                        if (ParamInfo.PRINTNUMTYPE == "0")
                        {
                            PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), placeIDs, dt2);
                        }
                        else
                        {
                            PrintAddConsmumTag("传菜单 (" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Substring(8) + ")", "", btnMemo.Tag.ToString(), placeIDs, dt2);
                        }
                    }
                }
                else
                {
                    //删除点菜数据                
                    sSql = "DELETE FROM TBConsumList WHERE InputID=@InputID";
                    // An unsettled bill loses its lines and its bill row; no slip is printed and
                    // the table account is left unchanged.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sSql, new SQLiteParameter[] { new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()) });

                    //删除消费数据记录单
                    sSql = "DELETE FROM TBCheckIn WHERE InputID=@InputID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sSql, new SQLiteParameter[] { new SQLiteParameter("@InputID", gvMain.CurrentRow.Cells["InputID"].Value.ToString()) });
                }

                //重新数据
                GetConsumMain();
                // Reloads the bill list, the add types and the menu list filtered by txtID, then
                // rebinds a recreated dtConsum so the grid starts empty.
                GetAddConsumType();
                GetMenuList(txtID.Text);
                CreateConsumTable();
                
                gvConsum.DataSource = dtConsum;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 插入点单信息
        /// </summary>
        /// <param name="inputID">消费单号</param>
        /// <param name="orderNum">菜食编号</param>
        /// <param name="inTime">插入时间</param>
        /// <returns></returns>
        private int InsertNewMenu(string inputID, int orderNum, DateTime inTime)
        {
            //插入点菜数据，厨房传菜单、加单打印数据表赋值
            DsReport.AddConsumDataTable dtAddClient = new DsReport.AddConsumDataTable(); //加单
            // dtAddClient collects one department's order slip; dtChf is reused for single-line
            // slips and then for delivery slips. orderNum is incremented before each insert and
            // the last value is returned; for example, starting at 4 with two inserts returns 6.
            DsReport.AddConsumDataTable dtChf = new DsReport.AddConsumDataTable(); //厨房
            DataRow[] selectRows;
            DataRow dr;
            string placeIDs = "";

            try
            {
                // The work is done on a copy, so combo expansion and row removal do not touch
                // dtConsum or the grid bound to it.
                DataTable dt1 = dtConsum.Copy();

                //先执行套餐类的数据
                DataRow[] drMenuType = dt1.Select("ClassID=2 AND InFlag=1");
                DataTable dt2 = new DataTable();
                if (drMenuType.Length > 0)
                {
                    for (int i = 0; i < drMenuType.Length; i++)
                    {
                        orderNum++;
                        // BuyFlag "3" passes 0 as the fifth InsertConsum argument, and every other
                        // flag passes 1.
                        if (drMenuType[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(drMenuType[i], inputID, orderNum, inTime, 0, ParamInfo.ISDIRECTLY);
                        }
                        else
                        {
                            InsertConsum(drMenuType[i], inputID, orderNum, inTime, 1, ParamInfo.ISDIRECTLY);
                        }

                        //从套餐成份表获取菜品数据
                        sSql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + drMenuType[i]["MenuID"].ToString() + "";

                        dt2 = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sSql);

                        //套餐成份加入点菜明细
                        for (int j = 0; j < dt2.Rows.Count; j++)
                        {
                            // Each component inherits the combo's BuyFlag, name, memo and InFlag,
                            // with count Nums × combo Counts; MenuType "True" keeps it from being
                            // inserted again.
                            dr = dt1.NewRow();
                            dr["MenuID"] = dt2.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = dt2.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = dt2.Rows[j]["PlaceID"].ToString();
                            dr["IsStock"] = dt2.Rows[j]["IsStock"].ToString();
                            dr["BuyFlagName"] = drMenuType[i]["BuyFlagName"].ToString();
                            dr["BuyFlag"] = drMenuType[i]["BuyFlag"].ToString();
                            dr["Memos"] = drMenuType[i]["Memos"].ToString();
                            dr["UnitName"] = dt2.Rows[j]["UnitName"].ToString();
                            dr["MenuType"] = "True";
                            dr["InFlag"] = drMenuType[i]["InFlag"].ToString();
                            dr["Counts"] = Convert.ToDecimal(dt2.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drMenuType[i]["Counts"].ToString());

                            dt1.Rows.Add(dr);
                        }
                        // Removing the combo row leaves only its components for stock and
                        // printing; the array from Select still holds the row, so the loop is
                        // unaffected.
                        dt1.Rows.Remove(drMenuType[i]);
                    }
                }
                //执行其他部门数据
                sSql = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                DataTable dtPlace0 = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sSql);

                for (int i = 0; i < dtPlace0.Rows.Count; i++)
                {
                    dtAddClient = new DsReport.AddConsumDataTable();
                    // Lines are matched on the exact PlaceID string and InFlag=1.
                    selectRows = dt1.Select("PlaceID='" + dtPlace0.Rows[i]["PlaceID"].ToString() + "' AND InFlag=1");
                    for (int j = 0; j < selectRows.Length; j++)
                    {
                        // Only lines with MenuType "False" are inserted here, since components
                        // were covered by their combo's insert; stock and printing still apply to
                        // components.
                        if (selectRows[j]["MenuType"].ToString().Trim() == "False")
                        {
                            orderNum++;
                            if (selectRows[j]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertConsum(selectRows[j], inputID, orderNum, inTime, 0, ParamInfo.ISDIRECTLY);
                            }
                            else
                            {
                                InsertConsum(selectRows[j], inputID, orderNum, inTime, 1, ParamInfo.ISDIRECTLY);
                            }
                        }
                        string sPlaceID = "";
                        // Same stock-place rule as in DeleteCheckInfo: a comma list falls back to
                        // ParamInfo.PLACE_ID.
                        if (selectRows[j]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            sPlaceID = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            sPlaceID = selectRows[j]["PlaceID"].ToString();
                        }
                        // Third argument 1 deducts stock, where DeleteCheckInfo passes -1 to
                        // return it.
                        if (selectRows[j]["IsStock"].ToString() == "1")
                        {
                            //扣库存
                            SetStockInfo(selectRows[j]["MenuID"].ToString(), Convert.ToDecimal(selectRows[j]["Counts"].ToString()), 1, 1, sPlaceID);

                        }
                        else
                        {
                            //扣库存
                            SetStockInfo(selectRows[j]["MenuID"].ToString(), Convert.ToDecimal(selectRows[j]["Counts"].ToString()), 1, 0, sPlaceID);
                        }

                        dr = dtAddClient.NewRow();
                        // 点单 lines print their plain name; any other type appends its BuyFlagName
                        // in angle brackets.
                        if(selectRows[j]["BuyFlagName"].ToString().Trim() == "点单")
                        {
                            dr["NM"] = selectRows[j]["MenuName"].ToString();
                        }
                        else
                        {
                            dr["NM"] = selectRows[j]["MenuName"].ToString() + "<" + selectRows[j]["BuyFlagName"].ToString() + ">";
                        }
                        
                        // Quantity prints as a whole number followed by the unit name, with the
                        // line memo in MSG.
                        dr["NUM"] = Convert.ToDecimal(selectRows[j]["Counts"].ToString()).ToString("0") + "/" + selectRows[j]["UnitName"].ToString();
                        dr["MSG"] = selectRows[j]["Memos"].ToString();

                        dtAddClient.Rows.Add(dr);
                    }
                    if (selectRows.Length > 0)
                    {
                        // Same print-target rules as the cancellation slips; cmbType.Text is
                        // passed as the slip's second field.
                        if (dtPlace0.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            placeIDs = "";
                        }
                        else
                        {
                            if (dtPlace0.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                placeIDs = "不打印";
                            }
                            else if (dtPlace0.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                placeIDs = "不打印";
                            }
                            else if (dtPlace0.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                placeIDs = "";
                            }
                            else
                            {
                                placeIDs = dtPlace0.Rows[i]["Print0"].ToString().Trim();
                            }
                        }
                        if (placeIDs != "不打印")
                        {
                            // The copy and layout rules match DeleteCheckInfo: whole list or one
                            // line per slip, PRINTPAGE1 copies each.
                            if (ParamInfo.PRINTTYPE1 == "0")
                            {
                                //每个出品部门打印指定张数
                                for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                {
                                    if (ParamInfo.PRINTNUMTYPE == "0")
                                    {
                                        PrintAddConsmumTag("点菜单 (" + txtTable.Text.Trim() + ")", cmbType.Text, btnMemo.Tag.ToString(), placeIDs, dtAddClient);
                                    }
                                    else
                                    {
                                        PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", cmbType.Text, btnMemo.Tag.ToString(), placeIDs, dtAddClient);
                                    }
                                }
                            }
                            else
                            {
                                //逐行打印
                                for (int y = 0; y < dtAddClient.Rows.Count; y++)
                                {
                                    dtChf = new DsReport.AddConsumDataTable();
                                    DataRow drChf = dtChf.NewRow();
                                    for (int l = 0; l < dtAddClient.Columns.Count; l++)
                                    {
                                        drChf[l] = dtAddClient.Rows[y][l];
                                    }
                                    dtChf.Rows.Add(drChf);

                                    //每个出品部门打印指定张数
                                    for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("点菜单 (" + txtTable.Text.Trim() + ")", cmbType.Text, btnMemo.Tag.ToString(), placeIDs, dtChf);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", cmbType.Text, btnMemo.Tag.ToString(), placeIDs, dtChf);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //打印厨房传菜单
                sSql = "";
                // Delivery slips group departments by printer as in DeleteCheckInfo, but rows are
                // selected by PlaceID alone, without the InFlag condition.
                sSql = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                dtPlace0 = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sSql);
                placeIDs = "";
                dtChf = new DsReport.AddConsumDataTable();
                for (int i = 0; i < dtPlace0.Rows.Count; i++)
                {
                    if (placeIDs != "" && placeIDs != dtPlace0.Rows[i]["Print0"].ToString().Trim())
                    {
                        //换打印机前先打印已汇总的传菜单
                        if (dtChf.Rows.Count > 0)
                        {
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                // Delivery slips pass 即起 as their second field.
                                PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "即起", btnMemo.Tag.ToString(), placeIDs, dtChf);
                            }
                            else
                            {
                                PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", btnMemo.Tag.ToString(), placeIDs, dtChf);
                            }
                        }
                        dtChf = new DsReport.AddConsumDataTable();
                    }
                    placeIDs = dtPlace0.Rows[i]["Print0"].ToString().Trim();
                    selectRows = dt1.Select("PlaceID='" + dtPlace0.Rows[i]["PlaceID"].ToString() + "'");
                    for (int j = 0; j < selectRows.Length; j++)
                    {
                        dr = dtChf.NewRow();
                        // BuyFlag "1" prints the plain name, "6" adds 外卖, and any other flag adds
                        // 赠送.
                        if (selectRows[j]["BuyFlag"].ToString().Trim() == "1")
                        {
                            dr["NM"] = selectRows[j]["MenuName"].ToString();
                        }
                        else if (selectRows[j]["BuyFlag"].ToString().Trim() == "6")
                        {
                            dr["NM"] = selectRows[j]["MenuName"].ToString() + "<外卖>";
                        }
                        else
                        {
                            dr["NM"] = selectRows[j]["MenuName"].ToString() + "<赠送>";
                        }
                        dr["NUM"] = Convert.ToDecimal(selectRows[j]["Counts"].ToString()).ToString("0") + "/" + selectRows[j]["UnitName"].ToString();
                        dr["MSG"] = selectRows[j]["Memos"].ToString();

                        dtChf.Rows.Add(dr);
                    }
                }
                // Prints the group for the last printer, which the loop never flushes.
                if (dtChf.Rows.Count > 0)
                {
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "即起", btnMemo.Tag.ToString(), placeIDs, dtChf);
                    }
                    else
                    {
                        PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", btnMemo.Tag.ToString(), placeIDs, dtChf);
                    }
                }
                // The caller receives the last order number used, so later inserts can continue
                // from it.
                return orderNum;
            }
            catch (Exception ex)
            {
                // The exception is passed on; inserts, stock changes and slips already done by
                // this call remain.
                throw ex;
            }
        }
    }
}
