/*
 * Lets staff build up changes to one table's order in memory and write them to SQLite only when
 * the order is confirmed. Loading fills the buy-type combo and the row context menu from
 * TBComboList, lists sellable dishes as a searchable grid or a category tree, and reads the
 * table's stored TBConsumList lines into dtConsum with InFlag 0. Adding, refunding, gifting,
 * noting and moving lines only edit dtConsum and the running total in txtPrice, recording each
 * line's pending action in InFlag and BuyFlag. Confirming drops untouched lines and replays the
 * rest through InsertNewMenu, InsertDelMenu, InsertChangeMenu and InsertMemoMenu in that order.
 * Those steps share one running OrderNo, adjust stock through SetStockInfo, print kitchen and
 * delivery slips, and are followed by writing the screen total to TBTableList.
 */
namespace TortaVo.FrontDesk
{
    using TortaVo.Common;
    using TortaVo.Common.Controls;
    using Function = TortaVo.Common.Function;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Windows.Forms;

    public class AddConsumS : BaseForm
    {
        /// <summary>
        /// Staging table for the order lines and the only data the confirm step reads. InFlag
        /// records what each line needs on save: 0 loaded and untouched, 1 added this session, 2
        /// refund, 3 move to another table, 4 gift or note on a stored line. Several handlers index
        /// dtConsum.Rows with gvConsum's SelectedRows[0].Index, so the grid must show dtConsum's
        /// rows in table order.
        /// </summary>
        private DataTable dtConsum;
        private Label lbMenu;
        private Label txtMenu;
        private GroupBox groupBox1;
        private NumTextBox txtNum;
        private Label lbNum;
        private TextBox txtID;
        private Label lbID;
        private ImageButton btnOK;
        private TabControl tabMenu;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView gvList;
        private DataGridView gvConsum;
        private Label txtTable;
        private Label lbTable;
        private ImageButton imageButton1;
        private Label txtPrice;
        private Label lbPrice;
        private ImageButton btnAddConsum;
        private Button btnDel;
        private Button btnService;
        private Button btnChange;
        private DataGridViewTextBoxColumn MenuID0;
        private DataGridViewTextBoxColumn MenuName0;
        private DataGridViewTextBoxColumn UnitName0;
        private DataGridViewTextBoxColumn SPrice0;
        private DataGridViewTextBoxColumn Stock0;
        private DataGridViewTextBoxColumn IsGuqing0;
        private DataGridViewTextBoxColumn IsStock0;
        private DataGridViewTextBoxColumn CPrice0;
        private DataGridViewTextBoxColumn MPrice0;
        private DataGridViewTextBoxColumn Rate0;
        private DataGridViewTextBoxColumn MenuType0;
        private DataGridViewTextBoxColumn PlaceID0;
        private DataGridViewTextBoxColumn UnitID0;
        private DataGridViewTextBoxColumn ClassID0;
        private DataGridViewTextBoxColumn ClassName0;
        private DataGridViewTextBoxColumn IsCompo0;
        private DataGridViewTextBoxColumn States;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn BuyFlag;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn UnitID;
        private DataGridViewTextBoxColumn ClassID;
        private DataGridViewTextBoxColumn CPrice;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn Rate;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn InFlag;
        private DataGridViewTextBoxColumn Memos;
        private DataGridViewTextBoxColumn TargetID;
        private DataGridViewTextBoxColumn OrderNo;
        private DataGridViewTextBoxColumn IsStock;
        private DataGridViewTextBoxColumn MenuType;
        private Label lbNumP;
        private Button btnPrint;
        private ComboBox cmbType;
        private ImageList imageList1;
        private TreeView tvClass;
        private Panel pnlNum;
        private NumTextBox txtNumP;
        private Button btnAdd;
        private Button btnCancel;
        private TextBox txtNoP;
        private DataGridViewTextBoxColumn AutoCol;
        private ContextMenuStrip cMenu;
        private Button btnMemo;
        private Button btnDeposit;
        private Button button1;
        /// <summary>
        /// Table ID passed to the constructor. It is shown in txtTable, quoted into the InputID
        /// lookups and used as the deposit target. txtTable's text is compared with the move target
        /// and used in the Amount update, so both must carry the same value.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// Chooses the save path in btnAddConsum_Click: "0" saves only new lines, "1" also applies
        /// refunds, moves and notes, and any other value saves nothing.
        /// </summary>
        private string state_ = "";
        /// <summary>
        /// Set to 1 only while the load handler runs. During that time the TextChanged and
        /// SelectedIndexChanged handlers skip GetMenuList, so the list is built once by the load
        /// code itself instead of again on every control event raised while the form fills.
        /// </summary>
        private int strFlag = 0;
        /// <summary>
        /// cMenu_Opening cancels the context menu while this is 0, so the menu only opens after the
        /// pointer has moved over a grid cell. gvConsum_CellMouseMove sets it to 1; the grid's
        /// MouseMove handler and a mouse-down on the header row reset it to 0.
        /// </summary>
        private int cMenuFlag = 0;
        private IContainer components = null;

        /// <summary>
        /// The id argument is the table ID. The state argument selects the save path, as described
        /// at state_. Both are only stored here; nothing is read from the database until Load.
        /// </summary>
        public AddConsumS(string id, string state)
        {
            this.InitializeComponent();
            this.id_ = id;
            this.state_ = state;
        }

        /// <summary>
        /// Registers F2, F3, F5, F8 and F10 as system hotkeys for this window. The IDs 200 to 1000
        /// are the values WndProc switches on. Registration is repeated every time the form becomes
        /// active.
        /// </summary>
        private void AddConsumS_Activated(object sender, EventArgs e)
        {
            Function.HotKey.RegisterHotKey(base.Handle, 200, Function.HotKey.KeyModifiers.None, Keys.F2);
            Function.HotKey.RegisterHotKey(base.Handle, 300, Function.HotKey.KeyModifiers.None, Keys.F3);
            Function.HotKey.RegisterHotKey(base.Handle, 500, Function.HotKey.KeyModifiers.None, Keys.F5);
            Function.HotKey.RegisterHotKey(base.Handle, 800, Function.HotKey.KeyModifiers.None, Keys.F8);
            Function.HotKey.RegisterHotKey(base.Handle, 1000, Function.HotKey.KeyModifiers.None, Keys.F10);
        }

        /// <summary>
        /// The order of steps matters. GetAddConsumType must fill cMenu before any right-click,
        /// GetMenuList runs once with the empty search box, and CreateConsumTable runs before
        /// GetConsumInfo, which replaces dtConsum with the loaded lines and binds it to the grid.
        /// strFlag brackets the whole sequence so control events raised meanwhile do not rebuild
        /// the dish list. Any exception is shown and the form stays open.
        /// </summary>
        private void AddConsumS_Load(object sender, EventArgs e)
        {
            try
            {
                this.pnlNum.Visible = false;
                this.txtTable.Text = this.id_;
                this.strFlag = 1;
                // btnMemo.Tag holds the whole-order note. It starts empty and is passed to the
                // slip print calls in btnPrint_Click, InsertNewMenu and InsertDelMenu.
                this.btnMemo.Tag = "";
                this.GetAddConsumType();
                this.GetMenuList(this.txtID.Text);
                this.CreateConsumTable();
                this.GetConsumInfo();
                this.strFlag = 0;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Clicking the form background closes the popup panel. Several other click handlers below
        /// do the same, so the panel never stays open while the selection changes under it.
        /// </summary>
        private void AddConsumS_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
        }

        /// <summary>
        /// The popup panel serves three jobs, chosen by btnAdd.Tag when the panel was opened. "1"
        /// adds the selected dish with the popup quantity. "2" marks the selected order line to
        /// move to another table. "3" adds a deposit straight into TBTableList. txtNumP_KeyPress
        /// repeats the same logic for the Enter key.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.btnAdd.Tag.ToString() == "1")
            {
                if (this.txtNumP.Text.Trim() == "")
                {
                    base.ShowMessge(1, "请正确输入要增加的商品数量！");
                    this.txtNumP.Focus();
                    this.txtNumP.Select(0, this.txtNumP.Text.Length);
                    return;
                }
                if (Convert.ToDecimal(this.txtNumP.Text) <= 0M)
                {
                    base.ShowMessge(1, "请正确输入要增加的商品数量！");
                    this.txtNumP.Focus();
                    this.txtNumP.Select(0, this.txtNumP.Text.Length);
                    return;
                }
                // AddConsum reads txtNumP rather than txtNum here because pnlNum is still visible;
                // the panel is hidden only after AddConsum returns.
                this.AddConsum();
            }
            else if (this.btnAdd.Tag.ToString() == "2")
            {
                if (this.txtNoP.Text.Trim() == "")
                {
                    base.ShowMessge(1, "请正确输入要要进行转台的目标台号！");
                    this.txtNoP.Focus();
                    this.txtNoP.Select(0, this.txtNoP.Text.Length);
                    return;
                }
                // Table IDs are compared as typed text, after trimming. A move to the current
                // table is refused before any database lookup.
                if (this.txtNoP.Text.Trim() == this.txtTable.Text.Trim())
                {
                    base.ShowMessge(1, "转出和转入餐台不能为同一个餐台！");
                    this.txtNoP.Focus();
                    this.txtNoP.Select(0, this.txtNoP.Text.Length);
                    return;
                }
                // Only a table row whose TableState is 2 yields an InputID. ExecuteScalar
                // returning null, when no such row exists, is treated as invalid input. The
                // target's InputID, not its table ID, becomes the line's TargetID.
                this.b = "SELECT InputID FROM TBTableList WHERE TableID='" + this.txtNoP.Text.Replace("'", "''") + "' AND TableState=2";
                object targetInputID = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b);
                if (targetInputID == null)
                {
                    base.ShowMessge(1, "请正确输入要要进行转台的目标台号！");
                    this.txtNoP.Focus();
                    this.txtNoP.Select(0, this.txtNoP.Text.Length);
                    return;
                }
                // The line's full value leaves the displayed total at once, e.g. a total of 85.0
                // minus SPrice 12 × Counts 2 gives 61.0. The value is read from the selected grid
                // row, so a row must be selected.
                this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) - (Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))).ToString("0.0");
                // Only plain ordered lines (1) and lines moved in from another table (5) are
                // flagged. The new two-digit code keeps the original flag as its first digit and 4
                // as the pending action. InFlag 3 queues the line for InsertChangeMenu, and Price
                // 0 keeps the grid in step with the reduced total.
                switch (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString())
                {
                    case "1":
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "14";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["TargetID"] = targetInputID.ToString();
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                        break;

                    case "5":
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "54";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["TargetID"] = targetInputID.ToString();
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                        break;
                }
            }
            else if (this.btnAdd.Tag.ToString() == "3")
            {
                if (this.txtNumP.Text.Trim() == "")
                {
                    base.ShowMessge(1, "请正确输入要押金金额！");
                    this.txtNumP.Focus();
                    this.txtNumP.Select(0, this.txtNumP.Text.Length);
                    return;
                }
                if (Convert.ToDecimal(this.txtNumP.Text) <= 0M)
                {
                    base.ShowMessge(1, "请正确输入要押金金额！");
                    this.txtNumP.Focus();
                    this.txtNumP.Select(0, this.txtNumP.Text.Length);
                    return;
                }
                // The deposit is added to the stored value immediately, independent of confirming
                // the order, so closing the form without saving does not undo it. The parameters
                // carry the typed amount and the constructor's table ID.
                SQLiteParameter[] cmdParms = new SQLiteParameter[] { new SQLiteParameter("@Deposit", this.txtNumP.Text), new SQLiteParameter("@TableID", this.id_) };
                this.b = "UPDATE TBTableList SET Deposit=Deposit+@Deposit WHERE TableID=@TableID";
                Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, cmdParms);
                base.ShowMessge(1, "押金抵押成功！");
            }
            // Every path that reaches this point hides the panel and returns focus to the search
            // box. Validation failures return earlier and leave the panel open for correction.
            this.pnlNum.Visible = false;
            this.txtID.Focus();
            this.txtID.Select(0, this.txtID.Text.Length);
        }

        /// <summary>
        /// Errors from validation or from adding the line, such as a quantity that does not parse
        /// as a number, are shown as a message instead of leaving the handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.CheckAddConsum();
            }
            catch (Exception exception)
            {
                base.ShowMessge(1, exception.Message);
            }
        }

        /// <summary>
        /// Validates against whichever tab is shown. The grid tab needs a current row. The tree tab
        /// needs a selected leaf whose Tag holds dish data; category nodes carry an empty Tag. The
        /// quantity must be a positive number in txtNum. Hiding pnlNum first makes AddConsum read
        /// txtNum rather than the popup box. The F5 hotkey calls this method directly.
        /// </summary>
        private void CheckAddConsum()
        {
            this.pnlNum.Visible = false;
            if (this.tabMenu.SelectedIndex == 0)
            {
                if ((this.gvList.Rows.Count == 0) || (this.gvList.CurrentRow == null))
                {
                    base.ShowMessge(1, "请选择要增加的商品信息！");
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                    return;
                }
            }
            else
            {
                if ((this.tvClass.Nodes.Count == 0) || (this.tvClass.SelectedNode == null))
                {
                    base.ShowMessge(1, "请选择要增加的商品信息！");
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                    return;
                }
                // Category and group nodes are built with Tag set to an empty string, so this
                // check rejects a selected category.
                if (this.tvClass.SelectedNode.Tag.ToString().Trim() == "")
                {
                    base.ShowMessge(1, "请正确选择要增加的商品信息！");
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                    return;
                }
            }
            if ((this.txtNum.Text.Trim() == "") || (Convert.ToDecimal(this.txtNum.Text) <= 0M))
            {
                base.ShowMessge(1, "请正确输入要增加的商品数量！");
                this.txtNum.Focus();
                this.txtNum.Select(0, this.txtNum.Text.Length);
                return;
            }
            this.AddConsum();
        }

        /// <summary>
        /// Builds one new order line from either the selected grid row or the pipe-separated Tag of
        /// the selected tree node. Each new line gets InFlag 1, BuyFlag 1 and state "已点", and its
        /// value is added to the running total. Dishes flagged as sold out are refused. A dish that
        /// tracks stock and has none left needs a Yes from the user. Nothing reaches the database
        /// until the order is confirmed.
        /// </summary>
        private void AddConsum()
        {
            DataRow row;
            if (this.tabMenu.SelectedIndex == 0)
            {
                DataGridViewRow menuRow = this.gvList.SelectedRows[0];
                // IsGuqing0 is read from TBPlaceGoods.IsSale for the dish's place in GetMenuList.
                // A value of "1" blocks the dish.
                if (menuRow.Cells["IsGuqing0"].Value.ToString() == "1")
                {
                    base.ShowMessge(1, "因此产品已沽清，暂停销售！");
                    return;
                }
                // Stock is only consulted when the dish tracks stock (IsStock0 "1"). A stock of 0
                // or below, e.g. -2, asks for a Yes, and No adds nothing.
                if ((menuRow.Cells["IsStock0"].Value.ToString() == "1") && (Convert.ToDecimal(menuRow.Cells["Stock0"].Value.ToString()) <= 0M))
                {
                    if (base.ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                row = this.dtConsum.NewRow();
                row["States"] = "已点";
                row["MenuID"] = menuRow.Cells["MenuID0"].Value.ToString();
                row["MenuName"] = menuRow.Cells["MenuName0"].Value.ToString();
                row["SPrice"] = menuRow.Cells["SPrice0"].Value.ToString();
                // The popup quantity wins while the panel is open, which is the double-click path.
                // Otherwise the main quantity box is used.
                row["Counts"] = this.pnlNum.Visible ? this.txtNumP.Text : this.txtNum.Text;
                // Price is the line value, e.g. SPrice 12.5 × Counts 2 = 25.0. The same value is
                // added to txtPrice at the end of the method.
                row["Price"] = Convert.ToDecimal(row["SPrice"]) * Convert.ToDecimal(row["Counts"]);
                row["BuyFlag"] = "1";
                row["BuyFlagName"] = "点单";
                row["UnitName"] = menuRow.Cells["UnitName0"].Value.ToString();
                row["ClassName"] = menuRow.Cells["ClassName0"].Value.ToString();
                row["InDate"] = this.gf.GetServerTime();
                // InUser shows the user name in the grid. InsertConsum saves
                // Function.ParamInfo.USER_ID instead, so this column is display-only.
                row["InUser"] = Function.ParamInfo.USER_NAME;
                row["UnitID"] = menuRow.Cells["UnitID0"].Value.ToString();
                row["ClassID"] = menuRow.Cells["ClassID0"].Value.ToString();
                row["CPrice"] = menuRow.Cells["CPrice0"].Value.ToString();
                row["MPrice"] = menuRow.Cells["MPrice0"].Value.ToString();
                row["Rate"] = menuRow.Cells["Rate0"].Value.ToString();
                // A dish sold from several places stores a comma list in PlaceID, and such a line
                // is assigned to the configured PLACE_ID. For example "3,5" becomes PLACE_ID,
                // while a single "3" is kept as is.
                if (menuRow.Cells["PlaceID0"].Value.ToString().Split(new char[] { ',' }).Length > 1)
                {
                    row["PlaceID"] = Function.ParamInfo.PLACE_ID;
                }
                else
                {
                    row["PlaceID"] = menuRow.Cells["PlaceID0"].Value.ToString();
                }
                row["InFlag"] = "1";
                row["Memos"] = "";
                row["TargetID"] = "";
                // OrderNo "0" is a placeholder. InsertNewMenu assigns the real number when it
                // writes the line.
                row["OrderNo"] = "0";
                row["IsStock"] = menuRow.Cells["IsStock0"].Value.ToString();
                // MenuType takes the dish's IsCompo value. InsertNewMenu writes only lines whose
                // MenuType reads "False", and the component lines it creates for set meals carry
                // "True".
                row["MenuType"] = menuRow.Cells["IsCompo0"].Value.ToString();
            }
            else
            {
                // The Tag layout is fixed by GetMenuList: 0 MenuID, 1 name, 2 unit name, 3 SPrice,
                // 4 Stock, 5 sold-out flag, 6 IsStock, 7 CPrice, 8 MPrice, 9 Rate, 10 PlaceID, 11
                // ClassID, 12 ClassName, 13 UnitID, 14 IsCompo. Adding or reordering a field there
                // means changing every index used below.
                string[] fields = this.tvClass.SelectedNode.Tag.ToString().Split(new char[] { '|' });
                if (fields[5] == "1")
                {
                    base.ShowMessge(1, "因此产品已沽清，暂停销售！");
                    return;
                }
                if ((fields[6] == "1") && (Convert.ToDecimal(fields[4]) <= 0M))
                {
                    if (base.ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                row = this.dtConsum.NewRow();
                row["States"] = "已点";
                row["MenuID"] = fields[0];
                row["MenuName"] = fields[1];
                row["SPrice"] = fields[3];
                row["Counts"] = this.pnlNum.Visible ? this.txtNumP.Text : this.txtNum.Text;
                row["Price"] = Convert.ToDecimal(row["SPrice"]) * Convert.ToDecimal(row["Counts"]);
                row["BuyFlag"] = "1";
                row["BuyFlagName"] = "点单";
                row["UnitName"] = fields[2];
                row["ClassName"] = fields[12];
                row["InDate"] = this.gf.GetServerTime();
                row["InUser"] = Function.ParamInfo.USER_NAME;
                row["UnitID"] = fields[13];
                row["ClassID"] = fields[11];
                row["CPrice"] = fields[7];
                row["MPrice"] = fields[8];
                row["Rate"] = fields[9];
                if (fields[10].Split(new char[] { ',' }).Length > 1)
                {
                    row["PlaceID"] = Function.ParamInfo.PLACE_ID;
                }
                else
                {
                    row["PlaceID"] = fields[10];
                }
                row["InFlag"] = "1";
                row["Memos"] = "";
                row["TargetID"] = "";
                row["OrderNo"] = "0";
                row["IsStock"] = fields[6];
                row["MenuType"] = fields[14];
            }
            // Adding to the bound table makes the row appear at the end of gvConsum, so its grid
            // index equals its dtConsum index.
            this.dtConsum.Rows.Add(row);
            // The total is kept as text with one decimal, e.g. "61.0" plus 25 gives "86.0".
            // GetConsumInfo first writes it with two decimals, and every later edit reformats it
            // to one.
            this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) + Convert.ToDecimal(row["Price"])).ToString("0.0");
        }

        /// <summary>
        /// Confirms the staged order. Both state paths look the table's InputID up again, save the
        /// staged lines, overwrite TBTableList.Amount with the screen total and close with
        /// DialogResult OK. Any exception is shown and the form stays open; steps that already ran
        /// stay written.
        /// </summary>
        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime serverTime = this.gf.GetServerTime();
                string inputID = "";
                int orderNum = 0;
                // Only lines added this session are saved. Numbering starts at 1 because orderNum
                // starts at 0. Refunds, moves and notes staged on loaded lines are not applied on
                // this path.
                if (this.state_ == "0")
                {
                    this.b = "SELECT InputID FROM TBTableList WHERE TableID='" + this.id_.Replace("'", "''") + "'";
                    inputID = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b).ToString();
                    this.InsertNewMenu(inputID, 0, serverTime);
                    // Amount is overwritten with the screen total, which already reflects every
                    // staged add, refund, gift and move.
                    SQLiteParameter[] amountParms = new SQLiteParameter[] { new SQLiteParameter("@Amount", this.txtPrice.Text), new SQLiteParameter("@TableID", this.txtTable.Text) };
                    this.b = "UPDATE TBTableList SET Amount=@Amount WHERE TableID=@TableID";
                    Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, amountParms);
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
                else if (this.state_ == "1")
                {
                    this.b = "SELECT InputID FROM TBTableList WHERE TableID='" + this.id_.Replace("'", "''") + "'";
                    inputID = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b).ToString();
                    // New lines continue after the highest OrderNo stored for this InputID. MAX
                    // over no rows returns NULL, which ExecuteScalar gives as DBNull, so numbering
                    // then starts after 0.
                    this.b = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + inputID + "'";
                    object maxOrderNo = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b);
                    if (maxOrderNo is DBNull)
                    {
                        orderNum = 0;
                    }
                    else
                    {
                        orderNum = Convert.ToInt32(maxOrderNo);
                    }
                    // Loaded lines nobody touched (InFlag 0) are removed from dtConsum. This way
                    // the later Select calls and copies only see staged work. The bound grid loses
                    // those lines too, but the form closes straight afterwards.
                    DataRow[] unchangedRows = this.dtConsum.Select("InFlag=0");
                    for (int i = 0; i < unchangedRows.Length; i++)
                    {
                        this.dtConsum.Rows.Remove(unchangedRows[i]);
                    }
                    // The order of these calls matters. Each step returns the last OrderNo it
                    // used, and the next step continues from it. For example, with a stored
                    // maximum of 7: two new lines get 8 and 9, a partial refund writes 10 and 11,
                    // and a move writes 12.
                    orderNum = this.InsertNewMenu(inputID, orderNum, serverTime);
                    orderNum = this.InsertDelMenu(inputID, orderNum, serverTime);
                    orderNum = this.InsertChangeMenu(inputID, orderNum, serverTime);
                    // Runs last because it writes no new OrderNo; it only updates stored lines,
                    // matched by their loaded OrderNo.
                    this.InsertMemoMenu(inputID);
                    SQLiteParameter[] amountParms = new SQLiteParameter[] { new SQLiteParameter("@Amount", this.txtPrice.Text), new SQLiteParameter("@TableID", this.txtTable.Text) };
                    this.b = "UPDATE TBTableList SET Amount=@Amount WHERE TableID=@TableID";
                    Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, amountParms);
                    // OK tells the caller the order was saved. imageButton1 and F10 close with No
                    // instead.
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Hover swaps the background between btnMin2 and btnMin1. The same pair of handlers is
        /// repeated for each small button below.
        /// </summary>
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            this.btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        /// <summary>
        /// Closes the popup without acting on its contents; whatever mode btnAdd.Tag holds is
        /// simply left for the next time the panel opens.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
            this.txtID.Select(0, this.txtID.Text.Length);
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            this.btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnCancel_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnChange_MouseLeave(object sender, EventArgs e)
        {
            this.btnChange.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnChange_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnChange.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        /// <summary>
        /// Reuses the popup in deposit mode (Tag "3"), so btnAdd and Enter post a deposit. The
        /// amount starts at 0, which validation rejects until a positive value is typed.
        /// </summary>
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            this.pnlNum.Visible = true;
            this.txtNumP.Visible = true;
            this.txtNoP.Visible = false;
            this.btnAdd.Text = "增加";
            this.lbNumP.Text = "金额";
            this.txtNumP.Text = "0";
            this.btnAdd.Tag = "3";
            this.txtNumP.Focus();
            this.txtNumP.Select(0, this.txtNumP.Text.Length);
        }

        private void btnDeposit_MouseLeave(object sender, EventArgs e)
        {
            this.btnDeposit.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnDeposit_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnDeposit.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnDel_MouseLeave(object sender, EventArgs e)
        {
            this.btnDel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnDel_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnDel.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        /// <summary>
        /// AddMemoS is shown with ("0", "0"). On OK, the note is taken from
        /// Function.ParamInfo.ADD_MEMO and kept in btnMemo.Tag for the slip prints. Cancel keeps
        /// the previous note.
        /// </summary>
        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                using (AddMemoS frm = new AddMemoS("0", "0"))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.btnMemo.Tag = Function.ParamInfo.ADD_MEMO;
                }
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnMemo_MouseLeave(object sender, EventArgs e)
        {
            this.btnMemo.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnMemo_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnMemo.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        /// <summary>
        /// Prints every line in dtConsum, loaded ones included, as one customer slip. Names get the
        /// action in angle brackets unless it is a plain order, e.g. "Soup&lt;赠送&gt;". Counts use
        /// the "0" format, so 1.5 prints as 2. An empty order prints nothing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dtConsum.Rows.Count != 0)
                {
                    DataRow row;
                    DsReport.AddConsumDataTable printTable = new DsReport.AddConsumDataTable();
                    for (int i = 0; i < this.dtConsum.Rows.Count; i++)
                    {
                        row = printTable.NewRow();
                        if (this.dtConsum.Rows[i]["BuyFlagName"].ToString() == "点单")
                        {
                            row["NM"] = this.dtConsum.Rows[i]["MenuName"].ToString();
                        }
                        else
                        {
                            row["NM"] = this.dtConsum.Rows[i]["MenuName"].ToString() + "<" + this.dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                        }
                        row["NUM"] = Convert.ToDecimal(this.dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + this.dtConsum.Rows[i]["UnitName"].ToString();
                        row["MSG"] = this.dtConsum.Rows[i]["Memos"].ToString();
                        printTable.Rows.Add(row);
                    }
                    this.PrintAddConsmumTag("顾客消费明细 (" + this.txtTable.Text.Trim() + ")", "", this.btnMemo.Tag.ToString(), "", printTable);
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            this.btnPrint.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnPrint.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnService_MouseLeave(object sender, EventArgs e)
        {
            this.btnService.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnService_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnService.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        /// <summary>
        /// button1 is the form's CancelButton with DialogResult Cancel, so Esc closes the form
        /// without saving.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Applies a context-menu action to the selected line, chosen by the item's Tag: "1" refund
        /// or delete, "2" open the move popup, "3" gift, "4" line note, "5" print one kitchen slip.
        /// Stored lines (InFlag 0) are only flagged for the save step. Lines added this session
        /// (InFlag 1) are edited or removed in place. Afterwards every row is recoloured.
        /// </summary>
        private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.gvConsum.SelectedRows.Count != 0)
            {
                if (this.gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
                {
                    string itemTag = e.ClickedItem.Tag.ToString();
                    if (itemTag == "1")
                    {
                        // AddMemoS receives the line's quantity. On OK, the refunded quantity is
                        // read from Function.ParamInfo.BACK_NUM and the note from ADD_MEMO.
                        using (AddMemoS frm = new AddMemoS("1", this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                            {
                                // "12" keeps the original flag 1 as its first digit, and
                                // GetConsumInfo looks names up by that first digit. InFlag 2
                                // queues the line for InsertDelMenu.
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "12";
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "2";
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Memos"] = Function.ParamInfo.ADD_MEMO;
                                // BuyFlagName carries the refund quantity after a two-character
                                // prefix, e.g. "退_2". InsertDelMenu reads it back with
                                // Substring(2), so the prefix must stay two characters long.
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "退_" + Function.ParamInfo.BACK_NUM;
                            }
                            else if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5")
                            {
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "52";
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "2";
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Memos"] = Function.ParamInfo.ADD_MEMO;
                                this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "退_" + Function.ParamInfo.BACK_NUM;
                            }
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                            // The total drops only by the refunded portions, e.g. SPrice 12 ×
                            // BACK_NUM 1 = 12, taken from a line of 2 portions.
                            this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) - (Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(Function.ParamInfo.BACK_NUM))).ToString("0.0");
                        }
                    }
                    else if (itemTag == "2")
                    {
                        // Only opens the popup in move mode (Tag "2"). The line is flagged later,
                        // in btnAdd_Click or txtNoP_KeyPress, once a valid target table is
                        // entered.
                        this.lbNumP.Text = "餐台号";
                        this.txtNoP.Visible = true;
                        this.txtNumP.Visible = false;
                        this.btnAdd.Tag = "2";
                        this.btnAdd.Text = "转台";
                        this.pnlNum.Visible = true;
                        this.txtNoP.Focus();
                    }
                    else if (itemTag == "3")
                    {
                        // A line already marked as a gift is left alone, so its value is not
                        // subtracted from the total a second time.
                        if (this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                        {
                            return;
                        }
                        if (base.ShowMessge(1, "您确定要赠送此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // BuyFlag 3 with InFlag 4 makes InsertMemoMenu store the line with
                            // flag 3 and CountFlag 0. GetConsumInfo then loads it with Price 0.
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "4";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠送";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                            this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) - (Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))).ToString("0.0");
                        }
                    }
                    else if (itemTag == "4")
                    {
                        // InFlag 4 also covers notes. InsertMemoMenu tells the two apart by
                        // BuyFlag and writes only Memos when the flag is not 3.
                        using (AddMemoS frm = new AddMemoS("0", "0"))
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Memos"] = Function.ParamInfo.ADD_MEMO;
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "4";
                        }
                    }
                    else if (itemTag == "5")
                    {
                        // A line with a single place looks up that place's Print0. A comma list
                        // skips the lookup and prints the same way as a missing value or "本地打印",
                        // with an empty printer argument. Any other Print0 value is passed on as
                        // the printer name.
                        object printer = null;
                        if (this.gvConsum.SelectedRows[0].Cells["PlaceID"].Value.ToString().IndexOf(',') == -1)
                        {
                            this.b = "SELECT Print0 FROM TBPlace WHERE PlaceID='" + this.gvConsum.SelectedRows[0].Cells["PlaceID"].Value.ToString() + "'";
                            printer = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b);
                        }
                        DsReport.AddConsumDataTable addConsumDataTable = new DsReport.AddConsumDataTable();
                        DataRow row = addConsumDataTable.NewRow();
                        if (this.gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() == "点单")
                        {
                            row["NM"] = this.gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString();
                        }
                        else
                        {
                            row["NM"] = this.gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString() + "<" + this.gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() + ">";
                        }
                        row["NUM"] = Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()).ToString("0") + "/" + this.gvConsum.SelectedRows[0].Cells["UnitName"].Value.ToString();
                        row["MSG"] = this.gvConsum.SelectedRows[0].Cells["Memos"].Value.ToString();
                        addConsumDataTable.Rows.Add(row);
                        if (printer == null)
                        {
                            this.PrintAddConsmumTag("厨房知会单 (" + this.txtTable.Text.Trim() + ")", "", "", "", addConsumDataTable);
                        }
                        else if (printer.ToString() == "本地打印")
                        {
                            this.PrintAddConsmumTag("厨房知会单 (" + this.txtTable.Text.Trim() + ")", "", "", "", addConsumDataTable);
                        }
                        else
                        {
                            this.PrintAddConsmumTag("厨房知会单 (" + this.txtTable.Text.Trim() + ")", "", "", printer.ToString(), addConsumDataTable);
                        }
                        this.txtID.Focus();
                        this.txtID.Select(0, this.txtID.Text.Length);
                    }
                }
                else if (this.gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
                {
                    // Lines added this session are changed in place. Refund deletes the row, gift
                    // zeroes it, and a note replaces Memos. Nothing is queued, because
                    // InsertNewMenu saves them as they stand at confirm time.
                    string itemTag = e.ClickedItem.Tag.ToString();
                    if (itemTag == "1")
                    {
                        if (base.ShowMessge(1, "您确定要删除此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A gift line is already out of the total, so only non-gift lines are
                            // subtracted before removal.
                            if (this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() != "赠送")
                            {
                                this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) - (Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))).ToString("0.0");
                            }
                            // RemoveAt shifts the later rows up in both dtConsum and the bound
                            // grid, so their indexes stay matched.
                            this.dtConsum.Rows.RemoveAt(this.gvConsum.SelectedRows[0].Index);
                        }
                    }
                    else if (itemTag == "3")
                    {
                        if (this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                        {
                            return;
                        }
                        if (base.ShowMessge(1, "您确定要赠送此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The total is reduced before the flags change. InFlag stays 1, so
                            // InsertNewMenu writes this BuyFlag 3 line with CountFlag 0.
                            this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) - (Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))).ToString("0.0");
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠送";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                        }
                    }
                    else if (itemTag == "4")
                    using (AddMemoS frm = new AddMemoS("0", "0"))
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Memos"] = Function.ParamInfo.ADD_MEMO;
                    }
                }
                // Recolouring runs after every action because changing a flag does not update the
                // colour. Flags 1 and 5 are black, 3 is blue, and anything else, including pending
                // codes such as 12 and 14, is red. Row i of the grid is assumed to show dtConsum
                // row i.
                for (int i = 0; i < this.dtConsum.Rows.Count; i++)
                {
                    if ((this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1") || (this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5"))
                    {
                        this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Opens only after a cell-level mouse move (cMenuFlag 1), then resets five items to
        /// visible and hides some by position according to the line's state. Items are addressed by
        /// position here and by Tag in cMenu_ItemClicked. Position 0 is relabelled between refund
        /// and delete, which is what Tag "1" does, so the TBComboList sort order must keep
        /// positions and tags aligned. Lines already flagged this session get no menu.
        /// </summary>
        private void cMenu_Opening(object sender, CancelEventArgs e)
        {
            this.cMenu.Items[0].Text = "顾客退菜";
            if (this.cMenuFlag == 0)
            {
                e.Cancel = true;
            }
            else
            {
                // Exactly five positions are assumed, so TBComboList must supply at least five
                // AddConSumCMenu items.
                for (int i = 0; i < 5; i++)
                {
                    this.cMenu.Items[i].Visible = true;
                }
                if (this.gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
                {
                    // For a stored ordered line that has reached "入厨", "出品" or "上菜", position 4 is
                    // hidden; the other positions stay.
                    if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                    {
                        if (((this.gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "入厨") || (this.gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "出品")) || (this.gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "上菜"))
                        {
                            this.cMenu.Items[4].Visible = false;
                        }
                    }
                    else if ((this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "2") || (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "4"))
                    {
                        // Stored refund (2) and move-out (4) records lose positions 0 to 2.
                        this.cMenu.Items[0].Visible = false;
                        this.cMenu.Items[1].Visible = false;
                        this.cMenu.Items[2].Visible = false;
                    }
                    else if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        if (((this.gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "入厨") || (this.gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "出品")) || (this.gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "上菜"))
                        {
                            this.cMenu.Items[0].Visible = false;
                            this.cMenu.Items[1].Visible = false;
                            this.cMenu.Items[2].Visible = false;
                            this.cMenu.Items[4].Visible = false;
                        }
                        else
                        {
                            this.cMenu.Items[0].Visible = false;
                            this.cMenu.Items[1].Visible = false;
                            this.cMenu.Items[2].Visible = false;
                        }
                    }
                    else if (Convert.ToInt32(this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString()) > 10)
                    {
                        // Stored lines keep the two-digit code written when they were refunded or
                        // moved, e.g. 12 or 54. Those codes parse above 10, so such lines lose
                        // positions 0 to 2. A line with flag 5 matches no branch and keeps every
                        // position.
                        this.cMenu.Items[0].Visible = false;
                        this.cMenu.Items[1].Visible = false;
                        this.cMenu.Items[2].Visible = false;
                    }
                }
                else if (this.gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
                {
                    // New lines: position 0 becomes delete, and positions 1 and 4 are hidden.
                    this.cMenu.Items[0].Text = "删除菜品";
                    this.cMenu.Items[1].Visible = false;
                    this.cMenu.Items[4].Visible = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Defines the staging schema, with decimal columns for SPrice, Counts and Price and text
        /// for the flags. The column names match what GetConsumInfo selects and what AddConsum
        /// fills.
        /// </summary>
        private void CreateConsumTable()
        {
            try
            {
                this.dtConsum = new DataTable();
                this.dtConsum.Columns.Add(new DataColumn("States", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("MenuID", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("MenuName", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("SPrice", typeof(decimal)));
                this.dtConsum.Columns.Add(new DataColumn("Counts", typeof(decimal)));
                this.dtConsum.Columns.Add(new DataColumn("Price", typeof(decimal)));
                this.dtConsum.Columns.Add(new DataColumn("BuyFlag", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("BuyFlagName", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("UnitName", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("ClassName", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("InDate", typeof(DateTime)));
                this.dtConsum.Columns.Add(new DataColumn("InUser", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("UnitID", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("ClassID", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("CPrice", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("MPrice", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("Rate", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("PlaceID", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("InFlag", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("Memos", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("TargetID", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("OrderNo", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("IsStock", typeof(string)));
                this.dtConsum.Columns.Add(new DataColumn("MenuType", typeof(string)));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Loads two lists from TBComboList in ItemSort order. LANGUAGE_FLAG is appended to the
        /// text column name and aliased back to ItemText, so the bindings below do not depend on
        /// it. cmbType's value is saved as BuyType on every inserted line, and its text is printed
        /// on kitchen slips.
        /// </summary>
        private void GetAddConsumType()
        {
            try
            {
                this.b = "SELECT ItemText" + Function.ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='BuyType' ORDER BY ItemSort";
                DataTable buyTypes = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                this.cmbType.DataSource = buyTypes;
                this.cmbType.DisplayMember = "ItemText";
                this.cmbType.ValueMember = "ItemValue";
                this.b = "SELECT ItemText" + Function.ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='AddConSumCMenu' ORDER BY ItemSort";
                DataTable menuItems = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                for (int i = 0; i < menuItems.Rows.Count; i++)
                {
                    // Each menu item's Tag holds ItemValue, which cMenu_ItemClicked compares with
                    // "1" to "5".
                    ToolStripMenuItem item = new ToolStripMenuItem(menuItems.Rows[i]["ItemText"].ToString());
                    item.Tag = menuItems.Rows[i]["ItemValue"].ToString();
                    this.cMenu.Items.Add(item);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Loads every stored line of the table's current InputID into dtConsum and binds it to the
        /// grid. Numeric States become the same text labels that AddConsum uses and InsertConsum
        /// maps back: 1 "已点", 2 "入厨", 3 "出品", 4 "上菜". Every row gets InFlag 0 and an empty Memos
        /// and TargetID, so a stored note is neither shown nor re-saved unless it is edited.
        /// </summary>
        private void GetConsumInfo()
        {
            try
            {
                this.b = "SELECT InputID FROM TBTableList WHERE TableID='" + this.id_.Replace("'", "''") + "'";
                string inputID = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b).ToString();
                // Price is SPrice × Counts × CountFlag, so records written with CountFlag -1 count
                // negative and gifts with 0 count nothing, e.g. 12 × 2 × -1 = -24. BuyFlagName is
                // looked up by the first character of BuyFlag, so "12" shows the name of "1".
                this.b = "SELECT CASE States WHEN 1 THEN '已点' WHEN 2 THEN '入厨' WHEN 3 THEN '出品' WHEN 4 THEN '上菜' END States,MenuID,(SELECT MenuName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice, Counts,SPrice*Counts*CountFlag Price,BuyFlag,(SELECT ItemText" + Function.ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,(SELECT ClassName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBConsumList.ClassID) ClassName,BuyTime InDate,(SELECT UserName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,UnitID,ClassID,CPrice,MPrice,Rate,PlaceID,0 InFlag,'' Memos,'' TargetID,OrderNo,(SELECT IsStock FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsStock,MenuType FROM TBConsumList WHERE InputID='" + inputID + "' ORDER BY OrderNo";
                this.dtConsum = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                this.gvConsum.DataSource = this.dtConsum;
                decimal total = 0M;
                for (int i = 0; i < this.dtConsum.Rows.Count; i++)
                {
                    // The total sums these signed values, so a refund or move-out record cancels
                    // its original, e.g. 24 + (-24) = 0.
                    total += Convert.ToDecimal(this.dtConsum.Rows[i]["Price"].ToString());
                    if ((this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1") || (this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5"))
                    {
                        this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (this.dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        this.gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                // The initial total uses two decimals; later edits reformat it with one.
                this.txtPrice.Text = total.ToString("0.00");
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Switching tabs rebuilds the list for the new tab using the current search text, except
        /// while the form is loading.
        /// </summary>
        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.pnlNum.Visible = false;
                if (this.strFlag != 1)
                {
                    this.GetMenuList(this.txtID.Text);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns true when menuId is a prefix of MenuID or of QueryID, e.g. "GB" matches QueryID
        /// "GBJD" but not "JDGB". A blank search matches nothing, so no tree node is preselected.
        /// The comparison is case-sensitive.
        /// </summary>
        private static bool MatchesMenuId(DataRow row, string menuId)
        {
            if (menuId.Trim().Length == 0)
            {
                return false;
            }
            if ((row["MenuID"].ToString().Trim().Length >= menuId.Length) && (row["MenuID"].ToString().Substring(0, menuId.Length) == menuId))
            {
                return true;
            }
            return (row["QueryID"].ToString().Trim().Length >= menuId.Length) && (row["QueryID"].ToString().Substring(0, menuId.Length) == menuId);
        }

        /// <summary>
        /// Fills whichever tab is shown. Grid tab: SQL keeps sellable dishes whose MenuID or
        /// QueryID contains the search text anywhere, and selects the first. Tree tab: loads all
        /// sellable dishes, builds recommended, set-meal and category groups, and selects the first
        /// dish whose code starts with the search text. Stock and the sold-out flag come from
        /// TBPlaceGoods for the dish's own place, or for PLACE_ID when it lists several.
        /// </summary>
        private void GetMenuList(string menuId)
        {
            try
            {
                this.pnlNum.Visible = false;
                // Doubling quotes keeps a typed apostrophe inside the LIKE literal.
                string searchId = menuId.Replace("'", "''");
                if (this.tabMenu.SelectedIndex == 0)
                {
                    // The CASE tests PlaceID for a comma. With none (0), the dish's own
                    // TBPlaceGoods row supplies Stock0 and IsGuqing0; otherwise the row for
                    // PLACE_ID does. LIKE with wildcards on both sides means "JD" finds both
                    // "JD01" and "AJD".
                    this.b = "SELECT MenuID MenuID0,MenuName" + Function.ParamInfo.LANGUAGE_FLAG + " MenuName0,(SELECT UnitName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName0,SPrice SPrice0,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock0,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,(SELECT ClassName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName0,IsCompo IsCompo0 FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID LIKE '%" + searchId + "%' OR QueryID  LIKE '%" + searchId + "%') ORDER BY OrderID";
                    this.gvList.DataSource = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                    if (this.gvList.Rows.Count > 0)
                    {
                        this.txtMenu.Text = this.gvList.Rows[0].Cells["MenuName0"].Value.ToString();
                        // Selecting row 0 gives AddConsum a selected row even when the user only
                        // typed a code and pressed Enter.
                        this.gvList.Rows[0].Selected = true;
                    }
                    else
                    {
                        this.txtMenu.Text = "";
                    }
                }
                else
                {
                    TreeNode classNode;
                    TreeNode itemNode;
                    TreeNode subItemNode;
                    TreeNode foundNode = null;
                    // The tree is rebuilt from scratch on every call, so a previously selected
                    // node is lost.
                    this.tvClass.Nodes.Clear();
                    this.b = "SELECT MenuID ,QueryID,MenuName" + Function.ParamInfo.LANGUAGE_FLAG + " MenuName,(SELECT UnitName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice ,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing,IsStock,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,(SELECT ClassName" + Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,IsCompo,IsHotMenu " + " FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";
                    DataTable menus = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                    this.b = "SELECT ClassID,ClassName" + Function.ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND ClassID<>2 AND UseYn=0";
                    DataTable classes = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                    // Recommended dishes (IsHotMenu 1) come first as their own group. A dish can
                    // appear both here and under its category, and the first match in build order
                    // wins the preselection.
                    DataRow[] rows = menus.Select("IsHotMenu=1");
                    if (rows.Length > 0)
                    {
                        classNode = new TreeNode("推荐菜", 0, 0);
                        classNode.Tag = "";
                        for (int i = 0; i < rows.Length; i++)
                        {
                            itemNode = new TreeNode(rows[i]["MenuName"].ToString() + "   ￥" + rows[i]["SPrice"].ToString(), 1, 2);
                            // The Tag packs the 15 fields AddConsum reads by index,
                            // pipe-separated; the node text shows the name and price.
                            itemNode.Tag = rows[i]["MenuID"].ToString() + "|" + rows[i]["MenuName"].ToString() + "|" + rows[i]["UnitName"].ToString() + "|" + rows[i]["SPrice"].ToString() + "|" + rows[i]["Stock"].ToString() + "|" + rows[i]["IsGuqing"].ToString() + "|" + rows[i]["IsStock"].ToString() + "|" + rows[i]["CPrice"].ToString() + "|" + rows[i]["MPrice"].ToString() + "|" + rows[i]["Rate"].ToString() + "|" + rows[i]["PlaceID"].ToString() + "|" + rows[i]["ClassID"].ToString() + "|" + rows[i]["ClassName"].ToString() + "|" + rows[i]["UnitID"].ToString() + "|" + rows[i]["IsCompo"].ToString();
                            if ((foundNode == null) && MatchesMenuId(rows[i], menuId))
                            {
                                foundNode = itemNode;
                            }
                            classNode.Nodes.Add(itemNode);
                        }
                        this.tvClass.Nodes.Add(classNode);
                    }
                    // Set meals are the dishes in class 2. The class query leaves classes 1 and 2
                    // out of the category groups.
                    rows = menus.Select("ClassID=2");
                    if (rows.Length > 0)
                    {
                        classNode = new TreeNode("套餐", 0, 0);
                        classNode.Tag = "";
                        for (int i = 0; i < rows.Length; i++)
                        {
                            itemNode = new TreeNode(rows[i]["MenuName"].ToString() + "   ￥" + rows[i]["SPrice"].ToString(), 1, 2);
                            // Set-meal tags use "套" as the unit name, SPrice again in the MPrice
                            // slot, and "0" as UnitID, keeping the 15-field layout.
                            itemNode.Tag = rows[i]["MenuID"].ToString() + "|" + rows[i]["MenuName"].ToString() + "|套|" + rows[i]["SPrice"].ToString() + "|" + rows[i]["Stock"].ToString() + "|" + rows[i]["IsGuqing"].ToString() + "|" + rows[i]["IsStock"].ToString() + "|" + rows[i]["CPrice"].ToString() + "|" + rows[i]["SPrice"].ToString() + "|" + rows[i]["Rate"].ToString() + "|" + rows[i]["PlaceID"].ToString() + "|" + rows[i]["ClassID"].ToString() + "|" + rows[i]["ClassName"].ToString() + "|0|" + rows[i]["IsCompo"].ToString();
                            if ((foundNode == null) && MatchesMenuId(rows[i], menuId))
                            {
                                foundNode = itemNode;
                            }
                            classNode.Nodes.Add(itemNode);
                        }
                        this.tvClass.Nodes.Add(classNode);
                    }
                    // A class whose ParentID equals its own ClassID is a top-level group. Its
                    // children are classes that point to it with a different ClassID, giving at
                    // most two category levels.
                    DataRow[] rootClasses = classes.Select("ClassID=ParentID");
                    for (int k = 0; k < rootClasses.Length; k++)
                    {
                        classNode = new TreeNode(rootClasses[k]["ClassName"].ToString(), 0, 0);
                        classNode.Tag = "";
                        rows = classes.Select("ParentID=" + rootClasses[k]["ClassID"].ToString() + " AND ParentID<>ClassID");
                        // When a top-level class has subclasses, dishes are taken from the
                        // subclasses only. An empty subclass still gets a node.
                        if (rows.Length > 0)
                        {
                            for (int m = 0; m < rows.Length; m++)
                            {
                                itemNode = new TreeNode(rows[m]["ClassName"].ToString(), 0, 0);
                                itemNode.Tag = "";
                                DataRow[] menuRows = menus.Select("ClassID=" + rows[m]["ClassID"].ToString());
                                for (int n = 0; n < menuRows.Length; n++)
                                {
                                    subItemNode = new TreeNode(menuRows[n]["MenuName"].ToString() + "   ￥" + menuRows[n]["SPrice"].ToString(), 1, 2);
                                    subItemNode.Tag = menuRows[n]["MenuID"].ToString() + "|" + menuRows[n]["MenuName"].ToString() + "|" + menuRows[n]["UnitName"].ToString() + "|" + menuRows[n]["SPrice"].ToString() + "|" + menuRows[n]["Stock"].ToString() + "|" + menuRows[n]["IsGuqing"].ToString() + "|" + menuRows[n]["IsStock"].ToString() + "|" + menuRows[n]["CPrice"].ToString() + "|" + menuRows[n]["MPrice"].ToString() + "|" + menuRows[n]["Rate"].ToString() + "|" + menuRows[n]["PlaceID"].ToString() + "|" + menuRows[n]["ClassID"].ToString() + "|" + menuRows[n]["ClassName"].ToString() + "|" + menuRows[n]["UnitID"].ToString() + "|" + menuRows[n]["IsCompo"].ToString();
                                    if ((foundNode == null) && MatchesMenuId(menuRows[n], menuId))
                                    {
                                        foundNode = subItemNode;
                                    }
                                    itemNode.Nodes.Add(subItemNode);
                                }
                                classNode.Nodes.Add(itemNode);
                            }
                        }
                        else
                        {
                            // Without subclasses, the class's own dishes are listed directly under
                            // it.
                            rows = menus.Select("ClassID=" + rootClasses[k]["ClassID"].ToString());
                            for (int m = 0; m < rows.Length; m++)
                            {
                                itemNode = new TreeNode(rows[m]["MenuName"].ToString() + "   ￥" + rows[m]["SPrice"].ToString(), 1, 2);
                                itemNode.Tag = rows[m]["MenuID"].ToString() + "|" + rows[m]["MenuName"].ToString() + "|" + rows[m]["UnitName"].ToString() + "|" + rows[m]["SPrice"].ToString() + "|" + rows[m]["Stock"].ToString() + "|" + rows[m]["IsGuqing"].ToString() + "|" + rows[m]["IsStock"].ToString() + "|" + rows[m]["CPrice"].ToString() + "|" + rows[m]["MPrice"].ToString() + "|" + rows[m]["Rate"].ToString() + "|" + rows[m]["PlaceID"].ToString() + "|" + rows[m]["ClassID"].ToString() + "|" + rows[m]["ClassName"].ToString() + "|" + rows[m]["UnitID"].ToString() + "|" + rows[m]["IsCompo"].ToString();
                                if ((foundNode == null) && MatchesMenuId(rows[m], menuId))
                                {
                                    foundNode = itemNode;
                                }
                                classNode.Nodes.Add(itemNode);
                            }
                        }
                        this.tvClass.Nodes.Add(classNode);
                        // The preselection is applied after each top-level group, so txtMenu ends
                        // up showing the found dish's name, or blank. Setting SelectedNode raises
                        // AfterSelect.
                        if (foundNode != null)
                        {
                            this.tvClass.SelectedNode = foundNode;
                            this.txtMenu.Text = foundNode.Tag.ToString().Split(new char[] { '|' })[1];
                        }
                        else
                        {
                            this.txtMenu.Text = "";
                        }
                    }
                }
                // Focus ends in the search box, even if AfterSelect moved it to the quantity box.
                this.txtID.Focus();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Pressing on the header row clears cMenuFlag, so a right-click there opens no menu.
        /// </summary>
        private void gvConsum_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                this.cMenuFlag = 0;
            }
        }

        /// <summary>
        /// Any movement over a cell arms the context menu; see cMenuFlag for the handlers that
        /// disarm it.
        /// </summary>
        private void gvConsum_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.cMenuFlag = 1;
        }

        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        /// <summary>
        /// Movement outside cells disarms the context menu again.
        /// </summary>
        private void gvConsum_MouseMove(object sender, MouseEventArgs e)
        {
            this.cMenuFlag = 0;
        }

        /// <summary>
        /// Selects the row under the pointer before the menu opens, so cMenu_Opening and
        /// cMenu_ItemClicked act on the right-clicked line.
        /// </summary>
        private void gvConsum_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            this.gvConsum.Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Shows the clicked dish's name and returns focus to the search box, so typing continues
        /// to filter while the clicked row stays selected.
        /// </summary>
        private void gvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            if (this.gvList.CurrentRow != null)
                this.txtMenu.Text = this.gvList.CurrentRow.Cells["MenuName0"].Value.ToString();
            this.txtID.Focus();
            this.txtID.Select(0, this.txtID.Text.Length);
        }

        /// <summary>
        /// Opens the popup in add mode (Tag "1") with quantity 1 preselected, so typing replaces
        /// it. The double-clicked row is the one AddConsum will read.
        /// </summary>
        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.pnlNum.Visible = true;
            this.txtNumP.Visible = true;
            this.txtNoP.Visible = false;
            this.btnAdd.Text = "增加";
            this.lbNumP.Text = "数量";
            this.txtNumP.Text = "1";
            this.btnAdd.Tag = "1";
            this.txtNumP.Focus();
            this.txtNumP.Select(0, this.txtNumP.Text.Length);
        }

        /// <summary>
        /// KeyValue 13 is Enter, which moves to the quantity box. An empty list sends focus back to
        /// the search box.
        /// </summary>
        private void gvList_KeyDown(object sender, KeyEventArgs e)
        {
            this.pnlNum.Visible = false;
            if (this.gvList.Rows.Count > 0)
            {
                if (e.KeyValue == 13)
                {
                    this.txtNum.Focus();
                    this.txtNum.Select(0, this.txtNum.Text.Length);
                }
            }
            else
            {
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
        }

        private void gvList_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        private void groupBox1_Click(object sender, EventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
            this.txtID.Visible = false;
        }

        /// <summary>
        /// Closes with DialogResult No without saving, so every staged change is dropped. F10 does
        /// the same through WndProc.
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.No;
            base.Close();
        }

        /// <summary>
        /// components owns imageList1 and cMenu, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and is the only place where handlers are attached to events. For
        /// example, gvConsum's ContextMenuStrip is cMenu, tvClass raises AfterSelect and
        /// NodeMouseDoubleClick, and button1 is the CancelButton. cMenu starts empty and is filled
        /// at load. The hidden columns on both grids carry the data AddConsum and the save steps
        /// read by column name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AddConsumS));
            this.lbMenu = new Label();
            this.txtMenu = new Label();
            this.groupBox1 = new GroupBox();
            this.tabMenu = new TabControl();
            this.tabPage1 = new TabPage();
            this.gvList = new DataGridView();
            this.MenuID0 = new DataGridViewTextBoxColumn();
            this.MenuName0 = new DataGridViewTextBoxColumn();
            this.UnitName0 = new DataGridViewTextBoxColumn();
            this.SPrice0 = new DataGridViewTextBoxColumn();
            this.Stock0 = new DataGridViewTextBoxColumn();
            this.IsGuqing0 = new DataGridViewTextBoxColumn();
            this.IsStock0 = new DataGridViewTextBoxColumn();
            this.CPrice0 = new DataGridViewTextBoxColumn();
            this.MPrice0 = new DataGridViewTextBoxColumn();
            this.Rate0 = new DataGridViewTextBoxColumn();
            this.MenuType0 = new DataGridViewTextBoxColumn();
            this.PlaceID0 = new DataGridViewTextBoxColumn();
            this.UnitID0 = new DataGridViewTextBoxColumn();
            this.ClassID0 = new DataGridViewTextBoxColumn();
            this.ClassName0 = new DataGridViewTextBoxColumn();
            this.IsCompo0 = new DataGridViewTextBoxColumn();
            this.AutoCol = new DataGridViewTextBoxColumn();
            this.tabPage2 = new TabPage();
            this.tvClass = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.btnOK = new ImageButton();
            this.txtNum = new NumTextBox();
            this.lbNum = new Label();
            this.txtID = new TextBox();
            this.lbID = new Label();
            this.gvConsum = new DataGridView();
            this.cMenu = new ContextMenuStrip(this.components);
            this.txtTable = new Label();
            this.lbTable = new Label();
            this.imageButton1 = new ImageButton();
            this.txtPrice = new Label();
            this.lbPrice = new Label();
            this.btnAddConsum = new ImageButton();
            this.btnDel = new Button();
            this.btnService = new Button();
            this.btnChange = new Button();
            this.btnMemo = new Button();
            this.cmbType = new ComboBox();
            this.pnlNum = new Panel();
            this.txtNoP = new TextBox();
            this.btnCancel = new Button();
            this.txtNumP = new NumTextBox();
            this.btnAdd = new Button();
            this.lbNumP = new Label();
            this.btnPrint = new Button();
            this.btnDeposit = new Button();
            this.button1 = new Button();
            this.States = new DataGridViewTextBoxColumn();
            this.MenuID = new DataGridViewTextBoxColumn();
            this.MenuName = new DataGridViewTextBoxColumn();
            this.SPrice = new DataGridViewTextBoxColumn();
            this.Counts = new DataGridViewTextBoxColumn();
            this.Price = new DataGridViewTextBoxColumn();
            this.BuyFlag = new DataGridViewTextBoxColumn();
            this.BuyFlagName = new DataGridViewTextBoxColumn();
            this.UnitName = new DataGridViewTextBoxColumn();
            this.ClassName = new DataGridViewTextBoxColumn();
            this.InDate = new DataGridViewTextBoxColumn();
            this.InUser = new DataGridViewTextBoxColumn();
            this.UnitID = new DataGridViewTextBoxColumn();
            this.ClassID = new DataGridViewTextBoxColumn();
            this.CPrice = new DataGridViewTextBoxColumn();
            this.MPrice = new DataGridViewTextBoxColumn();
            this.Rate = new DataGridViewTextBoxColumn();
            this.PlaceID = new DataGridViewTextBoxColumn();
            this.InFlag = new DataGridViewTextBoxColumn();
            this.Memos = new DataGridViewTextBoxColumn();
            this.TargetID = new DataGridViewTextBoxColumn();
            this.OrderNo = new DataGridViewTextBoxColumn();
            this.IsStock = new DataGridViewTextBoxColumn();
            this.MenuType = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize)this.gvList).BeginInit();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)this.gvConsum).BeginInit();
            this.pnlNum.SuspendLayout();
            base.SuspendLayout();
            this.lbMenu.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbMenu.ForeColor = Color.DarkGreen;
            this.lbMenu.Location = new Point(7, 14);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new Size(0x7f, 0x17);
            this.lbMenu.TabIndex = 1;
            this.lbMenu.Text = "当前菜品：";
            this.lbMenu.TextAlign = ContentAlignment.MiddleRight;
            this.lbMenu.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.txtMenu.AutoSize = true;
            this.txtMenu.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtMenu.ForeColor = Color.Red;
            this.txtMenu.Location = new Point(0x7d, 0x11);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new Size(0x3e, 0x10);
            this.txtMenu.TabIndex = 2;
            this.txtMenu.Text = "label1";
            this.txtMenu.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.groupBox1.Controls.Add(this.tabMenu);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lbNum);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.lbID);
            this.groupBox1.Controls.Add(this.txtMenu);
            this.groupBox1.Controls.Add(this.lbMenu);
            this.groupBox1.Location = new Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x17b, 0x21e);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new EventHandler(this.groupBox1_Click);
            this.tabMenu.Controls.Add(this.tabPage1);
            this.tabMenu.Controls.Add(this.tabPage2);
            this.tabMenu.Location = new Point(0, 0x66);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new Size(0x17b, 440);
            this.tabMenu.TabIndex = 7;
            this.tabMenu.SelectedIndexChanged += new EventHandler(this.tabMenu_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.gvList);
            this.tabPage1.Location = new Point(4, 0x15);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x173, 0x19f);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "编号查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.BackgroundColor = Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.WhiteSmoke;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = style;
            this.gvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new DataGridViewColumn[] { this.MenuID0, this.MenuName0, this.UnitName0, this.SPrice0, this.Stock0, this.IsGuqing0, this.IsStock0, this.CPrice0, this.MPrice0, this.Rate0, this.MenuType0, this.PlaceID0, this.UnitID0, this.ClassID0, this.ClassName0, this.IsCompo0, this.AutoCol });
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new Point(0, 0);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            style = new DataGridViewCellStyle();
            style.SelectionBackColor = Color.Honeydew;
            style.SelectionForeColor = Color.Black;
            this.gvList.RowsDefaultCellStyle = style;
            this.gvList.RowTemplate.Height = 0x17;
            this.gvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new Size(0x173, 0x19f);
            this.gvList.TabIndex = 15;
            this.gvList.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvList_CellMouseClick);
            this.gvList.MouseClick += new MouseEventHandler(this.gvList_MouseClick);
            this.gvList.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvList_CellMouseDoubleClick);
            this.gvList.KeyDown += new KeyEventHandler(this.gvList_KeyDown);
            this.MenuID0.DataPropertyName = "MenuID0";
            this.MenuID0.HeaderText = "编号";
            this.MenuID0.Name = "MenuID0";
            this.MenuID0.ReadOnly = true;
            this.MenuID0.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.MenuID0.Width = 60;
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.MenuName0.Width = 120;
            this.UnitName0.DataPropertyName = "UnitName0";
            this.UnitName0.HeaderText = "单位";
            this.UnitName0.Name = "UnitName0";
            this.UnitName0.ReadOnly = true;
            this.UnitName0.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UnitName0.Width = 0x37;
            this.SPrice0.DataPropertyName = "SPrice0";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "N1";
            style.NullValue = "0";
            this.SPrice0.DefaultCellStyle = style;
            this.SPrice0.HeaderText = "单价";
            this.SPrice0.Name = "SPrice0";
            this.SPrice0.ReadOnly = true;
            this.SPrice0.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.SPrice0.Width = 0x37;
            this.Stock0.DataPropertyName = "Stock0";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "N1";
            style.NullValue = "0";
            this.Stock0.DefaultCellStyle = style;
            this.Stock0.HeaderText = "库存";
            this.Stock0.Name = "Stock0";
            this.Stock0.ReadOnly = true;
            this.Stock0.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Stock0.Width = 0x37;
            this.IsGuqing0.DataPropertyName = "IsGuqing0";
            this.IsGuqing0.HeaderText = "IsGuqing";
            this.IsGuqing0.Name = "IsGuqing0";
            this.IsGuqing0.ReadOnly = true;
            this.IsGuqing0.Visible = false;
            this.IsStock0.DataPropertyName = "IsStock0";
            this.IsStock0.HeaderText = "IsStock";
            this.IsStock0.Name = "IsStock0";
            this.IsStock0.ReadOnly = true;
            this.IsStock0.Visible = false;
            this.CPrice0.DataPropertyName = "CPrice0";
            this.CPrice0.HeaderText = "CPrice";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.Visible = false;
            this.MPrice0.DataPropertyName = "MPrice0";
            this.MPrice0.HeaderText = "MPrice";
            this.MPrice0.Name = "MPrice0";
            this.MPrice0.ReadOnly = true;
            this.MPrice0.Visible = false;
            this.Rate0.DataPropertyName = "Rate0";
            this.Rate0.HeaderText = "Rate";
            this.Rate0.Name = "Rate0";
            this.Rate0.ReadOnly = true;
            this.Rate0.Visible = false;
            this.MenuType0.DataPropertyName = "MenuType0";
            this.MenuType0.HeaderText = "MenuType";
            this.MenuType0.Name = "MenuType0";
            this.MenuType0.ReadOnly = true;
            this.MenuType0.Visible = false;
            this.PlaceID0.DataPropertyName = "PlaceID0";
            this.PlaceID0.HeaderText = "PlaceID";
            this.PlaceID0.Name = "PlaceID0";
            this.PlaceID0.ReadOnly = true;
            this.PlaceID0.Visible = false;
            this.UnitID0.DataPropertyName = "UnitID0";
            this.UnitID0.HeaderText = "UnitID";
            this.UnitID0.Name = "UnitID0";
            this.UnitID0.ReadOnly = true;
            this.UnitID0.Visible = false;
            this.ClassID0.DataPropertyName = "ClassID0";
            this.ClassID0.HeaderText = "ClassID0";
            this.ClassID0.Name = "ClassID0";
            this.ClassID0.ReadOnly = true;
            this.ClassID0.Visible = false;
            this.ClassName0.DataPropertyName = "ClassName0";
            this.ClassName0.HeaderText = "ClassName0";
            this.ClassName0.Name = "ClassName0";
            this.ClassName0.ReadOnly = true;
            this.ClassName0.Visible = false;
            this.IsCompo0.DataPropertyName = "IsCompo0";
            this.IsCompo0.HeaderText = "IsCompo0";
            this.IsCompo0.Name = "IsCompo0";
            this.IsCompo0.ReadOnly = true;
            this.IsCompo0.Visible = false;
            this.AutoCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            this.tabPage2.Controls.Add(this.tvClass);
            this.tabPage2.Location = new Point(4, 0x15);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x173, 0x19f);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "分类查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tvClass.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new Point(0, 0);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new Size(0x173, 0x19f);
            this.tvClass.TabIndex = 2;
            this.tvClass.AfterSelect += new TreeViewEventHandler(this.tvClass_AfterSelect);
            this.tvClass.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvClass_NodeMouseDoubleClick);
            this.imageList1.ImageStream = (ImageListStreamer)manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "page.png");
            this.imageList1.Images.SetKeyName(2, "page1.png");
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImage = (Image)manager.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(0xf3, 0x42);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x5f, 0x1d);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "增加(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.txtNum.Location = new Point(0x74, 0x49);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(100, 0x15);
            this.txtNum.TabIndex = 1;
            this.txtNum.Text = "1";
            this.txtNum.KeyDown += new KeyEventHandler(this.txtNum_KeyDown);
            this.txtNum.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.lbNum.Location = new Point(10, 0x46);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new Size(100, 0x17);
            this.lbNum.TabIndex = 5;
            this.lbNum.Text = "数量(F3)";
            this.lbNum.TextAlign = ContentAlignment.MiddleRight;
            this.lbNum.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.txtID.Location = new Point(0x74, 0x2e);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(100, 0x15);
            this.txtID.TabIndex = 0;
            this.txtID.TextChanged += new EventHandler(this.txtID_TextChanged);
            this.txtID.KeyDown += new KeyEventHandler(this.txtID_KeyDown);
            this.txtID.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.lbID.Location = new Point(10, 0x2e);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(100, 0x17);
            this.lbID.TabIndex = 3;
            this.lbID.Text = "简拼/编码(F2)";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            this.lbID.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.WhiteSmoke;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = style;
            this.gvConsum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new DataGridViewColumn[] { this.States, this.MenuID, this.MenuName, this.SPrice, this.Counts, this.Price, this.BuyFlag, this.BuyFlagName, this.UnitName, this.ClassName, this.InDate, this.InUser, this.UnitID, this.ClassID, this.CPrice, this.MPrice, this.Rate, this.PlaceID, this.InFlag, this.Memos, this.TargetID, this.OrderNo, this.IsStock, this.MenuType });
            foreach (DataGridViewColumn column in this.gvConsum.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.gvConsum.ContextMenuStrip = this.cMenu;
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new Point(390, 0x63);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            style = new DataGridViewCellStyle();
            style.SelectionBackColor = Color.Honeydew;
            style.SelectionForeColor = Color.Black;
            this.gvConsum.RowsDefaultCellStyle = style;
            this.gvConsum.RowTemplate.Height = 0x17;
            this.gvConsum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new Size(0x1d7, 0x1b7);
            this.gvConsum.TabIndex = 0x10;
            this.gvConsum.CellMouseMove += new DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseMove);
            this.gvConsum.MouseMove += new MouseEventHandler(this.gvConsum_MouseMove);
            this.gvConsum.MouseClick += new MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(this.gvConsum_RowContextMenuStripNeeded);
            this.gvConsum.CellMouseDown += new DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDown);
            this.cMenu.BackColor = Color.Azure;
            this.cMenu.Name = "cMenu";
            this.cMenu.ShowImageMargin = false;
            this.cMenu.ShowItemToolTips = false;
            this.cMenu.Size = new Size(0x24, 4);
            this.cMenu.Opening += new CancelEventHandler(this.cMenu_Opening);
            this.cMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.cMenu_ItemClicked);
            this.txtTable.AutoSize = true;
            this.txtTable.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtTable.ForeColor = Color.Red;
            this.txtTable.Location = new Point(0x1e1, 0x11);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new Size(0x3e, 0x10);
            this.txtTable.TabIndex = 0x12;
            this.txtTable.Text = "label1";
            this.txtTable.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.lbTable.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbTable.ForeColor = Color.DarkGreen;
            this.lbTable.Location = new Point(390, 14);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new Size(0x66, 0x17);
            this.lbTable.TabIndex = 0x11;
            this.lbTable.Text = "餐台号：";
            this.lbTable.TextAlign = ContentAlignment.MiddleRight;
            this.lbTable.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.imageButton1.BackColor = Color.Transparent;
            this.imageButton1.BackgroundImage = (Image)manager.GetObject("imageButton1.BackgroundImage");
            this.imageButton1.BackgroundImageLayout = ImageLayout.Stretch;
            this.imageButton1.FlatAppearance.BorderSize = 0;
            this.imageButton1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.imageButton1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.imageButton1.FlatStyle = FlatStyle.Flat;
            this.imageButton1.ForeColor = Color.Yellow;
            this.imageButton1.Location = new Point(0x2f6, 8);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new Size(0x5f, 0x1d);
            this.imageButton1.TabIndex = 0x13;
            this.imageButton1.Text = "顾客结账(F10)";
            this.imageButton1.UseVisualStyleBackColor = true;
            this.imageButton1.Click += new EventHandler(this.imageButton1_Click);
            this.txtPrice.AutoSize = true;
            this.txtPrice.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtPrice.ForeColor = Color.Red;
            this.txtPrice.Location = new Point(0x282, 0x11);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(0x3e, 0x10);
            this.txtPrice.TabIndex = 0x15;
            this.txtPrice.Text = "label1";
            this.txtPrice.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.lbPrice.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbPrice.ForeColor = Color.DarkGreen;
            this.lbPrice.Location = new Point(0x229, 14);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new Size(0x66, 0x17);
            this.lbPrice.TabIndex = 20;
            this.lbPrice.Text = "合计金额：";
            this.lbPrice.TextAlign = ContentAlignment.MiddleRight;
            this.lbPrice.MouseClick += new MouseEventHandler(this.lbTable_MouseClick);
            this.btnAddConsum.BackColor = Color.Transparent;
            this.btnAddConsum.BackgroundImage = (Image)manager.GetObject("btnAddConsum.BackgroundImage");
            this.btnAddConsum.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddConsum.FlatAppearance.BorderSize = 0;
            this.btnAddConsum.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddConsum.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAddConsum.FlatStyle = FlatStyle.Flat;
            this.btnAddConsum.ForeColor = Color.White;
            this.btnAddConsum.Location = new Point(0x2f6, 0x40);
            this.btnAddConsum.Name = "btnAddConsum";
            this.btnAddConsum.Size = new Size(0x5f, 0x1d);
            this.btnAddConsum.TabIndex = 0x16;
            this.btnAddConsum.Text = "确认落单(F8)";
            this.btnAddConsum.UseVisualStyleBackColor = true;
            this.btnAddConsum.Click += new EventHandler(this.btnAddConsum_Click);
            this.btnDel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnDel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDel.FlatStyle = FlatStyle.Flat;
            this.btnDel.ForeColor = Color.DarkGreen;
            this.btnDel.Location = new Point(0x2b6, 0x20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(50, 30);
            this.btnDel.TabIndex = 0x17;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Visible = false;
            this.btnDel.MouseLeave += new EventHandler(this.btnDel_MouseLeave);
            this.btnDel.MouseMove += new MouseEventHandler(this.btnDel_MouseMove);
            this.btnService.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnService.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnService.FlatAppearance.BorderSize = 0;
            this.btnService.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnService.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnService.FlatStyle = FlatStyle.Flat;
            this.btnService.ForeColor = Color.DarkGreen;
            this.btnService.Location = new Point(0x2b6, 0x22);
            this.btnService.Name = "btnService";
            this.btnService.Size = new Size(50, 30);
            this.btnService.TabIndex = 0x18;
            this.btnService.Text = "赠送";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Visible = false;
            this.btnService.MouseLeave += new EventHandler(this.btnService_MouseLeave);
            this.btnService.MouseMove += new MouseEventHandler(this.btnService_MouseMove);
            this.btnChange.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnChange.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChange.FlatAppearance.BorderSize = 0;
            this.btnChange.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnChange.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnChange.FlatStyle = FlatStyle.Flat;
            this.btnChange.ForeColor = Color.DarkGreen;
            this.btnChange.Location = new Point(0x2b6, 0x20);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(50, 30);
            this.btnChange.TabIndex = 0x19;
            this.btnChange.Text = "转台";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.MouseLeave += new EventHandler(this.btnChange_MouseLeave);
            this.btnChange.MouseMove += new MouseEventHandler(this.btnChange_MouseMove);
            this.btnMemo.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnMemo.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnMemo.FlatAppearance.BorderSize = 0;
            this.btnMemo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMemo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnMemo.FlatStyle = FlatStyle.Flat;
            this.btnMemo.ForeColor = Color.DarkGreen;
            this.btnMemo.Location = new Point(0x245, 0x41);
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new Size(0x47, 30);
            this.btnMemo.TabIndex = 0x1a;
            this.btnMemo.Text = "整单备注";
            this.btnMemo.UseVisualStyleBackColor = true;
            this.btnMemo.Click += new EventHandler(this.btnMemo_Click);
            this.btnMemo.MouseLeave += new EventHandler(this.btnMemo_MouseLeave);
            this.btnMemo.MouseMove += new MouseEventHandler(this.btnMemo_MouseMove);
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new Point(0x292, 0x45);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(0x5e, 0x16);
            this.cmbType.TabIndex = 0x1b;
            this.pnlNum.Anchor = AnchorStyles.None;
            this.pnlNum.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.pnlNum.Controls.Add(this.txtNoP);
            this.pnlNum.Controls.Add(this.btnCancel);
            this.pnlNum.Controls.Add(this.txtNumP);
            this.pnlNum.Controls.Add(this.btnAdd);
            this.pnlNum.Controls.Add(this.lbNumP);
            this.pnlNum.Location = new Point(0x148, 0xfb);
            this.pnlNum.Name = "pnlNum";
            this.pnlNum.Size = new Size(0x10d, 0x2a);
            this.pnlNum.TabIndex = 0x65;
            this.pnlNum.Visible = false;
            this.txtNoP.Location = new Point(0x40, 12);
            this.txtNoP.Name = "txtNoP";
            this.txtNoP.Size = new Size(70, 0x15);
            this.txtNoP.TabIndex = 0x1b;
            this.txtNoP.KeyPress += new KeyPressEventHandler(this.txtNoP_KeyPress);
            this.btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.Red;
            this.btnCancel.Location = new Point(0xce, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(50, 30);
            this.btnCancel.TabIndex = 0x1a;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseLeave += new EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseMove += new MouseEventHandler(this.btnCancel_MouseMove);
            this.txtNumP.Location = new Point(0x40, 12);
            this.txtNumP.Name = "txtNumP";
            this.txtNumP.Size = new Size(70, 0x15);
            this.txtNumP.TabIndex = 0x19;
            this.txtNumP.Text = "1";
            this.txtNumP.KeyPress += new KeyPressEventHandler(this.txtNumP_KeyPress);
            this.btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.ForeColor = Color.DarkGreen;
            this.btnAdd.Location = new Point(150, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(50, 30);
            this.btnAdd.TabIndex = 0x18;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseLeave += new EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new MouseEventHandler(this.btnAdd_MouseMove);
            this.lbNumP.ForeColor = Color.DarkGreen;
            this.lbNumP.Location = new Point(3, 0x12);
            this.lbNumP.Name = "lbNumP";
            this.lbNumP.Size = new Size(0x39, 12);
            this.lbNumP.TabIndex = 1;
            this.lbNumP.Text = "数量";
            this.lbNumP.TextAlign = ContentAlignment.MiddleRight;
            this.btnPrint.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.ForeColor = Color.DarkGreen;
            this.btnPrint.Location = new Point(0x252, 0x20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(0x4b, 30);
            this.btnPrint.TabIndex = 0x66;
            this.btnPrint.Text = "打印小票";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseLeave += new EventHandler(this.btnPrint_MouseLeave);
            this.btnPrint.MouseMove += new MouseEventHandler(this.btnPrint_MouseMove);
            this.btnDeposit.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnDeposit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDeposit.FlatAppearance.BorderSize = 0;
            this.btnDeposit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDeposit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDeposit.FlatStyle = FlatStyle.Flat;
            this.btnDeposit.ForeColor = Color.DarkGreen;
            this.btnDeposit.Location = new Point(500, 0x41);
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new Size(0x4b, 30);
            this.btnDeposit.TabIndex = 0x67;
            this.btnDeposit.Text = "添加押金";
            this.btnDeposit.UseVisualStyleBackColor = true;
            this.btnDeposit.Click += new EventHandler(this.btnDeposit_Click);
            this.btnDeposit.MouseLeave += new EventHandler(this.btnDeposit_MouseLeave);
            this.btnDeposit.MouseMove += new MouseEventHandler(this.btnDeposit_MouseMove);
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(0x1c6, 0x91);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x26, 0x17);
            this.button1.TabIndex = 0x68;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.States.DataPropertyName = "States";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.States.DefaultCellStyle = style;
            this.States.HeaderText = "状态";
            this.States.Name = "States";
            this.States.ReadOnly = true;
            this.States.Width = 50;
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            this.MenuID.Width = 5;
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 120;
            this.SPrice.DataPropertyName = "SPrice";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "N1";
            style.NullValue = "0";
            this.SPrice.DefaultCellStyle = style;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 50;
            this.Counts.DataPropertyName = "Counts";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "N1";
            style.NullValue = "0";
            this.Counts.DefaultCellStyle = style;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 50;
            this.Price.DataPropertyName = "Price";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "N1";
            style.NullValue = "0";
            this.Price.DefaultCellStyle = style;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 60;
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "BuyFlag";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Visible = false;
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = style;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 40;
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 60;
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 120;
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.UnitID.DataPropertyName = "UnitID";
            this.UnitID.HeaderText = "UnitID";
            this.UnitID.Name = "UnitID";
            this.UnitID.ReadOnly = true;
            this.UnitID.Visible = false;
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "CPrice";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Visible = false;
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "MPrice";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Visible = false;
            this.Rate.DataPropertyName = "Rate";
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Visible = false;
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "PlaceID";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Visible = false;
            this.InFlag.DataPropertyName = "InFlag";
            this.InFlag.HeaderText = "InFlag";
            this.InFlag.Name = "InFlag";
            this.InFlag.ReadOnly = true;
            this.InFlag.Visible = false;
            this.Memos.DataPropertyName = "Memos";
            this.Memos.HeaderText = "Memos";
            this.Memos.Name = "Memos";
            this.Memos.ReadOnly = true;
            this.Memos.Visible = false;
            this.TargetID.DataPropertyName = "TargetID";
            this.TargetID.HeaderText = "TargetID";
            this.TargetID.Name = "TargetID";
            this.TargetID.ReadOnly = true;
            this.TargetID.Visible = false;
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "IsStock";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Visible = false;
            this.MenuType.DataPropertyName = "MenuType";
            this.MenuType.HeaderText = "MenuType";
            this.MenuType.Name = "MenuType";
            this.MenuType.ReadOnly = true;
            this.MenuType.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button1;
            base.ClientSize = new Size(0x361, 0x220);
            base.Controls.Add(this.btnDeposit);
            base.Controls.Add(this.pnlNum);
            base.Controls.Add(this.cmbType);
            base.Controls.Add(this.btnAddConsum);
            base.Controls.Add(this.btnMemo);
            base.Controls.Add(this.btnPrint);
            base.Controls.Add(this.txtPrice);
            base.Controls.Add(this.lbPrice);
            base.Controls.Add(this.btnDel);
            base.Controls.Add(this.imageButton1);
            base.Controls.Add(this.txtTable);
            base.Controls.Add(this.btnChange);
            base.Controls.Add(this.btnService);
            base.Controls.Add(this.lbTable);
            base.Controls.Add(this.gvConsum);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.button1);
            base.Name = "AddConsumS";
            this.Text = "增加消费";
            base.MouseClick += new MouseEventHandler(this.AddConsumS_MouseClick);
            base.Activated += new EventHandler(this.AddConsumS_Activated);
            base.Load += new EventHandler(this.AddConsumS_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize)this.gvList).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize)this.gvConsum).EndInit();
            this.pnlNum.ResumeLayout(false);
            this.pnlNum.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Writes one TBConsumList line from a staging row, at the given InputID and OrderNo.
        /// countFlag is stored as CountFlag, which GetConsumInfo multiplies into Price: 1 charges
        /// the line, 0 makes it free, and -1 cancels an equal earlier line. The text state label is
        /// mapped back to 1–4, and a comma PlaceID list is stored as PLACE_ID.
        /// </summary>
        private void InsertConsum(DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag)
        {
            try
            {
                SQLiteParameter[] cmdParms = new SQLiteParameter[21];
                cmdParms[0] = new SQLiteParameter("@InputID", inputID);
                cmdParms[1] = new SQLiteParameter("@OrderNo", orderNum);
                cmdParms[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());
                cmdParms[3] = new SQLiteParameter("@SPrice", dr["SPrice"].ToString());
                cmdParms[4] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                cmdParms[5] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                cmdParms[6] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                // BuyTime is stored as "yyyy-MM-dd HH:mm:ss" text. Every line of one confirm
                // shares the same instant.
                cmdParms[7] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                cmdParms[8] = new SQLiteParameter("@BuyFlag", dr["BuyFlag"].ToString());
                cmdParms[9] = new SQLiteParameter("@TargetID", dr["TargetID"].ToString());
                // Read from the combo at save time, so every line written in one confirm, refund
                // and move records included, gets the same BuyType.
                cmdParms[10] = new SQLiteParameter("@BuyType", this.cmbType.SelectedValue.ToString());
                cmdParms[11] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                cmdParms[12] = new SQLiteParameter("@CountFlag", countFlag);
                // The reverse of the CASE in GetConsumInfo. Component or unknown labels fall
                // through to "1".
                if (dr["States"].ToString() == "已点")
                {
                    cmdParms[13] = new SQLiteParameter("@States", "1");
                }
                else if (dr["States"].ToString() == "入厨")
                {
                    cmdParms[13] = new SQLiteParameter("@States", "2");
                }
                else if (dr["States"].ToString() == "出品")
                {
                    cmdParms[13] = new SQLiteParameter("@States", "3");
                }
                else if (dr["States"].ToString() == "上菜")
                {
                    cmdParms[13] = new SQLiteParameter("@States", "4");
                }
                else
                {
                    cmdParms[13] = new SQLiteParameter("@States", "1");
                }
                cmdParms[14] = new SQLiteParameter("@InUser", Function.ParamInfo.USER_ID);
                cmdParms[15] = new SQLiteParameter("@TerminalID", "0");
                cmdParms[0x10] = new SQLiteParameter("@Memos", dr["Memos"].ToString());
                // Same rule as in AddConsum: a comma list of places is saved as PLACE_ID, and a
                // single place is kept.
                string[] placeIds = dr["PlaceID"].ToString().Split(new char[] { ',' });
                if (placeIds.Length > 1)
                {
                    cmdParms[0x11] = new SQLiteParameter("@PlaceID", Function.ParamInfo.PLACE_ID);
                }
                else
                {
                    cmdParms[0x11] = new SQLiteParameter("@PlaceID", placeIds[0]);
                }
                cmdParms[0x12] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                cmdParms[0x13] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                cmdParms[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());
                this.b = "INSERT INTO TBConsumList ";
                this.b = this.b + "(InputID,";
                this.b = this.b + "OrderNo,";
                this.b = this.b + "MenuID,";
                this.b = this.b + "SPrice,";
                this.b = this.b + "CPrice,";
                this.b = this.b + "MPrice,";
                this.b = this.b + "Rate,";
                this.b = this.b + "BuyTime,";
                this.b = this.b + "BuyFlag,";
                this.b = this.b + "TargetID,";
                this.b = this.b + "BuyType,";
                this.b = this.b + "Counts,";
                this.b = this.b + "CountFlag,";
                this.b = this.b + "States,";
                this.b = this.b + "InUser,";
                this.b = this.b + "TerminalID,";
                this.b = this.b + "Memos,";
                this.b = this.b + "PlaceID,";
                this.b = this.b + "MenuType,";
                this.b = this.b + "UnitID,";
                this.b = this.b + "ClassID)";
                this.b = this.b + "VALUES";
                this.b = this.b + "(@InputID,";
                this.b = this.b + "@OrderNo,";
                this.b = this.b + "@MenuID,";
                this.b = this.b + "@SPrice,";
                this.b = this.b + "@CPrice,";
                this.b = this.b + "@MPrice,";
                this.b = this.b + "@Rate,";
                this.b = this.b + "@BuyTime,";
                this.b = this.b + "@BuyFlag,";
                this.b = this.b + "@TargetID,";
                this.b = this.b + "@BuyType,";
                this.b = this.b + "@Counts,";
                this.b = this.b + "@CountFlag,";
                this.b = this.b + "@States,";
                this.b = this.b + "@InUser,";
                this.b = this.b + "@TerminalID,";
                this.b = this.b + "@Memos,";
                this.b = this.b + "@PlaceID,";
                this.b = this.b + "@MenuType,";
                this.b = this.b + "@UnitID,";
                this.b = this.b + "@ClassID)";
                Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, cmdParms);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// For each line flagged to move (InFlag 3), writes three changes. The stored original gets
        /// its two-digit code (14 or 54). A move-out record (BuyFlag 4, CountFlag -1) is added
        /// under this InputID. A move-in copy (BuyFlag 5, CountFlag 1) is added under the target
        /// InputID, after that order's highest OrderNo. The target table's Amount then rises by
        /// SPrice × Counts, e.g. 12 × 2 = 24. Returns the last OrderNo used here.
        /// </summary>
        private int InsertChangeMenu(string inputID, int orderNum, DateTime inTime)
        {
            try
            {
                // Copy() keeps dtConsum intact; the flag edits below touch only the copy's rows.
                DataRow[] changeRows = this.dtConsum.Copy().Select("InFlag=3");
                for (int i = 0; i < changeRows.Length; i++)
                {
                    // The original is found by InputID and its loaded OrderNo. Moving is only
                    // offered for stored lines, which carry a real OrderNo.
                    this.b = "UPDATE TBConsumList SET BuyFlag=" + changeRows[i]["BuyFlag"].ToString() + " WHERE InputID='" + inputID + "' AND OrderNo=" + changeRows[i]["OrderNo"].ToString();
                    Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                    orderNum++;
                    changeRows[i]["BuyFlag"] = "4";
                    this.InsertConsum(changeRows[i], inputID, orderNum, inTime, -1);
                    int targetOrderNo = 0;
                    string targetID = changeRows[i]["TargetID"].ToString();
                    this.b = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + targetID + "'";
                    object maxOrderNo = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b);
                    if (maxOrderNo is DBNull)
                    {
                        targetOrderNo = 1;
                    }
                    else
                    {
                        targetOrderNo = Convert.ToInt32(maxOrderNo) + 1;
                    }
                    changeRows[i]["BuyFlag"] = "5";
                    // TargetID switches to this order's InputID, so the moved-in line points back
                    // at its source.
                    changeRows[i]["TargetID"] = inputID;
                    this.InsertConsum(changeRows[i], targetID, targetOrderNo, inTime, 1);
                    // The target table is found through its InputID, so every TBTableList row
                    // sharing that InputID gets the amount.
                    this.b = "UPDATE TBTableList SET Amount=Amount+" + (Convert.ToDecimal(changeRows[i]["SPrice"]) * Convert.ToDecimal(changeRows[i]["Counts"])).ToString() + " WHERE TableID IN (SELECT TableID FROM TBTableList WHERE InputID='" + targetID + "')";
                    Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                }
                return orderNum;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Saves refunds (InFlag 2). The stored original gets its two-digit code (12 or 52). A
        /// refund record (BuyFlag 2, CountFlag -1) cancels the full stored quantity. When only part
        /// is refunded, the remainder is added back as a new ordered line. Then stock is returned,
        /// a refund slip is printed per place, and delivery slips follow. Set meals are expanded
        /// into component lines for stock and printing only.
        /// </summary>
        private int InsertDelMenu(string inputID, int orderNum, DateTime inTime)
        {
            DsReport.AddConsumDataTable printTable = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable singleTable;
            DataRow[] rows;
            DataRow row;
            string printer = "";
            try
            {
                DataTable consum = this.dtConsum.Copy();
                DataRow[] comboRows = consum.Select("ClassID=2 AND InFlag=2");
                for (int i = 0; i < comboRows.Length; i++)
                {
                    // counts is the stored quantity. backNum is the refunded quantity, parsed from
                    // BuyFlagName after its two-character prefix, e.g. "退_1" gives 1.
                    decimal counts = Convert.ToDecimal(comboRows[i]["Counts"].ToString());
                    decimal backNum = Convert.ToDecimal(comboRows[i]["BuyFlagName"].ToString().Substring(2));
                    this.b = "UPDATE TBConsumList SET BuyFlag=" + comboRows[i]["BuyFlag"].ToString() + " WHERE InputID='" + inputID + "' AND OrderNo=" + comboRows[i]["OrderNo"].ToString();
                    Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                    orderNum++;
                    comboRows[i]["BuyFlag"] = "2";
                    // The refund record carries the full stored quantity. For example, with counts
                    // 3 and backNum 1: the original 3 is re-flagged, the record counts -3, and a
                    // new line adds +2, so 2 portions remain charged.
                    this.InsertConsum(comboRows[i], inputID, orderNum, inTime, -1);
                    if (counts != backNum)
                    {
                        comboRows[i]["Counts"] = (counts - backNum).ToString();
                        comboRows[i]["BuyFlag"] = "1";
                        orderNum++;
                        this.InsertConsum(comboRows[i], inputID, orderNum, inTime, 1);
                    }
                    // Components come from TBMenuCompose. Each gets Nums × backNum, e.g. 2 per set
                    // × 1 refunded set = 2. The set row is then removed, so the loops below see
                    // only its components.
                    this.b = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + comboRows[i]["MenuID"].ToString();
                    DataTable subMenus = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                    for (int j = 0; j < subMenus.Rows.Count; j++)
                    {
                        row = consum.NewRow();
                        row["MenuID"] = subMenus.Rows[j]["SubMenuID"].ToString();
                        row["MenuName"] = subMenus.Rows[j]["MenuName"].ToString();
                        row["PlaceID"] = subMenus.Rows[j]["PlaceID"].ToString();
                        row["IsStock"] = subMenus.Rows[j]["IsStock"].ToString();
                        row["BuyFlagName"] = "退单";
                        row["Memos"] = comboRows[i]["Memos"].ToString();
                        row["UnitName"] = subMenus.Rows[j]["UnitName"].ToString();
                        // MenuType "True" marks a component line, so the place loop below changes
                        // its stock and prints it but writes no database row for it.
                        row["MenuType"] = "True";
                        row["InFlag"] = comboRows[i]["InFlag"].ToString();
                        row["Counts"] = Convert.ToDecimal(subMenus.Rows[j]["Nums"].ToString()) * backNum;
                        consum.Rows.Add(row);
                    }
                    consum.Rows.Remove(comboRows[i]);
                }
                // Only places with IsConsume 1 get refund slips or stock changes. A refunded line
                // whose PlaceID matches none of them is still written above only if it is a set
                // meal.
                this.b = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                DataTable places = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                for (int i = 0; i < places.Rows.Count; i++)
                {
                    printTable = new DsReport.AddConsumDataTable();
                    // Lines are grouped by exact PlaceID text, so a line with a comma list only
                    // matches a TBPlace row with the same list.
                    rows = consum.Select("PlaceID='" + places.Rows[i]["PlaceID"].ToString() + "' AND InFlag=2");
                    for (int j = 0; j < rows.Length; j++)
                    {
                        // Plain dishes ("False") get the same original, record and remainder
                        // writes as set meals above.
                        if (rows[j]["MenuType"].ToString().Trim() == "False")
                        {
                            decimal counts = Convert.ToDecimal(rows[j]["Counts"].ToString());
                            decimal backNum = Convert.ToDecimal(rows[j]["BuyFlagName"].ToString().Substring(2));
                            this.b = "UPDATE TBConsumList SET BuyFlag=" + rows[j]["BuyFlag"].ToString() + " WHERE InputID='" + inputID + "' AND OrderNo=" + rows[j]["OrderNo"].ToString();
                            Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                            orderNum++;
                            rows[j]["BuyFlag"] = "2";
                            this.InsertConsum(rows[j], inputID, orderNum, inTime, -1);
                            if (counts != backNum)
                            {
                                rows[j]["Counts"] = (counts - backNum).ToString();
                                rows[j]["BuyFlag"] = "1";
                                orderNum++;
                                this.InsertConsum(rows[j], inputID, orderNum, inTime, 1);
                                // Counts is set back to the refunded amount, so the stock change
                                // and the slip below use backNum rather than the remainder.
                                rows[j]["Counts"] = backNum;
                            }
                        }
                        string placeId = "";
                        if (rows[j]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            placeId = Function.ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = rows[j]["PlaceID"].ToString();
                        }
                        // flag -1 makes SetStockInfo add the stock back. isStock decides whether
                        // the dish's own stock changes; its TBMenuGoods ingredients are checked
                        // either way.
                        if (rows[j]["IsStock"].ToString() == "1")
                        {
                            this.SetStockInfo(rows[j]["MenuID"].ToString(), Convert.ToDecimal(rows[j]["Counts"].ToString()), -1, 1, placeId);
                        }
                        else
                        {
                            this.SetStockInfo(rows[j]["MenuID"].ToString(), Convert.ToDecimal(rows[j]["Counts"].ToString()), -1, 0, placeId);
                        }
                        row = printTable.NewRow();
                        row["NM"] = rows[j]["MenuName"].ToString() + "<退单>";
                        row["NUM"] = Convert.ToDecimal(rows[j]["Counts"].ToString()).ToString("0") + "/" + rows[j]["UnitName"].ToString();
                        row["MSG"] = rows[j]["Memos"].ToString();
                        printTable.Rows.Add(row);
                    }
                    if (rows.Length > 0)
                    {
                        // A comma place or "本地打印" prints with an empty printer name. An empty
                        // Print0 or "不打印" suppresses the slip. Any other value is used as the
                        // printer name.
                        if (places.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            printer = "";
                        }
                        else if (places.Rows[i]["Print0"].ToString().Trim() == "")
                        {
                            printer = "不打印";
                        }
                        else if (places.Rows[i]["Print0"].ToString().Trim() == "不打印")
                        {
                            printer = "不打印";
                        }
                        else if (places.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                        {
                            printer = "";
                        }
                        else
                        {
                            printer = places.Rows[i]["Print0"].ToString().Trim();
                        }
                        if (printer != "不打印")
                        {
                            // PRINTTYPE1 "0" prints all of the place's lines as one slip;
                            // otherwise each line gets its own slip. Every slip is printed
                            // PRINTPAGE1 times, e.g. 3 lines in per-line mode with 2 pages gives 6
                            // prints.
                            if (Function.ParamInfo.PRINTTYPE1 == "0")
                            {
                                for (int page = 0; page < Convert.ToInt32(Function.ParamInfo.PRINTPAGE1); page++)
                                {
                                    this.PrintAddConsmumTag("退菜单 (" + this.txtTable.Text.Trim() + ")", this.cmbType.Text, this.btnMemo.Tag.ToString(), printer, printTable);
                                }
                            }
                            else
                            {
                                for (int k = 0; k < printTable.Rows.Count; k++)
                                {
                                    singleTable = new DsReport.AddConsumDataTable();
                                    row = singleTable.NewRow();
                                    for (int n = 0; n < printTable.Columns.Count; n++)
                                    {
                                        row[n] = printTable.Rows[k][n];
                                    }
                                    singleTable.Rows.Add(row);
                                    for (int page = 0; page < Convert.ToInt32(Function.ParamInfo.PRINTPAGE1); page++)
                                    {
                                        this.PrintAddConsmumTag("退菜单 (" + this.txtTable.Text.Trim() + ")", this.cmbType.Text, this.btnMemo.Tag.ToString(), printer, singleTable);
                                    }
                                }
                            }
                        }
                    }
                }
                // Delivery slips group places by their TBDelivery printer. Rows are sorted by
                // Prints, so places sharing a printer are adjacent.
                this.b = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                places = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                printer = "";
                printTable = new DsReport.AddConsumDataTable();
                for (int i = 0; i < places.Rows.Count; i++)
                {
                    // printer starts empty, so the first place never flushes. A change of printer
                    // name flushes what was gathered for the previous printer and starts a new
                    // slip.
                    if ((printer != places.Rows[i]["Print0"].ToString().Trim()) && (printer != ""))
                    {
                        if (printTable.Rows.Count > 0)
                        {
                            this.PrintAddConsmumTag("传菜单 (" + this.txtTable.Text.Trim() + ")", "", this.btnMemo.Tag.ToString(), printer, printTable);
                        }
                        printTable = new DsReport.AddConsumDataTable();
                    }
                    printer = places.Rows[i]["Print0"].ToString().Trim();
                    rows = consum.Select("PlaceID='" + places.Rows[i]["PlaceID"].ToString() + "' AND InFlag=2");
                    for (int j = 0; j < rows.Length; j++)
                    {
                        row = printTable.NewRow();
                        row["NM"] = rows[j]["MenuName"].ToString() + "<退单>";
                        row["NUM"] = Convert.ToDecimal(rows[j]["Counts"].ToString()).ToString("0") + "/" + rows[j]["UnitName"].ToString();
                        row["MSG"] = "";
                        printTable.Rows.Add(row);
                    }
                }
                // The last printer group is never flushed inside the loop, so it is printed here.
                if (printTable.Rows.Count > 0)
                {
                    this.PrintAddConsmumTag("传菜单 (" + this.txtTable.Text.Trim() + ")", "", this.btnMemo.Tag.ToString(), printer, printTable);
                }
                return orderNum;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Updates stored lines flagged InFlag 4, matched by OrderNo. Gift lines (BuyFlag 3) get
        /// flag 3 and CountFlag 0, so they reload at price 0. Any other line gets only its new
        /// Memos, passed as a parameter. No lines are added and no OrderNo is consumed.
        /// </summary>
        private void InsertMemoMenu(string inputID)
        {
            try
            {
                DataRow[] memoRows = this.dtConsum.Copy().Select("InFlag=4");
                for (int i = 0; i < memoRows.Length; i++)
                {
                    if (memoRows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        this.b = "UPDATE TBConsumList SET  BuyFlag=" + memoRows[i]["BuyFlag"].ToString() + ",CountFlag=0 WHERE InputID='" + inputID + "' AND OrderNo=" + memoRows[i]["OrderNo"].ToString();
                        Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                    }
                    else
                    {
                        SQLiteParameter[] cmdParms = new SQLiteParameter[] { new SQLiteParameter("@Memos", memoRows[i]["Memos"].ToString()) };
                        this.b = "UPDATE TBConsumList SET Memos=@Memos WHERE InputID='" + inputID + "' AND OrderNo=" + memoRows[i]["OrderNo"].ToString();
                        Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, cmdParms);
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Saves lines added this session (InFlag 1). Each inserted line takes the next orderNum.
        /// Then stock is taken and a kitchen slip is printed per place, followed by delivery slips.
        /// Gift lines are written with CountFlag 0, others with 1. A set meal is written once as
        /// its own line and then replaced in the copy by component lines, which are used only for
        /// stock and slips. Returns the last OrderNo used.
        /// </summary>
        private int InsertNewMenu(string inputID, int orderNum, DateTime inTime)
        {
            DsReport.AddConsumDataTable printTable = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable singleTable;
            DataRow[] rows;
            DataRow row;
            string printer = "";
            try
            {
                DataTable consum = this.dtConsum.Copy();
                DataRow[] comboRows = consum.Select("ClassID=2 AND InFlag=1");
                for (int i = 0; i < comboRows.Length; i++)
                {
                    // Incrementing before the insert makes the first new line max + 1.
                    orderNum++;
                    if (comboRows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        this.InsertConsum(comboRows[i], inputID, orderNum, inTime, 0);
                    }
                    else
                    {
                        this.InsertConsum(comboRows[i], inputID, orderNum, inTime, 1);
                    }
                    this.b = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + comboRows[i]["MenuID"].ToString();
                    DataTable subMenus = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                    for (int j = 0; j < subMenus.Rows.Count; j++)
                    {
                        row = consum.NewRow();
                        row["MenuID"] = subMenus.Rows[j]["SubMenuID"].ToString();
                        row["MenuName"] = subMenus.Rows[j]["MenuName"].ToString();
                        row["PlaceID"] = subMenus.Rows[j]["PlaceID"].ToString();
                        row["IsStock"] = subMenus.Rows[j]["IsStock"].ToString();
                        row["BuyFlagName"] = comboRows[i]["BuyFlagName"].ToString();
                        row["BuyFlag"] = comboRows[i]["BuyFlag"].ToString();
                        row["Memos"] = comboRows[i]["Memos"].ToString();
                        row["UnitName"] = subMenus.Rows[j]["UnitName"].ToString();
                        row["MenuType"] = "True";
                        row["InFlag"] = comboRows[i]["InFlag"].ToString();
                        // Component quantity is Nums per set × sets ordered, e.g. 2 × 3 = 6
                        // portions. The set itself takes no stock; its components do.
                        row["Counts"] = Convert.ToDecimal(subMenus.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(comboRows[i]["Counts"].ToString());
                        consum.Rows.Add(row);
                    }
                    // Removing the set row keeps it out of the place loop, which would otherwise
                    // write it a second time.
                    consum.Rows.Remove(comboRows[i]);
                }
                this.b = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                DataTable places = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                for (int i = 0; i < places.Rows.Count; i++)
                {
                    printTable = new DsReport.AddConsumDataTable();
                    // Only places with IsConsume 1 are visited, and lines are matched by exact
                    // PlaceID text.
                    rows = consum.Select("PlaceID='" + places.Rows[i]["PlaceID"].ToString() + "' AND InFlag=1");
                    for (int j = 0; j < rows.Length; j++)
                    {
                        // Components ("True") were accounted for with their set, so only plain
                        // dishes are inserted here.
                        if (rows[j]["MenuType"].ToString().Trim() == "False")
                        {
                            orderNum++;
                            if (rows[j]["BuyFlag"].ToString().Trim() == "3")
                            {
                                this.InsertConsum(rows[j], inputID, orderNum, inTime, 0);
                            }
                            else
                            {
                                this.InsertConsum(rows[j], inputID, orderNum, inTime, 1);
                            }
                        }
                        string placeId = "";
                        if (rows[j]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            placeId = Function.ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = rows[j]["PlaceID"].ToString();
                        }
                        // flag 1 makes SetStockInfo subtract Counts from the place's stock.
                        if (rows[j]["IsStock"].ToString() == "1")
                        {
                            this.SetStockInfo(rows[j]["MenuID"].ToString(), Convert.ToDecimal(rows[j]["Counts"].ToString()), 1, 1, placeId);
                        }
                        else
                        {
                            this.SetStockInfo(rows[j]["MenuID"].ToString(), Convert.ToDecimal(rows[j]["Counts"].ToString()), 1, 0, placeId);
                        }
                        row = printTable.NewRow();
                        if (rows[j]["BuyFlagName"].ToString().Trim() == "点单")
                        {
                            row["NM"] = rows[j]["MenuName"].ToString();
                        }
                        else
                        {
                            row["NM"] = rows[j]["MenuName"].ToString() + "<" + rows[j]["BuyFlagName"].ToString() + ">";
                        }
                        row["NUM"] = Convert.ToDecimal(rows[j]["Counts"].ToString()).ToString("0") + "/" + rows[j]["UnitName"].ToString();
                        row["MSG"] = rows[j]["Memos"].ToString();
                        printTable.Rows.Add(row);
                    }
                    if (rows.Length > 0)
                    {
                        // The printer is chosen the same way as in InsertDelMenu: a comma place or
                        // "本地打印" gives an empty name, an empty Print0 or "不打印" skips the slip, and
                        // any other value is the printer name.
                        if (places.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            printer = "";
                        }
                        else if (places.Rows[i]["Print0"].ToString().Trim() == "")
                        {
                            printer = "不打印";
                        }
                        else if (places.Rows[i]["Print0"].ToString().Trim() == "不打印")
                        {
                            printer = "不打印";
                        }
                        else if (places.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                        {
                            printer = "";
                        }
                        else
                        {
                            printer = places.Rows[i]["Print0"].ToString().Trim();
                        }
                        if (printer != "不打印")
                        {
                            if (Function.ParamInfo.PRINTTYPE1 == "0")
                            {
                                for (int page = 0; page < Convert.ToInt32(Function.ParamInfo.PRINTPAGE1); page++)
                                {
                                    this.PrintAddConsmumTag("点菜单 (" + this.txtTable.Text.Trim() + ")", this.cmbType.Text, this.btnMemo.Tag.ToString(), printer, printTable);
                                }
                            }
                            else
                            {
                                for (int k = 0; k < printTable.Rows.Count; k++)
                                {
                                    singleTable = new DsReport.AddConsumDataTable();
                                    row = singleTable.NewRow();
                                    for (int n = 0; n < printTable.Columns.Count; n++)
                                    {
                                        row[n] = printTable.Rows[k][n];
                                    }
                                    singleTable.Rows.Add(row);
                                    for (int page = 0; page < Convert.ToInt32(Function.ParamInfo.PRINTPAGE1); page++)
                                    {
                                        this.PrintAddConsmumTag("点菜单 (" + this.txtTable.Text.Trim() + ")", this.cmbType.Text, this.btnMemo.Tag.ToString(), printer, singleTable);
                                    }
                                }
                            }
                        }
                    }
                }
                // Delivery slips are grouped by TBDelivery printer in Prints order. Each slip is
                // printed when the printer name changes, and once more after the loop. Every
                // delivery slip passes "即起" as the second argument.
                this.b = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                places = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                printer = "";
                printTable = new DsReport.AddConsumDataTable();
                for (int i = 0; i < places.Rows.Count; i++)
                {
                    if ((printer == places.Rows[i]["Print0"].ToString().Trim()) || (printer == ""))
                    {
                        printer = places.Rows[i]["Print0"].ToString().Trim();
                        rows = consum.Select("PlaceID='" + places.Rows[i]["PlaceID"].ToString() + "' AND InFlag=1");
                    }
                    else
                    {
                        if (printTable.Rows.Count > 0)
                        {
                            this.PrintAddConsmumTag("传菜单 (" + this.txtTable.Text.Trim() + ")", "即起", this.btnMemo.Tag.ToString(), printer, printTable);
                        }
                        printTable = new DsReport.AddConsumDataTable();
                        printer = places.Rows[i]["Print0"].ToString().Trim();
                        rows = consum.Select("PlaceID='" + places.Rows[i]["PlaceID"].ToString() + "' AND InFlag=1");
                    }
                    for (int j = 0; j < rows.Length; j++)
                    {
                        row = printTable.NewRow();
                        if (rows[j]["BuyFlagName"].ToString().Trim() == "点单")
                        {
                            row["NM"] = rows[j]["MenuName"].ToString();
                        }
                        else
                        {
                            row["NM"] = rows[j]["MenuName"].ToString() + "<" + rows[j]["BuyFlagName"].ToString() + ">";
                        }
                        row["NUM"] = Convert.ToDecimal(rows[j]["Counts"].ToString()).ToString("0") + "/" + rows[j]["UnitName"].ToString();
                        row["MSG"] = rows[j]["Memos"].ToString();
                        printTable.Rows.Add(row);
                    }
                }
                if (printTable.Rows.Count > 0)
                {
                    this.PrintAddConsmumTag("传菜单 (" + this.txtTable.Text.Trim() + ")", "即起", this.btnMemo.Tag.ToString(), printer, printTable);
                }
                return orderNum;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Attached to the labels, txtID and txtNum, so clicking any of them closes the popup and
        /// puts focus in the search box.
        /// </summary>
        private void lbTable_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlNum.Visible = false;
            this.txtID.Focus();
        }

        /// <summary>
        /// Builds slip rows. flag 0 takes every line of dtConsum. flag 1 takes only the selected
        /// grid line and shows a warning, returning an empty table, if nothing is selected. Any
        /// other flag gives an empty table. Names and counts are formatted as in the other slip
        /// builders.
        /// </summary>
        private DataTable LoadSalesData(int flag)
        {
            DsReport.AddConsumDataTable table = new DsReport.AddConsumDataTable();
            if (flag == 0)
            {
                for (int i = 0; i < this.dtConsum.Rows.Count; i++)
                {
                    DataRow row = table.NewRow();
                    if (this.dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "点单")
                    {
                        row["NM"] = this.dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        row["NM"] = this.dtConsum.Rows[i]["MenuName"].ToString() + "<" + this.dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    row["NUM"] = Convert.ToDecimal(this.dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + this.dtConsum.Rows[i]["UnitName"].ToString();
                    row["MSG"] = this.dtConsum.Rows[i]["Memos"].ToString();
                    table.Rows.Add(row);
                }
                return table;
            }
            if (flag == 1)
            {
                if (this.gvConsum.SelectedRows.Count == 0)
                {
                    base.ShowMessge(1, "请选择要打印的菜品信息");
                    return table;
                }
                DataRow selectedRow = table.NewRow();
                if (this.gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString().Trim() == "点单")
                {
                    selectedRow["NM"] = this.gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString();
                }
                else
                {
                    selectedRow["NM"] = this.gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString() + "<" + this.gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() + ">";
                }
                selectedRow["NUM"] = Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()).ToString("0") + "/" + this.gvConsum.SelectedRows[0].Cells["UnitName"].Value.ToString();
                selectedRow["MSG"] = this.gvConsum.SelectedRows[0].Cells["Memos"].Value.ToString();
                table.Rows.Add(selectedRow);
            }
            return table;
        }

        /// <summary>
        /// Changes stock by count × flag: flag 1 subtracts and -1 adds back, e.g. count 2 and flag
        /// -1 give Stock - (-2.00) = Stock + 2. The dish's own TBPlaceGoods row changes only when
        /// isStock is 1. Each TBMenuGoods ingredient that tracks stock changes by Nums × count ×
        /// flag at its own place. Errors are shown as a message rather than thrown, so the calling
        /// save keeps going.
        /// </summary>
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock, string placeId)
        {
            try
            {
                if (isStock == 1)
                {
                    // The amount is formatted with two decimals, so 1.005 portions become "1.00"
                    // (decimal formatting rounds half away from zero at the third digit).
                    SQLiteParameter[] cmdParms = new SQLiteParameter[] { new SQLiteParameter("@PlaceID", placeId), new SQLiteParameter("@MenuID", menuID), new SQLiteParameter("@Stock", (count * flag).ToString("0.00")) };
                    this.b = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, cmdParms);
                }
                this.b = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=" + menuID;
                DataTable table = Function.SqlHelper.ExecuteTables(CommandType.Text, this.b);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Rows[i]["IsStock"].ToString() == "1")
                    {
                        // placeId is reassigned per ingredient: PLACE_ID for a comma list,
                        // otherwise the ingredient's own place.
                        string[] placeIds = table.Rows[i]["PlaceID"].ToString().Split(new char[] { ',' });
                        if (placeIds.Length > 1)
                        {
                            placeId = Function.ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = placeIds[0];
                        }
                        SQLiteParameter[] goodsParms = new SQLiteParameter[] { new SQLiteParameter("@PlaceID", placeId), new SQLiteParameter("@MenuID", table.Rows[i]["GoodsID"].ToString()), new SQLiteParameter("@Stock", ((Convert.ToDecimal(table.Rows[i]["Nums"].ToString()) * count) * flag).ToString("0.00")) };
                        this.b = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, goodsParms);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// On the grid tab, Up (0x26) and Down (40) step through gvList without leaving the search
        /// box, and e.Handled keeps the caret from moving too. Enter (13) jumps to the quantity
        /// box. On the tree tab the arrows are swallowed and only Enter acts.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            this.pnlNum.Visible = false;
            if (this.tabMenu.SelectedIndex == 0)
            {
                if (this.gvList.Rows.Count > 0)
                {
                    if (e.KeyValue == 0x26)
                    {
                        // Up stops at the first row and Down at the last; the displayed name
                        // follows the selection.
                        if (this.gvList.SelectedRows[0].Index > 0)
                        {
                            this.gvList.Rows[this.gvList.SelectedRows[0].Index - 1].Selected = true;
                            this.txtMenu.Text = this.gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        e.Handled = true;
                        this.txtID.Focus();
                        this.txtID.Select(0, this.txtID.Text.Length);
                    }
                    else if (e.KeyValue == 40)
                    {
                        if (this.gvList.Rows.Count > (this.gvList.SelectedRows[0].Index + 1))
                        {
                            this.gvList.Rows[this.gvList.SelectedRows[0].Index + 1].Selected = true;
                            this.txtMenu.Text = this.gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        e.Handled = true;
                        this.txtID.Focus();
                        this.txtID.Select(0, this.txtID.Text.Length);
                    }
                    else if (e.KeyValue == 13)
                    {
                        this.txtNum.Focus();
                        this.txtNum.Select(0, this.txtNum.Text.Length);
                    }
                }
            }
            else if (e.KeyValue == 0x26)
            {
                e.Handled = true;
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
            else if (e.KeyValue == 40)
            {
                e.Handled = true;
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
            else if (e.KeyValue == 13)
            {
                this.txtNum.Focus();
                this.txtNum.Select(0, this.txtNum.Text.Length);
            }
        }

        /// <summary>
        /// Every change to the search text rebuilds the list for the current tab, except while the
        /// form is loading.
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.pnlNum.Visible = false;
                if (this.strFlag != 1)
                {
                    this.GetMenuList(this.txtID.Text);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Enter in the table-number box, in move mode, flags the selected line to move once a
        /// table with TableState 2 matches the typed ID. Flags other than 1 and 5 are left
        /// unchanged. Any Enter hides the popup.
        /// </summary>
        private void txtNoP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.btnAdd.Tag.ToString() == "2")
                {
                    if (this.txtNoP.Text.Trim() == "")
                    {
                        base.ShowMessge(1, "请正确输入要要进行转台的目标台号！");
                        this.txtNoP.Focus();
                        this.txtNoP.Select(0, this.txtNoP.Text.Length);
                        return;
                    }
                    if (this.txtNoP.Text.Trim() == this.txtTable.Text.Trim())
                    {
                        base.ShowMessge(1, "转出和转入餐台不能为同一个餐台！");
                        this.txtNoP.Focus();
                        this.txtNoP.Select(0, this.txtNoP.Text.Length);
                        return;
                    }
                    this.b = "SELECT InputID FROM TBTableList WHERE TableID='" + this.txtNoP.Text.Replace("'", "''") + "' AND TableState=2";
                    object targetInputID = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b);
                    if (targetInputID == null)
                    {
                        base.ShowMessge(1, "请正确输入要要进行转台的目标台号！");
                        this.txtNoP.Focus();
                        this.txtNoP.Select(0, this.txtNoP.Text.Length);
                        return;
                    }
                    this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) - (Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))).ToString("0.0");
                    if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                    {
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "14";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["TargetID"] = targetInputID.ToString();
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                    }
                    else if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5")
                    {
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "54";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["TargetID"] = targetInputID.ToString();
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                        this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                    }
                }
                this.pnlNum.Visible = false;
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
        }

        /// <summary>
        /// On the grid tab, Down moves the dish selection, Up returns to the search box, and Enter
        /// validates like CheckAddConsum and then adds the dish with txtNum's quantity (the popup
        /// is hidden first). On the tree tab, Up returns to the search box, Down is swallowed, and
        /// Enter validates the selected leaf before adding.
        /// </summary>
        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            this.pnlNum.Visible = false;
            if (this.tabMenu.SelectedIndex == 0)
            {
                if (e.KeyValue == 0x26)
                {
                    e.Handled = true;
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {
                    if (this.gvList.SelectedRows.Count > 0 && this.gvList.Rows.Count > (this.gvList.SelectedRows[0].Index + 1))
                    {
                        this.gvList.Rows[this.gvList.SelectedRows[0].Index + 1].Selected = true;
                        this.txtMenu.Text = this.gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    }
                    e.Handled = true;
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
                else if (e.KeyValue == 13)
                {
                    if (this.gvList.Rows.Count == 0)
                    {
                        base.ShowMessge(1, "请选择要增加的商品信息！");
                        this.txtID.Focus();
                        this.txtID.Select(0, this.txtID.Text.Length);
                    }
                    else if (this.gvList.CurrentRow == null)
                    {
                        base.ShowMessge(1, "请选择要增加的商品信息！");
                        this.txtID.Focus();
                        this.txtID.Select(0, this.txtID.Text.Length);
                    }
                    else if (this.txtNum.Text.Trim() == "")
                    {
                        base.ShowMessge(1, "请正确输入要增加的商品数量！");
                        this.txtNum.Focus();
                        this.txtNum.Select(0, this.txtNum.Text.Length);
                    }
                    else if (Convert.ToDecimal(this.txtNum.Text) <= 0M)
                    {
                        base.ShowMessge(1, "请正确输入要增加的商品数量！");
                        this.txtNum.Focus();
                        this.txtNum.Select(0, this.txtNum.Text.Length);
                    }
                    else
                    {
                        this.AddConsum();
                        this.txtID.Focus();
                        this.txtID.Select(0, this.txtID.Text.Length);
                    }
                }
            }
            else if (e.KeyValue == 0x26)
            {
                e.Handled = true;
                this.txtID.Focus();
                this.txtID.Select(0, this.txtID.Text.Length);
            }
            else if (e.KeyValue == 40)
            {
                e.Handled = true;
            }
            else if (e.KeyValue == 13)
            {
                if (this.tvClass.Nodes.Count == 0)
                {
                    base.ShowMessge(1, "请选择要增加的商品信息！");
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
                else if (this.tvClass.SelectedNode == null)
                {
                    base.ShowMessge(1, "请选择要增加的商品信息！");
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
                else if (this.tvClass.SelectedNode.Tag.ToString().Trim() == "")
                {
                    base.ShowMessge(1, "请正确选择要增加的商品信息！");
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
                else if (this.txtNum.Text.Trim() == "")
                {
                    base.ShowMessge(1, "请正确输入要增加的商品数量！");
                    this.txtNum.Focus();
                    this.txtNum.Select(0, this.txtNum.Text.Length);
                }
                else if (Convert.ToDecimal(this.txtNum.Text) <= 0M)
                {
                    base.ShowMessge(1, "请正确输入要增加的商品数量！");
                    this.txtNum.Focus();
                    this.txtNum.Select(0, this.txtNum.Text.Length);
                }
                else
                {
                    this.AddConsum();
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
            }
        }

        /// <summary>
        /// Enter in the popup number box does what btnAdd does for the current Tag. It runs inside
        /// a try, so input that does not parse shows a message instead of leaving the handler.
        /// </summary>
        private void txtNumP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (this.btnAdd.Tag.ToString() == "1")
                    {
                        if (this.txtNumP.Text.Trim() == "")
                        {
                            base.ShowMessge(1, "请正确输入要增加的商品数量！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }
                        if (Convert.ToDecimal(this.txtNumP.Text) <= 0M)
                        {
                            base.ShowMessge(1, "请正确输入要增加的商品数量！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }
                        this.AddConsum();
                    }
                    else if (this.btnAdd.Tag.ToString() == "2")
                    {
                        if (this.txtNoP.Text.Trim() == "")
                        {
                            base.ShowMessge(1, "请正确输入要要进行转台的目标台号！");
                            this.txtNoP.Focus();
                            this.txtNoP.Select(0, this.txtNoP.Text.Length);
                            return;
                        }
                        if (this.txtNoP.Text.Trim() == this.txtTable.Text.Trim())
                        {
                            base.ShowMessge(1, "转出和转入餐台不能为同一个餐台！");
                            this.txtNoP.Focus();
                            this.txtNoP.Select(0, this.txtNoP.Text.Length);
                            return;
                        }
                        this.b = "SELECT InputID FROM TBTableList WHERE TableID='" + this.txtNoP.Text.Replace("'", "''") + "' AND TableState=2";
                        object targetInputID = Function.SqlHelper.ExecuteScalar(CommandType.Text, this.b);
                        if (targetInputID == null)
                        {
                            base.ShowMessge(1, "请正确输入要要进行转台的目标台号！");
                            this.txtNoP.Focus();
                            this.txtNoP.Select(0, this.txtNoP.Text.Length);
                            return;
                        }
                        this.txtPrice.Text = (Convert.ToDecimal(this.txtPrice.Text) - (Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()))).ToString("0.0");
                        if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                        {
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "14";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["TargetID"] = targetInputID.ToString();
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                        }
                        else if (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5")
                        {
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlag"] = "54";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["TargetID"] = targetInputID.ToString();
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                            this.dtConsum.Rows[this.gvConsum.SelectedRows[0].Index]["Price"] = "0";
                        }
                    }
                    else if (this.btnAdd.Tag.ToString() == "3")
                    {
                        if (this.txtNumP.Text.Trim() == "")
                        {
                            base.ShowMessge(1, "请正确输入要押金金额！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }
                        if (Convert.ToDecimal(this.txtNumP.Text) <= 0M)
                        {
                            base.ShowMessge(1, "请正确输入要押金金额！");
                            this.txtNumP.Focus();
                            this.txtNumP.Select(0, this.txtNumP.Text.Length);
                            return;
                        }
                        SQLiteParameter[] cmdParms = new SQLiteParameter[] { new SQLiteParameter("@Deposit", this.txtNumP.Text), new SQLiteParameter("@TableID", this.id_) };
                        this.b = "UPDATE TBTableList SET Deposit=Deposit+@Deposit WHERE TableID=@TableID";
                        Function.SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, cmdParms);
                        base.ShowMessge(1, "押金抵押成功！");
                    }
                    this.pnlNum.Visible = false;
                    this.txtID.Focus();
                    this.txtID.Select(0, this.txtID.Text.Length);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// 0x312 is the Windows hotkey message, and WParam carries the ID registered in
        /// AddConsumS_Activated. 200 (F2) focuses the search box, 300 (F3) the quantity box, and
        /// 500 (F5) adds the dish. 800 (F8) only focuses the confirm button, so it still needs a
        /// press. 1000 (F10) closes with No. Every message is still passed to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x312)
            {
                int hotKeyId = m.WParam.ToInt32();
                switch (hotKeyId)
                {
                    case 200:
                        this.txtID.Focus();
                        this.txtID.Select(0, this.txtID.Text.Length);
                        break;

                    case 300:
                        this.txtNum.Focus();
                        this.txtNum.Select(0, this.txtNum.Text.Length);
                        break;

                    case 500:
                        this.CheckAddConsum();
                        break;

                    case 800:
                        this.btnAddConsum.Select();
                        break;

                    case 1000:
                        base.DialogResult = DialogResult.No;
                        base.Close();
                        break;
                }
            }
            base.WndProc(ref m);
        }

        private void tvClass_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Selecting a category moves the selection to its first child, which raises AfterSelect
        /// again until a dish leaf is reached. On a leaf the panel closes, the dish name from Tag
        /// field 1 is shown and focus goes to the quantity box.
        /// </summary>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvClass.SelectedNode.Nodes.Count > 0)
            {
                this.tvClass.SelectedNode = this.tvClass.SelectedNode.Nodes[0];
            }
            else if (this.tvClass.SelectedNode.Tag.ToString().Trim() != "")
            {
                this.pnlNum.Visible = false;
                this.txtMenu.Text = this.tvClass.SelectedNode.Tag.ToString().Split(new char[] { '|' })[1];
                this.txtNum.Focus();
                this.txtNum.Select(0, this.txtNum.Text.Length);
            }
        }

        /// <summary>
        /// Double-clicking a dish leaf opens the popup in add mode (Tag "1") with quantity 1
        /// preselected. Double-clicking a category does nothing here.
        /// </summary>
        private void tvClass_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.tvClass.SelectedNode != null)
            {
                if (this.tvClass.SelectedNode.Nodes.Count <= 0 && this.tvClass.SelectedNode.Tag.ToString().Trim() != "")
                {
                    this.txtMenu.Text = this.tvClass.SelectedNode.Tag.ToString().Split(new char[] { '|' })[1];
                    this.pnlNum.Visible = true;
                    this.txtNumP.Visible = true;
                    this.txtNoP.Visible = false;
                    this.btnAdd.Text = "增加";
                    this.lbNumP.Text = "数量";
                    this.txtNumP.Text = "1";
                    this.btnAdd.Tag = "1";
                    this.txtNumP.Focus();
                    this.txtNumP.Select(0, this.txtNumP.Text.Length);
                }
            }
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
