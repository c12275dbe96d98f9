/*
 * Lists stocktaking sheets whose IDs start with PD and whose dates fall in the picked range, and
 * shows the counted items of the selected sheet in a second grid. GetInventory fills the sheet
 * grid and turns the edit and delete buttons on or off. GetManifestList then reads the grid's
 * current row to fill the item grid, so it must always run after GetInventory. The quick-range
 * labels, the query button, the detail dialog and deletion all end by calling the two in that
 * order. Deleting a sheet reads its warehouse, removes the header, subtracts each listed amount
 * from stock and then removes the item rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.StockInfo
{
    public partial class InventoryM : BaseForm
    {
        private string sql = "";
        public InventoryM()
        {
            // Builds both grids, the date pickers and the quick-range panel, and attaches every
            // event handler below to its control.
            InitializeComponent();
        }

        private void InventoryM_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads the sheets first, because the item query reads gvManifest.CurrentRow,
                // which exists only once the sheet grid is bound.
                GetInventory();

                GetManifestList();
            }
            catch (Exception ex)
            {
                //丢出异常
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///  查询盘点单信息
        /// </summary>
        private void GetInventory()
        {
            try
            {
                // The query's column aliases match the DataPropertyName of the designer columns,
                // which is how each result column lands in its designed grid column.
                gvManifest.AutoGenerateColumns = true;
                // InDate is compared as its first ten characters in yyyy-MM-dd form, which sorts
                // as text in the same order as the dates, so both ends of the range are inclusive
                // whole days. A warehouse code of '00' shows the main-warehouse label; any other
                // code is looked up in TBPlace. ParamInfo.LANGUAGE_FLAG is appended to the
                // UserName and PlaceName column names to choose which name column is read.
                sql = "SELECT ManifestID,SUBSTR(InDate,1,10) InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG
                    + " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser,CASE OutDepot WHEN '00' THEN '总仓库' ELSE (SELECT PlaceName"
                    + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBManifest.OutDepot) END OutDepot,Remark"
                    + " FROM TBManifest WHERE SUBSTR(ManifestID,1,2)='PD' AND SUBSTR(InDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd")
                    + "' AND SUBSTR(InDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "' ORDER BY InDate DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);

                // With no sheets in the range there is nothing to edit or delete, so both buttons
                // are disabled until a later query returns rows.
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
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// 查询盘点商品信息
        /// </summary>
        private void GetManifestList()
        {
            try
            {
                // Clearing the rows of the bound table, rather than unbinding it, keeps the item
                // grid's columns and just empties it. The cast holds because only ExecuteTables
                // results are ever assigned as its source.
                if (gvManifest.Rows.Count == 0)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();

                    }
                    return;
                }

                // The grid can have rows but no current row, for example when nothing is selected;
                // the item grid is emptied the same way in that case.
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();

                    }
                    return;
                }

                // Quotes in the sheet ID are doubled so that the ID stays inside one SQL string
                // literal.
                sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,Amount"
                    + " FROM TBManifestList WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                // gvList now holds exactly the items of the current sheet, and btnDel_Click relies
                // on this when it reverses stock.
                gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);

            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// 显示日期面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                pnlDate.Visible = true;
                // The panel overlaps the sheet grid on the form, so it is brought to the front to
                // draw above it.
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception error)
            {
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 鼠标移上色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            //将控件颜色置白
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;

            //当前控件颜色变灰
            Label lb = (Label)sender;
            // Because all seven labels are reset first, only the label under the cursor stays
            // grey. lbToDay starts grey from the designer.
            lb.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// 鼠标点击动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_Click(object sender, EventArgs e)
        {
            try
            {
            //填写时间
            Label lb = (Label)sender;
            // Each date is formatted to yyyy-MM-dd and parsed back, which drops the time of day so
            // the pickers hold midnight. A label with any other name leaves the range unchanged
            // and only hides the panel and reloads the items.
            if (lb.Name == "lbToDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

                GetInventory();
            }
            else if (lb.Name == "lbYesterday")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));

                GetInventory();
            }
            else if (lb.Name == "lbQianDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));

                GetInventory();
            }
            else if (lb.Name == "lbWeek1")
            {
                // Seven days back through today gives eight whole days, because both ends are
                // inclusive in the query.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

                GetInventory();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths clamps to the last day of the shorter month, so on the 31st, after a
                // 30-day month, the range starts on the 30th of that month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

                GetInventory();
            }
            else if (lb.Name == "lbMonth2")
            {
                // Formatting with a literal 01 day gives the first of the current month. For
                // example, on the 20th the range runs from the 1st through the 20th.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

                GetInventory();
            }
            else if (lb.Name == "lbMonth3")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                // The first of this month minus one day is the last day of the previous month, so
                // the range covers that whole month whatever its length.
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);

                GetInventory();
            }

            pnlDate.Visible = false;

            // Every branch changes the sheet list, so the item grid is reloaded from the new
            // current row.
            GetManifestList();
            }
            catch (Exception error)
            {
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 鼠标点击动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Hides the quick-range panel when the surrounding area is clicked.
            pnlDate.Visible = false;
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler is wired to btnFind and re-runs the query with whatever dates are
                // in the pickers.
                pnlDate.Visible = false;

                GetInventory();

                GetManifestList();

            }
            catch (Exception error)
            {
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 新建盘点单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                //跳转至盘点单详细信息
                InventoryS pmf = new InventoryS("");
                // ShowDialog blocks until the detail form closes, so the reload below sees any
                // sheet it saved.
                string str = pmf.ShowDialog().ToString();
                pmf.Dispose();

                //判断是否需要刷新
                if (str.Trim() != "")
                {
                    GetInventory();

                    GetManifestList();
                }

            }
            catch (Exception error)
            {
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 修改盘点单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing to edit without a selected row; the sheet ID of that row is passed to
                // the detail form.
                if (gvManifest.CurrentRow == null)
                    return;

                 //跳转至盘点单详细信息
                InventoryS pmf = new InventoryS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string str = pmf.ShowDialog().ToString();
                pmf.Dispose();

                //判断是否需要刷新
                if (str.Trim() != "")
                {
                    GetInventory();

                    GetManifestList();
                }

            }
            catch (Exception error)
            {
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 点击鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Keeps the item grid in step with the clicked row; with no current row it is
                // emptied as in GetManifestList.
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
            catch (Exception error)
            {
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 双击鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Double-clicking a row opens the same detail form as the edit button, for the
                // row's sheet ID.
                if (gvManifest.CurrentRow == null)
                    return;

                //跳转至盘点单详细信息
                InventoryS pmf = new InventoryS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string str = pmf.ShowDialog().ToString();
                pmf.Dispose();

                //判断是否需要刷新
                if (str.Trim() != "")
                {
                    GetInventory();

                    GetManifestList();
                }
            }
            catch (Exception error)
            {
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除盘点单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    ShowMessge(MessType.Warning, "请选择要进行删除的盘点信息！");
                    return;
                }

                // Nothing is changed unless the user answers Yes.
                if (ShowMessge(MessType.Ask, "您确实要删除此盘点单信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The header is read before it is deleted, because its OutDepot code decides
                    // below which stock table is updated. If the sheet is already gone, the method
                    // returns before any stock changes.
                    sql = "SELECT * FROM TBManifest WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dt.Rows.Count == 0)
                        return;

                    GetManifestList();

                    //主单、库存与明细在同一事务中删除
                    SqlHelper.BeginTransaction();
                     //删除盘点主单
                    sql = "DELETE FROM TBManifest WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql);

                    //删除盘点明细
                    for (int i = 0; i < gvList.Rows.Count; i++)
                    {
                        // The same header row decides the branch for every item: '00' updates
                        // TBMenuList, and any other code updates the TBPlaceGoods row with that
                        // PlaceID.
                        if (dt.Rows[0]["OutDepot"].ToString() == "00")
                        {
                            // The amount is wrapped in parentheses so that a negative count still
                            // subtracts correctly: -3 gives Stock-(-3), which adds 3, instead of
                            // two minus signs in a row.
                            sql = "UPDATE TBMenuList SET Stock=Stock-(" + gvList.Rows[i].Cells["Amount"].Value.ToString()
                                + ") WHERE MenuID='" + gvList.Rows[i].Cells["MenuID"].Value.ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql = "UPDATE TBPlaceGoods SET Stock=Stock-(" + gvList.Rows[i].Cells["Amount"].Value.ToString() + ") WHERE MenuID='" 
                                + gvList.Rows[i].Cells["MenuID"].Value.ToString().Replace("'", "''") + "' AND PlaceID='" + dt.Rows[0]["OutDepot"].ToString().Replace("'", "''") + "'";
                        }
                        // The items come from gvList, not from the database, so stock is reversed
                        // only for the rows loaded for the current sheet.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql);
                    }

                    // Item rows are deleted only after the stock loop, which has already read
                    // their amounts from the grid.
                    sql = "DELETE FROM TBManifestList WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql);
                    SqlHelper.CommitTransaction();

                    ShowMessge(MessType.Info, "盘点信息删除成功！");

                    // Reloads the list without the deleted sheet, then the items of whichever row
                    // is now current.
                    GetInventory();

                    GetManifestList();
                }
            }
            catch (Exception error)
            {
                SqlHelper.RollbackTransaction();
                //丢出异常
                MessageBox.Show(error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the cursor leaves, pairing with the hover image set
            // in btnFind_MouseMove.
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When the find button receives focus, for example through Tab, focus moves on to the
            // start-date picker.
            strDate.Focus();
        }
    }
}
