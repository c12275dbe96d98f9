/*
 * Shows each waiter's commission records for bills bought within a chosen hour range, with a
 * subtotal row under each waiter and a grand total row at the end. On load the form fills the
 * waiter combo box and runs the first query; the find button and the quick-range labels in the
 * pop-up date panel rerun the same query. GetConsumList builds the table and binds it to the grid;
 * gvList_DataBindingComplete then colours the summary rows, and gvList_CellPainting draws the
 * waiter-name column so repeated names appear once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Properties;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.TotalCount
{
    public partial class QueryWaiterM : BaseForm
    {
        /// <summary>
        /// Shared SQL text buffer; the load handler and GetConsumList each overwrite it before
        /// running a query.
        /// </summary>
        private string sqlStr = "";
        public QueryWaiterM()
        {
            InitializeComponent();
        }        
        private void QueryWaiterM_Load(object sender, EventArgs e)
        {
            try
            {
                // Range starts at midnight today and ends at the current time, so the first list
                // covers today so far.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;
                // The name column is aliased back to UserName so that DisplayMember below matches
                // whatever ParamInfo.LANGUAGE_FLAG appends to the column name.
                this.sqlStr = "SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " UserName,UserID FROM TBUserInfo WHERE (BusinessRange=0 OR BusinessRange=4 OR BusinessRange=5 OR BusinessRange=6) AND UseYN=0";
                DataTable dtWaiter = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);

                // Puts an "all" entry at index 0; GetConsumList treats SelectedIndex 0 as no
                // waiter filter, so this row must stay first.
                DataRow newRow = dtWaiter.NewRow();
                newRow["UserName"] = "全部";
                newRow["UserID"] = "0";
                dtWaiter.Rows.InsertAt(newRow, 0);

                cmbType.DataSource = dtWaiter;
                cmbType.DisplayMember = "UserName";
                cmbType.ValueMember = "UserID";

                cmbType.SelectedIndex = 0;

                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取服务列表
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // BuyTime's first 13 characters, with '-' and ' ' removed, turn a value of the
                // form yyyy-MM-dd HH into yyyyMMddHH, the same form as the picker values, so the
                // inclusive string comparison filters by hour.
                this.sqlStr = "SELECT UserID,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBWaiterBonus.UserID) WaiterName,CAST(Service AS decimal(18, 1)) Service,InputID,(SELECT TableID FROM TBCheckIn WHERE InputID=TBWaiterBonus.InputID) TableID,(SELECT SUBSTR(EndTime,1,10) FROM TBCheckIn WHERE InputID=TBWaiterBonus.InputID) Dates FROM TBWaiterBonus WHERE InputID IN (SELECT InputID FROM TBEndConsumList WHERE  "
                    + " REPLACE(REPLACE(SUBSTR(BuyTime,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH")
                    + "' AND  REPLACE(REPLACE(SUBSTR(BuyTime,1, 13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "')";
                // Index 0 is the "all" row added at load, so only a real waiter adds a UserID
                // condition.
                if (cmbType.SelectedIndex > 0)
                {
                    sqlStr += " AND UserID='" + cmbType.SelectedValue.ToString().Replace("'", "''") + "' ";
                }
                // Sorting by UserID keeps each waiter's rows together, which the subtotal loop
                // below depends on.
                sqlStr += " ORDER BY UserID";

                DataTable dtList = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);

                if (dtList.Rows.Count > 0)
                {
                    decimal xJ = 0;
                    decimal heJ = 0;
                    string temUser = "";
                    DataRow newRow = dtList.NewRow();
                    // Rows.Count is read on each pass, so subtotal rows inserted during the loop
                    // extend it. Example: rows A 10, A 5, B 3. At i=2 the user changes, a subtotal
                    // of 15 is inserted at index 2, i moves to 3 (the B row) and xJ restarts at 3.
                    for (int i = 0; i < dtList.Rows.Count; i++)
                    {
                        if (temUser != dtList.Rows[i]["UserID"].ToString())
                        {
                            temUser = dtList.Rows[i]["UserID"].ToString();
                            if (i > 0)
                            {
                                newRow = dtList.NewRow();
                                newRow["WaiterName"] = "小计：";
                                newRow["Service"] = xJ;

                                dtList.Rows.InsertAt(newRow, i);
                                heJ += xJ;
                                // Steps past the inserted subtotal so the next line reads the new
                                // waiter's first row.
                                i++;
                            }
                            xJ = Convert.ToDecimal(dtList.Rows[i]["Service"].ToString());
                        }
                        else
                        {
                            xJ += Convert.ToDecimal(dtList.Rows[i]["Service"].ToString());
                        }
                    }

                    // The last waiter's subtotal is never closed inside the loop, so it is
                    // appended here; with the example above it is 3 and the total becomes 15 + 3 =
                    // 18.
                    newRow = dtList.NewRow();
                    newRow["WaiterName"] = "小计：";
                    newRow["Service"] = xJ;
                    dtList.Rows.Add(newRow);
                    heJ += xJ;

                    newRow = dtList.NewRow();
                    newRow["WaiterName"] = "合计：";
                    newRow["Service"] = heJ;

                    dtList.Rows.Add(newRow);
                }

                // With no matching rows the empty table is still bound, which clears the grid.
                gvList.DataSource = dtList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover image; MouseLeave restores the normal image.
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }
        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Moves focus from the button to the combo box whenever the button gains focus.
            cmbType.Select();
        }
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the quick-range panel above the grid; label_Click hides it again.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // Clears every quick-range label, then highlights only the one under the pointer.
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;

            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;

            ((Label)sender).BackColor = Color.Gainsboro;
        }
        private void label_Click(object sender, EventArgs e)
        {
            // The range is chosen by the control's Name, so renaming a label in the designer
            // silently disables its branch.
            Label lb = (Label)sender;

            if (lb.Name == "lbToDay")
            {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // End hour 23 is used because the filter compares whole hours inclusively, so 23
                // covers the last hour of the day.
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                this.GetConsumList();
            }
            else if (lb.Name == "lbYesterday")
            {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));

                this.GetConsumList();
            }
            else if (lb.Name == "lbQianDay")
            {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));

                this.GetConsumList();
            }
            else if (lb.Name == "lbWeek1")
            {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                this.GetConsumList();
            }
            else if (lb.Name == "lbMonth1")
            {
                // Starts on the same day of the previous month and runs through the end of today.
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                this.GetConsumList();
            }
            else if (lb.Name == "lbMonth2")
            {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                this.GetConsumList();
            }
            else if (lb.Name == "lbMonth3")
            {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // Takes the first of the current month at 23:00 and steps back one day, giving
                // 23:00 on the last day of the previous month whatever its length.
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);

                this.GetConsumList();
            }
            // Runs for every label click, whether or not a branch matched.
            pnlDate.Visible = false;
        }
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void gvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Custom drawing applies only to the waiter-name column and skips row 0, which keeps
            // default painting.
            if (this.gvList.Columns["WaiterName"].Index == e.ColumnIndex && e.RowIndex > 0)
            {
                using (Brush gridBrush = new SolidBrush(this.gvList.GridColor))
                {
                    using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (Pen gridLinePen = new Pen(gridBrush))
                        {
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            // A bottom grid line is drawn only where the next row holds a
                            // different name, so consecutive rows of one waiter look like a merged
                            // cell; the last row gets none.
                            if (e.RowIndex < this.gvList.Rows.Count - 1 && this.gvList.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString() != e.Value.ToString())
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                            if (e.Value != null)
                            {
                                // The name text is skipped when the row above holds the same
                                // value, so each run of equal names shows its text once.
                                if (e.RowIndex > 0 && this.gvList.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value.ToString() == e.Value.ToString()) { }
                                else
                                {
                                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 5, StringFormat.GenericDefault);
                                }
                            }
                            // Stops the grid's default painting, which would otherwise redraw the
                            // borders and text just suppressed.
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        private void gvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < gvList.Rows.Count; i++)
            {
                // Summary rows are recognised by the label text GetConsumList writes into
                // WaiterName, so both places must use the same strings.
                if (gvList.Rows[i].Cells["WaiterName"].Value.ToString() == "小计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
                else if (gvList.Rows[i].Cells["WaiterName"].Value.ToString() == "合计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                    // The grand total row alone is bold as well as coloured.
                    gvList.Rows[i].DefaultCellStyle.Font = new Font("宋体", 9, FontStyle.Bold);
                }
            }
        }
    }
}
