/*
 * Lists supplier return slips, the TBManifest rows whose ManifestID starts with TH, for a date
 * range and a supplier-name filter in the upper grid, and shows the goods lines of the current
 * slip in the lower grid. GetReturns refills the upper grid and turns the edit, delete and print
 * buttons on or off; GetManifestList must run after it because it reads that grid's current row.
 * Two pop-up panels feed the filter: a date panel whose labels set both pickers, and a supplier
 * panel whose grid is steered by the showGrid state shared by the text-box and grid focus and key
 * handlers. Create and edit open ReturnsS and then refresh both grids; delete puts each line's
 * quantity back into stock before it removes the lines, and print copies both grids into a report
 * dataset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    /// 退货单信息模块
    /// </summary>
    public class ReturnsM : BaseForm
    {
        private string strSql = "";
        /// <summary>
        /// 主要按钮条
        /// </summary>
        private ToolStrip tsBtn0;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private System.Windows.Forms.ToolStripButton btnPrint;
        /// <summary>
        /// Lower grid with the goods lines of the current slip; delete and print read its MenuID,
        /// MenuName, SPrice, Amount and Price cells by column name, so those designer column names
        /// must stay as they are.
        /// </summary>
        private GridViewSummary gvList;
        /// <summary>
        /// Upper grid of slips; the ManifestID cell of its current row drives GetManifestList,
        /// edit, delete and print, and its other cells feed the print captions.
        /// </summary>
        private GridViewSummary gvManifest;
        private System.Windows.Forms.GroupBox gbGoods;
        private System.Windows.Forms.Button btnFind;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        /// <summary>
        /// Pop-up of date shortcuts; it is hidden when it loses focus or after a shortcut is
        /// chosen.
        /// </summary>
        private Panel pnlDate;
        private Label lbMonth1;
        private Label lbQianDay;
        private Label lbMonth2;
        private Label lbWeek1;
        private Label lbMonth3;
        private Label lbYesterday;
        private Label lbToDay;
        private DataGridViewTextBoxColumn Address;
        /// <summary>
        /// Supplier filter text; it is also the search text for the pop-up supplier grid.
        /// </summary>
        private TextBox txtSupplier;
        private Label lbEndDate;
        private Label lbSupplier;
        private Label lbStrDate;
        /// <summary>
        /// Start of the inclusive range; only its yyyy-MM-dd text is compared with the first ten
        /// characters of InDate, so the time part of the picker value plays no role.
        /// </summary>
        private DateTimePicker strDate;
        private DateTimePicker endDate;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn Price;
        /// <summary>
        /// Empty Fill column that takes the grid width left over after the data columns.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn ManifestID;
        private DataGridViewTextBoxColumn Supplier;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn Receivables;
        private DataGridViewTextBoxColumn Receiving;
        private DataGridViewTextBoxColumn OutDepot;
        /// <summary>
        /// Empty Fill column that takes the width left over in the slip grid.
        /// </summary>
        private DataGridViewTextBoxColumn aoutoColumn;
        private DataGridViewTextBoxColumn QueryID;
        private DataGridViewTextBoxColumn Contact;
        private DataGridViewTextBoxColumn OfficePhone;
        private DataGridViewTextBoxColumn HandPhone;
        private DataGridViewTextBoxColumn SupplierName;
        /// <summary>
        /// Holds gvSupplier; showGrid decides when it may stay visible while focus moves between
        /// the text box and the grid.
        /// </summary>
        private Panel pnlSupplier;
        private DataGridView gvSupplier;
        private DataGridViewTextBoxColumn SupplierID;
        private Button btnDate;
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pop-up state shared by the supplier handlers: 0 means the panel is closed; 1 means it is
        /// open while the user types, so TextChanged queries again; 2 means focus is going into
        /// gvSupplier by arrow key or click, so the Leave of the text box keeps the panel and a
        /// Text write from code does not query again.
        /// </summary>
        private int showGrid = 0;              // 0:隐藏 1:显示TextBox 2:显示DataGridView
        #region 窗体构造
        public ReturnsM()
        {
            // Creates the controls and wires every handler below; the grids stay empty until the
            // Load handler runs.
            InitializeComponent();
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; base.Dispose then
            // disposes the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 主窗体加载时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void ReturnsM_Load(object sender, EventArgs e)
        {
            // Both queries can throw, and they pass the error up to here, where it is shown
            // instead of ending the load.
            try
            {
                // An empty filter makes the LIKE pattern '%%', which matches every supplier name.
                // The pickers start at their default value, the current date, so the first list
                // covers only today's slips.
                GetReturns("");
                // Runs after GetReturns because it reads the current row of the slip grid that
                // GetReturns has just rebound.
                GetManifestList();
            }
            catch (Exception ex)
            {
                // 输出错误信息
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 数据库集
        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value">文本</param>
        /// <returns>转义后的文本</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text can sit inside a '...' literal; for example
            // it's becomes it''s. A null value comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取退货单列表
        /// </summary>
        private void GetReturns(string param)
        {
            try
            {
                // Result columns that no designer column binds through DataPropertyName are added
                // to the grid as extra columns.
                gvManifest.AutoGenerateColumns = true;
                // Only slips whose ManifestID starts with TH are listed. Supplier, user and place
                // names come from correlated subqueries, with LANGUAGE_FLAG appended to the name
                // column so the name is taken from the column for the current language. OutDepot
                // '00' is shown as the fixed main-warehouse label and is never looked up in
                // TBPlace. Dates are compared as yyyy-MM-dd text, so a slip stamped at any time on
                // endDate's day still matches. The supplier filter is an IN subquery, so a slip
                // whose SupplierID has no TBSupplier row never shows, even when the filter is
                // empty.
                strSql = "SELECT ManifestID,(SELECT SupplierName" + ParamInfo.LANGUAGE_FLAG + " FROM TBSupplier WHERE SupplierID=TBManifest.SupplierID) Supplier,SUBSTR(InDate,1,10) InDate," +
                    "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser,Receivables,Receiving,CASE OutDepot WHEN '00' THEN '总仓库' ELSE " +
                    "(SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBManifest.OutDepot) END OutDepot" +
                    " FROM TBManifest WHERE SUBSTR(ManifestID,1,2)='TH' AND SUBSTR(InDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND SUBSTR(InDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "'" +
                    " AND  SupplierID IN (SELECT SupplierID FROM TBSupplier WHERE SupplierName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(param) + "%') ORDER BY InDate DESC";
                // Binds a new table on every call; GetManifestList then reads the current row of
                // this new binding.
                gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                // The total row under the grid sums the receivable and received amounts; the list
                // is set on every load and replaces the designer's list.
                gvManifest.SummaryColumns = new string[] { "Receivables", "Receiving" };
                gvManifest.SummaryRowVisible = true;
                // Edit, delete and print all need a selected slip, so they are enabled only when
                // the query returned at least one row.
                if (gvManifest.Rows.Count == 0)
                {
                    //修改、删除、打印按钮控制
                    btnDel.Enabled = false; btnEdit.Enabled = false; btnPrint.Enabled = false;
                }
                else
                {
                    //修改、删除、打印按钮控制
                    btnDel.Enabled = true; btnEdit.Enabled = true; btnPrint.Enabled = true;
                }
            }
            catch (Exception e)
            {
                // Passes the error to the calling handler, which shows it in a message box.
                throw e;
            }
        }

        /// <summary>
        /// 菜品列表
        /// </summary>
        private void GetManifestList()
        {
            try
            {
                // With no slips listed, the rows of the table bound to the goods grid are cleared,
                // so the grid never shows the lines of a slip that is no longer in the list.
                if (gvManifest.Rows.Count == 0)
                {
                    if (gvList.DataSource != null)
                    {
                        // The source is the DataTable that ExecuteTables returned on an earlier
                        // load; clearing its rows keeps the binding and the columns.
                        DataTable dt1 = (DataTable)gvList.DataSource;
                        dt1.Rows.Clear();
                    }
                    return;
                }
                // CurrentRow can be null while rows exist, for example when no cell is current;
                // that case is handled like an empty list.
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                // Loads the lines of the current slip; menu names come from TBMenuList with the
                // language suffix, and SPrice, Amount and Price bind to the designer columns with
                // the same DataPropertyName.
                strSql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,SPrice,Amount,Price FROM TBManifestList WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// 按时间检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDate_Click(object sender, EventArgs e)
        {
            // Brings the shortcut panel to the front so it draws over the grid, and gives it focus
            // so that pnlDate_Leave hides it once focus moves elsewhere.
            try
            {
                //窗体显示
                pnlDate.Visible = true;
                //窗体绝对位振前
                pnlDate.BringToFront();
                //设置日期面板具有焦点
                pnlDate.Focus();
            }
            catch (Exception err)
            {
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 时间过滤
        /// <summary>
        /// 时间控件鼠标进入时的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // 设置背景默认白色
            lbToDay.BackColor = Color.White;
            // Hover highlight: every one of the seven shortcut labels goes back to white and then
            // the label under the mouse turns grey, so only one label is ever highlighted.
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            //设置背景灰色
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// 日期选择面板失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlDate_Leave(object sender, EventArgs e)
        {
            // Hides the shortcut panel as soon as focus leaves it; no date is changed.
            pnlDate.Visible = false;
        }
        /// <summary>
        /// Picks a branch by the Name of the clicked label. Each branch formats the date to
        /// yyyy-MM-dd and parses it back, which drops the time and leaves midnight, then sets both
        /// pickers and reloads the slips with the current supplier text.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")//今天
            {
                // Today: start and end are the same day.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);//显示退货单
            }
            else if (lb.Name == "lbYesterday")//昨天
            {
                strDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-1)).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-1)).ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);//显示退货单
            }
            else if (lb.Name == "lbQianDay")//前天
            {
                // Two days ago: both ends on that single day.
                strDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-2)).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-2)).ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);//显示退货单
            }
            else if (lb.Name == "lbWeek1")//最近一周
            {
                // Last seven days spans eight calendar days including today; if today is the 10th,
                // the range runs from the 3rd to the 10th.
                strDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-7)).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);//显示退货单
            }
            else if (lb.Name == "lbMonth1")//最近一个月
            {
                // Last month: from the same day one month back through today. AddMonths clamps the
                // day, so starting on the 31st lands on the last day of a shorter previous month.
                strDate.Value = Convert.ToDateTime((DateTime.Now.AddMonths(-1)).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);//显示退货单
            }
            else if (lb.Name == "lbMonth2")//本月
            {
                // This month: the literal 01 in the format string forces day one of the current
                // month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);//显示退货单
            }
            else if (lb.Name == "lbMonth3")//上月
            {
                // Previous month: from day one of the month before to the day before this month's
                // first day, which is the last day of the previous month; any day in March gives
                // the first through the last day of February.
                strDate.Value = Convert.ToDateTime((DateTime.Now.AddMonths(-1)).ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);
                GetReturns(txtSupplier.Text);//显示退货单
            }
            // Runs after every click; a label that matches no branch only closes the panel.
            pnlDate.Visible = false;
            // The slip list has changed, so the goods grid is reloaded for the new current slip.
            GetManifestList();
        }
        #endregion

        #region 查询供应商信息
        /// <summary>
        /// Closes both pop-ups and returns the supplier state to closed.
        /// </summary>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            pnlDate.Visible = false;
            pnlSupplier.Visible = false;
            showGrid = 0;
        }
        /// <summary>
        /// 供货商名称框获取焦点时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void txtSupplier_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens the pop-up only from the closed state. It lists suppliers whose localized
                // name, SupplierID or QueryID contains the typed text (empty text lists all of
                // them) and then sets state 1.
                if (showGrid == 0)
                {
                    strSql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address FROM TBSupplier WHERE  SupplierName" +
                        ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR SupplierID LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR QueryID LIKE '%" + EscapeSql(txtSupplier.Text) + "%'";
                    gvSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    pnlSupplier.Visible = true;
                    pnlSupplier.BringToFront();
                    showGrid = 1;
                }
            }
            catch (Exception ex)
            {
                // 输出错误信息
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 供货商编号或名称发生改变时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void txtSupplier_TextChanged(object sender, EventArgs e)
        {
            // In state 0 the first keystroke opens the pop-up just as a click does; in state 1
            // each change queries again; in state 2 nothing happens, which is why the grid
            // handlers set 2 before they write Text.
            if (showGrid == 0)
            {
                strSql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address FROM TBSupplier WHERE  SupplierName" +
                        ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR SupplierID LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR QueryID LIKE '%" + EscapeSql(txtSupplier.Text) + "%'";
                gvSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                pnlSupplier.Visible = true;
                pnlSupplier.BringToFront();
                showGrid = 1;
            }
            else if (showGrid == 1)
            {
                strSql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address FROM TBSupplier WHERE  SupplierName" +
                        ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR SupplierID LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR QueryID LIKE '%" + EscapeSql(txtSupplier.Text) + "%'";
                gvSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
            }
        }

        /// <summary>
        /// 供货商列表双击时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void gvSupplier_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Set before the Text write below, so the TextChanged that the write raises neither
            // reopens nor queries the pop-up.
            showGrid = 2;
            // A double-click with no current row leaves the state at 2 and the panel open.
            if (gvSupplier.CurrentRow == null)
            {
                return;
            }
            ///显示所选供应商的货单信息
            txtSupplier.Text = gvSupplier.CurrentRow.Cells[1].Value.ToString();
            // The chosen text becomes the name filter of the slip list; after that the panel
            // closes and the state goes back to 0.
            GetReturns(txtSupplier.Text);//显示退货单
            pnlSupplier.Visible = false;
            showGrid = 0;
        }

        /// <summary>
        /// 位于文本框时按键按下时 其代码
        /// 按↑↓键都只针对gvSupplier，不选择txt文本框了
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void txtSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            // Up or Down sends focus into the supplier grid; state 2 stops txtSupplier_Leave from
            // hiding the panel during the move.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                showGrid = 2;
                gvSupplier.Select();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter uses the typed text as the filter right away and closes the pop-up.
                GetReturns(txtSupplier.Text);//显示退货单
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
        }

        /// <summary>
        /// 位于供应商列表时按键按下时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void gvSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            // The arrow keys are left to the grid's own row movement.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)///上下键
            {

            }
            else if (e.KeyCode == Keys.Enter)///回车
            {
                // Enter copies cells of the current row, by position, into txtSupplier's Text and
                // Tag and closes the panel. Unlike a double-click it does not reload the slips, so
                // the filter takes effect on the next query.
                if (gvSupplier.CurrentRow == null)
                {
                    return;
                }
                ///显示所选供应商的货单信息
                txtSupplier.Text = gvSupplier.CurrentRow.Cells[1].Value.ToString();
                txtSupplier.Tag = gvSupplier.CurrentRow.Cells[1].Value.ToString();
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
            else///输入数据时
            {
                // Any other key means the user wants to type: state 1 plus focus back in the text
                // box, so gvSupplier_Leave sees state 1 and keeps the panel open.
                showGrid = 1;
                txtSupplier.Focus();
            }
        }

        /// <summary>
        /// 供应商文本框失去焦点时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void txtSupplier_Leave(object sender, EventArgs e)
        {
            // State 2 means focus is moving into the supplier grid on purpose, so the panel stays.
            // Otherwise it closes, unless the grid already holds focus.
            if (showGrid == 2)///在供货商选择框中时
            {

            }
            else///离开供货商选择框时
            {
                if (gvSupplier.Focused) { }
                else
                {
                    pnlSupplier.Visible = false;
                    showGrid = 0;
                }
            }
        }

        private void gvSupplier_Leave(object sender, EventArgs e)
        {
            // State 1 means focus is going back to the text box for typing, so the panel stays;
            // leaving the grid any other way closes it.
            if (showGrid == 1)//在供货商选择框中或用户用向上下键使焦点移动至该框中时
            {

            }
            else//离开供货商选择框时
            {
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
        }

        private void gvSupplier_MouseClick(object sender, MouseEventArgs e)
        {
            // A click in the grid sets state 2, so a later Leave of the text box keeps the panel
            // and a Text write from code does not query again.
            showGrid = 2;
        }
        #endregion

        #region 工具栏按钮事件

        /// <summary>
        /// 查询按钮被触发时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Reloads the slips for the current dates and supplier text, then the goods of the new
            // current slip; an error from either call ends up in the message box here.
            try
            {
                GetReturns(txtSupplier.Text);
                GetManifestList();
            }
            catch (Exception err)
            {
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Hover images: the normal image while the mouse is away, the other image while it
            // moves over the button.
            btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }

        /// <summary>
        /// When btnFind gets focus, for example through Tab, focus goes straight back to the
        /// supplier box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtSupplier.Focus();
        }

        /// <summary>
        /// 新建按钮被触发时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Passes an empty slip id to ReturnsS.
            try
            {
                //窗体初始化及赋值
                ReturnsS pd = new ReturnsS("");
                //窗口显示
                string strCancel = pd.ShowDialog().ToString();
                pd.Dispose();
                // The name of a DialogResult is never blank, so both lists are refreshed after
                // every close of the dialog, whether the user saved or cancelled.
                if (strCancel.Trim() != "")
                {
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception err)
            {
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// GridView单元格鼠标单击，显示退货单菜品信息
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicking a slip loads its goods; with no current row the goods table is cleared
                // instead.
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
            catch (Exception err)
            {
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// GridView单元格鼠标双击，进入退货单信息修改
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                // Same path as the edit button: opens ReturnsS with the current ManifestID and
                // refreshes both lists when the dialog closes.
                ReturnsS pd = new ReturnsS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                //窗口显示
                string strCancel = pd.ShowDialog().ToString();
                pd.Dispose();
                if (strCancel.Trim() != "")
                {
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception err)
            {
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 修改按钮被触发时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current slip there is nothing to edit, so the dialog is not opened.
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                //窗体初始化及赋值
                ReturnsS pd = new ReturnsS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                //窗口显示
                string strCancel = pd.ShowDialog().ToString();
                pd.Dispose();
                if (strCancel.Trim() != "")
                {
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception err)
            {
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 删除按钮被触发时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting needs a current slip; without one the user gets an error message and
                // nothing is changed.
                if (gvManifest.CurrentRow == null)
                {
                    ShowMessge(MessageType.Error, "请选择要进行删除的退货单信息！");
                    return;
                }
                if (ShowMessge(MessageType.Question, "您确实要删除此退货单信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Reads the header row again from the database; if it no longer exists, the
                    // method stops without touching stock or lines.
                    strSql = "SELECT * FROM TBManifest WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                    DataTable dt1 = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    if (dt1.Rows.Count == 0)
                    {
                        return;
                    }
                    // The header row is deleted first; dt1 still holds its OutDepot, which the
                    // stock loop reads afterwards.
                    //主单、库存与明细在同一事务中删除
                    SqlHelper.BeginTransaction();
                    strSql = "DELETE FROM TBManifest WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql);

                    // Walks the goods grid rather than TBManifestList, so it depends on gvList
                    // showing the lines of this same slip, which GetManifestList keeps in step
                    // with the current row.
                    GetManifestList();
                    for (int i = 0; i < gvList.Rows.Count; i++)
                    {
                        // OutDepot '00' means the main warehouse, whose stock lives in TBMenuList;
                        // any other value is a PlaceID, whose stock lives in TBPlaceGoods for that
                        // place.
                        if (dt1.Rows[0]["OutDepot"].ToString() == "00")
                        {
                            strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID='" + EscapeSql(gvList.Rows[i].Cells["MenuID"].Value.ToString()) + "'";
                            // Stock is raised only for goods whose IsSale converts to true.
                            bool boolStatus = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                            if (boolStatus)
                            {
                                // The Amount cell text goes into the SQL as is, so a stock of 5
                                // with an Amount of 3 becomes 8.
                                strSql = "UPDATE TBMenuList SET Stock=Stock+" + gvList.Rows[i].Cells["Amount"].Value.ToString() + " WHERE MenuID='" + EscapeSql(gvList.Rows[i].Cells["MenuID"].Value.ToString()) + "'";
                            }
                        }
                        else
                        {
                            strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID='" + EscapeSql(gvList.Rows[i].Cells["MenuID"].Value.ToString()) + "' AND PlaceID='" + EscapeSql(dt1.Rows[0]["OutDepot"].ToString()) + "'";
                            bool boolStatus = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                            if (boolStatus)
                            {
                                // Raises stock only in the row for this MenuID and the slip's own
                                // place, so other places keep their counts.
                                strSql = "UPDATE TBPlaceGoods SET Stock=Stock+" + gvList.Rows[i].Cells["Amount"].Value.ToString() + " WHERE MenuID='" + EscapeSql(gvList.Rows[i].Cells["MenuID"].Value.ToString()) + "' AND PlaceID='" + EscapeSql(dt1.Rows[0]["OutDepot"].ToString()) + "'";
                            }
                        }
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql);
                    }

                    // The goods lines are removed once stock has been restored from the grid copy.
                    strSql = "DELETE FROM TBManifestList WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql);
                    SqlHelper.CommitTransaction();
                    // Confirms the delete, then reloads both grids so the slip and its lines
                    // disappear.
                    ShowMessge(MessageType.Information, "退货单信息删除成功！");
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception err)
            {
                SqlHelper.RollbackTransaction();
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 打印按钮被触发时
        /// </summary>
        /// <param name="sender">事件构造者</param>
        /// <param name="e">事件参数</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing needs a current slip; without one the user gets a stop message and no
                // report opens.
                if (gvManifest.CurrentRow == null)
                {
                    ShowMessge(MessageType.Stop, "请选择要进行打印的退货单信息！");
                    return;
                }
                //报表数据集
                TortaVo.Common.Reports.dsReport ds = new TortaVo.Common.Reports.dsReport();
                //退货单清单
                for (int i = 0; i < gvList.Rows.Count; i++)		//退货单商品
                {
                    // Each goods line becomes one row of the report dataset's Returns table, keyed
                    // by that table's Chinese column names, with every value stored as text.
                    DataRow drspl = ds.Returns.NewRow();
                    drspl["商品编码"] = gvList.Rows[i].Cells["MenuID"].Value.ToString();
                    drspl["商品名称"] = gvList.Rows[i].Cells["MenuName"].Value.ToString();
                    drspl["单价"] = gvList.Rows[i].Cells["SPrice"].Value.ToString();
                    drspl["数量"] = gvList.Rows[i].Cells["Amount"].Value.ToString();
                    drspl["金额"] = gvList.Rows[i].Cells["Price"].Value.ToString();
                    ds.Returns.Rows.Add(drspl);
                }
                // Fifteen name/text pairs for the report: column 0 holds the parameter name and
                // column 1 its display text.
                string[,] strParam = new string[15, 2];

                #region 打印参数
                // With LANGUAGE_FLAG 1, names and captions come from the TBLanguage rows for this
                // form in Indexs order, and at least fifteen rows must exist or the index goes out
                // of range.
                if (ParamInfo.LANGUAGE_FLAG == "1")
                {
                    strSql = "SELECT * FROM TBLanguage WHERE FormID='Returns' AND ControlType='PrintParam' ORDER BY Indexs";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    for (int i = 0; i < 15; i++)
                    {
                        strParam[i, 0] = dt.Rows[i]["ControlName"].ToString();
                        strParam[i, 1] = dt.Rows[i]["ControlText"].ToString();
                    }
                    // The slip's values are appended to the loaded captions for indexes 0 to 4 and
                    // index 6; the remark and all other entries keep the caption alone.
                    strParam[0, 1] = strParam[0, 1] + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    strParam[1, 1] = strParam[1, 1] + gvManifest.CurrentRow.Cells["Supplier"].Value.ToString();
                    strParam[2, 1] = strParam[2, 1] + gvManifest.CurrentRow.Cells["Receivables"].Value.ToString();
                    strParam[3, 1] = strParam[3, 1] + gvManifest.CurrentRow.Cells["Receiving"].Value.ToString();
                    strParam[4, 1] = strParam[4, 1] + gvManifest.CurrentRow.Cells["OutDepot"].Value.ToString();
                    strParam[6, 1] = strParam[6, 1] + gvManifest.CurrentRow.Cells["InDate"].Value.ToString();
                }
                else
                {
                    // Otherwise the built-in Chinese captions are used with the same layout:
                    // indexes 0 to 6 are header fields (with values appended except the remark at
                    // 5), 7 to 10 and 14 are goods column headings, 11 is the title, and 12 and 13
                    // are the two person captions.
                    strParam[0, 0] = "ManifestID";
                    strParam[0, 1] = "货单编号：" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    strParam[1, 0] = "Supplier";
                    strParam[1, 1] = "供货商：" + gvManifest.CurrentRow.Cells["Supplier"].Value.ToString();
                    strParam[2, 0] = "Receivables";
                    strParam[2, 1] = "应收款：" + gvManifest.CurrentRow.Cells["Receivables"].Value.ToString();
                    strParam[3, 0] = "Receiving";
                    strParam[3, 1] = "已收款：" + gvManifest.CurrentRow.Cells["Receiving"].Value.ToString();
                    strParam[4, 0] = "OutDepot";
                    strParam[4, 1] = "出库仓库：" + gvManifest.CurrentRow.Cells["OutDepot"].Value.ToString();
                    strParam[5, 0] = "Remark";
                    strParam[5, 1] = "备注：";
                    strParam[6, 0] = "InDate";
                    strParam[6, 1] = "采购日期：" + gvManifest.CurrentRow.Cells["InDate"].Value.ToString();
                    strParam[7, 0] = "MenuID";
                    strParam[7, 1] = "商品编号";
                    strParam[8, 0] = "SPrice";
                    strParam[8, 1] = "单价";
                    strParam[9, 0] = "Amount";
                    strParam[9, 1] = "数量";
                    strParam[10, 0] = "Price";
                    strParam[10, 1] = "金额";
                    strParam[11, 0] = "Title";
                    strParam[11, 1] = "退    货    单";
                    strParam[12, 0] = "ShenheRen";
                    strParam[12, 1] = "审核人";
                    strParam[13, 0] = "JinbanRen";
                    strParam[13, 1] = "经办人";
                    strParam[14, 0] = "MenuName";
                    strParam[14, 1] = "商品名称";
                }
                #endregion
                //打印窗体初始化
                TortaVo.Common.Reports.PrintView pv = new TortaVo.Common.Reports.PrintView("Returns", ds, strParam);
                //打印窗体显示
                pv.ShowDialog();
                pv.Dispose();
            }
            catch (Exception err)
            {
                // 输出错误信息
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region 为模块初始化添加的代码

        #region 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnsM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.gvList = new TortaVo.Common.Controls.GridViewSummary();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvManifest = new TortaVo.Common.Controls.GridViewSummary();
            this.ManifestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Supplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Receivables = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Receiving = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutDepot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoutoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDate = new System.Windows.Forms.Button();
            this.pnlSupplier = new System.Windows.Forms.Panel();
            this.gvSupplier = new System.Windows.Forms.DataGridView();
            this.SupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QueryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OfficePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HandPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSupplier = new System.Windows.Forms.TextBox();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.lbSupplier = new System.Windows.Forms.Label();
            this.lbStrDate = new System.Windows.Forms.Label();
            this.strDate = new System.Windows.Forms.DateTimePicker();
            this.endDate = new System.Windows.Forms.DateTimePicker();
            tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).BeginInit();
            this.gbGoods.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.pnlSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSupplier)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            tsBtn0.AutoSize = false;
            tsBtn0.BackColor = System.Drawing.Color.Transparent;
            tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel,
            this.btnPrint});
            tsBtn0.Location = new System.Drawing.Point(1, 1);
            tsBtn0.Name = "tsBtn0";
            tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            tsBtn0.Size = new System.Drawing.Size(269, 70);
            tsBtn0.TabIndex = 134;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建退货单";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = global::TortaVo.Properties.Resources.btnEdit00;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改退货单";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = global::TortaVo.Properties.Resources.btnDel00;
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除退货单";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 1F);
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(54, 49);
            this.btnPrint.Text = "打印退货单";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.AllowUserToOrderColumns = true;
            this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.SPrice,
            this.Amount,
            this.Price,
            this.dataGridViewTextBoxColumn8});
            this.gvList.DisplaySumRowHeader = true;
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(0, 16);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(811, 194);
            this.gvList.SummaryColumns = new string[] {
        "Amount",
        "Price"};
            this.gvList.SummaryRowBackColor = System.Drawing.Color.Khaki;
            this.gvList.SummaryRowSpace = 0;
            this.gvList.SummaryRowVisible = true;
            this.gvList.SumRowHeaderText = "";
            this.gvList.SumRowHeaderTextBold = false;
            this.gvList.TabIndex = 132;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "菜品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 200;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle25;
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Price.DefaultCellStyle = dataGridViewCellStyle26;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // gvManifest
            // 
            this.gvManifest.AllowUserToAddRows = false;
            this.gvManifest.AllowUserToDeleteRows = false;
            this.gvManifest.AllowUserToOrderColumns = true;
            this.gvManifest.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.gvManifest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvManifest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ManifestID,
            this.Supplier,
            this.InDate,
            this.InUser,
            this.Receivables,
            this.Receiving,
            this.OutDepot,
            this.aoutoColumn});
            this.gvManifest.DisplaySumRowHeader = true;
            this.gvManifest.EnableHeadersVisualStyles = false;
            this.gvManifest.Location = new System.Drawing.Point(2, 60);
            this.gvManifest.MultiSelect = false;
            this.gvManifest.Name = "gvManifest";
            this.gvManifest.ReadOnly = true;
            this.gvManifest.RowHeadersVisible = false;
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle51.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle51.SelectionForeColor = System.Drawing.Color.Black;
            this.gvManifest.RowsDefaultCellStyle = dataGridViewCellStyle51;
            this.gvManifest.RowTemplate.Height = 23;
            this.gvManifest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvManifest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvManifest.Size = new System.Drawing.Size(811, 233);
            this.gvManifest.SummaryColumns = new string[] {
        "Payables",
        "Paid"};
            this.gvManifest.SummaryRowBackColor = System.Drawing.Color.Khaki;
            this.gvManifest.SummaryRowSpace = 0;
            this.gvManifest.SummaryRowVisible = true;
            this.gvManifest.SumRowHeaderText = "合计";
            this.gvManifest.SumRowHeaderTextBold = true;
            this.gvManifest.TabIndex = 145;
            this.gvManifest.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseClick);
            this.gvManifest.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseDoubleClick);
            // 
            // ManifestID
            // 
            this.ManifestID.DataPropertyName = "ManifestID";
            this.ManifestID.HeaderText = "货单编号";
            this.ManifestID.Name = "ManifestID";
            this.ManifestID.ReadOnly = true;
            // 
            // Supplier
            // 
            this.Supplier.DataPropertyName = "Supplier";
            this.Supplier.HeaderText = "供货商";
            this.Supplier.Name = "Supplier";
            this.Supplier.ReadOnly = true;
            this.Supplier.Width = 160;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "退货日期";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "退货职工";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // Receivables
            // 
            this.Receivables.DataPropertyName = "Receivables";
            this.Receivables.HeaderText = "应收款";
            this.Receivables.Name = "Receivables";
            this.Receivables.ReadOnly = true;
            // 
            // Receiving
            // 
            this.Receiving.DataPropertyName = "Receiving";
            this.Receiving.HeaderText = "已收款";
            this.Receiving.Name = "Receiving";
            this.Receiving.ReadOnly = true;
            // 
            // OutDepot
            // 
            this.OutDepot.DataPropertyName = "OutDepot";
            this.OutDepot.HeaderText = "出库仓库";
            this.OutDepot.Name = "OutDepot";
            this.OutDepot.ReadOnly = true;
            this.OutDepot.Width = 120;
            // 
            // aoutoColumn
            // 
            this.aoutoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.aoutoColumn.HeaderText = "";
            this.aoutoColumn.Name = "aoutoColumn";
            this.aoutoColumn.ReadOnly = true;
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.gvList);
            this.gbGoods.Location = new System.Drawing.Point(2, 300);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(811, 210);
            this.gbGoods.TabIndex = 146;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(759, 5);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 142;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = System.Drawing.Color.White;
            this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lbMonth1);
            this.pnlDate.Controls.Add(this.lbQianDay);
            this.pnlDate.Controls.Add(this.lbMonth2);
            this.pnlDate.Controls.Add(this.lbWeek1);
            this.pnlDate.Controls.Add(this.lbMonth3);
            this.pnlDate.Controls.Add(this.lbYesterday);
            this.pnlDate.Controls.Add(this.lbToDay);
            this.pnlDate.Location = new System.Drawing.Point(380, 55);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 143;
            this.pnlDate.Visible = false;
            // 
            // lbMonth1
            // 
            this.lbMonth1.Location = new System.Drawing.Point(2, 96);
            this.lbMonth1.Name = "lbMonth1";
            this.lbMonth1.Size = new System.Drawing.Size(100, 23);
            this.lbMonth1.TabIndex = 18;
            this.lbMonth1.Text = "最近一个月";
            this.lbMonth1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbQianDay
            // 
            this.lbQianDay.Location = new System.Drawing.Point(3, 50);
            this.lbQianDay.Name = "lbQianDay";
            this.lbQianDay.Size = new System.Drawing.Size(100, 23);
            this.lbQianDay.TabIndex = 3;
            this.lbQianDay.Text = "前天";
            this.lbQianDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbQianDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbQianDay.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbMonth2
            // 
            this.lbMonth2.Location = new System.Drawing.Point(2, 119);
            this.lbMonth2.Name = "lbMonth2";
            this.lbMonth2.Size = new System.Drawing.Size(100, 23);
            this.lbMonth2.TabIndex = 17;
            this.lbMonth2.Text = "本月";
            this.lbMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth2.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbWeek1
            // 
            this.lbWeek1.Location = new System.Drawing.Point(3, 73);
            this.lbWeek1.Name = "lbWeek1";
            this.lbWeek1.Size = new System.Drawing.Size(100, 23);
            this.lbWeek1.TabIndex = 2;
            this.lbWeek1.Text = "最近7天";
            this.lbWeek1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbWeek1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbWeek1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbMonth3
            // 
            this.lbMonth3.Location = new System.Drawing.Point(3, 142);
            this.lbMonth3.Name = "lbMonth3";
            this.lbMonth3.Size = new System.Drawing.Size(100, 23);
            this.lbMonth3.TabIndex = 16;
            this.lbMonth3.Text = "上月";
            this.lbMonth3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth3.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbYesterday
            // 
            this.lbYesterday.Location = new System.Drawing.Point(4, 27);
            this.lbYesterday.Name = "lbYesterday";
            this.lbYesterday.Size = new System.Drawing.Size(100, 23);
            this.lbYesterday.TabIndex = 1;
            this.lbYesterday.Text = "昨天";
            this.lbYesterday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbYesterday.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbYesterday.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbToDay
            // 
            this.lbToDay.BackColor = System.Drawing.Color.Gainsboro;
            this.lbToDay.Location = new System.Drawing.Point(4, 4);
            this.lbToDay.Name = "lbToDay";
            this.lbToDay.Size = new System.Drawing.Size(100, 23);
            this.lbToDay.TabIndex = 0;
            this.lbToDay.Text = "今天";
            this.lbToDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbToDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbToDay.Click += new System.EventHandler(this.label1_Click);
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "地址";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.Width = 200;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = global::TortaVo.Properties.Resources.ComboIcon;
            this.btnDate.Location = new System.Drawing.Point(468, 33);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 139;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // pnlSupplier
            // 
            this.pnlSupplier.BackColor = System.Drawing.Color.White;
            this.pnlSupplier.Controls.Add(this.gvSupplier);
            this.pnlSupplier.Location = new System.Drawing.Point(370, 55);
            this.pnlSupplier.Name = "pnlSupplier";
            this.pnlSupplier.Size = new System.Drawing.Size(383, 172);
            this.pnlSupplier.TabIndex = 144;
            this.pnlSupplier.Visible = false;
            // 
            // gvSupplier
            // 
            this.gvSupplier.AllowUserToAddRows = false;
            this.gvSupplier.AllowUserToDeleteRows = false;
            this.gvSupplier.AllowUserToOrderColumns = true;
            this.gvSupplier.BackgroundColor = System.Drawing.Color.Khaki;
            this.gvSupplier.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle52.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle52.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle52.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle52.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle52.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle52.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSupplier.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle52;
            this.gvSupplier.ColumnHeadersHeight = 20;
            this.gvSupplier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSupplier.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SupplierID,
            this.SupplierName,
            this.QueryID,
            this.Contact,
            this.OfficePhone,
            this.HandPhone,
            this.Address,
            this.dataGridViewTextBoxColumn1});
            this.gvSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSupplier.EnableHeadersVisualStyles = false;
            this.gvSupplier.Location = new System.Drawing.Point(0, 0);
            this.gvSupplier.MultiSelect = false;
            this.gvSupplier.Name = "gvSupplier";
            this.gvSupplier.ReadOnly = true;
            this.gvSupplier.RowHeadersVisible = false;
            dataGridViewCellStyle53.SelectionBackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle53.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSupplier.RowsDefaultCellStyle = dataGridViewCellStyle53;
            this.gvSupplier.RowTemplate.Height = 19;
            this.gvSupplier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSupplier.Size = new System.Drawing.Size(383, 172);
            this.gvSupplier.TabIndex = 2;
            this.gvSupplier.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvSupplier_MouseClick);
            this.gvSupplier.Leave += new System.EventHandler(this.gvSupplier_Leave);
            this.gvSupplier.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSupplier_CellMouseDoubleClick);
            this.gvSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvSupplier_KeyDown);
            // 
            // SupplierID
            // 
            this.SupplierID.DataPropertyName = "SupplierID";
            this.SupplierID.HeaderText = "编号";
            this.SupplierID.Name = "SupplierID";
            this.SupplierID.ReadOnly = true;
            this.SupplierID.Width = 50;
            // 
            // QueryID
            // 
            this.QueryID.DataPropertyName = "QueryID";
            this.QueryID.HeaderText = "查询简拼";
            this.QueryID.Name = "QueryID";
            this.QueryID.ReadOnly = true;
            this.QueryID.Width = 80;
            // 
            // Contact
            // 
            this.Contact.DataPropertyName = "Contact";
            this.Contact.HeaderText = "联系人";
            this.Contact.Name = "Contact";
            this.Contact.ReadOnly = true;
            this.Contact.Width = 50;
            // 
            // OfficePhone
            // 
            this.OfficePhone.DataPropertyName = "OfficePhone";
            this.OfficePhone.HeaderText = "电话";
            this.OfficePhone.Name = "OfficePhone";
            this.OfficePhone.ReadOnly = true;
            this.OfficePhone.Width = 70;
            // 
            // HandPhone
            // 
            this.HandPhone.DataPropertyName = "HandPhone";
            this.HandPhone.HeaderText = "手机";
            this.HandPhone.Name = "HandPhone";
            this.HandPhone.ReadOnly = true;
            this.HandPhone.Width = 70;
            // 
            // SupplierName
            // 
            this.SupplierName.DataPropertyName = "SupplierName";
            this.SupplierName.HeaderText = "名称";
            this.SupplierName.Name = "SupplierName";
            this.SupplierName.ReadOnly = true;
            this.SupplierName.Width = 140;
            // 
            // txtSupplier
            // 
            this.txtSupplier.Location = new System.Drawing.Point(564, 33);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Size = new System.Drawing.Size(189, 21);
            this.txtSupplier.TabIndex = 141;
            this.txtSupplier.TextChanged += new System.EventHandler(this.txtSupplier_TextChanged);
            this.txtSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSupplier_KeyDown);
            this.txtSupplier.Leave += new System.EventHandler(this.txtSupplier_Leave);
            this.txtSupplier.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSupplier_MouseClick);
            // 
            // lbEndDate
            // 
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.Location = new System.Drawing.Point(305, 33);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(68, 24);
            this.lbEndDate.TabIndex = 137;
            this.lbEndDate.Text = "结束日期";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSupplier
            // 
            this.lbSupplier.BackColor = System.Drawing.Color.Transparent;
            this.lbSupplier.Location = new System.Drawing.Point(501, 33);
            this.lbSupplier.Name = "lbSupplier";
            this.lbSupplier.Size = new System.Drawing.Size(57, 24);
            this.lbSupplier.TabIndex = 140;
            this.lbSupplier.Text = "供货商";
            this.lbSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStrDate
            // 
            this.lbStrDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStrDate.Location = new System.Drawing.Point(306, 6);
            this.lbStrDate.Name = "lbStrDate";
            this.lbStrDate.Size = new System.Drawing.Size(68, 24);
            this.lbStrDate.TabIndex = 135;
            this.lbStrDate.Text = "开始日期";
            this.lbStrDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // strDate
            // 
            this.strDate.CustomFormat = "yyyy-MM-dd";
            this.strDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.strDate.Location = new System.Drawing.Point(380, 6);
            this.strDate.Name = "strDate";
            this.strDate.Size = new System.Drawing.Size(90, 21);
            this.strDate.TabIndex = 136;
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "yyyy-MM-dd";
            this.endDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDate.Location = new System.Drawing.Point(380, 33);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(90, 21);
            this.endDate.TabIndex = 138;
            // 
            // ReturnsM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 510);
            this.Controls.Add(this.gvManifest);
            this.Controls.Add(tsBtn0);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.txtSupplier);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.lbSupplier);
            this.Controls.Add(this.lbStrDate);
            this.Controls.Add(this.strDate);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.pnlSupplier);
            this.Controls.Add(this.btnDate);
            this.Name = "ReturnsM";
            this.Text = "ReturnsM";
            this.Load += new System.EventHandler(this.ReturnsM_Load);
            tsBtn0.ResumeLayout(false);
            tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).EndInit();
            this.gbGoods.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.pnlSupplier.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSupplier)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
