/*
 * Item-writing and stock helpers for the ordering form, plus a few UI handlers. InsertNewMenu1
 * writes dtConsum to TBConsumList, replacing set meals with their components, and returns the last
 * order number. It uses InsertConsum to write one item row, applying the default discount on
 * request, and SetStockInfo to subtract sold quantities of the item and its raw materials from
 * TBPlaceGoods. WndProc moves focus or triggers CheckAddConsum according to a message number, and
 * LoadSalesData builds report rows from dtConsum or the selected grid row. Each helper overwrites
 * the form-level sql field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : TortaVo.Common.Controls.BaseForm
    {
        #region 插入消费记录
        /// <summary>
        /// 插入单个菜品信息,如果是套餐则需要插入下属菜品
        /// </summary>
        /// <param name="inputID">消费单ID</param>
        /// <param name="orderNum">当前序号</param>
        /// <param name="inTime">点单时间</param>
        /// <returns>返回最后的序号</returns>
        private int InsertNewMenu1(string inputID, int orderNum, DateTime inTime)
        {
            // Any exception is rethrown to the caller, so a failure part-way leaves the earlier
            // inserts and stock changes in place.
            try
            {
                //临时变量
                DataRow dr;
                // Works on a copy so removing set rows and adding component rows does not touch
                // dtConsum.
                DataTable dtCopy = dtConsum.Copy();
                // The set rows are selected once up front, so component rows added below never
                // match this array.
                DataRow[] drArray = dtCopy.Select("ClassID=2 AND InFlag=1");
                DataTable dtCompose = new DataTable();

                //插入套餐及菜品消费记录
                if (drArray.Length > 0)
                {
                    for (int i = 0; i < drArray.Length; i++)
                    {
                        //插入套餐主信息
                        orderNum = orderNum + 1;
                        // BuyFlag 3 is written with countFlag 0; every other flag uses 1.
                        if (drArray[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(drArray[i], inputID, orderNum, inTime, 0, ParamInfo.ISDIRECTLY);
                        }
                        else
                        {
                            InsertConsum(drArray[i], inputID, orderNum, inTime, 1, ParamInfo.ISDIRECTLY);
                        }
                        //插入套餐下属消费记录
                        sql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName ";
                        sql += "FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID ";
                        sql += " WHERE A.MenuID=@MenuID";
                        // Looks up the set's components with the menu ID passed as a parameter.
                        dtCompose = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", drArray[i]["MenuID"].ToString()) });
                        for (int j = 0; j < dtCompose.Rows.Count; j++)
                        {
                            dr = dtCopy.NewRow();
                            dr["MenuID"] = dtCompose.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = dtCompose.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = dtCompose.Rows[j]["PlaceID"].ToString();
                            dr["IsStock"] = dtCompose.Rows[j]["IsStock"].ToString();

                            dr["BuyFlagName"] = drArray[i]["BuyFlagName"].ToString();
                            dr["BuyFlag"] = drArray[i]["BuyFlag"].ToString();
                            dr["Memos"] = drArray[i]["Memos"].ToString();
                            dr["UnitName"] = dtCompose.Rows[j]["UnitName"].ToString();
                            dr["MenuType"] = "True";
                            dr["InFlag"] = drArray[i]["InFlag"].ToString();
                            // Component quantity is per-set Nums times the set's Counts; 0.5 per
                            // set with 4 sets gives 2.
                            dr["Counts"] = Convert.ToDecimal(dtCompose.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drArray[i]["Counts"].ToString());
                            dtCopy.Rows.Add(dr);
                        }
                        // The set row leaves the copy so the loop below neither writes nor
                        // stock-adjusts it as a single item.
                        dtCopy.Rows.Remove(drArray[i]);

                    }
                }

                //插入单个菜品及赠送的菜品记录
                for (int i = 0; i < dtCopy.Rows.Count; i++)
                {
                    // Components carry MenuType True and are skipped here; only single items are
                    // numbered and written, with discount flag 1, which skips the discount lookup.
                    if (dtCopy.Rows[i]["MenuType"].ToString().Trim() == "False")
                    {
                        orderNum = orderNum + 1;
                        if (dtCopy.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(dtCopy.Rows[i], inputID, orderNum, inTime, 0, "1");
                        }
                        else
                        {
                            InsertConsum(dtCopy.Rows[i], inputID, orderNum, inTime, 1, "1");
                        }
                    }
                    // Every row still in the copy, components included, has stock adjusted by its
                    // Counts, with isStock taken from the row.
                    if (dtCopy.Rows[i]["IsStock"].ToString() == "1")
                    {
                        SetStockInfo(dtCopy.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtCopy.Rows[i]["Counts"].ToString()), 1, 1, dtCopy.Rows[i]["PlaceID"].ToString());
                    }
                    else
                    {
                        SetStockInfo(dtCopy.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtCopy.Rows[i]["Counts"].ToString()), 1, 0, dtCopy.Rows[i]["PlaceID"].ToString());
                    }
                }

                // Returns the last number used. Starting at 5 with one set and two single items,
                // the set takes 6, the items take 7 and 8, and 8 is returned.
                return orderNum;
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// 插入消费记录
        /// </summary>
        /// <param name="dr">菜品信息</param>
        /// <param name="inputID">消费单ID</param>
        /// <param name="orderNum">序号</param>
        /// <param name="inTime">点单时间</param>
        /// <param name="countFlag">是否计数</param>
        /// <param name="isDicount">是否打折,0=打折</param>
        private void InsertConsum(DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag, string isDicount)
        {
            // Exceptions are rethrown, so the insert is skipped and the caller's loop stops.
            try
            {
                SQLiteParameter[] Params = new SQLiteParameter[21];

                //获取菜品当前折扣
                decimal discount = 1;

                // The discount is looked up only when isDicount is "0"; otherwise it stays 1. Only
                // the first default discount type (UseYn 0, IsDefault 1) is read.
                if (isDicount == "0")
                {
                    sql = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                    DataTable dtDiscount = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dtDiscount.Rows.Count > 0)
                    {
                        // DiscountFlag 0 always applies the class's DiscountValue, and flag 1
                        // applies it only when the column named after today's DayOfWeek, such as
                        // Monday, holds 1.
                        if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "0")
                        {
                            sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=@DiscountID AND ClassID=@ClassID";
                            DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@DiscountID", dtDiscount.Rows[0]["DiscountID"].ToString()), new SQLiteParameter("@ClassID", dr["ClassID"].ToString()) });
                            if (dt.Rows.Count > 0) { discount = Convert.ToDecimal(dt.Rows[0]["DiscountValue"]); }
                        }
                        else if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            if (dtDiscount.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                            {
                                sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=@DiscountID AND ClassID=@ClassID";
                                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@DiscountID", dtDiscount.Rows[0]["DiscountID"].ToString()), new SQLiteParameter("@ClassID", dr["ClassID"].ToString()) });
                                if (dt.Rows.Count > 0) { discount = Convert.ToDecimal(dt.Rows[0]["DiscountValue"]); }
                            }
                        }
                        else
                        {
                            // Any other flag applies the discount when the current yyMM lies
                            // between StrDate and EndDate inclusive, compared as integers. A
                            // missing class range leaves the discount at 1.
                            if (Convert.ToInt32(dtDiscount.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(dtDiscount.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                            {
                                sql = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=@DiscountID AND ClassID=@ClassID";
                                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@DiscountID", dtDiscount.Rows[0]["DiscountID"].ToString()), new SQLiteParameter("@ClassID", dr["ClassID"].ToString()) });
                                if (dt.Rows.Count > 0) { discount = Convert.ToDecimal(dt.Rows[0]["DiscountValue"]); }
                            }
                        }
                    }
                }

                //插入
                Params[0] = new SQLiteParameter("@InputID", inputID);
                Params[1] = new SQLiteParameter("@OrderNo", orderNum);
                Params[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());
                // Only SPrice is multiplied by the discount; SPrice 20 with DiscountValue 0.8
                // stores 16, while CPrice and MPrice are stored unchanged.
                Params[3] = new SQLiteParameter("@SPrice", Convert.ToDecimal(dr["SPrice"].ToString()) * discount);
                Params[4] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                Params[5] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                Params[6] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                Params[7] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                Params[8] = new SQLiteParameter("@BuyFlag", dr["BuyFlag"].ToString());
                Params[9] = new SQLiteParameter("@TargetID", dr["TargetID"].ToString());
                // BuyType comes from the form's type combo box, so it must have a selected value
                // when this runs.
                Params[10] = new SQLiteParameter("@BuyType", cmbType.SelectedValue.ToString());
                Params[11] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                Params[12] = new SQLiteParameter("@CountFlag", countFlag);
                // The four status texts map to codes 1 to 4 in the order checked; any other text,
                // including empty, is stored as 1.
                if (dr["States"].ToString() == "已点")
                {
                    Params[13] = new SQLiteParameter("@States", "1");
                }
                else if (dr["States"].ToString() == "入厨")
                {
                    Params[13] = new SQLiteParameter("@States", "2");
                }
                else if (dr["States"].ToString() == "出品")
                {
                    Params[13] = new SQLiteParameter("@States", "3");
                }
                else if (dr["States"].ToString() == "上菜")
                {
                    Params[13] = new SQLiteParameter("@States", "4");
                }
                else
                {
                    Params[13] = new SQLiteParameter("@States", "1");
                }
                Params[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                Params[15] = new SQLiteParameter("@TerminalID", "0");
                Params[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());
                // A comma-separated PlaceID with more than one entry falls back to the current
                // place, ParamInfo.PLACE_ID; a single value, even an empty one, is stored as is.
                string[] placeArray = dr["PlaceID"].ToString().Split(',');
                if (placeArray.Length > 1)
                {
                    Params[17] = new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    Params[17] = new SQLiteParameter("@PlaceID", placeArray[0]);
                }
                Params[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                Params[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                Params[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());


                // Column and parameter lists are in the same order as Params and are matched by
                // name.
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
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, Params);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// 重新调整库存,如果是临时菜品进库存
        /// </summary>
        /// <param name="menuID">菜品ID</param>
        /// <param name="count">菜品出品数量</param>
        /// <param name="flag">加减=-1</param>
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock, string placeId)
        {
            // Errors are shown in a message box and swallowed, so callers keep looping over later
            // rows after a failed stock update.
            try
            {
                //调整库存 只针对止和临时菜品
                if (isStock == 1)
                {
                    // For stocked items, subtracts count times flag, rounded to two decimals, from
                    // the stock at placeId. Count 3 with flag 1 subtracts 3.00; a flag of -1 would
                    // add the amount back.
                    SQLiteParameter[] Params1 = new SQLiteParameter[3];
                    Params1[0] = new SQLiteParameter("@PlaceID", placeId);
                    Params1[1] = new SQLiteParameter("@MenuID", menuID);
                    Params1[2] = new SQLiteParameter("@Stock",Convert.ToDecimal(count * flag).ToString("0.00") );
                    sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, Params1);
                }
                //开始扣菜品息肉的原材料库存
                sql = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=@MenuID";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", menuID) });
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["IsStock"].ToString() == "1")
                    {
                        // As in InsertConsum, a multi-place material uses the current place, and a
                        // single place is used directly.
                        string[] arrayPlace = dt.Rows[i]["PlaceID"].ToString().Split(',');
                        if (arrayPlace.Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = arrayPlace[0];
                        }
                        SQLiteParameter[] Params2 = new SQLiteParameter[3];
                        Params2[0] = new SQLiteParameter("@PlaceID", placeId);
                        Params2[1] = new SQLiteParameter("@MenuID", dt.Rows[i]["GoodsID"].ToString());
                        // Material usage is Nums times count times flag; 0.25 per item with 4
                        // items subtracts 1.00.
                        Params2[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));
                        sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, Params2);
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion  
        private void tvClass_AfterExpand(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Opens the numeric panel for entering an amount, starting at 0. The text is selected so
        /// typing replaces it, and btnAdd.Tag is set to 3 for this mode.
        /// </summary>
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "金额";
            txtNumP.Text = "0";
            btnAdd.Tag = "3";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }
        /// <summary>
        /// Only message number 786 is handled here; its WParam selects the action, and unknown
        /// values do nothing. Every message still passes to the base WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            int msg = m.Msg;
            if (msg == 786)
            {
                msg = m.WParam.ToInt32();
                switch (msg)
                {
                    case 200:
                        // Focus moves to the ID box with its text selected, so typing overwrites
                        // it.
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        break;
                    case 300:
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        break;
                    case 500:
                        // The value 500 runs CheckAddConsum directly.
                        CheckAddConsum();
                        break;
                    case 800:
                        btnAddConsum.Select();
                        break;

                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 获取报表用数据
        /// </summary>
        private DataTable LoadSalesData(int flag)
        {

            #region 从Grid取得数据
            //声明数据表格
            DsReport.AddConsumDataTable dataset = new DsReport.AddConsumDataTable();
            // Rows are filled into a typed AddConsum report table, with NM, NUM and MSG columns.
            DataRow dr;
            // Flag 0 takes every dtConsum row, and flag 1 takes the first selected grid row; any
            // other flag returns an empty table.
            if (flag == 0)
            {
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    dr = dataset.NewRow();
                    // The plain order type keeps just the menu name; any other BuyFlagName is
                    // appended in angle brackets.
                    if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "点单")
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<" + dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    // The count is formatted with no decimals before the unit, so 3.00 gives "3/"
                    // followed by the unit name.
                    dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + dtConsum.Rows[i]["UnitName"].ToString();
                    dr["MSG"] = dtConsum.Rows[i]["Memos"].ToString();
                    dataset.Rows.Add(dr);
                }

            }
            else if (flag == 1)
            {
                // With nothing selected, a warning is shown and the empty table is returned.
                if (gvConsum.SelectedRows.Count == 0)
                {
                    ShowMessge(InfoFlag.WARNING, "请选择要打印的菜品信息");
                    return dataset;
                }
                dr = dataset.NewRow();
                if (gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString().Trim() == "点单")
                {
                    dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString();
                }
                else
                {
                    dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString() + "<" + gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() + ">";
                }
                dr["NUM"] = Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()).ToString("0") + "/" + gvConsum.SelectedRows[0].Cells["UnitName"].Value.ToString();
                dr["MSG"] = gvConsum.SelectedRows[0].Cells["Memos"].Value.ToString();
                dataset.Rows.Add(dr);
              
            }
            // Callers get the table even when it has no rows.
            return dataset;
            #endregion
        }
    }
}
