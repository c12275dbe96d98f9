/*
 * Lists bookings from TBBookingMain, filtered by the status combo, the table text and a window
 * built from a date picker plus a time picker. It also shows the ordered dishes of the selected
 * booking in a second grid. GetBooking is the single refresh path: form load, every quick-range
 * label, the search button, the new/edit dialog closing and a cancel all end in it. It rebinds the
 * grid, loads dishes for the first row and decides whether cancelling is allowed. The sql field is
 * reused as a scratch string by every query method, so each one sets it right before executing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 餐台预订管理
    /// </summary>
    public partial class Booking : BaseForm
    {
        private string sql = "";
        public Booking()
        {
            InitializeComponent();
        }

        private void Booking_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the first combo item, which GetBooking treats as no status filter.
                cmbState.SelectedIndex = 0;
                txtID.Text = "";
                // Formatting with a fixed time part and parsing back drops the current time, so
                // the default window runs from midnight today to the end of today.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                strTime1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                // GetBooking rethrows its failures, so this catch is what shows a load error to
                // the user.
                GetBooking();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the dialog with an empty ID, unlike the double-click path, which passes
                // the selected row's BookingID.
                using (BookingS frm = new BookingS(""))
                // Any result other than No refreshes the list, including a dialog closed with
                // Cancel.
                if (frm.ShowDialog() != DialogResult.No)
                {
                    GetBooking();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The quick-range panel stays visible until a label in it is clicked, and
                // label_Click hides it.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared by all seven range labels: every label is reset to white before the hovered one
        /// is shaded, so only one label is highlighted at a time.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            lbToDay.BackColor = System.Drawing.Color.White;
            lbYesterday.BackColor = System.Drawing.Color.White;
            lbQianDay.BackColor = System.Drawing.Color.White;
            lbWeek1.BackColor = System.Drawing.Color.White;
            lbMonth1.BackColor = System.Drawing.Color.White;
            lbMonth2.BackColor = System.Drawing.Color.White;
            lbMonth3.BackColor = System.Drawing.Color.White;

            Label l = (Label)sender;
            l.BackColor = System.Drawing.Color.Gainsboro;
        }

        /// <summary>
        /// Branches on the control's Name, so these strings must match the names set in
        /// InitializeComponent.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            try
            {
            Label l = (Label)sender;
            if (l.Name == "lbToDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                strTime1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (l.Name == "lbYesterday")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:59"));
                strTime1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (l.Name == "lbQianDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:59"));
                strTime1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (l.Name == "lbWeek1")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                strTime1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (l.Name == "lbMonth1")
            {
                // AddMonths keeps the day of month and clamps when that day does not exist, e.g.
                // on the 31st of March the start becomes the last day of February.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                strTime1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (l.Name == "lbMonth2")
            {
                // The literal 01 in the format replaces today's day, so the range starts at the
                // first of the current month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                strTime1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (l.Name == "lbMonth3")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // First day of this month at 23:59:59 minus one day gives the last day of the
                // previous month, e.g. in March it yields the last day of February at 23:59:59.
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:59")).AddDays(-1);
                strTime1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:59")).AddDays(-1);
                GetBooking();
            }
            // Runs for every clicked label, so the panel closes and the list refreshes again after
            // the branch's own refresh.
            pnlDate.Visible = false;
            GetBooking();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebinds gvManifest with the current filters, then shows the first row's dishes and
        /// enables cancel only if that row is still in the booked state.
        /// </summary>
        private void GetBooking()
        {
            try
            {
                // Only rows with CheckInFlag=1 are listed. ParamInfo.LANGUAGE_FLAG is appended to
                // the column name to pick the language-specific UserName column. Flag codes 1 to 3
                // become display labels, and any other code yields NULL.
                sql = "SELECT BookingID,GuestName,Tel,StrTime,CASE BookingFlag WHEN 1 THEN '预定' WHEN 2 THEN '抵达' WHEN 3 THEN '取消' END BookingFlag,GuestCount,Deposit,Tables, Remark,(SELECT UserName"
                    + ParamInfo.LANGUAGE_FLAG + " UserName FROM TBUserInfo WHERE UserID=InUser) InUser,InDate FROM TBBookingMain WHERE CheckInFlag=1 AND StrTime>=@StrTime1 AND StrTime<=@StrTime2 AND Tables LIKE @Tables ";
                // The combo index doubles as the BookingFlag code (1 booked, 2 arrived). Only the
                // integer index is concatenated, never user text.
                if (cmbState.SelectedIndex != 0)
                {
                    sql = sql + " AND BookingFlag=" + cmbState.SelectedIndex.ToString();
                }
                sql = sql + " ORDER BY InDate DESC";

                // Each bound takes the date from a date picker and hours and minutes from a time
                // picker, with seconds forced to 00. For example, start time 18:30 gives "date
                // 18:30:00", and the default end 23:59:59 becomes 23:59:00. The table text is
                // wrapped in %, so "5" also matches "15" and "5,6".
                SQLiteParameter[] parms = {
                new SQLiteParameter("@StrTime1",Convert.ToDateTime(strDate.Value.ToString("yyyy-MM-dd ")+strTime1.Value.ToString("HH:mm:00"))),
                new SQLiteParameter("@StrTime2",Convert.ToDateTime(endDate.Value.ToString("yyyy-MM-dd ")+endTime.Value.ToString("HH:mm:00"))),
                new SQLiteParameter("@Tables","%" + txtID.Text + "%")
			    };

                gvManifest.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql, parms);

                // After binding, the first row is the current one, so its dishes and cancel state
                // are shown without a click.
                if (gvManifest.Rows.Count > 0)
                {
                    GetBookingMenuInfo(gvManifest.Rows[0].Cells["BookingID"].Value.ToString());
                    // Compares the displayed label produced by the CASE, not the numeric flag, so
                    // the two strings must stay identical.
                    if (gvManifest.Rows[0].Cells["BookingFlag"].Value.ToString().Trim() == "预定")
                    {
                        btnCancel.Enabled = true;
                    }
                    else
                    {
                        btnCancel.Enabled = false;
                    }
                }
                else
                {
                    // With no bookings listed, the dish grid is rebound using ID "0" instead of
                    // keeping the previous booking's dishes.
                    GetBookingMenuInfo("0");
                    btnCancel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Callers catch and display the exception.
                throw ex;
            }
        }

        private void GetBookingMenuInfo(string id)
        {
            try
            {
                // Dish name and sale price are looked up in TBMenuList per MenuID. A Remark of '0'
                // shows fixed text; any other value is resolved to a remark name in TBRemark.
                sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName FROM TBMenuList WHERE MenuID=TBBookingList.MenuID) MenuName,Counts,(SELECT SPrice FROM TBMenuList WHERE MenuID=TBBookingList.MenuID) Price,CASE Remark WHEN '0' THEN '无备注' ELSE (SELECT RemarkName" + ParamInfo.LANGUAGE_FLAG + " RemarkName FROM TBRemark WHERE RemarkID=Remark) END Remark1 FROM TBBookingList WHERE BookingID= @BookingID ";
                SQLiteParameter[] parms = {
                new SQLiteParameter("@BookingID",id)
                };
                gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql, parms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnQuery0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnQuery1;
        }

        /// <summary>
        /// When focus moves onto the search button, it is sent to the table-number box instead.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetBooking();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
            // Header clicks arrive with RowIndex -1.
            if (e.RowIndex < 0) { return; }
            // Only bookings still in the booked state can be edited; arrived or cancelled rows
            // ignore the double-click.
            if (gvManifest.CurrentRow.Cells["BookingFlag"].Value.ToString().Trim() != "预定")
            {
                return;
            }
            using (BookingS frm = new BookingS(gvManifest.CurrentRow.Cells["BookingID"].Value.ToString()))
            if (frm.ShowDialog() != DialogResult.No)
            {
                GetBooking();
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows.
                if (gvManifest.CurrentRow == null) { return; }

                if (ShowMessge(1, "您确定要删除当前预订信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Tables holds comma-separated table IDs, e.g. "3,5" gives "3" and "5". The
                    // pieces are used as-is, without trimming.
                    string[] strArray = gvManifest.CurrentRow.Cells["Tables"].Value.ToString().Split(',');
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        sql = "SELECT TableState FROM TBTableList WHERE TableID=@TableID";
                        object obj = SqlHelper.ExecuteScalar(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", strArray[i]) });
                        // A table whose state is NULL, or that is not found, is skipped and left untouched.
                        if (obj == null || obj is DBNull)
                        {
                            continue;
                        }
                        // A table in state 3 is set back to state 1. Tables in any other state
                        // keep their state, and only their BookingID link is cleared.
                        if (obj.ToString() == "3")
                        {
                            sql = "UPDATE TBTableList SET TableState=1,BookingID='' WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", strArray[i]) });
                        }
                        else
                        {
                            sql = "UPDATE TBTableList SET BookingID='' WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", strArray[i]) });
                        }
                    }
                    // Removes the booking header and then its dish lines, both using the ID from
                    // CurrentRow. This must happen before GetBooking rebinds the grid and changes
                    // CurrentRow.
                    sql = "DELETE FROM TBBookingMain WHERE BookingID=@BookingID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@BookingID", gvManifest.CurrentRow.Cells["BookingID"].Value.ToString()) });
                    sql = "DELETE FROM TBBookingList WHERE BookingID=@BookingID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@BookingID", gvManifest.CurrentRow.Cells["BookingID"].Value.ToString()) });
                    GetBooking();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the same rules GetBooking uses for the first row: it loads that booking's dishes
        /// and enables cancel only for booked rows.
        /// </summary>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) { return; }

            GetBookingMenuInfo(gvManifest.CurrentRow.Cells["BookingID"].Value.ToString());
            if (gvManifest.CurrentRow.Cells["BookingFlag"].Value.ToString().Trim() == "预定")
            {
                btnCancel.Enabled = true;
            }
            else
            {
                btnCancel.Enabled = false;
            }
        }
    }
}
