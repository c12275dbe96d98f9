/*
 * Opens an unused dining table. The form loads the table's area, base charge and service values
 * and a list of staff; on confirmation it creates a new bill row in TBCheckIn and marks the table
 * occupied in TBTableList. SetCheckIn does the main work: it derives a daily bill number, a
 * business date and a meal period, and when the banquet option is ticked it copies the dishes of
 * an already open table through InsertNewMenu. InsertNewMenu expands template dishes, saves lines
 * through InsertConsum, lowers stock through SetStockInfo and prints kitchen and delivery slips.
 * The shared sqlQuery field is reassigned before each statement, and F5 is registered on
 * activation to move focus to the confirm button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using Microsoft.Win32;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 顾客开单；
    /// </summary>
    public partial class CheckInS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the SQL text of whichever statement runs next; each method assigns it before
        /// executing, so nothing in it is carried from one step to the next.
        /// </summary>
        private string sqlQuery = "";
        #region Function
        //顾客开单；
        //功能描述：用于完成客人的开单程序；
        //程序调用：在服务台中，双击没有使用的餐台进入；
        //参数说明1：string id 餐台号
        //参数说明2：string state 餐台状态
        //返回类型：无返回；

        private string id_ = "";
        private string state_ = "";

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="id">餐台号</param>
        /// <param name="state">餐台状态</param>
        public CheckInS( string id, string state )
        {
            InitializeComponent();

            // The table number keys the load query, the new bill row and the final TBTableList
            // update, so it is stored here before the form is shown and Load runs.
            id_ = id;
            state_ = state;
        }

        /// <summary>
        /// Form激活事件
        /// </summary>
        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void CheckInS_Activated( object sender, EventArgs e )
        {
            //注册HOTKEY判断键盘就按下了F5函数键，如果按下了F5，就执行确定功能；
            HotKey.RegisterHotKey( Handle, 100, HotKey.KeyModifiers.None, Keys.F5 );
        }

        /// <summary>
        /// Form事件
        /// </summary>
        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void CheckInS_Load( object sender, EventArgs e )
        {
            // Any failure while loading is shown in a message box, and the form stays open with
            // whatever fields were filled in so far.
            try
            {
                DataTable dtbExec;
                // Starts at "0" for the preselected attendant and is replaced by the table's
                // recorded UserID once the table row is found.
                string strUserID = "0";

                //获取餐台信息；
                sqlQuery = "SELECT (SELECT AreaName" + ParamInfo.LANGUAGE_FLAG + " FROM TBTableArea WHERE AreaID = TBTableList.AreaID) AreaName," +
                    "(SELECT BaseConsume FROM TBTableType WHERE TypeID = TBTableList.TableType) BaseConsume," +
                    "(SELECT Service FROM TBTableType WHERE TypeID = TBTableList.TableType) Service,UserID " +
                    "FROM TBTableList WHERE TableID = '" + id_ + "'";

                // ParamInfo.LANGUAGE_FLAG is appended to the column name, so the area name comes
                // from a language-specific column. The subqueries take base consumption and
                // service from the table's type, and UserID is the attendant already recorded on
                // the table.
                dtbExec = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );
                // No row means the table number is unknown: the user is told, OK is disabled so no
                // bill can be opened, and the method returns before the staff list loads.
                if( dtbExec.Rows.Count == 0 )
                {
                    ShowMessge( 1, "餐台信息发生错误，请与技术员联系！" );
                    btnOK.Enabled = false;
                    return;
                }

                // Only the first row is read; the TableID filter is expected to pick out one
                // table.
                txtArea.Text = Convert.ToString( dtbExec.Rows[ 0 ][ "AreaName" ] );
                // The table number shown here is also used in the titles of every slip printed by
                // InsertNewMenu.
                txtTableID.Text = id_.ToString();
                txtBase.Text = Convert.ToString( dtbExec.Rows[ 0 ][ "BaseConsume" ] );
                txtService.Text = Convert.ToString( dtbExec.Rows[ 0 ][ "Service" ] );
                strUserID = Convert.ToString( dtbExec.Rows[ 0 ][ "UserID" ] );

                //加载人员信息；
                sqlQuery = "SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " UserName,UserID FROM TBUserInfo WHERE UseYN = 0 AND " + 
                    "(BusinessRange = 0 OR BusinessRange = 4 OR BusinessRange = 6)";

                // Staff for the attendant drop-down are filtered by UseYN = 0 and BusinessRange 0,
                // 4 or 6. The name column follows the language flag but is aliased back to
                // UserName, so DisplayMember stays fixed.
                dtbExec = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );

                cmbUser.DataSource = dtbExec;
                cmbUser.DisplayMember = "UserName";
                cmbUser.ValueMember = "UserID";
                // SelectedValue is set after the data source and member names, so the table's
                // recorded attendant can be looked up in the bound UserID column.
                cmbUser.SelectedValue = strUserID;

                // Starts the cursor in the guest count box, the first field of the Enter-key chain
                // in the KeyPress region.
                txtMan.Select();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// 宴席开台
        /// </summary>
        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void chkGroup_CheckedChanged( object sender, EventArgs e )
        {
            // Ticking the banquet option clears and shows the field for the number of the banquet
            // table that is already open; unticking hides it and returns focus to the guest count.
            // The field's visibility also decides where Enter goes from the remark box.
            if( chkGroup.Checked )
            {
                txtGroup.Text = "";
                txtGroup.Visible = true;
                lbMsg.Visible = true;
                txtGroup.Focus();
            }
            else
            {
                txtGroup.Visible = false;
                lbMsg.Visible = false;
                txtMan.Focus();
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void btnOK_Click( object sender, EventArgs e )
        {
            // Exceptions from SetCheckIn, including database failures, are only shown here; the
            // form stays open because Close is reached only at the end of a successful SetCheckIn.
            try
            {
                SetCheckIn();
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// 办理开台信息；
        /// </summary>
        private void SetCheckIn()
        {
            //临时的DataTable；
            DataTable dtbExec;

            //获取服务器的时间；
            DateTime dtTemp = gf.GetServerTime();

            // Server time is read once above and reused for the bill number, start and end times,
            // business date, meal period and check-in time, so all of them agree.
            try
            {
                // Empty deposit and guest count are written back as "0" into the text boxes
                // themselves, so the values sent to the database are never empty strings.
                if( txtDeposit.Text == "" )
                    txtDeposit.Text = "0";

                if( txtMan.Text == "" )
                    txtMan.Text = "0";

                //判断宴席开台是否存在；
                if( chkGroup.Checked )
                {
                    // A banquet check-in needs the number of a table that is already open; blank
                    // input stops here before anything is written.
                    if( txtGroup.Text.Trim() == "" )
                    {
                        ShowMessge( 1, "您已经选择宴席开台，请输入餐台号！" );
                        txtGroup.Select();
                        return;
                    }

                    // Single quotes in the typed number are doubled before it goes into the
                    // literal. TableState = 2 is the same state this method writes to the current
                    // table at the end, so only tables opened this way qualify; a count of "0"
                    // stops the check-in.
                    sqlQuery = "SELECT COUNT(*) FROM TBTableList WHERE TableID = '" + txtGroup.Text.Replace( "'", "''" ) + "' AND TableState = 2";
                    if( SqlHelper.ExecuteScalar( CommandType.Text, sqlQuery ).ToString().Trim() == "0" )
                    {
                        ShowMessge( 1, "您输入的宴席餐台号不正确！" );
                        txtGroup.Select();
                        return;
                    }
                }

                //得到最大的账单号；
                sqlQuery = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8) = '" + dtTemp.ToString( "yyyyMMdd" ) + "'";

                // The newest bill of the day is found by matching its first eight characters to
                // the server date as yyyyMMdd. An empty result is treated as no bill yet today.
                string strTemp = SqlHelper.ExecuteScalar( CommandType.Text, sqlQuery ).ToString();
                SQLiteParameter[] parms;
                // Forty-five parameters are built in a fixed order, and their names must match the
                // placeholders in the statement returned by GetInserTBCheckInQuery.
                parms = new SQLiteParameter[ 45 ];

                // A bill number is the date followed by a four-digit daily sequence. Example: if
                // today's largest number ends in 0041, characters 8 to 11 give 41, adding 1 gives
                // 42, and the new number is the date followed by 0042. The first bill of a day
                // gets 0001.
                if( strTemp == "" )
                {
                    parms[ 0 ] = new SQLiteParameter( "@InputID", dtTemp.ToString( "yyyyMMdd" ) + "0001" );
                }
                else
                {
                    parms[ 0 ] = new SQLiteParameter( "@InputID", dtTemp.ToString( "yyyyMMdd" ) +
                        Convert.ToInt32( Convert.ToInt32( strTemp.Substring( 8, 4 ) ) + 1 ).ToString( "0000" ) );
                }

                // strTemp now holds the new bill number; it later becomes the InputID written to
                // the table row and to every copied dish line.
                strTemp = parms[ 0 ].Value.ToString();

                parms[ 1 ] = new SQLiteParameter( "@CheckInFlag", "0" );
                parms[ 2 ] = new SQLiteParameter( "@TableID", id_ );
                parms[ 3 ] = new SQLiteParameter( "@GuestCount", txtMan.Text );
                parms[ 4 ] = new SQLiteParameter( "@GuestName", "" );
                // Start time uses the server clock in yyyy-MM-dd HH:mm:ss, the same format used
                // for EndTime and CheckInTime below.
                parms[ 5 ] = new SQLiteParameter( "@StrTime", dtTemp.ToString( "yyyy-MM-dd HH:mm:ss" ) );

                //获取工作时间；
                sqlQuery = "SELECT MIN(StartTime) FROM TBOrderList";
                // The earliest StartTime in TBOrderList is taken as the start of the working day
                // and is compared as an HHmm number.
                string strStartTime = SqlHelper.ExecuteScalar( CommandType.Text, sqlQuery ).ToString();

                // With no meal periods defined, the calendar date of the server time is the
                // business date.
                if( strStartTime.Trim() == "" )
                {
                    parms[ 6 ] = new SQLiteParameter( "@StrWorkTime", dtTemp.ToString( "yyyyMMdd" ) );
                }
                else
                {
                    // Times before the day's first period count toward the previous day. Example:
                    // with an earliest StartTime of 0600, a check-in at 02:30 gives 230 < 600, so
                    // the business date is yesterday; at 09:15, 915 is not below 600 and today is
                    // used.
                    if( Convert.ToInt32( dtTemp.ToString( "HHmm" ) ) < Convert.ToInt32( strStartTime ) )
                        parms[ 6 ] = new SQLiteParameter( "@StrWorkTime", dtTemp.AddDays( -1 ).ToString( "yyyyMMdd" ) );
                    else
                        parms[ 6 ] = new SQLiteParameter( "@StrWorkTime", dtTemp.ToString( "yyyyMMdd" ) );
                }

                // The user, place and counter that opened the bill come from the logged-in session
                // values in ParamInfo.
                parms[ 7 ] = new SQLiteParameter( "@StrUserID", ParamInfo.USER_ID );
                parms[ 8 ] = new SQLiteParameter( "@StrPlaceID", ParamInfo.PLACE_ID );
                parms[ 9 ] = new SQLiteParameter( "@StrCounterID", ParamInfo.COUNTER_ID );

                //获取用餐时段；
                sqlQuery = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                // Periods are read ordered by StartTime; the loop below relies on that order when
                // it pairs each period with the next one.
                dtbExec = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );
                // With no periods defined the order ID is "1".
                if( dtbExec.Rows.Count == 0 )
                {
                    parms[ 10 ] = new SQLiteParameter( "@StrOrderID", "1" );
                }
                else
                {
                    // With exactly one period, it is used whatever the time.
                    if( dtbExec.Rows.Count == 1 )
                    {
                        parms[ 10 ] = new SQLiteParameter( "@StrOrderID", dtbExec.Rows[ 0 ][ "OrderID" ].ToString() );
                    }
                    else
                    {
                        // With several periods the last one is the default, and the loop
                        // overwrites it with every period whose window holds the check-in time, so
                        // later matches win.
                        parms[ 10 ] = new SQLiteParameter( "@StrOrderID", dtbExec.Rows[ dtbExec.Rows.Count - 1 ][ "OrderID" ].ToString() );
                        for( int i = 0; i < dtbExec.Rows.Count; i++ )
                        {
                            // The last period's window runs from its start today to the first
                            // period's start tomorrow, covering the late hours across midnight.
                            // StartTime must have at least four characters in HHmm form for the
                            // Substring calls.
                            if( i == dtbExec.Rows.Count - 1 )
                            {
                                if( Convert.ToDateTime( dtTemp.ToString( "yyyy-MM-dd " ) +
                                    dtbExec.Rows[ i ][ "StartTime" ].ToString().Substring( 0, 2 ) + ":" +
                                    dtbExec.Rows[ i ][ "StartTime" ].ToString().Substring( 2, 2 ) + ":00" ) <= dtTemp &&
                                    dtTemp < Convert.ToDateTime( dtTemp.AddDays( 1 ).ToString( "yyyy-MM-dd " ) +
                                    dtbExec.Rows[ 0 ][ "StartTime" ].ToString().Substring( 0, 2 ) + ":" +
                                    dtbExec.Rows[ 0 ][ "StartTime" ].ToString().Substring( 2, 2 ) + ":00" ) )
                                {
                                    parms[ 10 ] = new SQLiteParameter( "@StrOrderID", dtbExec.Rows[ i ][ "OrderID" ].ToString() );
                                }
                            }
                            else
                            {
                                // Each window opens at its own period's start today and closes at
                                // the next period's start tomorrow, so the loop ends on the latest
                                // period that has already started today, or keeps the last one
                                // before the first start. Example with starts 0600, 1100 and 1700:
                                // at 12:00 rows 0 and 1 match and 1100 wins; at 02:00 nothing
                                // matches and 1700 stays.
                                if( Convert.ToDateTime( dtTemp.ToString( "yyyy-MM-dd " ) +
                                    dtbExec.Rows[ i ][ "StartTime" ].ToString().Substring( 0, 2 ) + ":" +
                                    dtbExec.Rows[ i ][ "StartTime" ].ToString().Substring( 2, 2 ) + ":00" ) <= dtTemp &&
                                    dtTemp < Convert.ToDateTime( dtTemp.AddDays( 1 ).ToString( "yyyy-MM-dd " ) +
                                    dtbExec.Rows[ i + 1 ][ "StartTime" ].ToString().Substring( 0, 2 ) + ":" +
                                    dtbExec.Rows[ i + 1 ][ "StartTime" ].ToString().Substring( 2, 2 ) + ":00" ) )
                                {
                                    parms[ 10 ] = new SQLiteParameter( "@StrOrderID", dtbExec.Rows[ i ][ "OrderID" ].ToString() );
                                }
                            }
                        }
                    }
                }

                // The remaining bill fields start at zero or empty on a new bill, since nothing
                // has been ordered, discounted or paid yet.
                parms[ 11 ] = new SQLiteParameter( "@GroupID", "" );
                parms[ 12 ] = new SQLiteParameter( "@ConsumPrice", "0" );
                parms[ 13 ] = new SQLiteParameter( "@BaseConsume", "0" );
                parms[ 14 ] = new SQLiteParameter( "@Service", "0" );
                parms[ 15 ] = new SQLiteParameter( "@Rate", "0" );
                parms[ 16 ] = new SQLiteParameter( "@SumShould", "0" );
                parms[ 17 ] = new SQLiteParameter( "@CardDisCount", "0" );
                parms[ 18 ] = new SQLiteParameter( "@DisCountType", "" );
                parms[ 19 ] = new SQLiteParameter( "@DisCountCard", "" );
                parms[ 20 ] = new SQLiteParameter( "@PointCard", "" );
                parms[ 21 ] = new SQLiteParameter( "@PointNum", "0" );
                parms[ 22 ] = new SQLiteParameter( "@SuiyiDisCount", "0" );
                parms[ 23 ] = new SQLiteParameter( "@DJDisCount", "0" );
                parms[ 24 ] = new SQLiteParameter( "@ReceivedCard", "0" );
                parms[ 25 ] = new SQLiteParameter( "@MenberID", "" );
                parms[ 26 ] = new SQLiteParameter( "@CardID", "" );
                parms[ 27 ] = new SQLiteParameter( "@ReceivedTicket", "0" );
                parms[ 28 ] = new SQLiteParameter( "@ReceivedIC", "0" );
                parms[ 29 ] = new SQLiteParameter( "@ICCardNO", "" );
                parms[ 30 ] = new SQLiteParameter( "@ReceivedCredit", "0" );
                parms[ 31 ] = new SQLiteParameter( "@CompanyID", "" );
                parms[ 32 ] = new SQLiteParameter( "@IsSettle", "0" );
                parms[ 33 ] = new SQLiteParameter( "@SettleType", "0" );
                parms[ 34 ] = new SQLiteParameter( "@ReceivedCash", "0" );
                parms[ 35 ] = new SQLiteParameter( "@SumCost", "0" );
                parms[ 36 ] = new SQLiteParameter( "@MPrice", "0" );
                parms[ 37 ] = new SQLiteParameter( "@Memos", "" );
                parms[ 38 ] = new SQLiteParameter( "@EndTime", dtTemp.ToString( "yyyy-MM-dd HH:mm:ss" ) );
                parms[ 39 ] = new SQLiteParameter( "@EndWorkTime", "" );
                parms[ 40 ] = new SQLiteParameter( "@EndUserID", "" );
                parms[ 41 ] = new SQLiteParameter( "@EndPlaceID", "" );
                parms[ 42 ] = new SQLiteParameter( "@EndCounterID", "0" );
                parms[ 43 ] = new SQLiteParameter( "@EndOrderID", "0" );
                parms[ 44 ] = new SQLiteParameter( "Invoice", "0" );  //是否开票；

                // The bill row is inserted before any banquet dishes are copied, so the dish lines
                // written by InsertNewMenu refer to a bill that already exists.
                SqlHelper.ExecuteNonQuery( CommandType.Text, GetInserTBCheckInQuery(), parms );

                decimal dTemp3 = 0;

                // For a banquet, the open table's current bill number is read from its TBTableList
                // row, and its dishes with BuyFlag 1 or 3 are loaded with names and units joined
                // in from TBMenuList and TBUnit for the delivery slips.
                if( chkGroup.Checked )
                {
                    sqlQuery = "SELECT InputID FROM TBTableList WHERE TableID = '" + txtGroup.Text.Replace( "'", "''" ) + "'";
                    string strTemp3 = SqlHelper.ExecuteScalar( CommandType.Text, sqlQuery ).ToString();

                    // 传菜单（InsertNewMenu）打印每行的菜名和单位
                    sqlQuery = "SELECT *,(SELECT MenuName0 FROM TBMenuList WHERE MenuID = TBConsumList.MenuID) MenuName," +
                        "(SELECT UnitName0 FROM TBUnit WHERE UnitID = TBConsumList.UnitID) UnitName FROM TBConsumList WHERE InputID = '" + strTemp3 + "' AND " +
                        "(BuyFlag = 1 OR BuyFlag = 3)";

                    DataTable dtbTemp3 = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );

                    // The dishes are saved under the new bill number with a fresh server time;
                    // InsertNewMenu works on a copy and leaves dtbTemp3 as loaded.
                    InsertNewMenu( dtbTemp3, strTemp, gf.GetServerTime() );

                    // The amount carried to the new table is the sum of SPrice × Counts ×
                    // CountFlag over the source rows. Example: lines of 30 × 2 × 1 and 15 × 1 × 1
                    // give 75.
                    for( int i = 0; i < dtbTemp3.Rows.Count; i++ )
                    {
                        dTemp3 = dTemp3 + Convert.ToDecimal( dtbTemp3.Rows[ i ][ "SPrice" ].ToString() ) *
                            Convert.ToDecimal( dtbTemp3.Rows[ i ][ "Counts" ].ToString() ) *
                            Convert.ToDecimal( dtbTemp3.Rows[ i ][ "CountFlag" ].ToString() );
                    }

                    // The caller can tell the kind of check-in from the result: No after a banquet
                    // copy, OK otherwise.
                    DialogResult = DialogResult.No;
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }

                // The current table is then marked occupied with state 2, the new bill number, the
                // copied amount (0 without a banquet), the typed deposit, the check-in time and
                // the chosen attendant.
                parms = new SQLiteParameter[ 7 ];
                parms[ 0 ] = new SQLiteParameter( "@TableID", id_ );
                parms[ 1 ] = new SQLiteParameter( "@TableState", 2 );
                parms[ 2 ] = new SQLiteParameter( "@InputID", strTemp );
                parms[ 3 ] = new SQLiteParameter( "@Amount", dTemp3.ToString() );
                parms[ 4 ] = new SQLiteParameter( "@Deposit", txtDeposit.Text );
                parms[ 5 ] = new SQLiteParameter( "@CheckInTime", dtTemp.ToString( "yyyy-MM-dd HH:mm:ss" ) );

                // With nothing selected in the attendant list, "0" is stored as the user ID.
                if( cmbUser.SelectedValue == null )
                    parms[ 6 ] = new SQLiteParameter( "@UserID", "0" );
                else
                    parms[ 6 ] = new SQLiteParameter( "@UserID", cmbUser.SelectedValue.ToString() );

                sqlQuery = "UPDATE TBTableList SET TableState = @TableState,InputID = @InputID,Amount = @Amount," +
                    "Deposit = @Deposit,CheckInTime = @CheckInTime,UserID = @UserID WHERE TableID = @TableID";

                SqlHelper.ExecuteNonQuery( CommandType.Text, sqlQuery, parms );

                // Close runs only after both the insert and the update succeed; an exception skips
                // it and is passed up to btnOK_Click.
                Close();
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// 插入新菜单，并且执行沽清等功能，还有打印数据；
        /// </summary>
        /// <param name="dtConsum1">菜品参数datatable</param>
        /// <param name="inputID">账单号</param>
        /// <param name="inTime">确认时间</param>
        /// <returns>返回Int 菜单数量</returns>
        private int InsertNewMenu( DataTable dtConsum1, string inputID, DateTime inTime )
        {
            //声明一个打印的DataTable，来处理一个厨房打印一个单据；
            DsReport.AddConsumDataTable dtb = new DsReport.AddConsumDataTable();

            //声明需要用到的数组；
            DataRow[] drTemp;
            DataRow dr;

            // sPrintName carries the target printer between steps. j numbers the lines passed to
            // InsertConsum, starting at 1, becomes their OrderNo and is the value returned.
            string sPrintName = "";
            int j = 0;

            // Work is done on a copy, so template rows can be expanded and removed without
            // touching the caller's table; the delivery-slip pass near the end reads the caller's
            // unexpanded rows instead.
            try
            {
                //声明声明了一个内存表，用来存放菜单的模板；
                DataTable dtConsum = dtConsum1.Copy();

                //取出所有的模板菜品；
                DataRow[] drDt = dtConsum.Select( "ClassID = 2" );

                // Rows with ClassID = 2 are template dishes: each is saved as its own bill line,
                // then replaced in the copy by its component dishes from TBMenuCompose.
                DataTable dtbMenu = new DataTable();

                //如果两道菜品要进行组合，有的就可以在这里组合，组合以后所有的菜单最后必须添加在dtConsum的内存表中，这样在处理其它步骤的时候不用考虑模板菜；
                //所有的模板菜都在这个地方进行转换，套菜（模板菜）的本身不会出现在账单里面；
                if( drDt.Length > 0 )
                {
                    for( int i = 0; i < drDt.Length; i++ )
                    {
                        // Template dishes take the first order numbers, before any plain dishes.
                        j++;

                        // Select returns the copy's own rows, so these assignments change the row
                        // in the copy, and InsertConsum reads them back from that same row.
                        drDt[ i ][ "InputID" ] = inputID;
                        drDt[ i ][ "OrderNo" ] = j.ToString();
                        drDt[ i ][ "BuyTime" ] = inTime;
                        InsertConsum( drDt[ i ] );

                        //取得这个模板菜是由哪些菜组成的；
                        sqlQuery = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitID UnitID " +
                            "FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID " +
                            "WHERE A.MenuID=" + drDt[ i ][ "MenuID" ].ToString();

                        dtbMenu = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );

                        for( int ii = 0; ii < dtbMenu.Rows.Count; ii++ )
                        {
                            //添加一个新的菜单明细列；
                            dr = dtConsum.NewRow();
                            // Each component becomes a new row with the template's BuyFlag and
                            // memo but its own menu, place and unit. MenuType "True" keeps the
                            // later loop from saving it as a separate bill line, while it still
                            // counts for stock and kitchen printing.
                            dr[ "MenuID" ] = dtbMenu.Rows[ ii ][ "SubMenuID" ].ToString();
                            dr[ "PlaceID" ] = dtbMenu.Rows[ ii ][ "PlaceID" ].ToString();
                            dr[ "BuyFlag" ] = drDt[ i ][ "BuyFlag" ].ToString();
                            dr[ "Memos" ] = drDt[ i ][ "Memos" ].ToString();
                            dr[ "UnitID" ] = dtbMenu.Rows[ ii ][ "UnitID" ].ToString();
                            dr[ "MenuType" ] = "True";

                            //转化为相应的份数；
                            dr[ "Counts" ] = Convert.ToDecimal( dtbMenu.Rows[ ii ][ "Nums" ].ToString() ) * Convert.ToDecimal( drDt[ i ][ "Counts" ].ToString() );

                            // Component quantity is the per-template amount times the ordered
                            // count. Example: two of a template with Nums 3 give Counts 6.
                            dtConsum.Rows.Add( dr );
                        }

                        //删除这个模板菜；
                        dtConsum.Rows.Remove( drDt[ i ] );
                    }
                }

                //获取所有的出品区域；
                sqlQuery = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume = 1";
                // Rows are grouped by exact PlaceID match against places with IsConsume = 1; a row
                // whose PlaceID matches none of them is not saved, stock-adjusted or printed in
                // this loop.
                DataTable dtPlace = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );

                //如果基本的菜单（已经将所有的实时菜进行了替换）；
                for( int i = 0; i < dtPlace.Rows.Count; i++ )
                {
                    // A fresh print table per place collects that place's slip lines.
                    DsReport.AddConsumDataTable dtbTemp = new DsReport.AddConsumDataTable();

                    drTemp = dtConsum.Select( "PlaceID = '" + dtPlace.Rows[ i ][ "PlaceID" ].ToString() + "'" );

                    for( int ii = 0; ii < drTemp.Length; ii++ )
                    {
                        // Only rows still marked "False" are saved as bill lines; expanded
                        // component rows skip the save but still go through stock and printing
                        // below.
                        if( drTemp[ ii ][ "MenuType" ].ToString().Trim() == "False" )
                        {
                            j++;

                            drTemp[ ii ][ "InputID" ] = inputID;
                            drTemp[ ii ][ "OrderNo" ] = j.ToString();
                            drTemp[ ii ][ "BuyTime" ] = inTime;
                            InsertConsum( drTemp[ ii ] );
                        }

                        //定义了一个管理区域，所有的管理区域，都由这个区域进行接管沽清数据；
                        String strPlaceID = "";

                        //获取加工的区域的值域；
                        if( drTemp[ ii ][ "PlaceID" ].ToString().IndexOf( ',' ) > -1 )
                        {
                            // A PlaceID listing several places separated by commas is handled
                            // under the session's PLACE_ID, the same rule InsertConsum applies
                            // when it saves the row.
                            strPlaceID = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            strPlaceID = drTemp[ ii ][ "PlaceID" ].ToString();
                        }

                        //如果相应的菜品要进行沽清管理，那么就进行沽清管理，对于具有模板的菜而言，可以更新沽清数据；
                        if( SqlHelper.ExecuteScalar( CommandType.Text, "SELECT IsStock FROM TBMenuList WHERE MenuID = " +
                            drTemp[ ii ][ "MenuID" ].ToString() ).ToString() == "1" )
                        {
                            // IsStock "1" from TBMenuList makes SetStockInfo subtract the count
                            // from the dish's own stock; either way SetStockInfo still walks the
                            // dish's goods list. The flag argument is always 1 here.
                            SetStockInfo( drTemp[ ii ][ "MenuID" ].ToString(), Convert.ToDecimal( drTemp[ ii ][ "Counts" ].ToString() ),
                                1, 1, strPlaceID );
                        }
                        else
                        {
                            SetStockInfo( drTemp[ ii ][ "MenuID" ].ToString(), Convert.ToDecimal( drTemp[ ii ][ "Counts" ].ToString() ),
                                1, 0, strPlaceID );
                        }

                        //如果相应的菜品要进行打印，那么我们就实施打印功能；
                        dr = dtbTemp.NewRow();

                        // Name and unit are looked up again for the slip; lines whose BuyFlag is
                        // not "1" get the "<赠送>" tag after the name.
                        sqlQuery = "SELECT MenuName0 FROM TBMenuList WHERE MenuID = " + drTemp[ ii ][ "MenuID" ].ToString();
                        string strMenuName = SqlHelper.ExecuteScalar( CommandType.Text, sqlQuery ).ToString();

                        if( drTemp[ ii ][ "BuyFlag" ].ToString().Trim() == "1" )
                        {
                            dr[ "NM" ] = strMenuName;
                        }
                        else
                        {
                            dr[ "NM" ] = strMenuName + "<赠送>";
                        }

                        sqlQuery = "SELECT UnitName0 FROM TBUnit WHERE UnitID = " + drTemp[ ii ][ "UnitID" ].ToString();
                        string strUnitName = SqlHelper.ExecuteScalar( CommandType.Text, sqlQuery ).ToString();
                        // NUM shows the count formatted with no decimals, then a slash and the
                        // unit name; for example 1.00 becomes "1/" followed by the unit.
                        dr[ "NUM" ] = Convert.ToDecimal( drTemp[ ii ][ "Counts" ].ToString() ).ToString( "0" ) + "/" + strUnitName;
                        dr[ "MSG" ] = drTemp[ ii ][ "Memos" ].ToString();
                        dtbTemp.Rows.Add( dr );
                    }

                    // A place with no rows prints nothing.
                    if( drTemp.Length > 0 )
                    {
                        //如果包含多个厨房，则全部打印；
                        if( dtPlace.Rows[ i ][ "PlaceID" ].ToString().IndexOf( ',' ) > -1 )
                        {
                            sPrintName = "";
                        }
                        else
                        {
                            if( dtPlace.Rows[ i ][ "Print0" ].ToString().Trim() == "" )
                            {
                                sPrintName = "不打印";
                            }
                            else if( dtPlace.Rows[ i ][ "Print0" ].ToString().Trim() == "不打印" )
                            {
                                sPrintName = "不打印";
                            }
                            else
                            {
                                if( dtPlace.Rows[ i ][ "Print0" ].ToString().Trim() == "本地打印" )
                                {
                                    sPrintName = "";
                                }
                                else
                                {
                                    sPrintName = dtPlace.Rows[ i ][ "Print0" ].ToString().Trim();
                                }
                            }
                        }

                        if( sPrintName != "不打印" )
                        {
                            // PRINTTYPE1 "0" prints the whole place list as one slip, and any
                            // other value prints one slip per dish. Each slip is printed
                            // PRINTPAGE1 times, so with two pages and three dishes the per-dish
                            // mode prints six slips.
                            if( ParamInfo.PRINTTYPE1 == "0" )
                            {
                                for( int k = 0; k < Convert.ToInt32( ParamInfo.PRINTPAGE1 ); k++ )
                                {
                                    PrintAddConsmumTag( "点菜单 (" + txtTableID.Text + ")", "即起", "", sPrintName, dtbTemp );
                                }
                            }
                            else
                            {
                                for( int ii = 0; ii < dtbTemp.Rows.Count; ii++ )
                                {
                                    // Each single-dish slip gets its own table, and the row is
                                    // copied column by column because a DataRow can belong to only
                                    // one table.
                                    dtb = new DsReport.AddConsumDataTable();

                                    dr = dtb.NewRow();
                                    for( int iii = 0; iii < dtbTemp.Columns.Count; iii++ )
                                    {
                                        dr[ iii ] = dtbTemp.Rows[ ii ][ iii ];
                                    }

                                    dtb.Rows.Add( dr );

                                    for( int k = 0; k < Convert.ToInt32( ParamInfo.PRINTPAGE1 ); k++ )
                                    {
                                        PrintAddConsmumTag( "点菜单 (" + txtTableID.Text.Trim() + ")", "即起", "", sPrintName, dtb );
                                    }
                                }
                            }
                        }
                    }
                }

                //转菜单；
                sqlQuery = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID = B.DeliveryID " +
                    "WHERE A.IsConsume = 1 AND A.DeliveryID <> 0 ORDER BY B.Prints";

                // Delivery slips: places linked to a delivery point are read ordered by that
                // point's printer, so places sharing a printer are adjacent and merge into one
                // slip.
                dtPlace = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );

                // The printer name is reset, so the first place always starts a new group.
                sPrintName = "";
                dtb = new DsReport.AddConsumDataTable();

                for( int i = 0; i < dtPlace.Rows.Count; i++ )
                {
                    //如果打印机和上一个相同，或者是第一个打印机没有赋值；
                    if( sPrintName == dtPlace.Rows[ i ][ "Print0" ].ToString().Trim() || sPrintName == "" )
                    {
                        // For the first place or one with the same printer as the previous place,
                        // its rows are appended to the slip being built. A memo of "0" or blank
                        // shows no message.
                        sPrintName = dtPlace.Rows[ i ][ "Print0" ].ToString().Trim();

                        drTemp = dtConsum1.Select( "PlaceID = '" + dtPlace.Rows[ i ][ "PlaceID" ].ToString() + "'" );

                        for( int iii = 0; iii < drTemp.Length; iii++ )
                        {
                            dr = dtb.NewRow();
                            dr[ "NM" ] = drTemp[ iii ][ "MenuName" ].ToString();
                            dr[ "NUM" ] = Convert.ToDecimal( drTemp[ iii ][ "Counts" ].ToString() ).ToString( "0" ) + "/" + drTemp[ iii ][ "UnitName" ].ToString();

                            if( drTemp[ iii ][ "Memos" ].ToString().Trim() == "0" || drTemp[ iii ][ "Memos" ].ToString().Trim() == "" )
                            {
                                dr[ "MSG" ] = "";
                            }
                            else
                            {
                                dr[ "MSG" ] = drTemp[ iii ][ "Memos" ].ToString();
                            }

                            dtb.Rows.Add( dr );
                        }
                    }
                    else
                    {
                        // A change of printer sends the slip built so far to the previous printer
                        // and starts a new one for this printer. Example: places A and B on
                        // printer P1 and C on P2 give one P1 slip with A and B, sent when C is
                        // reached, and one P2 slip sent after the loop.
                        if( dtb.Rows.Count > 0 )
                        {
                            PrintAddConsmumTag( "传菜单 (" + txtTableID.Text.Trim() + ")", "即起", "", sPrintName, dtb );
                        }

                        dtb = new DsReport.AddConsumDataTable();
                        sPrintName = dtPlace.Rows[ i ][ "Print0" ].ToString().Trim();

                        drTemp = dtConsum1.Select( "PlaceID = '" + dtPlace.Rows[ i ][ "PlaceID" ].ToString() + "'" );

                        for( int iii = 0; iii < drTemp.Length; iii++ )
                        {
                            dr = dtb.NewRow();
                            dr[ "NM" ] = drTemp[ iii ][ "MenuName" ].ToString();
                            dr[ "NUM" ] = Convert.ToDecimal( drTemp[ iii ][ "Counts" ].ToString() ).ToString( "0" ) + "/" + drTemp[ iii ][ "UnitName" ].ToString();

                            if( drTemp[ iii ][ "Memos" ].ToString().Trim() == "0" || drTemp[ iii ][ "Memos" ].ToString().Trim() == "" )
                            {
                                dr[ "MSG" ] = "";
                            }
                            else
                            {
                                dr[ "MSG" ] = drTemp[ iii ][ "Memos" ].ToString();
                            }

                            dtb.Rows.Add( dr );
                        }
                    }
                }

                // The last group is never sent inside the loop, so it is printed here if it has
                // rows.
                if( dtb.Rows.Count > 0 )
                {
                    PrintAddConsmumTag( "传菜单 (" + txtTableID.Text.Trim() + ")", "即起", "", sPrintName, dtb );
                }

                return j;
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将菜单保存到数据库；
        /// </summary>
        /// <param name="dr">菜单数据</param>
        private void InsertConsum( DataRow dr )
        {
            try
            {
                // One parameter per column of the insert below. Prices, rate, flags and counts are
                // copied from the row as strings; States is fixed at "1", InUser is the session
                // user, and TerminalID and Memos are fixed values.
                SQLiteParameter[] parms = new SQLiteParameter[ 21 ];
                parms[ 0 ] = new SQLiteParameter( "@InputID", dr[ "InputID" ].ToString() );
                parms[ 1 ] = new SQLiteParameter( "@OrderNo", dr[ "OrderNo" ].ToString() );
                parms[ 2 ] = new SQLiteParameter( "@MenuID", dr[ "MenuID" ].ToString() );
                parms[ 3 ] = new SQLiteParameter( "@SPrice", dr[ "SPrice" ].ToString() );
                parms[ 4 ] = new SQLiteParameter( "@CPrice", dr[ "CPrice" ].ToString() );
                parms[ 5 ] = new SQLiteParameter( "@MPrice", dr[ "MPrice" ].ToString() );
                parms[ 6 ] = new SQLiteParameter( "@Rate", dr[ "Rate" ].ToString() );
                // BuyTime is parsed back from its string form and rewritten as yyyy-MM-dd
                // HH:mm:ss, the format the bill's own times use.
                parms[ 7 ] = new SQLiteParameter( "@BuyTime", Convert.ToDateTime( dr[ "BuyTime" ].ToString() ).ToString( "yyyy-MM-dd HH:mm:ss" ) );
                parms[ 8 ] = new SQLiteParameter( "@BuyFlag", dr[ "BuyFlag" ].ToString() );
                parms[ 9 ] = new SQLiteParameter( "@TargetID", dr[ "TargetID" ].ToString() );
                parms[ 10 ] = new SQLiteParameter( "@BuyType", dr[ "BuyType" ].ToString() );
                parms[ 11 ] = new SQLiteParameter( "@Counts", dr[ "Counts" ].ToString() );
                parms[ 12 ] = new SQLiteParameter( "@CountFlag", dr[ "CountFlag" ].ToString() );
                parms[ 13 ] = new SQLiteParameter( "@States", "1" );
                parms[ 14 ] = new SQLiteParameter( "@InUser", ParamInfo.USER_ID );
                parms[ 15 ] = new SQLiteParameter( "@TerminalID", "0" );
                parms[ 16 ] = new SQLiteParameter( "@Memos", "" );
                // A comma-separated PlaceID lists several places, and the line is then stored
                // under the session's PLACE_ID; otherwise the single place is used. An empty
                // PlaceID splits into one empty element and is stored as empty.
                string[] strArr = dr[ "PlaceID" ].ToString().Split( ',' );
                if( strArr.Length > 1 )
                {
                    parms[ 17 ] = new SQLiteParameter( "@PlaceID", ParamInfo.PLACE_ID );
                }
                else
                {
                    parms[ 17 ] = new SQLiteParameter( "@PlaceID", strArr[ 0 ] );
                }

                parms[ 18 ] = new SQLiteParameter( "@MenuType", dr[ "MenuType" ].ToString() );
                parms[ 19 ] = new SQLiteParameter( "@UnitID", dr[ "UnitID" ].ToString() );
                parms[ 20 ] = new SQLiteParameter( "@ClassID", dr[ "ClassID" ].ToString() );

                // The column list and the VALUES list are built in the same order and must stay
                // aligned with the parameter names above.
                sqlQuery = "INSERT INTO TBConsumList ";
                sqlQuery += "(InputID,";
                sqlQuery += "OrderNo,";             //OrderNo  
                sqlQuery += "MenuID,";              //MenuID  
                sqlQuery += "SPrice,";              //SPrice  
                sqlQuery += "CPrice,";              //CPrice  
                sqlQuery += "MPrice,";              //MPrice,  
                sqlQuery += "Rate,";                //Rate,  
                sqlQuery += "BuyTime,";             //BuyTime  
                sqlQuery += "BuyFlag,";             //BuyFlag  
                sqlQuery += "TargetID,";            //TargetID  
                sqlQuery += "BuyType,";             //BuyType  
                sqlQuery += "Counts,";              //Counts  
                sqlQuery += "CountFlag,";           //CountFlag  
                sqlQuery += "States,";              //States  
                sqlQuery += "InUser,";              //InUser  
                sqlQuery += "TerminalID,";          //TerminalID  
                sqlQuery += "Memos,";               //Memos  
                sqlQuery += "PlaceID,";             //PlaceID  
                sqlQuery += "MenuType,";            //MenuType  
                sqlQuery += "UnitID,";              //UnitID  
                sqlQuery += "ClassID)";             //ClassID  
                sqlQuery += "VALUES";
                sqlQuery += "(@InputID,";
                sqlQuery += "@OrderNo,";            //OrderNo  
                sqlQuery += "@MenuID,";             //MenuID  
                sqlQuery += "@SPrice,";             //SPrice  
                sqlQuery += "@CPrice,";             //CPrice  
                sqlQuery += "@MPrice,";             //MPrice,  
                sqlQuery += "@Rate,";               //Rate,  
                sqlQuery += "@BuyTime,";            //BuyTime  
                sqlQuery += "@BuyFlag,";            //BuyFlag  
                sqlQuery += "@TargetID,";           //TargetID  
                sqlQuery += "@BuyType,";            //BuyType  
                sqlQuery += "@Counts,";             //Counts  
                sqlQuery += "@CountFlag,";          //CountFlag  
                sqlQuery += "@States,";             //States  
                sqlQuery += "@InUser,";             //InUser  
                sqlQuery += "@TerminalID,";         //TerminalID  
                sqlQuery += "@Memos,";              //Memos  
                sqlQuery += "@PlaceID,";            //PlaceID  
                sqlQuery += "@MenuType,";           //MenuType  
                sqlQuery += "@UnitID,";             //UnitID  
                sqlQuery += "@ClassID)";            //ClassID   

                SqlHelper.ExecuteNonQuery( CommandType.Text, sqlQuery, parms );
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置沽清数据。
        /// </summary>
        /// <param name="menuID">菜品编号</param>
        /// <param name="count">数量</param>
        /// <param name="flag">数量标识</param>
        /// <param name="isStock">是否包含</param>
        /// <param name="placeId">区域编号</param>
        private void SetStockInfo( string menuID, decimal count, int flag, int isStock, string placeId )
        {
            try
            {
                SQLiteParameter[] parms;
                // With isStock 1, the dish's own TBPlaceGoods row for the given place is lowered
                // by count × flag with two decimals; count 3 and flag 1 subtract 3.00. If no row
                // matches the place and menu, the update changes nothing.
                if( isStock == 1 )
                {
                    parms = new SQLiteParameter[ 3 ];
                    parms[ 0 ] = new SQLiteParameter( "@PlaceID", placeId );
                    parms[ 1 ] = new SQLiteParameter( "@MenuID", menuID );
                    parms[ 2 ] = new SQLiteParameter( "@Stock", Convert.ToDecimal( count * flag ).ToString( "0.00" ) );

                    sqlQuery = "UPDATE TBPlaceGoods SET Stock = Stock - @Stock WHERE PlaceID = @PlaceID AND MenuID = @MenuID";
                    SqlHelper.ExecuteNonQuery( CommandType.Text, sqlQuery, parms );
                }

                //判断是否为套菜;
                sqlQuery = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID = GoodsID) IsStock," +
                    "(SELECT PlaceID FROM TBMenuList WHERE MenuID = GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID = " + menuID;

                // The goods list in TBMenuGoods is read whatever isStock was, so goods are
                // deducted even when the dish itself is not stock-tracked.
                DataTable dtbTemp = SqlHelper.ExecuteTables( CommandType.Text, sqlQuery );

                for( int i = 0; i < dtbTemp.Rows.Count; i++ )
                {
                    // Only goods whose own IsStock is "1" are deducted, each at its own place,
                    // with a comma-separated PlaceID falling back to the session PLACE_ID. placeId
                    // is overwritten here, so the caller's place applies only to the dish's own
                    // row above.
                    if( dtbTemp.Rows[ i ][ "IsStock" ].ToString() == "1" )
                    {
                        string[] strArr;
                        strArr = dtbTemp.Rows[ i ][ "PlaceID" ].ToString().Split( ',' );

                        if( strArr.Length > 1 )
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = strArr[ 0 ];
                        }

                        parms = new SQLiteParameter[ 3 ];
                        parms[ 0 ] = new SQLiteParameter( "@PlaceID", placeId );
                        parms[ 1 ] = new SQLiteParameter( "@MenuID", dtbTemp.Rows[ i ][ "GoodsID" ].ToString() );
                        // The deduction is Nums × count × flag; a good with Nums 0.5 on 4 dishes
                        // lowers its stock by 2.00.
                        parms[ 2 ] = new SQLiteParameter( "@Stock", Convert.ToDecimal( Convert.ToDecimal( dtbTemp.Rows[ i ][ "Nums" ].ToString() ) * count * flag ).ToString( "0.00" ) );

                        sqlQuery = "UPDATE TBPlaceGoods SET Stock = Stock - @Stock WHERE PlaceID = @PlaceID AND MenuID = @MenuID";
                        SqlHelper.ExecuteNonQuery( CommandType.Text, sqlQuery, parms );
                    }
                }
            }
            catch( Exception ex )
            {
                // Errors here are shown and swallowed, so InsertNewMenu goes on saving and
                // printing the remaining dishes even if a stock update fails.
                MessageBox.Show( ex.Message );
            }
        }
        #endregion

        #region KeyPress事件区域
        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void txtMan_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Enter (character 13) moves from guest count to the attendant list; the handlers
            // below continue the chain to the remark box, then the banquet field when visible,
            // then OK.
            if( e.KeyChar == (char)13 )
            {
                cmbUser.Select();
            }
        }

        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void cmbUser_KeyPress( object sender, KeyPressEventArgs e )
        {
            if( e.KeyChar == (char)13 )
            {
                txtRemark.Select();
            }
        }

        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void txtRemark_KeyPress( object sender, KeyPressEventArgs e )
        {
            if( e.KeyChar == (char)13 )
            {
                // The banquet field joins the chain only while chkGroup has made it visible.
                if( txtGroup.Visible )
                {
                    txtGroup.Select();
                }
                else
                {
                    btnOK.Select();
                }
            }
        }

        /// <summary>
        /// 宴席开台
        /// </summary>
        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void txtGroup_KeyPress( object sender, KeyPressEventArgs e )
        {
            if( e.KeyChar == (char)13 )
            {
                // Enter in the banquet field ends the chain on OK.
                btnOK.Select();
            }
        }

        /// <summary>
        /// Form事件
        /// </summary>
        /// <param name="m">窗口消息</param>
        protected override void WndProc( ref Message m )
        {
            // 0x0312 is the Windows WM_HOTKEY message; its WParam carries the ID given at
            // registration, and 100 is the ID the Activated handler registers for F5.
            const int WM_HOTKEY = 0x0312;
            switch( m.Msg )
            {
                case WM_HOTKEY:
                    switch( m.WParam.ToInt32() )
                    {
                        case 100:    //用户按下了F5函数键；
                            // F5 only moves focus to OK; it does not click it.
                            btnOK.Focus();
                            break;
                    }
                    break;
            }

            // Every message, hot key or not, still reaches the base form so normal window handling
            // continues.
            base.WndProc( ref m );
        }

        /// <param name="sender">控件发送</param>
        /// <param name="e">事件参数</param>
        private void txtDeposit_KeyPress( object sender, KeyPressEventArgs e )
        {
            if( e.KeyChar == (char)13 )
            {
                // Enter in the deposit box goes straight to OK.
                btnOK.Select();
            }
        }
        #endregion
    }
}
