/*
 * Handles the order grid's context menu and the form's quantity, deposit, memo and print controls
 * for one table's order. Saved dishes (InFlag "0") are returned against the database: check-in and
 * table totals are reduced, consumption rows are flagged, reinserted, cut down or deleted,
 * quantities go to SetStockInfo, and return slips may be printed per consuming place.
 * GetConsumMain and CreateConsumTable then reload dtConsum and it is rebound. Dishes with InFlag
 * "1" are edited only in dtConsum. Every SQL statement is built in the shared field b, and the
 * return path reads gvMain.CurrentRow, so the main grid must have a current row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Data.OleDb;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using Microsoft.Reporting.WinForms;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumA : BaseForm
    {
        /// <summary>
        /// Context-menu action on the selected dish. The row's InFlag picks the path: "0" runs a
        /// database-backed return of ParamInfo.BACK_NUM units after AddMemoS confirms, "1" applies
        /// the clicked item's Tag to the in-memory row. Every path that does not return early ends
        /// by recolouring the grid.
        /// </summary>
        private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // With nothing selected the handler exits before recolouring, so the grid is left
            // exactly as it was.
            if (this.gvConsum.SelectedRows.Count == 0)
            {
                return;
            }
            if (this.gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
            {
                // Setting CurrentCell moves CurrentRow onto the selected row. Everything below
                // reads CurrentRow, so without this the return would act on whichever row last had
                // focus.
                this.gvConsum.CurrentCell = this.gvConsum.SelectedRows[0].Cells["MenuName"];
                // The dialog gets mode "1" and the row's current count. After OK, the quantity to
                // return is read from ParamInfo.BACK_NUM.
                using (AddMemoS frm = new AddMemoS("1", this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The full return path, with money adjustments and return slips, runs when
                    // PRINTNUMTYPE is "0" or the check-in is marked "已结账" (settled). Otherwise the
                    // shorter path in the else branch runs.
                    if (TortaVo.Common.Function.ParamInfo.PRINTNUMTYPE == "0" || gvMain.CurrentRow.Cells["IsSettle"].Value.ToString() == "已结账")
                    {
                        decimal d = this.gf.GetMenuPrice(this.gvConsum.CurrentRow.Cells["MenuID"].Value.ToString());
                        // Example: d = 30, SPrice = 25, BACK_NUM = 2 gives CardDisCount -= 10,
                        // SumShould -= 60, ConsumPrice -= 60 and ReceivedCash -= 50. The
                        // difference d - SPrice is the per-unit discount being taken back.
                        this.b = "UPDATE TBCheckIn SET CardDisCount=CardDisCount-" + Convert.ToDecimal((d - Convert.ToDecimal(this.gvConsum.CurrentRow.Cells["SPrice"].Value.ToString())) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + ",SumShould=SumShould-" + Convert.ToDecimal(d * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + ", ConsumPrice=ConsumPrice-" + Convert.ToDecimal(d * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + ", ReceivedCash=ReceivedCash-" + Convert.ToDecimal(Convert.ToDecimal(this.gvConsum.CurrentRow.Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + " WHERE InputID='" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                        // The same example moves the table's Amount down by 60 and its Deposit up
                        // by 50, the sold-price total.
                        this.b = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(d * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + ",Deposit=Deposit+" + Convert.ToDecimal(Convert.ToDecimal(this.gvConsum.CurrentRow.Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + " WHERE TableID='" + QuoteSqlText(this.txtTable.Text) + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                        
                        // num2 starts at the highest existing order number. Each InsertConsum
                        // below increments it first, so every inserted row gets a new OrderNo.
                        int num2 = this.gf.GetMaxOrderNum(this.gvMain.CurrentRow.Cells["InputID"].Value.ToString());
                        DateTime time = this.gf.GetServerTime();
                        // table has dtConsum's columns and a single string copy of the current
                        // row. That copy is the working set for the per-place loop below.
                        DataTable table = this.dtConsum.Clone();
                        DataRow row = table.NewRow();
                        for (int i = 0; i < this.dtConsum.Columns.Count; i++)
                        {
                            row[i] = this.dtConsum.Rows[this.gvConsum.CurrentRow.Index][i].ToString();
                        }
                        table.Rows.Add(row);
                        decimal d1 = Convert.ToDecimal(ParamInfo.BACK_NUM);
                        decimal d2 = Convert.ToDecimal(this.gvConsum.CurrentRow.Cells["Counts"].Value);
                        // For ClassID "2" the returned dish is handled here directly on dtConsum,
                        // and table is then refilled with the dish's components for stock and
                        // printing.
                        if (this.gvConsum.CurrentRow.Cells["ClassID"].Value.ToString() == "2")
                        {
                            // BuyFlag 12 is written to the original line. The returned quantity is
                            // then inserted as a new line with BuyFlag "2", price d and the -1
                            // argument.
                            this.b = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + this.gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                            num2++;
                            this.dtConsum.Rows[this.gvConsum.CurrentRow.Index]["BuyFlag"] = "2";
                            this.dtConsum.Rows[this.gvConsum.CurrentRow.Index]["SPrice"] = d;
                            this.InsertConsum(this.dtConsum.Rows[this.gvConsum.CurrentRow.Index], this.gvMain.CurrentRow.Cells["InputID"].Value.ToString(), num2, time, -1, "0");

                            // Partial return example: Counts 5 with BACK_NUM 2 inserts a return
                            // line for 2 plus a new BuyFlag "1" line for the remaining 3 with the
                            // 1 argument.
                            if (d2 != d1)
                            {
                                this.dtConsum.Rows[this.gvConsum.CurrentRow.Index]["Counts"] = Convert.ToDecimal(d2 - d1).ToString();
                                this.dtConsum.Rows[this.gvConsum.CurrentRow.Index]["BuyFlag"] = "1";
                                num2++;
                                this.InsertConsum(this.dtConsum.Rows[this.gvConsum.CurrentRow.Index], this.gvMain.CurrentRow.Cells["InputID"].Value.ToString(), num2, time, 1, "0");
                            }
                            // Reads the composition rows of the returned dish from TBMenuCompose,
                            // joined to each component's name, place, stock flag and unit.
                            this.b = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + this.gvConsum.CurrentRow.Cells["MenuID"].Value.ToString();
                            DataTable table2 = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                            for (int j = 0; j < table2.Rows.Count; j++)
                            {
                                row = table.NewRow();
                                row["MenuID"] = table2.Rows[j]["SubMenuID"].ToString();
                                row["MenuName"] = table2.Rows[j]["MenuName"].ToString();
                                row["PlaceID"] = table2.Rows[j]["PlaceID"].ToString();
                                row["IsStock"] = table2.Rows[j]["IsStock"].ToString();
                                row["BuyFlagName"] = "退单";
                                row["Memos"] = this.gvConsum.CurrentRow.Cells["Memos"].Value.ToString();
                                row["UnitName"] = table2.Rows[j]["UnitName"].ToString();
                                row["MenuType"] = "True";
                                row["InFlag"] = this.gvConsum.CurrentRow.Cells["InFlag"].Value.ToString();
                                // Each component's count scales by the returned quantity. For
                                // example, Nums 2 with d1 3 gives 6.
                                row["Counts"] = Convert.ToDecimal(table2.Rows[j]["Nums"].ToString()) * d1;
                                table.Rows.Add(row);
                            }
                            // Drops the copied parent row so only its components remain. Because
                            // they carry MenuType "True", the loop below prints them and passes
                            // them to SetStockInfo without inserting consumption lines again.
                            table.Rows.RemoveAt(0);
                        }
                        {
                            // This unnamed block always runs, for every ClassID, and processes
                            // whatever rows table now holds.
                            DsReport.AddConsumDataTable table4;
                            DsReport.AddConsumDataTable dataTable = new DsReport.AddConsumDataTable();
                            DsReport.AddConsumDataTable table5 = new DsReport.AddConsumDataTable();
                            string printname = "";
                            // Only places flagged IsConsume=1 are visited. Rows of table whose
                            // PlaceID equals none of these are not processed by the loop.
                            this.b = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                            DataTable table3 = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                            for (int k = 0; k < table3.Rows.Count; k++)
                            {
                                dataTable = new DsReport.AddConsumDataTable();
                                // The filter compares the whole PlaceID string, so a row with a
                                // comma-separated PlaceID only matches a place with exactly that
                                // string.
                                DataRow[] rowArray = table.Select("PlaceID='" + table3.Rows[k]["PlaceID"].ToString() + "'");
                                for (int m = 0; m < rowArray.Length; m++)
                                {
                                    // Only the copied single dish has MenuType "False". Components
                                    // added above are "True" and skip the flag-and-insert step.
                                    if (rowArray[m]["MenuType"].ToString().Trim() == "False")
                                    {
                                        d2 = Convert.ToDecimal(rowArray[m]["Counts"].ToString());
                                        d1 = Convert.ToDecimal(ParamInfo.BACK_NUM);
                                        this.b = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + rowArray[m]["OrderNo"].ToString();
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                                        num2++;
                                        rowArray[m]["BuyFlag"] = "2";
                                        rowArray[m]["SPrice"] = d;
                                        this.InsertConsum(rowArray[m], this.gvMain.CurrentRow.Cells["InputID"].Value.ToString(), num2, time, -1, "0");
                                        if (d2 != d1)
                                        {
                                            rowArray[m]["Counts"] = Convert.ToDecimal(d2 - d1).ToString();
                                            rowArray[m]["BuyFlag"] = "1";
                                            num2++;
                                            this.InsertConsum(rowArray[m], this.gvMain.CurrentRow.Cells["InputID"].Value.ToString(), num2, time, 1, "0");
                                            // Resets Counts to the returned quantity so the stock
                                            // call and slip below use 2, not the remainder 3. When
                                            // d2 equals d1 the count already equals BACK_NUM.
                                            rowArray[m]["Counts"] = d1;
                                        }
                                    }
                                    string str2 = "";
                                    // A PlaceID listing several places falls back to
                                    // ParamInfo.PLACE_ID for the stock call. A single place is
                                    // used as written.
                                    if (rowArray[m]["PlaceID"].ToString().IndexOf(',') > -1)
                                    {
                                        str2 = ParamInfo.PLACE_ID;
                                    }
                                    else
                                    {
                                        str2 = rowArray[m]["PlaceID"].ToString();
                                    }
                                    // The row's IsStock value picks the fourth argument of
                                    // SetStockInfo: 1 for "1", otherwise 0. The quantity and -1
                                    // are the same in both calls.
                                    if (rowArray[m]["IsStock"].ToString() == "1")
                                    {
                                        this.SetStockInfo(rowArray[m]["MenuID"].ToString(), Convert.ToDecimal(rowArray[m]["Counts"].ToString()), -1, 1, str2);
                                    }
                                    else
                                    {
                                        this.SetStockInfo(rowArray[m]["MenuID"].ToString(), Convert.ToDecimal(rowArray[m]["Counts"].ToString()), -1, 0, str2);
                                    }
                                    row = dataTable.NewRow();
                                    row["NM"] = rowArray[m]["MenuName"].ToString() + "<退单>";
                                    // The quantity is printed with no decimals, followed by "/"
                                    // and the unit name, for example "2/" plus the unit.
                                    row["NUM"] = Convert.ToDecimal(rowArray[m]["Counts"].ToString()).ToString("0") + "/" + rowArray[m]["UnitName"].ToString();
                                    row["MSG"] = rowArray[m]["Memos"].ToString();
                                    dataTable.Rows.Add(row);
                                }
                                // A slip is only considered when this place had at least one row.
                                if (rowArray.Length > 0)
                                {
                                    // Printer choice: comma-separated place → ""; empty or "不打印" →
                                    // "不打印", which suppresses printing; "本地打印" → ""; anything else
                                    // is used as the printer name.
                                    if (table3.Rows[k]["PlaceID"].ToString().IndexOf(',') > -1)
                                    {
                                        printname = "";
                                    }
                                    else
                                    {
                                        if (table3.Rows[k]["Print0"].ToString().Trim() == "")
                                        {
                                            printname = "不打印";
                                        }
                                        else if (table3.Rows[k]["Print0"].ToString().Trim() == "不打印")
                                        {
                                            printname = "不打印";
                                        }
                                        else if (table3.Rows[k]["Print0"].ToString().Trim() == "本地打印")
                                        {
                                            printname = "";
                                        }
                                        else
                                        {
                                            printname = table3.Rows[k]["Print0"].ToString().Trim();
                                        }
                                    }
                                    if (printname != "不打印")
                                    {
                                        // PRINTTYPE1 "0" prints one slip listing all of this
                                        // place's rows PRINTPAGE1 times.
                                        if (TortaVo.Common.Function.ParamInfo.PRINTTYPE1 == "0")
                                        {
                                            for (int n = 0; n < Convert.ToInt32(TortaVo.Common.Function.ParamInfo.PRINTPAGE1); n++)
                                            {
                                                this.PrintAddConsmumTag("退菜单 (" + this.txtTable.Text.Trim() + ")", this.cmbType.Text, this.btnMemo.Tag.ToString(), printname, dataTable);
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise each row gets its own one-row table. For
                                            // example, 3 dishes with PRINTPAGE1 = 2 print 6 slips.
                                            for (int num7 = 0; num7 < dataTable.Rows.Count; num7++)
                                            {
                                                table4 = new DsReport.AddConsumDataTable();
                                                DataRow row2 = table4.NewRow();
                                                for (int num8 = 0; num8 < dataTable.Columns.Count; num8++)
                                                {
                                                    row2[num8] = dataTable.Rows[num7][num8];
                                                }
                                                table4.Rows.Add(row2);
                                                for (int num9 = 0; num9 < Convert.ToInt32(TortaVo.Common.Function.ParamInfo.PRINTPAGE1); num9++)
                                                {
                                                    this.PrintAddConsmumTag("退菜单 (" + this.txtTable.Text.Trim() + ")", this.cmbType.Text, this.btnMemo.Tag.ToString(), printname, table4);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        int rowIndex;

                        // Short return path: it changes stock, TBConsumList and ConsumPrice only.
                        // It prints nothing and leaves TBTableList and the other TBCheckIn totals
                        // alone.
                        this.b = "SELECT A.MenuID MenuID,A.Counts Counts,A.MenuType MenuType,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBConsumList A LEFT JOIN TBMenuList AS B ON A.MenuID = B.MenuID LEFT JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.InputID='" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND A.OrderNo=" + this.gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                        DataTable table8 = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                        // If the line is no longer in TBConsumList, the handler exits without
                        // reloading or recolouring.
                        if (table8.Rows.Count == 0)
                        {
                            return;
                        }
                        // For a composite dish, each component is passed to SetStockInfo with Nums
                        // × BACK_NUM. A plain dish is passed with BACK_NUM itself.
                        if (table8.Rows[0]["MenuType"].ToString() == "True")
                        {
                            this.b = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + table8.Rows[0]["MenuID"].ToString();
                            DataTable table9 = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                            for (rowIndex = 0; rowIndex < table9.Rows.Count; rowIndex++)
                            {
                                string str3 = "";
                                // As in the full path, several comma-separated places resolve to
                                // ParamInfo.PLACE_ID, and a single one is taken as is.
                                if (table9.Rows[rowIndex]["PlaceID"].ToString().Split(new char[] { ',' }).Length > 1)
                                {
                                    str3 = ParamInfo.PLACE_ID;
                                }
                                else
                                {
                                    str3 = table9.Rows[rowIndex]["PlaceID"].ToString().Split(new char[] { ',' })[0];
                                }
                                if (table9.Rows[rowIndex]["IsStock"].ToString() == "1")
                                {
                                    this.SetStockInfo(table9.Rows[rowIndex]["SubMenuID"].ToString(), Convert.ToDecimal(table9.Rows[rowIndex]["Nums"].ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 1, str3);
                                }
                                else
                                {
                                    this.SetStockInfo(table9.Rows[rowIndex]["SubMenuID"].ToString(), Convert.ToDecimal(table9.Rows[rowIndex]["Nums"].ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 0, str3);
                                }
                            }
                        }
                        else
                        {
                            string str4 = "";
                            if (table8.Rows[0]["placeID"].ToString().Split(new char[] { ',' }).Length > 1)
                            {
                                str4 = ParamInfo.PLACE_ID;
                            }
                            else
                            {
                                str4 = table8.Rows[0]["placeID"].ToString().Split(new char[] { ',' })[0];
                            }
                            if (table8.Rows[0]["IsStock"].ToString() == "1")
                            {
                                this.SetStockInfo(table8.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 1, str4);
                            }
                            else
                            {
                                this.SetStockInfo(table8.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(ParamInfo.BACK_NUM), -1, 0, str4);
                            }
                        }
                        // Returning the whole count deletes the line. Otherwise Counts is reduced:
                        // for example, 5 with BACK_NUM 2 leaves 3.
                        if (Convert.ToDecimal(ParamInfo.BACK_NUM.Trim()) == Convert.ToDecimal(this.gvConsum.CurrentRow.Cells["Counts"].Value.ToString().Trim()))
                        {
                            this.b = "DELETE FROM TBConsumList WHERE InputID='" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + this.gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                        }
                        else
                        {
                            // The decrement is formatted with the invariant culture, so the number
                            // is written with a '.' decimal separator whatever the machine's
                            // culture.
                            this.b = "UPDATE TBConsumList SET Counts=Counts-" + Convert.ToDecimal(ParamInfo.BACK_NUM.Trim()).ToString(CultureInfo.InvariantCulture) + " WHERE InputID='" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "' AND OrderNo=" + this.gvConsum.CurrentRow.Cells["OrderNo"].Value.ToString();
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                        }
                        // ConsumPrice drops by the sold price times the quantity. For example,
                        // SPrice 25 × 2 gives 50.
                        this.b = "UPDATE TBCheckIn SET ConsumPrice=ConsumPrice-" + Convert.ToDecimal(Convert.ToDecimal(this.gvConsum.CurrentRow.Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString() + " WHERE InputID='" + this.gvMain.CurrentRow.Cells["InputID"].Value.ToString() + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                    }
                    // Both return paths end here. The order data is reloaded from the database and
                    // rebound so the grid shows the new rows and order numbers.
                    this.GetConsumMain();
                    this.CreateConsumTable();
                    this.gvConsum.DataSource = this.dtConsum;
                }
            }
            else if (this.gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
            {
                // InFlag "1" rows are edited only in dtConsum. The clicked item's Tag picks the
                // action: "1" removes, "2" gives free, "3" marks takeaway.
                if (e.ClickedItem.Tag.ToString() == "1")
                {
                    if (this.ShowMessge(1, "您确定要删除此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.dtConsum.Rows.RemoveAt(this.gvConsum.SelectedRows[0].Index);
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "2")
                {
                    // A dish already marked "赠送" (free) is left unchanged, and the early return
                    // also skips recolouring. On confirmation it gets BuyFlag "3" and Price "0".
                    if (this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                    {
                        return;
                    }
                    if (this.ShowMessge(1, "您确定要赠送此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠送";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "3")
                {
                    // Marking as takeaway (BuyFlag "6") happens without a confirmation prompt. A
                    // dish already marked that way is skipped.
                    if (this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "外卖")
                    {
                        return;
                    }
                    this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "6";
                    this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "外卖";
                }
            }
            // Colours assume grid row i shows dtConsum row i. BuyFlag 1 or 5 is black, 3 or 6 is
            // blue, and any other flag, such as a returned "2", is red.
            for (int i = 0; i < this.dtConsum.Rows.Count; i++)
            {
                if ((this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1") || (this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5"))
                {
                    this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
                else if ((this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3") || (this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "6"))
                {
                    this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
        }

        private void gvConsum_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Selects the row under the pointer when its context menu opens, so SelectedRows[0] in
            // cMenu_ItemClicked is the row that was right-clicked.
            this.gvConsum.Rows[e.RowIndex].Selected = true;
        }

        private void gvConsum_MouseMove(object sender, MouseEventArgs e)
        {
            // Movement over the grid outside a cell resets cMenuFlag to 0, and CellMouseMove sets
            // it back to 1.
            this.cMenuFlag = 0;
        }

        private void gvConsum_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.cMenuFlag = 1;
        }

        private void gvConsum_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A press on the column-header row (RowIndex -1) resets cMenuFlag to 0.
            if (e.RowIndex == -1)
            {
                this.cMenuFlag = 0;
            }
        }

        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking elsewhere hides the number panel without applying it and returns focus to
            // the code box.
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        private void gvList_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        private void groupBox1_Click(object sender, EventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        /// <summary>
        /// Enter in the number box applies its value according to btnAdd.Tag: "1" adds a dish
        /// quantity, "3" adds a deposit. Any other tag just closes the panel.
        /// </summary>
        private void txtNumP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (this.btnAdd.Tag.ToString() == "1")
                    {
                        // Empty or non-positive input keeps the panel open with the text selected.
                        // Text that is not a number throws in Convert.ToDecimal and is shown by
                        // the catch below.
                        if (this.txtNumP.Text.Trim() == "")
                        {
                            this.ShowMessge(1, "请正确输入要增加的商品数量！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }
                        if (Convert.ToDecimal(this.txtNumP.Text) <= new decimal(0))
                        {
                            this.ShowMessge(1, "请正确输入要增加的商品数量！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }
                        this.AddConsum();
                    }
                    else if (this.btnAdd.Tag.ToString() == "3")
                    {
                        if (this.txtNumP.Text.Trim() == "")
                        {
                            this.ShowMessge(1, "请正确输入要押金金额！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }
                        if (Convert.ToDecimal(this.txtNumP.Text) <= new decimal(0))
                        {
                            this.ShowMessge(1, "请正确输入要押金金额！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }

                        // The amount is formatted with the invariant culture so the SQL number
                        // uses '.' as its decimal separator.
                        string depositAmount = Convert.ToDecimal(this.txtNumP.Text).ToString(CultureInfo.InvariantCulture);
                        // With no check-in rows in gvMain, the table is also set to TableState 2,
                        // Amount 0 and a local-clock CheckInTime before the deposit is added.
                        if (this.gvMain.Rows.Count > 0)
                        {
                            this.b = "UPDATE TBTableList SET Deposit=Deposit+" + depositAmount + " WHERE TableID='" + QuoteSqlText(this.txtTable.Text) + "'";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                        }
                        else
                        {
                            this.b = "UPDATE TBTableList SET TableState=2,Amount=0,CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Deposit=Deposit+" + depositAmount + " WHERE TableID='" + QuoteSqlText(this.txtTable.Text) + "'";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                        }
                        // The displayed deposit is the old value plus the new one, shown to one
                        // decimal. For example, 100 plus 50 gives "150.0".
                        this.txtYajin.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtYajin.Text) + Convert.ToDecimal(this.txtNumP.Text)).ToString("0.0");
                        this.ShowMessge(1, "押金抵押成功！");
                    }
                    // Reached only after a valid entry or an unrecognised tag. Validation failures
                    // return earlier and leave the panel open.
                    this.pnlNum.Visible = false;
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode "0" opens the memo dialog independently of any dish. On OK the resulting
                // ParamInfo.ADD_MEMO is stored in btnMemo.Tag, which both print paths pass to
                // PrintAddConsmumTag.
                using (AddMemoS frm = new AddMemoS("0", "0"))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.btnMemo.Tag = TortaVo.Common.Function.ParamInfo.ADD_MEMO;
                }
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty order prints nothing.
                if (this.dtConsum.Rows.Count == 0)
                {
                    return;
                }
                DsReport.AddConsumDataTable reportDataTable = new DsReport.AddConsumDataTable();
                for (int i = 0; i < this.dtConsum.Rows.Count; i++)
                {
                    DataRow row = reportDataTable.NewRow();
                    // Ordinary orders ("点单") print the bare dish name. Any other state is appended
                    // in angle brackets, for example name plus "<赠送>".
                    if (this.dtConsum.Rows[i]["BuyFlagName"].ToString() == "点单")
                    {
                        row["NM"] = this.dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        row["NM"] = this.dtConsum.Rows[i]["MenuName"].ToString() + "<" + this.dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    row["NUM"] = Convert.ToDecimal(this.dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + this.dtConsum.Rows[i]["UnitName"].ToString();
                    row["MSG"] = this.dtConsum.Rows[i]["Memos"].ToString();
                    reportDataTable.Rows.Add(row);
                }
                // Prints one summary slip titled with the table number, with an empty type and an
                // empty printer name. An empty name is what "本地打印" maps to in the return path.
                this.PrintAddConsmumTag("顾客消费明细 (" + this.txtTable.Text.Trim() + ")", "", this.btnMemo.Tag.ToString(), "", reportDataTable);
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Turns null into "" and doubles every apostrophe so the text fits inside a single-quoted
        /// SQL literal. For example, a'b becomes a''b.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
    }
}
