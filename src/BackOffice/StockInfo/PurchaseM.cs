/*
 * Lists purchase receipts whose ID starts with "JH" in an upper grid and the goods of the selected
 * receipt in a lower grid, filtered by a date range and a supplier text and filled by text SQL
 * through SqlHelper. Every refresh runs GetPurchase first and then GetManifestList, because the
 * second reads the current row that the first leaves behind. A supplier drop-down and a
 * date-shortcut panel share the showGrid state and are shown or hidden by many handlers. Create
 * and edit open PurchaseS modally and then reload. Delete removes a receipt and takes its line
 * amounts back out of stock. Print passes the shown lines to PrintView.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Reports;

namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    /// 采购管理
    /// </summary>
    public partial class PurchaseM : TortaVo.Common.Controls.BaseForm
    {
        private string sql = "";
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// The handlers change this state as follows. Typing or clicking in the supplier box moves
        /// 0 to 1 and opens the list. Arrow keys or a click in the list move it to 2, so that
        /// TextChanged stops querying and Leave does not close the list. Picking a supplier, Enter,
        /// or a click elsewhere returns it to 0.
        /// </summary>
        int showGrid = 0;//0不显示 1供应商列表 2供应商列表选择中

        public PurchaseM()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Loads with an empty supplier filter and the pickers' initial dates. Errors that
        /// GetPurchase or GetManifestList rethrow end up in the message box here.
        /// </summary>
        private void PurchaseM_Load(object sender, EventArgs e)
        {
            try
            {
                GetPurchase("");
                GetManifestList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Reloads the receipts and then the lines of whichever row becomes current after
        /// rebinding.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            GetPurchase(txtSupplier.Text);
            GetManifestList();
        }

        #region 采购单查找
        /// <summary>
        /// 采购单查找
        /// </summary>
        /// <param name="param">供应商</param>
        private void GetPurchase(string param)
        {
            try
            {
                // LANGUAGE_FLAG is appended to name columns to choose the column variant for the
                // current language. Dates are compared as the first 10 characters of InDate
                // against "yyyy-MM-dd" strings, so the range includes both ends. Depot "00" is
                // shown with a fixed label instead of a TBPlace lookup. Receipts whose supplier
                // has no TBSupplier row never match the IN filter. Quotes in the supplier text are
                // doubled before it goes into the LIKE pattern.
                sql = "SELECT ManifestID,(SELECT SupplierName" + ParamInfo.LANGUAGE_FLAG +
                    " FROM TBSupplier WHERE SupplierID=TBManifest.SupplierID) Supplier," +
                    "SUBSTR(InDate,1,10) InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG +
                    " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser,Payables,Paid," +
                    "CASE InDepot WHEN '00' THEN '总仓库' ELSE" +
                    " (SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + 
                    " FROM TBPlace WHERE PlaceID=TBManifest.InDepot) END InDepot" +
                    " FROM TBManifest" +
                    " WHERE SUBSTR(ManifestID,1,2)='JH' AND SUBSTR(InDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") +
                    "' AND SUBSTR(InDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") +
                    "' AND  SupplierID IN (SELECT SupplierID FROM TBSupplier WHERE SupplierName" + ParamInfo.LANGUAGE_FLAG +
                    " LIKE '%" + param.Replace("'", "''") +
                    "%') ORDER BY InDate DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // Edit, delete and print are enabled only while at least one receipt is listed, so
                // those handlers are only reached with a row to act on.
                if (gvManifest.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                    btnPrint.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                    btnPrint.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 采购单类表
        /// <summary>
        /// 采购单类表
        /// </summary>
        private void GetManifestList()
        {
            try
            {
                DataTable dt;
                // When there is no receipt to show, the rows of the bound table are cleared rather
                // than unbinding it, which keeps the designer columns and their summary row in
                // place.
                if (gvManifest.Rows.Count == 0)
                {
                    if (gvList.DataSource != null)
                    {
                        dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }

                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        dt=(DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }

                // Reads the lines of the current receipt. The delete and print handlers later
                // treat gvList as exactly these lines, so this must run after any change of the
                // current receipt.
                sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName," +
                    "SPrice,Amount,Price FROM TBManifestList WHERE ManifestID=" +
                    QuoteText(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Builds an SQL string literal and doubles embedded quotes. For example, O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        private static string QuoteText(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        #region btnFind事件
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// When the button receives focus, for example through Tab, the focus is passed on to the
        /// supplier box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtSupplier.Focus();
        }

        #endregion

        #region 选择日期
        /// <summary>
        /// 选择日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one pop-up is open at a time: the supplier list is closed and its state is
                // reset before the date panel opens.
                pnlSupplier.Visible = false;//供应商Grid

                showGrid = 0;

                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pnlDate_Leave(object sender, EventArgs e)
        {
            pnlDate.Visible = false;
        }

        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // All seven shortcuts are reset before the hovered one is highlighted, so only one
            // stays grey. lbToDay starts grey from the designer.
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;

            ((Label)sender).BackColor = Color.Gainsboro;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;

            switch (lb.Name)
            {
                case "lbToDay"://今天
                    // Formatting to "yyyy-MM-dd" and parsing back drops the time of day, so the
                    // pickers hold midnight values.
                    strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    GetPurchase(txtSupplier.Text);
                    break;
                case "lbYesterday"://昨天
                    strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                    endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                    GetPurchase(txtSupplier.Text);
                    break;
                case "lbQianDay"://前天
                    strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                    endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                    GetPurchase(txtSupplier.Text);
                    break;
                case "lbWeek1"://最近7天
                    strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                    endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    GetPurchase(txtSupplier.Text);
                    break;
                case "lbMonth1"://一个月
                    // AddMonths clamps to the last valid day. On the 31st, when the month before
                    // has 30 days, the start date is the 30th of that month.
                    strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                    endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    GetPurchase(txtSupplier.Text);
                    break;
                case "lbMonth2"://本月
                    // Formatting with "yyyy-MM-01" gives the first day of the current month.
                    strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                    endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    GetPurchase(txtSupplier.Text);
                    break;
                case "lbMonth3"://上月
                    strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                    // The end date is the day before the first of this month, which is the last
                    // day of the previous month. For example, on the 15th the range runs from the
                    // 1st of last month to its last day.
                    endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);
                    GetPurchase(txtSupplier.Text);
                    break;
            }

            pnlDate.Visible = false;

            // Runs after every branch, so the goods grid follows the reloaded receipts, just as
            // after btnFind.
            GetManifestList();
        }
        #endregion

        /// <summary>
        /// A click on the form background closes both pop-ups and resets the supplier state.
        /// </summary>
        private void PurchaseM_MouseClick(object sender, MouseEventArgs e)
        {
            pnlDate.Visible = false;
            pnlSupplier.Visible = false;
            showGrid = 0;
        }

        #region 采购单信息Grid
        private void gvManifest_MouseClick(object sender, MouseEventArgs e)
        {
            pnlDate.Visible = false;//日期
            pnlSupplier.Visible = false;//供应商Grid

            showGrid = 0;
        }

        /// <summary>
        /// CellMouseClick changes the current row, so the lines are reloaded for the clicked
        /// receipt.
        /// </summary>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }

                GetManifestList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region 供应商
        private void txtSupplier_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                pnlDate.Visible = false;//日期

                // The list is queried and opened only from the closed state. In states 1 and 2 it
                // is already open.
                if (showGrid == 0)
                {
                    // Matches the text anywhere in the name, the ID or QueryID, so an empty box
                    // lists every supplier with non-null values in those columns.
                    sql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG +
                        " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG+
                        " Contact,OfficePhone,HandPhone,Address" +
                        " FROM TBSupplier WHERE  SupplierName" +
                        ParamInfo.LANGUAGE_FLAG + " LIKE '%" + txtSupplier.Text.Replace("'", "''") +
                        "%' OR SupplierID LIKE '%" + txtSupplier.Text.Replace("'", "''") +
                        "%' OR QueryID LIKE '%" + txtSupplier.Text.Replace("'", "''") + "%'";
                    gvSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    pnlSupplier.Visible = true;
                    pnlSupplier.BringToFront();
                    showGrid = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtSupplier_TextChanged(object sender, EventArgs e)
        {
            // In state 2, text set by code from the list runs no query and does not reopen the
            // list.
            if ( showGrid == 0)
            {
                sql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG +
                    " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG+
                    " Contact,OfficePhone,HandPhone,Address" +
                    " FROM TBSupplier WHERE  SupplierName" +
                    ParamInfo.LANGUAGE_FLAG + " LIKE '%" + txtSupplier.Text.Replace("'", "''") +
                    "%' OR SupplierID LIKE '%" + txtSupplier.Text.Replace("'", "''") + 
                    "%' OR QueryID LIKE '%" + txtSupplier.Text.Replace("'", "''") + "%'";
                gvSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                pnlSupplier.Visible = true;
                pnlSupplier.BringToFront();
                showGrid = 1;
            }
            else if (showGrid == 1)
            {
                sql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG +
                    " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG +
                    " Contact,OfficePhone,HandPhone,Address" +
                    " FROM TBSupplier WHERE  SupplierName" +
                    ParamInfo.LANGUAGE_FLAG + " LIKE '%" + txtSupplier.Text.Replace("'", "''") +
                    "%' OR SupplierID LIKE '%" + txtSupplier.Text.Replace("'", "''") +
                    "%' OR QueryID LIKE '%" + txtSupplier.Text.Replace("'", "''") + "%'";
                gvSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
            }
        }

        private void txtSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys move focus into the list. State 2 is set first so that the Leave handler
            // of the box keeps the list open.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                showGrid = 2;
                gvSupplier.Select();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter searches with the text as typed and closes the list. The goods grid is not
                // reloaded here.
                GetPurchase(txtSupplier.Text);
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
        }

        private void txtSupplier_Leave(object sender, EventArgs e)
        {
            // The list is closed only when focus did not move into it. State 2, or the list itself
            // holding focus, keeps it open.
            if (showGrid != 2)
            {
                if (!gvSupplier.Focused)
                {
                    pnlSupplier.Visible = false;
                    showGrid = 0;
                }
            }
        }

        #region 供应商工具栏事件

        private void gvSupplier_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // State 2 is set before the text is assigned, so TextChanged runs no new supplier
            // query.
            showGrid = 2;

            if (gvSupplier.CurrentRow == null)
                return;
            txtSupplier.Text = gvSupplier.CurrentRow.Cells[2].Value.ToString();
            GetPurchase(txtSupplier.Text);
            
            pnlSupplier.Visible = false;
            showGrid = 0;
        }

        private void gvSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are left to the grid's own row navigation.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) return;
            else if (e.KeyCode == Keys.Enter)
            {
                txtSupplier.Text = gvSupplier.CurrentRow.Cells[2].Value.ToString();
                txtSupplier.Tag = gvSupplier.CurrentRow.Cells[1].Value.ToString();

                pnlSupplier.Visible = false;
                showGrid = 0;
            }
            else
            {
                // Any other key hands focus back to the box in state 1, so later typing filters
                // the list again.
                showGrid = 1;
                txtSupplier.Focus();
            }
        }

        private void gvSupplier_Leave(object sender, EventArgs e)
        {
            // State 1 means focus returned to the box for typing, so the list stays open. In every
            // other state leaving the list closes it.
            if (showGrid != 1)
            {
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
        }


        private void gvSupplier_MouseClick(object sender, MouseEventArgs e)
        {
            showGrid = 2;
        }
        #endregion

        #endregion

        #region 新建采购单信息
        /// <summary>
        /// 新建采购单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                PurchaseS pStock = new PurchaseS("");
                // The lists are reloaded unless the dialog returns No. Any other result, including
                // Cancel, refreshes them.
                if(pStock.ShowDialog() != DialogResult.No)
                {
                    GetPurchase(txtSupplier.Text);
                    GetManifestList();
                }
                pStock.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 修改采购单
        /// <summary>
        /// 修改采购单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                    return;

                // The dialog gets the ID of the selected receipt. The grids are then reloaded so
                // the changes show.
                PurchaseS pStock = new PurchaseS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());

                string back=pStock.ShowDialog().ToString();
                pStock.Dispose();
                if(back.Trim() != "")
                {
                    GetPurchase(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 删除采购单信息
        /// <summary>
        /// 删除采购单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    ShowMessge(1, "请选择要进行删除的采购单信息！");
                    return;
                }

                if (ShowMessge(2, "您确实要删除此采购单信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The header row is read before the delete because its InDepot decides which
                    // stock table is adjusted. When no header exists, nothing is deleted or
                    // changed.
                    sql = "SELECT * FROM TBManifest WHERE ManifestID=" + QuoteText(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dt.Rows.Count == 0)
                        return;

                    //主单、库存与明细在同一事务中删除
                    SqlHelper.BeginTransaction();
                    sql = "DELETE FROM TBManifest WHERE ManifestID=" + QuoteText(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql);

                    // Goes through the lines shown in gvList, which GetManifestList loaded for the
                    // current receipt. Each line's Amount is subtracted from the stock of its
                    // MenuID: in TBMenuList when the depot is "00", otherwise in TBPlaceGoods for
                    // that PlaceID. This happens only when the item's IsSale is true. For example,
                    // a line with Amount 5 lowers Stock by 5. SQLite converts the quoted amount to
                    // a number in the subtraction.
                    GetManifestList();
                    for (int i = 0; i < gvList.Rows.Count; i++)
                    {
                        //修改库存
                        if (dt.Rows[0]["InDepot"].ToString() == "00")//总仓
                        {
                            sql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteText(gvList.Rows[i].Cells["MenuID"].Value.ToString());
                            bool isSale = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                            if (isSale)
                                sql = "UPDATE TBMenuList SET Stock=Stock-" + QuoteText(gvList.Rows[i].Cells["Amount"].Value.ToString()) +
                                    " WHERE MenuID=" + QuoteText(gvList.Rows[i].Cells["MenuID"].Value.ToString());
                        }
                        else
                        {
                            sql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteText(gvList.Rows[i].Cells["MenuID"].Value.ToString()) + " AND PlaceID=" + QuoteText(dt.Rows[0]["InDepot"].ToString());
                            bool isSale = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                            if (isSale)
                                sql = "UPDATE TBPlaceGoods SET Stock=Stock-" + QuoteText(gvList.Rows[i].Cells["Amount"].Value.ToString()) +
                                    " WHERE MenuID=" + QuoteText(gvList.Rows[i].Cells["MenuID"].Value.ToString()) +
                                    " AND PlaceID=" + QuoteText(dt.Rows[0]["InDepot"].ToString());
                        }
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql);
                    }
                    // The lines are deleted after the stock loop, because the loop reads them from
                    // the grid and not from the table.
                    sql = "DELETE FROM TBManifestList WHERE ManifestID=" + QuoteText(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());

                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql);
                    SqlHelper.CommitTransaction();
                    ShowMessge(3, "采购单信息删除成功！");

                    // The reload rebinds both grids and updates the button state when the last
                    // receipt is gone.
                    GetPurchase(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                SqlHelper.RollbackTransaction();
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region 双击采购单修改
        /// <summary>
        /// 双击采购单修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null) return;

                // A double-click opens the selected receipt in the same edit dialog as btnEdit,
                // followed by the same reload.
                PurchaseS pStock = new PurchaseS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());

                string back = pStock.ShowDialog().ToString();
                pStock.Dispose();
                if (back.Trim() != "")
                {
                    GetPurchase(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 打印
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    ShowMessge(4, "请选择要进行打印的采购单信息！");
                    return;
                }

                dsReport ds1 = new dsReport();
                DataRow dr1;

                // Each shown goods line becomes one row of the report's Purchase table. Code,
                // name, unit price, amount and total come from MenuID, MenuName, SPrice, Amount
                // and Price.
                for (int i = 0; i < gvList.Rows.Count; i++)
                {
                    dr1 = ds1.Purchase.NewRow();
                    dr1["商品编码"] = gvList.Rows[i].Cells["MenuID"].Value.ToString();
                    dr1["商品名称"] = gvList.Rows[i].Cells["MenuName"].Value.ToString();
                    dr1["单价"] = gvList.Rows[i].Cells["SPrice"].Value.ToString();
                    dr1["数量"] = gvList.Rows[i].Cells["Amount"].Value.ToString();
                    dr1["金额"] = gvList.Rows[i].Cells["Price"].Value.ToString();
                    ds1.Purchase.Rows.Add(dr1);
                }

                // Holds 15 name/text pairs for the report. Column 0 is the parameter name and
                // column 1 is the text that is printed.
                string[,] sParam = new string[15, 2];
                DataTable dt;
                if (ParamInfo.LANGUAGE_FLAG == "1")
                {
                    // When the flag is "1", the 15 labels are read from TBLanguage in Indexs
                    // order. Fewer than 15 rows throws, and the exception is shown by the catch
                    // below.
                    sql = "SELECT * FROM TBLanguage WHERE FormID='Purchase' AND ControlType='PrintParam' ORDER BY Indexs";
                    
                    dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    for (int i = 0; i < 15; i++)
                    {
                        sParam[i, 0] = dt.Rows[i]["ControlName"].ToString();
                        sParam[i, 1] = dt.Rows[i]["ControlText"].ToString();
                    }

                    // The receipt's values are appended to the labels at positions 0 to 4 and 6.
                    // Entry 5 (remark) and the column and signature labels are printed as they
                    // are.
                    sParam[0, 1] = sParam[0, 1] + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    sParam[1, 1] = sParam[1, 1] + gvManifest.CurrentRow.Cells["Supplier"].Value.ToString();
                    sParam[2, 1] = sParam[2, 1] + gvManifest.CurrentRow.Cells["Payables"].Value.ToString();
                    sParam[3, 1] = sParam[3, 1] + gvManifest.CurrentRow.Cells["Paid"].Value.ToString();
                    sParam[4, 1] = sParam[4, 1] + gvManifest.CurrentRow.Cells["InDepot"].Value.ToString();
                    sParam[6, 1] = sParam[6, 1] + gvManifest.CurrentRow.Cells["InDate"].Value.ToString();
                }
                else
                {
                    // Same layout as the table branch, with built-in labels. The names in column 0
                    // must match the report's parameter names.
                    sParam[0, 0] = "ManifestID";
                    sParam[0, 1] = "货单编号：" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    sParam[1, 0] = "Supplier";
                    sParam[1, 1] = "供货商：" + gvManifest.CurrentRow.Cells["Supplier"].Value.ToString();
                    sParam[2, 0] = "Payables";
                    sParam[2, 1] = "应付款：" + gvManifest.CurrentRow.Cells["Payables"].Value.ToString();
                    sParam[3, 0] = "Paid";
                    sParam[3, 1] = "已付款：" + gvManifest.CurrentRow.Cells["Paid"].Value.ToString();
                    sParam[4, 0] = "InDepot";
                    sParam[4, 1] = "入库仓库：" + gvManifest.CurrentRow.Cells["InDepot"].Value.ToString();
                    sParam[5, 0] = "Remark";
                    sParam[5, 1] = "备注：";
                    sParam[6, 0] = "InDate";
                    sParam[6, 1] = "采购日期：" + gvManifest.CurrentRow.Cells["InDate"].Value.ToString();
                    sParam[7, 0] = "MenuID";
                    sParam[7, 1] = "商品编号";
                    sParam[8, 0] = "SPrice";
                    sParam[8, 1] = "单价";
                    sParam[9, 0] = "Amount";
                    sParam[9, 1] = "数量";
                    sParam[10, 0] = "Price";
                    sParam[10, 1] = "金额";
                    sParam[11, 0] = "Title";
                    sParam[11, 1] = "入    库    单";
                    sParam[12, 0] = "ShenheRen";
                    sParam[12, 1] = "审核人";
                    sParam[13, 0] = "JinbanRen";
                    sParam[13, 1] = "经办人";
                    sParam[14, 0] = "MenuName";
                    sParam[14, 1] = "商品名称";
                }



                // The report is shown modally with the dataset and the parameters.
                PrintView pView = new PrintView("Purchase", ds1, sParam);//主单据名称
                pView.ShowDialog();
                pView.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}
