/*
 * Runs the order grid's context menu and a few input controls on the order-entry form. For a dish
 * already placed, a return changes the database. When the bill is settled, or PRINTNUMTYPE is "0",
 * it adjusts check-in and table totals, writes offsetting order rows, returns stock per kitchen
 * place and prints return slips. Otherwise it returns stock and reduces or deletes the order row.
 * For a dish not yet placed, the menu deletes it or marks it as gift or takeout, in memory only,
 * and both paths end by recoloring the grid by BuyFlag.
 */
#region

using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

#endregion

namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : BaseForm
    {
        /// <summary>
        /// Scratch SQL text shared by the handlers below; each use assigns it fresh just before it
        /// is executed, so no value carries over between statements.
        /// </summary>
        private string sSql = "";
        /// <summary>
        /// Acts on the first selected grid row. The InFlag cell chooses the path: "0" runs the
        /// database return flow, "1" edits only the in-memory dtConsum row by the clicked item's
        /// Tag, and any other value only recolors. Every path except the early returns ends in the
        /// recolor loop at the bottom.
        /// </summary>
        private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (gvConsum.SelectedRows.Count == 0)
            {
                return;
            }
            // Already-placed dish: everything below reads gvConsum.CurrentRow, so the selected row
            // must first become the current row.
            if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
            {
                //已落单的菜品
                foreach (DataGridViewCell cell in gvConsum.SelectedRows[0].Cells)
                {
                    // Only a visible cell can become CurrentCell, so the first visible one is used
                    // to move CurrentRow onto the selected row.
                    if (cell.Visible)
                    {
                        gvConsum.CurrentCell = cell;
                        break;
                    }
                }
                // Opens the memo/quantity dialog with mode "1" and the row's ordered count.
                // Cancelling leaves the data untouched. On OK the returned quantity is read from
                // ParamInfo.BACK_NUM throughout.
                using (AddMemoS ms = new AddMemoS("1", gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))
                if (ms.ShowDialog() == DialogResult.OK)
                {

                    // Settled bills, or PRINTNUMTYPE "0", take the full path with totals, offset
                    // rows, stock and printing. Any other case takes the shorter stock-and-count
                    // path in the else branch.
                    if (ParamInfo.PRINTNUMTYPE == "0" || gvMain.CurrentRow.Cells["IsSettle"].Value.ToString() == "已结账")
                    {
                        // Price is the menu's list price. SPrice is the price actually charged on
                        // the order row, and the difference between the two is the card discount.
                        decimal Price = gf.GetMenuPrice(gvConsum.CurrentRow.Cells["MenuID"].Value.ToString());
                        // Example with Price 30, SPrice 25 and BACK_NUM 2: CardDisCount drops by
                        // (30-25)*2=10, SumShould and ConsumPrice drop by 30*2=60, and
                        // ReceivedCash drops by 25*2=50.
                        sSql = "UPDATE TBCheckIn SET CardDisCount=CardDisCount-" + Convert.ToDecimal((Price - Convert.ToDecimal(gvConsum.CurrentRow.Cells["SPrice"].Value.ToString())) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() +
                            ",SumShould=SumShould-" + Convert.ToDecimal(Price * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + ", ConsumPrice=ConsumPrice-" + Convert.ToDecimal(Price * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() +
                            ", ReceivedCash=ReceivedCash-" + Convert.ToDecimal(Convert.ToDecimal(gvConsum.CurrentRow.Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() +
                            " WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                        // Same example on the table: Amount drops by the list value 60 while
                        // Deposit rises by the charged value 50.
                        sSql = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(Price * Convert.ToDecimal(ParamInfo.BACK_NUM)) .ToString()+
                            ",Deposit=Deposit+" + Convert.ToDecimal(Convert.ToDecimal(gvConsum.CurrentRow.Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() +
                            " WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);

                        // MaxNo starts at the check-in's highest order number and is incremented
                        // before every InsertConsum, so each inserted row gets a new OrderNo.
                        int MaxNo = gf.GetMaxOrderNum(gvMain.CurrentRow.Cells["InputID"].Value.ToString());
                        DateTime dt = gf.GetServerTime();
                        // dtPrint shares dtConsum's columns and starts with a string copy of the
                        // current row. It is the working set that the per-place loop later filters
                        // by PlaceID.
                        DataTable dtPrint = dtConsum.Clone();
                        DataRow drPrint = dtPrint.NewRow();
                        for (int i = 0; i < dtConsum.Columns.Count; i++)
                        {
                            drPrint[i] = dtConsum.Rows[gvConsum.CurrentRow.Index][i].ToString();
                        }
                        dtPrint.Rows.Add(drPrint);
                        #region 已消费的菜品
                        // dh is the quantity being returned and ys the quantity originally ordered
                        // on this row.
                        decimal dh = Convert.ToDecimal( ParamInfo.BACK_NUM);
                        decimal ys = Convert.ToDecimal(gvConsum.CurrentRow.Cells["Counts"].Value);
                        // Rows with ClassID "2" are handled as composed dishes: the parent order
                        // row is offset here, and its components replace it in dtPrint for stock
                        // and printing.
                        if (gvConsum.CurrentRow.Cells["ClassID"].Value.ToString() == "2")
                        {
                            // Flags the original order row with BuyFlag 12. The -1 InsertConsum
                            // below then writes an offsetting row, with BuyFlag "2" and the list
                            // price, under the next order number.
                            sSql = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                            MaxNo++;
                            dtConsum.Rows[gvConsum.CurrentRow.Index]["BuyFlag"] = "2";
                            dtConsum.Rows[gvConsum.CurrentRow.Index]["SPrice"] = Price;
                            InsertConsum(dtConsum.Rows[gvConsum.CurrentRow.Index], gvMain.CurrentRow.Cells["InputID"].Value.ToString(), MaxNo, dt, -1, "0");

                            //点单数量可能大于要退的数量，那么需要保留原有的点单数量
                            if (ys != dh)
                            {
                                // When only part is returned, e.g. ys 5 and dh 2, a fresh BuyFlag
                                // "1" row with Counts 3 is inserted so the unreturned quantity
                                // stays on the bill.
                                dtConsum.Rows[gvConsum.CurrentRow.Index]["Counts"] = Convert.ToDecimal(ys - dh).ToString();
                                dtConsum.Rows[gvConsum.CurrentRow.Index]["BuyFlag"] = "1";
                                MaxNo++;
                                InsertConsum(dtConsum.Rows[gvConsum.CurrentRow.Index], gvMain.CurrentRow.Cells["InputID"].Value.ToString(), MaxNo, dt, 1, "0");
                            }

                            #region 组合菜退菜
                            // Loads the parent dish's components with their quantity per portion,
                            // name, place, stock flag and unit name.
                            sSql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName " +
                                   "FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID " +
                                   " WHERE A.MenuID=" + gvConsum.CurrentRow.Cells["MenuID"].Value.ToString();
                            DataTable dtSub = SqlHelper.ExecuteTables(CommandType.Text, sSql);
                            for (int i = 0; i < dtSub.Rows.Count; i++)
                            {
                                // Each component becomes its own dtPrint row marked MenuType
                                // "True". The per-place loop then skips the order-row offsetting
                                // for it and only returns stock and prints.
                                drPrint = dtPrint.NewRow();//DataTable中分开打印
                                drPrint["MenuID"] = dtSub.Rows[i]["SubMenuID"].ToString();
                                drPrint["MenuName"] = dtSub.Rows[i]["MenuName"].ToString();
                                drPrint["PlaceID"] = dtSub.Rows[i]["PlaceID"].ToString();
                                drPrint["IsStock"] = dtSub.Rows[i]["IsStock"].ToString();
                                drPrint["BuyFlagName"] = "退单";
                                drPrint["Memos"] = gvConsum.CurrentRow.Cells["Memos"].Value.ToString();
                                drPrint["UnitName"] = dtSub.Rows[i]["UnitName"].ToString();
                                drPrint["MenuType"] = "True";
                                drPrint["InFlag"] = gvConsum.CurrentRow.Cells["InFlag"].Value.ToString();                                
                                // Component quantity is per-portion quantity times returned
                                // portions, e.g. Nums 2 with dh 3 gives 6.
                                drPrint["Counts"] = Convert.ToDecimal(dtSub.Rows[i]["Nums"].ToString()) * dh;
                                dtPrint.Rows.Add(drPrint);
                            }
                            // Drops the copied parent row at index 0, leaving only the components
                            // to be stocked and printed.
                            dtPrint.Rows.RemoveAt(0);
                            #endregion
                        }
                        //按出品部门退库存并打印
                        {
                            // dt2 collects one place's print lines. dtPrintR holds a single line
                            // when slips are printed one dish at a time.
                            DsReport.AddConsumDataTable dt2 = new DsReport.AddConsumDataTable();
                            DsReport.AddConsumDataTable dtPrintR = new DsReport.AddConsumDataTable();
                            string PPP = "";
                            //取得所有的出品部门
                            sSql = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                            // Only places with IsConsume=1 are visited. A dtPrint row whose
                            // PlaceID matches none of them gets neither a stock return nor a slip.
                            DataTable dtPlace = SqlHelper.ExecuteTables(CommandType.Text, sSql);
                            for (int i = 0; i < dtPlace.Rows.Count; ++i)
                            {
                                dt2 = new DsReport.AddConsumDataTable();
                                // The filter is an exact string match on PlaceID, so a row whose
                                // PlaceID lists several places matches only a place row with the
                                // same full string.
                                DataRow[] drr = dtPrint.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                                for (int j = 0; j < drr.Length; j++)
                                {
                                    // Non-composed rows still need their order row offset here,
                                    // the same way as the composed parent above. Component rows
                                    // were marked "True" and skip this block.
                                    if (drr[j]["MenuType"].ToString().Trim() == "False")
                                    {
                                        ys = Convert.ToDecimal(drr[j]["Counts"].ToString());
                                        dh = Convert.ToDecimal(ParamInfo.BACK_NUM);
                                        #region 点单必须是正菜时，才执行
                                        sSql = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + drr[j]["OrderNo"].ToString();
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                                        MaxNo++;
                                        drr[j]["BuyFlag"] = "2";
                                        drr[j]["SPrice"] = Price;
                                        InsertConsum(drr[j], gvMain.CurrentRow.Cells["InputID"].Value.ToString(), MaxNo, dt, -1, "0");

                                        //点单数量可能大于要退的数量，那么需要保留原有的点单数量
                                        if (ys != dh)
                                        {
                                            drr[j]["Counts"] = Convert.ToDecimal(ys - dh).ToString();
                                            drr[j]["BuyFlag"] = "1";
                                            MaxNo++;
                                            InsertConsum(drr[j], gvMain.CurrentRow.Cells["InputID"].Value.ToString(), MaxNo, dt, 1, "0");
                                            // After the remainder row is written, Counts is set
                                            // back to the returned quantity, so the stock return
                                            // and slip below use dh rather than ys-dh.
                                            drr[j]["Counts"] = dh;
                                        }
                                        #endregion
                                    }
                                    #region 取该菜要退菜的打印部门
                                    string RPlaceID = "";
                                    // A comma means several places are listed. The return is then
                                    // charged to ParamInfo.PLACE_ID instead of any one of them.
                                    if (drr[j]["PlaceID"].ToString().IndexOf(',') > -1)
                                    {
                                        RPlaceID = ParamInfo.PLACE_ID;
                                    }
                                    else
                                    {
                                        RPlaceID = drr[j]["PlaceID"].ToString() ;
                                    }
                                    #endregion
                                    #region 库存信息
                                    //添加库存信息
                                    if (drr[j]["IsStock"].ToString() == "1")
                                    {
                                        // Returns the dish's quantity to stock at RPlaceID. The
                                        // fourth argument carries the row's IsStock flag as 1 or
                                        // 0, and the rest of the call is identical.
                                        SetStockInfo(drr[j]["MenuID"].ToString(), Convert.ToDecimal(drr[j]["Counts"].ToString()), -1, 1, RPlaceID);
                                    }
                                    else
                                    {
                                        SetStockInfo(drr[j]["MenuID"].ToString(), Convert.ToDecimal(drr[j]["Counts"].ToString()), -1, 0, RPlaceID);
                                    }
                                    #endregion
                                    drPrint = dt2.NewRow();
                                    // Slip line: the name with a return tag, the count shown with
                                    // no decimals followed by "/" and the unit, and the row's
                                    // memo.
                                    drPrint["NM"] = drr[j]["MenuName"].ToString() + "<退单>";
                                    drPrint["NUM"] = Convert.ToDecimal(drr[j]["Counts"].ToString()).ToString("0") + "/" + drr[j]["UnitName"].ToString();
                                    drPrint["MSG"] = drr[j]["Memos"].ToString();
                                    dt2.Rows.Add(drPrint);
                                }
                                // Places with no matching rows print nothing.
                                if (drr.Length > 0)
                                {
                                    // PPP is the printer target. Multi-place IDs and "本地打印" map to
                                    // an empty string, and a blank Print0 or "不打印" maps to "不打印",
                                    // which skips printing. Any other Print0 value is used as the
                                    // printer name.
                                    if (dtPlace.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                                    {
                                        PPP = "";
                                    }
                                    else
                                    {
                                        if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "")
                                        {
                                            PPP = "不打印";
                                        }
                                        else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "不打印")
                                        {
                                            PPP = "不打印";
                                        }
                                        else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                                        {
                                            PPP = "";
                                        }
                                        else
                                        {
                                            PPP = dtPlace.Rows[i]["Print0"].ToString().Trim();
                                        }
                                    }
                                    if (PPP != "不打印")
                                    {
                                        // PRINTTYPE1 "0" prints all of the place's lines on one
                                        // slip PRINTPAGE1 times. Any other value prints each line
                                        // on its own slip, so 3 lines with PRINTPAGE1 2 give 6
                                        // slips.
                                        if (ParamInfo.PRINTTYPE1 == "0")
                                        {
                                            for (int ii = 0; ii < Convert.ToInt32(ParamInfo.PRINTPAGE1); ii++)
                                            {
                                                PrintAddConsmumTag("退菜单 (" + txtTable.Text.Trim() + ")", cmbType.Text, btnMemo.Tag.ToString(), PPP, dt2);
                                            }
                                        }
                                        else
                                        {
                                            for (int ii = 0; ii < dt2.Rows.Count; ii++)
                                            {
                                                dtPrintR = new DsReport.AddConsumDataTable();
                                                DataRow Strow = dtPrintR.NewRow();
                                                for (int j = 0; j < dt2.Columns.Count; j++)
                                                {
                                                    Strow[j] = dt2.Rows[ii][j];
                                                }
                                                dtPrintR.Rows.Add(Strow);
                                                for (int jj = 0; jj < Convert.ToInt32(ParamInfo.PRINTPAGE1); jj++)
                                                {
                                                    PrintAddConsmumTag("退菜单 (" + txtTable.Text.Trim() + ")", cmbType.Text, btnMemo.Tag.ToString(), PPP, dtPrintR);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Short path: reads the order row's menu, count, type, place and stock
                        // flag. LEFT JOINs keep the row even if its menu or unit record is absent.
                        sSql = "SELECT A.MenuID MenuID,A.Counts Counts,A.MenuType MenuType,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName " +
                           "FROM TBConsumList A LEFT JOIN TBMenuList AS B ON A.MenuID = B.MenuID LEFT JOIN TBUnit AS C ON B.UnitID = C.UnitID " +
                           " WHERE A.InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND A.OrderNo=" + gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                        DataTable dtIsStock = SqlHelper.ExecuteTables(CommandType.Text, sSql);
                        // If the order row no longer exists, the handler returns before the
                        // refresh and recolor steps.
                        if (dtIsStock.Rows.Count == 0)
                        {
                            return;
                        }
                        #region 是组合菜时
                        // MenuType "True" returns stock for each component rather than for the
                        // dish itself.
                        if (dtIsStock.Rows[0]["MenuType"].ToString() == "True")
                        {
                            sSql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName " +
                                   "FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID " +
                                   " WHERE A.MenuID=" + dtIsStock.Rows[0]["MenuID"].ToString();
                            DataTable dt3 = SqlHelper.ExecuteTables(CommandType.Text, sSql);
                            for (int i = 0; i < dt3.Rows.Count; ++i)
                            {
                                #region 取该菜要退菜的打印部门
                                string RPlaceID = "";
                                // More than one comma-separated place falls back to
                                // ParamInfo.PLACE_ID, matching the IndexOf test in the settled
                                // path.
                                if (dt3.Rows[i]["PlaceID"].ToString().Split(',').Length > 1)
                                {
                                    RPlaceID = ParamInfo.PLACE_ID;
                                }
                                else
                                {
                                    RPlaceID = dt3.Rows[i]["PlaceID"].ToString().Split(',')[0];
                                }
                                #endregion
                                #region 
                                if (dt3.Rows[i]["IsStock"].ToString() == "1")
                                {
                                    // Component stock returned is Nums times BACK_NUM, e.g. 2 per
                                    // portion with 3 returned gives 6.
                                    SetStockInfo(dt3.Rows[i]["SubMenuID"].ToString(), Convert.ToDecimal(dt3.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 1, RPlaceID);
                                }
                                else
                                {
                                    SetStockInfo(dt3.Rows[i]["SubMenuID"].ToString(), Convert.ToDecimal(dt3.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 0, RPlaceID);
                                }
                                #endregion
                            }
                        }
                        #endregion
                        else
                        {
                            #region 不是组合菜时
                            string RPlaceID = "";
                            // The column is written "placeID" while the query aliases it PlaceID.
                            // DataRow lookup by name succeeds because DataTable column names are
                            // matched case-insensitively when no other column differs only by
                            // case.
                            if (dtIsStock.Rows[0]["placeID"].ToString().Split(',').Length > 1)
                            {
                                RPlaceID = ParamInfo.PLACE_ID;
                            }
                            else
                            {
                                RPlaceID = dtIsStock.Rows[0]["placeID"].ToString().Split(',')[0];
                            }

                            if (dtIsStock.Rows[0]["IsStock"].ToString() == "1")
                            {
                                SetStockInfo(dtIsStock.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 1, RPlaceID);
                            }
                            else
                            {
                                SetStockInfo(dtIsStock.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 0, RPlaceID);
                            }
                            #endregion

                        }
                        
                        // Returning the whole ordered count deletes the order row, and a partial
                        // return subtracts BACK_NUM from its Counts. Both values are trimmed and
                        // compared as decimals, so "2" and "2.0" are equal.
                        if (Convert.ToDecimal(ParamInfo.BACK_NUM.Trim()) == Convert.ToDecimal(gvConsum.CurrentRow.Cells["Counts"].Value.ToString().Trim()))
                        {
                            sSql = "DELETE FROM TBConsumList WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                        }
                        else
                        {
                            sSql = "UPDATE TBConsumList SET Counts=Counts-" + ParamInfo.BACK_NUM + " WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                        }
                        // Only ConsumPrice is reduced on this path, by charged price times
                        // returned quantity.
                        sSql = "UPDATE TBCheckIn SET ConsumPrice=ConsumPrice-" + Convert.ToDecimal(Convert.ToDecimal(gvConsum.CurrentRow.Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() +
                            " WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                    }
                    // Reloads the bill data and rebuilds dtConsum from it, then rebinds the grid
                    // so it shows the database state after the return.
                    GetConsumMain();
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                }
            }
            else if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
            {
                //新下的点单菜品，未下单
                if (e.ClickedItem.Tag.ToString() == "1")//删除
                {
                    if (ShowMessge(1, "您确定要删除此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The selected grid row's index is used as the dtConsum row index. This
                        // assumes the grid shows dtConsum rows in their own order.
                        dtConsum.Rows.RemoveAt(gvConsum.SelectedRows[0].Index);
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "2")//赠送
                {
                    // Already a gift: the handler returns here, so the recolor loop does not run.
                    if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                    {
                        return;
                    }
                    if (ShowMessge(1, "您确定要赠送此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Gift sets BuyFlag "3" and a zero Price. The recolor loop then shows the
                        // row in blue.
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠送";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "3")//外卖
                {
                    if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "外卖")
                    {
                        return;
                    }
                    // Takeout needs no confirmation and leaves the price unchanged. BuyFlag "6" is
                    // also colored blue below.
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "6";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "外卖";
                }
            }
            // Colors each grid row by its dtConsum BuyFlag: "1" or "5" black, "3" or "6" blue,
            // anything else red. It relies on grid row i matching dtConsum row i.
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
                if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
                else if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "6")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Right-clicking a row selects it, so the cMenu handler's SelectedRows[0] is the row under
        /// the pointer when the menu opens.
        /// </summary>
        private void gvConsum_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            gvConsum.Rows[e.RowIndex].Selected = true;
        }
        /// <summary>
        /// Grid-level mouse movement clears cMenuFlag, and cell-level movement sets it to 1.
        /// </summary>
        private void gvConsum_MouseMove(object sender, MouseEventArgs e)
        {
            cMenuFlag = 0;
        }
        private void gvConsum_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            cMenuFlag = 1;
        }
        /// <summary>
        /// A mouse down on the column-header row (RowIndex -1) clears cMenuFlag, so a press on the
        /// header does not leave it set to 1.
        /// </summary>
        private void gvConsum_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                cMenuFlag = 0;
            }
        }

        /// <summary>
        /// Clicking the grids or the group box hides the number-entry panel and returns focus to
        /// the ID box.
        /// </summary>
        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }
        private void gvList_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }
        private void groupBox1_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        /// <summary>
        /// Enter confirms the number panel. btnAdd.Tag chooses its meaning: "1" adds a quantity and
        /// "3" adds a deposit, while other tags only close the panel.
        /// </summary>
        private void txtNumP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (btnAdd.Tag.ToString() == "1")
                    {
                        if (txtNumP.Text.Trim() == "")
                        {
                            ShowMessge(1, "请正确输入要增加的商品数量！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }
                        // Text that is not a number makes Convert.ToDecimal throw. The catch below
                        // then shows the message, and the panel stays open because the closing
                        // lines are skipped.
                        if (Convert.ToDecimal(txtNumP.Text) <= 0)
                        {
                            ShowMessge(1, "请正确输入要增加的商品数量！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }
                        AddConsum();
                    }
                    else if (btnAdd.Tag.ToString() == "3")
                    {
                        if (txtNumP.Text.Trim() == "")
                        {
                            ShowMessge(1, "请正确输入要押金金额！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }
                        if (Convert.ToDecimal(txtNumP.Text) <= 0)
                        {
                            ShowMessge(1, "请正确输入要押金金额！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }
                        //是否已落单消费，已落单则更改台位信息，否则的话通过单击默认按钮会写台位信息
                        if(gvMain.Rows.Count>0)
                        {
                            sSql = "UPDATE TBTableList SET Deposit=Deposit+" + Convert.ToDecimal(txtNumP.Text).ToString() + " WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                        }
                        else
                        {
                            sSql = "UPDATE TBTableList SET TableState=2,Amount=0,CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Deposit=Deposit+" + Convert.ToDecimal(txtNumP.Text).ToString() + " WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sSql);
                        }
                        // Keeps the on-screen deposit in step with the table, e.g. 100.0 plus 50
                        // shows "150.0".
                        txtYajin.Text = Convert.ToDecimal(Convert.ToDecimal(txtYajin.Text) + Convert.ToDecimal(txtNumP.Text)).ToString("0.0");
                        ShowMessge(1, "押金抵押成功！");
                    }
                    // Reached after either branch succeeds, or for any other btnAdd tag. It closes
                    // the panel and selects the ID text for the next entry.
                    pnlNum.Visible = false;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the memo dialog in mode "0". On OK its result, ParamInfo.ADD_MEMO, is kept in
        /// btnMemo.Tag, which both print paths pass as the memo.
        /// </summary>
        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                using (AddMemoS ms = new AddMemoS("0", "0"))
                if (ms.ShowDialog() == DialogResult.OK)
                {
                    btnMemo.Tag = ParamInfo.ADD_MEMO;
                }
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints every dtConsum row once on one slip titled as the customer's order details. An
        /// empty list prints nothing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtConsum.Rows.Count == 0)
                {
                    return;
                }
                DsReport.AddConsumDataTable dt2 = new DsReport.AddConsumDataTable();
                DataRow drPrint;
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    drPrint = dt2.NewRow();
                    // Plain ordered dishes ("点单") show just their name. Other kinds append their
                    // type in angle brackets, as return slips do.
                    if(dtConsum.Rows[i]["BuyFlagName"].ToString()=="点单")
                    {
                        drPrint["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        drPrint["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<" + dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    drPrint["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + dtConsum.Rows[i]["UnitName"].ToString();
                    drPrint["MSG"] = dtConsum.Rows[i]["Memos"].ToString();
                    dt2.Rows.Add(drPrint);
                }
                // Passes an empty printer name, the same value the return path uses for the "本地打印"
                // setting.
                PrintAddConsmumTag("顾客消费明细 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), "", dt2);
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }        
    }
}
