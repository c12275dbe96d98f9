/*
 * Lists card business records with Flag=3 from TBCardBusiness in gvMain, filtered by a card number
 * substring and an hour-granular date range, and shows the item lines of the current record in
 * gvConsum. Load, the find button and the quick-range labels all set the two date pickers or read
 * the card text, then call GetConsumMain before GetConsumList. That order matters because
 * GetConsumList reads gvMain's current row, so it must run after the main list is rebound. Both
 * query methods overwrite the shared sql field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.Menbers
{
    public partial class MemberConsumM : TortaVo.Common.Controls.BaseForm
    {
        private string sql = "";
        public MemberConsumM()
        {
            InitializeComponent();
        }

        private void MemberConsumM_Load(object sender, EventArgs e)
        {
            try
            {
                // The range starts at today's midnight, made by formatting the date and parsing it
                // back, and ends now. At 14:35 the query compares hours 00 through 14, so records
                // from 14:00 to 14:59 still match.
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = System.DateTime.Now;

                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetConsumMain()
        {
            try
            {
                // Takes the first 13 characters of InDate and strips dashes and spaces, so
                // "YYYY-MM-DD HH" becomes "YYYYMMDDHH". It compares that against the pickers
                // formatted the same way. Both bounds are inclusive and minutes are ignored. Empty
                // card text gives LIKE '%%', which matches every card, and single quotes in the
                // text are doubled.
                sql = "SELECT CardID,ShopName,InputID,AmountConsum,AmountMoney,InDate InDates FROM TBCardBusiness WHERE Flag=3 AND CardID LIKE '%" + txtID.Text.Replace("'", "''") + "%'" +
                    " AND REPLACE(REPLACE(SUBSTR(InDate, 1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "'" +
                    " AND  REPLACE(REPLACE(SUBSTR(InDate, 1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "'" +
                    " ORDER BY InDate DESC";
                gvMain.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
            }
            catch (Exception ex)
            {
                // The error is rethrown so the caller's catch shows it; this method displays
                // nothing itself.
                throw (ex);
            }
        }

        /// <summary>
        /// Loads the item lines of gvMain.CurrentRow by matching InputID. ParamInfo.LANGUAGE_FLAG
        /// is appended to each looked-up name column. Price is computed as ZPrice*Counts*CountFlag.
        /// BuyFlagName matches only the first character of BuyFlag against TBComboList rows whose
        /// ListName is 'BuyFlag'. Errors are shown here and not rethrown.
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // When nothing is selected, for example after a query with no results, the detail
                // grid is cleared so lines from the previous record do not stay visible.
                if (gvMain.SelectedRows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }

                sql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1" +
                    ",(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBEndConsumList.MenuID) MenuName,SPrice,ZPrice" +
                    ", Counts,ZPrice*Counts*CountFlag Price" +
                    ",(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText" + 
                    " FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName" +
                    ",(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName" +
                    ",(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName" +
                    ",BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser" +
                    " FROM TBEndConsumList" +
                    " WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''") + "'" +
                    " ORDER BY OrderNo";
                gvConsum.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// Whenever the find button gets focus, focus moves on to the card number box.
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
                // BringToFront keeps the panel above the grids it overlaps.
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// All seven quick-range labels share this handler. Each label is reset to white first, so
        /// only the label under the mouse stays highlighted.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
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

        /// <summary>
        /// Picks the range by the sender's Name. End bounds use 23:00 because the query compares
        /// whole hours, so hour 23 covers the rest of the day.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            try
            {
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbWeek1")
            {
                // Starts at midnight seven days back and ends today, so the range spans eight
                // calendar days.
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths(-1) keeps the day of the month, clamping it to the last valid day when
                // the previous month is shorter.
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth2")
            {
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth3")
            {
                dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // Parsing the first of this month at 23:00 and subtracting one day gives the last
                // day of the previous month at 23:00. In month M the range therefore runs from day
                // 1 of M-1 at 00 to the last day of M-1 at 23.
                dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                GetConsumMain();
            }
            // This runs even when no name matched. In that case the details are refreshed for
            // whatever row is current, without a new main query.
            pnlDate.Visible = false;
            GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicking a header or empty area can leave nothing selected. Returning early
                // keeps the details shown as they are instead of clearing them.
                if (gvMain.SelectedRows.Count == 0)
                {
                    return;
                }
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
