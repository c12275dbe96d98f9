/*
 * Shared helpers for the WinForms screens, all backed by SqlHelper queries. They retitle a form's
 * controls from TBLanguage rows and rebuild DataGridView columns, read message texts, check
 * numeric strings, and set the Windows clock from the database's local time. Other helpers return
 * parameterized SQL text for TBCheckIn, TBConsumList and TBEndConsumList, or look up the highest
 * order number and a dish price. Those builders reuse the instance field strCom: each resets it
 * with "=" before appending, so calls never accumulate, and the returned string is that field's
 * value. GetLanguage, SetLocalTime and GetServerTime declare a local strCom that hides the field.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Chart_Library.Protocol;
using System.Net.Sockets;
using TortaVo.Common.Function;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 常用方法
    /// </summary>
    public class GlovalFunction
    {
        /// <summary>
        /// Scratch buffer for the SQL text built by the query helpers; it is overwritten on every
        /// call.
        /// </summary>
        private string strCom = "";

        #region 界面语言

        /// <summary>
        /// 界面语言设置
        /// </summary>
        /// <param name="frm"></param>
        public void GetLanguage(Form frm )
        {
            // Every failure, including a cast on a control of the wrong type or a bad Widths
            // value, is rethrown to the caller.
            try
            {
                Control[] ctrl;

                //根据name="frm.Name"找label,button等控件和它的Name属，然后
                string strCom = "SELECT * FROM TBLanguage WHERE FormID='" + frm.Name.Replace("'", "''") + "' ORDER BY ControlType, ControlName";

                // The ORDER BY keeps all rows of one ControlType and ControlName together, which
                // the DataGridView case depends on when it skips ahead.
                DataTable DtLang = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                for (int i = 0; i < DtLang.Rows.Count; i++)
                {
                    ctrl = null;
                    // Rows whose ControlType matches no case are ignored.
                    switch (DtLang.Rows[i]["ControlType"].ToString().Trim())
                    {
                        case "Label":
                            // Find searches nested containers as well (true). Only the first
                            // control with that name is used, and a missing control is skipped
                            // silently.
                            ctrl = frm.Controls.Find(DtLang.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (ctrl.Length > 0)
                            {
                                ((Label)ctrl[0]).Text = DtLang.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "Button":
                            ctrl = frm.Controls.Find(DtLang.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (ctrl.Length > 0)
                            {
                                ((Button)ctrl[0]).Text = DtLang.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "ToolStripButton":
                            // For tool strip items, ColName names the ToolStrip and ControlName
                            // the item inside it. ControlText plus "01" is the resource name of
                            // the new image, for example "Save" gives "Save01". A missing resource
                            // makes GetObject return null, which clears the image.
                            ctrl = frm.Controls.Find(DtLang.Rows[i]["ColName"].ToString().Trim(), true);
                            if (ctrl.Length > 0)
                            {
                                ToolStripItem[] items = ((ToolStrip)ctrl[0]).Items.Find(DtLang.Rows[i]["ControlName"].ToString().Trim(), true);
                                if (items.Length > 0)
                                {
                                    items[0].Image = (System.Drawing.Image)TortaVo.Properties.Resources.ResourceManager.GetObject(DtLang.Rows[i]["ControlText"].ToString().Trim() + "01");
                                }
                            }
                            break;
                        case "RadioButton":
                            ctrl = frm.Controls.Find(DtLang.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (ctrl.Length > 0)
                            {
                                ((RadioButton)ctrl[0]).Text = DtLang.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "GroupBox":
                            ctrl = frm.Controls.Find(DtLang.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (ctrl.Length > 0)
                            {
                                ((GroupBox)ctrl[0]).Text = DtLang.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "TabPage":
                            ctrl = frm.Controls.Find(DtLang.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (ctrl.Length > 0)
                            {
                                ((TabPage)ctrl[0]).Text = DtLang.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "CheckBox":
                            ctrl = frm.Controls.Find(DtLang.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (ctrl.Length > 0)
                            {
                                ((CheckBox)ctrl[0]).Text = DtLang.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "DataGridView":
                            #region DataGridView
                            // Collects every row for this grid, ordered by Indexs, and rebuilds
                            // the grid's columns from scratch. Each row supplies one column.
                            DataView dv = new DataView(DtLang);
                            dv.RowFilter = "ControlType='DataGridView' AND ControlName='" + DtLang.Rows[i]["ControlName"] + "'";
                            dv.Sort = "Indexs";
                            if (dv.Count > 0)
                            {
                                ctrl = frm.Controls.Find(dv[0]["ControlName"].ToString().Trim(), true);
                                if (ctrl.Length > 0)
                                {
                                    ((DataGridView)ctrl[0]).Columns.Clear();
                                    
                                    //加入列
                                    for (int j = 0; j < dv.Count; j++)
                                    {
                                        DataGridViewColumn col;
                                        // ColType codes: 1 button, 2 check box, 3 combo box, 4
                                        // image, 5 link, anything else a text box.
                                        if (dv[j]["ColType"].ToString().Trim() == "1")
                                        {
                                          col=  new DataGridViewButtonColumn();
                                        }
                                        else if (dv[j]["ColType"].ToString().Trim() == "2")
                                        {
                                          col = new DataGridViewCheckBoxColumn();
                                        }
                                        else if (dv[j]["ColType"].ToString().Trim() == "3")
                                        {
                                          col = new DataGridViewComboBoxColumn();                                        
                                        }
                                        else if (dv[j]["ColType"].ToString().Trim() == "4")
                                        {
                                          col = new DataGridViewImageColumn();                                        
                                        }
                                        else if (dv[j]["ColType"].ToString().Trim() == "5")
                                        {
                                          col = new DataGridViewLinkColumn();                                        
                                        }
                                        else
                                        {
                                          col = new DataGridViewTextBoxColumn();                                        
                                        }
                                        col.HeaderText = dv[j]["ControlText"].ToString().Trim();
                                        // Name and DataPropertyName both come from ColName, so a
                                        // bound DataTable fills the column whose name matches a
                                        // field.
                                        col.Name = dv[j]["ColName"].ToString().Trim();
                                        col.DataPropertyName = dv[j]["ColName"].ToString().Trim();

                                        // A width of 0 hides the column instead of sizing it. A
                                        // blank or non-numeric Widths throws FormatException.
                                        if (Convert.ToInt32(dv[j]["Widths"].ToString()) == 0)
                                        {
                                            col.Visible = false;
                                        }
                                        else
                                        {
                                            col.Width = Convert.ToInt32(dv[j]["Widths"].ToString());
                                        }

                                        // Alignment is chosen from the ControlText value: 0 left,
                                        // 1 right, 2 center. Any other value keeps the default
                                        // alignment.
                                        if (dv[j]["ControlText"].ToString().Trim() == "0")
                                        {
                                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                        }
                                        else if (dv[j]["ControlText"].ToString().Trim() == "1")
                                        {
                                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                        }
                                        else if (dv[j]["ControlText"].ToString().Trim() == "2")
                                        {
                                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        }
                                     
                                        // Every generated column is read-only.
                                        col.ReadOnly = true;
                                        ((DataGridView)ctrl[0]).Columns.Add(col);

                                    }
                                    // A trailing blank column set to Fill takes up the width the
                                    // listed columns leave unused.
                                    DataGridViewColumn col1;
                                    col1 = new DataGridViewTextBoxColumn();
                                    col1.Name = "colAuto";
                                    col1.HeaderText = "";
                                    col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                    col1.ReadOnly = true;
                                    ((DataGridView)ctrl[0]).Columns.Add(col1);

                                    // Jumps past the other rows of this grid so it is built only
                                    // once. For rows at i=4..7, dv.Count is 4, i becomes 7, and
                                    // the loop's i++ moves to 8. The jump happens only when the
                                    // grid was found; otherwise each of its rows repeats the
                                    // lookup.
                                    i = (i + dv.Count - 1);
                                }
                            }
                            break;
                            #endregion
                        default:
                            break;
                    }
                }
            }
            catch (Exception exp) 
            {
                throw exp;
            }
        }

        #endregion

        #region 信息提示
        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetMessageInfo(int id)
        {
            // id is an int, so it is inserted as a bare number with no quoting.
            strCom = "SELECT Message FROM TBMessageBox WHERE ID="+id.ToString();
            return SqlHelper.ExecuteScalar(CommandType.Text, strCom).ToString();
        }
        #endregion

        #region 判断是否是数字
        //判断是否是数字,只包含0-9和小数点。
        public Boolean IsNnumeric(string str)
        {
            // Whitespace-only input is rejected here. A null string throws NullReferenceException
            // at Trim.
            if (str.Trim().Length == 0)
            {
                return false;
            }
            //判断第一个是不是'-'符号
            if (str.Substring(0, 1)=="-")
            {
                str = str.Substring(1);
            }
            //判断有几个小数点
            int j = 0;
            // Counts dots over the whole string; two or more reject it, so "1.2.3" is false.
            for (int i = 0; i < str.Length; i++)
            {
                if (str.Substring(i, 1) == ".")
                {
                    j = j + 1;
                }
            }
            if (j > 1)
            {
                return false;
            }
            
            char[] b =new char[str.Trim().Length];
            b = str.ToCharArray();
            // Empty only when the input was a lone "-".
            if (b.Length == 0)
            {
                return false;
            }
            // Every remaining character must be 0-9 or a dot. Spaces are not trimmed here, so "
            // 12" is false. "-12.5" and "12." are true, and so is a lone ".". Exponents and a
            // leading '+' fail.
            for (int i = 0; i < b.Length; i++)
            {
                if ((b[i] < '0' || b[i] > '9'))
                {
                    if (b[i] != '.')
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 设置时间
        /// <summary>
        /// 设置时间
        /// </summary>
        private struct SYSTEMTIME
        {
            /// <summary>
            /// Eight 16-bit fields in the Win32 SYSTEMTIME order: year, month, day of week, day,
            /// hour, minute, second, milliseconds. The default sequential layout lets the struct be
            /// passed by ref to SetLocalTime.
            /// </summary>
            public short       year;  
            public short      month; 
            public short      dayOfWeek;
            public short       day;  
            public short      hour; 
            public short      minute; 
            public short      second; 
            public short    milliseconds; 
        }
        /// <summary>
        /// Win32 SetLocalTime takes the time as local time and returns true on success.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);
        /// <summary>
        /// 设置时间
        /// </summary>
        public void SetLocalTime()
        {

            SYSTEMTIME time;
            // The machine's current time is the fallback; with no database row, the clock is
            // written back with its own value.
            DateTime dt = DateTime.Now;
            try
            {
                // SQLite's datetime(CURRENT_TIMESTAMP,'localtime') yields text like "yyyy-MM-dd
                // HH:mm:ss". The query returns one row per TBProgram row and only the first is
                // read, so an empty TBProgram leaves the fallback in place.
                string strCom = "SELECT  datetime(CURRENT_TIMESTAMP,'localtime') dt FROM TBProgram ";
                using (DataTable dtt = SqlHelper.ExecuteTables(CommandType.Text, strCom))
                {
                    if (dtt.Rows.Count > 0)
                    {
                        // The text has no fractional seconds, so milliseconds end up 0 whenever
                        // the database value is used.
                        dt = Convert.ToDateTime(dtt.Rows[0][0].ToString());
                    }
                }

                time.year =(short) dt.Year ;
                
                time.month =(short)dt.Month ;
                
                // DayOfWeek counts from Sunday as 0, the same numbering SYSTEMTIME uses.
                time.dayOfWeek =(short)dt.DayOfWeek ;
                
                time.day =(short) dt.Day ;
                
                time.hour =(short) dt.Hour ;
                
                time.minute =(short) dt.Minute ;
                
                time.second =(short) dt.Second ;
                
                time.milliseconds = (short)dt.Millisecond;

                SetLocalTime(ref time);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获取时间
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerTime()
        {
            // Returns the local clock if the query yields no row.
            DateTime T = DateTime.Now;
            try
            {

                // The same query as SetLocalTime: the first TBProgram row gives the database's
                // local time as text.
                string strCom = "SELECT  datetime(CURRENT_TIMESTAMP,'localtime') dt FROM TBProgram ";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dt.Rows.Count > 0)
                {
                    T = Convert.ToDateTime(dt.Rows[0][0].ToString());

                }

                return T;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 添加客人结账表
        /// <summary>
        /// 添加客人结账表
        /// </summary>
        /// <returns></returns>
        public string GetInserTBCheckInQuery()
        {
            // Returns only the SQL text. The caller must supply one parameter for each of the 45
            // @-names, and the column list and VALUES list are paired by position, so a new column
            // needs an entry at the same place in both.
            strCom = "INSERT INTO TBCheckIn (";
            strCom += "InputID,";
            strCom += "CheckInFlag,";
            strCom += "TableID,";
            strCom += "GuestCount,";
            strCom += "GuestName,";
            strCom += "StrTime,";
            strCom += "StrWorkTime,";
            strCom += "StrUserID,";
            strCom += "StrPlaceID,";
            strCom += "StrCounterID,";
            strCom += "StrOrderID,";
            strCom += "GroupID,";
            strCom += "ConsumPrice,";
            strCom += "BaseConsume,";
            strCom += "Service,";
            strCom += "Rate,";
            strCom += "SumShould,";
            strCom += "CardDisCount,";
            strCom += "DisCountType,";
            strCom += "DisCountCard,";
            strCom += "PointCard,";
            strCom += "PointNum,";
            strCom += "SuiyiDisCount,";
            strCom += "DJDisCount,";
            strCom += "ReceivedCard,";
            strCom += "MenberID,";
            strCom += "CardID,";
            strCom += "ReceivedTicket,";
            strCom += "ReceivedIC,";
            strCom += "ICCardNO,";
            strCom += "ReceivedCredit,";
            strCom += "CompanyID,";
            strCom += "IsSettle,";
            strCom += "SettleType,";
            strCom += "ReceivedCash,";
            strCom += "SumCost,";
            strCom += "MPrice,";
            strCom += "Memos,";
            strCom += "EndTime,";
            strCom += "EndWorkTime,";
            strCom += "EndUserID,";
            strCom += "EndPlaceID,";
            strCom += "EndCounterID,";
            strCom += "EndOrderID,";
            strCom += "Invoice)";
            // No spaces are needed around VALUES because the parentheses on either side separate
            // the tokens.
            strCom += "VALUES";
            strCom += "(@InputID,";
            strCom += "@CheckInFlag,";
            strCom += "@TableID,";
            strCom += "@GuestCount,";
            strCom += "@GuestName,";
            strCom += "@StrTime,";
            strCom += "@StrWorkTime,";
            strCom += "@StrUserID,";
            strCom += "@StrPlaceID,";
            strCom += "@StrCounterID,";
            strCom += "@StrOrderID,";
            strCom += "@GroupID,";
            strCom += "@ConsumPrice,";
            strCom += "@BaseConsume,";
            strCom += "@Service,";
            strCom += "@Rate,";
            strCom += "@SumShould,";
            strCom += "@CardDisCount,";
            strCom += "@DisCountType,";
            strCom += "@DisCountCard,";
            strCom += "@PointCard,";
            strCom += "@PointNum,";
            strCom += "@SuiyiDisCount,";
            strCom += "@DJDisCount,";
            strCom += "@ReceivedCard,";
            strCom += "@MenberID,";
            strCom += "@CardID,";
            strCom += "@ReceivedTicket,";
            strCom += "@ReceivedIC,";
            strCom += "@ICCardNO,";
            strCom += "@ReceivedCredit,";
            strCom += "@CompanyID,";
            strCom += "@IsSettle,";
            strCom += "@SettleType,";
            strCom += "@ReceivedCash,";
            strCom += "@SumCost,";
            strCom += "@MPrice,";
            strCom += "@Memos,";
            strCom += "@EndTime,";
            strCom += "@EndWorkTime,";
            strCom += "@EndUserID,";
            strCom += "@EndPlaceID,";
            strCom += "@EndCounterID,";
            strCom += "@EndOrderID,";
            strCom += "@Invoice)";

            return strCom;
        }
        #endregion

        #region 修改客人结账表
        /// <summary>
        /// 修改客人结账表
        /// </summary>
        /// <returns></returns>
        public string GetUpdateTBCheckInQuery()
        {
            // Rewrites 32 money, discount, payment and closing columns of the row found by
            // @InputID. CheckInFlag, TableID, GuestCount, GuestName, the Str* columns, GroupID and
            // Rate keep their inserted values.
            strCom = "UPDATE TBCheckIn SET ";
            strCom += "ConsumPrice=@ConsumPrice,";
            strCom += "BaseConsume=@BaseConsume,";
            strCom += "Service=@Service,";
            strCom += "SumShould=@SumShould,";
            strCom += "CardDisCount=@CardDisCount,";
            strCom += "DisCountType=@DisCountType,";
            strCom += "DisCountCard=@DisCountCard,";
            strCom += "PointCard=@PointCard,";
            strCom += "PointNum=@PointNum,";
            strCom += "SuiyiDisCount=@SuiyiDisCount,";
            strCom += "DJDisCount=@DJDisCount,";
            strCom += "ReceivedCard=@ReceivedCard,";
            strCom += "MenberID=@MenberID,";
            strCom += "CardID=@CardID,";
            strCom += "ReceivedTicket=@ReceivedTicket,";
            strCom += "ReceivedIC=@ReceivedIC,";
            strCom += "ICCardNO=@ICCardNO,";
            strCom += "ReceivedCredit=@ReceivedCredit,";
            strCom += "CompanyID=@CompanyID,";
            strCom += "IsSettle=@IsSettle,";
            strCom += "SettleType=@SettleType,";
            strCom += "ReceivedCash=@ReceivedCash,";
            strCom += "SumCost=@SumCost,";
            strCom += "MPrice=@MPrice,";
            strCom += "Memos=@Memos,";
            strCom += "EndTime=@EndTime,";
            strCom += "EndWorkTime=@EndWorkTime,";
            strCom += "EndUserID=@EndUserID,";
            strCom += "EndPlaceID=@EndPlaceID,";
            strCom += "EndCounterID=@EndCounterID,";
            strCom += "EndOrderID=@EndOrderID,";
            strCom += "Invoice=@Invoice";
            // The leading space is required because the SET list ends without a separator.
            strCom += " WHERE ";
            strCom += "InputID=@InputID";

            return strCom;
        }
        #endregion

        #region  添加点菜表(TBEndConsumList )
        /// <summary>
        /// 添加点菜表(TBEndConsumList )
        /// </summary>
        /// <returns></returns>
        public string GetInsertTBEndConsumList()
        {
            // Same layout as the TBConsumList insert, but with ZPrice and SettleType added and
            // States left out: 22 columns, each with a matching @-parameter.
            strCom = "INSERT INTO TBEndConsumList ";
            strCom += "(InputID,";
            strCom += "OrderNo,";
            strCom += "MenuID,";
            strCom += "SPrice,";
            strCom += "ZPrice,";
            strCom += "CPrice,";
            strCom += "MPrice,";
            strCom += "Rate,";
            strCom += "BuyTime,";
            strCom += "BuyFlag,";
            strCom += "TargetID,";
            strCom += "BuyType,";
            strCom += "Counts,";
            strCom += "CountFlag,";
            strCom += "InUser,";
            strCom += "TerminalID,";
            strCom += "Memos,";
            strCom += "PlaceID,";
            strCom += "MenuType,";
            strCom += "UnitID,";
            strCom += "ClassID,";
            strCom += "SettleType)";
            strCom += "VALUES";
            strCom += "(@InputID,";
            strCom += "@OrderNo,";
            strCom += "@MenuID,";
            strCom += "@SPrice,";
            strCom += "@ZPrice,";
            strCom += "@CPrice,";
            strCom += "@MPrice,";
            strCom += "@Rate,";
            strCom += "@BuyTime,";
            strCom += "@BuyFlag,";
            strCom += "@TargetID,";
            strCom += "@BuyType,";
            strCom += "@Counts,";
            strCom += "@CountFlag,";
            strCom += "@InUser,";
            strCom += "@TerminalID,";
            strCom += "@Memos,";
            strCom += "@PlaceID,";
            strCom += "@MenuType,";
            strCom += "@UnitID,";
            strCom += "@ClassID,";
            strCom += "@SettleType)";
            return strCom;
        }
        #endregion

        #region 添加点菜表(TBConsumList )
        /// <summary>
        /// 添加点菜表(TBConsumList )
        /// </summary>
        /// <returns></returns>
        public string GetInsertTBConsumList()
        {
            // 21 columns, including States, each paired by position with an @-parameter of the
            // same name.
            strCom = "INSERT INTO TBConsumList ";
            strCom += "(InputID,";
            strCom += "OrderNo,";
            strCom += "MenuID,";
            strCom += "SPrice,";
            strCom += "CPrice,";
            strCom += "MPrice,";
            strCom += "Rate,";
            strCom += "BuyTime,";
            strCom += "BuyFlag,";
            strCom += "TargetID,";
            strCom += "BuyType,";
            strCom += "Counts,";
            strCom += "CountFlag,";
            strCom += "States,";
            strCom += "InUser,";
            strCom += "TerminalID,";
            strCom += "Memos,";
            strCom += "PlaceID,";
            strCom += "MenuType,";
            strCom += "UnitID,";
            strCom += "ClassID)";
            strCom += "VALUES";
            strCom += "(@InputID,";
            strCom += "@OrderNo,";
            strCom += "@MenuID,";
            strCom += "@SPrice,";
            strCom += "@CPrice,";
            strCom += "@MPrice,";
            strCom += "@Rate,";
            strCom += "@BuyTime,";
            strCom += "@BuyFlag,";
            strCom += "@TargetID,";
            strCom += "@BuyType,";
            strCom += "@Counts,";
            strCom += "@CountFlag,";
            strCom += "@States,";
            strCom += "@InUser,";
            strCom += "@TerminalID,";
            strCom += "@Memos,";
            strCom += "@PlaceID,";
            strCom += "@MenuType,";
            strCom += "@UnitID,";
            strCom += "@ClassID)";
            return strCom;
        }
        #endregion

        #region 获取最大的点菜序号
        /// <summary>
        /// 获取最大的点菜序号
        /// </summary>
        /// <param name="inputID"></param>
        /// <returns></returns>
        public int GetMaxOrderNum(String inputID)
        {
            // A single quote in inputID is doubled before it is embedded, and null is treated as
            // an empty string.
            strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + (inputID ?? "").Replace("'", "''") + "'";
            Object obJ = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
            // MAX over no rows gives NULL, so an InputID with no dishes yet returns 0. OrderNo
            // values 1, 2 and 5 return 5.
            if (obJ is DBNull)
            {
                return 0;
            }
            else
            { 
               return Convert.ToInt32(obJ);
            }
            
        }
        #endregion

        #region 获取菜品价格
        /// <summary>
        /// 获取菜品价格
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public decimal GetMenuPrice(String menuID)
        {
            // Reads the SPrice column; the key is quoted and escaped the same way as in
            // GetMaxOrderNum.
            strCom = "SELECT Sprice FROM TBMenuList WHERE MenuID='" + (menuID ?? "").Replace("'", "''") + "'";
            Object obJ = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
            // A NULL price comes back as DBNull and is reported as 0.
            if (obJ is DBNull)
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(obJ);
            }

        }
        #endregion
    }
}
