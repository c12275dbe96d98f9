/*
 * Takes a caller's phone number, fills in their saved address and lets staff build a take-away
 * order in dtConsum, the table bound to gvConsum, by choosing dishes from a code-filtered grid or
 * a category tree. Each pick is validated, then AddConsum prices it through GetZPrice and updates
 * three text totals: list value in txtPrice, discounted value in txtPriceY, and payable in
 * txtPriceF, which adds the delivery fee typed in txtPriceS. Changing the discount scheme reprices
 * every line. Confirming writes the settled bill and prints the receipt. InsertEndMenu then saves
 * the lines, cuts stock and prints kitchen and runner slips, and the caller's order history is
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Data;
using System.IO.Ports;
using Microsoft.Reporting.WinForms;
using System.Data.SQLite;

namespace TortaVo.FrontDesk
{
    public partial class TakeAway : Common.Controls.BaseForm
    {
        private string sql = "";
        /// <summary>
        /// The caller's number is only stored here. GetAddConsumType reads tel_ during Load to fill
        /// txtTel and look up the saved address, so the lookup runs once the controls and discount
        /// list are being set up.
        /// </summary>
        public TakeAway(string tel)
        {
            InitializeComponent();
            foreach (DataGridViewColumn column in gvConsum.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            tel_ = tel;
        }

        /// <summary>
        /// Set to 1 while TakeAway_Load builds the form. The tab, code-box and discount handlers
        /// return early while it is 1, and the delivery-fee handler only runs when it is 0. Binding
        /// the discount list or writing the starting totals therefore does not reload the menu or
        /// reprice dtConsum, which is still null until CreateConsumTable runs.
        /// </summary>
        int strFlag = 0;
        /// <summary>
        /// Phone number passed in by the caller. An empty or blank value skips the address lookup
        /// and leaves the address box empty.
        /// </summary>
        string tel_ = "";
        /// <summary>
        /// Builds the form in a fixed order: first the line menu, discount list and address, then
        /// the tab 0 grid with whatever is in txtID, then dtConsum. txtID is empty on open, so the
        /// LIKE filter matches every item. The setup methods rethrow their errors, so any failure
        /// ends up in one message box here, and the form still opens.
        /// </summary>
        private void TakeAway_Load(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                strFlag = 1;
                // The totals must hold numeric text before the first line is added, because
                // AddConsum, the line menu and the discount handler parse them with
                // Convert.ToDecimal. These values also replace the text the form layout starts
                // with.
                txtPrice.Text = "0.0";
                txtPriceY.Text = "0.0";
                txtPriceF.Text = "0.0";
                // Writing the delivery fee raises txtPriceS_TextChanged, which does nothing while
                // strFlag is 1. The payable total stays at 0.0 until the first line is added.
                txtPriceS.Text = "0.0";
                txtMemo.Text = "";
                GetAddConsumType();
                // On first open the code is empty and tab 0 is selected, so the grid lists every
                // saleable item with row 0 preselected.
                GetMenuList(txtID.Text);
                CreateConsumTable();
                // From here on, typing in txtID, switching tabs or choosing another discount
                // scheme runs the handlers again.
                strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region initial

        /// <summary>
        /// Called once from TakeAway_Load to do three setup jobs: fill the line context menu, bind
        /// the discount schemes and resolve the caller's address. Errors are rethrown to
        /// TakeAway_Load.
        /// </summary>
        private void GetAddConsumType()
        {
            try
            {
                // Appending ParamInfo.LANGUAGE_FLAG to the column name reads one of several text
                // columns and aliases it back to ItemText, so the loop always reads the same name.
                // The ItemSort order fixes the item positions that cMenu_Opening addresses by
                // index 0 to 4.
                sql = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='AddConSumCMenu' ORDER BY ItemSort";

                System.Data.DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);

                // Each menu entry keeps its ItemValue in Tag. cMenu_ItemClicked dispatches on the
                // Tag values "1", "3" and "4", so those values in TBComboList decide which entry
                // deletes a line, makes it a gift or attaches a note.
                ToolStripMenuItem tsitem;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tsitem = new ToolStripMenuItem(dt.Rows[i]["ItemText"].ToString());
                    tsitem.Tag = dt.Rows[i]["ItemValue"].ToString();
                    cMenu.Items.Add(tsitem);
                }

                // Only schemes with UseYn=0 are offered. A row with DiscountID "0" is inserted at
                // position 0 as the no-discount choice. GetZPrice and btnAddConsum_Click treat
                // SelectedIndex 0 as no discount, and cmbDisCount_SelectedIndexChanged does the
                // same for value "0", so this row has to stay first.
                sql = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,IsDefault FROM TBDiscountType WHERE UseYn=0";
                DataTable dtDiscount = SqlHelper.ExecuteTables(CommandType.Text, sql);
                DataRow drDiscount = dtDiscount.NewRow();
                drDiscount["DiscountID"] = "0";
                drDiscount["DiscountName"] = "普通消费";
                drDiscount["IsDefault"] = "False";
                dtDiscount.Rows.InsertAt(drDiscount, 0);
                // Setting DataSource and SelectedValue raises cmbDisCount_SelectedIndexChanged.
                // That handler returns at once because strFlag is 1, which matters because
                // dtConsum does not exist yet.
                cmbDisCount.DataSource = dtDiscount;
                cmbDisCount.DisplayMember = "DiscountName";
                cmbDisCount.ValueMember = "DiscountID";
                // The first scheme whose IsDefault reads 'True' is preselected. The inserted
                // no-discount row is marked 'False', so it is chosen only when no scheme is
                // flagged as default.
                DataRow[] DefaultRow = dtDiscount.Select("IsDefault='True'");
                if (DefaultRow.Length > 0)
                {
                    cmbDisCount.SelectedValue = DefaultRow[0]["DiscountID"];
                }
                else
                {
                    cmbDisCount.SelectedValue = drDiscount["DiscountID"];
                }
                txtTel.Text = tel_;
                if (tel_.Trim() == "")
                {
                    txtAdd.Text = "";
                }
                else
                {
                    // Single quotes in the number are doubled so the value stays one SQL string
                    // literal. If no TBTakeAway row matches, the address is left empty; otherwise
                    // the stored Adds text is shown. Staff can edit it before confirming, because
                    // btnAddConsum_Click writes txtAdd back to the history.
                    sql = "SELECT Adds FROM TBTakeAway WHERE Tel='" + tel_.Replace("'", "''") + "'";
                    object ob = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                    if (ob == null)
                    {
                        txtAdd.Text = "";
                    }
                    else
                    {
                        txtAdd.Text = ob.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates dtConsum, the in-memory order, with a fixed column set and binds it to gvConsum.
        /// The names must match the grid columns' DataPropertyName values and the names read by
        /// AddConsum, cMenu_ItemClicked, cmbDisCount_SelectedIndexChanged, InsertEndMenu,
        /// InsertEndConsum and btnAddConsum_Click. Renaming a column means changing all of them.
        /// </summary>
        private void CreateConsumTable()
        {

            try
            {
                dtConsum = new System.Data.DataTable();
                System.Data.DataColumn dc = new System.Data.DataColumn("States", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("MenuID", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("MenuName", typeof(string));
                dtConsum.Columns.Add(dc);

                // SPrice is the list unit price. txtPrice sums SPrice times Counts over every
                // line, gifts included.
                dc = new System.Data.DataColumn("SPrice", typeof(decimal));
                dtConsum.Columns.Add(dc);

                // ZPrice is the unit price after the discount scheme. GetZPrice sets it when a
                // line is added, cmbDisCount_SelectedIndexChanged rewrites it, and gift lines hold
                // 0.
                dc = new System.Data.DataColumn("ZPrice", typeof(decimal));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("Counts", typeof(decimal));
                dtConsum.Columns.Add(dc);

                // Price is the line amount, ZPrice times Counts rounded to a whole number, and it
                // is what txtPriceY sums. Example: ZPrice 12.8 and Counts 2 give 25.6, stored as
                // 26.
                dc = new System.Data.DataColumn("Price", typeof(decimal));
                dtConsum.Columns.Add(dc);

                // BuyFlag is a code and BuyFlagName its label. AddConsum writes 1 with the ordered
                // label, and the gift action writes 3 with the gift label. Totals, slips, colours
                // and the context menu each test one or the other, so both must be changed
                // together.
                dc = new System.Data.DataColumn("BuyFlag", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("BuyFlagName", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("UnitName", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("ClassName", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("InDate", typeof(DateTime));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("InUser", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("UnitID", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("ClassID", typeof(string));
                dtConsum.Columns.Add(dc);

                // CPrice and MPrice are kept as text. btnAddConsum_Click converts them and
                // multiplies by Counts to build the bill's SumCost and MPrice totals.
                dc = new System.Data.DataColumn("CPrice", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("MPrice", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("Rate", typeof(string));
                dtConsum.Columns.Add(dc);

                // PlaceID holds a single place, because AddConsum replaces a comma-separated list
                // with ParamInfo.PLACE_ID. InsertEndMenu selects lines by exact PlaceID to choose
                // stock rows and printers.
                dc = new System.Data.DataColumn("PlaceID", typeof(string));
                dtConsum.Columns.Add(dc);

                // InFlag is "1" on every line this form adds. InsertEndMenu sends only InFlag 1
                // lines to the kitchen, and cMenu_Opening uses InFlag to decide which actions to
                // show.
                dc = new System.Data.DataColumn("InFlag", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("Memos", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("TargetID", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("OrderNo", typeof(string));
                dtConsum.Columns.Add(dc);

                dc = new System.Data.DataColumn("IsStock", typeof(string));
                dtConsum.Columns.Add(dc);

                // MenuType takes the item's IsCompo value. InsertEndMenu saves only lines whose
                // MenuType reads "False" through InsertEndConsum. It marks the set-meal components
                // it adds with "True", so those components lower stock and print but are not saved
                // as bill lines.
                dc = new System.Data.DataColumn("MenuType", typeof(string));
                dtConsum.Columns.Add(dc);

                // An IsDiscount of "1" lets the discount scheme apply to the line; any other value
                // keeps the list price.
                dc = new System.Data.DataColumn("IsDiscount", typeof(string));
                dtConsum.Columns.Add(dc);

                // Because of this binding, cMenu_ItemClicked uses a gvConsum row index directly as
                // the dtConsum row index. That mapping holds while the grid shows rows in table
                // order.
                gvConsum.DataSource = dtConsum;





                // Resets the list total after the table is built; the other totals were set to 0.0
                // in TakeAway_Load.
                txtPrice.Text = "0.00";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Switching between the code grid (tab 0) and the category tree (tab 1) rebuilds the newly
        /// shown view with the current code, because GetMenuList branches on tabMenu.SelectedIndex.
        /// Skipped while strFlag is 1.
        /// </summary>
        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                pnlNum.Visible = false;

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

        /// <summary>
        /// Rebuilds whichever picker is showing. Tab 0 queries only the items matching menuId and
        /// fills gvList. Tab 1 loads every saleable item into tvClass and uses menuId only to
        /// choose the node to select. Both read items with IsSale=1, IsStop=0 and UseYn=0 in
        /// OrderID order, and both end by returning focus to txtID so typing can continue.
        /// </summary>
        private void GetMenuList(string menuId)
        {

            try
            {

                pnlNum.Visible = false;

                if (tabMenu.SelectedIndex == 0)
                {
                    // Columns get a 0 suffix to match gvList's DataPropertyName values. Stock and
                    // the sold-out flag come from TBPlaceGoods. When the item's PlaceID has no
                    // comma, its own place is read; otherwise the terminal's ParamInfo.PLACE_ID is
                    // used. Example: PlaceID "3" reads place 3, while "3,5" reads PLACE_ID. The
                    // filter matches menuId anywhere in MenuID or QueryID, so "12" matches both
                    // "123" and "512".
                    sql = "SELECT MenuID MenuID0,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName0,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName0,SPrice SPrice0" +
                    ",CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END " +
                    "Stock0,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing0" +
                    ",IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName0,IsCompo IsCompo0,IsDiscount IsDiscount0 FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID LIKE '%" + menuId.Replace("'", "''") + "%' OR QueryID  LIKE '%" + menuId.Replace("'", "''") + "%') ORDER BY OrderID";

                    gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);

                    if (gvList.Rows.Count > 0)
                    {
                        // Row 0 is selected so that gvList.SelectedRows[0] exists for AddConsum
                        // and the arrow-key handlers, and its name is shown as the current dish.
                        // An empty result clears the name, and the add paths then refuse because
                        // gvList has no rows.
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
                    // Tree mode rebuilds tvClass from scratch. The top level holds a group for hot
                    // items, a group for set meals (ClassID 2) and one node per root class. Group
                    // and class nodes carry an empty Tag and folder image 0; dish leaves carry
                    // pipe-joined item data and images 1 and 2. Classes 1 and 2 are left out of
                    // dtClass, so they get no class node of their own.
                    TreeNode nodePType = new TreeNode();
                    TreeNode nodePClass = new TreeNode();
                    TreeNode nodePMenu = new TreeNode();

                    TreeNode selectNode = null;
                    TreeNode fisrNode = null;

                    tvClass.Nodes.Clear();

                    sql = "SELECT MenuID ,QueryID,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice " +
                    ",CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock" +
                    ",CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing" +
                    ",IsStock,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,IsCompo,IsHotMenu,IsDiscount FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";


                    System.Data.DataTable dtMenu = SqlHelper.ExecuteTables(CommandType.Text, sql);

                    sql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND ClassID<>2 AND UseYn=0";

                    System.Data.DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, sql);


                    // Items with IsHotMenu=1 are listed under this first group and again under
                    // their own class, so the same dish can appear twice in the tree.
                    DataRow[] drs = dtMenu.Select("IsHotMenu=1");

                    if (drs.Length > 0)
                    {
                        nodePType = new TreeNode("推荐菜", 0, 0);
                        nodePType.Tag = "";
                        for (int j = 0; j < drs.Length; j++)
                        {
                            nodePMenu = new TreeNode(drs[j]["MenuName"].ToString() + "   ￥" + drs[j]["SPrice"].ToString(), 1, 2);

                            // Tag fields by position: 0 MenuID, 1 MenuName, 2 UnitName, 3 SPrice,
                            // 4 Stock, 5 sold-out flag, 6 IsStock, 7 CPrice, 8 MPrice, 9 Rate, 10
                            // PlaceID, 11 ClassID, 12 ClassName, 13 UnitID, 14 IsCompo, 15
                            // IsDiscount. AddConsum reads these indexes, so all four tag builders
                            // must keep the same order. A '|' inside a name shifts every later
                            // field.
                            nodePMenu.Tag = drs[j]["MenuID"].ToString() + "|" + drs[j]["MenuName"].ToString() + "|" + drs[j]["UnitName"].ToString() + "|" + drs[j]["SPrice"].ToString() + "|" + drs[j]["Stock"].ToString() + "|" + drs[j]["IsGuqing"].ToString() + "|" + drs[j]["IsStock"].ToString() + "|" + drs[j]["CPrice"].ToString() + "|" + drs[j]["MPrice"].ToString() + "|" + drs[j]["Rate"].ToString() + "|" + drs[j]["PlaceID"].ToString() + "|" + drs[j]["ClassID"].ToString() + "|" + drs[j]["ClassName"].ToString() + "|" + drs[j]["UnitID"].ToString() + "|" + drs[j]["IsCompo"].ToString() + "|" + drs[j]["IsDiscount"].ToString();
                            // The first leaf in tree order whose MenuID starts with menuId, or
                            // failing that whose QueryID does, becomes the selection. Unlike the
                            // grid's LIKE filter, this is a case-sensitive prefix test. Example:
                            // menuId "12" picks MenuID "123" but not "512". An empty menuId
                            // selects nothing.
                            if (selectNode == null)
                            {
                                if (menuId.Trim().Length > 0)
                                {
                                    if (drs[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            selectNode = nodePMenu;
                                        }
                                    }
                                }
                            }
                            if (selectNode == null)
                            {
                                if (menuId.Trim().Length > 0)
                                {
                                    if (drs[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            selectNode = nodePMenu;
                                        }
                                    }
                                }
                            }
                            if (fisrNode == null)
                            {
                                fisrNode = nodePMenu;
                            }
                            nodePType.Nodes.Add(nodePMenu);
                        }
                        tvClass.Nodes.Add(nodePType);

                    }
                    drs = dtMenu.Select("ClassID=2");

                    if (drs.Length > 0)
                    {
                        nodePType = new TreeNode("套餐", 0, 0);
                        nodePType.Tag = "";
                        for (int j = 0; j < drs.Length; j++)
                        {
                            nodePMenu = new TreeNode(drs[j]["MenuName"].ToString() + "   ￥" + drs[j]["SPrice"].ToString(), 1, 2);

                            // Set-meal leaves use a fixed unit label, put SPrice in the MPrice
                            // field and 0 in the UnitID field, rather than the item's own unit and
                            // MPrice.
                            nodePMenu.Tag = drs[j]["MenuID"].ToString() + "|" + drs[j]["MenuName"].ToString() + "|套|" + drs[j]["SPrice"].ToString() + "|" + drs[j]["Stock"].ToString() + "|" + drs[j]["IsGuqing"].ToString() + "|" + drs[j]["IsStock"].ToString() + "|" + drs[j]["CPrice"].ToString() + "|" + drs[j]["SPrice"].ToString() + "|" + drs[j]["Rate"].ToString() + "|" + drs[j]["PlaceID"].ToString() + "|" + drs[j]["ClassID"].ToString() + "|" + drs[j]["ClassName"].ToString() + "|0|" + drs[j]["IsCompo"].ToString() + "|" + drs[j]["IsDiscount"].ToString();
                            if (selectNode == null)
                            {
                                if (menuId.Trim().Length > 0)
                                {
                                    if (drs[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            selectNode = nodePMenu;
                                        }
                                    }
                                }
                            }
                            if (selectNode == null)
                            {
                                if (menuId.Trim().Length > 0)
                                {
                                    if (drs[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            selectNode = nodePMenu;
                                        }
                                    }
                                }
                            }
                            if (fisrNode == null)
                            {
                                fisrNode = nodePMenu;
                            }
                            nodePType.Nodes.Add(nodePMenu);
                        }
                        tvClass.Nodes.Add(nodePType);

                    }

                    // Root classes are the rows whose ClassID equals their own ParentID. Each root
                    // gets its child classes as nodes that hold their dishes. A root with no child
                    // classes holds its own dishes directly. Only these two levels are walked.
                    drs = dtClass.Select("ClassID=ParentID");
                    for (int i = 0; i < drs.Length; i++)
                    {

                        nodePType = new TreeNode(drs[i]["ClassName"].ToString(), 0, 0);
                        nodePType.Tag = "";
                        DataRow[] drsType = dtClass.Select("ParentID=" + drs[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                        if (drsType.Length > 0)
                        {
                            for (int k = 0; k < drsType.Length; k++)
                            {

                                nodePClass = new TreeNode(drsType[k]["ClassName"].ToString(), 0, 0);
                                nodePClass.Tag = "";
                                DataRow[] dr = dtMenu.Select("ClassID=" + drsType[k]["ClassID"].ToString());
                                for (int j = 0; j < dr.Length; j++)
                                {

                                    nodePMenu = new TreeNode(dr[j]["MenuName"].ToString() + "   ￥" + dr[j]["SPrice"].ToString(), 1, 2);

                                    nodePMenu.Tag = dr[j]["MenuID"].ToString() + "|" + dr[j]["MenuName"].ToString() + "|" + dr[j]["UnitName"].ToString() + "|" + dr[j]["SPrice"].ToString() + "|" + dr[j]["Stock"].ToString() + "|" + dr[j]["IsGuqing"].ToString() + "|" + dr[j]["IsStock"].ToString() + "|" + dr[j]["CPrice"].ToString() + "|" + dr[j]["MPrice"].ToString() + "|" + dr[j]["Rate"].ToString() + "|" + dr[j]["PlaceID"].ToString() + "|" + dr[j]["ClassID"].ToString() + "|" + dr[j]["ClassName"].ToString() + "|" + dr[j]["UnitID"].ToString() + "|" + dr[j]["IsCompo"].ToString() + "|" + dr[j]["IsDiscount"].ToString();
                                    if (selectNode == null)
                                    {
                                        if (menuId.Trim().Length > 0)
                                        {
                                            if (dr[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                            {
                                                if (dr[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                                {
                                                    selectNode = nodePMenu;
                                                }
                                            }
                                        }
                                    }
                                    if (selectNode == null)
                                    {
                                        if (menuId.Trim().Length > 0)
                                        {
                                            if (dr[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                            {
                                                if (dr[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                                {
                                                    selectNode = nodePMenu;
                                                }
                                            }
                                        }
                                    }
                                    if (fisrNode == null)
                                    {
                                        fisrNode = nodePMenu;
                                    }
                                    nodePClass.Nodes.Add(nodePMenu);
                                }
                                nodePType.Nodes.Add(nodePClass);
                            }
                        }
                        else
                        {
                            DataRow[] dr = dtMenu.Select("ClassID=" + drs[i]["ClassID"].ToString());

                            for (int j = 0; j < dr.Length; j++)
                            {

                                nodePMenu = new TreeNode(dr[j]["MenuName"].ToString() + "   ￥" + dr[j]["SPrice"].ToString(), 1, 2);

                                nodePMenu.Tag = dr[j]["MenuID"].ToString() + "|" + dr[j]["MenuName"].ToString() + "|" + dr[j]["UnitName"].ToString() + "|" + dr[j]["SPrice"].ToString() + "|" + dr[j]["Stock"].ToString() + "|" + dr[j]["IsGuqing"].ToString() + "|" + dr[j]["IsStock"].ToString() + "|" + dr[j]["CPrice"].ToString() + "|" + dr[j]["MPrice"].ToString() + "|" + dr[j]["Rate"].ToString() + "|" + dr[j]["PlaceID"].ToString() + "|" + dr[j]["ClassID"].ToString() + "|" + dr[j]["ClassName"].ToString() + "|" + dr[j]["UnitID"].ToString() + "|" + dr[j]["IsCompo"].ToString() + "|" + dr[j]["IsDiscount"].ToString();
                                if (selectNode == null)
                                {
                                    if (menuId.Trim().Length > 0)
                                    {
                                        if (dr[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (dr[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                selectNode = nodePMenu;
                                            }
                                        }
                                    }
                                }
                                if (selectNode == null)
                                {
                                    if (menuId.Trim().Length > 0)
                                    {
                                        if (dr[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (dr[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                selectNode = nodePMenu;
                                            }
                                        }
                                    }
                                }
                                if (fisrNode == null)
                                {
                                    fisrNode = nodePMenu;
                                }
                                nodePType.Nodes.Add(nodePMenu);
                            }

                        }


                        tvClass.Nodes.Add(nodePType);
                        // This check runs after each root class is added, so txtMenu ends up
                        // showing the selected dish if any node matched. Setting SelectedNode
                        // raises tvClass_AfterSelect, which moves focus to txtNum. The txtID.Focus
                        // call after the loops takes focus back so the code can keep being typed.
                        if (selectNode != null)
                        {
                            tvClass.SelectedNode = selectNode;
                            string[] nodeTemp = selectNode.Tag.ToString().Split(new char[] { '|' });
                            txtMenu.Text = nodeTemp[1];
                        }
                        else
                        {
                            txtMenu.Text = "";
                        }
                    }
                }

                txtID.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Every change in the code box runs a fresh query. Typing therefore narrows the grid, or
        /// moves the tree selection, one keystroke at a time.
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;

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

        /// <summary>
        /// Up (38) and Down (40) move the grid selection while focus stays in txtID. The text is
        /// reselected so the next keystroke replaces the code, and Handled keeps the keys from
        /// moving the caret. Enter (13) moves to txtNum for the quantity. In tree mode the arrows
        /// only keep focus here. The grid branch relies on GetMenuList having selected a row
        /// whenever rows exist.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                if (gvList.Rows.Count > 0)
                {
                    if (e.KeyValue == 38)
                    {
                        if (gvList.SelectedRows[0].Index > 0)
                        {
                            gvList.Rows[gvList.SelectedRows[0].Index - 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }

                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == 40)
                    {
                        if (gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                        {
                            gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == 13)
                    {
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                    }
                }
            }
            else
            {
                if (e.KeyValue == 38)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 13)
                {
                    txtNum.Focus();
                    txtNum.Select(0, txtNum.Text.Length);
                }
            }
        }

        /// <summary>
        /// Enter on the grid moves to the quantity box. On an empty grid, any key sends focus back
        /// to the code box.
        /// </summary>
        private void gvList_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (gvList.Rows.Count > 0)
            {
                if (e.KeyValue == 13)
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

        /// <summary>
        /// A click shows the clicked row's name as the current dish and returns focus to the code
        /// box.
        /// </summary>
        private void gvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnlNum.Visible = false;
            if (gvList.CurrentRow != null)
                txtMenu.Text = gvList.CurrentRow.Cells["MenuName0"].Value.ToString();
            txtID.Focus();
            txtID.Select(0, txtNum.Text.Length);

        }

        /// <summary>
        /// Double-click opens pnlNum, a small quantity panel preset to 1. While the panel is
        /// visible, AddConsum reads the quantity from txtNumP instead of txtNum.
        /// </summary>
        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        /// <summary>
        /// Enter in the quantity box adds the current item after the same checks as CheckAddConsum.
        /// There must be a selected grid row or a selected tree leaf with a non-empty Tag, and a
        /// quantity above zero. Each failure shows a message and puts focus on the field to
        /// correct. pnlNum is hidden first, so AddConsum uses txtNum. In grid mode, Down steps to
        /// the next row and returns focus to txtID.
        /// </summary>
        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                if (e.KeyValue == 38)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {

                    if (gvList.SelectedRows.Count > 0 && gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                    {
                        gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                        txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    }
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 13)
                {
                    if (gvList.Rows.Count == 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);

                    }
                    else if (gvList.CurrentRow == null)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                    }
                    else
                    {
                        if (Convert.ToDecimal(txtNum.Text) <= 0)
                        {
                            ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                            txtNum.Focus();
                            txtNum.Select(0, txtNum.Text.Length);
                        }
                        else
                        {
                            AddConsum();
                            txtID.Focus();
                            txtID.Select(0, txtID.Text.Length);
                        }
                    }
                }
            }
            else
            {
                if (e.KeyValue == 38)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {
                    e.Handled = true;
                }
                else if (e.KeyValue == 13)
                {
                    if (tvClass.Nodes.Count == 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode == null)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode.Tag.ToString().Trim() == "")
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }

                    AddConsum();
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }
        }

        /// <summary>
        /// Confirms the quantity panel. AddConsum runs while pnlNum is still visible, so it takes
        /// the count from txtNumP, and the panel is hidden only afterwards. Swapping these two
        /// steps would add the txtNum quantity instead.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtNumP.Text.Trim() == "")
            {
                ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                txtNumP.Focus();
                txtNumP.Select(0, txtNumP.Text.Length);
            }
            else
            {
                if (Convert.ToDecimal(txtNumP.Text) <= 0)
                {
                    ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                    txtNumP.Focus();
                    txtNumP.Select(0, txtNumP.Text.Length);
                }
                else
                {
                    AddConsum();
                    pnlNum.Visible = false;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }


        }

        /// <summary>
        /// Add button. Any exception from the checks or from AddConsum is shown through ShowMessge
        /// instead of leaving the click handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CheckAddConsum();
            }
            catch (Exception ex)
            {
                ShowMessge(strMessgeFlag.Default, ex.Message);
            }
        }

        /// <summary>
        /// Shared validation for the add button and the F5 hotkey. It hides pnlNum first, so
        /// AddConsum takes the quantity from txtNum. It then checks for a selected grid row or tree
        /// leaf and a quantity above zero, stopping at the first failure with a message and focus
        /// on the field to fix.
        /// </summary>
        private void CheckAddConsum()
        {
            try
            {
                pnlNum.Visible = false;
                if (tabMenu.SelectedIndex == 0)
                {

                    if (gvList.Rows.Count == 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (gvList.CurrentRow == null)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    AddConsum();
                }
                else
                {
                    if (tvClass.Nodes.Count == 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode == null)
                    {
                        ShowMessge(strMessgeFlag.Default, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode.Tag.ToString().Trim() == "")
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    AddConsum();

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }



        }

        /// <summary>
        /// Turns the selected item into a new dtConsum line and adds it to the running totals. In
        /// tab 0 the item comes from the selected gvList row; in tab 1 it comes from the selected
        /// tree node's Tag. Both branches fill the same columns. A sold-out item is refused, and an
        /// item with tracked stock at or below zero is added only if the user answers Yes.
        /// </summary>
        private void AddConsum()
        {
            try
            {

                DataRow dr;

                if (tabMenu.SelectedIndex == 0)
                {
                    if (gvList.SelectedRows[0].Cells["IsGuqing0"].Value.ToString() == "1")
                    {
                        ShowMessge(strMessgeFlag.Default, "因此产品已沽清，暂停销售！");
                        return;
                    }
                    // Stock is checked only when IsStock is "1". Answering Yes lets staff sell
                    // past zero, and SetStockInfo later subtracts from the stock anyway, taking it
                    // below zero.
                    if (gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString() == "1" && Convert.ToDecimal(gvList.SelectedRows[0].Cells["Stock0"].Value.ToString()) <= 0)
                    {
                        if (ShowMessge(strMessgeFlag.Default, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    dr = dtConsum.NewRow();


                    dr["States"] = "已点";
                    dr["MenuID"] = gvList.SelectedRows[0].Cells["MenuID0"].Value.ToString();
                    dr["MenuName"] = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    dr["SPrice"] = gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString();
                    // GetZPrice returns the unit price for the currently selected scheme as text,
                    // or the list price when the scheme does not apply.
                    dr["ZPrice"] = GetZPrice(Convert.ToDecimal(gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString()), gvList.SelectedRows[0].Cells["IsDiscount0"].Value.ToString(), gvList.SelectedRows[0].Cells["ClassID0"].Value.ToString());
                    // The quantity comes from the popup panel when it is showing, otherwise from
                    // the main quantity box.
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["ZPrice"]) * Convert.ToDecimal(dr["Counts"])).ToString("0");
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = gvList.SelectedRows[0].Cells["UnitName0"].Value.ToString();
                    dr["ClassName"] = gvList.SelectedRows[0].Cells["ClassName0"].Value.ToString();
                    // The line time comes from cSocket.GetServerTime rather than the local clock,
                    // and the operator name from ParamInfo.USER_NAME.
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = gvList.SelectedRows[0].Cells["UnitID0"].Value.ToString();
                    dr["ClassID"] = gvList.SelectedRows[0].Cells["ClassID0"].Value.ToString();
                    dr["CPrice"] = gvList.SelectedRows[0].Cells["CPrice0"].Value.ToString();
                    dr["MPrice"] = gvList.SelectedRows[0].Cells["MPrice0"].Value.ToString();
                    dr["Rate"] = gvList.SelectedRows[0].Cells["Rate0"].Value.ToString();
                    // Same place rule as the menu query: a comma-separated PlaceID becomes
                    // ParamInfo.PLACE_ID, so each line has one place for stock and printing.
                    string[] strPlace = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString().Split(new char[] { ',' });
                    if (strPlace.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        dr["PlaceID"] = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString();
                    }
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    // OrderNo stays "0" in the table. InsertEndMenu passes its own running number
                    // to InsertEndConsum when saving.
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString();
                    dr["MenuType"] = gvList.SelectedRows[0].Cells["IsCompo0"].Value.ToString();
                    dr["IsDiscount"] = gvList.SelectedRows[0].Cells["IsDiscount0"].Value.ToString();
                    dtConsum.Rows.Add(dr);

                    // The totals grow one line at a time. txtPrice adds SPrice times Counts,
                    // txtPriceY adds the rounded line Price, and txtPriceF becomes txtPriceY plus
                    // the delivery fee. Example: SPrice 20, ZPrice 18, Counts 2 and fee 5 add 40
                    // to txtPrice and 36 to txtPriceY, and txtPriceF becomes the new txtPriceY
                    // plus 5.
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"])).ToString("0.0");
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");
                    if (txtPriceS.Text.Trim() != "")
                    {
                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                    }
                    else
                    {
                        txtPriceF.Text = txtPriceY.Text;
                    }
                }
                else
                {
                    // Splits the Tag back into the fields written by GetMenuList. Index 4 is
                    // Stock, 5 the sold-out flag, 6 IsStock, 11 ClassID and 15 IsDiscount.
                    string[] menuSend = tvClass.SelectedNode.Tag.ToString().Split(new char[] { '|' });

                    if (menuSend[5] == "1")
                    {
                        ShowMessge(strMessgeFlag.Default, "因此产品已沽清，暂停销售！");
                        return;
                    }
                    if (menuSend[6] == "1" && Convert.ToDecimal(menuSend[4]) <= 0)
                    {
                        if (ShowMessge(strMessgeFlag.Default, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    dr = dtConsum.NewRow();


                    dr["States"] = "已点";
                    dr["MenuID"] = menuSend[0];
                    dr["MenuName"] = menuSend[1];
                    dr["SPrice"] = menuSend[3];
                    dr["ZPrice"] = GetZPrice(Convert.ToDecimal(menuSend[3]), menuSend[15], menuSend[11]);
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["ZPrice"]) * Convert.ToDecimal(dr["Counts"])).ToString("0");
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = menuSend[2];
                    dr["ClassName"] = menuSend[12];
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = menuSend[13];
                    dr["ClassID"] = menuSend[11];
                    dr["CPrice"] = menuSend[7];
                    dr["MPrice"] = menuSend[8];
                    dr["Rate"] = menuSend[9];
                    string[] strPlace = menuSend[10].Split(new char[] { ',' });
                    if (strPlace.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        dr["PlaceID"] = menuSend[10];
                    }
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = menuSend[6];
                    dr["MenuType"] = menuSend[14];
                    dr["IsDiscount"] = menuSend[15];

                    dtConsum.Rows.Add(dr);
                    // The tree path updates the three totals exactly as the grid path does.
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"])).ToString("0.0");
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");
                    if (txtPriceS.Text.Trim() != "")
                    {
                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                    }
                    else
                    {
                        txtPriceF.Text = txtPriceY.Text;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the discounted unit price as text, or the price unchanged. A discount applies
        /// only when all of these hold: a real scheme is selected (SelectedIndex above 0), the
        /// item's IsDiscount is "1", the scheme row exists, the scheme is in force now, and
        /// TBDiscountRange has a value for the item's class. Any exception also returns the list
        /// price, so a pricing error never stops a line from being added.
        /// </summary>
        private string GetZPrice(decimal price, string IsDiscount, string classID)
        {
            string disPrice = price.ToString();
            try
            {


                if (cmbDisCount.SelectedIndex > 0)
                {

                    if (IsDiscount == "1")
                    {
                        sql = "SELECT DiscountID,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + cmbDisCount.SelectedValue.ToString();
                        DataTable dtDiscount = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        if (dtDiscount.Rows.Count > 0)
                        {
                            // DiscountFlag 0 applies every day, 1 applies by weekday and 2 applies
                            // within a date window. Any other flag means no discount.
                            if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "0")
                            {
                                //全周折扣
                            }
                            else if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "1")
                            {
                                // DayOfWeek.ToString gives English day names such as "Friday",
                                // which are the weekday columns selected above. A "0" in today's
                                // column leaves the price unchanged.
                                if (dtDiscount.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                                {
                                    return disPrice;
                                }
                            }
                            else if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "2")
                            {
                                // Dates are compared as MMdd integers, inclusive at both ends.
                                // Example: with StrDate 301 and EndDate 331, a current value of
                                // 315 lies inside the window and 401 does not.
                                if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dtDiscount.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dtDiscount.Rows[0]["EndDate"].ToString()))
                                {
                                    return disPrice;
                                }
                            }
                            else
                            {
                                return disPrice;
                            }




                            // Looks up the scheme's multiplier for the item's class. If no row
                            // exists, the list price is kept; if several exist, only the first is
                            // used.
                            sql = "SELECT DiscountValue FROM TBDiscountRange WHERE ClassID=" + classID + " AND DiscountID=" + cmbDisCount.SelectedValue.ToString();
                            DataTable dtValue = SqlHelper.ExecuteTables(CommandType.Text, sql);
                            if (dtValue.Rows.Count > 0)
                            {

                                // DiscountValue is a multiplier on the list price, and the result
                                // is rounded to one decimal. Example: price 25 with value 0.8
                                // gives "20.0".
                                disPrice = Convert.ToDecimal(price * Convert.ToDecimal(dtValue.Rows[0]["DiscountValue"].ToString())).ToString("0.0");
                            }
                        }

                    }

                }


                return disPrice;
            }
            catch (Exception)
            {
                return disPrice;
            }
        }

        /// <summary>
        /// Hover images for the panel buttons: btnMin2 while the pointer moves over a button,
        /// btnMin1 once it leaves.
        /// </summary>
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin1;

        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;

        }

        private void btnCancel_MouseMove(object sender, MouseEventArgs e)
        {
            btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        /// <summary>
        /// Clicking the form background closes the quantity panel without adding anything.
        /// </summary>
        private void AddConsumS_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
        }

        private void lbTable_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
            txtID.Visible = false;
        }

        /// <summary>
        /// Closes the quantity panel without adding anything and returns to the code box with its
        /// text selected.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        /// <summary>
        /// Only a dish leaf opens the quantity panel. Group and class nodes, which have children,
        /// are ignored. The panel is preset to a quantity of 1.
        /// </summary>
        private void tvClass_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {


            if (tvClass.SelectedNode == null)
            {
                return;
            }
            if (tvClass.SelectedNode.Nodes.Count > 0 || tvClass.SelectedNode.Tag.ToString().Trim() == "")
            {
                return;
            }
            txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split(new char[] { '|' })[1];
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);

        }

        /// <summary>
        /// Selecting a group or class node jumps to its first child. That assignment raises
        /// AfterSelect again, so the selection walks down until it reaches a dish. At a dish, the
        /// panel closes, the name from Tag field 1 is shown and focus moves to the quantity box.
        /// </summary>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvClass.SelectedNode.Nodes.Count > 0)
            {
                tvClass.SelectedNode = tvClass.SelectedNode.Nodes[0];
            }
            else if (tvClass.SelectedNode.Tag.ToString().Trim() != "")
            {
                pnlNum.Visible = false;
                txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split(new char[] { '|' })[1];
                txtNum.Focus();
                txtNum.Select(0, txtNum.Text.Length);
            }
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set to 1 while the pointer is over a cell of gvConsum, and to 0 over empty grid area or
        /// after a press on the header row. cMenu_Opening cancels the menu when it is 0, so
        /// right-clicking outside a line shows nothing.
        /// </summary>
        int cMenuFlag = 0;
        /// <summary>
        /// Decides which line actions to show for the selected line. Item 0's text is reset every
        /// time because the InFlag "1" branch renames it. All five items are made visible, then
        /// some are hidden by state. For InFlag "1" lines, which is every line this form adds, item
        /// 0 becomes the delete action and items 1 and 4 are hidden. InFlag "0" lines are filtered
        /// by BuyFlag and States, and any other InFlag cancels the menu.
        /// </summary>
        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            cMenu.Items[0].Text = "顾客退菜";
            ToolStripDropDownItem cItem2 = (ToolStripDropDownItem)this.cMenu.Items[0];


            if (cMenuFlag == 0)
            {
                e.Cancel = true;
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    cMenu.Items[i].Visible = true;
                }

                // For InFlag "0" lines: an ordered line (BuyFlag 1) that is already in the
                // kitchen, produced or served loses item 4. BuyFlag 2, 3, 4 or above 10 loses
                // items 0 to 2, and a BuyFlag 3 line in one of those kitchen states also loses
                // item 4.
                if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
                {
                    if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                    {
                        if (gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "入厨" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "出品" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "上菜")
                        {
                            cMenu.Items[4].Visible = false;
                        }
                    }
                    else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "2" || gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        cMenu.Items[0].Visible = false;
                        cMenu.Items[1].Visible = false;
                        cMenu.Items[2].Visible = false;

                    }
                    else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        if (gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "入厨" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "出品" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "上菜")
                        {
                            cMenu.Items[0].Visible = false;
                            cMenu.Items[1].Visible = false;
                            cMenu.Items[2].Visible = false;
                            cMenu.Items[4].Visible = false;
                        }
                        else
                        {
                            cMenu.Items[0].Visible = false;
                            cMenu.Items[1].Visible = false;
                            cMenu.Items[2].Visible = false;
                        }

                    }
                    else if (Convert.ToInt32(gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString()) > 10)
                    {
                        cMenu.Items[0].Visible = false;
                        cMenu.Items[1].Visible = false;
                        cMenu.Items[2].Visible = false;
                    }
                }
                else if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
                {
                    cMenu.Items[0].Text = "删除菜品";
                    cMenu.Items[1].Visible = false;


                    cMenu.Items[4].Visible = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }


        }

        /// <summary>
        /// Runs the chosen action on the selected line, chosen by the entry's Tag: "1" deletes, "3"
        /// turns the line into a gift and "4" attaches a note. The grid row index is used directly
        /// as the dtConsum row index. After any click, every row is recoloured by BuyFlag.
        /// </summary>
        private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (gvConsum.SelectedRows.Count == 0)
            {
                return;
            }
            if (e.ClickedItem.Tag.ToString() == "1")
            {



                // Deleting a paid line subtracts its Price from txtPriceY and recomputes
                // txtPriceF. A gift line added nothing to txtPriceY, so that step is skipped for
                // it. txtPrice always loses SPrice times Counts because gifts still count in the
                // list total. Example: SPrice 20, Counts 2, Price 36 takes 36 off txtPriceY and 40
                // off txtPrice.
                if (ShowMessge(strMessgeFlag.Default, "您确定要删除此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() != "赠送")
                    {
                        txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["price"].Value.ToString())).ToString("0.0");
                        if (txtPriceS.Text.Trim() != "")
                        {
                            txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                        }
                        else
                        {
                            txtPriceF.Text = txtPriceY.Text;
                        }
                    }
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString())).ToString("0.0");


                    // The row is removed only after the totals are adjusted, because the
                    // adjustments read the row's cells.
                    dtConsum.Rows.RemoveAt(gvConsum.SelectedRows[0].Index);
                }


            }
            else if (e.ClickedItem.Tag.ToString() == "3")
            {

                // A line that is already a gift is left alone, so its amount is not taken off
                // txtPriceY a second time.
                if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                {
                    return;
                }
                if (ShowMessge(strMessgeFlag.Default, "您确定要赠送此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The line's current Price comes off txtPriceY before ZPrice and Price are
                    // zeroed. txtPrice is unchanged, so the gift stays in the list total and
                    // becomes part of the difference that btnAddConsum_Click stores as
                    // CardDisCount when a scheme is chosen.
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["price"].Value.ToString())).ToString("0.0");
                    if (txtPriceS.Text.Trim() != "")
                    {
                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                    }
                    else
                    {
                        txtPriceF.Text = txtPriceY.Text;
                    }
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠送";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["ZPrice"] = "0";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";


                }
            }
            else if (e.ClickedItem.Tag.ToString() == "4")
            {
                // AddMemoS returns its text through ParamInfo.ADD_MEMO, which is copied into the
                // line's Memos. The kitchen and runner slips print it in the MSG column.
                using (AddMemoS form = new AddMemoS("0", "0"))
                if (form.ShowDialog() == DialogResult.OK)
                {
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Memos"] = ParamInfo.ADD_MEMO;
                }
            }

            // Colours: BuyFlag 1 or 5 is black, 3 (gift) is blue and anything else is red. Colours
            // are set only here, so a newly added line shows the default colour until the next
            // menu action.
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
                if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
                else if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Right-clicking a row selects it first, so cMenu_Opening and cMenu_ItemClicked act on the
        /// row under the pointer through SelectedRows[0].
        /// </summary>
        private void gvConsum_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            gvConsum.Rows[e.RowIndex].Selected = true;
        }

        private void gvConsum_MouseMove(object sender, MouseEventArgs e)
        {
            cMenuFlag = 0;
        }

        private void gvConsum_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            cMenuFlag = 1;
        }

        private void gvConsum_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                cMenuFlag = 0;
            }
        }

        /// <summary>
        /// Clicks on this grid, on the item grid and on the left group box all close the quantity
        /// panel and return focus to the code box.
        /// </summary>
        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        private void gvList_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        private void groupBox1_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        /// <summary>
        /// Enter in the quantity panel does what btnAdd_Click does. It checks that the quantity is
        /// above zero, adds the line while the panel is still visible so txtNumP is used, and then
        /// hides the panel.
        /// </summary>
        private void txtNumP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (txtNumP.Text.Trim() == "")
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNumP.Focus();
                        txtNumP.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNumP.Text) <= 0)
                    {
                        ShowMessge(strMessgeFlag.Default, "请正确输入要增加的商品数量！");
                        txtNumP.Focus();
                        txtNumP.Select(0, txtID.Text.Length);
                        return;
                    }
                    AddConsum();
                    pnlNum.Visible = false;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                using (AddMemoS form = new AddMemoS("0", "0"))
                if (form.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < dtConsum.Rows.Count; i++)
                    {
                        dtConsum.Rows[i]["Memos"] = ParamInfo.ADD_MEMO;
                    }
                }
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {

                if (dtConsum.Rows.Count == 0)
                {
                    return;
                }
                DsReport.AddConsumDataTable dt = new DsReport.AddConsumDataTable();
                DataRow dr;
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    dr = dt.NewRow();

                    if (dtConsum.Rows[i]["BuyFlagName"].ToString() == "点单")
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<" + dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + dtConsum.Rows[i]["UnitName"].ToString();
                    dr["MSG"] = dtConsum.Rows[i]["Memos"].ToString();

                    dt.Rows.Add(dr);
                }
                PrintAddConsmumTag("顾客消费明细 (外卖)", "", "", "", dt);
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Runs once from btnAddConsum_Click after the bill row exists. It first replaces each set
        /// meal with its components, then walks the places in dtPlace to save lines, lower stock
        /// and print kitchen slips. Finally it prints runner slips grouped by printer. It changes
        /// dtConsum in place, so the receipt must be printed before it runs. Returns the last order
        /// number used.
        /// </summary>
        private int InsertEndMenu(DataTable dtPlace, string inputID, int orderNum, DateTime inTime)
        {
            DsReport.AddConsumDataTable dt = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable dt2 = new DsReport.AddConsumDataTable();
            DataRow[] drTemp;
            DataRow dr;
            string strPrint = "";

            try
            {
                // Set meals (ClassID 2, InFlag 1) are saved as one bill line, with CountFlag 0 for
                // gifts (BuyFlag 3) and 1 otherwise. Each is then replaced in dtConsum by its
                // component rows from TBMenuCompose. cBuCai is taken before any rows are added, so
                // the new component rows are not expanded again.
                DataRow[] cBuCai = dtConsum.Select("ClassID=2 AND InFlag=1");
                DataTable dtBuCai = new DataTable();
                if (cBuCai.Length > 0)
                {
                    for (int n = 0; n < cBuCai.Length; n++)
                    {
                        orderNum = orderNum + 1;
                        if (cBuCai[n]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertEndConsum(cBuCai[n], inputID, orderNum, inTime, 0);
                        }
                        else
                        {
                            InsertEndConsum(cBuCai[n], inputID, orderNum, inTime, 1);
                        }
                        sql = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + cBuCai[n]["MenuID"].ToString();
                        dtBuCai = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        for (int m = 0; m < dtBuCai.Rows.Count; m++)
                        {
                            dr = dtConsum.NewRow();
                            dr["MenuID"] = dtBuCai.Rows[m]["SubMenuID"].ToString();
                            dr["MenuName"] = dtBuCai.Rows[m]["MenuName"].ToString();
                            dr["PlaceID"] = dtBuCai.Rows[m]["PlaceID"].ToString().IndexOf(',') > -1 ? ParamInfo.PLACE_ID : dtBuCai.Rows[m]["PlaceID"].ToString();
                            dr["IsStock"] = dtBuCai.Rows[m]["IsStock"].ToString();
                            dr["BuyFlagName"] = cBuCai[n]["BuyFlagName"].ToString();
                            dr["BuyFlag"] = cBuCai[n]["BuyFlag"].ToString();
                            dr["Memos"] = cBuCai[n]["Memos"].ToString();
                            dr["UnitName"] = dtBuCai.Rows[m]["UnitName"].ToString();
                            dr["MenuType"] = "True";
                            dr["InFlag"] = cBuCai[n]["InFlag"].ToString();
                            // A component's quantity is its Nums times the set count. Example: 2
                            // sets with Nums 1.5 give Counts 3. Component rows carry no prices and
                            // have MenuType "True", so below they lower stock and print but are
                            // not saved.
                            dr["Counts"] = Convert.ToDecimal(dtBuCai.Rows[m]["Nums"].ToString()) * Convert.ToDecimal(cBuCai[n]["Counts"].ToString());
                            dtConsum.Rows.Add(dr);
                        }
                        // The set row is removed after its components are added, because its bill
                        // line was already saved above.
                        dtConsum.Rows.Remove(cBuCai[n]);
                    }
                }

                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    dt = new DsReport.AddConsumDataTable();
                    // Lines are matched by exact PlaceID, which works because AddConsum stored
                    // single places. Only lines added in this form (InFlag 1) go to the kitchen.
                    drTemp = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "' AND InFlag=1");

                    for (int j = 0; j < drTemp.Length; j++)
                    {
                        if (drTemp[j]["MenuType"].ToString().Trim() == "False")
                        {
                            orderNum = orderNum + 1;
                            if (drTemp[j]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertEndConsum(drTemp[j], inputID, orderNum, inTime, 0);
                            }
                            else
                            {
                                InsertEndConsum(drTemp[j], inputID, orderNum, inTime, 1);
                            }
                        }
                        // Stock is lowered for every line at this place, components included.
                        // SetStockInfo subtracts the item itself only when IsStock is "1", but it
                        // always processes the item's TBMenuGoods ingredients.
                        if (drTemp[j]["IsStock"].ToString() == "1")
                        {
                            SetStockInfo(drTemp[j]["MenuID"].ToString(), Convert.ToDecimal(drTemp[j]["Counts"].ToString()), 1, 1, drTemp[j]["PlaceID"].ToString());
                        }
                        else
                        {
                            SetStockInfo(drTemp[j]["MenuID"].ToString(), Convert.ToDecimal(drTemp[j]["Counts"].ToString()), 1, 0, drTemp[j]["PlaceID"].ToString());
                        }
                        // Kitchen slip row. The name gets the BuyFlagName label in angle brackets
                        // unless the line is an ordinary order, and NUM is the count rounded to a
                        // whole number plus the unit, for example 2/bowl.
                        dr = dt.NewRow();

                        if (drTemp[j]["BuyFlagName"].ToString() == "点单")
                        {
                            dr["NM"] = drTemp[j]["MenuName"].ToString();
                        }
                        else
                        {
                            dr["NM"] = drTemp[j]["MenuName"].ToString() + "<" + drTemp[j]["BuyFlagName"].ToString() + ">";
                        }
                        dr["NUM"] = Convert.ToDecimal(drTemp[j]["Counts"].ToString()).ToString("0") + "/" + drTemp[j]["UnitName"].ToString();
                        dr["MSG"] = drTemp[j]["Memos"].ToString();

                        dt.Rows.Add(dr);
                    }
                    if (drTemp.Length > 0)
                    {
                        // Printer choice for PrintAddConsmumTag. A comma-separated place prints
                        // with an empty printer name. An empty or no-print Print0 suppresses the
                        // slip. The local-print value also maps to an empty name, and any other
                        // value is used as the printer name.
                        if (dtPlace.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strPrint = "";
                        }
                        else
                        {
                            if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                strPrint = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                strPrint = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                strPrint = "";
                            }
                            else
                            {
                                strPrint = dtPlace.Rows[i]["Print0"].ToString().Trim();
                            }

                            // Slips print only when ParamInfo.PRINTCOOK is "1". PRINTTYPE1 "0"
                            // prints one slip with all of the place's lines; any other value
                            // prints one slip per line. PRINTPAGE1 is the copy count. When
                            // PRINTNUMTYPE is not "0", the title includes inputID from index 8,
                            // the four-digit daily sequence after the yyyyMMdd prefix.
                            if (ParamInfo.PRINTCOOK == "1" && strPrint != "不打印")
                            {

                                if (ParamInfo.PRINTTYPE1 == "0")
                                {
                                    for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                    {

                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("点菜单 (外卖)", "", "", strPrint, dt);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTag("点菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strPrint, dt);
                                        }
                                    }
                                }
                                else
                                {
                                    // Per-line mode copies each slip row, column by column, into a
                                    // fresh one-row table, so every line prints on its own slip.
                                    for (int m = 0; m < dt.Rows.Count; m++)
                                    {
                                        dt2 = new DsReport.AddConsumDataTable();
                                        dr = dt2.NewRow();
                                        for (int n = 0; n < dt.Columns.Count; n++)
                                        {
                                            dr[n] = dt.Rows[m][n];
                                        }
                                        dt2.Rows.Add(dr);

                                        for (int k = 0; k < Convert.ToInt32(ParamInfo.PRINTPAGE1); k++)
                                        {

                                            if (ParamInfo.PRINTNUMTYPE == "0")
                                            {
                                                PrintAddConsmumTag("点菜单 (外卖)", "", "", strPrint, dt2);
                                            }
                                            else
                                            {
                                                PrintAddConsmumTag("点菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strPrint, dt2);
                                            }
                                        }
                                    }
                                }


                            }

                        }
                    }
                }


                // Runner slips. dtPlace is reloaded with the consuming places that have a delivery
                // point, joined to that point's printer and sorted by printer so places sharing a
                // printer are adjacent. strTemp holds the current printer. Rows are collected
                // while the printer stays the same and printed when it changes. Example: places A
                // and B on P1 and C on P2 give one slip for A and B on P1, then one for C on P2.
                sql = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                dtPlace = SqlHelper.ExecuteTables(CommandType.Text, sql);
                string strTemp = "";
                dt = new DsReport.AddConsumDataTable();
                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    if (strTemp == dtPlace.Rows[i]["Print0"].ToString().Trim() || strTemp == "")
                    {
                        strTemp = dtPlace.Rows[i]["Print0"].ToString().Trim();
                        // Unlike the kitchen pass, this takes every dtConsum line at the place,
                        // not only InFlag 1 lines, and set meals already appear as their
                        // components. Labels: BuyFlag 1 is plain, 6 is marked take-away and
                        // anything else is marked as a gift.
                        drTemp = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < drTemp.Length; j++)
                        {
                            dr = dt.NewRow();

                            if (drTemp[j]["BuyFlag"].ToString().Trim() == "1")
                            {
                                dr["NM"] = drTemp[j]["MenuName"].ToString();
                            }
                            else if (drTemp[j]["BuyFlag"].ToString().Trim() == "6")
                            {
                                dr["NM"] = drTemp[j]["MenuName"].ToString() + "<外卖>";
                            }
                            else
                            {
                                dr["NM"] = drTemp[j]["MenuName"].ToString() + "<赠送>";
                            }
                            dr["NUM"] = Convert.ToDecimal(drTemp[j]["Counts"].ToString()).ToString("0") + "/" + drTemp[j]["UnitName"].ToString();
                            dr["MSG"] = drTemp[j]["Memos"].ToString();

                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {

                        if (dt.Rows.Count > 0)
                        {
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                PrintAddConsmumTag("传菜单 (外卖)", "", "", strTemp, dt);
                            }
                            else
                            {
                                PrintAddConsmumTag("传菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strTemp, dt);
                            }
                        }

                        // On a printer change, the collected rows have just been printed to the
                        // previous printer. A new table is started for the new printer and filled
                        // with this place's lines.
                        dt = new DsReport.AddConsumDataTable();
                        strTemp = dtPlace.Rows[i]["Print0"].ToString().Trim();
                        drTemp = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < drTemp.Length; j++)
                        {
                            dr = dt.NewRow();

                            if (drTemp[j]["BuyFlag"].ToString().Trim() == "1")
                            {
                                dr["NM"] = drTemp[j]["MenuName"].ToString();
                            }
                            else if (drTemp[j]["BuyFlag"].ToString().Trim() == "6")
                            {
                                dr["NM"] = drTemp[j]["MenuName"].ToString() + "<外卖>";
                            }
                            else
                            {
                                dr["NM"] = drTemp[j]["MenuName"].ToString() + "<赠送>";
                            }
                            dr["NUM"] = Convert.ToDecimal(drTemp[j]["Counts"].ToString()).ToString("0") + "/" + drTemp[j]["UnitName"].ToString();
                            dr["MSG"] = drTemp[j]["Memos"].ToString();

                            dt.Rows.Add(dr);
                        }
                    }
                }
                // Prints the last printer's group, which the loop never prints because no later
                // printer change follows it.
                if (dt.Rows.Count > 0)
                {
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        PrintAddConsmumTag("传菜单 (外卖)", "", "", strTemp, dt);
                    }
                    else
                    {
                        PrintAddConsmumTag("传菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strTemp, dt);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return orderNum;
        }

        /// <summary>
        /// Writes one bill line through the insert text from GetInsertTBEndConsumList, using named
        /// SQLite parameters. Price fields are passed as the text held in dtConsum, and BuyTime is
        /// the shared bill time formatted yyyy-MM-dd HH:mm:ss. BuyType, TerminalID and SettleType
        /// are fixed to "0", "0" and "4". countFlag is 0 for gift lines and 1 for others, as chosen
        /// by InsertEndMenu.
        /// </summary>
        private void InsertEndConsum(DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag)
        {
            try
            {

                SQLiteParameter[] parameters = new SQLiteParameter[22];
                parameters[0] = new SQLiteParameter("@InputID", inputID);
                parameters[1] = new SQLiteParameter("@OrderNo", orderNum);

                parameters[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());
                parameters[3] = new SQLiteParameter("@SPrice", dr["SPrice"].ToString());
                parameters[4] = new SQLiteParameter("@ZPrice", dr["ZPrice"].ToString());
                parameters[5] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                parameters[6] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                parameters[7] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                parameters[8] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));

                parameters[9] = new SQLiteParameter("@BuyFlag", dr["BuyFlag"].ToString());
                parameters[10] = new SQLiteParameter("@TargetID", dr["TargetID"].ToString());
                parameters[11] = new SQLiteParameter("@BuyType", "0");

                parameters[12] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                parameters[13] = new SQLiteParameter("@CountFlag", countFlag);

                parameters[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                parameters[15] = new SQLiteParameter("@TerminalID", "0");
                parameters[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());
                // A comma-separated PlaceID is stored as the terminal's ParamInfo.PLACE_ID, the
                // same rule used when the line was added.
                string[] strPlace = dr["PlaceID"].ToString().Split(new char[] { ',' });
                if (strPlace.Length > 1)
                {
                    parameters[17] = new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    parameters[17] = new SQLiteParameter("@PlaceID", strPlace[0]);
                }
                parameters[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                parameters[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                parameters[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());
                parameters[21] = new SQLiteParameter("@SettleType", "4");

                SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBEndConsumList(), parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lowers stock for a sold item and its ingredients. When isStock is 1, the item's own
        /// TBPlaceGoods row at placeId loses count times flag. Then each TBMenuGoods ingredient
        /// whose IsStock is "1" loses Nums times count times flag at its own place. InsertEndMenu
        /// always passes flag 1. Errors are shown and not rethrown, so a failure here does not stop
        /// InsertEndMenu from saving and printing the remaining lines.
        /// </summary>
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock, string placeId)
        {
            try
            {
                SQLiteParameter[] parameters;
                if (isStock == 1)
                {

                    parameters = new SQLiteParameter[3];
                    parameters[0] = new SQLiteParameter("@PlaceID", placeId);
                    parameters[1] = new SQLiteParameter("@MenuID", menuID);
                    // The amount is formatted to two decimals and subtracted inside the UPDATE, so
                    // the current stock is never read first.
                    parameters[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));
                    sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                }

                sql = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=" + menuID;
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["IsStock"].ToString() == "1")
                    {

                        string[] strPlace = dt.Rows[i]["PlaceID"].ToString().Split(new char[] { ',' });
                        if (strPlace.Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = strPlace[0];
                        }

                        parameters = new SQLiteParameter[3];
                        parameters[0] = new SQLiteParameter("@PlaceID", placeId);
                        parameters[1] = new SQLiteParameter("@MenuID", dt.Rows[i]["GoodsID"].ToString());
                        // placeId is reassigned for each ingredient using the comma rule, so the
                        // item's own place is not reused. Example: 2 portions of an item that uses
                        // 0.25 of an ingredient subtract 0.50 from that ingredient's stock.
                        parameters[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));
                        sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void imageButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            this.Close();

        }

        private void tvClass_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode node;
            if (tvClass.SelectedNode.Parent.Parent == null)
            {
                node = tvClass.SelectedNode.Parent;
            }
            else
            {
                node = tvClass.SelectedNode.Parent.Parent;
            }
            for (int i = 0; i < tvClass.Nodes.Count; i++)
            {
                if (tvClass.Nodes[i] != node)
                {
                    tvClass.Nodes[i].Collapse();
                }
            }

        }


        /// <summary>
        /// Handles WM_HOTKEY (0x0312), whose WParam is the id the hotkey was registered with. Each
        /// id moves focus, adds through CheckAddConsum, focuses the confirm button, or closes with
        /// DialogResult.No. The F8 id only selects btnAddConsum, so confirming still takes a click
        /// or key press on it. base.WndProc always runs, so every message, this one included, gets
        /// normal processing as well.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int enentsNum = m.Msg;
            if (enentsNum == 0x0312)
            {


                enentsNum = m.WParam.ToInt32();
                switch (enentsNum)
                {
                    case 200:   //F2
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        break;
                    case 300:    //F3
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        break;
                    case 500:    //F5
                        CheckAddConsum();
                        break;
                    case 800:    //F8
                        btnAddConsum.Select();
                        break;
                    case 1000:    //F10
                        DialogResult = DialogResult.No;
                        this.Close();
                        break;
                }

            }
            base.WndProc(ref m);
        }



        /// <summary>
        /// Reprices every line for the newly chosen scheme and rebuilds the totals from zero. With
        /// no discount, or a scheme that is not in force today, has an unknown flag or no longer
        /// exists, each non-gift line goes back to list price with Price = SPrice times Counts
        /// rounded to a whole number. Gift lines keep a zero price, but their SPrice times Counts
        /// still goes into txtPrice. Returns at once while strFlag is 1, because the list is bound
        /// during load before dtConsum exists.
        /// </summary>
        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                if (strFlag == 1)
                {
                    return;
                }


                txtPriceF.Text = "0";
                txtPriceY.Text = "0";
                txtPrice.Text = "0";


                if (cmbDisCount.SelectedValue.ToString() == "0")
                {

                    for (int i = 0; i < dtConsum.Rows.Count; i++)
                    {
                        if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                        {
                            dtConsum.Rows[i]["ZPrice"] = "0";
                            dtConsum.Rows[i]["Price"] = "0";
                            txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0.0");
                        }
                        else
                        {
                            dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                            dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                            txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0");

                            txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                            if (txtPriceS.Text.Trim() != "")
                            {
                                txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                            }
                            else
                            {
                                txtPriceF.Text = txtPriceY.Text;
                            }
                        }

                    }
                }
                else
                {
                    sql = "SELECT DiscountID,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + cmbDisCount.SelectedValue.ToString();
                    DataTable dtDiscount = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dtDiscount.Rows.Count > 0)
                    {
                        // Same schedule rules as GetZPrice: flag 0 applies every day, 1 by weekday
                        // column and 2 by MMdd window. When the scheme is not in force, the lines
                        // are reset to list price and the method returns before the discount pass.
                        if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "0")
                        {
                            //全周折扣
                        }
                        else if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            if (dtDiscount.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                            {

                                for (int i = 0; i < dtConsum.Rows.Count; i++)
                                {
                                    if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = "0";
                                        dtConsum.Rows[i]["Price"] = "0";
                                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0.0");
                                    }
                                    else
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                        dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0");

                                        txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                        if (txtPriceS.Text.Trim() != "")
                                        {
                                            txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                        }
                                        else
                                        {
                                            txtPriceF.Text = txtPriceY.Text;
                                        }
                                    }

                                }
                                return;
                            }
                        }
                        else if (dtDiscount.Rows[0]["DiscountFlag"].ToString() == "2")
                        {
                            if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dtDiscount.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dtDiscount.Rows[0]["EndDate"].ToString()))
                            {


                                for (int i = 0; i < dtConsum.Rows.Count; i++)
                                {
                                    if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = "0";
                                        dtConsum.Rows[i]["Price"] = "0";
                                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0.0");
                                    }
                                    else
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                        dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0");

                                        txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                        if (txtPriceS.Text.Trim() != "")
                                        {
                                            txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                        }
                                        else
                                        {
                                            txtPriceF.Text = txtPriceY.Text;
                                        }
                                    }

                                }
                                return;


                            }
                        }
                        else
                        {


                            for (int i = 0; i < dtConsum.Rows.Count; i++)
                            {
                                if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                                {
                                    dtConsum.Rows[i]["ZPrice"] = "0";
                                    dtConsum.Rows[i]["Price"] = "0";
                                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0.0");
                                }
                                else
                                {
                                    dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                    dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0");

                                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                    if (txtPriceS.Text.Trim() != "")
                                    {
                                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                    }
                                    else
                                    {
                                        txtPriceF.Text = txtPriceY.Text;
                                    }
                                }

                            }
                            return;
                        }




                        // Active scheme: all TBDiscountRange rows for the scheme are loaded once
                        // and matched to each line by ClassID. For a discountable line with a
                        // match, ZPrice is SPrice times DiscountValue rounded to a whole number,
                        // and Price is ZPrice times Counts. Example: SPrice 23 and value 0.85 give
                        // 19.55, stored as 20, and with Counts 2 the Price is 40.
                        sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + cmbDisCount.SelectedValue.ToString();
                        DataTable dtValue = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        txtPriceY.Text = "0.0";


                        DataRow[] drTemp;
                        for (int i = 0; i < dtConsum.Rows.Count; i++)
                        {
                            if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                            {
                                dtConsum.Rows[i]["ZPrice"] = "0";
                                dtConsum.Rows[i]["Price"] = "0";
                                txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"])).ToString("0.0");
                            }
                            else
                            {
                                dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                if (dtConsum.Rows[i]["IsDiscount"].ToString() == "1")
                                {
                                    drTemp = dtValue.Select("ClassID=" + dtConsum.Rows[i]["ClassID"].ToString());
                                    if (drTemp.Length > 0)
                                    {

                                        dtConsum.Rows[i]["ZPrice"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(drTemp[0]["DiscountValue"].ToString())).ToString("0");
                                    }
                                }
                                dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["ZPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"])).ToString("0.0");
                                txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");

                                if (txtPriceS.Text.Trim() != "")
                                {
                                    txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                }
                                else
                                {
                                    txtPriceF.Text = txtPriceY.Text;
                                }
                            }
                        }
                    }
                    else
                    {

                        for (int i = 0; i < dtConsum.Rows.Count; i++)
                        {
                            if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                            {
                                dtConsum.Rows[i]["ZPrice"] = "0";
                                dtConsum.Rows[i]["Price"] = "0";
                                txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0.0");
                            }
                            else
                            {
                                dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0");

                                txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                if (txtPriceS.Text.Trim() != "")
                                {
                                    txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                }
                                else
                                {
                                    txtPriceF.Text = txtPriceY.Text;
                                }
                            }

                        }
                    }

                }
            }


            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Settles the order in this sequence: read the kitchen places, insert the TBCheckIn bill
        /// row, print the receipt, call InsertEndMenu to save lines, lower stock and print slips,
        /// update the caller's TBTakeAway history, then close. The cost sums and receipt are built
        /// from dtConsum before InsertEndMenu expands set meals in it. An exception at any step
        /// shows its message and keeps the form open, and statements that already ran stay written.
        /// </summary>
        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            try
            {
                // One server time is used for the bill id, business date, shift and every saved
                // line, so all parts of the order share one timestamp.
                DateTime inTime = gf.GetServerTime();
                string inputID = "";
                int orderNum = 0;

                // dt1 lists the consuming places with their kitchen printer in Print0.
                // InsertEndMenu reads PlaceID and Print0 from it.
                sql = "SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1";
                DataTable dt1 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                SQLiteParameter[] parameters = new SQLiteParameter[45];

                // A bill id is the calendar date as yyyyMMdd followed by a four-digit daily
                // sequence, one above today's highest. An empty result starts the sequence at
                // 0001. Example: a highest sequence of 0041 gives 0042 after the same date prefix.
                // The prefix is the calendar date even when the business date below is the
                // previous day.
                sql = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + inTime.ToString("yyyyMMdd") + "'";
                inputID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                if (inputID == "")
                {
                    parameters[0] = new SQLiteParameter("@InputID", inTime.ToString("yyyyMMdd") + "0001");
                }
                else
                {
                    parameters[0] = new SQLiteParameter("@InputID", inTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(inputID.Substring(8, 4)) + 1).ToString("0000"));
                }
                inputID = parameters[0].Value.ToString();


                parameters[1] = new SQLiteParameter("@CheckInFlag", "2");
                parameters[2] = new SQLiteParameter("@TableID", "0000");
                parameters[3] = new SQLiteParameter("@GuestCount", "1");
                parameters[4] = new SQLiteParameter("@GuestName", "外卖");
                parameters[5] = new SQLiteParameter("@StrTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // The earliest shift StartTime, read as HHmm, decides the business date: a bill
                // before it belongs to the previous day. Example: earliest 0600 and a time of
                // 02:30 give 230 < 600, so StrWorkTime is the previous day's yyyyMMdd. With no
                // shifts defined, today's date is used.
                sql = "SELECT MIN(StartTime) FROM TBOrderList";
                string startTime = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                if (startTime.Trim() == "")
                {
                    parameters[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                }
                else
                {
                    if (Convert.ToInt32(inTime.ToString("HHmm")) < Convert.ToInt32(startTime))
                    {
                        parameters[6] = new SQLiteParameter("@StrWorkTime", inTime.AddDays(-1).ToString("yyyyMMdd"));
                    }
                    else
                    {
                        parameters[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                    }

                }
                parameters[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                parameters[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                parameters[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                // Shift id: "1" when no shifts exist, and the only one when there is one. With
                // several, each StartTime (HHmm) becomes a time today and is compared with the
                // bill time. Every upper bound is taken on the next day, so a shift matches once
                // its start today has passed, and later matches overwrite earlier ones. Example:
                // with shifts at 0600 and 1600, at 17:00 both match and the 1600 shift is stored.
                sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                DataTable dtOrder = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtOrder.Rows.Count == 0)
                {
                    parameters[10] = new SQLiteParameter("@StrOrderID", "1");
                }
                else if (dtOrder.Rows.Count == 1)
                {
                    parameters[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[0]["OrderID"].ToString());
                }
                else
                {
                    for (int i = 0; i < dtOrder.Rows.Count; i++)
                    {
                        if (i == dtOrder.Rows.Count - 1)
                        {
                            if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                            {
                                parameters[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                            }
                        }
                        else
                        {
                            if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                            {
                                parameters[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                            }
                        }
                    }
                    if (parameters[10] == null)
                    {
                        parameters[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[dtOrder.Rows.Count - 1]["OrderID"].ToString());
                    }
                }
                parameters[11] = new SQLiteParameter("@GroupID", "");
                // ConsumPrice and SumShould are the list total from txtPrice. When a scheme is
                // chosen, CardDisCount is the list total minus the discounted total and
                // DisCountType is the scheme id. Example: 100.0 and 85.0 give 15.0.
                parameters[12] = new SQLiteParameter("@ConsumPrice", txtPrice.Text);
                parameters[13] = new SQLiteParameter("@BaseConsume", "0");
                parameters[14] = new SQLiteParameter("@Service", "0");
                parameters[15] = new SQLiteParameter("@Rate", "0");
                parameters[16] = new SQLiteParameter("@SumShould", txtPrice.Text);

                if (cmbDisCount.SelectedIndex != 0)
                {
                    parameters[17] = new SQLiteParameter("@CardDisCount", Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(txtPriceY.Text));
                    parameters[18] = new SQLiteParameter("@DisCountType", cmbDisCount.SelectedValue.ToString());
                }
                else
                {
                    parameters[17] = new SQLiteParameter("@CardDisCount", "0");
                    parameters[18] = new SQLiteParameter("@DisCountType", "");
                }
                parameters[19] = new SQLiteParameter("@DisCountCard", "");
                parameters[20] = new SQLiteParameter("@PointCard", "");
                parameters[21] = new SQLiteParameter("@PointNum", "0");
                parameters[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                parameters[23] = new SQLiteParameter("@DJDisCount", "0");
                parameters[24] = new SQLiteParameter("@ReceivedCard", "0");
                parameters[25] = new SQLiteParameter("@MenberID", "");
                parameters[26] = new SQLiteParameter("@CardID", "");
                parameters[27] = new SQLiteParameter("@ReceivedTicket", "0");
                parameters[28] = new SQLiteParameter("@ReceivedIC", "0");
                parameters[29] = new SQLiteParameter("@ICCardNO", "");
                parameters[30] = new SQLiteParameter("@ReceivedCredit", "0");
                parameters[31] = new SQLiteParameter("@CompanyID", "");
                parameters[32] = new SQLiteParameter("@IsSettle", "1");
                parameters[33] = new SQLiteParameter("@SettleType", "0");
                // ReceivedCash is the payable amount including the delivery fee, replaced by 0
                // when it is negative.
                parameters[34] = new SQLiteParameter("@ReceivedCash", Convert.ToDecimal(txtPriceF.Text));
                if (Convert.ToInt32(parameters[34].Value) < 0)
                {
                    parameters[34].Value = 0;
                }
                decimal cPrice = 0;
                decimal mPrice = 0;
                // The cost and MPrice totals multiply each line's CPrice and MPrice by Counts.
                // This runs before InsertEndMenu replaces set meals, so each set meal counts at
                // its own CPrice and MPrice.
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    cPrice = cPrice + Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    mPrice = mPrice + Convert.ToDecimal(dtConsum.Rows[i]["MPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                }

                parameters[35] = new SQLiteParameter("@SumCost", cPrice);
                parameters[36] = new SQLiteParameter("@MPrice", mPrice);
                parameters[37] = new SQLiteParameter("@Memos", txtMemo.Text);
                parameters[38] = new SQLiteParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // The end fields repeat the start values: same business date, user, place, counter
                // and shift. The bill is written as settled, with IsSettle 1, in the same step it
                // is created.
                parameters[39] = new SQLiteParameter("@EndWorkTime", parameters[6].Value.ToString());
                parameters[40] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                parameters[41] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                parameters[42] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                parameters[43] = new SQLiteParameter("@EndOrderID", parameters[10].Value.ToString());
                // Invoice is "1" when the invoice box is ticked and "0" otherwise.
                if (chkFP.Checked)
                {
                    parameters[44] = new SQLiteParameter("Invoice", "1");
                }
                else
                {
                    parameters[44] = new SQLiteParameter("Invoice", "0");
                }

                SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), parameters);

                // Receipt printing, done when ParamInfo.PRINTTAG is "1". Each line becomes one
                // row, with gifts marked, NUM as list price × count, and PC as the line Price. The
                // receipt prints PRINTPAGE0 times. The header puts the phone number in the
                // table-number slot and shows the list total, delivery fee, payable amount and
                // address.
                if (ParamInfo.PRINTTAG == "1")
                {
                    sql = "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")";

                    DsReport.CheckOutDataTable dt2 = new DsReport.CheckOutDataTable();
                    for (int i = 0; i < dtConsum.Rows.Count; i++)
                    {
                        DataRow dr3 = dt2.NewRow();
                        if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                        {
                            dr3["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<赠>";
                        }
                        else
                        {
                            dr3["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                        }
                        dr3["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[i]["Counts"]).ToString("0");
                        dr3["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0");
                        dt2.Rows.Add(dr3);
                    }

                    ReportParameter[] paraheader = new ReportParameter[7];
                    paraheader[0] = new ReportParameter("InputID", "账单号：" + inputID);
                    paraheader[1] = new ReportParameter("TableID", "餐台号：" + txtTel.Text);
                    paraheader[2] = new ReportParameter("PriceA", "消费总额：" + txtPrice.Text + "\r\n送餐费：" + txtPriceS.Text);
                    paraheader[3] = new ReportParameter("InType", "应付金额：" + txtPriceF.Text + "\r\n送餐地址：" + txtAdd.Text);
                    paraheader[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                    paraheader[5] = new ReportParameter("InTime", "收银时间：" + inTime.ToString());
                    paraheader[6] = new ReportParameter("Msg", sql);
                    for (int i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); i++)
                    {
                        PrintCheckOutTag(dt2, paraheader);
                    }

                }

                // InsertEndMenu starts its order numbers at 0 and works on dt1, the consuming
                // places with their kitchen printers.
                InsertEndMenu(dt1, inputID, 0, inTime);
                // History is kept only for a non-blank number. A new number is inserted with
                // Counts 1 and the list total. A known number gets the current address, its Price
                // increased by the list total and its Counts increased by 1. Example: stored Price
                // 120 and Counts 3 plus an order of 45 become 165 and 4. The delivery fee is not
                // included.
                if (txtTel.Text.Trim() != "")
                {
                    sql = "SELECT Price,Counts FROM TBTakeAway WHERE Tel='" + txtTel.Text.Trim().Replace("'", "''") + "'";
                    DataTable dt3 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dt3.Rows.Count == 0)
                    {
                        parameters = new SQLiteParameter[4];
                        parameters[0] = new SQLiteParameter("@Tel", txtTel.Text.Trim());
                        parameters[1] = new SQLiteParameter("@Adds", txtAdd.Text);
                        parameters[2] = new SQLiteParameter("@Price", txtPrice.Text);
                        parameters[3] = new SQLiteParameter("@Counts", "1");
                        sql = "INSERT INTO TBTakeAway (Tel,Adds,Price,Counts)VALUES(@Tel,@Adds,@Price,@Counts)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    }
                    else
                    {
                        parameters = new SQLiteParameter[4];
                        parameters[0] = new SQLiteParameter("@Tel", txtTel.Text.Trim());
                        parameters[1] = new SQLiteParameter("@Adds", txtAdd.Text);
                        parameters[2] = new SQLiteParameter("@Price", Convert.ToDecimal(dt3.Rows[0]["Price"].ToString()) + Convert.ToDecimal(txtPrice.Text));
                        parameters[3] = new SQLiteParameter("@Counts", Convert.ToInt32(dt3.Rows[0]["Counts"].ToString()) + 1);
                        sql = "UPDATE TBTakeAway SET Adds=@Adds,Price=@Price,Counts=@Counts WHERE Tel=@Tel";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    }
                }
                // Reached only when every step above succeeded; the form closes without setting a
                // DialogResult.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private DataTable LoadSalesData(int flag)
        {
            DsReport.AddConsumDataTable dt = new DsReport.AddConsumDataTable();
            DataRow dr;
            if (flag == 0)
            {
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    dr = dt.NewRow();

                    if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "点单")
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<" + dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + dtConsum.Rows[i]["UnitName"].ToString();
                    dr["MSG"] = dtConsum.Rows[i]["Memos"].ToString();

                    dt.Rows.Add(dr);
                }
            }
            else if (flag == 1)
            {
                if (gvConsum.SelectedRows.Count == 0)
                {
                    ShowMessge(strMessgeFlag.Default, "请选择要打印的菜品信息");
                    return dt;
                }

                dr = dt.NewRow();

                if (gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString().Trim() == "点单")
                {
                    dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString();
                }
                else
                {
                    dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString() + "<" + gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() + ">";
                }
                dr["NUM"] = Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()).ToString("0") + "/" + gvConsum.SelectedRows[0].Cells["UnitName"].Value.ToString();
                dr["MSG"] = gvConsum.SelectedRows[0].Cells["Memos"].Value.ToString();

                dt.Rows.Add(dr);

            }

            return dt;
        }

        /// <summary>
        /// Looks up the saved address for the number now typed in txtTel, the same lookup the form
        /// does on open. A blank number or an unknown one clears the address box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (txtTel.Text.Trim() == "")
            {
                txtAdd.Text = "";
            }
            else
            {
                sql = "SELECT Adds FROM TBTakeAway WHERE Tel='" + txtTel.Text.Trim().Replace("'", "''") + "'";
                object ob = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                if (ob == null)
                {
                    txtAdd.Text = "";
                }
                else
                {
                    txtAdd.Text = ob.ToString();
                }
            }
        }

        /// <summary>
        /// Recomputes the payable amount when the delivery fee changes: txtPriceY plus the fee, or
        /// txtPriceY alone when the fee box is blank. Skipped while strFlag is 1. Example:
        /// txtPriceY 36.0 and a fee of 5 give 41.0.
        /// </summary>
        private void txtPriceS_TextChanged(object sender, EventArgs e)
        {
            if (strFlag == 0)
            {
                decimal fee;
                if (decimal.TryParse(txtPriceS.Text, out fee))
                {
                    txtPriceF.Text = (Convert.ToDecimal(txtPriceY.Text) + fee).ToString("0.0");
                }
                else
                {
                    txtPriceF.Text = txtPriceY.Text;
                }
            }
        }
    }
}
