/*
 * Drives the point-of-sale main window from startup, through sign-in, to the table display. On
 * load the form hides itself and shows a modal login dialog. The Auth that dialog returns is sent
 * over a TCP client to a configured server, and a timer retries once before giving up if no
 * connection forms. Server replies arrive on the client's event and are marshalled to the UI
 * thread. There they are parsed into Auth or Message objects and routed to login handling or an
 * order window. A successful login fills the operator, area and table views from the local SQLite
 * database, and clicking a table button sets the toolbar and loads that table's bill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Runtime.InteropServices;
using Microsoft.Reporting.WinForms;
using Chart_Library.Net;
using Chart_Library.Net.TCP;
using Chart_Library.Protocol;
using Chart_Library.Organization;
using Chart_Library.Enmu;
using System.Diagnostics;


namespace TortaVo.FrontDesk
{
    public partial class Main : Form
    {        
        /// <summary>
        /// 显示窗体
        /// </summary>
        private const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private const int WM_CLOSE = 0x0010;
        /// <summary>
        /// 重起操作系统
        /// </summary>
        private const int WM_SHUTDOWN = 0x0011;

        private const int GWL_WNDPROC = -4;     // 窗口函数替换：替换WndProc
        private const int GWL_USERDATA = -21;

        private const int WMA_InterPro = 0X500; // 通信消息
        
        /// <summary>
        /// The constructor's POS branch sets this to IntPtr.Zero, and lHwndA there receives this
        /// form's window handle, which is also passed to the launched helper program.
        /// </summary>
        private IntPtr ToHandle;
        private IntPtr lHwndA;
        /// <summary>
        /// The last table button clicked, kept so that a second click within 500 ms can open that
        /// table by its name.
        /// </summary>
        private Button selectButton;
        public string CIDinfo="";

        private static declareJD.JDOnKeyPress myOnKeyPress;
        private static declareJD.funcTelReadNo myTelReadNo;

        TakeAway frmTakeAway;

        private Panel pnlFoot;
        private Label lbGP;
        private MenuStrip MainMenu;
        private ToolStrip toolStrip1;
        private ToolStripButton btnCheckIn;
        private ToolStripButton btnAdd;
        private ToolStripButton btnCheckOut;
        private ToolStripButton btnOut;
        private ToolStripButton btnBooking;
        private ToolStripButton btnTable;
        private ToolStripButton btnSum;
        private ToolStripButton btnCook;
        private ToolStripButton btnClass;
        private ToolStripButton btnQuery;
        private ToolStripButton btnPWChange;
        private SplitContainer scMain;
        private Button btnTime;
        private Button btnShow;
        private SplitContainer scSub;
        private ToolStrip tsArea;
        private ListView lvTable;
        private ImageList imageList1;
        private Panel pnlShow;
        private Panel pnlHide;
        private Panel panel2;
        private Panel panel4;
        private PictureBox pictureBox2;
        private Panel panel1;
        private Label lbCapion1;
        private Panel panel6;
        private Panel panel5;
        private Label lbCapion3;
        private PictureBox pictureBox4;
        private Panel panel3;
        private Label lbCapion2;
        private PictureBox pictureBox3;
        private DataGridView dgvList;
        private TextBox txtKey1;
        private Label lbKey1;
        private TextBox txtKey2;
        private Label lbKey2;
        private Label txtOpenType;
        private Label lbOpenType;
        private Label txtAmount;
        private Label lbAmount;
        private Label txtCheckInTime;
        private Label lbCheckInTime;
        private Label txtService;
        private Label lbService;
        private Label txtBaseConsume;
        private Label lbBaseConsume;
        private Label txtStop;
        private Label lbStop;
        private Label txtBooking;
        private Label lbBooking;
        private Label txtUnUse;
        private Label lbUnUse;
        private Label txtUse;
        private Label lbUse;
        private Label txtAll;
        private Label lbAll;
        private Label txtAllAmount;
        private Label lbAllAmount;
        private ComboBox cmbState1;
        private Label lbType1;
        private ComboBox cmbType1;
        private Label lbState1;
        private Label label31;
        private Panel pnlUser;
        private Label lbUser1;
        private Label lbUser2;
        private Panel panel8;
        private Panel panel7;
        private Label label32;
        private Label label33;
        private Timer timer1;
        private Label lbType2;
        private ComboBox cmbType2;
        private Label lbState2;
        private ComboBox cmbState2;
        private ImageList imageList2;
        private ColumnHeader col2;
        private ColumnHeader col4;
        private ColumnHeader col5;
        private ColumnHeader col1;
        private ImageList imageList3;
        private DataGridViewTextBoxColumn GoodsName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn BuyFlag;
        private DataGridViewTextBoxColumn BuyTime;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn Memos;
        private Panel pnlTable;
        private Label lbTable;
        private TextBox txtTable;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 顾客结账ToolStripMenuItem;
        private ToolStripMenuItem 顾客开单ToolStripMenuItem;
        private ToolStripMenuItem 增加消费ToolStripMenuItem;
        private ToolStripMenuItem 餐台更换ToolStripMenuItem;
        private ToolStripMenuItem 合并账单ToolStripMenuItem;
        private ToolStripMenuItem 状态设置ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label lbMsg;
        private ToolStripButton btnGuqing;
        private WebBrowser webBrowser1;
        private FlowLayoutPanel lpTable;
        private Timer timerLogin1;
        private LinkLabel linkLabel1;

        [DllImport("shell32.dll ", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, NewWndProc dwNewLong);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "CallWindowProc", CharSet = CharSet.Auto)]
        public static extern IntPtr CallWindowProc(IntPtr wndProc, IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll ", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
        public static extern IntPtr PostMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        private NewWndProc wpr = null;
        protected GlovalFunction gf = new GlovalFunction();
        protected PosInfo pos = new PosInfo();

        private DataSetInfo.tbMenuDataTable tbPowerMenu = new DataSetInfo.tbMenuDataTable();

        private int state = 0;
        /// <summary>
        /// ReadyLogin fills this from the login dialog, and succeedLogin copies it into MyAuth, so
        /// the Auth object the server replies with is not the one stored.
        /// </summary>
        public Auth auth = null;
        #region 窗体初始化
        private bool IsLogined = false;
        private WebLogin frmLogin = null;
        private bool IsReStart = false;
        private TCPClient tcpClient = null;
        /// <summary>
        /// The Auth used for outgoing messages. SendMessageToServer(Element) reads its UserID, so
        /// it must be set (Login does this) before any send.
        /// </summary>
        private Auth MyAuth = null;
        private exUser myUser = null;
        /// <summary>
        /// Counts timerLogin1 ticks since the connection attempt started, and is reset to 0
        /// whenever the timer is stopped.
        /// </summary>
        private int LoginTimeCount = 0;
        /// <summary>
        /// Shared SQL text buffer. Each query step overwrites it before executing, so its value
        /// only holds right after assignment.
        /// </summary>
        private string strCom = "";
        private int strIdx = 0;
        private int stateIdx = 0;
        private TouchInfo touchInfo = new TouchInfo();
        /// <summary>
        /// Time of the previous table-button click. btn1_Click compares the current time against it
        /// to detect a double click.
        /// </summary>
        private DateTime btnClick = DateTime.Now;
        private int refreshTicks = 0;
        private int adTicks = 0;
        private IContainer components = null;
        public Main()
        {
            wpr = null;
            gf = new GlovalFunction();
            pos = new PosInfo();
            state = 0;
            strCom = "";
            strIdx = 0;
            touchInfo = new TouchInfo(); // 触摸屏接口初始化
            refreshTicks = 0;
            components = null;

            // In POS mode the helper program must be running before the form initialises. The
            // process list is scanned for one named WX, and only if none is found is WX.exe
            // started through ShellExecute with this form's handle as its command-line argument.
            if (ParamInfo.ISUSEPOS == "1")
            {
                //打开检测状态应用程序
                lHwndA = this.Handle;
                ToHandle = IntPtr.Zero;
                long temp = 0;
                String pName = "WX";
                // A nonzero sentinel meaning "not found". Any matching process sets it to 0, so
                // this constructor never starts a second instance while one runs.
                Int32 rc = 123456;
                Process[] pp = Process.GetProcesses();
                foreach (Process p in pp)
                {
                    if (pName == p.ProcessName)
                    {
                        rc = 0;
                    }
                }
                if (rc != 0)
                {
                    // Reading this.Handle above forces the window handle to exist before
                    // InitializeComponent, so the helper receives a real handle value as text.
                    temp = ShellExecute(lHwndA, new StringBuilder("Open"), new StringBuilder("WX.exe"), new StringBuilder(lHwndA.ToString().Trim()), new StringBuilder(""), SW_SHOWNORMAL);
                }
                //结束打开检测状态应用程序

                InitializeComponent();
            }
            else
            {
                InitializeComponent();
            }
            // Turns off the WinForms cross-thread access check for every control, so the framework
            // does not stop control calls made from other threads.
            Main.CheckForIllegalCrossThreadCalls = false;
            CIDinfo = "";
        }

        protected override bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Login comes first: the form hides, and the rest of the UI is filled only after the
            // server confirms, through onLogin and then succeedLogin.
            ReadyLogin();
        }

        /// <summary>
        /// 读取操作员信息
        /// </summary>
        private void GetUserInfo()
        {
            try
            {
                // Cleared first so that, if no area belongs to this outlet, no stale area ID
                // remains as the current area.
                btnTime.Tag = "";
                lbUser2.Text = ParamInfo.USER_NAME;
                // Unless LANGUAGE_IMG is 1000, SysImage in every row is rewritten as SYS_IMG plus
                // LANGUAGE_IMG+1, padded to two digits and stored as UTF-8 bytes. For example,
                // LANGUAGE_IMG 5 appends 06.
                if (ParamInfo.LANGUAGE_IMG != "1000")
                {
                    SQLiteParameter[] sp = 
                    {
                        new SQLiteParameter("@SysImage",Encoding.UTF8.GetBytes(ParamInfo.SYS_IMG+Convert.ToInt32(Convert.ToInt32(ParamInfo.LANGUAGE_IMG)+1).ToString("00"))),
                    };
                    strCom = "UPDATE TBSystemConfig SET SysImage=@SysImage";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, sp);
                }
                btnTime.Text = DateTime.Now.ToString("<< yyyy-MM-dd HH:mm:ss <<");
                // LANGUAGE_FLAG is appended to the column name, so AreaName plus the flag selects
                // the language column, while the alias keeps the name AreaName for the code below.
                // Rows arrive in OrderID order, which sets the toolbar order.
                strCom = "SELECT AreaID,AreaName"+ParamInfo.LANGUAGE_FLAG+" AreaName,PlaceID FROM TBTableArea ORDER BY OrderID";
                DataTable tbArea = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                tsArea.Items.Clear();
                int isSelected = 0;
                #region 加载区域信息
                // An area is shown only when its comma-separated PlaceID list contains this
                // outlet's PLACE_ID after trimming. For example, "01, 03" with PLACE_ID "03"
                // matches, but "013" would not, because whole entries are compared.
                for (int i = 0; i < tbArea.Rows.Count; i++)
                {
                    string areaPlace = tbArea.Rows[i]["PlaceID"].ToString();
                    string[] aplist = areaPlace.Split(',');
                    // A local flag that shadows the field m. It becomes 1 once a matching place
                    // entry is found.
                    int m = 0;
                    for (int a = 0; a < aplist.Length; a++)
                    {
                        if (aplist[a].Trim() == ParamInfo.PLACE_ID)
                        {
                            m = 1;
                            break;
                        }
                    }
                    if (m == 1)
                    {
                        ToolStripButton toolImage = new ToolStripButton();
                        toolImage.AutoSize = false;
                        // The first matching area becomes the current one: it gets the highlighted
                        // background, its ID goes into btnTime.Tag and its name into the caption.
                        // Later areas get the plain background.
                        if (isSelected == 0)
                        {
                            toolImage.BackgroundImage = TortaVo.Properties.Resources.btnArea2;
                            btnTime.Tag = tbArea.Rows[i]["AreaID"].ToString();
                            lbCapion1.Text = tbArea.Rows[i]["AreaName"].ToString();
                            isSelected = 1;
                        }
                        else
                        {
                            toolImage.BackgroundImage = TortaVo.Properties.Resources.btnArea1;
                        }
                        toolImage.BackgroundImageLayout = ImageLayout.Stretch;
                        toolImage.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        toolImage.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        toolImage.ForeColor = Color.White;
                        toolImage.ImageTransparentColor = Color.Magenta;
                        toolImage.Margin = new Padding(5, 1, 10, 2);
                        // The AreaID is kept as the button's Name, while Text shows the
                        // language-specific area name.
                        toolImage.Name = tbArea.Rows[i]["AreaID"].ToString();
                        toolImage.Size = new System.Drawing.Size(109, 40);
                        toolImage.Text = tbArea.Rows[i]["AreaName"].ToString();
                        toolImage.Click += new EventHandler(toolImage_Click);
                        tsArea.Items.Add(toolImage);
                    }
                }
                #endregion
                // Resets the four filters to their first entries before the tables are built. The
                // combos must already hold items, or setting index 0 throws.
                cmbState1.SelectedIndex = 0;
                cmbState2.SelectedIndex = 0;
                cmbType1.SelectedIndex = 0;
                cmbType2.SelectedIndex = 0;
                touchInfo.CheckState();
                CreateTableInfo();
                GetTableInfo();
                txtKey1.Focus();
            }
            catch
            {
                throw;
            }
        }

        #endregion

        private void btn1_Click(object sender, EventArgs e)
        {
            // The Tag is a comma-separated record read by position: 0 check-in time, 1 state code,
            // 2 amount, 3 table TypeID, 4 InputID, 5 a flag choosing the toolbar layout. A tag
            // with fewer than six fields makes sp[5] throw.
            string tName = ((Button)sender).Tag.ToString();
            string[] sp;
            char[] ca = { ',' };
            sp = tName.Split(ca);
            selectButton = (Button)sender;
            // With flag 0, state 1 or 3 allows only seating. State 2 allows checkout, adding,
            // totals, cooking and table change, and state 4 disables all of these. Booking stays
            // enabled, and any other state code leaves those buttons unchanged.
            if (sp[5] == "0")
            {
                if (sp[1].Trim() == "1")
                {
                    btnCheckIn.Enabled = true;
                    btnCheckOut.Enabled = false;
                    btnAdd.Enabled = false;
                    btnSum.Enabled = false;
                    btnCook.Enabled = false;
                    btnTable.Enabled = false;
                }
                else if (sp[1].Trim() == "2")
                {
                    btnCheckIn.Enabled = false;
                    btnCheckOut.Enabled = true;
                    btnAdd.Enabled = true;
                    btnSum.Enabled = true;
                    btnCook.Enabled = true;
                    btnTable.Enabled = true;
                }
                else if (sp[1].Trim() == "3")
                {
                    btnCheckIn.Enabled = true;
                    btnCheckOut.Enabled = false;
                    btnAdd.Enabled = false;
                    btnSum.Enabled = false;
                    btnCook.Enabled = false;
                    btnTable.Enabled = false;
                }
                else if (sp[1].Trim() == "4")
                {
                    btnCheckIn.Enabled = false;
                    btnCheckOut.Enabled = false;
                    btnAdd.Enabled = false;
                    btnSum.Enabled = false;
                    btnCook.Enabled = false;
                    btnTable.Enabled = false;
                }
                btnBooking.Enabled = true;
            }
            else
            {
                // With any other flag, seating, checkout, adding, totals and booking are always
                // turned off, and only state 2 turns on cooking and table change.
                if (sp[1].Trim() == "1")
                {
                    btnCook.Enabled = false;
                    btnTable.Enabled = false;
                }
                else if (sp[1].Trim() == "2")
                {
                    btnCook.Enabled = true;
                    btnTable.Enabled = true;
                }
                else if (sp[1].Trim() == "3")
                {
                    btnCook.Enabled = false;
                    btnTable.Enabled = false;
                }
                else if (sp[1].Trim() == "4")
                {
                    btnCook.Enabled = false;
                    btnTable.Enabled = false;
                }
                btnSum.Enabled = false;
                btnBooking.Enabled = false;
                btnAdd.Enabled = false;
                btnCheckIn.Enabled = false;
                btnCheckOut.Enabled = false;
            }
            // The grid is emptied first, so a table without an open bill, or an unknown TypeID,
            // shows no leftover lines.
            dgvList.DataSource = EmptyTable();
            // sp[3] is inserted as a bare number, and OpenType is translated through the OpenType
            // list of TBComboList in the current language.
            strCom = "SELECT BaseConsume,Service,(SELECT ItemText"+ ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='OpenType' AND ItemValue=OpenType) OpenType FROM TBTableType WHERE TypeID=" + sp[3];
            DataTable tbType = SqlHelper.ExecuteTables(CommandType.Text, strCom);
            if (tbType.Rows.Count > 0)
            {
                txtOpenType.Text = tbType.Rows[0]["OpenType"].ToString();
                txtBaseConsume.Text = tbType.Rows[0]["BaseConsume"].ToString();
                txtService.Text = tbType.Rows[0]["Service"].ToString();
                txtCheckInTime.Text = "";
                // The amount shown comes from the tag, not from the query; the key box takes the
                // clicked button's name.
                txtAmount.Text = sp[2];
                txtKey1.Text = ((Button)sender).Name;
                // Only state 2 has a check-in time and bill lines. sp[0] must parse as a date,
                // which is shown as day, hour and minute.
                if (sp[1] == "2")
                {
                    txtCheckInTime.Text = Convert.ToDateTime(sp[0]).ToString("dd日HH时mm分");
                    if (sp[5] == "0")
                    {
                        // Flag 0 lists the lines of the single check-in sp[4]. Amount is
                        // SPrice*Counts*CountFlag, for example 12.5 × 2 × 1 = 25, and BuyFlag is
                        // translated by its first character.
                        strCom = "SELECT (SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,BuyTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,Memos FROM TBConsumList WHERE InputID='" + sp[4].Replace("'", "''") + "'";
                        dgvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                    }
                    else
                    {
                        // Otherwise every unsettled check-in (IsSettle not 1) for this table is
                        // merged into one list, keyed by the button name just copied into txtKey1.
                        strCom = "SELECT (SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,BuyTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,Memos FROM TBConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn WHERE TableID='" + txtKey1.Text.Replace("'", "''") + "' AND IsSettle<>1)";
                        dgvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                    }
                }
            }
            // Two clicks less than 500 ms apart count as a double click and open the table. In
            // list view mode (cmbType1 index 2) the list's selected item is used, otherwise the
            // clicked button. An empty view returns before btnClick is updated.
            TimeSpan ft = DateTime.Now - btnClick;
            if (ft.TotalMilliseconds < 500)
            {
                if (cmbType1.SelectedIndex == 2)
                {
                    if (lvTable.SelectedItems.Count == 0)
                    {
                        return;
                    }
                    SelectTable(lvTable.SelectedItems[0].Name);
                }
                else
                {
                    if (lpTable.Controls.Count == 0)
                    {
                        return;
                    }
                    SelectTable(selectButton.Name);
                }
            }
            // This is stamped after every click that does not return early, so a third quick click
            // opens the table again.
            btnClick = DateTime.Now;
        }

        #region socket
        private void tcpClient_PacketReceived(object sender, TcpSessionEventArgs e)
        {
            // The TCP client's event is handed to the UI thread with BeginInvoke, which returns at
            // once. PacketReceived then runs in turn with other UI messages.
            PacketReceivedDelegate handler = new PacketReceivedDelegate(PacketReceived);
            this.BeginInvoke(handler, e.Data);
        }

        private void PacketReceived(string data)
        {
            System.Console.WriteLine(data);
            // One packet can carry several objects, and each is dispatched by type; other types
            // are ignored. A null result for unparseable data is reported as a login error.
            List<Object> objs = Chart_Library.Protocol.Factory.CreateInstanceObjects(data);
            if (objs != null)
            {
                foreach (var o in objs)
                {
                    if (o is Auth) { onLogin(o as Auth); }
                    else if (o is Chart_Library.Protocol.Message) { onMessage(o as Chart_Library.Protocol.Message); }
                }
            }
            else
            {
                MessageBox.Show("系统登录错误！");
            }
        }

        private void onMessage(Chart_Library.Protocol.Message msg)
        {
            // Only messages with roomID 0 open an AddConsumM window, non-modally and one per
            // message; all other messages are dropped.
            if (msg.roomID == "0")
            {
                AddConsumM consM = new AddConsumM(msg.Content);
                consM.Show();
            }
        }

        public void Login(Auth auth, bool IsOutTime)
        {
            // MyAuth is set before the send so that SendMessageToServer can stamp the sender ID.
            MyAuth = auth;
            // The client and its handlers are created once and reused. A new client is made only
            // after disposal, so the handlers are not attached twice to one client.
            if (tcpClient == null || tcpClient.IsDisposed)
            {
                tcpClient = new TCPClient();
                tcpClient.PacketReceived += new TCP_Client.PacketReceivedEventHandler(tcpClient_PacketReceived);
                tcpClient.Disonnected += new EventHandler(tcpClient_Disonnected);
            }
            if (!tcpClient.IsConnected)
            {
                // The server address comes from the MSW_IP application setting.
                tcpClient.Connect(ConfigurationSettings.AppSettings.Get("MSW_IP").ToString(), 5178);
            }
            // The watchdog timer starts here, and timerLogin1_Tick stops it once the client is
            // connected.
            if (!timerLogin1.Enabled) timerLogin1.Enabled = true;
            // If the connection is not up yet, the send is silently skipped, and only the timer's
            // later retry sends the Auth again.
            SendMessageToServer(auth);
        }

        private void timerLogin1_Tick(object sender, EventArgs e)
        {
            LoginTimeCount = LoginTimeCount + 1;
            // Trace while the client never connects: ticks 1 to 9 do nothing. Tick 10 calls Login
            // again, since 10 is not above 10 but is divisible by 10. Tick 11 stops the timer,
            // resets the count, shows the failure and reopens the login dialog.
            if (LoginTimeCount > 10 && !tcpClient.IsConnected)
            {
                timerLogin1.Enabled = false;
                LoginTimeCount = 0;
                MessageBox.Show("示例点餐平台服务器连接失败！");
                ReadyLogin();
            }
            if (LoginTimeCount > 1 && LoginTimeCount % 10 == 0 && !tcpClient.IsConnected)
                this.Login(MyAuth, true);
            // Any tick that finds the client connected stops the watchdog, whether or not the
            // server has replied yet.
            if (tcpClient.IsConnected)
            {
                timerLogin1.Enabled = false;
                LoginTimeCount = 0;
            }
        }

        private void ReadyLogin()
        {
            try
            {
                // The main form stays hidden while the modal dialog is open, and only succeedLogin
                // shows it again.
                this.Hide();
                // A dialog disposed in an earlier attempt is replaced. frmLogin is set to null
                // afterwards, so each call normally builds a fresh dialog.
                if (frmLogin == null || frmLogin.IsDisposed)
                    frmLogin = new WebLogin();
                if (frmLogin.ShowDialog() == DialogResult.OK)
                {
                    auth = frmLogin.auth;
                    Login(auth, true);
                }
                else
                {
                    // Cancelling the dialog ends the program: the form is closed and then the
                    // current process is killed.
                    systemShutdown = true;
                    this.Close();
                    //关闭所有进程
                    Process.GetCurrentProcess().Kill();
                    try { Application.Exit(); }
                    catch { }
                }
                frmLogin = null;
            }
            catch (Exception ex)
            {
                Chart_Library.Global.MsgShow(ex.Message + ex.Source);
            }
        }

        private void onLogin(Auth auth)
        {
            // Failure or expiry stops the watchdog and returns to the login dialog. Auth and
            // AuthSuccess both go on to succeedLogin, but Auth also shows an expiry notice with
            // auth.version. AutoLogin only marks MyAuth, and any other type does nothing.
            if (auth.type == type.AuthFail)
            {
                LoginTimeCount = 0;
                timerLogin1.Enabled = false;
                MessageBox.Show("用户名或密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ReadyLogin();
            }
            else if (auth.type == type.AuthExpire)
            {
                LoginTimeCount = 0;
                timerLogin1.Enabled = false;
                MessageBox.Show("餐饮系统使用日期已过期，请到示例点餐平台及时续费！", "系统过期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On expiry, auth.version is kept in SYS_DATE before the login dialog reopens.
                ParamInfo.SYS_DATE = auth.version;
                ReadyLogin();
            }
            else if (auth.type == type.Auth)
            {
                succeedLogin();
                lbMsg.Text = "您的餐饮系统" + auth.version + "到期，请到示例点餐平台及时续费！";
            }
            else if (auth.type == type.AuthSuccess)
            {
                lbMsg.Text = "";
                succeedLogin();
            }
            else if (auth.type == type.AutoLogin)
            {
                ElseLogin();
            }
        }

        public void succeedLogin()
        {
            // Takes the auth field that ReadyLogin set, not the Auth object received from the
            // server.
            MyAuth = auth;
            LoginTimeCount = 0;
            timerLogin1.Enabled = false;
            try
            {
                timer1.Enabled = true;
                // The operator ID is fixed to 0001, while the operator name comes from the login.
                ParamInfo.USER_ID = "0001";
                ParamInfo.USER_NAME = MyAuth.UserName;
                this.Show();
                this.DoubleBuffered = true;
                // strIdx is 1 during the setup steps below and returns to 0 at the end. An
                // exception skips the reset and leaves it at 1.
                strIdx = 1;
                // This runs after Show and after USER_NAME is set, because it puts the name on
                // screen and builds the area toolbar and tables.
                GetUserInfo();
                if (ParamInfo.ISUSEPOS == "1")
                {
                    pos.tbUser.Columns.Add(new DataColumn("PostID"));
                    pos.tbUser.Columns.Add(new DataColumn("UserID"));
                    pos.tbUser.Columns.Add(new DataColumn("UserName"));
                    // In POS mode, three columns are added to pos.tbUser, and the result of Hook
                    // on this window's handle is kept in the form's Tag.
                    this.Tag = Hook(this.Handle);
                }
                SetMenuInfo();
                // The bill panel starts blank with zero amounts until a table is clicked.
                txtOpenType.Text = "";
                txtBaseConsume.Text = "0.0";
                txtService.Text = "0.0";
                txtCheckInTime.Text = "";
                txtAmount.Text = "0.0";
                declareJD.OpenDevice();
                beginGetCID();
                strIdx = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void ElseLogin()
        {
            // Only marks the Auth for another login; no screen is shown and the watchdog is left
            // as it is.
            MyAuth.ShowType = ShowType.ElseLogin;
        }

        private void tcpClient_Disonnected(object sender, EventArgs e)
        {
            // Disconnect notices are marshalled to the UI thread the same way as packets.
            DisonnectedDelegate handler = new DisonnectedDelegate(Disonnected);
            this.BeginInvoke(handler);
        }

        private void Disonnected()
        {
        }

        public void SendMessageToServer(Element e)
        {
            // Stamps the sender with MyAuth.UserID, so MyAuth must not be null. The message is
            // written only when a live, connected client exists; otherwise it is dropped without
            // error.
            e.from = MyAuth.UserID;
            if (tcpClient != null && !tcpClient.IsDisposed && tcpClient.IsConnected)
                tcpClient.Write(e);
        }

        public void SendMessageToServer(object e)
        {
            // Serialises any object to an XML message through Factory.CreateXMLMsg. Unlike the
            // Element overload, it does not set a sender.
            if (tcpClient != null && !tcpClient.IsDisposed && tcpClient.IsConnected)
                tcpClient.Write(Chart_Library.Protocol.Factory.CreateXMLMsg(e));
        }
        #endregion

        public void Close(bool IsCloseCon)
        {
        }

        #region 保存操作员信息

        public void UpdateUser(UserVcard card)
        {
            // Marks the card as a Vcard and casts it to object, so the XML-serialising overload is
            // chosen at compile time.
            card.type = type.Vcard;
            SendMessageToServer((object)card);
        }

        #endregion
    }
}
