/*
 * Shows consumption records for a chosen hour range and order type, with a subtotal row after each
 * item group and one grand-total row at the end. GetConsumList reads the two date pickers and
 * cmbType, builds SQL text, runs it through SqlHelper and adds the total rows to the DataTable
 * itself before binding it to gvList. Load, the find button and every preset label in pnlDate all
 * set the pickers first and then call GetConsumList. Binding raises DataBindingComplete, which
 * colours the total rows by their GoodsName text. CellPainting draws repeated item names as one
 * merged cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.TotalCount
{
    public partial class QueryConsumM : Common.Controls.BaseForm
    {
        /// <summary>
        /// Rebuilt from scratch on each GetConsumList call.
        /// </summary>
        private string strSql = "";
        public QueryConsumM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pickers and combo must be set before the first query, because GetConsumList reads
        /// them. Here they cover midnight today up to now, with type index 0.
        /// </summary>
        private void QueryConsumM_Load(object sender, EventArgs e)
        {
            try
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;
                cmbType.SelectedIndex = 0;
                GetConsumList();
            }
            catch (Exception ex)
            { throw ex; }
        }

        //查询消费列表
        private void GetConsumList()
        {
            try
            {
                // BuyTime is compared as text: its first 13 characters, with dashes and spaces
                // removed, turn "yyyy-MM-dd HH" into "yyyyMMddHH", the same format the pickers are
                // written in. Both ends of the range are inclusive at hour level. Amount and
                // Amount1 multiply price by Counts and CountFlag and cast to one decimal place.
                // The base clause admits BuyFlag 1, 3 and 5, and admits 2 only when index 3 is
                // selected.
                strSql = "SELECT (SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) GoodsName,"
                        + "CAST(SPrice AS decimal(18, 1)) SPrice,CAST(Counts AS decimal(18, 1)) Counts,CAST(SPrice*Counts*CountFlag AS decimal(18, 1)) Amount,CAST(ZPrice AS decimal(18, 1)) ZPrice,"
                        + "CAST(ZPrice*Counts*CountFlag AS decimal(18, 1)) Amount1,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND "
                        + "ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,"
                        + "(SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID,InputID,BuyTime,"
                        + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser,"
                        + "Memos FROM TBEndConsumList WHERE  REPLACE(REPLACE(SUBSTR(BuyTime,1, 13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH")
                        + "' AND  REPLACE(REPLACE(SUBSTR(BuyTime, 1, 13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "' AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5" + (cmbType.SelectedIndex == 3 ? " OR BuyFlag=2)" : ")");

                // Narrows the base clause: index 1 keeps 1 or 5, index 2 keeps 3, index 3 keeps
                // only 2. Index 0 keeps the base set.
                if (cmbType.SelectedIndex == 1)
                {
                    strSql += " AND (BuyFlag=1 OR BuyFlag=5)";
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    strSql += " AND (BuyFlag=3)";
                }
                else if (cmbType.SelectedIndex == 3)
                {
                    strSql += " AND (BuyFlag=2)";
                }
                // Sorting by GoodsName makes rows of the same item adjacent, which the subtotal
                // loop and the merged painting both depend on.
                strSql += " ORDER BY GoodsName";

                DataTable dtRecords = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                // An empty result is bound as it is, with no subtotal or total rows.
                if (dtRecords.Rows.Count > 0)
                {
                    decimal counts = new decimal(0);
                    decimal amount = new decimal(0);
                    decimal amount1 = new decimal(0);
                    decimal counts1 = new decimal(0);
                    decimal amount2 = new decimal(0);
                    decimal amount3 = new decimal(0);
                    string strGoods = "";
                    // Because strGoods starts empty, the first row takes the new-group branch, and
                    // the i > 0 check stops a subtotal from being put before it. For rows A, A, B:
                    // i=0 starts A's sums and i=1 adds to them. At i=2, B differs, so a subtotal
                    // goes in at index 2, B moves to index 3, and i++ points at B, whose values
                    // restart the sums. The loop bound re-reads Rows.Count, so inserted rows are
                    // covered.
                    DataRow Row = dtRecords.NewRow();
                    for (int i = 0; i < dtRecords.Rows.Count; i++)
                    {
                        if (strGoods != dtRecords.Rows[i]["GoodsName"].ToString())
                        {
                            strGoods = dtRecords.Rows[i]["GoodsName"].ToString();
                            if (i > 0)
                            {
                                Row = dtRecords.NewRow();
                                Row["GoodsName"] = "小计：";
                                Row["Counts"] = counts;
                                Row["Amount"] = amount;
                                Row["amount1"] = amount1;
                                dtRecords.Rows.InsertAt(Row, i);
                                counts1 += counts;
                                amount2 += amount;
                                amount3 += amount1;
                                i++;
                            }
                            // A new group's sums start from the current row, which after the i++
                            // above is the row that caused the change.
                            counts = Convert.ToDecimal(dtRecords.Rows[i]["Counts"].ToString());
                            amount = Convert.ToDecimal(dtRecords.Rows[i]["Amount"].ToString());
                            amount1 = Convert.ToDecimal(dtRecords.Rows[i]["amount1"].ToString());
                        }
                        else
                        {
                            counts += Convert.ToDecimal(dtRecords.Rows[i]["Counts"].ToString());
                            amount += Convert.ToDecimal(dtRecords.Rows[i]["Amount"].ToString());
                            amount1 += Convert.ToDecimal(dtRecords.Rows[i]["amount1"].ToString());
                        }
                    }

                    //最后一行
                    Row = dtRecords.NewRow();
                    // The loop writes a subtotal only when the name changes, so the last group's
                    // subtotal is appended here.
                    Row["GoodsName"] = "小计：";
                    Row["Counts"] = counts;
                    Row["Amount"] = amount;
                    Row["amount1"] = amount1;
                    dtRecords.Rows.Add(Row);
                    counts1 += counts;
                    amount2 += amount;
                    amount3 += amount1;

                    // The grand total adds up the subtotals, not the raw rows.
                    Row = dtRecords.NewRow();
                    Row["GoodsName"] = "合计：";
                    Row["Counts"] = counts1;
                    Row["Amount"] = amount2;
                    Row["amount1"] = amount3;
                    dtRecords.Rows.Add(Row);
                }

                // Binding raises gvList_DataBindingComplete, which styles the rows added above.
                gvList.DataSource = dtRecords;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts back the normal find image when the pointer leaves.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }

        /// <summary>
        /// Shows the hover image while the pointer is over the button.
        /// </summary>
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }

        /// <summary>
        /// When the button gets focus, focus moves straight on to cmbType.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            cmbType.Select();
        }

        //弹出日期选择窗口
        private void btnDate_Click(object sender, EventArgs e)
        {
            // Shows the preset panel above the other controls. label_Click hides it again.
            try
            {
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 鼠标移过标签时高亮
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // All labels are reset first, so only the one under the pointer stays highlighted.
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Presets are matched by control Name. Each one sets both pickers and runs the query
        /// again. End times use hour 23 because the filter is inclusive at hour level, so 23 takes
        /// in the last hour of the day.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            if (lab.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            else if (lab.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            else if (lab.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            else if (lab.Name == "lbWeek1")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            else if (lab.Name == "lbMonth1")
            {
                // Starts on the same day one month back. AddMonths clamps to shorter months.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            else if (lab.Name == "lbMonth2")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumList();
            }
            else if (lab.Name == "lbMonth3")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // The end is the first of the current month at 23:00 minus one day, which is the
                // last day of the previous month. For month 3 this gives month 2, day 1 00:00 up
                // to its last day at 23:00.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                GetConsumList();
            }
            // The panel is hidden after any preset click.
            pnlDate.Visible = false;
        }

        /// <summary>
        /// Runs the query again with whatever the pickers and combo now hold.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumList();
            }
            catch (Exception ex)
            { throw ex; }
        }

        //小计合并
        private void gvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //设置某一列 相邻内容相同的合并
            if (gvList.Columns["GoodsName"].Index == e.ColumnIndex && e.RowIndex > 0)
            {
                // Only GoodsName cells below the first row get custom painting. Row 0 uses default
                // painting.
                using (Brush gridBrush = new SolidBrush(this.gvList.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    // The background is filled by hand, so the grid's own lines must be drawn here
                    // as well.
                    using (Pen gridLinePen = new Pen(gridBrush))
                    {
                        // 填充背景
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        // 当我们需要向下看一行时 + 1
                        if (e.RowIndex < gvList.Rows.Count - 1 && gvList.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString() != e.Value.ToString()) e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                        // 画右侧框线
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                        // A bottom line is drawn only where the next row's name differs, so a run
                        // of the same item looks like one tall cell. The subtotal label always
                        // differs from item names, so each group gets closed off.
                        if (e.Value != null)
                        {
                            // A name equal to the row above is left blank, so it shows only once
                            // per run.
                            if (e.RowIndex > 0 && gvList.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value.ToString() == e.Value.ToString())
                            {
                                // 重复值就不显示了
                            }
                            else
                            {
                                // The text is placed 2 and 5 pixels in from the cell's top-left
                                // corner.
                                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 5, StringFormat.GenericDefault);
                            }

                        }
                        // Stops the default painting, which would otherwise draw over the merged
                        // look.
                        e.Handled = true;
                    }
                }
            }
        }

        //设置合计行的格式
        private void gvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rows are found by the marker text written in GetConsumList. Subtotals get
            // LemonChiffon, and the grand total gets YellowGreen with bold text.
            for (int i = 0; i < gvList.Rows.Count; i++)
            {
                if (gvList.Rows[i].Cells["GoodsName"].Value.ToString() == "小计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
                else if (gvList.Rows[i].Cells["GoodsName"].Value.ToString() == "合计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                    gvList.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                }
            }
        }
    }
}
