/*
 * Runs the gift-redemption screen: staff look up a member by card number and password, build a
 * list of gift items in the in-memory table dtSet, then save that list as point deductions. The
 * member lookup in btnFind_Click puts the member ID in lbName1.Tag and the card number in
 * txtID.Tag. These two values, together with whether dtSet has rows, decide when btnSave is
 * enabled. Add and remove handlers change quantities and point totals in dtSet. btnSave_Click
 * checks the member's stored balance, inserts one TBCardBusiness row per item with consecutive
 * order numbers, and writes the remaining balance back to TBMenberInfo. It then reloads the
 * history grid gvPoint2.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Data.SQLite;
namespace TortaVo.BackOffice.Menbers
{
    /// <summary>
    /// 物品兑分赠送
    /// </summary>
    public partial class GetPointM : Common.Controls.BaseForm
    {
        private string sql = "";
        #region 构造方法
        public GetPointM()
        {
            InitializeComponent();
        }
        #endregion
        #region 成员变量
        /// <summary>
        /// Items picked for the current redemption; each GoodsID1 has one row, and MinusPoint1
        /// holds that item's unit points times Num1. SetTable creates it and binds it to gvPoint1,
        /// and it is emptied after a successful save.
        /// </summary>
        private DataTable dtSet;
        #endregion


        /// <summary>
        /// 窗体加载系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetPointM_Load(object sender, EventArgs e)
        {
            try
            {
                // The Tag properties start as null, and later handlers call
                // lbName1.Tag.ToString(), so they are set to an empty string here to mean "no
                // member loaded".
                lbName1.Tag = "";
                lbName1.Text = "";
                lbPoint1.Text = "";
                lbState1.Text = "";
                lbType1.Text = "";
                // The goods list is loaded before SetTable, but dtSet must exist before any add or
                // remove handler runs; both calls happen here during Load.
                GetPointGoodsInfo();
                this.SetTable();
                txtID.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 配置DataTable结构
        /// </summary>
        private void SetTable()
        {
            // The columns are created without a DataType, so they default to string; this is why
            // every handler converts Num1 and MinusPoint1 with Convert before doing arithmetic.
            dtSet = new DataTable();

            DataColumn dc = new DataColumn("GoodsID1");
            dtSet.Columns.Add(dc);

            dc = new DataColumn("GoodsName1");
            dtSet.Columns.Add(dc);

            dc = new DataColumn("Num1");
            dtSet.Columns.Add(dc);

            dc = new DataColumn("MinusPoint1");
            dtSet.Columns.Add(dc);

            // gvPoint1's columns match these names through DataPropertyName, so changes to dtSet
            // rows show up in the grid directly.
            gvPoint1.DataSource = dtSet;
        }

        /// <summary>
        /// 获取可兑分物品信息
        /// </summary>
        private void GetPointGoodsInfo()
        {
            try
            {
                // ParamInfo.LANGUAGE_FLAG is appended to pick the GoodsName column variant, and
                // the result is aliased back to GoodsName so the grid column's DataPropertyName
                // still matches.
                sql = "SELECT GoodsID,GoodsName" + ParamInfo.LANGUAGE_FLAG + " GoodsName,MinusPoint,MaxNum FROM TBGetPoint";
                gvPointGoods.DataSource = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);

                // btnAdd stays disabled when TBGetPoint has no rows, so the add button cannot be
                // used with an empty list; the double-click path relies on CurrentRow being null
                // instead.
                if (gvPointGoods.Rows.Count > 0)
                {
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }
            }
            catch
            {
                // The exception is rethrown, so a failed query is reported by the caller's catch
                // in GetPointM_Load.
                throw;
            }
        }
        /// <summary>
        /// 新建可兑分物品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewPoint_Click(object sender, EventArgs e)
        {
            try
            {
                GetPointS fm = new GetPointS();
                if (fm.ShowDialog() == DialogResult.No)
                {

                }
                fm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 添加兑分物品 按钮 离开鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
        }
        /// <summary>
        /// 添加兑分物品 按钮 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            // The button shows btnAdd1 while the pointer is over it and returns to btnAdd0 in
            // btnAdd_MouseLeave; the btnDel and btnFind pairs work the same way.
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd1;
        }
        /// <summary>
        /// 移除兑分物品 按钮 离开鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_MouseLeave(object sender, EventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
        }
        /// <summary>
        /// 移除兑分物品 按钮 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_MouseMove(object sender, MouseEventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel1;
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // No row selected means there is nothing to add.
                if (gvPointGoods.CurrentRow == null)
                {
                    return;
                }
                // Cells are read by the designer column names (GoodsID, GoodsName, MinusPoint,
                // MaxNum); GoodsID is a hidden column but still carries the value.
                string goodsID = gvPointGoods.CurrentRow.Cells["GoodsID"].Value.ToString();
                string goodsName = gvPointGoods.CurrentRow.Cells["GoodsName"].Value.ToString();
                string minusPoint = gvPointGoods.CurrentRow.Cells["MinusPoint"].Value.ToString();
                string maxNum = gvPointGoods.CurrentRow.Cells["MaxNum"].Value.ToString();

                // The item ID is put straight into the filter expression, so each goods ID maps to
                // at most one row in dtSet.
                DataRow[] drs = dtSet.Select("GoodsID1=" + goodsID);
                // An existing row is only incremented while MaxNum is greater than the current
                // count; for example, with MaxNum 3 and Num1 3 the message is shown and nothing
                // changes.
                if (drs.Length > 0)
                {
                    ///判断是否可以累计兑分物品。
                    if (!(Convert.ToInt32(maxNum) > Convert.ToInt32(drs[0]["Num1"].ToString())))
                    {
                        ShowMessge(41, "赠送物品数量不能大于最大赠送数量！");
                        return;
                    }

                    // The total is rebuilt from the unit points times the new count rather than
                    // added to; for example, unit 50 going from 1 to 2 gives 100.
                    drs[0]["Num1"] = Convert.ToInt32(drs[0]["Num1"]) + 1;
                    drs[0]["MinusPoint1"] = Convert.ToDecimal(minusPoint) * Convert.ToInt32(drs[0]["Num1"]);
                }
                else
                {
                    // The first pick of an item stores count 1 and the unit points as the total.
                    DataRow dr = dtSet.NewRow();
                    dr["GoodsID1"] = goodsID;
                    dr["GoodsName1"] = goodsName;
                    dr["Num1"] = 1;
                    dr["MinusPoint1"] = minusPoint;
                    dtSet.Rows.Add(dr);
                }
                gvPoint1.DataSource = dtSet;

                // Save becomes available only after a member has been found, because a redemption
                // needs both a member and at least one item.
                if (lbName1.Tag.ToString().Trim() != "")
                {
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Save is disabled up front and turned back on at the end only if items remain and
                // a member is loaded.
                btnSave.Enabled = false;
                if (gvPoint1.CurrentRow == null)
                {
                    return;
                }
                string goodsID = gvPoint1.CurrentRow.Cells["GoodsID1"].Value.ToString();
                DataRow[] drs = dtSet.Select("GoodsID1=" + goodsID);

                if (drs.Length > 0)
                {
                    // The unit points are recovered by dividing the total by the count; for
                    // example, 150 over 3 gives 50, so Num1 becomes 2 and MinusPoint1 becomes 100.
                    decimal disCount = Convert.ToDecimal(drs[0]["MinusPoint1"]) / Convert.ToInt32(drs[0]["Num1"]);
                    drs[0]["Num1"] = Convert.ToInt32(drs[0]["Num1"]) - 1;
                    drs[0]["MinusPoint1"] = Convert.ToDecimal(drs[0]["MinusPoint1"]) - disCount;

                    // Num1 is a string column, so the decremented integer is stored as text and
                    // compared to "0"; at zero the item row is removed entirely.
                    if (drs[0]["Num1"].ToString() == "0")
                    {
                        dtSet.Rows.Remove(drs[0]);
                    }
                }
                gvPoint1.DataSource = dtSet;

                // When the last item is removed, save stays disabled even if a member is loaded.
                if (dtSet.Rows.Count > 0)
                {
                    if (lbName1.Tag.ToString().Trim() != "")
                    {
                        btnSave.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 双击添加兑分物品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPointGoods_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking an available item does the same thing as btnAdd_Click, including the
            // MaxNum check.
            try
            {
                if (gvPointGoods.CurrentRow == null)
                {
                    return;
                }
                string goodsID = gvPointGoods.CurrentRow.Cells["GoodsID"].Value.ToString();
                string goodsName = gvPointGoods.CurrentRow.Cells["GoodsName"].Value.ToString();
                string minusPoint = gvPointGoods.CurrentRow.Cells["MinusPoint"].Value.ToString();
                string maxNum = gvPointGoods.CurrentRow.Cells["MaxNum"].Value.ToString();

                DataRow[] drs = dtSet.Select("GoodsID1=" + goodsID);
                if (drs.Length > 0)
                {
                    ///判断是否可以累计兑分物品。
                    if (!(Convert.ToInt32(maxNum) > Convert.ToInt32(drs[0]["Num1"].ToString())))
                    {
                        ShowMessge(41, "赠送物品数量不能大于最大赠送数量！");
                        return;
                    }
                    drs[0]["Num1"] = Convert.ToInt32(drs[0]["Num1"]) + 1;
                    drs[0]["MinusPoint1"] = Convert.ToDecimal(minusPoint) * Convert.ToInt32(drs[0]["Num1"]);
                }
                else
                {
                    DataRow dr = dtSet.NewRow();
                    dr["GoodsID1"] = goodsID;
                    dr["GoodsName1"] = goodsName;
                    dr["Num1"] = 1;
                    dr["MinusPoint1"] = minusPoint;
                    dtSet.Rows.Add(dr);
                }
                gvPoint1.DataSource = dtSet;

                if (lbName1.Tag.ToString().Trim() != "")
                {
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 双击删除选择的兑分物品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPoint1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Double-clicking a picked item does the same thing as btnDel_Click: it removes
                // one unit and drops the row at zero.
                btnSave.Enabled = false;
                if (gvPoint1.CurrentRow == null)
                {
                    return;
                }
                string goodsID = gvPoint1.CurrentRow.Cells["GoodsID1"].Value.ToString();
                DataRow[] drs = dtSet.Select("GoodsID1=" + goodsID);

                if (drs.Length > 0)
                {
                    decimal minus = Convert.ToDecimal(drs[0]["MinusPoint1"]) / Convert.ToInt32(drs[0]["Num1"]);
                    drs[0]["Num1"] = Convert.ToInt32(drs[0]["Num1"]) - 1;
                    drs[0]["MinusPoint1"] = Convert.ToDecimal(drs[0]["MinusPoint1"]) - minus;

                    if (drs[0]["Num1"].ToString() == "0")
                    {
                        dtSet.Rows.Remove(drs[0]);
                    }
                }
                gvPoint1.DataSource = dtSet;

                if (dtSet.Rows.Count > 0)
                {
                    if (lbName1.Tag.ToString().Trim() != "")
                    {
                        btnSave.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string orderID = "";
            try
            {
                // An empty Tag means no member was found, or btnFind_Click cleared it for a
                // stopped card.
                if (lbName1.Tag.ToString().Trim() == "")
                {
                    ShowMessge(42, "请选择要赠送物品的会员信息！");
                    txtID.Focus();
                    return;
                }
                if (dtSet.Rows.Count == 0)
                {
                    ShowMessge(43, "未发现已选赠送物品信息！");
                    return;
                }

                SQLiteParameter[] param;
                DataTable dt;

                decimal amount = 0;
                decimal point = 0;

                // The balance is read again from the database instead of from lbPoint1, so the
                // check uses the stored Point value; if no row matches, amount and point stay 0.
                sql = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + lbName1.Tag.ToString() + "'";
                dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dt.Rows.Count > 0)
                {
                    amount = Convert.ToDecimal(dt.Rows[0]["Amount"].ToString());
                    point = Convert.ToDecimal(dt.Rows[0]["Point"].ToString());
                }

                // The check is on the sum of all picked items; for example, totals of 100 and 50
                // make 150, which is refused when the member holds 120.
                decimal countPoint = 0;
                for (int i = 0; i < dtSet.Rows.Count; i++)
                {
                    countPoint += Convert.ToDecimal(dtSet.Rows[i]["MinusPoint1"].ToString());
                }
                if (countPoint > point)
                {
                    ShowMessge(44, "因当前会员卡的积分不够，不能进行赠送商品！");
                    return;
                }



                // Only the first TBSystemConfig row is used; its ShopID becomes the order-number
                // prefix.
                sql = "SELECT ShopID,ShopName FROM TBSystemConfig";
                dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                string shopID = dt.Rows[0]["ShopID"].ToString();
                string shopName = dt.Rows[0]["ShopName"].ToString();

                // Order numbers are shopID followed by yyyyMM and then a four-digit sequence, and
                // this query takes the highest one this member already has for that shop prefix
                // and month.
                sql = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString() + "' AND SUBSTR(OrderID,1,3)='" + shopID + "' AND SUBSTR(OrderID,4,6)='" + System.DateTime.Now.ToString("yyyyMM") + "'";
                orderID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();

                // An empty result starts the month's sequence at 0001.
                if (orderID.Trim() == "")
                {
                    orderID = shopID + System.DateTime.Now.ToString("yyyyMM") + "0001";
                }
                else
                {
                    // Substring(9) skips the three-character shop prefix and the six-character
                    // month, so "…0007" gives 7 + 1 and becomes "…0008".
                    orderID = shopID + System.DateTime.Now.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(orderID.Substring(9)) + 1)).ToString("0000");
                }

                // The operator's names are looked up once before the loop and written into every
                // record.
                string userName0 = "";
                string userName1 = "";
                sql = "SELECT UserName0,UserName1 FROM TBUserInfo WHERE UserID='" + ParamInfo.USER_ID + "'";
                dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dt.Rows.Count > 0)
                {
                    userName0 = dt.Rows[0]["UserName0"].ToString();
                    userName1 = dt.Rows[0]["UserName1"].ToString();
                }


                // One TBCardBusiness row is inserted for each picked item, and all of them share
                // the member, card and operator values.
                for (int i = 0; i < dtSet.Rows.Count; i++)
                {
                    param = new SQLiteParameter[25];
                    param[0] = new SQLiteParameter("@MenberID", lbName1.Tag.ToString());
                    param[1] = new SQLiteParameter("@OrderID", orderID);
                    // txtID.Tag holds the card number captured at lookup time, not whatever is
                    // currently typed in txtID.
                    param[2] = new SQLiteParameter("@CardID", txtID.Tag);
                    param[3] = new SQLiteParameter("@ShopName", shopName);
                    // Flag 4 marks these records as gift redemptions; the history queries filter
                    // on Flag=4.
                    param[4] = new SQLiteParameter("@Flag", "4");
                    param[5] = new SQLiteParameter("@AmountInOut", "0");
                    param[6] = new SQLiteParameter("@AmountService", "0");
                    param[7] = new SQLiteParameter("@InputID", "");
                    param[8] = new SQLiteParameter("@AmountConsum", "0");
                    param[9] = new SQLiteParameter("@AmountMoney", "0");
                    param[10] = new SQLiteParameter("@AmountPoint", "0");
                    param[11] = new SQLiteParameter("@GoodsID", dtSet.Rows[i]["GoodsID1"].ToString());
                    param[12] = new SQLiteParameter("@GoodsNum", dtSet.Rows[i]["Num1"].ToString());
                    param[13] = new SQLiteParameter("@MinusPoint", dtSet.Rows[i]["MinusPoint1"].ToString());
                    param[14] = new SQLiteParameter("@MenberIDMobile", "");
                    param[15] = new SQLiteParameter("@CardIDMobile", "");
                    param[16] = new SQLiteParameter("@AmountMobile", "0");
                    param[17] = new SQLiteParameter("@AmountBalance", amount);
                    // point is reduced as a running total, so each row's PointBalance is the
                    // balance after that item; for example, 300 minus 100 gives 200, then minus 50
                    // gives 150.
                    point = point - Convert.ToDecimal(dtSet.Rows[i]["MinusPoint1"].ToString());
                    param[18] = new SQLiteParameter("@PointBalance", point);
                    param[19] = new SQLiteParameter("@NewCardID", "");
                    param[20] = new SQLiteParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    param[21] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                    sql = "SELECT UserName0,UserName1 FROM TBUserInfo WHERE UserID='" + ParamInfo.USER_ID + "'";
                    dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    param[22] = new SQLiteParameter("@UserName0", userName0);
                    param[23] = new SQLiteParameter("@UserName1", userName1);
                    param[24] = new SQLiteParameter("@DownDate", System.DateTime.Now.ToString("yyyyMMddHHmmss"));

                    sql = "INSERT INTO TBCardBusiness ";
                    sql += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                    sql += "VALUES";
                    sql += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, param);

                    // The sequence advances after each insert, so the items in one save get
                    // consecutive order numbers.
                    orderID = shopID + System.DateTime.Now.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(orderID.Substring(9)) + 1)).ToString("0000");
                }

                // The balance left after the last item is written back, and States is set to 'U'
                // on the member row.
                sql = "UPDATE TBMenberInfo SET Point=" + point.ToString() + ",States='U' WHERE MenberID='" + lbName1.Tag.ToString() + "'";
                SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql);

                // The history is reloaded after the inserts, so the new redemptions appear in
                // gvPoint2.
                sql = "SELECT OrderID OrderID2,(SELECT GoodsName" + ParamInfo.LANGUAGE_FLAG + " FROM TBGetPoint WHERE GoodsID=TBCardBusiness.GoodsID) GoodsName2,GoodsNum Num2,MinusPoint MinusPoint2,SUBSTR(InDate,1,10) InDate2,UserName" + ParamInfo.LANGUAGE_FLAG + " UserName2 FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString() + "' AND Flag=4";
                gvPoint2.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);

                // Clearing the picked list and disabling save means that a second click cannot
                // post the same items again.
                dtSet.Rows.Clear();
                gvPoint1.DataSource = dtSet;
                btnSave.Enabled = false;
                ShowMessge(45, "兑分物品赠送成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 查找 按钮 离开鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }
        /// <summary>
        /// 查找 按钮 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }
        /// <summary>
        /// 查找按钮进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Any previous member is cleared before the lookup, so a failed search leaves no
                // member loaded and save disabled.
                btnSave.Enabled = false;
                lbName1.Tag = "";
                lbName1.Text = "";
                lbPoint1.Text = "";
                lbState1.Text = "";
                lbType1.Text = "";
                txtID.Tag = "";

                DataTable dtUser;
                if (txtID.Text.Trim() == "")
                {
                    ShowMessge(36, "请输入要查询的会员卡号！");
                    txtID.Focus();
                    return;
                }
                if (txtPW.Text.Trim() == "")
                {
                    ShowMessge(10, "请输入要查询的会员密码！");
                    txtPW.Focus();
                    return;
                }
                
                // Single quotes in the card number and password are doubled so the text stays
                // inside the SQL string literals; IsUse 0 is shown as '使用' and any other value as
                // '停用'.
                sql = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,MenberTypeID,Point,CASE IsUse WHEN 0 THEN '使用' ELSE '停用' END IsUse FROM TBMenberInfo WHERE CardID='" + txtID.Text.Replace("'", "''") + "' AND PassWord='" + txtPW.Text.Replace("'", "''") + "'";
                dtUser = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                if (dtUser.Rows.Count == 0)
                {
                    ShowMessge(11, "所输入的会员卡号或密码不正确！");
                    txtID.Focus();
                    return;
                }
                else
                {
                    DataTable dtType;
                    // The member type must have IsPoint set to a non-zero value; otherwise no type
                    // row comes back and the member is rejected.
                    sql = "SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType WHERE IsPoint<>0 AND MenberTypeID=" + dtUser.Rows[0]["MenberTypeID"].ToString() + "";
                    dtType = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                    if (dtType.Rows.Count == 0)
                    {
                        ShowMessge(46, "因当前会员不是积分卡会员，不能享受赠送物品！");
                        txtID.Focus();
                        return;
                    }
                    else
                    {
                        // From here on, lbName1.Tag holds the member ID that btnAdd_Click,
                        // btnDel_Click and btnSave_Click check.
                        lbName1.Tag = dtUser.Rows[0]["MenberID"].ToString();
                        lbName1.Text = dtUser.Rows[0]["MenberName"].ToString();
                        lbPoint1.Text = dtUser.Rows[0]["Point"].ToString();
                        lbState1.Text = dtUser.Rows[0]["IsUse"].ToString();
                        lbType1.Text = dtType.Rows[0]["MenberTypeName"].ToString();

                        // The card number is copied to the Tag so the saved records use the number
                        // that passed the lookup.
                        txtID.Tag = txtID.Text;

                        sql = "SELECT OrderID OrderID2,(SELECT GoodsName" + ParamInfo.LANGUAGE_FLAG + " FROM TBGetPoint WHERE GoodsID=TBCardBusiness.GoodsID) GoodsName2,GoodsNum Num2,MinusPoint MinusPoint2,SUBSTR(InDate,1,10) InDate2,UserName" + ParamInfo.LANGUAGE_FLAG + " UserName2 FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString() + "' AND Flag=4";
                        gvPoint2.DataSource = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);

                        // A stopped card still shows its details and history, but the member ID is
                        // cleared so nothing can be saved for it.
                        if (lbState1.Text.Trim() == "停用")
                        {
                            ShowMessge(47, "因当前会员状态为停用，不能享受赠送物品！");
                            lbName1.Tag = "";
                            return;
                        }
                    }
                }
                // Items picked before the lookup become saveable once a valid member is loaded.
                if (dtSet.Rows.Count > 0)
                {
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 历时赠送物品单击触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPoint2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (lbName1.Tag.ToString().Trim() == "")
                {
                    return;
                }
                if (gvPoint2.Rows.Count == 0)
                {
                    return;
                }
                if (gvPoint2.CurrentRow == null)
                {
                    return;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 会员卡号 文本框 回车触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the card box moves to the password box.
            if (e.KeyChar == '\r')//回车
            {
                txtPW.Select();
            }
        }

        /// <summary>
        /// 会员密码 文本框 回车触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPW_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')//回车
            {
                // Enter in the password box selects btnFind, which raises btnFind_Enter and sends
                // focus back to txtID.
                btnFind.Select();
            }
        }

    }
}
