/*
 * Edits one discount scheme row in TBDiscountType: an empty id starts a new scheme, and any other
 * id loads the row with that DiscountID so it can be updated. On load, the use-flag and type lists
 * are bound from TBComboList before the row is read, because the row's values are applied as list
 * positions. The type list decides which panel shows: none, a weekday checkbox panel, or a
 * month/day range panel whose day lists are rebuilt from the chosen month. Save checks the fields,
 * clears IsDefault on all rows when the default box is ticked, then inserts or updates with
 * parameters.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;   
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 打折方案管理界面类
    /// </summary>
    public partial class DiscountS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Scratch holder for whichever SQL statement is about to run; each method overwrites it
        /// before use.
        /// </summary>
        private string sqlStr = "";
        #region 字段
        //页面信息
        private string id_ = "";
        /// <summary>
        /// Set to 1 by cmbType_SelectedIndexChanged while it sets both month lists itself, so the
        /// month handlers skip their own day-list rebuild and leave the day reset to that method.
        /// </summary>
        private int strFlag = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// An empty id opens the form for a new scheme; anything else is parsed as a DiscountID
        /// when the form loads.
        /// </summary>
        public DiscountS(string id)
        {
            InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                // Only runs for language flag "1"; the same flag picks the ItemText column that
                // GetListInfo binds for display.
                GetLanguage(this);                              //获得语言
            }
            this.id_ = id;
        }
        #endregion

        #region 窗体加载前事件
        private void DiscountS_Load(object sender, EventArgs e)
        {
            try
            {
                // The lists must be bound first: GetDiscountInfo sets SelectedIndex on cmbUseYn
                // and cmbType, which throws if the lists are still empty.
                GetListInfo();
                GetDiscountInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 获取打折方案信息
        /// <summary>
        /// Fills the controls either with defaults for a new scheme or with the stored row. The
        /// type and panel state are read from DiscountFlag, and the date range is read from the
        /// four-character StrDate and EndDate values laid out as month then day.
        /// </summary>
        private void GetDiscountInfo()
        {
            try
            {
                // New scheme: the first entry of each list is selected, and both panels stay
                // hidden.
                if (id_ == "")
                {                    
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtDiscount.Text = "100";
                    txtOrderID.Text = "1";
                    cmbUseYn.SelectedIndex = 0;
                    cmbType.SelectedIndex = 0;
                    chkDefault.Checked = false;

                    pnlDay.Visible = false;
                    pnlWeek.Visible = false;
                    chkDefault.Checked = false;
                }
                else
                {
                    // A non-numeric id makes Convert.ToInt64 throw, which ends in the error box
                    // below with the controls left at their designer state.
                    sqlStr = "SELECT * FROM TBDiscountType WHERE DiscountID=" + Convert.ToInt64(id_);
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    if (dt.Rows.Count == 0)
                    {
                        ShowMessge(7, "当前打折方案信息有误！");
                        return;
                    }

                    // Name0 is set before Name1 because txtName0_TextChanged may copy Name0 into
                    // Name1; the next line then puts the stored Name1 back.
                    txtName0.Text = dt.Rows[0]["DiscountName0"].ToString();
                    txtName1.Text = dt.Rows[0]["DiscountName1"].ToString();
                    txtDiscount.Text = dt.Rows[0]["DiscountValue"].ToString();
                    txtOrderID.Text = dt.Rows[0]["OrderID"].ToString();
                    // The stored UseYn and DiscountFlag are used directly as list positions,
                    // matching btnSave_Click, which saves SelectedIndex rather than the bound
                    // ItemValue.
                    cmbUseYn.SelectedIndex = Convert.ToInt32(dt.Rows[0]["UseYn"].ToString());
                    // If the index changes, cmbType_SelectedIndexChanged runs here first and, for
                    // type 2, fills the day lists with today's month; the branch below then
                    // overwrites them with the stored range.
                    cmbType.SelectedIndex = Convert.ToInt32(dt.Rows[0]["DiscountFlag"].ToString());
                    // Works on the text of the column, so a stored "TRUE" or "FALSE" in any letter
                    // case is accepted.
                    chkDefault.Checked = Convert.ToBoolean(dt.Rows[0]["IsDefault"].ToString());

                    if (dt.Rows[0]["DiscountFlag"].ToString() == "0")
                    {
                        pnlDay.Visible = false;
                        pnlWeek.Visible = false;
                    }
                    else if (dt.Rows[0]["DiscountFlag"].ToString() == "1")
                    {
                        pnlDay.Visible = false;

                        chkMonday.Checked = Convert.ToBoolean(dt.Rows[0]["Monday"]);
                        chkTuesday.Checked = Convert.ToBoolean(dt.Rows[0]["Tuesday"]);
                        chkWednesday.Checked = Convert.ToBoolean(dt.Rows[0]["Wednesday"]);
                        chkThursday.Checked = Convert.ToBoolean(dt.Rows[0]["Thursday"]);
                        chkFriday.Checked = Convert.ToBoolean(dt.Rows[0]["Friday"]);
                        chkSaturday.Checked = Convert.ToBoolean(dt.Rows[0]["Saturday"]);
                        chkSunday.Checked = Convert.ToBoolean(dt.Rows[0]["Sunday"]);

                        pnlWeek.Visible = true;
                    }
                    else
                    {
                        // StrDate "0305" gives month "03", so index 2. Since strFlag is 0 here,
                        // cmbMonth0_SelectedIndexChanged may fire and reset the day list, which
                        // the next lines rebuild anyway.
                        cmbMonth0.SelectedIndex = Convert.ToInt32(dt.Rows[0]["StrDate"].ToString().Substring(0, 2)) - 1;
                        cmbDay0.Items.Clear();
                        // The day count is the larger of the month's length in the current year
                        // and the stored day, so the stored day always has an entry. For example,
                        // stored "0229" in a year whose February has 28 days gives items 1 to 29,
                        // and index 28 is selected.
                        for (int i = 1; i <= Math.Max((Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + cmbMonth0.SelectedItem + "-1").AddMonths(1)).AddDays(-1).Day, Convert.ToInt32(dt.Rows[0]["StrDate"].ToString().Substring(2, 2))); i++)
                            cmbDay0.Items.Add(i.ToString());
                        cmbDay0.SelectedIndex = Convert.ToInt32(dt.Rows[0]["StrDate"].ToString().Substring(2, 2)) - 1;

                        cmbMonth1.SelectedIndex = Convert.ToInt32(dt.Rows[0]["EndDate"].ToString().Substring(0, 2)) - 1;
                        cmbDay1.Items.Clear();
                        for (int i = 1; i <= Math.Max((Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + cmbMonth1.SelectedItem + "-1").AddMonths(1)).AddDays(-1).Day, Convert.ToInt32(dt.Rows[0]["EndDate"].ToString().Substring(2, 2))); i++)
                            cmbDay1.Items.Add(i.ToString());
                        cmbDay1.SelectedIndex = Convert.ToInt32(dt.Rows[0]["EndDate"].ToString().Substring(2, 2)) - 1;

                        pnlDay.Visible = true;
                        pnlWeek.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 获取基础项目清单信息

        /// <summary>
        /// Binds both lists from TBComboList rows in ItemSort order. A failure here is only
        /// reported, which leaves the lists empty for GetDiscountInfo.
        /// </summary>
        private void GetListInfo()
        {
            try
            {
                sqlStr = "SELECT * FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
                this.cmbUseYn.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                // The display column follows the language flag: flag "1" shows ItemText1.
                this.cmbUseYn.DisplayMember = "ItemText" + ParamInfo.LANGUAGE_FLAG;
                this.cmbUseYn.ValueMember = "ItemValue";

                sqlStr = "SELECT * FROM TBComboList WHERE ListName='DiscountFlag' ORDER BY ItemSort";
                this.cmbType.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                this.cmbType.DisplayMember = "ItemText" + ParamInfo.LANGUAGE_FLAG;
                this.cmbType.ValueMember = "ItemValue";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 其他事件
        /// <summary>
        /// Index 0 hides both panels, index 1 shows the weekday panel, and index 2 shows the date
        /// range panel preset to today for both ends.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                strFlag = 1;
                if (cmbType.SelectedIndex == 0)
                {
                    pnlDay.Visible = false;
                    pnlWeek.Visible = false;
                }
                else if (cmbType.SelectedIndex == 1)
                {
                    pnlDay.Visible = false;
                    pnlWeek.Visible = true;
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    cmbDay0.Items.Clear();
                    cmbDay1.Items.Clear();
                    // strFlag is 1 here, so the month handlers return at once instead of refilling
                    // the day lists while they are being rebuilt below.
                    cmbMonth0.SelectedIndex = DateTime.Now.Month - 1;
                    cmbMonth1.SelectedIndex = DateTime.Now.Month - 1;
                    // The last day of the current month: the first of the month plus one month,
                    // minus one day. For a month-4 date this is May 1 minus a day, so 30 entries
                    // go into each list.
                    for (int i = 1; i <= Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-1")).AddMonths(1).AddDays(-1).Day; i++)
                    {
                        cmbDay0.Items.Add(i.ToString());
                        cmbDay1.Items.Add(i.ToString());
                    }
                    cmbDay0.SelectedIndex = DateTime.Now.Day - 1;
                    cmbDay1.SelectedIndex = DateTime.Now.Day - 1;
                    pnlDay.Visible = true;
                    pnlWeek.Visible = false;
                }
                strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the start-day list for the newly chosen month in the current year and selects
        /// day 1. It is skipped while cmbType_SelectedIndexChanged is setting the month itself.
        /// </summary>
        private void cmbMonth0_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (strFlag == 1)
               {
                   return;
               }
                    cmbDay0.Items.Clear();
                    for (int i = 1; i <= (Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + cmbMonth0.SelectedItem + "-1").AddMonths(1)).AddDays(-1).Day; i++)
                        cmbDay0.Items.Add(i.ToString());
                    cmbDay0.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rebuild as the start month, applied to the end-day list.
        /// </summary>
        private void cmbMonth1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (strFlag == 1)
                {
                    return;
                }
                cmbDay1.Items.Clear();
                for (int i = 1; i <= (Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + cmbMonth1.SelectedItem + "-1").AddMonths(1)).AddDays(-1).Day; i++)
                    cmbDay1.Items.Add(i.ToString());
                cmbDay1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
            
        #endregion

        #region 保存事件
        /// <summary>
        /// Runs its checks first and stops at the first failure; nothing is written until every
        /// check passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName0.Text == "")
                {
                    ShowMessge(5, "请输入中文打折方案名称！");
                    txtName0.Focus(); return;
                }
                // A blank second name takes a copy of the first name instead of being rejected.
                if (txtName1.Text == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                if (txtDiscount.Text == "")
                {
                    ShowMessge(21, "请输入默认折扣率！");
                    txtDiscount.Focus(); return;
                }
                if (txtOrderID.Text == "")
                {
                    txtOrderID.Text = "1";
                }
                // A weekday scheme needs at least one day ticked.
                if (cmbType.SelectedIndex == 1)
                {
                    bool yn = false;
                    if (chkMonday.Checked) yn = true;
                    if (chkTuesday.Checked) yn = true;
                    if (chkWednesday.Checked) yn = true;
                    if (chkThursday.Checked) yn = true;
                    if (chkFriday.Checked) yn = true;
                    if (chkSaturday.Checked) yn = true;
                    if (chkSunday.Checked) yn = true;
                    if (!yn)
                    {
                        ShowMessge(22, "请选择要进行折扣的星期信息！"); return;
                    }
                }
                else if (cmbType.SelectedIndex != 0)
                {
                    // Start and end become MMDD integers and are compared. Start 03-15 gives 315
                    // and end 02-01 gives 201, so that range is rejected; equal dates pass, and a
                    // range cannot run past the end of the year.
                    if (Convert.ToInt32(Convert.ToInt32(cmbMonth0.SelectedItem.ToString()).ToString("00") + Convert.ToInt32(cmbDay0.SelectedItem.ToString()).ToString("00")) > Convert.ToInt32(Convert.ToInt32(cmbMonth1.SelectedItem.ToString()).ToString("00") + Convert.ToInt32(cmbDay1.SelectedItem.ToString()).ToString("00")))
                    {
                        ShowMessge(23, "打折开始日期不能大于结束日期！"); return;
                    }
                }

                if (chkDefault.Checked)
                {
                    // Clears the flag on every row before the write below sets it on this scheme,
                    // so this save leaves only this row marked as default.
                    sqlStr = "UPDATE TBDiscountType SET IsDefault='FALSE'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr);
                }
                
                if (id_ == "")
                {
                    SQLiteParameter[] parms = new SQLiteParameter[16];
                    parms[0] = new SQLiteParameter("@DiscountName0", txtName0.Text);
                    parms[1] = new SQLiteParameter("@DiscountName1", txtName1.Text);
                    parms[2] = new SQLiteParameter("@DiscountValue", txtDiscount.Text);
                    // The type and use flag are saved as list positions, which GetDiscountInfo
                    // reads back the same way.
                    parms[3] = new SQLiteParameter("@DiscountFlag", cmbType.SelectedIndex);
                    parms[4] = new SQLiteParameter("@Monday", chkMonday.Checked);
                    parms[5] = new SQLiteParameter("@Tuesday", chkTuesday.Checked);
                    parms[6] = new SQLiteParameter("@Wednesday", chkWednesday.Checked);
                    parms[7] = new SQLiteParameter("@Thursday", chkThursday.Checked);
                    parms[8] = new SQLiteParameter("@Friday", chkFriday.Checked);
                    parms[9] = new SQLiteParameter("@Saturday", chkSaturday.Checked);
                    parms[10] = new SQLiteParameter("@Sunday", chkSunday.Checked);
                    // Built from the list positions whatever the type is. Month index 2 with day
                    // index 4 gives "0305"; lists with nothing selected have index -1, giving
                    // "0000".
                    parms[11] = new SQLiteParameter("@StrDate", Convert.ToInt32(cmbMonth0.SelectedIndex + 1).ToString("00") + Convert.ToInt32(cmbDay0.SelectedIndex + 1).ToString("00"));
                    parms[12] = new SQLiteParameter("@EndDate", Convert.ToInt32(cmbMonth1.SelectedIndex + 1).ToString("00") + Convert.ToInt32(cmbDay1.SelectedIndex + 1).ToString("00"));
                    parms[13] = new SQLiteParameter("@OrderID", txtOrderID.Text);
                    parms[14] = new SQLiteParameter("@IsDefault", chkDefault.Checked);
                    parms[15] = new SQLiteParameter("@UseYn", cmbUseYn.SelectedIndex);

                    sqlStr = "INSERT INTO TBDiscountType (DiscountName0,DiscountName1,DiscountValue,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,OrderID,IsDefault,UseYn)VALUES(@DiscountName0,@DiscountName1,@DiscountValue,@DiscountFlag,@Monday,@Tuesday,@Wednesday,@Thursday,@Friday,@Saturday,@Sunday,@StrDate,@EndDate,@OrderID,@IsDefault,@UseYn)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, parms);
                    // After an insert the form stays open with its values, whereas an update
                    // closes it.
                    ShowMessge(6, "打折方案信息新建成功！");
                }
                else
                {
                    SQLiteParameter[] parms = new SQLiteParameter[17];
                    // The row is matched by the id the form was opened with.
                    parms[0] = new SQLiteParameter("@DiscountID", id_);
                    parms[1] = new SQLiteParameter("@DiscountName0", txtName0.Text);
                    parms[2] = new SQLiteParameter("@DiscountName1", txtName1.Text);
                    parms[3] = new SQLiteParameter("@DiscountValue", txtDiscount.Text);
                    parms[4] = new SQLiteParameter("@DiscountFlag", cmbType.SelectedIndex);
                    parms[5] = new SQLiteParameter("@Monday", chkMonday.Checked);
                    parms[6] = new SQLiteParameter("@Tuesday", chkTuesday.Checked);
                    parms[7] = new SQLiteParameter("@Wednesday", chkWednesday.Checked);
                    parms[8] = new SQLiteParameter("@Thursday", chkThursday.Checked);
                    parms[9] = new SQLiteParameter("@Friday", chkFriday.Checked);
                    parms[10] = new SQLiteParameter("@Saturday", chkSaturday.Checked);
                    parms[11] = new SQLiteParameter("@Sunday", chkSunday.Checked);
                    parms[12] = new SQLiteParameter("@StrDate", Convert.ToInt32(cmbMonth0.SelectedIndex + 1).ToString("00") + Convert.ToInt32(cmbDay0.SelectedIndex + 1).ToString("00"));
                    parms[13] = new SQLiteParameter("@EndDate", Convert.ToInt32(cmbMonth1.SelectedIndex + 1).ToString("00") + Convert.ToInt32(cmbDay1.SelectedIndex + 1).ToString("00"));
                    parms[14] = new SQLiteParameter("@OrderID", txtOrderID.Text);
                    parms[15] = new SQLiteParameter("@IsDefault", chkDefault.Checked);
                    parms[16] = new SQLiteParameter("@UseYn", cmbUseYn.SelectedIndex);

                    sqlStr = "UPDATE TBDiscountType SET DiscountName0=@DiscountName0,DiscountName1=@DiscountName1,DiscountValue=@DiscountValue,DiscountFlag=@DiscountFlag,Monday=@Monday,Tuesday=@Tuesday,Wednesday=@Wednesday,Thursday=@Thursday,Friday=@Friday,Saturday=@Saturday,Sunday=@Sunday,StrDate=@StrDate,EndDate=@EndDate,OrderID=@OrderID,UseYn=@UseYn,IsDefault=@IsDefault WHERE DiscountID=@DiscountID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, parms);
                    ShowMessge(6, "打折方案信息修改成功！");
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Enter moves focus along the fields in form order: Name0, Name1, discount, order number,
        /// use flag, type, then Save.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDiscount.Select();
            }
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtOrderID.Select();
            }
        }

        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbUseYn.Select();
            }
        }

        private void cmbUseYn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbType.Select();
            }
        }


        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }

        /// <summary>
        /// The previous Name0 text, used to tell whether Name1 is still following Name0.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Name1 is kept in step only while it still equals the old Name0. Typing "A" with both
            // empty copies "A" into Name1, but once Name1 is edited to something else it is no
            // longer changed.
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }
    }
}
