/*
 * A lookup form for settled bills. On load it sets the date range, binds the counter combo and
 * fills the bill grid (gvManifest) through GetConsumMain, then the item grid (gvConsum) for the
 * current bill through GetConsumList. Clicking a bill, the find button or a quick-range label
 * re-runs these two methods in the same order, because the item query reads the bill grid's
 * current row. GetConsumMain reads the combo, the ID box and both date pickers, so the combo must
 * be bound before it runs. Every query is built in the shared base.SQLText before it is executed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.TotalCount
{
    public partial class QueryCheckOutM : BaseForm
    {
        public QueryCheckOutM()
        {
            InitializeComponent();
        }

        private void QueryCheckOutM_Load(object sender, EventArgs e)
        {
            try
            {
                // The start is today's midnight: the date is formatted with a zeroed time and
                // parsed back. The end is the current moment.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;

                // Gives one row for each distinct nonzero EndCounterID, with the display text made
                // by prefixing the ID through SQL string concatenation.
                base.SQLText = "SELECT '吧台'||EndCounterID CounterName,EndCounterID FROM TBCheckIn WHERE EndCounterID<>0 GROUP BY EndCounterID";

                DataTable CountDT = SqlHelper.ExecuteTables(CommandType.Text, SQLText);
                // With no matching counters, a counter-0 row is added so the combo still has a
                // SelectedValue. Without it, GetConsumMain's SelectedValue.ToString() would have a
                // null value to work on.
                if (CountDT.Rows.Count == 0)
                {

                    DataRow dr = CountDT.NewRow();
                    dr["CounterName"] = "吧台0";
                    dr["EndCounterID"] = "0";
                    CountDT.Rows.Add(dr);
                }
                this.cmbCount.DataSource = CountDT;
                this.cmbCount.DisplayMember = "CounterName";
                this.cmbCount.ValueMember = "EndCounterID";

                // Bills are loaded first so that GetConsumList finds a selected row to read.
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Keeps only settled bills for the chosen counter whose InputID or TableID contains the
        /// typed text; empty text matches any non-null value. It maps SettleType codes 0 to 5 to
        /// text, giving NULL for other codes, and shows Invoice 0 as no and any other value as yes.
        /// The date filter cuts StrTime to its first 13 characters and removes '-' and ' ', so
        /// "YYYY-MM-DD HH:mm" becomes "YYYYMMDDHH". That text is compared to both pickers formatted
        /// the same way, with both ends inclusive to the hour. Bills are filtered on opening time
        /// but sorted by EndTime, newest first.
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                base.SQLText = "SELECT InputID,TableID,StrTime,ConsumPrice,CASE SettleType "
                         + " WHEN 0 THEN '正常' WHEN 1 THEN '任意定价' WHEN 2 THEN '免单' WHEN 3 THEN '退单' WHEN 4 THEN '一台多开直接结账' WHEN 5 THEN '一台多开手动结账' END SettleType1"
                         + ",EndTime,CASE Invoice WHEN 0 THEN '否' ELSE '是' END Invoice,Memos,GroupID FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID='"
                         + this.cmbCount.SelectedValue.ToString() + "' AND (InputID LIKE '%" + this.txtID.Text.Replace("'", "''") + "%' OR TableID LIKE '%" + this.txtID.Text.Replace("'", "''") + "%') AND " 
                      +" REPLACE(REPLACE(SUBSTR(StrTime, 1, 13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "' AND " + @" REPLACE(REPLACE(SUBSTR(StrTime,1, 13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") 
                      + "' ORDER BY EndTime DESC";
                this.gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, base.SQLText);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void GetConsumList()
        {
            try
            {
                // With no selected bill, the item grid is cleared.
                if (gvManifest.SelectedRows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }
                // A DBNull GroupID converts to an empty string, so such a bill is treated as
                // standalone and only its own items are loaded.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                {
                    // Table, menu, buy flag, unit, class and user names come from correlated
                    // subqueries. LANGUAGE_FLAG is appended to each column name to pick the column
                    // variant. Price is ZPrice times Counts times CountFlag, and the buy flag is
                    // looked up by its first character only.
                    base.SQLText = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1,(SELECT MenuName" +
                                  ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,ZPrice,"
                              + "Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE "
                              + "ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit"
                              + " WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE "
                              + "ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG +" FROM TBUserInfo "
                              + "WHERE UserID=TBEndConsumList.InUser) InUser "
                              + "FROM TBEndConsumList WHERE InputID='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''")
                              + "' ORDER BY OrderNo";
                }
                else
                {
                    // A grouped bill first collects every InputID that shares its GroupID.
                    base.SQLText = "SELECT InputID FROM TBCheckIn WHERE GroupID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim().Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, SQLText);


                    base.SQLText = "SELECT " +
                                  "(SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG
                                   + " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,ZPrice,"
                                   + "Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE "
                                   + "ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit"
                                   + " WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE "
                                   + "ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG
                                   + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser "
                                   + "FROM TBEndConsumList WHERE ";
                    // For IDs a and b this appends "InputID='a' OR InputID='b' OR ".
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        SQLText += "InputID='" + dt.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                    }
                    // Cuts the final "OR " (3 characters). With no rows the cut falls on the
                    // "WHERE " text instead, and the resulting query error is shown by the catch
                    // below.
                    SQLText=SQLText.Substring(0, SQLText.Length - 3);
                    // Sorting by table first keeps each table's items together in the combined
                    // list.
                    SQLText += " ORDER BY TableID1,OrderNo";
                }
                gvConsum.DataSource = SqlHelper.ExecuteTables(CommandType.Text, SQLText);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here, not rethrown as the other loaders do.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }


        /// <summary>
        /// Restores the normal button image when the pointer leaves; the hover image is set on
        /// mouse move.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// When the find button gets focus, focus is sent straight back to the ID box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                pnlDate.Visible = true;
                // Brought to the front because the panel overlaps the bill grid.
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Clears the highlight on all seven range labels, then highlights the one under the
        /// pointer. lbToDay starts highlighted from the designer settings.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbToDay.BackColor = Color.White;
            this.lbYesterday.BackColor = Color.White;
            this.lbQianDay.BackColor = Color.White;
            this.lbWeek1.BackColor = Color.White;
            this.lbMonth1.BackColor = Color.White;
            this.lbMonth2.BackColor = Color.White;
            this.lbMonth3.BackColor = Color.White;

            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Picks a range by the sender's Name. End times of 23:00 cover the whole last day, because
        /// the filter compares only to the hour. lbWeek1 starts seven days back, which spans eight
        /// calendar days. lbMonth1 starts on the same day of the previous month.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;

            if (lb.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbWeek1")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth1")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth2")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));

                GetConsumMain();
            }
            else if (lb.Name == "lbMonth3")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // The first of this month at 23:00 minus one day gives the last day of the
                // previous month at 23:00; for example day 30 when that month has 30 days.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                GetConsumMain();
            }
            // Runs after any label, even one that matches no branch, so the panel always closes
            // and the items follow the reloaded bill grid.
            pnlDate.Visible = false;
            GetConsumList();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }

        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Items are reloaded only when a bill row is selected.
                if (this.gvManifest.SelectedRows.Count == 0)
                {
                    return;
                }
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
