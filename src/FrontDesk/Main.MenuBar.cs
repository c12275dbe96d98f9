/*
 * Runs the point-of-sale main window. Caller-ID and key-press callbacks from the telephony module
 * are registered as delegates, and a caller-ID event opens a take-away order form on the UI
 * thread. A subclassed window procedure answers a private window message from a peer window, and
 * passes every message on to the original procedure. The menu bar is built in two steps:
 * SetMainMenuInfo filters the program list by the user's power codes into tbPowerMenu, then
 * SetMenuInfo turns those six-character tier codes into a three-level menu whose items open forms
 * by type name. Clearing a settled table copies its consumption lines into TBEndConsumList,
 * deletes them, and resets the table row.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Timers;
using System.Net;
using System.Collections.Specialized;
using System.Reflection;
using System.Diagnostics;

using Chart_Library.Protocol;

using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replacement window procedure installed by Hook. The first WMA_InterPro message only
        /// records its lParam as the peer handle ToHandle. Later ones are answered by posting the
        /// same message and lParam back to that peer. Every call ends by forwarding to the
        /// procedure that Hook saved in GWL_USERDATA.
        /// </summary>
        private IntPtr WindowProc(IntPtr hw, int uMsg, IntPtr wParam, IntPtr lParam)
		{
			try
			{
                IntPtr lpPrevWndFunc;
                // Only the private message gets special handling; all other messages fall straight
                // through to the saved procedure.
                if (uMsg == WMA_InterPro)
				{			// 0x0500 is	WM_USER, see winuser.h		
					// A zero ToHandle means no peer is known yet, so the first message is used as
					// a handshake and no reply is posted.
					if(ToHandle == IntPtr.Zero)
					{
						ToHandle = lParam;			// in this program, we don't care what it's happening
					}
					else
					{
                        IntPtr hrest;
						string path;
						// lParam 10 runs the login check against DL.TXT and lParam 11 runs the
						// data download into the TXT folder. Any other value calls StartIntepath
						// on the same folder; each branch replies with the lParam it received.
						if(lParam == (IntPtr)10 ||  lParam == (IntPtr)11)
						{
							if(lParam == (IntPtr)10)
							{
                                path = Application.StartupPath+"\\TXT\\DL.TXT";
								// The reply for request 10 is posted only when CheckLogin returns
								// true, so the peer gets no answer for a failed check.
								if(pos.CheckLogin(path) == true)
								{
									hrest=PostMessage(ToHandle,WMA_InterPro,IntPtr.Zero, lParam);
								}
							}
							if(lParam == (IntPtr)11)
							{
                                path = Application.StartupPath + "\\TXT\\";
								// For request 11 a reply is posted after the download whatever its
								// result, and a second identical one follows when DataDown returns
								// true.
								if(pos.DataDown(path) == true)
								{
									hrest=PostMessage(ToHandle,WMA_InterPro,IntPtr.Zero, lParam);
								}
								hrest=PostMessage(ToHandle,WMA_InterPro,IntPtr.Zero, lParam);
							}				
						}
						else
						{
                            // Paths are built from Application.StartupPath, so the TXT folder is
                            // found next to the executable and not in the current directory.
                            path = Application.StartupPath + "\\TXT\\";
                            pos.StartIntepath(path,(IntPtr)1);
							hrest=PostMessage(ToHandle,WMA_InterPro,IntPtr.Zero, lParam);
						}
					}
				}
				// Hook stored the previous window procedure in GWL_USERDATA; reading it back here
				// lets the original handling run after the custom part.
				lpPrevWndFunc = GetWindowLong(hw,GWL_USERDATA);
				return CallWindowProc(lpPrevWndFunc,hw,uMsg,wParam,lParam);
			}
			catch(Exception)
			{
				// If anything above throws, zero is returned and the previous procedure is not
				// called for that message.
				return IntPtr.Zero;
			}
        }

        /// <summary>
        /// Subclasses the window hWnd so that WindowProc sees its messages first, and returns the
        /// previous procedure, or zero if setting it failed before a value came back.
        /// </summary>
        private IntPtr Hook(IntPtr hWnd)
        {
            IntPtr pPrevWndFunc = IntPtr.Zero;
            try
            {
                // The delegate is kept in the field wpr so it stays alive for as long as native
                // code may call it; a local delegate could be collected while the hook is still
                // installed.
                wpr = new NewWndProc(WindowProc);
                // Index -4 is the window-procedure slot of SetWindowLong; the call returns the
                // procedure it replaced.
                pPrevWndFunc = SetWindowLong(hWnd, -4, wpr);
                // The replaced procedure is parked in the window's user data, which is where
                // WindowProc reads it back to chain the call.
                SetWindowLong(hWnd, GWL_USERDATA, pPrevWndFunc);
                return pPrevWndFunc;
            }
            catch (Exception)
            {
                return pPrevWndFunc;
            }
        }

        #region CId operation Functions

        // 首先，捕获硬件执行的结果，并输出结果
        private void GetKeyPress(string key, string devid)
        {
            // Key-press callback: it only records the device id and the key in CIDinfo, and other
            // code reads that text from there.
            CIDinfo = "线路" + devid + " : " + key;
        }

        // EventHanding. when someone call, the hardware module CID wii read number of the phone.
        // and in the procudure, the application will finish by the CALLBACK function.
        public int GetCID(String TeleNo, string time,string DevID)
        {
            // The flag is forced to 1 on every call, so the UI-thread branch below always finds it
            // set and opens a form for each incoming number.
            if (state != 1)
            {
                this.state = 1;
            }

            // The telephony module may call in on a worker thread. Invoke re-enters this same
            // method on the UI thread, where the form is created, and blocks until it returns.
            if (InvokeRequired)
            {
                DelegateFunction d = new DelegateFunction(GetCID);
                this.Invoke(d, new object[] { TeleNo, time, DevID });
            }
            else
            {
                // Resetting state to 0 before the form opens means a re-entry through Invoke must
                // set it to 1 again before it can open another form.
                if (state == 1)
                {
                    state = 0;
                    frmTakeAway = new TakeAway(TeleNo);
                    // Hot keys with ids 200 to 600 are released from the main window while the
                    // take-away form is open, so those keys are free for it.
                    HotKey.UnregisterHotKey(this.Handle, 200);
                    HotKey.UnregisterHotKey(this.Handle, 300);
                    HotKey.UnregisterHotKey(this.Handle, 400);
                    HotKey.UnregisterHotKey(this.Handle, 500);
                    HotKey.UnregisterHotKey(this.Handle, 600);

                    frmTakeAway.Show();
                }
            }

            // The module always gets 0 back, whichever thread handled the call.
            return 0;
        }

        // start get CID and DTMF
        private void beginGetCID()
        {
            // The delegates are held in the fields myOnKeyPress and myTelReadNo so the native
            // module can keep calling them. Only the key-press registration is guarded; an
            // exception while registering the caller-ID callback propagates to the caller.
            try
            {
                myOnKeyPress = new declareJD.JDOnKeyPress(GetKeyPress);
                declareJD.dllOnKeyPress(myOnKeyPress);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            myTelReadNo = new declareJD.funcTelReadNo(GetCID);
            declareJD.dllSetReadNo(myTelReadNo);
        }
        #endregion

        /// <summary>
        /// Clears the selected table once its bill is settled. Settled consumption lines are
        /// archived into TBEndConsumList and deleted from TBConsumList, and the table row goes back
        /// to state 1 with zero amounts. With no selection, an unlocked table, or a table type
        /// other than "2", it returns without change.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string[] strs;
            string tableID = "";
            // Index 2 of cmbType1 is list view mode, where the table comes from lvTable; in other
            // modes it is the button last stored in selectButton within lpTable.
            if (cmbType1.SelectedIndex == 2)
            {
                if (lvTable.SelectedItems.Count == 0)
                {
                    return;
                }
                strs = lvTable.SelectedItems[0].Tag.ToString().Split(','); //1---tableid名称 2[0].tableid简码 2[1]餐台编号 
                tableID = lvTable.SelectedItems[0].Name;
            }
            else
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                strs = selectButton.Tag.ToString().Split(','); //1---tableid名称 2[0].tableid简码 2[1]餐台编号 
                tableID = selectButton.Name;
            }
            // strs[5] is the lock flag and strs[1] the table state, so the Tag must hold at least
            // six comma-separated fields or indexing throws here.
            if (strs[5] == "0")//0--没锁定 其它--已锁定
            {
                return;
            }
             // Only a table whose Tag state field is "2" is cleared.
             if (strs[1].Trim() == "2")
            {
                // When ISDIRECTLY is not "0", a table with any check-in still at IsSettle=0 is
                // refused. With "0" this check is skipped and the archived lines are marked
                // SettleType 4 instead of 5.
                if (TortaVo.Common.Function.ParamInfo.ISDIRECTLY == "0")
                {
                }
                else
                {
                    // Quotes in the table id are doubled so the id stays a single string literal.
                    strCom = "SELECT COUNT(*) FROM TBCheckIn "
                     + " WHERE TableID='" + tableID.Replace("'", "''") + "' AND IsSettle=0";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strCom)) > 0)
                    {
                        MessageBox.Show("因此餐台存在未结帐的点单信息，不能进行清台！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                //从今日菜品明细中导入息市表小计菜品
                strCom = "SELECT InputID FROM TBCheckIn WHERE TableID='" + tableID.Replace("'", "''") + "' AND IsSettle=2";
                // Check-ins at IsSettle=2 are the settled ones still waiting to be archived; with
                // none, only the table row is reset.
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strCom); //查找已结帐流水帐
                if (dt.Rows.Count > 0)
                {
                    strCom = "SELECT * FROM TBConsumList WHERE ";
                    string strCom1 = "DELETE FROM TBConsumList WHERE ";
                    // One pass builds both the SELECT and the DELETE as OR chains over the same
                    // InputIDs. Lines an earlier failed run already archived are removed first, and
                    // each check-in is set to IsSettle=1 after the delete, so a later run does not
                    // pick it up again.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        strCom = strCom + " InputID='" + dt.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                        strCom1 = strCom1 + " InputID='" + dt.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, "DELETE FROM TBEndConsumList WHERE InputID=@InputID", new SQLiteParameter("@InputID", dt.Rows[i]["InputID"].ToString()));
                    }
                    // Each term ends in " OR ", so cutting three characters leaves one trailing
                    // space; for ids A and B the text becomes "... InputID='A' OR  InputID='B' ".
                    strCom = strCom.Substring(0, strCom.Length - 3);
                    strCom1 = strCom1.Substring(0, strCom1.Length - 3);
                    DataTable dtConsum = SqlHelper.ExecuteTables(CommandType.Text, strCom); //获取消费明细 // 2012.5.12 添加PlaceID MenuType UnitID ClassID 
                    strCom = "SELECT MenuID,SPrice FROM TBMenuList";
                    DataTable dtMenuList = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                    // Each consumption line becomes one insert whose 22 named parameters match the
                    // names in GetInsertTBEndConsumList.
                    for (int i = 0; i < dtConsum.Rows.Count; i++)
                    {
                        SQLiteParameter[] SQLiteParameters = new SQLiteParameter[22];
                        SQLiteParameters[0] = new SQLiteParameter("@InputID", dtConsum.Rows[i]["InputID"].ToString());
                        SQLiteParameters[1] = new SQLiteParameter("@OrderNo", dtConsum.Rows[i]["OrderNo"].ToString());
                        SQLiteParameters[2] = new SQLiteParameter("@MenuID", dtConsum.Rows[i]["MenuID"].ToString());
                        // SPrice comes from the current menu list when the MenuID is found there,
                        // otherwise from the line itself. ZPrice always keeps the price stored on
                        // the line, so the archive holds both.
                        DataRow[] menuRows = dtMenuList.Select("MenuID=" + dtConsum.Rows[i]["MenuID"].ToString());
                        if (menuRows.Length > 0)
                        {
                            SQLiteParameters[3] = new SQLiteParameter("@SPrice", menuRows[0]["SPrice"].ToString());		//销售价
                        }
                        else
                        {
                            SQLiteParameters[3] = new SQLiteParameter("@SPrice", dtConsum.Rows[i]["SPrice"].ToString());
                        }
                        SQLiteParameters[4] = new SQLiteParameter("@ZPrice", dtConsum.Rows[i]["SPrice"].ToString());
                        SQLiteParameters[5] = new SQLiteParameter("@CPrice", dtConsum.Rows[i]["CPrice"].ToString());
                        SQLiteParameters[6] = new SQLiteParameter("@MPrice", dtConsum.Rows[i]["MPrice"].ToString());
                        SQLiteParameters[7] = new SQLiteParameter("@Rate", dtConsum.Rows[i]["Rate"].ToString());
                        // BuyTime is parsed and rewritten as yyyy-MM-dd HH:mm:ss so the archive
                        // gets one text format whatever form the column came back in.
                        SQLiteParameters[8] = new SQLiteParameter("@BuyTime", Convert.ToDateTime(dtConsum.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        SQLiteParameters[9] = new SQLiteParameter("@BuyFlag", dtConsum.Rows[i]["BuyFlag"].ToString());
                        SQLiteParameters[10] = new SQLiteParameter("@TargetID", dtConsum.Rows[i]["TargetID"].ToString());
                        SQLiteParameters[11] = new SQLiteParameter("@BuyType", dtConsum.Rows[i]["BuyType"].ToString());
                        SQLiteParameters[12] = new SQLiteParameter("@Counts", dtConsum.Rows[i]["Counts"].ToString());
                        SQLiteParameters[13] = new SQLiteParameter("@CountFlag", dtConsum.Rows[i]["CountFlag"].ToString());
                        SQLiteParameters[14] = new SQLiteParameter("@InUser", dtConsum.Rows[i]["InUser"].ToString());
                        SQLiteParameters[15] = new SQLiteParameter("@TerminalID", dtConsum.Rows[i]["TerminalID"].ToString());
                        SQLiteParameters[16] = new SQLiteParameter("@Memos", dtConsum.Rows[i]["Memos"].ToString());
                        SQLiteParameters[17] = new SQLiteParameter("@PlaceID", dtConsum.Rows[i]["PlaceID"].ToString());
                        SQLiteParameters[18] = new SQLiteParameter("@MenuType", dtConsum.Rows[i]["MenuType"].ToString());
                        SQLiteParameters[19] = new SQLiteParameter("@UnitID", dtConsum.Rows[i]["UnitID"].ToString());
                        SQLiteParameters[20] = new SQLiteParameter("@ClassID", dtConsum.Rows[i]["ClassID"].ToString());
                        // The settle type records which mode cleared the table: 4 when ISDIRECTLY
                        // is "0", and 5 otherwise.
                        if (TortaVo.Common.Function.ParamInfo.ISDIRECTLY == "0")
                        {
                            SQLiteParameters[21] = new SQLiteParameter("@SettleType", "4");		//4未反结账账
                        }
                        else
                        {
                            SQLiteParameters[21] = new SQLiteParameter("@SettleType", "5");		//5未反结账账及未结账账
                        }
                        // The insert text comes from GetInsertTBEndConsumList, which also
                        // overwrites the strCom field; the delete was built in strCom1, so the
                        // overwrite does not touch it.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBEndConsumList(), SQLiteParameters);
                    }
                    // The delete runs only after every line has been inserted, so lines leave
                    // TBConsumList only once each has been copied.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom1);//删除TBConsumList 已结帐的数据
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        SqlHelper.ExecuteNonQuery(CommandType.Text, "UPDATE TBCheckIn SET IsSettle=1 WHERE InputID='" + dt.Rows[i]["InputID"].ToString().Replace("'", "''") + "'");
                    }
                }

                // The table goes back to state 1 with an empty InputID, zero amount and deposit,
                // and the current time as CheckInTime.
                SQLiteParameter[] CommandParms = new SQLiteParameter[6];
                CommandParms[0] = new SQLiteParameter("@TableID", tableID);
                CommandParms[1] = new SQLiteParameter("@TableState", 1);		//1
                CommandParms[2] = new SQLiteParameter("@InputID", "");
                CommandParms[3] = new SQLiteParameter("@Amount", "0");
                CommandParms[4] = new SQLiteParameter("@CheckInTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                CommandParms[5] = new SQLiteParameter("@Deposit", "0");

                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, CommandParms);
                // GetTableInfo redraws the tables so the cleared state shows.
                GetTableInfo();
            }
            else
            {
                return;
            }
        }

        protected string GetInsertTBEndConsumList()
        {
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
        /// <summary>
        /// The browser control is shown only when the loaded page's trimmed title is exactly
        /// "YBMSW"; any other page hides it.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser1.Document.Title.Trim() != "YBMSW")
            {
                webBrowser1.Visible = false;
            }
            else
            {
                webBrowser1.Visible = true;
            }
        }
        /// <summary>
        /// Fills MainMenu from tbPowerMenu after SetMainMenuInfo rebuilds it. The six-character
        /// MenuTire gives the level: "010000" is top level, "010200" is second level under it, and
        /// "010203" is third level under "010200". Each item is attached to the most recently
        /// created item one level up. Any exception, including those rethrown by SetMainMenuInfo,
        /// ends the build with an error box.
        /// </summary>
        private void SetMenuInfo()
        {

            ToolStripMenuItem Level1MenuItem = new ToolStripMenuItem();
            ToolStripMenuItem Level2MenuItem = new ToolStripMenuItem();
            ToolStripMenuItem Level3MenuItem = new ToolStripMenuItem();

            try
            {
                // tbPowerMenu must be filled first; if either query returns no rows it keeps
                // whatever it held before.
                SetMainMenuInfo();
                int j = 0;
                if (tbPowerMenu.Rows.Count > 0)
                {
                    DataView dvPowerMenu = new DataView(tbPowerMenu);
                    dvPowerMenu.Sort = "MenuTire";
                    // The loop reads dvPowerMenu.Table.Rows, the underlying table, so rows come in
                    // the order SetMainMenuInfo added them, in which each parent comes before its
                    // children.
                    for (int i = 0; i < dvPowerMenu.Table.Rows.Count; i++)
                    {
                        // Characters 2 to 5 all zero mark a top-level item. It gets no Click
                        // handler, so it only opens its drop-down.
                        if (dvPowerMenu.Table.Rows[i]["MenuTire"].ToString().Substring(2, 4) == "0000")
                        {
                            Level1MenuItem = new ToolStripMenuItem();
                            Level1MenuItem.Name = dvPowerMenu.Table.Rows[i]["MenuTire"].ToString().Trim();
                            Level1MenuItem.Text = dvPowerMenu.Table.Rows[i]["MenuTitle" + ParamInfo.LANGUAGE_FLAG].ToString().Trim() + dvPowerMenu.Table.Rows[i]["Keys"].ToString().Trim();
                            Level1MenuItem.Tag = "TortaVo.BackOffice." + dvPowerMenu.Table.Rows[i]["MenuPath"].ToString().Trim(); //--Level form tage is
                            Level1MenuItem.ForeColor = Color.Teal;
                            MainMenu.Items.Add(Level1MenuItem);
                        }
                        else if (dvPowerMenu.Table.Rows[i]["MenuTire"].ToString().Substring(4, 2) == "00")
                        {
                            j = 0;
                            // A '-' as the second character of Keys becomes '&', which Windows
                            // Forms shows as the access-key marker, and puts a separator after
                            // this item. Keys shorter than two characters throw here and end the
                            // build.
                            if (dvPowerMenu.Table.Rows[i]["Keys"].ToString().Trim().Substring(1, 1) == "-")
                            {
                                dvPowerMenu.Table.Rows[i]["Keys"] = dvPowerMenu.Table.Rows[i]["Keys"].ToString().Replace("-", "&");
                                j = 1;
                            }
                            Level2MenuItem = new ToolStripMenuItem();
                            Level2MenuItem.Name = dvPowerMenu.Table.Rows[i]["MenuTire"].ToString().Trim();
                            Level2MenuItem.Text = dvPowerMenu.Table.Rows[i]["MenuTitle" + ParamInfo.LANGUAGE_FLAG].ToString().Trim() + dvPowerMenu.Table.Rows[i]["Keys"].ToString().Trim();
                            Level2MenuItem.Tag = "TortaVo.BackOffice." + dvPowerMenu.Table.Rows[i]["MenuPath"].ToString().Trim(); //--Level form tage is
                            Level2MenuItem.ForeColor = Color.Teal;
                            // The Keys change above was written into tbPowerMenu itself; item Text
                            // reads it back, so the replaced form is what is shown.
                            Level1MenuItem.DropDownItems.Add(Level2MenuItem);
                            if (dvPowerMenu.Table.Rows[i]["MenuPath"].ToString().Trim() != "")
                            {
                                Level2MenuItem.Click += new EventHandler(ShowSubForm);
                            }
                            // The separator goes after the item just added, so it splits this
                            // entry from the next one in the same drop-down.
                            if (j == 1)
                            {
                                Level1MenuItem.DropDownItems.Add("-");
                                j = 0;
                            }
                        }
                        else
                        {
                            // Third-level rows hang under the last second-level item created, so a
                            // third-level row met before any second-level one lands under the
                            // placeholder item made at the start.
                            Level3MenuItem = new ToolStripMenuItem();
                            Level3MenuItem.Name = dvPowerMenu.Table.Rows[i]["MenuTire"].ToString().Trim();
                            Level3MenuItem.Text = dvPowerMenu.Table.Rows[i]["MenuTitle" + ParamInfo.LANGUAGE_FLAG].ToString().Trim() + dvPowerMenu.Table.Rows[i]["Keys"].ToString().Trim();
                            Level3MenuItem.Tag = "TortaVo.BackOffice." + dvPowerMenu.Table.Rows[i]["MenuPath"].ToString().Trim(); //--Level form tage is
                            Level3MenuItem.ForeColor = Color.Teal;
                            Level2MenuItem.DropDownItems.Add(Level3MenuItem);
                            if (dvPowerMenu.Table.Rows[i]["MenuPath"].ToString().Trim() != "")
                            {
                                Level3MenuItem.Click += new EventHandler(ShowSubForm);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds tbPowerMenu as the permitted entries of TBProgram, with parents added before
        /// their children. For each power code that exists in TBProgram it first adds the missing
        /// top-level and second-level parents, then the row itself. Both queries are ordered by
        /// MenuTire, so a parent listed in TBUserPower is added before its children and is not
        /// added twice.
        /// </summary>
        private void SetMainMenuInfo()
        {

            try
            {


                SQLiteParameter[] CommandParms = new SQLiteParameter[0];
                // The query text goes through the shared ParamInfo.STR_COM, so its earlier value
                // is overwritten.
                TortaVo.Common.Function.ParamInfo.STR_COM = "SELECT MenuTire, MenuTitle0 , MenuTitle1, MenuPath, Keys FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 ORDER BY MenuTire";
                DataTable dt1 = new DataTable();
                dt1 = SqlHelper.ExecuteTables(CommandType.Text, TortaVo.Common.Function.ParamInfo.STR_COM, CommandParms);
                TortaVo.Common.Function.ParamInfo.STR_COM = "SELECT MenuTire FROM TBUserPower ORDER BY MenuTire";
                DataTable dt2 = new DataTable();
                dt2 = SqlHelper.ExecuteTables(CommandType.Text, TortaVo.Common.Function.ParamInfo.STR_COM, CommandParms);
                // With no programs or no power rows, tbPowerMenu is left as it was.
                if (dt1.Rows.Count > 0 && dt2.Rows.Count > 0)
                {
                    tbPowerMenu = new DataSetInfo.tbMenuDataTable();
                    DataRow dr;
                    DataRow[] drs;
                    // Power codes missing from TBProgram are skipped. A power row itself is always
                    // appended without checking tbPowerMenu, so duplicate power rows give
                    // duplicate items.
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        drs = dt1.Select("MenuTire='" + dt2.Rows[i]["MenuTire"].ToString().Trim() + "'");
                        if (drs.Length > 0)
                        {
                            // A top-level code needs no ancestors; only the row itself is added
                            // below.
                            if (dt2.Rows[i]["MenuTire"].ToString().Substring(2, 4) == "0000")
                            {
                            }
                            else if (dt2.Rows[i]["MenuTire"].ToString().Substring(4, 2) == "00")
                            {
                                // A second-level code such as "010200" makes sure "010000" is
                                // present, copied from TBProgram when it is missing.
                                if (tbPowerMenu.Select("MenuTire='" + dt2.Rows[i]["MenuTire"].ToString().Substring(0, 2) + "0000'").Length == 0)
                                {
                                    DataRow[] drs1;
                                    drs1 = dt1.Select("MenuTire='" + dt2.Rows[i]["MenuTire"].ToString().Substring(0, 2) + "0000'");
                                    if (drs1.Length > 0)
                                    {
                                        dr = tbPowerMenu.NewRow();
                                        // Columns are copied by position 0 to 4, which relies on
                                        // tbMenuDataTable having MenuTire, MenuTitle0, MenuTitle1,
                                        // MenuPath and Keys in the same order as the query.
                                        for (int j = 0; j <= 4; j++)
                                        {
                                            dr[j] = drs1[0][j];
                                        }
                                        tbPowerMenu.Rows.Add(dr);
                                    }
                                }
                            }
                            else
                            {
                                if (tbPowerMenu.Select("MenuTire='" + dt2.Rows[i]["MenuTire"].ToString().Substring(0, 2) + "0000'").Length == 0)
                                {
                                    
                                    DataRow[] drs1;
                                    drs1 = dt1.Select("MenuTire='" + dt2.Rows[i]["MenuTire"].ToString().Substring(0, 2) + "0000'");
                                    if (drs1.Length > 0)
                                    {
                                        dr = tbPowerMenu.NewRow();
                                        for (int j = 0; j <= 4; j++)
                                        {
                                            dr[j] = drs1[0][j];
                                        }
                                        tbPowerMenu.Rows.Add(dr);
                                    }
                                }
                                // A third-level code such as "010203" also makes sure its
                                // second-level parent "010200" is present.
                                if (tbPowerMenu.Select("MenuTire='" + dt2.Rows[i]["MenuTire"].ToString().Substring(0, 4) + "00'").Length == 0)
                                {
                                    DataRow[] drs1;
                                    drs1 = dt1.Select("MenuTire='" + dt2.Rows[i]["MenuTire"].ToString().Substring(0, 4) + "00'");
                                    if (drs1.Length > 0)
                                    {
                                        dr = tbPowerMenu.NewRow();
                                        for (int j = 0; j <= 4; j++)
                                        {
                                            dr[j] = drs1[0][j];
                                        }
                                        tbPowerMenu.Rows.Add(dr);
                                    }
                                }
                            }
                            // The permitted row itself is added after any ancestors, which keeps
                            // the parent-before-child order SetMenuInfo depends on.
                            dr = tbPowerMenu.NewRow();
                            for (int j = 0; j <= 4; j++)
                            {
                                dr[j] = drs[0][j];
                            }
                            tbPowerMenu.Rows.Add(dr);
                        }
                    }
                }
            }
            catch
            {
                // Errors go on to SetMenuInfo, which shows them.
                throw;
            }
        }
        /// <summary>
        /// Click handler for menu items whose Tag holds a full type name, e.g.
        /// "TortaVo.BackOffice.Talretec.MenuInfoM". It closes all MDI children, creates the form,
        /// gives it the item's caption, and shows it modally.
        /// </summary>
        private void ShowSubForm(Object sender, EventArgs e)
        {
            try
            {
                // Children are closed before the Tag check, so even an item with an empty Tag
                // closes them.
                for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
                {
                    MdiChildren[i].Close();
                }
                ToolStripMenuItem mi = (ToolStripMenuItem)sender;
                if (mi.Tag.ToString().Equals(string.Empty))
                {
                    return;
                }
                Form frmDetail;
                // Only the part after the last dot is compared, so any MenuPath ending in
                // "MenuInfoM" takes this branch.
                if (mi.Tag.ToString().Trim().Substring(mi.Tag.ToString().Trim().LastIndexOf(".") + 1) == "MenuInfoM")
                {
                    //菜品的时候先理解菜品点菜界面
                    frmDetail = new TortaVo.BackOffice.Talretec.MenuInfoM();
                    TortaVo.BackOffice.Talretec.MenuInfoM menuInfoM = (TortaVo.BackOffice.Talretec.MenuInfoM)frmDetail;
                    // This form's SendMenuInfo events are passed on to SendMessageToServer.
                    menuInfoM.SendMenuInfo += (Element e1) => { SendMessageToServer(e1); };  //Menu的相关资料发送到server
                }
                else
                {
                    object myobject = null;
                    // Other forms are created by reflection from DRAMEVAN.exe. An unknown name, or
                    // a type without a parameterless constructor or not derived from Form, throws
                    // and is caught below.
                    Assembly asb = Assembly.LoadFrom("DRAMEVAN.exe");
                    Type tp = asb.GetType(mi.Tag.ToString().Trim().Substring(0, mi.Tag.ToString().Trim().Length));
                    myobject = Activator.CreateInstance(tp);
                    frmDetail = (Form)myobject;
                }
                // The last four characters of the item text are dropped, so a four-character Keys
                // suffix leaves only the title: "Menu(&M)" becomes "Menu". Text shorter than four
                // characters throws.
                frmDetail.Text = mi.Text.Substring(0, mi.Text.Length - 4);
                frmDetail.StartPosition = FormStartPosition.CenterScreen;
                // With LANGUAGE_FLAG "1" the form's captions are swapped through GetLanguage
                // before it is shown.
                if (ParamInfo.LANGUAGE_FLAG == "1")
                {
                    GlovalFunction glo = new GlovalFunction();
                    glo.GetLanguage(frmDetail);
                }
                // ShowDialog blocks until the sub-form closes, with the main form as its owner.
                frmDetail.ShowDialog(this);
                frmDetail.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Signs the shop in to the online portal by posting ParamInfo.SHOP_ID as the form field
        /// c_uid, then opens the portal page in the default browser.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebClient wc = new WebClient();
            wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded"); 
            System.Collections.Specialized.NameValueCollection coll = new System.Collections.Specialized.NameValueCollection();
            coll.Add("c_uid", ParamInfo.SHOP_ID); 

            try
            {
                // UploadValues sends the collection form-encoded; the response is only decoded to
                // text.
                byte[] responseData = wc.UploadValues("http://www.shop-portal.example/Shops/Package/systemLogin0/0", "POST", coll); 
                string sss = System.Text.Encoding.UTF8.GetString(responseData); 
                // The browser opens only when the POST did not throw; a failure in either step
                // shows the same connection-failure box.
                Process.Start("http://www.shop-portal.example/Shops/Package/systemLogin/0"); 
            }
            catch(Exception)
            {
                MessageBox.Show("美食网连接失败！");
            }
        }

        /// <summary>
        /// Frees the designer-created components held in components before the base form disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
