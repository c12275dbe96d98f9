/*
 * Finds the transfer orders whose IDs begin with DB and whose date falls in the picked range, and
 * shows the lines of the selected order in a second grid. GetAllocation fills the upper grid from
 * TBManifest. GetManifestList then fills the lower grid from TBManifestList for the upper grid's
 * current row, so every refresh calls them in that order. The date range comes from the two
 * pickers, which can be typed into or set by the preset labels in a pop-up panel. New, edit and
 * double-click open AllocationS and reload both grids afterwards. Delete removes an order and
 * reverses its stock changes, using the lines already shown in the lower grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Globalization;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.StockInfo
{
    public partial class AllocationM : BaseForm
    {
        private string sqlText = "";
        int showGrid = 0;

        public AllocationM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal; for
        /// example a'b becomes a''b. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Formats with the invariant culture, so the decimal separator is always a dot whatever
        /// the machine's locale; 2.5 is written as 2.5 and not 2,5. A value that cannot convert to
        /// decimal throws here, before any SQL is built.
        /// </summary>
        private static string NumberLiteral(object value)
        {
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        private void AllocationM_Load(object sender, EventArgs e)
        {
            try
            {
                GetAllocation();                                          //取得调拨单信息
                GetManifestList();                                      //取得单据商品清单信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region private void GetAllocation()
        /// <summary>
        /// 取得调拨信息
        /// </summary>
        private void GetAllocation()
        {
            try
            {
                gvManifest.AutoGenerateColumns = true;
                // Dates are compared as yyyy-MM-dd text on the first ten characters of InDate,
                // which sorts the same way as the dates themselves, and both ends of the range are
                // inclusive. A depot code of '00' is shown as the main store; any other code is
                // looked up in TBPlace. The name columns carry the ParamInfo.LANGUAGE_FLAG suffix.
                sqlText = "SELECT ManifestID,SUBSTR(InDate,1,10) InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser,CASE OutDepot WHEN '00' THEN '总仓库' ELSE (SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBManifest.OutDepot) END OutDepot,CASE InDepot WHEN '00' THEN '总仓库' ELSE (SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBManifest.InDepot) END InDepot FROM TBManifest WHERE SUBSTR(ManifestID,1,2)='DB' AND SUBSTR(InDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND SUBSTR(InDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "' ORDER BY InDate DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                // Edit and delete act on the current row, so they are turned off whenever the
                // range returns no orders.
                if (gvManifest.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region private void GetManifestList()
        /// <summary>
        /// 取得单品据清单信息
        /// </summary>
        private void GetManifestList()
        {
            try
            {
                // Clears the rows of the table that is already bound rather than unbinding it, so
                // the lower grid keeps its columns and shows an empty list.
                if (gvManifest.Rows.Count == 0)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                // Loads the dish ID, the name in the current language and the amount. The lower
                // grid's columns bind to these by name; SPrice and Price get no data from this
                // query.
                sqlText = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,Amount FROM TBManifestList WHERE ManifestID='" + EscapeLiteral(gvManifest.CurrentRow.Cells["ManifestID"].Value) + "'";
                gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region private void btnDate_Click(object sender, EventArgs e)
        /// <summary>
        /// 打开日期选择窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The preset panel overlaps other controls, so it is brought to the front as well
                // as shown.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region private void label_MouseMove(object sender, MouseEventArgs e)
        /// <summary>
        /// 移动日其菜单中的项目标签背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // Every preset label is reset to white first, so only the label under the mouse shows
            // the Gainsboro highlight.
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            Label lb = (Label)sender;
            lb.BackColor = Color.Gainsboro;
        }
        #endregion

        #region private void label_Click(object sender, EventArgs e)
        /// <summary>
        /// 项目标签选择时间事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_Click(object sender, EventArgs e)
        {
            try
            {
            Label lb = (Label)sender;
            // Each preset formats the date to yyyy-MM-dd and parses it back, which drops the time
            // of day so the pickers hold midnight values.
            if (lb.Name == "lbToDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            if (lb.Name == "lbYesterday")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            if (lb.Name == "lbQianDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            if (lb.Name == "lbWeek1")
            {
                // The last seven days run from seven days ago up to today. Counting both ends,
                // that is eight calendar days.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            if (lb.Name == "lbMonth1")
            {
                // AddMonths clamps to the end of a shorter month. On the 31st of a month that
                // follows a 30-day month, the start becomes the 30th of the previous month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            if (lb.Name == "lbMonth2")
            {
                // This month runs from the 1st of the current month up to today.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            if (lb.Name == "lbMonth3")
            {
                // Last month starts on the 1st of the previous month. The end is found by taking
                // the 1st of the current month and subtracting one day. On the 15th of month M,
                // this gives the 1st of M-1 through the last day of M-1, whatever that month's
                // length.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime((Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1).ToString("yyyy-MM-dd")));
                GetAllocation();
            }
            // Hiding the panel and reloading the lines happen after whichever preset matched. A
            // new range may change or clear the current order row.
            pnlDate.Visible = false;
            GetManifestList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region private void panel1_MouseClick(object sender, MouseEventArgs e)
        /// <summary>
        /// 在日期面板以外点击时关闭日期面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Closes the preset panel and resets showGrid to 0.
            pnlDate.Visible = false;
            showGrid = 0;
        }
        #endregion

        #region private void btnQuery_Click(object sender, EventArgs e)
        /// <summary>
        /// 查询按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The panel is closed first so it does not stay open over the refreshed grids.
                pnlDate.Visible = false;
                GetAllocation();
                GetManifestList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region private void btnNew_Click(object sender, EventArgs e)
        /// <summary>
        /// 单据新建按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty ID tells AllocationS to create a new order; the edit handlers pass the
                // selected ManifestID instead.
                AllocationS form = new AllocationS("");
                string rt = form.ShowDialog().ToString();
                form.Dispose();
                // The DialogResult name is never empty, so both grids reload whenever the dialog
                // closes, whichever button closed it.
                if (rt.Trim() != "")
                {
                    GetAllocation();
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region private void btnEdit_Click(object sender, EventArgs e)
        /// <summary>
        /// 单据信息修改按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                // Opens the selected order for editing in AllocationS.
                AllocationS form = new AllocationS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string rt = form.ShowDialog().ToString();
                form.Dispose();
                if (rt.Trim() != "")
                {
                    GetAllocation();
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        /// <summary>
        /// 取得单据商品清单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicking where no row becomes current empties the lower grid instead of querying
                // with a missing ID.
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

        #region private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        /// <summary>
        /// 单据明细双击修改单据信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                // A double-click does the same as the edit button, opening the order under the
                // current row.
                AllocationS form = new AllocationS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string rt = form.ShowDialog().ToString();
                form.Dispose();
                if (rt.Trim() != "")
                {
                    GetAllocation();
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region private void btnDel_Click(object sender, EventArgs e)
        /// <summary>
        /// 删除按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowMessge is the base-form message helper; type 1 is used for this notice, 2
                // for the yes/no question and 3 for the success note.
                if (gvManifest.CurrentRow == null)
                {
                    ShowMessge(1, "请选择要进行删除的调拨单信息！");
                    return;
                }
                if (ShowMessge(2, "您确实要删除此调拨单信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The header is read from the database before it is deleted, because its
                    // OutDepot and InDepot codes are needed afterwards to reverse the stock. If
                    // the order no longer exists, nothing is changed.
                    sqlText = "SELECT * FROM TBManifest WHERE ManifestID='" + EscapeLiteral(gvManifest.CurrentRow.Cells["ManifestID"].Value) + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                    if (dt.Rows.Count == 0)
                    {
                        return;
                    }
                    // The header row is removed first. The stock updates that follow use only the
                    // copy held in dt and the rows of the lower grid.
                    //主单、库存与明细在同一事务中删除
                    SqlHelper.BeginTransaction();
                    sqlText = "DELETE FROM TBManifest WHERE ManifestID='" + EscapeLiteral(gvManifest.CurrentRow.Cells["ManifestID"].Value) + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);

                    // The lines to reverse are taken from the lower grid, which holds the lines of
                    // the current order as loaded by GetManifestList. Each amount is wrapped in
                    // parentheses so a negative amount still yields valid SQL.
                    GetManifestList();
                    for (int I = 0; I < gvList.Rows.Count;I++ )
                    {
                        // The source depot gets the amount back. For '00' this is TBMenuList
                        // stock; otherwise it is the TBPlaceGoods row for that dish at that place.
                        // For example, deleting a transfer of 5 of a dish from '00' to outlet P
                        // adds 5 to that dish's TBMenuList stock.
                        if (dt.Rows[0]["OutDepot"].ToString() == "00")
                        {
                            sqlText = "UPDATE TBMenuList SET Stock=Stock+(" + NumberLiteral(gvList.Rows[I].Cells["Amount"].Value) + ") WHERE MenuID='" + EscapeLiteral(gvList.Rows[I].Cells["MenuID"].Value) + "'";
                        }
                        else
                        {
                            sqlText = "UPDATE TBPlaceGoods SET Stock=Stock+(" + NumberLiteral(gvList.Rows[I].Cells["Amount"].Value) + ") WHERE MenuID='" + EscapeLiteral(gvList.Rows[I].Cells["MenuID"].Value) + "' AND PlaceID='" + EscapeLiteral(dt.Rows[0]["OutDepot"]) + "'";
                        }
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                        // The receiving depot loses the amount it gained. In the same example, the
                        // TBPlaceGoods stock for that dish at P drops by 5.
                        if (dt.Rows[0]["InDepot"].ToString() == "00")
                        {
                            sqlText = "UPDATE TBMenuList SET Stock=Stock-(" + NumberLiteral(gvList.Rows[I].Cells["Amount"].Value) + ") WHERE MenuID='" + EscapeLiteral(gvList.Rows[I].Cells["MenuID"].Value) + "'";
                        }
                        else
                        {
                            sqlText = "UPDATE TBPlaceGoods SET Stock=Stock-(" + NumberLiteral(gvList.Rows[I].Cells["Amount"].Value) + ") WHERE MenuID='" + EscapeLiteral(gvList.Rows[I].Cells["MenuID"].Value) + "' AND PlaceID='" + EscapeLiteral(dt.Rows[0]["InDepot"]) + "'";
                        }
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                    }
                    // The line rows are deleted only after every stock change has been applied.
                    sqlText = "DELETE FROM TBManifestList WHERE ManifestID='" + EscapeLiteral(gvManifest.CurrentRow.Cells["ManifestID"].Value) + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                    SqlHelper.CommitTransaction();
                    ShowMessge(3, "调拨单信息删除成功！");
                    
                    // Both grids are reloaded so the deleted order disappears and the button
                    // states are set again.
                    GetAllocation();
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

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the mouse leaves the query button.
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hover image while the mouse is over the query button.
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Whenever the query button gains focus, focus is passed on to the start date picker.
            // A mouse click still raises its Click event and runs the query.
            strDate.Focus();
        }

    }
}
