/*
 * Fills in the checkout form for one table when it loads, working out what the table owes and what
 * change is due. Load first resets every field through FomartControl. It then reads the table's
 * bill, or the bills of every table merged into the same group, and builds the consumption list
 * query from them. From these it totals the amount, minimum charge, service fee, deposit and
 * discount, then applies the configured rounding to the amount due. ZhaoLing works out the change
 * last, from the amount due and the payment fields. Every query is built as text in the shared
 * strSql field, with quoted values passed through SqlText.
 */
namespace TortaVo.FrontDesk
{
    #region 引入命名空间
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    #endregion
    /// <summary>
    /// 结账界面
    /// </summary>
    public partial class CheckOutS : BaseForm
    {
        /// <summary>
        /// Shared SQL buffer: each query in Load overwrites it before running, so its value only
        /// matters between one assignment and the ExecuteTables call that follows.
        /// </summary>
        private string strSql = "";
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Point mouseDownPoint = Point.Empty;
        private Rectangle rect = Rectangle.Empty;
        private bool isDrag = false;

        
        # region 变量定义
        /// <summary>
        /// Table number given to the constructor; it drives the first TBTableList query and is
        /// shown in txtTable by FomartControl.
        /// </summary>
        string id_ = "";
        /// <summary>
        /// Set to 1 at the start of Load and back to 0 only at the end, so an early return or an
        /// exception leaves it at 1.
        /// </summary>
        int strFlag = 0;
        /// <summary>
        /// 挂账识别 0:未挂账 1:挂账
        /// </summary>
        private int strGZ = 0;
        #endregion

        /// <summary>
        /// 结账构造函数
        /// </summary>
        /// <param name="id">台号</param>
        public CheckOutS(string id)
        {
            InitializeComponent();
            // Only stored here; nothing is queried until the Load event, so the form must be shown
            // before its fields hold real figures.
            this.id_ = id;
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckOutS_Activated(object sender, EventArgs e)
        {
            //光标
            txtPriceF.Focus();
            //选择数据
            txtPriceF.Select(0, txtPriceF.Text.Length);
            //给当前页面注册热键
            HotKey.RegisterHotKey(this.Handle, 200, HotKey.KeyModifiers.None, Keys.F2);
            // Activated fires every time the form regains focus, so these registrations run again
            // on each activation, each with its own id on this window's handle.
            HotKey.RegisterHotKey(this.Handle, 500, HotKey.KeyModifiers.None, Keys.F5);
            HotKey.RegisterHotKey(this.Handle, 800, HotKey.KeyModifiers.None, Keys.F8);
        }
        
        /// <summary>
        /// 界面Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckOutS_Load(object sender, EventArgs e)
        {
            
            // Any exception anywhere in loading is shown as a message box, leaving the form only
            // partly filled; Convert.ToDecimal on an empty or non-numeric column is one such case.
            try
            {
                // Running totals used only when several tables are merged into one group; a single
                // table's values come straight from its row.
                decimal strAmount = 0;
                decimal strBaseConsume = 0;
                decimal strService = 0;
                int strGuestCount = 0;
                //列表识别
                strFlag = 1;
                //初始化控件
                FomartControl();

                #region 获取客单信息
                // One row per table: the bill id and amount, the minimum charge and service rate
                // from the table's type, and the group id and guest count from its check-in
                // record.
                strSql = "SELECT InputID,Amount,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TableType) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID=TableType) Service,(SELECT GroupID FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID,(SELECT GuestCount FROM TBCheckIn WHERE InputID=TBTableList.InputID) GuestCount FROM TBTableList WHERE TableID='" + SqlText(id_) + "'";
                DataTable dtTableInput = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                // No row means the table has nothing to check out, so the consume, find and print
                // buttons are disabled and loading stops here.
                if (dtTableInput.Rows.Count == 0)
                {
                    //不使用消费按钮
                    btnOK.Enabled = false;
                    btnFind.Enabled = false;
                    btnPrint.Enabled = false;
                    return;
                }
                txtInputID.Text = dtTableInput.Rows[0]["InputId"].ToString().Trim();
                // PRINTBACK "0" lists every consumption record; any other value adds a filter so
                // only records with BuyFlag 1, 3 or 5 are listed. The totals are worked out the
                // same way in both modes.
                if (ParamInfo.PRINTBACK == "0")
                {
                    // The group id is kept in btnOK.Tag; an empty tag later tells the deposit step
                    // to read one table instead of the whole group.
                    btnOK.Tag = dtTableInput.Rows[0]["GroupID"].ToString().Trim();
                    if (dtTableInput.Rows[0]["GroupID"].ToString().Trim() == "")
                    {
                        txtPrice.Text = Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()).ToString("0.0");
                        txtGuestCount.Text = dtTableInput.Rows[0]["GuestCount"].ToString().Trim();
                        txtMin.Text = Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
                        // Service is charged on the larger of amount and minimum charge. For
                        // example, amount 80, minimum 100 and rate 0.1 give 100 × 0.1 = 10.0; with
                        // amount 150 it would be 15.0.
                        if (Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()))
                        {
                            txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                        }
                        else
                        {
                            txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                        }
                        
                        // Price is SPrice × Counts × CountFlag and ZPrice starts equal to SPrice;
                        // the discount step overwrites both in the grid. LANGUAGE_FLAG is added to
                        // each name column to pick the column for the current language, and
                        // BuyFlagName is looked up from the first character of BuyFlag.
                        strSql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,SPrice ZPrice, Counts,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='" + SqlText(txtInputID.Text.Trim()) + "' ORDER BY OrderNo";
                    }
                    else
                    {
                        // 查询合并客单的基本信息
                        strSql = "SELECT InputID,Amount,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TableType) BaseConsume,(SELECT GuestCount FROM TBCheckIn WHERE InputID=TBTableList.InputID) GuestCount,(SELECT Service FROM TBTableType WHERE TypeID=TableType) Service FROM TBTableList WHERE TableID IN (SELECT TableID FROM TBCheckIn WHERE TableState=2 AND GroupID='" + SqlText(dtTableInput.Rows[0]["GroupID"].ToString().Trim()) +"')";
                        // Only tables still in TableState 2 and sharing the group id are counted;
                        // if none match, the else branch falls back to this table's own figures.
                        DataTable tbBillMain = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                        if (tbBillMain.Rows.Count > 0)
                        {
                            // Only the WHERE clause is left open here; the loop below adds one
                            // InputID condition per merged table.
                            strSql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,SPrice ZPrice, Counts,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE ";
                            for (int i = 0; i < tbBillMain.Rows.Count; i++)
                            {
                                strAmount = strAmount +Convert.ToDecimal(tbBillMain.Rows[i]["Amount"].ToString());
                                strBaseConsume = strBaseConsume + Convert.ToDecimal(tbBillMain.Rows[i]["BaseConsume"].ToString());
                                strGuestCount = strGuestCount + Convert.ToInt32(tbBillMain.Rows[i]["GuestCount"].ToString());
                                // The amount-versus-minimum rule is applied per table before
                                // summing. For example, table A has amount 80, minimum 100 and
                                // rate 0.1, giving 10; table B has 150, 100 and 0.1, giving 15;
                                // the group's service is 25.0.
                                if (Convert.ToDecimal(tbBillMain.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(tbBillMain.Rows[i]["BaseConsume"].ToString()))
                                {
                                    strService = strService + Convert.ToDecimal(Convert.ToDecimal(tbBillMain.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(tbBillMain.Rows[i]["Service"].ToString()));
                                }
                                else
                                {
                                    strService = strService + Convert.ToDecimal(Convert.ToDecimal(tbBillMain.Rows[i]["BaseConsume"].ToString()) * Convert.ToDecimal(tbBillMain.Rows[i]["Service"].ToString()));
                                }
                                // Each bill adds "InputID='x' OR ", so the clause ends with a
                                // dangling OR.
                                strSql = strSql + "InputID='" + SqlText(tbBillMain.Rows[i]["InputID"].ToString()) + "' OR ";
                            }
                            // Cutting the last three characters removes the trailing "OR " and
                            // leaves a space before ORDER BY. For example, "InputID='A' OR
                            // InputID='B' OR " becomes "InputID='A' OR InputID='B' ".
                            strSql = strSql.Substring(0, strSql.Length - 3) + " ORDER BY InputID,OrderNo";
                            // The group totals replace the single-table values; the minimum shown
                            // is the sum of each table's minimum, not the larger of the total
                            // amount and a minimum.
                            txtPrice.Text = strAmount.ToString("0.0");
                            txtService.Text = strService.ToString("0.0");
                            txtMin.Text = strBaseConsume.ToString("0.0");
                            txtGuestCount.Text = strGuestCount.ToString();
                        }
                        else
                        {
                            // Same figures as the single-table branch, used when the group query
                            // finds no live table.
                            txtPrice.Text = Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()).ToString("0.0");
                            txtMin.Text = Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
                            txtGuestCount.Text = dtTableInput.Rows[0]["GuestCount"].ToString();
                            if (Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()))
                            {
                                txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                            }
                            else
                            {
                                txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                            }
                            
                            strSql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,SPrice ZPrice, Counts,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='" + SqlText(txtInputID.Text.Trim()) + "' ORDER BY OrderNo";
                        }
                    }
                }
                else
                {
                    // Same as the branch above, except that every consumption query also keeps
                    // only BuyFlag 1, 3 or 5.
                    btnOK.Tag = dtTableInput.Rows[0]["GroupID"].ToString().Trim();
                    if (dtTableInput.Rows[0]["GroupID"].ToString().Trim() == "")
                    {
                        txtPrice.Text = Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()).ToString("0.0");
                        txtGuestCount.Text = dtTableInput.Rows[0]["GuestCount"].ToString().Trim();
                        txtMin.Text = Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
                        if (Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()))
                        {
                            txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                        }
                        else
                        {
                            txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                        }
                        strSql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,SPrice ZPrice, Counts,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='" + SqlText(txtInputID.Text.Trim()) + "' AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5)  ORDER BY OrderNo";
                    }
                    else
                    {
                        // 查询合并客单的基本信息
                        strSql = "SELECT InputID,Amount,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TableType) BaseConsume,(SELECT GuestCount FROM TBCheckIn WHERE InputID=TBTableList.InputID) GuestCount,(SELECT Service FROM TBTableType WHERE TypeID=TableType) Service FROM TBTableList WHERE TableID IN (SELECT TableID FROM TBCheckIn WHERE TableState=2 AND GroupID='" + SqlText(dtTableInput.Rows[0]["GroupID"].ToString().Trim()) + "')";
                        DataTable tbBillMain = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                        if (tbBillMain.Rows.Count > 0)
                        {
                            // Same query head as the full-list branch; here the InputID conditions
                            // are wrapped in brackets so the BuyFlag filter binds to all of them.
                            strSql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,SPrice ZPrice, Counts,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE ";
                            for (int i = 0; i < tbBillMain.Rows.Count; i++)
                            {
                                strAmount = strAmount + Convert.ToDecimal(tbBillMain.Rows[i]["Amount"].ToString());
                                strBaseConsume = strBaseConsume + Convert.ToDecimal(tbBillMain.Rows[i]["BaseConsume"].ToString());
                                strGuestCount = strGuestCount + Convert.ToInt32(tbBillMain.Rows[i]["GuestCount"].ToString());

                                if (Convert.ToDecimal(tbBillMain.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(tbBillMain.Rows[i]["BaseConsume"].ToString()))
                                {
                                    strService = strService + Convert.ToDecimal(Convert.ToDecimal(tbBillMain.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(tbBillMain.Rows[i]["Service"].ToString()));
                                }
                                else
                                {
                                    strService = strService + Convert.ToDecimal(Convert.ToDecimal(tbBillMain.Rows[i]["BaseConsume"].ToString()) * Convert.ToDecimal(tbBillMain.Rows[i]["Service"].ToString()));
                                }
                                // An opening bracket goes before the first condition only. With
                                // bills A and B the clause grows to "(InputID='A' OR InputID='B'
                                // OR ".
                                strSql = strSql + (i == 0 ? "(" : "") + "InputID='" + SqlText(tbBillMain.Rows[i]["InputID"].ToString()) + "' OR ";
                            }
                            // Trimming "OR " and adding ")" gives "(InputID='A' OR InputID='B' )
                            // AND (BuyFlag=1 OR ...)". Without the brackets, AND would bind only
                            // to the last InputID.
                            strSql = strSql.Substring(0, strSql.Length - 3) + ")  AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5) ORDER BY InputID,OrderNo";
                            txtPrice.Text = strAmount.ToString("0.0");
                            txtService.Text = strService.ToString("0.0");
                            txtMin.Text = strBaseConsume.ToString("0.0");
                            txtGuestCount.Text = strGuestCount.ToString();
                        }
                        else
                        {
                            // Fallback to this table's own figures, as in the full-list branch.
                            txtPrice.Text = Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()).ToString("0.0");
                            txtMin.Text = Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
                            txtGuestCount.Text = dtTableInput.Rows[0]["GuestCount"].ToString().Trim();
                            if (Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()))
                            {
                                txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                            }
                            else
                            {
                                txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTableInput.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(dtTableInput.Rows[0]["Service"].ToString())).ToString("0.0");
                            }
                            strSql = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,SPrice ZPrice, Counts,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='" + SqlText(txtInputID.Text.Trim()) + "' AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5)  ORDER BY OrderNo";
                        }
                    }
                }
                #endregion


                #region 消费记录列表
                // Both the grid and the colouring loop below use this same DataTable, so its row
                // order has to match the grid's rows.
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                gvConsum.DataSource = dt;
                #endregion

                #region 折扣方式
                //折扣方式加载
                strSql = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0";
                DataTable tblCombo = SqlHelper.ExecuteTables(CommandType.Text, strSql);

                // A placeholder row with DiscountID "0" goes first in the list. It is the
                // selection when no discount type is marked default, and later code treats "0" as
                // no discount.
                DataRow dr = tblCombo.NewRow();
                dr["DiscountID"] = "0";
                dr["DiscountName"] = "普通消费";
                dr["IsDefault"] = "False";
                tblCombo.Rows.InsertAt(dr, 0);
                this.cmbDisCount.DataSource = tblCombo;
                this.cmbDisCount.DisplayMember = "DiscountName";
                this.cmbDisCount.ValueMember = "DiscountID";
                // If several types are marked default, only the first one returned is selected.
                DataRow[] rss = tblCombo.Select("IsDefault='True'");
                if (rss.Length > 0)
                {
                    this.cmbDisCount.SelectedValue = rss[0]["DiscountID"];
                }
                else
                {
                    this.cmbDisCount.SelectedValue = dr["DiscountID"];
                }
                #endregion

                #region 计算消费
                // With no group id, the deposit is the one row of this table, looked up by the
                // number in txtTable; a missing row gives 0.0.
                if (this.btnOK.Tag.ToString().Trim() == "")
                {
                    strSql = "SELECT Deposit FROM TBTableList WHERE TableID='" + SqlText(this.txtTable.Text.Trim()) + "'";
                    dtTableInput = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    if (dtTableInput.Rows.Count > 0)
                    {
                        this.txtDeposit.Text = Convert.ToDecimal(dtTableInput.Rows[0]["Deposit"].ToString()).ToString("0.0");
                    }
                    else
                    {
                        this.txtDeposit.Text = "0.0";
                    }
                }
                else
                {
                    this.txtDeposit.Text = "0.0";
                    // For a group, the deposits of every table sharing the group id are added,
                    // with no TableState filter. For example, deposits 20 and 30 give 50.0.
                    strSql = "SELECT Deposit FROM TBTableList WHERE TableID IN (SELECT TableID FROM TBCheckIn WHERE GroupID='" + SqlText(this.btnOK.Tag.ToString().Trim()) + "')";
                    dtTableInput = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    for (int i = 0; i < dtTableInput.Rows.Count; i++)
                    {
                        this.txtDeposit.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(dtTableInput.Rows[i]["Deposit"].ToString())).ToString("0.0");
                    }
                }
                // The ordinary choice "0" leaves the discount at 0.0, and the member find and
                // coupon controls keep the state set earlier.
                if (this.cmbDisCount.SelectedValue.ToString() == "0")
                {
                    //普通折扣
                    this.txtSale.Text = "0.0";
                }
                else
                {
                    //VIP折扣
                    if (ParamInfo.ISPOINT == "0")
                    {
                        // Point lookup and coupons are switched off only here, when a real
                        // discount type is selected.
                        btnFind.Enabled = false;
                    }
                    if (ParamInfo.ISCOUPON == "0")
                    {
                        chkCoupon.Enabled = false;
                    }
                    this.txtSale.Text = "0.0";
                    // The id goes into the filter expression as a number, matching how the combo's
                    // DiscountID values are compared.
                    rss = tblCombo.Select("DiscountID=" + this.cmbDisCount.SelectedValue.ToString());
                    if (rss.Length > 0)
                    {
                        bool isSale = true;
                        // DiscountFlag "0" applies all day, "1" by weekday, "2" by date range; any
                        // other value gives no discount.
                        if (rss[0]["DiscountFlag"].ToString() == "0")
                        {
                            //全天打折
                        }
                        else if (rss[0]["DiscountFlag"].ToString() == "1")
                        {
                            //星期打折
                            if (rss[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                            {
                                this.txtSale.Text = "0.0";
                                isSale = false;
                            }
                        }
                        else if (rss[0]["DiscountFlag"].ToString() == "2")
                        {
                            //时间打折
                            if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(rss[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(rss[0]["EndDate"].ToString()))
                            {
                                this.txtSale.Text = "0.0";
                                isSale = false;
                            }
                        }
                        else
                        {
                            //不打折
                            this.txtSale.Text = "0.0";
                            isSale = false;
                        }
                        if (isSale)
                        {
                            //打折
                            strSql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + this.cmbDisCount.SelectedValue.ToString();
                            // Rates are kept per menu class; items whose class has no rate row
                            // keep their full price.
                            DataTable tblRang = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                            this.txtSale.Text = "0.0";
                            for (int i = 0; i < this.gvConsum.Rows.Count; i++)
                            {
                                // Only items whose menu entry has IsDiscount "1" are repriced.
                                if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                                {
                                    DataRow[] dd = tblRang.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                                    if (dd.Length > 0)
                                    {
                                        // Unit price and line price are scaled by the rate, and
                                        // the amount taken off adds to txtSale. For example,
                                        // SPrice 20, Counts 2, CountFlag 1 and rate 0.8 give
                                        // ZPrice 16.0, Price 32.0 and 8.0 added to the discount.
                                        gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(dd[0]["DiscountValue"].ToString())).ToString("0.0");
                                        gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(dd[0]["DiscountValue"].ToString())).ToString("0.0");
                                        // The running total goes through txtSale as text formatted
                                        // to one decimal, so it is rounded after each item.
                                        this.txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtSale.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(dd[0]["DiscountValue"].ToString()))).ToString("0.0");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.txtSale.Text = "0.0";
                    }
                }

                // Amount due is the larger of amount and minimum, plus service, less discount and
                // deposit. For example, amount 80, minimum 100, service 10, discount 0 and deposit
                // 20 give 90.0.
                if (Convert.ToDecimal(this.txtPrice.Text) > Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
                {
                    this.txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPrice.Text) + Convert.ToDecimal(this.txtService.Text) - Convert.ToDecimal(this.txtSale.Text) - Convert.ToDecimal(this.txtDeposit.Text)).ToString("0.0");
                }
                else
                {
                    this.txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text) + Convert.ToDecimal(this.txtService.Text) - Convert.ToDecimal(this.txtSale.Text) - Convert.ToDecimal(this.txtDeposit.Text)).ToString("0.0");
                }

                #endregion

                #region 计算应收金额
                // ISROUNDING "1" rounds up, "2" rounds down and "3" rounds half away from zero,
                // all to whole units; any other value leaves one decimal. For example, 90.5 gives
                // 91.0, 90.0 and 91.0 in turn.
                if (ParamInfo.ISROUNDING == "1")
                {
                    //向上取整
                    this.txtPriceY.Text = Math.Ceiling(Convert.ToDecimal(this.txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    this.txtPriceY.Text = Math.Floor(Convert.ToDecimal(this.txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    this.txtPriceY.Text = Math.Round(Convert.ToDecimal(this.txtPriceY.Text), 0, MidpointRounding.AwayFromZero).ToString("0.0");
                }
                #endregion

                #region 菜谱初始化
                // Grid row i is coloured from dt row i, which relies on the grid showing rows in
                // the DataTable's order.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // BuyFlag 1 or 5 shows black, 3 blue and anything else red. When the BuyFlag
                    // filter is in force, only black and blue rows can appear.
                    if (dt.Rows[i]["BuyFlag"].ToString().Trim() == "1"||dt.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (dt.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                #endregion

                //找零
                ZhaoLing();
                //列表识别
                strFlag = 0;
            }
            catch (Exception ep)
            {                
                MessageBox.Show(ep.Message);
            }
        }
        
        #region 函数定义
        /// <summary>
        /// 初始化控件信息
        /// </summary>
        private void FomartControl()
        {
            //客单号
            txtInputID.Text = "";
            //台号
            txtTable.Text = this.id_;
            //消费金额
            txtPrice.Text = "0.0";
            //会员号
            txtDisCount.Text = "";
            // Typing a member number is allowed only when WRITECARDID is "1".
            if (ParamInfo.WRITECARDID == "1")
            {
                txtDisCount.Enabled = true;
            }
            else
            {
                txtDisCount.Enabled = false;
            }

            //会员验证码
            btnFind.Tag = "";
            // Tags here and below hold lookup state for later steps, so they are cleared along
            // with the visible text.
            txtDisCount.Tag = "";
            //会员姓名
            txtName.Text = "";
            txtName.Tag = "";
            //会员积分
            txtPoint.Text = "0.0";
            //低消
            txtMin.Text = "0.0";
            //服务费
            txtService.Text = "0.0";
            //折扣优惠
            txtSale.Text = "0.0";
            //定金
            txtDeposit.Text = "0.0";
            //应收款
            txtPriceY.Text = "0.0";
            //付款金额
            txtPriceF.Text = "0.0";
            //找零
            txtPriceL.Text = "0.0";
            //会员卡付款
            txtCard.Text = "0.0";
            //优惠券
            txtCoupon.Text = "0.0";
            //银行卡付款
            txtBank.Text = "0.0";
            // These tags are cleared so no state from an earlier checkout carries over.
            txtBank.Tag = "";
            //挂账
            txtGua.Text = "0.0";
            txtGua.Tag = "";
            chkGua.Tag = "";
            //收银券
            txtSy.Text = "0.0";
            //客单备注
            txtMemo.Text = "";
        }

        /// <summary>
        /// 计算找零
        /// </summary>
        private void ZhaoLing()
        {
            // An empty or non-numeric paid amount counts as 0, since TryParse leaves 0 on failure.
            // The other payment fields are converted directly and must hold numbers.
            decimal Price = 0;
            if (txtPriceF.Text.Trim() != "")
            {
                decimal.TryParse(txtPriceF.Text, out Price);
            }
            // Change is everything paid in every form, less the amount due. For example, due 90.0
            // and paid 100 with the rest 0 gives 10.0; a negative result means the payment is
            // short.
            this.txtPriceL.Text = Convert.ToDecimal(Price + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtBank.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text) - Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
        }

        /// <summary>
        /// SQL文本转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so a value stays inside its SQL string literal, for
            // example a'b becomes a''b; null gives an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion
    }
}
