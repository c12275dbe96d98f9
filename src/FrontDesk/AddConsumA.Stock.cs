/*
 * Saves an order's dishes into TBConsumList, deducts their stock from TBPlaceGoods and prints a
 * pick-up slip for them; the same partial form also handles hotkeys, a deposit button and
 * print-data building. InsertNewMenu1 works on a copy of the form's dtConsum: each composed dish
 * (ClassID=2, InFlag=1) is inserted through InsertConsum, replaced by its sub-dishes with
 * multiplied counts, and removed. Every remaining row with MenuType "False" is then inserted,
 * every row goes through SetStockInfo and gets a print line. InsertConsum may scale the sale price
 * by the default discount before the insert. The methods share the form's `sql` field, overwriting
 * it before each query, and orderNum is threaded through and returned so numbering continues.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumA : TortaVo.Common.Controls.BaseForm
    {

        //组合菜单2011-12-09
        #region 生成合单菜品信息
        private int InsertNewMenu1(string inputID, int orderNum, DateTime inTime, decimal price)
        {
            // Collects one line per printed dish in the NM, NUM and MSG columns for
            // PrintAddConsmumTag.
            DsReport.AddConsumDataTable dtPrint = new DsReport.AddConsumDataTable();

            try
            {
                DataRow dr1;

                // Working on a copy lets sub-dish rows be added and composed rows removed without
                // changing dtConsum itself.
                DataTable dtClone = dtConsum.Copy();

                // Select returns a fixed array, so removing these rows from dtClone inside the
                // loop does not disturb the iteration.
                DataRow[] drComposes = dtClone.Select("ClassID=2 AND InFlag=1");


                //2014-9-7 修改菜单组成问题
                DataTable dtComposeSub = new DataTable();

                if (drComposes.Length > 0)
                {
                    for (int n = 0; n < drComposes.Length; n++)
                    {
                        // The number is raised before each insert, so a call with orderNum 5 and
                        // two composed dishes writes them as 6 and 7.
                        orderNum++;

                        // BuyFlag "3" is inserted with countFlag 0; any other value uses countFlag
                        // 1.
                        if (drComposes[n]["BuyFlag"].ToString().Trim() == "3")
                        {


                            InsertConsum(drComposes[n], inputID, orderNum, inTime, 0,ParamInfo.ISDIRECTLY);

                        }
                        else
                        {
                            
                            InsertConsum(drComposes[n], inputID, orderNum, inTime, 1,ParamInfo.ISDIRECTLY);
                            
                        }


                        // Each sub-dish of the composed menu comes back with its per-set quantity
                        // Nums plus the name, place, stock flag and unit needed for printing and
                        // stock.
                        sql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=@MenuID";
                        
                        dtComposeSub = SqlHelper.ExecuteTables(CommandType.Text, sql,
                            new SQLiteParameter[] { new SQLiteParameter("@MenuID", drComposes[n]["MenuID"].ToString()) });

                        for (int y = 0; y < dtComposeSub.Rows.Count; y++)
                        {
                            // Sub-dish rows get only the fields that the print and stock steps
                            // read; MenuType "True" keeps them out of TBConsumList in the next
                            // loop, while they are still deducted and printed.
                            dr1 = dtClone.NewRow();
                            //打印时需此数据
                            dr1["MenuID"] = dtComposeSub.Rows[y]["SubMenuID"].ToString();
                            dr1["MenuName"] = dtComposeSub.Rows[y]["MenuName"].ToString();
                            dr1["PlaceID"] = dtComposeSub.Rows[y]["PlaceID"].ToString();
                            dr1["IsStock"] = dtComposeSub.Rows[y]["IsStock"].ToString();
                            dr1["BuyFlagName"] = drComposes[n]["BuyFlagName"].ToString();
                            dr1["BuyFlag"] = drComposes[n]["BuyFlag"].ToString();
                            dr1["Memos"] = drComposes[n]["Memos"].ToString();
                            dr1["UnitName"] = dtComposeSub.Rows[y]["UnitName"].ToString();
                            dr1["MenuType"] = "True";
                            dr1["InFlag"] = drComposes[n]["InFlag"].ToString();
                            // The sub-dish quantity is per set times the number of sets, e.g. Nums
                            // 2 with parent Counts 3 gives 6.
                            dr1["Counts"] = System.Convert.ToDecimal(dtComposeSub.Rows[y]["Nums"].ToString()) * System.Convert.ToDecimal(drComposes[n]["Counts"].ToString());
                            //打印结束

                            dtClone.Rows.Add(dr1);

                        }

                        // The composed row has already been inserted; removing it means only its
                        // sub-dishes are deducted and printed below.
                        dtClone.Rows.Remove(drComposes[n]);
                    }

                }


                // This loop covers the ordinary rows plus every sub-dish row appended above.
                for (int k = 0; k < dtClone.Rows.Count; k++)
                {
                    // Only rows marked "False" are written to TBConsumList here, so the sub-dish
                    // rows built above are skipped.
                    if (dtClone.Rows[k]["MenuType"].ToString().Trim() == "False")
                    {
                        orderNum++;
                        if (dtClone.Rows[k]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(dtClone.Rows[k], inputID, orderNum, inTime, 0,ParamInfo.ISDIRECTLY);

                        }
                        else
                        {
                            InsertConsum(dtClone.Rows[k], inputID, orderNum, inTime, 1,ParamInfo.ISDIRECTLY);
                        }

                    }

                    // IsStock "1" makes SetStockInfo deduct the dish itself as well as its goods;
                    // otherwise only the goods listed for it are touched. The third argument 1 is
                    // the multiplier.
                    if (dtClone.Rows[k]["IsStock"].ToString() == "1")
                    {
                        SetStockInfo(dtClone.Rows[k]["MenuID"].ToString(), System.Convert.ToDecimal(dtClone.Rows[k]["Counts"].ToString()),
                            1, 1, dtClone.Rows[k]["PlaceID"].ToString());
                    }
                    else
                    {
                        SetStockInfo(dtClone.Rows[k]["MenuID"].ToString(), System.Convert.ToDecimal(dtClone.Rows[k]["Counts"].ToString()),
                            1, 0, dtClone.Rows[k]["PlaceID"].ToString());
                    }


                    dr1 = dtPrint.NewRow();
                    // Rows whose BuyFlagName equals "点单" print the plain name; any other flag name
                    // is appended in angle brackets, e.g. a name followed by "<" + flag + ">".
                    if (dtClone.Rows[k]["BuyFlagName"].ToString() == "点单")
                    {
                        dr1["NM"] = dtClone.Rows[k]["MenuName"].ToString();
                    }
                    else
                    {
                        dr1["NM"] = dtClone.Rows[k]["MenuName"].ToString() + "<" + dtClone.Rows[k]["BuyFlagName"].ToString() + ">";

                    }

                    // The count is formatted with no decimals and joined to the unit, so a count
                    // of 6 prints as "6/" followed by the unit name.
                    dr1["NUM"] = System.Convert.ToDecimal(dtClone.Rows[k]["Counts"].ToString()).ToString("0") + "/" + dtClone.Rows[k]["UnitName"].ToString();
                    dr1["MSG"] = dtClone.Rows[k]["Memos"].ToString();
                    dtPrint.Rows.Add(dr1);

                }


                // PRINTNUMTYPE "0" titles the slip with the table text; any other value uses
                // inputID from its ninth character on, so inputID must be at least eight
                // characters long there.
                if (ParamInfo.PRINTNUMTYPE == "0")
                {
                    // The total is shown with one decimal, e.g. 128 prints as "128.0";
                    // cmbType.Text and btnMemo.Tag are passed along, so btnMemo.Tag must be
                    // non-null.
                    PrintAddConsmumTag("领菜单 (" + txtTable.Text.Trim() + ")\r\n消费总额：" + price.ToString("0.0"), cmbType.Text,
btnMemo.Tag.ToString(), "", dtPrint);
                }
                else
                {
                    PrintAddConsmumTag("领菜单 (" + inputID.Substring(8) + ")\r\n消费总额：" + price.ToString("0.0"), cmbType.Text,
                        btnMemo.Tag.ToString(), "", dtPrint);
                }

                // The last number used is returned so the caller can keep numbering further rows.
                return orderNum;
            }
            catch (Exception e)
            {

                // Errors are passed on to the caller; inserts and stock updates already run before
                // the failure have been issued.
                throw e;
            }

        }

        //保存消费清单
        private void InsertConsum(DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag,string isDicount)
        {
            try
            {
                // Twenty-one parameters, one for each column named in the INSERT below, in the
                // same order.
                SQLiteParameter[] para = new SQLiteParameter[21];
                para[0] = new SQLiteParameter("@InputID", inputID);
                para[1] = new SQLiteParameter("@OrderNo", orderNum);
                para[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());

                // A rate of 1 keeps the sale price unchanged unless a discount below applies.
                decimal rate=1;

                // The lookup runs only when the flag equals "0"; InsertNewMenu1 passes
                // ParamInfo.ISDIRECTLY here.
                if (isDicount == "0")
                {
                    // Only the first active default discount type is used; if there is none the
                    // rate stays 1.
                    sql = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                    DataTable dtTetail = SqlHelper.ExecuteTables(CommandType.Text, sql);

                    if (dtTetail.Rows.Count > 0)
                    {
                        // DiscountFlag "0" applies the class rate unconditionally, "1" only on
                        // enabled weekdays, and any other value only within a month range.
                        if (dtTetail.Rows[0]["DiscountFlag"].ToString() == "0")
                        {
                            sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=@DiscountID" +
                                 " AND ClassID=@ClassID";
                            DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@DiscountID", dtTetail.Rows[0]["DiscountID"].ToString()),
                                new SQLiteParameter("@ClassID", dr["ClassID"].ToString()) });

                            // A discount type with no range row for this dish's ClassID leaves the
                            // rate at 1.
                            if (dtClass.Rows.Count > 0)
                            {
                                rate = System.Convert.ToDecimal(dtClass.Rows[0]["DiscountValue"]);
                            }
                        }
                        else if (dtTetail.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            // The weekday column is picked by DayOfWeek.ToString(), which gives
                            // English day names, so the discount table needs a column with that
                            // name holding "1" for enabled days.
                            if (dtTetail.Rows[0][System.DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                            {
                                sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=@DiscountID" +
                                    " AND ClassID=@ClassID";
                                DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] {
                                    new SQLiteParameter("@DiscountID", dtTetail.Rows[0]["DiscountID"].ToString()),
                                    new SQLiteParameter("@ClassID", dr["ClassID"].ToString()) });

                                if (dtClass.Rows.Count > 0)
                                {
                                    rate = System.Convert.ToDecimal(dtClass.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                        else
                        {
                            // StrDate and EndDate are compared as integers against the current
                            // two-digit year followed by the two-digit month, both bounds
                            // inclusive.
                            if (System.Convert.ToInt32(dtTetail.Rows[0]["StrDate"]) <= System.Convert.ToInt32(DateTime.Now.ToString("yyMM")) &&
                                System.Convert.ToInt32(dtTetail.Rows[0]["EndDate"]) >= System.Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                            {
                                sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=@DiscountID" +
                                        " AND ClassID=@ClassID";
                                DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] {
                                    new SQLiteParameter("@DiscountID", dtTetail.Rows[0]["DiscountID"].ToString()),
                                    new SQLiteParameter("@ClassID", dr["ClassID"].ToString()) });

                                if (dtClass.Rows.Count > 0)
                                {
                                    rate = System.Convert.ToDecimal(dtClass.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                    }
                }

                // Only the sale price is scaled, e.g. 30 with rate 0.8 is stored as 24; CPrice,
                // MPrice and Rate are copied unchanged.
                para[3] = new SQLiteParameter("@SPrice", System.Convert.ToDecimal(dr["SPrice"].ToString())*rate);

                para[4] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                para[5] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                para[6] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                para[7] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                para[8] = new SQLiteParameter("@BuyFlag", dr["BuyFlag"].ToString());
                para[9] = new SQLiteParameter("@TargetID", dr["TargetID"].ToString());
                // BuyType comes from the form's current combo selection, not from the row.
                para[10] = new SQLiteParameter("@BuyType", cmbType.SelectedValue.ToString());
                para[11] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                para[12] = new SQLiteParameter("@CountFlag", countFlag);

                // State names map to codes 1 to 4; any other text, including empty, is stored as
                // "1".
                if (dr["States"].ToString() == "已点")
                {
                    para[13] = new SQLiteParameter("@States", "1");
                }
                else if (dr["States"].ToString() == "入厨")
                {
                    para[13] = new SQLiteParameter("@States", "2");
                }
                else if (dr["States"].ToString() == "出品")
                {
                    para[13] = new SQLiteParameter("@States", "3");
                }
                else if (dr["States"].ToString() == "上菜")
                {
                    para[13] = new SQLiteParameter("@States", "4");
                }
                else
                {
                    para[13] = new SQLiteParameter("@States", "1");
                }

                para[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                // TerminalID is always written as "0" by this method.
                para[15] = new SQLiteParameter("@TerminalID", "0");
                para[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());


                // PlaceID can hold a comma-separated list; with more than one entry the configured
                // ParamInfo.PLACE_ID is used, otherwise the single value (empty if the row had
                // none).
                string[] sp = dr["PlaceID"].ToString().Split(new char[] { ',' });

                if (sp.Length > 1)
                {
                    para[17] = new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    para[17] = new SQLiteParameter("@PlaceID", sp[0]);
                }


                para[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                para[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                para[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());



                // The column list and the VALUES list must stay in the same order as each other;
                // the parameters are matched by name.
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


                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, para);

            }
            catch (Exception e)
            {

                // Any failure in the discount lookup or the insert goes back to InsertNewMenu1,
                // which also passes it on.
                throw e;
            }
        }



        //设置存货信息
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock, string placeId)
        {
            try
            {
                SQLiteParameter[] para;

                // The dish's own stock is reduced only when isStock is 1; its goods are processed
                // either way.
                if (isStock == 1)
                {
                    para = new SQLiteParameter[3];

                    para[0] = new SQLiteParameter("@PlaceID", placeId);
                    para[1] = new SQLiteParameter("@MenuID", menuID);
                    // The amount is count times flag, formatted to two decimals, e.g. 6 and 1 give
                    // "6.00"; since the SQL subtracts, a negative flag would add stock back.
                    para[2] = new SQLiteParameter("@Stock", System.Convert.ToDecimal(count * flag).ToString("0.00"));

                    //先更新存货数量
                    sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    // If TBPlaceGoods has no row for this place and dish, the update changes
                    // nothing.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, para);
                }

                //如果是组合创，要处理组合单品
                sql = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock," +
                        "(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID " +
                        "FROM TBMenuGoods WHERE MenuID=@MenuID";
                // Goods linked in TBMenuGoods are read for every call, with their own stock flag
                // and place taken from TBMenuList.
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql,
                    new SQLiteParameter[] { new SQLiteParameter("@MenuID", menuID) });

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Goods not marked IsStock "1" are skipped.
                    if (dt.Rows[j]["IsStock"].ToString() == "1")
                    {
                        string[] sp = dt.Rows[j]["PlaceID"].ToString().Split(new char[] { ',' });

                        // Same place rule as InsertConsum; the placeId argument is overwritten
                        // here, which is fine because the dish's own update has already run.
                        if (sp.Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = sp[0];
                        }

                        para = new SQLiteParameter[3];

                        para[0] = new SQLiteParameter("@PlaceID", placeId);
                        para[1] = new SQLiteParameter("@MenuID", dt.Rows[j]["GoodsID"].ToString());
                        // Each good's deduction is its per-dish quantity times count times flag,
                        // e.g. Nums 0.25 for 6 dishes gives "1.50".
                        para[2] = new SQLiteParameter("@Stock", System.Convert.ToDecimal(System.Convert.ToDecimal(dt.Rows[j]["Nums"].ToString()) * count * flag).ToString("0.00"));

                        //先更新存货数量
                        sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";

                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, para);
                    }
                }

            }
            catch (Exception exc)
            {
                // Errors are shown and swallowed here, unlike InsertConsum, so InsertNewMenu1
                // continues with the next row after a stock failure.
                MessageBox.Show(exc.Message);
            }
        }
        #endregion


        #region //TreeView控件事件
        private void tvClass_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        #endregion
        #region//按钮事件
        /// <summary>
        /// Opens the number panel as an amount entry starting at 0; btnAdd.Tag "3" records the mode
        /// the panel was opened in.
        /// </summary>
        private void btnDeposit_Click(object sender, System.EventArgs e)
        {

            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "金额";
            txtNumP.Text = "0";
            btnAdd.Tag = "3";
            txtNumP.Focus();
            // Selecting the whole text lets the first keystroke replace the starting 0.
            txtNumP.Select(0, txtNumP.Text.Length);
        

        }
        #endregion











        #region 窗体功能快捷键
        /// <summary>
        /// Handles message code 786, using WParam to pick a shortcut action; other codes fall
        /// through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int i = m.Msg;
            if (i == 786)
            {
                i = m.WParam.ToInt32();
                switch (i)
                {
                    // WParam 200 moves the cursor to the dish ID box with its text selected for
                    // overwriting.
                    case 200:  //正常点单键
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        break;
                    case 300://加量
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        //当前选中菜品加量
                        
                        break;
                    // WParam 500 runs CheckAddConsum directly.
                    case 500:
                        CheckAddConsum();
                        break;                
                    // WParam 800 only selects the save button; it does not click it.
                    case 800://保存
                        btnAddConsum.Select();
                        break;
                    default:
                        break;

                }
            }

            // The base call runs for every message, including handled ones, so normal window
            // processing is kept.
            base.WndProc(ref m);

        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        //打印数据
        private DataTable LoadSalesData(int flag)
        {
            // Builds the same NM, NUM and MSG print lines as InsertNewMenu1 but without touching
            // the database.
            DsReport.AddConsumDataTable dtPrint = new DsReport.AddConsumDataTable();

            DataRow dr1;

            // Flag 0 prints every row of dtConsum, flag 1 only the selected grid row, and any
            // other flag returns an empty table.
            if (flag == 0)
            {
                for (int k = 0; k < dtConsum.Rows.Count; k++)
                {
                    dr1 = dtPrint.NewRow();
                    if (dtConsum.Rows[k]["BuyFlagName"].ToString().Trim() == "点单")
                    {
                        dr1["NM"] = dtConsum.Rows[k]["MenuName"].ToString();
                    }
                    else
                    {
                        dr1["NM"] = dtConsum.Rows[k]["MenuName"].ToString() + "<" + dtConsum.Rows[k]["BuyFlagName"].ToString() + ">";

                    }

                    dr1["NUM"] = System.Convert.ToDecimal(dtConsum.Rows[k]["Counts"].ToString()).ToString("0") + "/" + dtConsum.Rows[k]["UnitName"].ToString();
                    dr1["MSG"] = dtConsum.Rows[k]["Memos"].ToString();
                    dtPrint.Rows.Add(dr1);
                }
            }
            else if (flag == 1)
            {
                // With nothing selected the user is told and an empty table is returned.
                if (gvConsum.SelectedRows.Count == 0)
                {
                    ShowMessge(1, "请选择要打印的菜品信息");
                    return dtPrint;
                }

                dr1 = dtPrint.NewRow();
                // Only SelectedRows[0] is used, so with several rows selected just one line is
                // produced.
                if (gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString().Trim() == "点单")
                {
                    dr1["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString();
                }
                else
                {
                    dr1["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString() + "<" + gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() + ">";

                }

                dr1["NUM"] = System.Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()).ToString("0") + "/" + gvConsum.SelectedRows[0].Cells["UnitName"].Value.ToString();
                dr1["MSG"] = gvConsum.SelectedRows[0].Cells["Memos"].Value.ToString();
                dtPrint.Rows.Add(dr1);

            }
            return dtPrint;
        }



    }
}
