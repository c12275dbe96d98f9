/*
 * Builds a per-dish sales report for a date range measured in whole hours. On load the form fills
 * the category list and runs the query, and the find button or a quick-date preset runs it again.
 * GetConsumList reads the two date pickers and both combo boxes and builds one grouped SQL query.
 * It then walks the ordered rows, inserting a subtotal after each category and one grand total at
 * the end, before binding the table to the grid. The grid's handlers color those inserted rows by
 * their label text and merge repeated category names into one visual block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.TotalCount
{
    /// <summary>
    /// Report form. The combo boxes and date pickers are the only query state, and GetConsumList
    /// reads them afresh each time it runs.
    /// </summary>
    public class CountConsumM : TortaVo.Common.Controls.BaseForm
    {
        private string sqlText = "";
        /// <summary>
        /// Pop-up list of seven preset labels. It stays hidden until btnDate is clicked and is
        /// hidden again after any preset is chosen.
        /// </summary>
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.Label lbQianDay;
        private System.Windows.Forms.Label lbMonth2;
        private System.Windows.Forms.Label lbWeek1;
        private System.Windows.Forms.Label lbMonth3;
        private System.Windows.Forms.Label lbYesterday;
        private System.Windows.Forms.Label lbToDay;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label lbClass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtDate2;
        private System.Windows.Forms.DateTimePicker dtDate1;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.DataGridView gvList;
        /// <summary>
        /// Grid columns bind by DataPropertyName to the aliases in GetConsumList's SELECT, so
        /// renaming an alias there needs the same rename here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount1;
        /// <summary>
        /// Unbound filler column set to Fill, so the grid's leftover width goes to it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn autoCol;
        private System.ComponentModel.IContainer components = null;

        public CountConsumM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void CountConsumM_Load(object sender, EventArgs e)
        {
            try
            {
                // Must be set before GetConsumList runs, since that method reads SelectedIndex;
                // index 0 adds no settlement filter.
                cmbType.SelectedIndex = 0;
                // Round-trips through a formatted string to get today's midnight; the end picker
                // defaults to the current time.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;
                sqlText = "SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ClassID FROM TBMenuClass WHERE Flag=1";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                // Adds a leading pseudo-category whose ClassID is "0". GetConsumList treats that
                // value as no category filter, and it is the default selection.
                DataRow dr = dt.NewRow();
                dr["ClassName"] = "全部类";
                dr["ClassID"] = "0";
                dt.Rows.InsertAt(dr, 0);
                // DataSource is assigned before the first query because GetConsumList reads
                // cmbClass.SelectedValue.
                cmbClass.DataSource = dt;
                cmbClass.DisplayMember = "ClassName";
                cmbClass.ValueMember = "ClassID";

                //加载数据
                GetConsumList();
                
            }
            catch (Exception ex)
            {
                // Rethrows to the caller, so a failed category load aborts the form's Load instead
                // of showing a message box.
                throw ex;
            }
        }
        /// <summary>
        /// 获取消费品种统计列表
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // Groups by category and dish. ParamInfo.LANGUAGE_FLAG is appended to the name
                // column names. Price and Price1 average SPrice and ZPrice, and Nums sums Counts.
                // The two amounts sum price times Counts times CountFlag, and every figure is cast
                // to one decimal place. BuyTime is cut to 13 characters and stripped of '-' and
                // spaces, so text shaped like yyyy-MM-dd HH becomes yyyyMMddHH. That string is
                // compared against the pickers formatted the same way, with both ends inclusive
                // and minutes ignored.
                sqlText = @"SELECT (SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + @" FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,
                                                    (SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + @" FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,
                                                    CAST(AVG(SPrice) AS DECIMAL(18, 1)) Price,
                                                    CAST(SUM(Counts) AS DECIMAL(18, 1)) Nums,
                                                    CAST(SUM(SPrice * Counts*CountFlag) AS DECIMAL(18, 1)) Amount,
                                                    CAST(AVG(ZPrice) AS DECIMAL(18, 1)) Price1,
                                                    CAST(SUM(ZPrice * Counts*CountFlag) AS DECIMAL(18, 1)) Amount1 
                                             FROM TBEndConsumList 
                                             WHERE  REPLACE(REPLACE(SUBSTR(BuyTime,1, 13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "' AND  REPLACE(REPLACE(SUBSTR(BuyTime,1, 13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "' AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5) ";
                // The category filter is skipped for the pseudo-entry "0"; any other ClassID is
                // appended as a bare number.
                if (cmbClass.SelectedValue.ToString() != "0")
                {
                    sqlText = sqlText + " AND ClassID=" + cmbClass.SelectedValue.ToString();
                }
                // Indices follow the order of cmbType.Items. Index 1 matches SettleType 0, 1, 4 or
                // 5, index 2 matches only 2, and index 3 matches only 3.
                if (cmbType.SelectedIndex == 1)
                {
                    sqlText = sqlText + " AND (SettleType=0 OR SettleType=1 OR SettleType=4 OR SettleType=5)";
                }
                if (cmbType.SelectedIndex == 2)
                {
                    sqlText = sqlText + " AND (SettleType=2)";
                }
                if (cmbType.SelectedIndex == 3)
                {
                    sqlText = sqlText + " AND (SettleType=3)";
                }
                // ORDER BY keeps each category's rows contiguous, which the subtotal pass below
                // depends on.
                sqlText = sqlText + " GROUP BY ClassID,MenuID ORDER BY ClassID,MenuID";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                // On an empty result no subtotal or total rows are added, and the grid is bound to
                // the empty table.
                if (dt.Rows.Count > 0)
                {
                    // nums, amount and amount1 hold the running sums for the current category.
                    // nums1, amount2 and amount3 build the grand total from each finished
                    // subtotal.
                    decimal nums = 0, amount = 0, amount1 = 0;
                    decimal nums1 = 0, amount2 = 0, amount3 = 0;
                    string tempClass = "";
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A change of ClassName closes the previous category. Example with rows
                        // A1, A2, B1: at i=2 a subtotal for A is inserted at index 2, and i moves
                        // to 3 so B1 starts the new sums. The loop then ends at the new count of
                        // 4. After the loop, B's subtotal and the total are appended, giving A1,
                        // A2, A subtotal, B1, B subtotal, total.
                        if (tempClass != dt.Rows[i]["ClassName"].ToString())
                        {
                            tempClass = dt.Rows[i]["ClassName"].ToString();
                            if (i > 0)//合计值
                            {
                                dr = dt.NewRow();
                                // gvList_DataBindingComplete matches this exact label text to
                                // color the row, so both must change together.
                                dr["ClassName"] = "小计：";
                                dr["MenuName"] = "";
                                dr["Price"] = "0";
                                dr["Price1"] = "0";
                                dr["Nums"] = nums;
                                dr["amount"] = amount;
                                dr["amount1"] = amount1;
                                // Inserting shifts the current row to i+1, hence the increment.
                                // dt.Rows.Count grows too, so the loop still reaches every
                                // original row.
                                dt.Rows.InsertAt(dr, i);
                                nums1 += nums;
                                amount2 += amount;
                                amount3 += amount1;
                                i++;
                                
                            }
                            // Starts the new category's sums from this row rather than adding it
                            // to the closed category.
                            nums = Convert.ToDecimal(dt.Rows[i]["Nums"].ToString());
                            amount = Convert.ToDecimal(dt.Rows[i]["amount"].ToString());
                            amount1 = Convert.ToDecimal(dt.Rows[i]["amount1"].ToString());
                        }
                        else//相加
                        {
                            nums = nums + Convert.ToDecimal(dt.Rows[i]["Nums"].ToString());
                            amount = amount + Convert.ToDecimal(dt.Rows[i]["amount"].ToString());
                            amount1 = amount1 + Convert.ToDecimal(dt.Rows[i]["amount1"].ToString());
                        }
                    }
                    //插入最后一条记录
                    dr = dt.NewRow();
                    // The last category has no following change of name, so its subtotal is
                    // appended after the loop.
                    dr["ClassName"] = "小计：";
                    dr["MenuName"] = "";
                    dr["Price"] = "0";
                    dr["Price1"] = "0";
                    dr["Nums"] = nums;
                    dr["amount"] = amount;
                    dr["amount1"] = amount1;
                    dt.Rows.Add(dr);
                    nums1 += nums;
                    amount2 += amount;
                    amount3 += amount1;

                    //插入合计行
                    dr = dt.NewRow();
                    // Grand total row, built from the sums folded in as each subtotal was written.
                    dr["ClassName"] = "合计：";
                    dr["MenuName"] = "";
                    dr["Price"] = "0";
                    dr["Price1"] = "0";
                    dr["Nums"] = nums1;
                    dr["amount"] = amount2;
                    dr["amount1"] = amount3;
                    dt.Rows.Add(dr);
                }

                // Binding raises DataBindingComplete, which colors the subtotal and total rows.
                gvList.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Query or conversion errors show in a message box, and the grid keeps the table
                // it already had.
                MessageBox.Show(ex.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 鼠标离开查找背景图片变动
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }
        /// <summary>
        /// Shows the hover image while the pointer is over the button; btnFind_MouseLeave restores
        /// the normal image.
        /// </summary>
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }
        /// <summary>
        /// 查找按钮获得焦点移动焦点到菜品类下拉框
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Tabbing onto the find button lands in the category box instead.
            cmbClass.Select();
        }
        /// <summary>
        /// 显示常用日期横条
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // BringToFront keeps the panel above the pickers and combo boxes it overlaps.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 鼠标移入时改变色块
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // Resetting all seven labels before highlighting the sender leaves exactly one
            // highlighted. lbToDay starts highlighted from the designer.
            lbToDay.BackColor = System.Drawing.Color.White;
            lbYesterday.BackColor = System.Drawing.Color.White;
            lbQianDay.BackColor = System.Drawing.Color.White;
            lbWeek1.BackColor = System.Drawing.Color.White;
            lbMonth1.BackColor = System.Drawing.Color.White;
            lbMonth2.BackColor = System.Drawing.Color.White;
            lbMonth3.BackColor = System.Drawing.Color.White;
            ((Label)sender).BackColor = System.Drawing.Color.Gainsboro;
        }

        /// <summary>
        /// 点击时隐藏横条
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            // Each preset sets both pickers and reruns the query. The end time is 23:00 because
            // the filter compares whole hours inclusively, so hour 23 covers the rest of the day.
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            if (lb.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            if (lb.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            if (lb.Name == "lbWeek1")
            {
                // Last seven days and last month both run from midnight of the start day through
                // 23:00 today.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            if (lb.Name == "lbMonth1")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            if (lb.Name == "lbMonth2")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            if (lb.Name == "lbMonth3")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // End of last month: now is formatted as the first of the current month at 23:00,
                // and one day is subtracted. That lands on the last day of the previous month
                // whatever its length. The start is the first of the previous month.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                GetConsumList();
            }
            // Runs on every click, so the panel closes even when the label's name matches no
            // preset.
            pnlDate.Visible = false;
        }
        /// <summary>
        /// 查找按钮事件
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same query path as the presets, with whatever dates and filters are
                // currently set.
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 列表行画背景色
        /// </summary>
        private void gvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Custom-paints only the category column from row 1 on; row 0 and header cells keep
            // default painting. A name repeated in consecutive rows is drawn once, on its first
            // row. The bottom grid line is drawn only where the next row's name differs, so each
            // category shows as one merged cell.
            if (gvList.Columns["ClassName"].Index == e.ColumnIndex && e.RowIndex > 0)
            {
                using (Brush gridBrush = new SolidBrush(this.gvList.GridColor),
                    backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    using (Pen gridLinePen = new Pen(gridBrush))
                    {
                        // Filling with the cell style's back color keeps the subtotal and total
                        // highlights set in gvList_DataBindingComplete.
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        if (e.RowIndex < this.gvList.Rows.Count-1 &&
                            this.gvList.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString() != e.Value.ToString())
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,e.CellBounds.Bottom - 1);
                        // The right border is always drawn, so the merged block stays separated
                        // from the dish column.
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1,e.CellBounds.Bottom);
                        if (e.Value != null)
                        {
                            if (e.RowIndex > 0 && this.gvList.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value.ToString() == e.Value.ToString())
                            { }
                            else
                            {
                                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 5, StringFormat.GenericDefault);
                            }
                        }
                        // Handled suppresses default painting, which would otherwise redraw the
                        // name on every row.
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 小计行与合计行着色
        /// </summary>
        private void gvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Matches rows by the exact label strings written in GetConsumList, and the total row
            // also gets a bold font.
            for (int i = 0; i < gvList.Rows.Count; i++)
            {
                if (gvList.Rows[i].Cells["ClassName"].Value.ToString() == "小计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
                }
                else if (gvList.Rows[i].Cells["ClassName"].Value.ToString() == "合计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.YellowGreen;
                    gvList.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The seven preset labels share label_MouseMove and label_Click, which tell them apart by
        /// Name. The grid is read-only, with full-row selection and no user-added rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountConsumM));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.lbClass = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtDate1 = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.gvList = new System.Windows.Forms.DataGridView();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.SuspendLayout();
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
            this.pnlDate.Location = new System.Drawing.Point(286, 40);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 185;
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
            this.lbMonth1.Click += new System.EventHandler(this.label_Click);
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
            this.lbQianDay.Click += new System.EventHandler(this.label_Click);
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
            this.lbMonth2.Click += new System.EventHandler(this.label_Click);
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
            this.lbWeek1.Click += new System.EventHandler(this.label_Click);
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
            this.lbMonth3.Click += new System.EventHandler(this.label_Click);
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
            this.lbYesterday.Click += new System.EventHandler(this.label_Click);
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
            this.lbToDay.Click += new System.EventHandler(this.label_Click);
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(462, 18);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(135, 20);
            this.cmbClass.TabIndex = 183;
            // 
            // lbClass
            // 
            this.lbClass.Location = new System.Drawing.Point(397, 21);
            this.lbClass.Name = "lbClass";
            this.lbClass.Size = new System.Drawing.Size(61, 18);
            this.lbClass.TabIndex = 182;
            this.lbClass.Text = "菜品类";
            this.lbClass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(220, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 181;
            this.label1.Text = "～";
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate2.Location = new System.Drawing.Point(244, 18);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new System.Drawing.Size(130, 21);
            this.dtDate2.TabIndex = 180;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate1.Location = new System.Drawing.Point(82, 18);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new System.Drawing.Size(132, 21);
            this.dtDate1.TabIndex = 179;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(4, 20);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(76, 16);
            this.lbDate.TabIndex = 178;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(618, 19);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(61, 18);
            this.lbType.TabIndex = 187;
            this.lbType.Text = "结账方式";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "全部",
            "正常结账",
            "免单结账",
            "退单结账"});
            this.cmbType.Location = new System.Drawing.Point(683, 16);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(101, 20);
            this.cmbType.TabIndex = 188;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = ((System.Drawing.Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new System.Drawing.Point(375, 18);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 184;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(848, 3);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 177;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.AllowUserToOrderColumns = true;
            this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            headerCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClassName,
            this.MenuName,
            this.Price,
            this.Nums,
            this.Amount,
            this.Price1,
            this.Amount1,
            this.autoCol});
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(6, 71);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            rowsCellStyle.SelectionBackColor = System.Drawing.Color.Honeydew;
            rowsCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = rowsCellStyle;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(896, 447);
            this.gvList.TabIndex = 189;
            this.gvList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gvList_CellPainting);
            this.gvList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvList_DataBindingComplete);
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 180;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "商品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 180;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "单价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // Nums
            // 
            this.Nums.DataPropertyName = "Nums";
            this.Nums.HeaderText = "数量";
            this.Nums.Name = "Nums";
            this.Nums.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "金额";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Price1
            // 
            this.Price1.DataPropertyName = "Price1";
            this.Price1.HeaderText = "折后单价";
            this.Price1.Name = "Price1";
            this.Price1.ReadOnly = true;
            // 
            // Amount1
            // 
            this.Amount1.DataPropertyName = "Amount1";
            this.Amount1.HeaderText = "折后金额";
            this.Amount1.Name = "Amount1";
            this.Amount1.ReadOnly = true;
            // 
            // autoCol
            // 
            this.autoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.autoCol.HeaderText = "";
            this.autoCol.Name = "autoCol";
            this.autoCol.ReadOnly = true;
            // 
            // CountConsumM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 510);
            this.Controls.Add(this.gvList);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.lbClass);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnFind);
            this.Name = "CountConsumM";
            this.Text = "CountConsumM";
            this.Load += new System.EventHandler(this.CountConsumM_Load);
            this.pnlDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
