/*
 * Drives a front-desk form for one dining table, identified by the id passed to the constructor.
 * On load it lists the table's check-ins that are not settled, shows the newest guest count and
 * the table deposit, binds an empty order-line table, fills the purchase-type combo and builds the
 * menu picker. Clicking a check-in row can open checkout, delete the check-in, or load its order
 * lines into the same grid. The menu picker has two modes chosen by tabMenu: a grid filtered by
 * the text in txtID, or a tree of recommended items, set meals and menu classes. strFlag
 * suppresses reloads from control events while Load is filling the controls, and sqlStr is one
 * buffer that every query method overwrites.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;


namespace TortaVo.FrontDesk
{
    public partial class AddConsumA : BaseForm
    {
        /// <summary>
        /// Shared SQL buffer; each method assigns it just before executing, so its value is only
        /// meaningful right after assignment.
        /// </summary>
        private string sqlStr = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set to 0 whenever the order grid is reset to the empty table and to 1 when a check-in's
        /// saved lines are displayed.
        /// </summary>
        int SHOW_FLAG = 0; //0：显示加菜页面；1：查看开单账目信息
        /// <summary>
        /// Table id from the constructor; Load copies it into txtTable, and every table query reads
        /// txtTable.Text rather than this field.
        /// </summary>
        string id_ = "";
        /// <summary>
        /// While 1, tabMenu_SelectedIndexChanged and txtID_TextChanged return without rebuilding
        /// the menu list; Load sets it to 1 around its own initial fill and back to 0 at the end.
        /// </summary>
        int strFlag = 0;
        int cMenuFlag = 0;

        public AddConsumA(string id)
        {
            InitializeComponent();
            // Sorting is disabled on every order column so grid row i stays row i of dtConsum,
            // which the colouring loop in gvMain_CellMouseClick relies on when it indexes both by
            // the same i.
            foreach (DataGridViewColumn column in gvConsum.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            id_ = id;
        }

        /// <summary>
        /// Registers F2, F3, F5 and F8 against this form's handle with distinct ids 200, 300, 500
        /// and 800, and repeats the registration each time the form is activated.
        /// </summary>
        private void AddConsumA_Activated(object sender, EventArgs e)
        {
            //启动热键
            HotKey.RegisterHotKey(this.Handle, 200, HotKey.KeyModifiers.None, Keys.F2);
            HotKey.RegisterHotKey(this.Handle, 300, HotKey.KeyModifiers.None, Keys.F3);
            HotKey.RegisterHotKey(this.Handle, 500, HotKey.KeyModifiers.None, Keys.F5);
            HotKey.RegisterHotKey(this.Handle, 800, HotKey.KeyModifiers.None, Keys.F8);
        }

        private void AddConsumA_Load(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;

                // txtTable must be filled before GetConsumMain, because its queries filter on
                // txtTable.Text.
                txtTable.Text = id_;
                strFlag = 1;
                btnMemo.Tag = "";

                // Order matters: check-ins and deposit first, then the combo, then the menu list
                // for whatever text txtID already holds; any exception from these steps is shown
                // in a message box.
                GetConsumMain();
                GetAddConsumType();
                GetMenuList(txtID.Text);

                // Binds a fresh empty 24-column order table so the grid has its column layout
                // before any check-in is clicked.
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;

                strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //获取当前餐台的所有消费信息
        private void GetConsumMain()
        {
            try
            {
                // Lists check-ins for this table excluding IsSettle=1, newest InputID first; the
                // CASE turns 0 into the "进行收银" action label and any other value into "已结账", and
                // DelMenu is a constant label column used as a delete button.
                sqlStr = "SELECT CASE IsSettle WHEN 0 THEN '进行收银' ELSE '已结账' END IsSettle ,InputID,StrTime,'删除' DelMenu,GuestCount,ConsumPrice,ReceivedCash FROM TBCheckIn  WHERE TableID='" + txtTable.Text.Replace("'", "''") + "' AND IsSettle<>1 ORDER BY InputID DESC";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                gvMain.DataSource = dt;
                if (dt.Rows.Count > 0)
                {
                    // Row 0 is the newest check-in because of the descending order, so the guest
                    // count shown is that check-in's.
                    txtMan.Text = dt.Rows[0]["GuestCount"].ToString();
                }

                sqlStr = "SELECT Deposit FROM TBTableList WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                // Deposit is shown with one decimal, e.g. 25 becomes "25.0" and 12.36 becomes
                // "12.4"; Convert.ToDecimal turns a null result into 0 but throws on DBNull, which
                // lands in the catch below.
                txtYajin.Text = Convert.ToDecimal(SqlHelper.ExecuteScalar(CommandType.Text, sqlStr)).ToString("0.0");

                // Resets the order grid to the empty table so lines from a previously viewed
                // check-in no longer show.
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
                SHOW_FLAG = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //检索一次消费信息
        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The clicked column decides the action: IsSettle opens checkout, DelMenu deletes, any
            // other column shows that check-in's order lines.
            if (gvMain.Columns[e.ColumnIndex].Name == "IsSettle")//进行收银
            {
                // Compares against the label produced by the CASE in the query, not the raw
                // IsSettle number.
                if (gvMain.Rows[e.RowIndex].Cells["IsSettle"].Value.ToString() == "已结账")
                {
                    MessageBox.Show("因此单据已进行了结账，不能重复进行收银！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Checkout gets the row's InputID; the form is disposed by the using block after
                // the dialog closes, whatever the result.
                using (CheckOutA checkOutForm = new CheckOutA(gvMain.Rows[e.RowIndex].Cells["InputID"].Value.ToString()))
                if (checkOutForm.ShowDialog() == DialogResult.OK)//收银成功
                {
                    // Only on DialogResult.OK: reloads the check-in list and deposit and clears
                    // the order grid, the same steps as GetConsumMain but without its try/catch
                    // and without updating txtMan.
                    sqlStr = "SELECT CASE IsSettle WHEN 0 THEN '进行收银' ELSE '已结账' END IsSettle ,InputID,StrTime,'删除' DelMenu,GuestCount,ConsumPrice,ReceivedCash FROM TBCheckIn  WHERE TableID='" + txtTable.Text.Replace("'", "''") + "' AND IsSettle<>1 ORDER BY InputID DESC";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    gvMain.DataSource = dt;
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                    sqlStr = "SELECT Deposit FROM TBTableList WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                    txtYajin.Text = Convert.ToDecimal(SqlHelper.ExecuteScalar(CommandType.Text, sqlStr)).ToString("0.0");
                    SHOW_FLAG = 0;
                }
            }
            else if (gvMain.Columns[e.ColumnIndex].Name == "DelMenu")//删除开单信息
            {
                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show("您确定要删除此单据的开单信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // After DeleteCheckInfo the list is reloaded with GetConsumMain and the order
                    // grid is reset to empty.
                    DeleteCheckInfo();

                    GetConsumMain();
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                }
            }
            else//换单查看菜品信息
            {
                // Marks the grid as showing saved lines of one check-in rather than new additions.
                SHOW_FLAG = 1;

                // Selects the check-in's lines with the same 24 column names in the same order as
                // CreateConsumTable, so grid columns bound by name keep working; Price is
                // SPrice*Counts*CountFlag, e.g. 12 * 2 * 1 = 24, BuyFlagName is looked up by the
                // first character of BuyFlag, and the language-dependent name columns take the
                // ParamInfo.LANGUAGE_FLAG suffix.
                sqlStr = "SELECT CASE States WHEN 0 THEN '未付款' WHEN 1 THEN '已付款' WHEN 2 THEN '入厨' WHEN 3 THEN '出品' WHEN 4 THEN '上菜' END States,MenuID,(SELECT MenuName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice, Counts,SPrice*Counts*CountFlag Price,BuyFlag,(SELECT ItemText" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,(SELECT ClassName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBConsumList.ClassID) ClassName,BuyTime InDate,(SELECT UserName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,UnitID,ClassID,CPrice,MPrice,Rate,PlaceID,0 InFlag,'' Memos,'' TargetID,OrderNo,(SELECT IsStock FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsStock,MenuType FROM TBConsumList WHERE InputID='" + gvMain.Rows[e.RowIndex].Cells["InputID"].Value.ToString().Replace("'", "''") + "' ORDER BY OrderNo";
                // Replaces dtConsum with the query result, so the column types come from the
                // database rather than from CreateConsumTable.
                dtConsum = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                gvConsum.DataSource = dtConsum;
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    // BuyFlag is trimmed before comparison; "1" or "5" is drawn black, "3" blue,
                    // and every other value, including empty, red.
                    if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
        }

        //创建新表来存放消费信息
        private void CreateConsumTable()
        {
            try
            {
                // Builds a new, empty table each call, so rows from the previous table are dropped
                // rather than cleared; SPrice, Counts and Price are decimal, InDate is DateTime
                // and every other column is string.
                dtConsum = new DataTable();
                DataColumn dc = new DataColumn("States", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MenuID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MenuName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("SPrice", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Counts", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Price", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("BuyFlag", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("BuyFlagName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("UnitName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("ClassName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("InDate", typeof(DateTime));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("InUser", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("UnitID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("ClassID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("CPrice", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MPrice", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Rate", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("PlaceID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("InFlag", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Memos", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("TargetID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("OrderNo", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("IsStock", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MenuType", typeof(string));
                dtConsum.Columns.Add(dc);
            }
            catch (Exception ex)
            {
                // Failures are rethrown to the caller, whose own catch shows the message.
                throw ex;
            }
        }

        //获取消费下拉类型
        private void GetAddConsumType()
        {
            try
            {
                // Loads the BuyType entries ordered by ItemSort; the display text column carries
                // the language suffix and is aliased back to ItemText so DisplayMember stays
                // fixed.
                sqlStr = "SELECT ItemText" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='BuyType' ORDER BY ItemSort";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                cmbType.DataSource = dt;
                cmbType.DisplayMember = "ItemText";
                cmbType.ValueMember = "ItemValue";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //点击菜种
        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The number panel is hidden on every tab change, even during Load when the
                // rebuild itself is skipped.
                pnlNum.Visible = false;

                if (strFlag == 1)
                {
                    return;
                }
                // Rebuilds the menu list for the new tab using the text already in txtID.
                GetMenuList(txtID.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //获取菜品
        private void GetMenuList(string menuId)
        {
            try
            {
                // Tab 0 fills the gvList grid using a substring filter; any other tab rebuilds the
                // tvClass tree using a prefix match.
                pnlNum.Visible = false;

                if (tabMenu.SelectedIndex == 0)
                {
                    // Only items with IsSale=1, IsStop=0 and UseYn=0 are listed, with MenuID or
                    // QueryID containing the typed text anywhere, so empty text yields "%%" and
                    // matches every row with a non-null id; stock and IsSale come from
                    // TBPlaceGoods for the item's own PlaceID when it has no comma, e.g. "A", and
                    // for ParamInfo.PLACE_ID when it lists several, e.g. "A,B".
                    sqlStr = "SELECT MenuID MenuID0,MenuName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " MenuName0,(SELECT UnitName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName0,SPrice SPrice0,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + TortaVo.Common.Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock0,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + TortaVo.Common.Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,(SELECT ClassName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName0,IsCompo IsCompo0 FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID LIKE '%" + menuId.Replace("'", "''") + "%' OR QueryID  LIKE '%" + menuId.Replace("'", "''") + "%') ORDER BY OrderID";
                    gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    if (gvList.Rows.Count > 0)
                    {
                        // The first row is selected so the Up/Down handling in txtID_KeyDown
                        // always has a SelectedRows[0] to move from.
                        txtMenu.Text = gvList.Rows[0].Cells["MenuName0"].Value.ToString();
                        gvList.Rows[0].Selected = true;
                    }
                    else
                    {
                        txtMenu.Text = "";
                    }
                }
                else
                {
                    TreeNode parentNode = new TreeNode();
                    TreeNode typeNode = new TreeNode();
                    TreeNode menuNode = new TreeNode();
                    TreeNode selectNode = null;
                    TreeNode firstNode = null;

                    tvClass.Nodes.Clear();

                    // The tree query has no text filter: all sellable items are loaded and the
                    // typed text is only used to choose which node to select.
                    sqlStr = "SELECT MenuID ,QueryID,MenuName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " MenuName,(SELECT UnitName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice ,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + TortaVo.Common.Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + TortaVo.Common.Function.ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing,IsStock,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,(SELECT ClassName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,IsCompo,IsHotMenu  FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";
                    DataTable dtMenu = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    // Class ids 1 and 2 are excluded; items with ClassID 2 are shown in their own
                    // set-meal group further down instead.
                    sqlStr = "SELECT ClassID,ClassName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND ClassID<>2 AND UseYn=0";
                    DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    DataRow[] pRow, tRow, mRow;


                    //加入推荐菜品
                    pRow = dtMenu.Select("IsHotMenu=1");
                    if (pRow.Length > 0)
                    {
                        parentNode = new TreeNode("推荐菜", 0, 0);
                        parentNode.Tag = "";
                        for (int j = 0; j < pRow.Length; j++)
                        {
                            typeNode = new TreeNode(pRow[j]["MenuName"].ToString() + "   ￥" + pRow[j]["SPrice"].ToString(), 1, 2);
                            // Item nodes carry 15 pipe-separated fields in this order: MenuID,
                            // MenuName, UnitName, SPrice, Stock, IsGuqing, IsStock, CPrice,
                            // MPrice, Rate, PlaceID, ClassID, ClassName, UnitID, IsCompo; group
                            // nodes carry an empty Tag instead.
                            typeNode.Tag = pRow[j]["MenuID"].ToString() + "|" + pRow[j]["MenuName"].ToString() + "|" + pRow[j]["UnitName"].ToString() + "|" + pRow[j]["SPrice"].ToString() + "|" + pRow[j]["Stock"].ToString() + "|" + pRow[j]["IsGuqing"].ToString() + "|" + pRow[j]["IsStock"].ToString() + "|" + pRow[j]["CPrice"].ToString() + "|" + pRow[j]["MPrice"].ToString() + "|" + pRow[j]["Rate"].ToString() + "|" + pRow[j]["PlaceID"].ToString() + "|" + pRow[j]["ClassID"].ToString() + "|" + pRow[j]["ClassName"].ToString() + "|" + pRow[j]["UnitID"].ToString() + "|" + pRow[j]["IsCompo"].ToString();
                            // Prefix test: the first node whose MenuID starts with the typed text
                            // is chosen, e.g. "10" matches "1023" but not "2100"; the comparison
                            // is case-sensitive, and blank input never selects anything.
                            if (null == selectNode && menuId.Trim().Length > 0)
                            {
                                if (pRow[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (pRow[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        selectNode = typeNode;
                                    }
                                }
                            }
                            // QueryID is tried only when MenuID did not already match, with the
                            // same prefix rule.
                            if (null == selectNode && menuId.Trim().Length > 0)
                            {
                                if (pRow[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (pRow[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        selectNode = typeNode;
                                    }
                                }
                            }
                            if (firstNode == null)
                            {
                                firstNode = typeNode;
                            }
                            parentNode.Nodes.Add(typeNode);
                        }
                        tvClass.Nodes.Add(parentNode);
                    }

                    // Second group: set meals (ClassID 2), whose Tag fixes the unit text to "套",
                    // puts SPrice in the MPrice position and uses "0" as UnitID.
                    pRow = dtMenu.Select("ClassID=2");
                    if (pRow.Length > 0)
                    {
                        parentNode = new TreeNode("套餐", 0, 0);
                        parentNode.Tag = "";
                        for (int j = 0; j < pRow.Length; j++)
                        {
                            typeNode = new TreeNode(pRow[j]["MenuName"].ToString() + "   ￥" + pRow[j]["SPrice"].ToString(), 1, 2);
                            typeNode.Tag = pRow[j]["MenuID"].ToString() + "|" + pRow[j]["MenuName"].ToString() + "|套|" + pRow[j]["SPrice"].ToString() + "|" + pRow[j]["Stock"].ToString() + "|" + pRow[j]["IsGuqing"].ToString() + "|" + pRow[j]["IsStock"].ToString() + "|" + pRow[j]["CPrice"].ToString() + "|" + pRow[j]["SPrice"].ToString() + "|" + pRow[j]["Rate"].ToString() + "|" + pRow[j]["PlaceID"].ToString() + "|" + pRow[j]["ClassID"].ToString() + "|" + pRow[j]["ClassName"].ToString() + "|0|" + pRow[j]["IsCompo"].ToString();
                            if (null == selectNode && menuId.Trim().Length > 0)
                            {
                                if (pRow[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (pRow[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        selectNode = typeNode;
                                    }
                                }
                            }
                            if (null == selectNode && menuId.Trim().Length > 0)
                            {
                                if (pRow[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (pRow[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        selectNode = typeNode;
                                    }
                                }
                            }
                            if (firstNode == null)
                            {
                                firstNode = typeNode;
                            }
                            parentNode.Nodes.Add(typeNode);
                        }
                        tvClass.Nodes.Add(parentNode);
                    }

                    // Top-level classes are those whose ParentID equals their own ClassID.
                    pRow = dtClass.Select("ClassID=ParentID");
                    for (int i = 0; i < pRow.Length; i++)
                    {
                        parentNode = new TreeNode(pRow[i]["ClassName"].ToString(), 0, 0);
                        parentNode.Tag = "";
                        // Direct subclasses of this class, excluding the class's own self-parent
                        // row.
                        tRow = dtClass.Select("ParentID=" + pRow[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                        // When subclasses exist, items are listed only under them, so items whose
                        // ClassID is the top class itself appear only for a class without
                        // subclasses.
                        if (tRow.Length > 0)
                        {
                            for (int j = 0; j < tRow.Length; j++)
                            {
                                typeNode = new TreeNode(tRow[j]["ClassName"].ToString(), 0, 0);
                                typeNode.Tag = "";
                                mRow = dtMenu.Select("ClassID=" + tRow[j]["ClassID"].ToString());
                                for (int k = 0; k < mRow.Length; k++)
                                {
                                    menuNode = new TreeNode(mRow[k]["MenuName"].ToString() + "   ￥" + mRow[k]["SPrice"].ToString(), 1, 2);
                                    menuNode.Tag = mRow[k]["MenuID"].ToString() + "|" + mRow[k]["MenuName"].ToString() + "|" + mRow[k]["UnitName"].ToString() + "|" + mRow[k]["SPrice"].ToString() + "|" + mRow[k]["Stock"].ToString() + "|" + mRow[k]["IsGuqing"].ToString() + "|" + mRow[k]["IsStock"].ToString() + "|" + mRow[k]["CPrice"].ToString() + "|" + mRow[k]["MPrice"].ToString() + "|" + mRow[k]["Rate"].ToString() + "|" + mRow[k]["PlaceID"].ToString() + "|" + mRow[k]["ClassID"].ToString() + "|" + mRow[k]["ClassName"].ToString() + "|" + mRow[k]["UnitID"].ToString() + "|" + mRow[k]["IsCompo"].ToString();
                                    if (null == selectNode && menuId.Trim().Length > 0)
                                    {
                                        if (mRow[k]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (mRow[k]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                selectNode = menuNode;
                                            }
                                        }
                                    }
                                    if (null == selectNode && menuId.Trim().Length > 0)
                                    {
                                        if (mRow[k]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (mRow[k]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                selectNode = menuNode;
                                            }
                                        }
                                    }
                                    if (firstNode == null)
                                    {
                                        firstNode = menuNode;
                                    }
                                    typeNode.Nodes.Add(menuNode);
                                }
                                parentNode.Nodes.Add(typeNode);
                            }
                        }
                        else
                        {
                            mRow = dtMenu.Select("ClassID=" + pRow[i]["ClassID"].ToString());
                            for (int k = 0; k < mRow.Length; k++)
                            {
                                typeNode = new TreeNode(mRow[k]["MenuName"].ToString() + "   ￥" + mRow[k]["SPrice"].ToString(), 1, 2);
                                typeNode.Tag = mRow[k]["MenuID"].ToString() + "|" + mRow[k]["MenuName"].ToString() + "|" + mRow[k]["UnitName"].ToString() + "|" + mRow[k]["SPrice"].ToString() + "|" + mRow[k]["Stock"].ToString() + "|" + mRow[k]["IsGuqing"].ToString() + "|" + mRow[k]["IsStock"].ToString() + "|" + mRow[k]["CPrice"].ToString() + "|" + mRow[k]["MPrice"].ToString() + "|" + mRow[k]["Rate"].ToString() + "|" + mRow[k]["PlaceID"].ToString() + "|" + mRow[k]["ClassID"].ToString() + "|" + mRow[k]["ClassName"].ToString() + "|" + mRow[k]["UnitID"].ToString() + "|" + mRow[k]["IsCompo"].ToString();
                                if (null == selectNode && menuId.Trim().Length > 0)
                                {
                                    if (mRow[k]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (mRow[k]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            selectNode = typeNode;
                                        }
                                    }
                                }
                                if (null == selectNode && menuId.Trim().Length > 0)
                                {
                                    if (mRow[k]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (mRow[k]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            selectNode = typeNode;
                                        }
                                    }
                                }
                                if (firstNode == null)
                                {
                                    firstNode = typeNode;
                                }
                                parentNode.Nodes.Add(typeNode);
                            }
                        }
                        tvClass.Nodes.Add(parentNode);
                        // This runs after each top-level class is added; selectNode is never reset
                        // to null, so the final pass leaves the first match selected and its name
                        // (Tag field 1) in txtMenu, or txtMenu empty when nothing matched.
                        if (selectNode != null)
                        {
                            tvClass.SelectedNode = selectNode;
                            string[] tagStr = selectNode.Tag.ToString().Split('|');
                            txtMenu.Text = tagStr[1];
                        }
                        else
                        {
                            txtMenu.Text = "";
                        }
                    }

                }
                // Focus goes back to the input box so typing can continue after each rebuild.
                txtID.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //输入
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;

                // Skips the rebuild while Load is filling controls; after that every keystroke in
                // txtID reruns GetMenuList.
                if (strFlag == 1)
                {
                    return;
                }
                GetMenuList(txtID.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //输入框按Enter
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;

            // In grid mode, Up and Down move the selected row without leaving txtID, and the whole
            // text is selected so the next typing replaces the code.
            if (tabMenu.SelectedIndex == 0)
            {
                if (gvList.Rows.Count > 0)
                {
                    if (e.KeyValue == (int)Keys.Up)
                    {
                        // At the top row Up changes nothing; the same holds for Down at the last
                        // row via the count check below.
                        if (gvList.SelectedRows[0].Index > 0)
                        {
                            gvList.Rows[gvList.SelectedRows[0].Index - 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == (int)Keys.Down)
                    {
                        // Row count must exceed the next index, e.g. with 3 rows Down from index 1
                        // moves to 2 but from index 2 does nothing.
                        if (gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                        {
                            gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == (int)Keys.Enter)
                    {
                        // Enter moves to the quantity box with its text selected.
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                    }
                }
            }
            else
            {
                // In tree mode Up and Down are swallowed and only reselect the input text; Enter
                // still moves to the quantity box.
                if (e.KeyValue == (int)Keys.Up)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == (int)Keys.Down)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == (int)Keys.Enter)
                {
                    txtNum.Focus();
                    txtNum.Select(0, txtNum.Text.Length);
                }
            }
        }

        //菜单列表录入框按Enter
        private void gvList_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            // With items listed only Enter acts, moving to the quantity box; with an empty grid
            // any key sends focus back to txtID.
            if (gvList.Rows.Count > 0)
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    txtNum.Focus();
                    txtNum.Select(0, txtNum.Text.Length);
                }
            }
            else
            {
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
        }

        //菜单信息点击
        private void gvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnlNum.Visible = false;

            // CurrentRow can be null when the grid has no current cell, so the name is copied only
            // when a row exists; focus returns to txtID either way.
            if (gvList.CurrentRow != null)
                txtMenu.Text = gvList.CurrentRow.Cells["MenuName0"].Value.ToString();
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }
    }
}
