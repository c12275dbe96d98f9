/*
 * Takes a takeaway order that arrives as one '≌'-separated message and lets staff check and change
 * it before confirming. On load, the phone, address, amounts and ordered dishes are filled into
 * the in-memory table dtConsum, which gvConsum displays. Staff can add dishes found by code in
 * gvList or picked from the category tree in tvClass. Through the grid's context menu they can
 * delete lines, mark them as gifts or attach notes, and switching the discount scheme reprices the
 * lines. txtPriceX holds the sum of line prices and txtPriceF that sum plus the delivery fee in
 * txtPriceS, and adds, removals and reprices update both. Confirming writes the bill header,
 * prints the receipt, splits set meals, writes sale lines, deducts stock, prints kitchen and
 * delivery tickets per place, updates the phone's takeaway record and closes; the strFlag field
 * keeps change handlers idle while Load fills the controls.
 */
using TortaVo.Common.Function;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using Microsoft.Reporting.WinForms;
using TortaVo.Common.Controls;
using System.Runtime;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// dtConsum, declared at the bottom with the controls, is the one store of order lines: the
    /// grid binds to it, totals are summed from it and the confirm step writes from it.
    /// </summary>
    public class AddConsumM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Scratch buffer for SQL text. Each method overwrites it just before running a query, so
        /// no value carries over from one call to the next.
        /// </summary>
        private string sqlStr = "";
        #region 窗体变量

        /// <summary>
        /// 加载状态
        /// </summary>
        private int strFlag = 0;

        /// <summary>
        /// 来电号码
        /// </summary>
        private string tel_ = "";

        /// <summary>
        /// 传入参数
        /// </summary>
        private string msg_ = "";

        /// <summary>
        /// 送餐金额
        /// </summary>
        private string soncan = "0";

        /// <summary>
        /// cMenu判断标识
        /// </summary>
        private int cMenuFlag = 0;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public AddConsumM()
        {
            // Leaves msg_ empty. Load then splits it into a single field, and indexing the second
            // field throws. The catch in Load shows that message, and no lines are preloaded.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="msg">电话号码</param>
        public AddConsumM(string msg)
        {
            // msg is the whole order message, not only a phone number. Load reads fields 0, 1, 3,
            // 4 and 5 of it after splitting on '≌'.
            InitializeComponent();
            // Only stored here; it is parsed in AddConsumM_Load once the controls and dtConsum
            // exist.
            msg_ = msg;
        }

        #endregion

        /// <summary>
        /// 加载窗体，菜品界面默认显示
        /// </summary>
        private void AddConsumM_Load(object sender, EventArgs e)
        {
            // The order of steps matters: the guard flag is raised, the discount list and menu
            // list are built, dtConsum gets its schema, and only then are the message's dishes
            // priced and added.
            try
            {
                pnlNum.Visible = false;
                // While strFlag is 1, the handlers for txtID, tabMenu, cmbDisCount and txtPriceS
                // return at once, so filling these controls below does not trigger re-queries or
                // recalculated totals.
                strFlag = 1;
                // The totals start from "0.0" so that the later Convert.ToDecimal(txtPriceX.Text)
                // additions begin at zero.
                txtPriceM.Text = "0.0";
                txtPriceX.Text = "0.0";
                txtPriceF.Text = "0.0";
                txtMemo.Text = "";

                // Must run before any line is priced, because GetZPrice reads the discount scheme
                // that this call selects in cmbDisCount.
                GetAddConsumType();
                // Fills the code-search grid or the category tree (whichever tab is active) using
                // the current txtID text.
                GetMenuList(txtID.Text);
                // Gives dtConsum its columns and binds it to gvConsum; the rows added below depend
                // on that schema.
                CreateConsumTable();

                //根据电话号码查询地址
                string[] str;
                // Expected layout: field 0 phone, field 1 address, field 3 order amount, field 4
                // delivery fee, field 5 the dish list. A message with fewer than six fields throws
                // here and is reported by the catch.
                str = msg_.Split('≌');
                txtTel.Text = str[0];
                txtAdd.Text = str[1];
                // Field 3 goes both to the label txtPriceM and to txtPriceF. Later, when a
                // discount scheme is chosen, the confirm step computes the discount as txtPriceM
                // minus txtPriceX.
                txtPriceM.Text = str[3];
                // txtPriceF keeps this passed-in amount after load: the loop below only adds to
                // txtPriceX, and the txtPriceS change handler is muted by strFlag.
                txtPriceF.Text = str[3];
                // soncan keeps the delivery fee as text; it also appears in txtPriceS, where the
                // user can edit it later.
                soncan = str[4];
                // Raises txtPriceS_TextChanged, but strFlag is 1, so txtPriceF is not recomputed
                // at this point.
                txtPriceS.Text = soncan;

                //根据菜品ID查询菜品信息
                string[] menuId;
                // The dish list is '⊥'-separated entries of the form MenuID≡Count, e.g.
                // "A01≡2⊥B03≡1".
                menuId = str[5].Split('⊥');
                string menuIdStr = "";
                for (int i = 0; i < menuId.Length; i++)
                {
                    // Builds one OR clause per entry from the part before '≡', doubling any
                    // apostrophe. For "A01≡2⊥B03≡1" this yields " MenuID='A01' or  MenuID='B03' or
                    // ".
                    menuIdStr = menuIdStr + " MenuID='" + menuId[i].Split('≡')[0].Replace("'", "''") + "' or ";
                }
                // The text always ends in "or " after the loop, even for a single empty entry,
                // which yields " MenuID='' or ".
                if (menuIdStr.Length > 0)
                {
                    // Cuts the last three characters ("or "), so the example becomes "
                    // MenuID='A01' or  MenuID='B03' ", ready to wrap in parentheses.
                    menuIdStr = menuIdStr.Substring(0, menuIdStr.Length - 3);
                }

                // For dishes that list several places (a comma in PlaceID), Stock and the sold-out
                // flag come from the current ParamInfo.PLACE_ID row of TBPlaceGoods; otherwise
                // they come from the dish's own place. Only dishes on sale and not stopped match.
                // The result is ordered by OrderID, so lines appear in menu order rather than
                // message order.
                sqlStr = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName," +
                        "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName," +
                        "SPrice ," +
                        "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock," +
                        "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing,IsStock," +
                        "CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,IsCompo,IsDiscount " +
                        "FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0 AND (" + menuIdStr + ") ORDER BY OrderID";

                // Only IDs found among the sellable dishes come back; IDs in the message that
                // match nothing are silently dropped.
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row is filled with the same fields as in AddConsum, so preloaded and
                    // hand-added lines are alike.
                    DataRow dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = dt.Rows[i]["MenuID"].ToString();
                    dr["MenuName"] = dt.Rows[i]["MenuName"].ToString();
                    dr["SPrice"] = dt.Rows[i]["SPrice"].ToString();
                    // Uses the discount scheme selected in GetAddConsumType; with the "0" scheme
                    // the unit price comes back unchanged.
                    dr["ZPrice"] = GetZPrice(Convert.ToDecimal(dt.Rows[i]["SPrice"].ToString()), dt.Rows[i]["IsDiscount"].ToString(), dt.Rows[i]["ClassID"].ToString());
                    // Default quantity if no message entry gives one.
                    dr["Counts"] = "1";
                    // Scans every entry, so when an ID appears twice in the message the count of
                    // the last occurrence wins.
                    for (int j = 0; j < menuId.Length; j++)
                    {
                        if (menuId[j].Split('≡')[0] == dt.Rows[i]["MenuID"].ToString())
                        {
                            // The count text goes into a decimal column, so a non-numeric count
                            // throws and ends the load through the catch.
                            dr["Counts"] = menuId[j].Split('≡')[1];
                        }
                    }
                    // Line price is the discounted unit price times the count, rounded to a whole
                    // number: 12.4 × 3 = 37.2 gives "37".
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["ZPrice"]) * Convert.ToDecimal(dr["Counts"])).ToString("0");
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = dt.Rows[i]["UnitName"].ToString();
                    dr["ClassName"] = dt.Rows[i]["ClassName"].ToString();
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = dt.Rows[i]["UnitID"].ToString();
                    dr["ClassID"] = dt.Rows[i]["ClassID"].ToString();
                    dr["CPrice"] = dt.Rows[i]["CPrice"].ToString();
                    dr["MPrice"] = dt.Rows[i]["MPrice"].ToString();
                    dr["Rate"] = dt.Rows[i]["Rate"].ToString();

                    string[] strArray;
                    strArray = dt.Rows[i]["PlaceID"].ToString().Split(',');
                    // A comma-separated PlaceID means the dish is served by several places; the
                    // line is then assigned to the current station's place so that stock and
                    // kitchen tickets go to one place.
                    if (strArray.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        dr["PlaceID"] = dt.Rows[i]["PlaceID"].ToString();
                    }
                    // InFlag "1" marks the line as added in this form. cMenu_Opening offers delete
                    // for such lines, and InsertEndMenu writes only InFlag=1 rows.
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    // OrderNo starts at "0"; the sequence sent to the database comes from the
                    // counter in InsertEndMenu, not from this column.
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = dt.Rows[i]["IsStock"].ToString();
                    dr["MenuType"] = dt.Rows[i]["IsCompo"].ToString();
                    dr["IsDiscount"] = dt.Rows[i]["IsDiscount"].ToString();
                    dtConsum.Rows.Add(dr);

                    // Adds this line to the running sum: with 37 already there, a line priced 20
                    // gives "57.0".
                    txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");
                }
                // From here on, edits to txtID, the tab, the discount list and the delivery fee
                // trigger their handlers again.
                strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 获得外卖状态类别
        /// </summary>
        private void GetAddConsumType()
        {
            // Fills three things in order: the context menu items, the discount schemes, and the
            // delivery address for tel_.
            try
            {
                // Rows of TBComboList with ListName 'AddConSumCMenu' become cMenu items in
                // ItemSort order. cMenu_Opening indexes items 0 to 4, so at least five rows are
                // expected.
                sqlStr = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='AddConSumCMenu' ORDER BY ItemSort";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ToolStripMenuItem m = new ToolStripMenuItem(dt.Rows[i]["ItemText"].ToString());
                    // The item's Tag holds ItemValue; cMenu_ItemClicked picks its action by
                    // comparing this Tag with "1", "3" and "4".
                    m.Tag = dt.Rows[i]["ItemValue"].ToString();
                    cMenu.Items.Add(m);
                }

                //折扣方案
                sqlStr = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,IsDefault FROM TBDiscountType WHERE UseYn=0";
                DataTable dtDis = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                // A synthetic scheme with ID "0" is put at index 0. GetZPrice treats index 0 as
                // "no discount", btnAddConsum_Click tests index 0, and
                // cmbDisCount_SelectedIndexChanged tests value "0".
                DataRow drDis = dtDis.NewRow();
                drDis["DiscountID"] = "0";
                drDis["DiscountName"] = "普通消费";
                drDis["IsDefault"] = bool.FalseString;
                dtDis.Rows.InsertAt(drDis, 0);
                // Setting the data source raises SelectedIndexChanged, but strFlag is already 1
                // during Load, so the reprice handler returns at once.
                cmbDisCount.DataSource = dtDis;
                cmbDisCount.DisplayMember = "DiscountName";
                cmbDisCount.ValueMember = "DiscountID";
                // Picks the schemes flagged default by comparing with "True"; if several are
                // flagged, the first row returned wins.
                DataRow[] drs = dtDis.Select("IsDefault='" + bool.TrueString + "'");
                if (drs.Length > 0)
                {
                    cmbDisCount.SelectedValue = drs[0]["DiscountID"];
                }
                else
                {
                    // With no default scheme, the inserted "0" scheme is selected, so lines are
                    // priced without discount.
                    cmbDisCount.SelectedValue = drDis["DiscountID"];
                }

                //送餐
                txtTel.Text = tel_;
                // Load later overwrites txtTel and txtAdd from the message, so whatever this
                // lookup sets lasts only until then.
                if (tel_.Trim() == "")
                {
                    txtAdd.Text = "";
                }
                else
                {
                    // The phone is inlined with apostrophes doubled; the address comes from the
                    // first matching TBTakeAway row.
                    sqlStr = "SELECT Adds FROM TBTakeAway WHERE Tel='" + tel_.Replace("'", "''") + "'";
                    Object o = SqlHelper.ExecuteScalar(CommandType.Text, sqlStr);
                    // A null scalar means no saved customer for that phone, so the address box is
                    // cleared.
                    if (o == null)
                    {
                        txtAdd.Text = "";
                    }
                    else
                    {
                        txtAdd.Text = o.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the error up to the Load handler, whose catch shows it.
                throw ex;
            }
        }

        /// <summary>
        /// 增加菜品类别时间
        /// </summary>
        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                // Switching tabs during Load must not rebuild the list twice, so the handler waits
                // for strFlag to drop to 0.
                if (strFlag == 1)
                {
                    return;
                }
                // Rebuilds whichever view the new tab shows, using the current search text.
                GetMenuList(txtID.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 赋值消费数据表
        /// </summary>
        private void CreateConsumTable()
        {
            // Defines the columns every method reads from order lines. Column names must match the
            // gvConsum DataPropertyName values and the string keys used in AddConsum,
            // InsertEndMenu and the print code.
            try
            {
                // A fresh table each call, so any earlier lines are dropped; Load calls this once
                // before adding rows.
                dtConsum = new DataTable();
                DataColumn dc;

                dc = new DataColumn("States", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("MenuID", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("MenuName", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                // SPrice, ZPrice, Counts and Price are decimal columns; text assigned to them must
                // parse as numbers or the assignment throws.
                dc = new DataColumn("SPrice", System.Type.GetType("System.Decimal"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("ZPrice", System.Type.GetType("System.Decimal"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("Counts", System.Type.GetType("System.Decimal"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("Price", System.Type.GetType("System.Decimal"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("BuyFlag", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("BuyFlagName", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("UnitName", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("ClassName", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                // InDate is a DateTime column, filled from gf.GetServerTime() when a line is
                // added.
                dc = new DataColumn("InDate", System.Type.GetType("System.DateTime"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("InUser", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("UnitID", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("ClassID", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                // Cost price, market price and rate are kept as text and only converted to decimal
                // when summed in btnAddConsum_Click.
                dc = new DataColumn("CPrice", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("MPrice", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("Rate", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("PlaceID", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("InFlag", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("Memos", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("TargetID", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("OrderNo", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("IsStock", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("MenuType", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                dc = new DataColumn("IsDiscount", System.Type.GetType("System.String"));
                dtConsum.Columns.Add(dc);

                // Binding makes gvConsum show dtConsum's rows in order; the recolouring loop in
                // cMenu_ItemClicked pairs grid row i with table row i.
                gvConsum.DataSource = dtConsum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据编号查菜品
        /// </summary>
        private void GetMenuList(String menuId)
        {
            // Rebuilds either the code-search grid (tab 0) or the category tree (tab 1) for the
            // given search text. Errors go up to the calling handler.
            try
            {
                // Any open quantity popup is closed, since the item it referred to may disappear
                // from the new list.
                pnlNum.Visible = false;
                if (tabMenu.SelectedIndex == 0)
                {
                    #region 菜品编码
                    // Columns are aliased with a trailing 0 (MenuID0, MenuName0 …) to match the
                    // DataPropertyName of the gvList columns, which AddConsum reads by those
                    // names.
                    sqlStr = "SELECT MenuID MenuID0,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName0," +
                            "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName0," +
                            "SPrice SPrice0," +
                             "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock0," +
                            "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing0,IsStock IsStock0," +
                            "CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName0,IsCompo IsCompo0,IsDiscount IsDiscount0 " +
                            "FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID LIKE '%" + menuId.Replace("'", "''") + "%' OR QueryID  LIKE '%" + menuId.Replace("'", "''") + "%') ORDER BY OrderID";
                    // The search is a substring match on both MenuID and QueryID: "12" matches
                    // "A120" as well as a query code "x12y". Empty text gives '%%', which lists
                    // every sellable dish.
                    gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    if (gvList.Rows.Count > 0)
                    {
                        txtMenu.Text = gvList.Rows[0].Cells["MenuName0"].Value.ToString();
                        // Selecting the first row gives AddConsum a SelectedRows[0] to read when
                        // the user presses Enter without moving.
                        gvList.Rows[0].Selected = true;
                    }
                    else
                    {
                        // No match clears the current-dish label, and the add paths then refuse
                        // with "no goods selected".
                        txtMenu.Text = "";
                    }
                    #endregion
                }
                else
                {
                    #region 菜品树形结构
                    // The tree is rebuilt from scratch each call. Folder nodes carry an empty Tag,
                    // and item nodes carry a 16-field '|' string that AddConsum splits.
                    TreeNode root = new TreeNode();
                    TreeNode treeClass = new TreeNode();
                    TreeNode treeMenu = new TreeNode();
                    // tn records the first item node added; nd records the first item whose MenuID
                    // or QueryID starts with the search text.
                    TreeNode tn = null;
                    TreeNode nd = null;
                    tvClass.Nodes.Clear();

                    // Loads every sellable dish once, along with IsHotMenu and QueryID; all tree
                    // branches are then cut from this table with DataTable.Select.
                    sqlStr = "SELECT MenuID ,QueryID,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName," +
                        "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName," +
                        "SPrice ," +
                        "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock," +
                        "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing,IsStock," +
                        "CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,IsCompo,IsHotMenu,IsDiscount " +
                        "FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";
                    DataTable dT = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    // Classes 1 and 2 are left out of the class table; class 2 dishes get their
                    // own set-meal branch below.
                    sqlStr = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND ClassID<>2 AND UseYn=0";
                    DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);

                    // A "recommended" folder holding hot dishes is created only when at least one
                    // dish has IsHotMenu=1.
                    DataRow[] drs = dT.Select("IsHotMenu=1");
                    if (drs.Length > 0)
                    {
                        root = new TreeNode("推荐菜", 0, 0);
                        root.Tag = "";
                        for (int i = 0; i < drs.Length; i++)
                        {
                            // Node text is name plus price; images 1 and 2 mark items, while
                            // folders use image 0.
                            treeClass = new TreeNode(drs[i]["MenuName"].ToString() + "   ￥" + drs[i]["SPrice"].ToString(), 1, 2);
                            // Tag fields by index: 0 MenuID, 1 name, 2 unit, 3 sale price, 4
                            // stock, 5 sold-out flag, 6 stock-managed flag, 7 cost, 8 market
                            // price, 9 rate, 10 PlaceID, 11 ClassID, 12 class name, 13 UnitID, 14
                            // IsCompo, 15 IsDiscount.
                            treeClass.Tag = drs[i]["MenuID"].ToString() + "|" + drs[i]["MenuName"].ToString() + "|" + drs[i]["UnitName"].ToString() + "|" +
                                            drs[i]["SPrice"].ToString() + "|" + drs[i]["Stock"].ToString() + "|" + drs[i]["IsGuqing"].ToString() + "|" + drs[i]["IsStock"].ToString() + "|" +
                                            drs[i]["CPrice"].ToString() + "|" + drs[i]["MPrice"].ToString() + "|" + drs[i]["Rate"].ToString() + "|" + drs[i]["PlaceID"].ToString() + "|" +
                                            drs[i]["ClassID"].ToString() + "|" + drs[i]["ClassName"].ToString() + "|" + drs[i]["UnitID"].ToString() + "|" + drs[i]["IsCompo"].ToString() + "|" +
                                            drs[i]["IsDiscount"].ToString();

                            //查询页跳转到指定节点
                            if (nd == null)
                            {
                                // A blank search text never matches, so nd stays null and no node
                                // is pre-selected.
                                if (menuId.Trim().Length > 0)
                                {
                                    // The length check keeps Substring from throwing on IDs
                                    // shorter than the search text.
                                    if (drs[i]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        // A case-sensitive prefix match: "12" selects "123" but
                                        // not "A12", unlike the substring search on tab 0.
                                        if (drs[i]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            nd = treeClass;
                                        }
                                    }
                                }
                            }
                            // Only tried when the MenuID did not match; the QueryID prefix is the
                            // second way to hit a dish.
                            if (nd == null)
                            {
                                if (menuId.Trim().Length > 0)
                                {
                                    if (drs[i]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs[i]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            nd = treeClass;
                                        }
                                    }
                                }
                            }
                            if (tn == null)
                            {
                                tn = treeClass;
                            }
                            root.Nodes.Add(treeClass);
                        }
                        tvClass.Nodes.Add(root);
                    }

                    // Set meals are the dishes of class 2 and get their own folder.
                    drs = dT.Select("ClassID=2");
                    if (drs.Length > 0)
                    {
                        root = new TreeNode("套餐", 0, 0);
                        root.Tag = "";
                        for (int i = 0; i < drs.Length; i++)
                        {
                            treeClass = new TreeNode(drs[i]["MenuName"].ToString() + "   ￥" + drs[i]["SPrice"].ToString(), 1, 2);

                            // The set-meal Tag keeps the same 16 positions but puts a fixed unit
                            // text in field 2, repeats the sale price in field 8 where other items
                            // carry MPrice, and puts "0" in field 13 (UnitID).
                            treeClass.Tag = drs[i]["MenuID"].ToString() + "|" + drs[i]["MenuName"].ToString() + "|套|" + drs[i]["SPrice"].ToString() + "|" + drs[i]["Stock"].ToString() + "|" +
                                            drs[i]["IsGuqing"].ToString() + "|" + drs[i]["IsStock"].ToString() + "|" + drs[i]["CPrice"].ToString() + "|" + drs[i]["SPrice"].ToString() + "|" +
                                            drs[i]["Rate"].ToString() + "|" + drs[i]["PlaceID"].ToString() + "|" + drs[i]["ClassID"].ToString() + "|" + drs[i]["ClassName"].ToString() + "|" +
                                            "0" + "|" + drs[i]["IsCompo"].ToString() + "|" + drs[i]["IsDiscount"].ToString();

                            //查询页跳转到指定节点
                            if (nd == null)
                            {
                                if (menuId.Trim().Length > 0)
                                {
                                    if (drs[i]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs[i]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            nd = treeClass;
                                        }
                                    }
                                }
                            }
                            if (nd == null)
                            {
                                if (menuId.Trim().Length > 0)
                                {
                                    if (drs[i]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs[i]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            nd = treeClass;
                                        }
                                    }
                                }
                            }
                            if (tn == null)
                            {
                                tn = treeClass;
                            }
                            root.Nodes.Add(treeClass);
                        }
                        tvClass.Nodes.Add(root);
                    }

                    // Top-level classes are those whose ParentID equals their own ClassID.
                    DataRow[] drsClass = dtClass.Select("ClassID=ParentID");
                    for (int i = 0; i < drsClass.Length; i++)
                    {
                        root = new TreeNode(drsClass[i]["ClassName"].ToString(), 0, 0);
                        root.Tag = "";
                        // Direct subclasses of this top class; the ParentID<>ClassID term keeps
                        // the top class from listing itself.
                        DataRow[] drsClass1 = dtClass.Select("ParentID=" + drsClass[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                        if (drsClass1.Length > 0)
                        {
                            for (int k = 0; k < drsClass1.Length; k++)
                            {
                                treeClass = new TreeNode(drsClass1[k]["ClassName"].ToString(), 0, 0);
                                treeClass.Tag = "";
                                // Dishes of one subclass become its children, giving a three-level
                                // tree: class, subclass, dish.
                                DataRow[] drsClass2 = dT.Select("ClassID=" + drsClass1[k]["ClassID"].ToString());
                                for (int j = 0; j < drsClass2.Length; j++)
                                {
                                    treeMenu = new TreeNode(drsClass2[j]["MenuName"].ToString() + "   ￥" + drsClass2[j]["SPrice"].ToString(), 1, 2);

                                    treeMenu.Tag = drsClass2[j]["MenuID"].ToString() + "|" + drsClass2[j]["MenuName"].ToString() + "|" + drsClass2[j]["UnitName"].ToString() + "|"
                                        + drsClass2[j]["SPrice"].ToString() + "|" + drsClass2[j]["Stock"].ToString() + "|" + drsClass2[j]["IsGuqing"].ToString() + "|" + drsClass2[j]["IsStock"].ToString() + "|"
                                        + drsClass2[j]["CPrice"].ToString() + "|" + drsClass2[j]["MPrice"].ToString() + "|" + drsClass2[j]["Rate"].ToString() + "|" + drsClass2[j]["PlaceID"].ToString() + "|"
                                        + drsClass2[j]["ClassID"].ToString() + "|" + drsClass2[j]["ClassName"].ToString() + "|" + drsClass2[j]["UnitID"].ToString() + "|" + drsClass2[j]["IsCompo"].ToString() + "|" + drsClass2[j]["IsDiscount"].ToString();

                                    //查询页跳转到指定节点
                                    if (nd == null)
                                    {
                                        if (menuId.Trim().Length > 0)
                                        {
                                            if (drsClass2[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                            {
                                                if (drsClass2[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                                {
                                                    nd = treeMenu;
                                                }
                                            }
                                        }
                                    }
                                    if (nd == null)
                                    {
                                        if (menuId.Trim().Length > 0)
                                        {
                                            if (drsClass2[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                            {
                                                if (drsClass2[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                                {
                                                    nd = treeMenu;
                                                }
                                            }
                                        }
                                    }
                                    if (tn == null)
                                    {
                                        tn = treeMenu;
                                    }
                                    treeClass.Nodes.Add(treeMenu);
                                }
                                root.Nodes.Add(treeClass);
                            }
                        }
                        else
                        {
                            // A top class without subclasses lists its dishes directly, giving a
                            // two-level branch.
                            drsClass1 = dT.Select("ClassID=" + drsClass[i]["ClassID"].ToString());
                            for (int j = 0; j < drsClass1.Length; j++)
                            {
                                treeClass = new TreeNode(drsClass1[j]["MenuName"].ToString() + "   ￥" + drsClass1[j]["SPrice"].ToString(), 1, 2);
                                treeClass.Tag = drsClass1[j]["MenuID"].ToString() + "|" + drsClass1[j]["MenuName"].ToString() + "|" + drsClass1[j]["UnitName"].ToString() + "|" +
                                    drsClass1[j]["SPrice"].ToString() + "|" + drsClass1[j]["Stock"].ToString() + "|" + drsClass1[j]["IsGuqing"].ToString() + "|" + drsClass1[j]["IsStock"].ToString() + "|" +
                                    drsClass1[j]["CPrice"].ToString() + "|" + drsClass1[j]["MPrice"].ToString() + "|" + drsClass1[j]["Rate"].ToString() + "|" + drsClass1[j]["PlaceID"].ToString() + "|" +
                                    drsClass1[j]["ClassID"].ToString() + "|" + drsClass1[j]["ClassName"].ToString() + "|" + drsClass1[j]["UnitID"].ToString() + "|" + drsClass1[j]["IsCompo"].ToString() + "|" + drsClass1[j]["IsDiscount"].ToString();
                                //查询页跳转到指定节点
                                if (nd == null)
                                {
                                    if (menuId.Trim().Length > 0)
                                    {
                                        if (drsClass1[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (drsClass1[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                nd = treeClass;
                                            }
                                        }
                                    }
                                }
                                if (nd == null)
                                {
                                    if (menuId.Trim().Length > 0)
                                    {
                                        if (drsClass1[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (drsClass1[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                nd = treeClass;
                                            }
                                        }
                                    }
                                }
                                if (tn == null)
                                {
                                    tn = treeClass;
                                }
                                root.Nodes.Add(treeClass);
                            }
                        }
                        // The selection step runs after each top-level class is added; once nd is
                        // found it stays set, so later passes re-select the same node.
                        tvClass.Nodes.Add(root);
                        if (nd != null)
                        {
                            tvClass.SelectedNode = nd;
                            // Field 1 of the Tag is the dish name shown as the current dish.
                            String[] strArray = nd.Tag.ToString().Split('|');
                            txtMenu.Text = strArray[1];
                        }
                        else
                        {
                            txtMenu.Text = "";
                        }
                    }
                    #endregion
                }
                // Focus returns to the search box so typing can continue after each rebuild.
                txtID.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据编码检索菜品信息
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                // During Load this is skipped; afterwards every change to the text re-runs the
                // search.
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
        /// 检索编码的向下键
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            // On tab 0, Up and Down (key values 38 and 40) move the grid selection while focus
            // stays in the search box, and Enter (13) moves focus to the quantity box.
            if (tabMenu.SelectedIndex == 0)
            {
                if (gvList.Rows.Count > 0)
                {
                    if (e.KeyValue == 38)
                    {
                        //上键操作
                        if (gvList.SelectedRows[0].Index > 0)
                        {
                            // Selecting a row in a single-select grid replaces the old selection,
                            // so SelectedRows[0] is the new row on the next line.
                            gvList.Rows[gvList.SelectedRows[0].Index - 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        // Marking the key handled keeps the text box from moving its caret, and
                        // re-selecting all of txtID lets the next typed code replace the old one.
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == 40)
                    {
                        //下键操作
                        if (gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                        {
                            // Stops at the last row because of the Count comparison above.
                            gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == 13)
                    {
                        // Enter never adds here; it only passes focus to the quantity box, where a
                        // second Enter adds the dish.
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                    }

                }
            }
            else
            {
                // On the tree tab the arrow keys are swallowed so the search box keeps its text
                // selection; navigation there is done with the tree itself.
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
        /// 菜品查询结果的回车键
        /// </summary>
        private void gvList_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            // With results, Enter in the grid jumps to the quantity box; with an empty grid any
            // key sends focus back to the search box.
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
        /// 菜品查询结果的鼠标点击事件
        /// </summary>
        private void gvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnlNum.Visible = false;
            // The clicked row becomes the current dish, and focus returns to the search box.
            if (gvList.CurrentRow != null)
                txtMenu.Text = gvList.CurrentRow.Cells["MenuName0"].Value.ToString();
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        /// <summary>
        /// 菜品查询结果的鼠标双击事件
        /// </summary>
        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click opens the quantity popup with count 1. While pnlNum is visible,
            // AddConsum takes the count from txtNumP instead of txtNum.
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        /// <summary>
        /// 数量按键事件
        /// </summary>
        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            // Hiding the popup first makes AddConsum take the count from txtNum for any add
            // started from this box.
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
                    // Checks that there is a selected row and a row below it before moving down.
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
                    // The checks run in order: results exist, a current row exists, the count is
                    // not blank, and the count is greater than zero. Only then is the dish added.
                    if (gvList.Rows.Count == 0)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (gvList.CurrentRow == null)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                    }
                    else if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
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
                    // Down on the tree tab is only swallowed and does not move focus.
                    e.Handled = true;
                }
                else if (e.KeyValue == 13)
                {
                    // Same checks as tab 0, plus a check that the selected node is an item,
                    // because folder nodes carry an empty Tag.
                    if (tvClass.Nodes.Count == 0)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode == null)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    // An empty Tag identifies a folder node, which has no dish fields to add.
                    if (tvClass.SelectedNode.Tag.ToString().Trim() == "")
                    {
                        ShowMessge(1, "请正确选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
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
        /// 计数增加按钮事件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Validates the popup's own count box; AddConsum reads txtNumP because the popup is
            // still visible at that point.
            if (txtNumP.Text.Trim() == "")
            {
                ShowMessge(1, "请正确输入要增加的商品数量！");
                txtNumP.Focus();
                txtNumP.Select(0, txtNumP.Text.Length);
            }
            else if (Convert.ToDecimal(txtNumP.Text) <= 0)
            {
                ShowMessge(1, "请正确输入要增加的商品数量！");
                txtNumP.Focus();
                txtNumP.Select(0, txtNumP.Text.Length);
            }
            else
            {
                AddConsum();
                // The popup is hidden only after AddConsum, since hiding it first would make
                // AddConsum read txtNum instead.
                pnlNum.Visible = false;
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
        }

        /// <summary>
        /// 增加菜品
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation or lookup errors raised by CheckAddConsum are shown as a message
                // instead of being thrown further.
                CheckAddConsum();
            }
            catch (Exception ex)
            {
                ShowMessge(1, ex.Message);
            }
        }

        /// <summary>
        /// 增加菜品
        /// </summary>
        private void CheckAddConsum()
        {
            // Shared by the add button and the F5 hotkey. It closes the popup so the count comes
            // from txtNum, checks the selection and quantity for the active tab, and then calls
            // AddConsum.
            try
            {
                pnlNum.Visible = false;
                if (tabMenu.SelectedIndex == 0)
                {
                    if (gvList.Rows.Count == 0)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (gvList.CurrentRow == null)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    // Each failed check shows a message, refocuses the field to correct and
                    // returns before reaching this call.
                    AddConsum();
                }
                else
                {
                    if (tvClass.Nodes.Count == 0)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode == null)
                    {
                        ShowMessge(1, "请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    // A folder node fails here even when it is the selected node.
                    if (tvClass.SelectedNode.Tag.ToString().Trim() == "")
                    {
                        ShowMessge(1, "请正确选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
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
        /// 增加菜品
        /// </summary>
        private void AddConsum()
        {
            try
            {
                // Builds one new line from either the selected grid row (tab 0) or the selected
                // tree node's Tag (tab 1), then updates both totals.
                if (tabMenu.SelectedIndex == 0)
                {
                    // A sold-out flag of "1" blocks the sale outright.
                    if (gvList.SelectedRows[0].Cells["IsGuqing0"].Value.ToString() == "1")
                    {
                        ShowMessge(1, "因此产品已沽清，暂停销售！");
                        return;
                    }
                    else if (gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString() == "1" && Convert.ToDecimal(gvList.SelectedRows[0].Cells["Stock0"].Value.ToString()) <= 0)
                    {
                        // A stock-managed dish with stock at or below zero can still be sold if
                        // the user answers Yes.
                        if (ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // The field layout mirrors the rows built in Load so every line has the same
                    // columns filled.
                    DataRow dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = gvList.SelectedRows[0].Cells["MenuID0"].Value.ToString();
                    dr["MenuName"] = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    dr["SPrice"] = gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString();
                    // The discounted unit price comes from GetZPrice with the dish's IsDiscount
                    // flag and ClassID under the current scheme.
                    dr["ZPrice"] = GetZPrice(Convert.ToDecimal(gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString()), gvList.SelectedRows[0].Cells["IsDiscount0"].Value.ToString(), gvList.SelectedRows[0].Cells["ClassID0"].Value.ToString());
                    // The visible popup decides which quantity box supplies the count; callers
                    // hide or keep the popup accordingly.
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    // Rounded to a whole amount: a discounted price of 24.0 with count 1.5 gives
                    // "36".
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["ZPrice"]) * Convert.ToDecimal(dr["Counts"])).ToString("0");
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = gvList.SelectedRows[0].Cells["UnitName0"].Value.ToString();
                    dr["ClassName"] = gvList.SelectedRows[0].Cells["ClassName0"].Value.ToString();
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = gvList.SelectedRows[0].Cells["UnitID0"].Value.ToString();
                    dr["ClassID"] = gvList.SelectedRows[0].Cells["ClassID0"].Value.ToString();
                    dr["CPrice"] = gvList.SelectedRows[0].Cells["CPrice0"].Value.ToString();
                    dr["MPrice"] = gvList.SelectedRows[0].Cells["MPrice0"].Value.ToString();
                    dr["Rate"] = gvList.SelectedRows[0].Cells["Rate0"].Value.ToString();
                    String[] strArray;
                    // Dishes served by several places are charged to the current station's place.
                    strArray = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString().Split(',');
                    if (strArray.Length > 1)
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
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString();
                    dr["MenuType"] = gvList.SelectedRows[0].Cells["IsCompo0"].Value.ToString();
                    dr["IsDiscount"] = gvList.SelectedRows[0].Cells["IsDiscount0"].Value.ToString();

                    dtConsum.Rows.Add(dr);
                    // Running sum of line prices, e.g. "50.0" plus a line of 36 gives "86.0".
                    txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");
                    // The amount due is the sum plus the delivery fee when one is entered: 86.0 +
                    // 5 = "91.0"; with a blank fee it equals the sum.
                    if (txtPriceS.Text.Trim() != "")
                    {
                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                    }
                    else
                    {
                        txtPriceF.Text = txtPriceX.Text;
                    }
                }
                else
                {

                    String[] strArray;
                    // The Tag split gives the 16 fields built in GetMenuList; the indices below
                    // rely on that layout.
                    strArray = tvClass.SelectedNode.Tag.ToString().Split('|');
                    // Field 5 is the sold-out flag, and field 6 with field 4 give the
                    // stock-managed flag and stock.
                    if (strArray[5] == "1")
                    {
                        ShowMessge(1, "因此产品已沽清，暂停销售！");
                        return;
                    }
                    else if (strArray[6] == "1" && Convert.ToDecimal(strArray[4]) <= 0)
                    {
                        if (ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    DataRow dr = dtConsum.NewRow();
                    // Tree-added lines carry States "1"; grid-added and preloaded lines carry the
                    // ordered-state text.
                    dr["States"] = "1";
                    dr["MenuID"] = strArray[0];
                    dr["MenuName"] = strArray[1];
                    dr["SPrice"] = strArray[3];
                    // Field 3 is the sale price, field 15 IsDiscount and field 11 ClassID,
                    // matching GetZPrice's parameters.
                    dr["ZPrice"] = GetZPrice(Convert.ToDecimal(strArray[3]), strArray[15], strArray[11]);
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    // The same rounding rule as for grid-added lines.
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["ZPrice"]) * Convert.ToDecimal(dr["Counts"])).ToString("0");
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = strArray[2];
                    dr["ClassName"] = strArray[12];
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = strArray[13];
                    dr["ClassID"] = strArray[11];
                    dr["CPrice"] = strArray[7];
                    dr["MPrice"] = strArray[8];
                    dr["Rate"] = strArray[9];
                    String[] strArray1;
                    // Field 10 is the raw PlaceID; more than one place collapses to the current
                    // station's place.
                    strArray1 = strArray[10].Split(',');
                    if (strArray1.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        dr["PlaceID"] = strArray[10];
                    }
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = strArray[6];
                    dr["MenuType"] = strArray[14];
                    dr["IsDiscount"] = strArray[15];
                    dtConsum.Rows.Add(dr);
                    // Totals are updated the same way as on tab 0.
                    txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");
                    if (txtPriceS.Text.Trim() != "")
                    {
                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                    }
                    else
                    {
                        txtPriceF.Text = txtPriceX.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获得折扣价格
        /// </summary>
        /// <param name="price">原价</param>
        /// <param name="IsDiscount">是否参与折扣</param>
        /// <param name="classID">菜品类别</param>
        /// <returns></returns>
        private string GetZPrice(decimal price, string IsDiscount, string classID)
        {
            // The undiscounted price is the fallback result; every path that finds no active
            // discount returns it unchanged.
            String str = price.ToString();
            try
            {
                // Index 0 is the synthetic "0" scheme, so no discount is looked up for it.
                if (cmbDisCount.SelectedIndex > 0)
                {
                    // Only dishes flagged "1" for discount can be reduced.
                    if (IsDiscount == "1")
                    {
                        // Re-reads the scheme on every call, so repricing many lines queries once
                        // per line.
                        sqlStr = "SELECT DiscountID,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + cmbDisCount.SelectedValue.ToString();
                        DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                        if (dt.Rows.Count > 0)
                        {
                            // DiscountFlag 0 has no date rule and falls through to the class rate
                            // lookup.
                            if (dt.Rows[0]["DiscountFlag"].ToString() == "0")
                            {

                            }
                            else if (dt.Rows[0]["DiscountFlag"].ToString() == "1")
                            {
                                // DiscountFlag 1 is a weekday rule: DayOfWeek gives names like
                                // "Monday" that match the column names, and a "0" in today's
                                // column disables the discount.
                                if (dt.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                                {
                                    return str;
                                }
                            }
                            else if (dt.Rows[0]["DiscountFlag"].ToString() == "2")
                            {
                                // DiscountFlag 2 is a date range on month and day: "MMdd" as an
                                // integer, e.g. 315 for the 15th of March, must lie between
                                // StrDate and EndDate inclusive, or the discount is off.
                                if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dt.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()))
                                {
                                    return str;
                                }
                            }
                            else
                            {
                                // Any other DiscountFlag value means no discount.
                                return str;
                            }
                            // The rate depends on the dish's class; a class with no range row
                            // keeps the full price.
                            sqlStr = "SELECT DiscountValue FROM TBDiscountRange WHERE ClassID=" + classID + " AND DiscountID=" + cmbDisCount.SelectedValue.ToString();
                            DataTable dt1 = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                            if (dt1.Rows.Count > 0)
                            {
                                // Price times rate to one decimal: 30 × 0.8 gives "24.0".
                                str = Convert.ToDecimal(price * Convert.ToDecimal(dt1.Rows[0]["DiscountValue"].ToString())).ToString("0.0");
                            }
                        }
                    }
                }
                return str;
            }
            catch (Exception)
            {
                // A failing query or conversion does not stop the add; the dish is then priced at
                // the full price.
                return str;
            }
        }

        /// <summary>
        /// 按钮鼠标离开事件
        /// </summary>
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            // Swaps the button image for hover feedback; MouseMove sets the hover image and
            // MouseLeave restores the normal one.
            btnAdd.BackgroundImage = Properties.Resources.btnMin1;
        }

        /// <summary>
        /// 按钮鼠标移动事件
        /// </summary>
        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = Properties.Resources.btnMin2;
        }

        /// <summary>
        /// 按钮鼠标离开事件
        /// </summary>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.btnMin1;
        }

        /// <summary>
        /// 按钮鼠标移动事件
        /// </summary>
        private void btnCancel_MouseMove(object sender, MouseEventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.btnMin2;
        }

        /// <summary>
        /// 增加菜品烊实体界面单鼠标左键按下事件
        /// </summary>
        private void AddConsumS_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the form body closes the quantity popup.
            pnlNum.Visible = false;
        }

        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        private void lbTable_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 菜品普通界面进入事件
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
            txtID.Visible = false;
        }

        /// <summary>
        /// 数量界面取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Dismisses the popup without adding; focus returns to the search box with its text
            // selected.
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        /// <summary>
        /// 树形界面鼠标双击
        /// </summary>
        private void tvClass_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Ignores double-clicks that leave no selection.
            if (tvClass.SelectedNode == null) return;
            // Only leaf nodes with a dish Tag open the popup; folders and empty tags are ignored.
            if (tvClass.SelectedNode.Nodes.Count > 0 || tvClass.SelectedNode.Tag.ToString().Trim() == "") return;
            // Field 1 of the Tag is the dish name.
            txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
            // The popup opens with count 1; while it is visible, AddConsum takes the count from
            // txtNumP.
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        /// <summary>
        /// tvClass节点
        /// </summary>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a folder moves the selection to its first child. That raises AfterSelect
            // again, so the selection walks down until it reaches a dish or an empty folder.
            if (tvClass.SelectedNode.Nodes.Count > 0)
            {//目录
                tvClass.SelectedNode = tvClass.SelectedNode.Nodes[0];
            }
            else if (tvClass.SelectedNode.Tag.ToString().Trim() != "")
            {//数据
                // A dish node closes the popup, shows the dish name and sends focus to the
                // quantity box, so Enter there adds it.
                pnlNum.Visible = false;
                txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
                txtNum.Focus();
                txtNum.Select(0, txtNum.Text.Length);
            }
        }

        /// <summary>
        /// 覆盖右键菜单
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 右键打开事件
        /// </summary>
        private void cMenu_Opening(object sender, CancelEventArgs e)
        {
            // Item 0's caption is reset each time because the InFlag "1" branch below renames it.
            cMenu.Items[0].Text = "顾客退菜";
            ToolStripDropDownItem tMenu = (ToolStripDropDownItem)cMenu.Items[0];
            // cMenuFlag is 0 unless the pointer was last over a grid cell, so right-clicks on
            // empty grid area or on headers open no menu.
            if (cMenuFlag == 0)
            {
                e.Cancel = true;
            }
            else
            {
                // All five items start visible and are then hidden case by case; at least five
                // items must exist.
                for (int i = 0; i < 5; i++)
                {
                    cMenu.Items[i].Visible = true;
                }
                // Lines with InFlag "0" get their items chosen by BuyFlag and kitchen state.
                if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
                {
                    // For BuyFlag 1, item 4 is hidden once the line is in one of the three
                    // kitchen-progress states listed.
                    if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                    {
                        if (gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "入厨" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "出品" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "上菜")
                        {
                            cMenu.Items[4].Visible = false;
                        }
                    }
                    else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "2" || gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        // BuyFlag 2 or 4 hides the first three items.
                        cMenu.Items[0].Visible = false;
                        cMenu.Items[1].Visible = false;
                        cMenu.Items[2].Visible = false;
                    }
                    else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        // BuyFlag 3 always hides the first three items, and also item 4 once the
                        // line is in a kitchen-progress state.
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
                    // Lines added in this form (InFlag "1") offer delete under item 0, with items
                    // 1 and 4 hidden.
                    cMenu.Items[0].Text = "删除菜品";
                    cMenu.Items[1].Visible = false;
                    cMenu.Items[4].Visible = false;
                }
                else
                {
                    // Any other InFlag value opens no menu.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 菜品点击事件
        /// </summary>
        private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Acts on the single selected line; RowContextMenuStripNeeded selects the row under
            // the pointer before the menu opens.
            if (gvConsum.SelectedRows.Count == 0) return;
            // Works on the underlying DataRow, so the changes below reach dtConsum and through
            // binding the grid.
            DataRow selRow = ((DataRowView)gvConsum.SelectedRows[0].DataBoundItem).Row;
            // The action is chosen by the item's Tag (ItemValue from TBComboList): "1" delete, "3"
            // gift, "4" note.
            if (e.ClickedItem.Tag.ToString() == "1")
            {
                //删除菜品
                if (ShowMessge(1, "您确定要删除此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A gift line's price was already subtracted when it was made a gift, so
                    // deleting it leaves the totals alone.
                    if (selRow["BuyFlagName"].ToString() != "赠送")
                    {
                        // Takes the line's price off the sum: 86.0 − 36 gives "50.0", and the
                        // amount due is then recomputed with the delivery fee.
                        txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["price"].Value.ToString())).ToString("0.0");
                        if (txtPriceS.Text.Trim() != "")
                        {
                            txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                        }
                        else
                        {
                            txtPriceF.Text = txtPriceX.Text;
                        }
                    }
                    // The row is removed only after the totals have been adjusted from its values.
                    dtConsum.Rows.Remove(selRow);
                }
            }
            else if (e.ClickedItem.Tag.ToString() == "3")
            {
                //赠送菜品
                if (selRow["BuyFlagName"].ToString() == "赠送")
                {
                    // A line can be made a gift only once, so its price is not subtracted twice.
                    return;
                }
                if (ShowMessge(1, "您确定要赠送此菜品吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The gift's price leaves the sum before the price is zeroed below.
                    txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["price"].Value.ToString())).ToString("0.0");

                    if (txtPriceS.Text.Trim() != "")
                    {
                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                    }
                    else
                    {
                        txtPriceF.Text = txtPriceX.Text;
                    }
                    // BuyFlag "3" marks a gift; InsertEndMenu writes such lines with count flag 0
                    // and labels them on tickets.
                    selRow["BuyFlag"] = "3";
                    selRow["BuyFlagName"] = "赠送";
                    selRow["ZPrice"] = "0";
                    selRow["Price"] = "0";
                }
            }
            else if (e.ClickedItem.Tag.ToString() == "4")
            {
                //做法
                using (AddMemoS frm = new AddMemoS("0", "0"))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the note in ParamInfo.ADD_MEMO goes to this one line.
                    selRow["Memos"] = ParamInfo.ADD_MEMO;
                }
            }
            // Recolours every line after any action: BuyFlag 1 or 5 black, 3 (gift) blue, all
            // others red.
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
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

        /// <summary>
        /// 单元格右键添加事件
        /// </summary>
        private void gvConsum_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Selects the row under a right-click so the menu handlers read the intended line from
            // SelectedRows[0].
            gvConsum.Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// 右键设置0
        /// </summary>
        private void gvConsum_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over the grid outside a cell clears the flag, so the context menu is
            // cancelled there.
            cMenuFlag = 0;
        }

        /// <summary>
        /// 右键设置1
        /// </summary>
        private void gvConsum_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Being over a cell arms the flag, which lets cMenu_Opening show the menu.
            cMenuFlag = 1;
        }

        /// <summary>
        /// 右键设置0
        /// </summary>
        private void gvConsum_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A press on the header row (index −1) disarms the menu even though the pointer is
            // over a cell.
            if (e.RowIndex == -1)
            {
                cMenuFlag = 0;
            }
        }

        /// <summary>
        /// 消费列表鼠标点击事件
        /// </summary>
        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the order grid closes the popup and sends focus back to the search box.
            pnlNum.Visible = false;
            txtID.Focus();
        }

        /// <summary>
        /// 搜索菜品列表鼠标点击事件
        /// </summary>
        private void gvList_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        /// <summary>
        /// 普通菜品按键事件
        /// </summary>
        private void groupBox1_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        /// <summary>
        /// 数量回车事件
        /// </summary>
        private void txtNumP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the popup's count box adds the dish with that count; key char 13 is
                // Enter.
                if (e.KeyChar == 13)
                {
                    if (txtNumP.Text.Trim() == "")
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
                        txtNumP.Focus();
                        txtNumP.Select(0, txtNumP.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNumP.Text) <= 0)
                    {
                        ShowMessge(1, "请正确输入要增加的商品数量！");
                        txtNumP.Focus();
                        txtNumP.Select(0, txtNumP.Text.Length);
                        return;
                    }
                    // The popup stays visible during AddConsum so the count is read from txtNumP,
                    // and it is hidden afterwards.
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

        /// <summary>
        /// 同时做法
        /// </summary>
        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                // After OK, the same note from ParamInfo.ADD_MEMO is written to every line of the
                // order.
                using (AddMemoS frm = new AddMemoS("0", "0"))
                if (frm.ShowDialog() == DialogResult.OK)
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

        /// <summary>
        /// 打印菜单
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // With no lines, nothing is printed.
                if (dtConsum.Rows.Count == 0) return;
                DsReport.AddConsumDataTable dtReport = new DsReport.AddConsumDataTable();
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    DataRow dr = dtReport.NewRow();
                    // Ordinary lines print the dish name alone; other kinds append their kind in
                    // angle brackets.
                    if (dtConsum.Rows[i]["BuyFlagName"].ToString() == "点单")
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<" + dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }

                    // Quantity prints without decimals followed by the unit, e.g. count 2 with
                    // unit "portion" gives "2/portion".
                    dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString()).ToString("0") + "/" + dtConsum.Rows[i]["UnitName"].ToString();
                    dr["MSG"] = dtConsum.Rows[i]["Memos"].ToString();
                    dtReport.Rows.Add(dr);
                }
                // A preview of the whole order is printed with empty extra fields and an empty
                // printer argument.
                PrintAddConsmumTag("顾客消费明细 (外卖)", "", "", "", dtReport);
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 向数据库写入美食网菜品单信息
        /// </summary>
        private int InsertEndMenu(DataTable dtPlace, String inputID, int orderNum, DateTime inTime)
        {
            // Writes the order's sale lines, deducts stock and prints kitchen and delivery
            // tickets. It changes dtConsum by replacing set meals with their components, so
            // anything that needs the sets as single lines must run before it.
            DsReport.AddConsumDataTable dtReport = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable dtReport1 = new DsReport.AddConsumDataTable();
            DataRow[] drs;
            DataRow drd;
            string strPrint = "";
            try
            {
                //拆分套餐
                DataRow[] drss = dtConsum.Select("ClassID=2 AND InFlag=1");
                // Holds the component rows of one set meal at a time.
                DataTable dtMenu = new DataTable();
                if (drss.Length > 0)
                {
                    for (int j = 0; j < drss.Length; j++)
                    {
                        // orderNum is the sequence number sent with each written line; it grows
                        // with every set and every per-place row below.
                        orderNum = orderNum + 1;
                        // Gift sets (BuyFlag 3) are written with count flag 0 and others with 1,
                        // the same rule used for ordinary lines.
                        if (drss[j]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertEndConsum(drss[j], inputID, orderNum, inTime, 0);
                        }
                        else
                        {
                            InsertEndConsum(drss[j], inputID, orderNum, inTime, 1);
                        }
                        //分解套餐
                        sqlStr = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + drss[j]["MenuID"].ToString();
                        // Component rows come from TBMenuCompose joined to the dish and unit
                        // tables, one row per component dish.
                        dtMenu = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                        for (int k = 0; k < dtMenu.Rows.Count; k++)
                        {
                            drd = dtConsum.NewRow();
                            drd["MenuID"] = dtMenu.Rows[k]["SubMenuID"].ToString();
                            drd["MenuName"] = dtMenu.Rows[k]["MenuName"].ToString();
                            drd["PlaceID"] = dtMenu.Rows[k]["PlaceID"].ToString();
                            drd["IsStock"] = dtMenu.Rows[k]["IsStock"].ToString();
                            // Components inherit the set's kind, note and InFlag, so they print
                            // and count like the set line.
                            drd["BuyFlagName"] = drss[j]["BuyFlagName"].ToString();
                            drd["BuyFlag"] = drss[j]["BuyFlag"].ToString();
                            drd["Memos"] = drss[j]["Memos"].ToString();
                            drd["UnitName"] = dtMenu.Rows[k]["UnitName"].ToString();
                            // MenuType "True" keeps components out of the per-place write below,
                            // since the set itself was already written.
                            drd["MenuType"] = "True";
                            drd["InFlag"] = drss[j]["InFlag"].ToString();
                            // Component quantity is its amount per set times the sets ordered: 1.5
                            // per set × 2 sets = 3.
                            drd["Counts"] = Convert.ToDecimal(dtMenu.Rows[k]["Nums"].ToString()) * Convert.ToDecimal(drss[j]["Counts"].ToString());
                            dtConsum.Rows.Add(drd);
                        }
                        // The set row is replaced by its components in dtConsum; the selected
                        // DataRow array stays valid while the table changes.
                        dtConsum.Rows.Remove(drss[j]);
                    }
                }
                //将消费数据写入到数据库，并按照传菜部门分单打印
                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    //传菜单和点菜单
                    dtReport = new DsReport.AddConsumDataTable();
                    // Lines of one place that were added in this form; places come from the
                    // caller's dtPlace list.
                    drs = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "' AND InFlag=1");
                    for (int j = 0; j < drs.Length; j++)
                    {
                        orderNum = orderNum + 1;
                        // Only lines whose MenuType reads "False" are written as sale lines here,
                        // so set components marked "True" are skipped.
                        if (drs[j]["MenuType"].ToString().Trim() == "False")
                        {
                            orderNum = orderNum + 1;
                            if (drs[j]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertEndConsum(drs[j], inputID, orderNum, inTime, 0);
                            }
                            else
                            {
                                InsertEndConsum(drs[j], inputID, orderNum, inTime, 1);
                            }
                        }
                        // Every line of the place, components included, goes through stock
                        // handling; the isStock argument decides whether the dish's own stock
                        // changes.
                        if (drs[j]["IsStock"].ToString() == "1")
                        {
                            SetStockInfo(drs[j]["MenuID"].ToString(), Convert.ToDecimal(drs[j]["Counts"].ToString()), 1, 1, drs[j]["PlaceID"].ToString());
                        }
                        else
                        {
                            SetStockInfo(drs[j]["MenuID"].ToString(), Convert.ToDecimal(drs[j]["Counts"].ToString()), 1, 0, drs[j]["PlaceID"].ToString());
                        }
                        // Each line also becomes a row of this place's kitchen ticket, labelled as
                        // in btnPrint_Click.
                        drd = dtReport.NewRow();
                        if (drs[j]["BuyFlagName"].ToString() == "点单")
                        {
                            drd["NM"] = drs[j]["MenuName"].ToString();
                        }
                        else
                        {
                            drd["NM"] = drs[j]["MenuName"].ToString() + "<" + drs[j]["BuyFlagName"].ToString() + ">";
                        }
                        drd["NUM"] = Convert.ToDecimal(drs[j]["Counts"].ToString()).ToString("0") + "/" + drs[j]["UnitName"].ToString();
                        drd["MSG"] = drs[j]["Memos"].ToString();
                        dtReport.Rows.Add(drd);
                    }
                    if (drs.Length > 0)
                    {
                        // A place ID that contains a comma is not printed to; the printing code
                        // sits only in the else branch.
                        if (dtPlace.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strPrint = "";
                        }
                        else
                        {
                            // A blank Print0 or the "no print" text means no ticket for this
                            // place.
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
                                // The "local print" text maps to an empty printer name for
                                // PrintAddConsmumTag.
                                strPrint = "";
                            }
                            else
                            {
                                // Any other text is passed on as the printer name.
                                strPrint = dtPlace.Rows[i]["Print0"].ToString().Trim();
                            }

                            // Kitchen tickets print only when ParamInfo.PRINTCOOK is "1" and the
                            // place has a printer setting.
                            if (ParamInfo.PRINTCOOK == "1" && strPrint != "不打印")
                            {
                                // PRINTTYPE1 "0" prints the whole place list as one ticket,
                                // PRINTPAGE1 times.
                                if (ParamInfo.PRINTTYPE1 == "0")
                                {
                                    for (int j = 0; j < Convert.ToInt32(ParamInfo.PRINTPAGE1); j++)
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("点菜单 (外卖)", "", "", strPrint, dtReport);
                                        }
                                        else
                                        {
                                            // With PRINTNUMTYPE not "0", the title carries the
                                            // bill serial, which is inputID from character 8 on,
                                            // i.e. the four-digit number after the day prefix.
                                            PrintAddConsmumTag("点菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strPrint, dtReport);
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other PRINTTYPE1 prints one ticket per line, copying
                                    // each report row into a one-row table.
                                    for (int i1 = 0; i1 < dtReport.Rows.Count; i1++)
                                    {
                                        dtReport1 = new DsReport.AddConsumDataTable();
                                        drd = dtReport1.NewRow();
                                        for (int k = 0; k < dtReport.Columns.Count; k++)
                                        {
                                            drd[k] = dtReport.Rows[i1][k];
                                        }
                                        dtReport1.Rows.Add(drd);

                                        for (int j = 0; j < Convert.ToInt32(ParamInfo.PRINTPAGE1); j++)
                                        {
                                            if (ParamInfo.PRINTNUMTYPE == "0")
                                            {
                                                PrintAddConsmumTag("点菜单 (外卖)", "", "", strPrint, dtReport1);
                                            }
                                            else
                                            {
                                                PrintAddConsmumTag("点菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strPrint, dtReport1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //传菜部门改变后，直接打印传菜单
                sqlStr = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                // For delivery tickets, the places that have a delivery printer are reloaded,
                // sorted by printer so that places sharing a printer are next to each other.
                dtPlace = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                String strPrint1 = "";
                dtReport = new DsReport.AddConsumDataTable();
                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    // Consecutive places with the same printer are collected into one ticket; with
                    // places A and B on printer P1 and C on P2, A and B print together on P1 and C
                    // alone on P2.
                    if (strPrint1 == dtPlace.Rows[i]["Print0"].ToString().Trim() || strPrint1 == "")
                    {
                        // Lines here are selected by PlaceID only, so all lines of the place are
                        // included whatever their InFlag.
                        strPrint1 = dtPlace.Rows[i]["Print0"].ToString().Trim();
                        drs = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < drs.Length; j++)
                        {
                            drd = dtReport.NewRow();
                            if (drs[j]["BuyFlag"].ToString().Trim() == "1")
                            {
                                drd["NM"] = drs[j]["MenuName"].ToString();
                            }
                            else if (drs[j]["BuyFlag"].ToString().Trim() == "6")
                            {
                                drd["NM"] = drs[j]["MenuName"].ToString() + "<外卖>";
                            }
                            else
                            {
                                drd["NM"] = drs[j]["MenuName"].ToString() + "<赠送>";
                            }
                            drd["NUM"] = Convert.ToDecimal(drs[j]["Counts"].ToString()).ToString("0") + "/" + drs[j]["UnitName"].ToString();
                            drd["MSG"] = drs[j]["Memos"].ToString();
                            dtReport.Rows.Add(drd);
                        }
                    }
                    else
                    {
                        // A printer change first prints the collected ticket to the previous
                        // printer, before strPrint1 is switched.
                        if (dtReport.Rows.Count > 0)
                        {
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                PrintAddConsmumTag("传菜单 (外卖)", "", "", strPrint1, dtReport);
                            }
                            else
                            {
                                PrintAddConsmumTag("传菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strPrint1, dtReport);
                            }
                        }
                        dtReport = new DsReport.AddConsumDataTable();
                        // The new printer's collection starts with this place's lines.
                        strPrint1 = dtPlace.Rows[i]["Print0"].ToString().Trim();
                        drs = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < drs.Length; j++)
                        {
                            drd = dtReport.NewRow();
                            if (drs[j]["BuyFlag"].ToString().Trim() == "1")
                            {
                                drd["NM"] = drs[j]["MenuName"].ToString();
                            }
                            else if (drs[j]["BuyFlag"].ToString().Trim() == "6")
                            {
                                drd["NM"] = drs[j]["MenuName"].ToString() + "<外卖>";
                            }
                            else
                            {
                                drd["NM"] = drs[j]["MenuName"].ToString() + "<赠送>";
                            }
                            drd["NUM"] = Convert.ToDecimal(drs[j]["Counts"].ToString()).ToString("0") + "/" + drs[j]["UnitName"].ToString();
                            drd["MSG"] = drs[j]["Memos"].ToString();
                            dtReport.Rows.Add(drd);
                        }
                    }
                }
                // The last printer's collection has no following change to trigger it, so it is
                // printed here.
                if (dtReport.Rows.Count > 0)
                {
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        PrintAddConsmumTag("传菜单 (外卖)", "", "", strPrint1, dtReport);
                    }
                    else
                    {
                        PrintAddConsmumTag("传菜单 (外卖_" + inputID.Substring(8) + ")", "", "", strPrint1, dtReport);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns the last sequence number used; the caller in this form does not use it.
            return orderNum;
        }

        /// <summary>
        /// 美食网消费数据写入
        /// </summary>
        private void InsertEndConsum(DataRow dr, String inputID, int orderNum, DateTime inTime, int countFlag)
        {
            try
            {
                // The parameter order is fixed; the INSERT text comes from
                // GetInsertTBEndConsumList and must name these 22 parameters.
                SQLiteParameter[] sParm = new SQLiteParameter[22];
                sParm[0] = new SQLiteParameter("@InputID", inputID);
                sParm[1] = new SQLiteParameter("@OrderNo", orderNum);
                sParm[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());
                sParm[3] = new SQLiteParameter("@SPrice", dr["SPrice"].ToString());
                sParm[4] = new SQLiteParameter("@ZPrice", dr["ZPrice"].ToString());
                sParm[5] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                sParm[6] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                sParm[7] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                // The purchase time is stored as text in "yyyy-MM-dd HH:mm:ss" form.
                sParm[8] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                sParm[9] = new SQLiteParameter("@BuyFlag", dr["BuyFlag"].ToString());
                sParm[10] = new SQLiteParameter("@TargetID", dr["TargetID"].ToString());
                sParm[11] = new SQLiteParameter("@BuyType", "0");
                sParm[12] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                // countFlag is 0 for gift lines and 1 for others, as chosen by InsertEndMenu.
                sParm[13] = new SQLiteParameter("@CountFlag", countFlag);
                sParm[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                sParm[15] = new SQLiteParameter("@TerminalID", "0");
                sParm[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());
                String[] strArray;
                // A multi-place line is written under the current station's place, otherwise under
                // its own.
                strArray = dr["PlaceID"].ToString().Split(',');
                if (strArray.Length > 1)
                {
                    sParm[17] = new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    sParm[17] = new SQLiteParameter("@PlaceID", strArray[0]);
                }
                sParm[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                sParm[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                sParm[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());
                // Lines written here carry SettleType "4", while the bill header gets "0".
                sParm[21] = new SQLiteParameter("@SettleType", "4");
                SqlHelper.ExecuteNonQuery(CommandType.Text, GetInsertTBEndConsumList(), sParm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  修改厨房库存
        /// </summary>
        /// <param name="menuID">菜品ID</param>
        /// <param name="count">出品数量</param>
        /// <param name="flag">出品(1) 退菜(-1)</param>
        /// <param name="isStock">是否管理库存</param>
        /// <param name="placeId">部门ID</param>
        private void SetStockInfo(String menuID, Decimal count, int flag, int isStock, string placeId)
        {
            try
            {
                SQLiteParameter[] sParm;
                // The dish's own stock changes only when it is stock-managed; its linked goods are
                // checked either way.
                if (isStock == 1)
                {
                    sParm = new SQLiteParameter[3];
                    sParm[0] = new SQLiteParameter("@PlaceID", placeId);
                    sParm[1] = new SQLiteParameter("@MenuID", menuID);
                    // flag is 1 for a sale and −1 for a return; subtracting count × flag lowers
                    // stock by 2.00 for two sold and raises it by 2.00 for two returned.
                    sParm[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));
                    sqlStr = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, sParm);
                }
                // Goods linked to the dish through TBMenuGoods, each with its per-dish amount,
                // stock flag and place.
                sqlStr = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=" + menuID;
                DataTable dtGoods = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                for (int i = 0; i < dtGoods.Rows.Count; i++)
                {
                    // Only stock-managed goods are changed.
                    if (dtGoods.Rows[i]["IsStock"].ToString() == "1")
                    {
                        string[] strA;
                        strA = dtGoods.Rows[i]["PlaceID"].ToString().Split(',');
                        // Goods with several places are charged to the current station's place;
                        // this overwrites placeId for the rest of the loop.
                        if (strA.Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = strA[0];
                        }
                        sParm = new SQLiteParameter[3];
                        sParm[0] = new SQLiteParameter("@PlaceID", placeId);
                        sParm[1] = new SQLiteParameter("@MenuID", dtGoods.Rows[i]["GoodsID"].ToString());
                        // Goods used = amount per dish × dishes × flag: 0.25 × 2 × 1 takes 0.50
                        // off the goods' stock.
                        sParm[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(dtGoods.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));
                        sqlStr = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, sParm);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown here and not thrown, so InsertEndMenu carries on with the next
                // line.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///  直接退出
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            // Leaves with DialogResult.No; the same close path is used by the Ctrl+Q hotkey.
            DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 菜品分类节点展开
        /// </summary>
        private void tvClass_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode classNode;
            // Top-level nodes are their own class node; for deeper nodes the parent is taken.
            if (e.Node.Parent == null)
            {
                classNode = e.Node;
            }
            else
            {
                classNode = e.Node.Parent;
            }
            // Collapses every other top-level branch, so only one category stays open at a time.
            for (int i = 0; i < tvClass.Nodes.Count; i++)
            {
                if (tvClass.Nodes[i] != classNode)
                {
                    tvClass.Nodes[i].Collapse();
                }
            }
        }

        /// <summary>
        /// 处理快捷键消息
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_HOTKEY is the Windows message for a registered hotkey; WParam carries the id the
            // key was registered with.
            int WM_HOTKEY = 0x0312;
            if (m.Msg == WM_HOTKEY)
            {
                int id = m.WParam.ToInt32();
                // The ids map to the keys named in the case comments: F2 focuses the search box,
                // F3 the quantity box, F5 adds, F8 moves to confirm and Ctrl+Q leaves.
                switch (id)
                {
                    case 200:
                        //处理热键F2按下
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        break;
                    case 300:
                        //处理热键F3按下
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        break;
                    case 500:
                        //处理热键F5按下
                        CheckAddConsum();
                        break;
                    case 800:
                        //处理热键F8按下
                        btnAddConsum.Select();
                        break;
                    case 1000:
                        //处理热键Ctrl+Q按下
                        DialogResult = DialogResult.No;
                        this.Close();
                        break;
                }
            }
            // Every message, hotkeys included, is still passed on to the base form.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 折扣方案更改时间
        /// </summary>
        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped during Load, when the list is filled and its default scheme chosen.
                if (strFlag == 1) return;
                // Both totals are rebuilt from scratch by summing the lines below.
                txtPriceF.Text = "0";
                txtPriceX.Text = "0";
                // The synthetic "0" scheme restores full prices: ZPrice equals SPrice and Price is
                // SPrice × count rounded, e.g. 18 × 2 = "36".
                if (cmbDisCount.SelectedValue.ToString() == "0")
                {
                    for (int i = 0; i < dtConsum.Rows.Count; i++)
                    {
                        // Gift lines stay at zero under every scheme and add nothing to the
                        // totals.
                        if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                        {
                            dtConsum.Rows[i]["ZPrice"] = "0";
                            dtConsum.Rows[i]["Price"] = "0";
                        }
                        else
                        {
                            dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                            dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                            txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                            if (txtPriceS.Text.Trim() != "")
                            {
                                txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                            }
                            else
                            {
                                txtPriceF.Text = txtPriceX.Text;
                            }
                        }
                    }
                }
                else
                {
                    // The chosen scheme's date rules are read again, using the same rules as
                    // GetZPrice.
                    sqlStr = "SELECT DiscountID,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + cmbDisCount.SelectedValue.ToString();
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    if (dt.Rows.Count > 0)
                    {
                        // Flag 0 has no date rule and goes straight to the class rates further
                        // down.
                        if (dt.Rows[0]["DiscountFlag"].ToString() == "0")
                        {

                        }
                        else if (dt.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            // A weekday switched off for the scheme prices all lines at full
                            // price, then returns.
                            if (dt.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                            {
                                for (int i = 0; i < dtConsum.Rows.Count; i++)
                                {
                                    if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = "0";
                                        dtConsum.Rows[i]["Price"] = "0";
                                    }
                                    else
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                        dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                        txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                        if (txtPriceS.Text.Trim() != "")
                                        {
                                            txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                        }
                                        else
                                        {
                                            txtPriceF.Text = txtPriceX.Text;
                                        }
                                    }
                                }
                                return;
                            }
                        }
                        else if (dt.Rows[0]["DiscountFlag"].ToString() == "2")
                        {
                            // Outside the StrDate–EndDate window (by "MMdd" number) all lines get
                            // full price, then the method returns.
                            if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dt.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()))
                            {
                                for (int i = 0; i < dtConsum.Rows.Count; i++)
                                {
                                    if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = "0";
                                        dtConsum.Rows[i]["Price"] = "0";
                                    }
                                    else
                                    {
                                        dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                        dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                        txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                        if (txtPriceS.Text.Trim() != "")
                                        {
                                            txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                        }
                                        else
                                        {
                                            txtPriceF.Text = txtPriceX.Text;
                                        }
                                    }
                                }
                                return;
                            }
                        }
                        else
                        {
                            // An unknown DiscountFlag prices all lines at full price.
                            for (int i = 0; i < dtConsum.Rows.Count; i++)
                            {
                                if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                                {
                                    dtConsum.Rows[i]["ZPrice"] = "0";
                                    dtConsum.Rows[i]["Price"] = "0";
                                }
                                else
                                {
                                    dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                    dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                    txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                    if (txtPriceS.Text.Trim() != "")
                                    {
                                        txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                    }
                                    else
                                    {
                                        txtPriceF.Text = txtPriceX.Text;
                                    }
                                }
                            }
                            return;
                        }
                        // All class rates of the scheme are loaded once and matched per line in
                        // memory.
                        sqlStr = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + cmbDisCount.SelectedValue.ToString();
                        DataTable dt1 = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                        // The sum is reset again before the discounted lines are added.
                        txtPriceX.Text = "0.0";
                        for (int i = 0; i < dtConsum.Rows.Count; i++)
                        {
                            if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                            {
                                dtConsum.Rows[i]["ZPrice"] = "0";
                                dtConsum.Rows[i]["Price"] = "0";
                            }
                            else
                            {
                                // Only lines flagged for discount that have a rate for their class
                                // are repriced and summed in this loop.
                                if (dtConsum.Rows[i]["IsDiscount"].ToString() == "1")
                                {
                                    DataRow[] drs = dt1.Select("ClassID=" + dtConsum.Rows[i]["ClassID"].ToString());
                                    if (drs.Length > 0)
                                    {
                                        // Here the discounted unit price is rounded to a whole
                                        // number: 25 × 0.88 = 22 gives "22", and two of them give
                                        // Price "44".
                                        dtConsum.Rows[i]["ZPrice"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(drs[0]["DiscountValue"].ToString())).ToString("0");
                                        dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["ZPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                        txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                        if (txtPriceS.Text.Trim() != "")
                                        {
                                            txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                        }
                                        else
                                        {
                                            txtPriceF.Text = txtPriceX.Text;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A scheme ID with no active row prices all lines at full price.
                        for (int i = 0; i < dtConsum.Rows.Count; i++)
                        {
                            if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                            {
                                dtConsum.Rows[i]["ZPrice"] = "0";
                                dtConsum.Rows[i]["Price"] = "0";
                            }
                            else
                            {
                                dtConsum.Rows[i]["ZPrice"] = dtConsum.Rows[i]["SPrice"].ToString();
                                dtConsum.Rows[i]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString())).ToString("0");
                                txtPriceX.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(dtConsum.Rows[i]["Price"])).ToString("0.0");
                                if (txtPriceS.Text.Trim() != "")
                                {
                                    txtPriceF.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceX.Text) + Convert.ToDecimal(txtPriceS.Text)).ToString("0.0");
                                }
                                else
                                {
                                    txtPriceF.Text = txtPriceX.Text;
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
        /// 确认落单
        /// </summary>
        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            try
            {
                // One server time stamps the bill, its ID, work day, shift and sale lines, so they
                // all agree.
                DateTime strTime = gf.GetServerTime();
                String strKey = "";
                int strOrder = 0;
                // Consuming places with their kitchen printer (Print0) and delivery printer
                // (Print1) are passed to InsertEndMenu.
                sqlStr = "SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1";
                DataTable dtPlace = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                //生成当前账单
                SQLiteParameter[] sParm = new SQLiteParameter[45];
                // The bill ID is the eight-digit day prefix plus a four-digit serial; this finds
                // the highest ID of the day.
                sqlStr = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + strTime.ToString("yyyyMMdd") + "'";
                strKey = SqlHelper.ExecuteScalar(CommandType.Text, sqlStr).ToString();
                // An empty result means no bill yet today, so the serial starts at 0001.
                if (strKey == "")
                {
                    sParm[0] = new SQLiteParameter("@InputID", strTime.ToString("yyyyMMdd") + "0001");
                }
                else
                {
                    // The next serial is the last one plus one, padded to four digits: a serial of
                    // 0012 becomes 0013.
                    sParm[0] = new SQLiteParameter("@InputID", strTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(strKey.Substring(8, 4)) + 1).ToString("0000"));
                }
                // strKey now holds the new bill ID, which is used for receipt and ticket titles.
                strKey = sParm[0].Value.ToString();
                sParm[1] = new SQLiteParameter("@CheckInFlag", "2");
                sParm[2] = new SQLiteParameter("@TableID", "0000");
                sParm[3] = new SQLiteParameter("@GuestCount", "1");
                sParm[4] = new SQLiteParameter("@GuestName", "外卖");
                sParm[5] = new SQLiteParameter("@StrTime", strTime.ToString("yyyy-MM-dd HH:mm:ss"));
                sqlStr = "SELECT MIN(StartTime) FROM TBOrderList";
                // The earliest shift start, as "HHmm", decides whether early-morning orders belong
                // to the previous work day.
                String startTime = SqlHelper.ExecuteScalar(CommandType.Text, sqlStr).ToString();
                if (startTime.Trim() == "")
                {
                    sParm[6] = new SQLiteParameter("@StrWorkTime", strTime.ToString("yyyyMMdd"));
                }
                else
                {
                    // Orders before the first shift start count for the day before: with shifts
                    // starting at 0600, an order at 0230 gives 230 < 600 and the previous date.
                    if (Convert.ToInt32(strTime.ToString("HHmm")) < Convert.ToInt32(startTime))
                    {
                        sParm[6] = new SQLiteParameter("@StrWorkTime", strTime.AddDays(-1).ToString("yyyyMMdd"));
                    }
                    else
                    {
                        sParm[6] = new SQLiteParameter("@StrWorkTime", strTime.ToString("yyyyMMdd"));
                    }
                }
                sParm[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                sParm[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                sParm[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                // Shifts ordered by start time; with none the shift is "1", with one it is that
                // shift.
                sqlStr = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                DataTable dtOrder = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                if (dtOrder.Rows.Count == 0)
                {
                    sParm[10] = new SQLiteParameter("@StrOrderID", "1");
                }
                else if (dtOrder.Rows.Count == 1)
                {
                    sParm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[0]["OrderID"].ToString());
                }
                else
                {
                    // Each shift's window runs from its start today to the next start tomorrow,
                    // and later matches overwrite earlier ones, so the result is the latest shift
                    // that has already started today.
                    for (int i = 0; i < dtOrder.Rows.Count; i++)
                    {
                        if (i == dtOrder.Rows.Count - 1)
                        {
                            // For the last shift the upper bound is the first shift's start
                            // tomorrow. StartTime must have at least four characters in "HHmm"
                            // form for the Substring calls.
                            if (Convert.ToDateTime(strTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= strTime && strTime < Convert.ToDateTime(strTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                            {
                                sParm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                            }
                        }
                        else
                        {
                            // With shifts at 0600 and 1400, an order at 1500 matches both and
                            // keeps the 1400 shift.
                            if (Convert.ToDateTime(strTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= strTime && strTime < Convert.ToDateTime(strTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                            {
                                sParm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                            }
                        }
                    }
                    // An order before every shift start today matches none and falls back to the
                    // last shift: at 0300 with the shifts above, the 1400 shift.
                    if (sParm[10] == null)
                    {
                        sParm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[dtOrder.Rows.Count - 1]["OrderID"].ToString());
                    }
                }
                sParm[11] = new SQLiteParameter("@GroupID", "");
                // The bill total is the amount due (txtPriceF), while SumShould stores the sum of
                // line prices.
                sParm[12] = new SQLiteParameter("@ConsumPrice", txtPriceF.Text);
                sParm[13] = new SQLiteParameter("@BaseConsume", "0");
                sParm[14] = new SQLiteParameter("@Service", "0");
                sParm[15] = new SQLiteParameter("@Rate", "0");
                sParm[16] = new SQLiteParameter("@SumShould", txtPriceX.Text);
                // With a real scheme selected, the discount stored is the passed-in amount minus
                // the line sum: 347.0 − 300.0 = 47.0.
                if (cmbDisCount.SelectedIndex != 0)
                {
                    sParm[17] = new SQLiteParameter("@CardDisCount", Convert.ToDecimal(txtPriceM.Text) - Convert.ToDecimal(txtPriceX.Text));
                    sParm[18] = new SQLiteParameter("@DisCountType", cmbDisCount.SelectedValue.ToString());
                }
                else
                {
                    sParm[17] = new SQLiteParameter("@CardDisCount", "0");
                    sParm[18] = new SQLiteParameter("@DisCountType", "");
                }
                sParm[19] = new SQLiteParameter("@DisCountCard", "");
                sParm[20] = new SQLiteParameter("@PointCard", "");
                sParm[21] = new SQLiteParameter("@PointNum", "0");
                sParm[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                sParm[23] = new SQLiteParameter("@DJDisCount", "0");
                sParm[24] = new SQLiteParameter("@ReceivedCard", "0");
                sParm[25] = new SQLiteParameter("@MenberID", "");
                sParm[26] = new SQLiteParameter("@CardID", "");
                sParm[27] = new SQLiteParameter("@ReceivedTicket", "0");
                sParm[28] = new SQLiteParameter("@ReceivedIC", "0");
                sParm[29] = new SQLiteParameter("@ICCardNO", "");
                sParm[30] = new SQLiteParameter("@ReceivedCredit", "0");
                sParm[31] = new SQLiteParameter("@CompanyID", "");
                sParm[32] = new SQLiteParameter("@IsSettle", "1");
                sParm[33] = new SQLiteParameter("@SettleType", "0");
                // Cash received equals the amount due; a value that converts to a negative integer
                // is stored as 0.
                sParm[34] = new SQLiteParameter("@ReceivedCash", Convert.ToDecimal(txtPriceF.Text));
                if (Convert.ToInt32(sParm[34].Value) < 0)
                {
                    sParm[34].Value = 0;
                }
                decimal strCPrice = 0;
                decimal strMPrice = 0;
                // Cost and market totals are summed over dtConsum before InsertEndMenu splits
                // sets, so set meals count at their own prices.
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    strCPrice = strCPrice + Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    strMPrice = strMPrice + Convert.ToDecimal(dtConsum.Rows[i]["MPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                }
                sParm[35] = new SQLiteParameter("@SumCost", strCPrice);
                sParm[36] = new SQLiteParameter("@MPrice", strMPrice);
                sParm[37] = new SQLiteParameter("@Memos", txtMemo.Text);
                sParm[38] = new SQLiteParameter("@EndTime", strTime.ToString("yyyy-MM-dd HH:mm:ss"));
                sParm[39] = new SQLiteParameter("@EndWorkTime", sParm[6].Value.ToString());
                sParm[40] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                sParm[41] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                sParm[42] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                // The end-of-bill fields repeat the work day and shift worked out above.
                sParm[43] = new SQLiteParameter("@EndOrderID", sParm[10].Value.ToString());
                // The invoice checkbox sets the Invoice parameter to "1" or "0".
                if (chkFP.Checked)
                {
                    sParm[44] = new SQLiteParameter("Invoice", "1");
                }
                else
                {
                    sParm[44] = new SQLiteParameter("Invoice", "0");
                }
                // The bill header is written before the receipt is printed and before any sale
                // line.
                SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), sParm);
                // The receipt is printed when ParamInfo.PRINTTAG is "1", still before sets are
                // split, so each set prints as one line.
                if (ParamInfo.PRINTTAG == "1")
                {
                    String strPrint = "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")";
                    DsReport.CheckOutDataTable dtReport = new DsReport.CheckOutDataTable();
                    for (int i = 0; i < dtConsum.Rows.Count; i++)
                    {
                        DataRow drr = dtReport.NewRow();
                        // Gift lines are marked with a short gift tag on the receipt.
                        if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "赠送")
                        {
                            drr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<赠>";
                        }
                        else
                        {
                            drr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                        }
                        // Shows unit price × quantity without decimals, e.g. "18×2", with the line
                        // price in the PC column.
                        drr["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtConsum.Rows[i]["Counts"]).ToString("0");
                        drr["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0");
                        dtReport.Rows.Add(drr);
                    }
                    ReportParameter[] parameterss = new ReportParameter[7];
                    parameterss[0] = new ReportParameter("InputID", "账单号：" + strKey);
                    // The phone number fills the report's table-number slot.
                    parameterss[1] = new ReportParameter("TableID", "餐台号：" + txtTel.Text);
                    parameterss[2] = new ReportParameter("PriceA", "消费总额：" + txtPriceX.Text + "\r\n送餐费：" + txtPriceS.Text);
                    parameterss[3] = new ReportParameter("InType", "应付金额：" + txtPriceF.Text + "\r\n送餐地址：" + txtAdd.Text);
                    parameterss[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                    parameterss[5] = new ReportParameter("InTime", "收银时间：" + strTime.ToString());
                    parameterss[6] = new ReportParameter("Msg", strPrint);
                    // The receipt is printed ParamInfo.PRINTPAGE0 times.
                    for (int i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); i++)
                    {
                        PrintCheckOutTag(dtReport, parameterss);
                    }
                }
                // The sale lines, stock and tickets come last, and this call changes dtConsum by
                // splitting sets.
                InsertEndMenu(dtPlace, strKey, 0, strTime);
                // A customer record is kept per phone; with no phone nothing is stored.
                if (txtTel.Text.Trim() != "")
                {
                    sqlStr = "SELECT Price,Counts FROM TBTakeAway WHERE Tel='" + txtTel.Text.Trim().Replace("'", "''") + "'";
                    DataTable dtTake = SqlHelper.ExecuteTables(CommandType.Text, sqlStr);
                    // A new phone gets a record with this order's amount due and a visit count of
                    // 1.
                    if (dtTake.Rows.Count == 0)
                    {
                        sParm = new SQLiteParameter[4];
                        sParm[0] = new SQLiteParameter("@Tel", txtTel.Text.Trim());
                        sParm[1] = new SQLiteParameter("@Adds", txtAdd.Text);
                        sParm[2] = new SQLiteParameter("@Price", txtPriceF.Text);
                        sParm[3] = new SQLiteParameter("@Counts", "1");
                        sqlStr = "INSERT INTO TBTakeAway (Tel,Adds,Price,Counts)VALUES(@Tel,@Adds,@Price,@Counts)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, sParm);
                    }
                    else
                    {
                        sParm = new SQLiteParameter[4];
                        sParm[0] = new SQLiteParameter("@Tel", txtTel.Text.Trim());
                        sParm[1] = new SQLiteParameter("@Adds", txtAdd.Text);
                        // An existing phone gets the new address, its amount grows by this order
                        // and its count by one: 120 and 3 become 165 and 4 after a 45 order.
                        sParm[2] = new SQLiteParameter("@Price", Convert.ToDecimal(dtTake.Rows[0]["Price"].ToString()) + Convert.ToDecimal(txtPriceF.Text));
                        sParm[3] = new SQLiteParameter("@Counts", Convert.ToInt32(dtTake.Rows[0]["Counts"].ToString()) + 1);
                        sqlStr = "UPDATE TBTakeAway SET Adds=@Adds,Price=@Price,Counts=@Counts WHERE Tel=@Tel";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, sParm);
                    }
                }
                // The form closes only if every step above succeeded; any exception is shown by
                // the catch and the form stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 打印菜单之前的销售数据
        /// </summary>
        private DataTable LoadSalesData(int flag)
        {
            // Builds print rows in the same NM/NUM/MSG form as btnPrint_Click: flag 0 covers all
            // lines and flag 1 only the selected line.
            DsReport.AddConsumDataTable dtReport = new DsReport.AddConsumDataTable();
            if (flag == 0)
            {
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    DataRow dr = dtReport.NewRow();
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
                    dtReport.Rows.Add(dr);
                }
            }
            else if (flag == 1)
            {
                // With no selected line it warns and returns the empty table.
                if (gvConsum.SelectedRows.Count == 0)
                {
                    ShowMessge(1, "请选择要打印的菜品信息");
                    return dtReport;
                }
                DataRow dr = dtReport.NewRow();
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
                dtReport.Rows.Add(dr);
            }
            return dtReport;
        }

        /// <summary>
        /// 根据来电号码加载送餐地址
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Reloads the delivery address saved for the typed phone; a blank phone or an unknown
            // number clears it.
            if (txtTel.Text.Trim() == "")
            {
                txtAdd.Text = "";
            }
            else
            {
                // The phone is trimmed and its apostrophes doubled before being inlined.
                sqlStr = "SELECT Adds FROM TBTakeAway WHERE Tel='" + txtTel.Text.Trim().Replace("'", "''") + "'";
                Object o = SqlHelper.ExecuteScalar(CommandType.Text, sqlStr);
                if (o == null)
                {
                    txtAdd.Text = "";
                }
                else
                {
                    txtAdd.Text = o.ToString();
                }
            }
        }

        /// <summary>
        /// Recomputes the amount due whenever the delivery fee changes after loading.
        /// </summary>
        private void txtPriceS_TextChanged(object sender, EventArgs e)
        {
            if (strFlag == 0)
            {
                decimal fee;
                // A fee that is not a number counts as no fee: sum 86.0 with fee 5 gives "91.0",
                // and with fee "abc" it gives "86.0".
                if (decimal.TryParse(txtPriceS.Text, out fee))
                {
                    txtPriceF.Text = (Convert.ToDecimal(txtPriceX.Text) + fee).ToString("0.0");
                }
                else
                {
                    txtPriceF.Text = txtPriceX.Text;
                }
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container (context menu, image list) as well as the base
            // form's resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Creates and places the controls. The gvList columns bind to the "0"-suffixed aliases of
        /// the code-search query, the gvConsum columns to the dtConsum column names, and cMenu is
        /// attached to gvConsum; the discount list and its label start hidden, and the texts put in
        /// the amount boxes here are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddConsumM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TargetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbMenu = new System.Windows.Forms.Label();
            this.Memos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.IsStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlNum = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNumP = new TortaVo.Common.Controls.NumTextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbNumP = new System.Windows.Forms.Label();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.lbMemo = new System.Windows.Forms.Label();
            this.chkFP = new System.Windows.Forms.CheckBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.txtPriceF = new TortaVo.Common.Controls.NumTextBox();
            this.txtPriceX = new System.Windows.Forms.Label();
            this.lbPriceY = new System.Windows.Forms.Label();
            this.cmbDisCount = new System.Windows.Forms.ComboBox();
            this.lbDisCount = new System.Windows.Forms.Label();
            this.txtPriceM = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.txtAdd = new System.Windows.Forms.TextBox();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbAdd = new System.Windows.Forms.Label();
            this.lbTel = new System.Windows.Forms.Label();
            this.btnAddConsum = new TortaVo.Common.Controls.ImageButton();
            this.lbPriceF = new System.Windows.Forms.Label();
            this.CPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsStock0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsGuqing0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuType0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMenu = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gvList = new System.Windows.Forms.DataGridView();
            this.MenuID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsCompo0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDiscount0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.lbNum = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.txtMenu = new System.Windows.Forms.Label();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.States = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.txtPriceS = new TortaVo.Common.Controls.NumTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlNum.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.SuspendLayout();
            // 
            // TargetID
            // 
            this.TargetID.DataPropertyName = "TargetID";
            this.TargetID.HeaderText = "TargetID";
            this.TargetID.Name = "TargetID";
            this.TargetID.ReadOnly = true;
            this.TargetID.Visible = false;
            // 
            // lbMenu
            // 
            this.lbMenu.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMenu.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMenu.Location = new System.Drawing.Point(7, 14);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(127, 23);
            this.lbMenu.TabIndex = 1;
            this.lbMenu.Text = "当前菜品：";
            this.lbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Memos
            // 
            this.Memos.DataPropertyName = "Memos";
            this.Memos.HeaderText = "Memos";
            this.Memos.Name = "Memos";
            this.Memos.ReadOnly = true;
            this.Memos.Visible = false;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            // 
            // InFlag
            // 
            this.InFlag.DataPropertyName = "InFlag";
            this.InFlag.HeaderText = "InFlag";
            this.InFlag.Name = "InFlag";
            this.InFlag.ReadOnly = true;
            this.InFlag.Visible = false;
            // 
            // cMenu
            // 
            this.cMenu.BackColor = System.Drawing.Color.Azure;
            this.cMenu.Name = "cMenu";
            this.cMenu.ShowImageMargin = false;
            this.cMenu.ShowItemToolTips = false;
            this.cMenu.Size = new System.Drawing.Size(36, 4);
            this.cMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMenu_ItemClicked);
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // IsStock
            // 
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "IsStock";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Visible = false;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "IsDiscount0";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Visible = false;
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "PlaceID";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Visible = false;
            // 
            // MenuType
            // 
            this.MenuType.DataPropertyName = "MenuType";
            this.MenuType.HeaderText = "MenuType";
            this.MenuType.Name = "MenuType";
            this.MenuType.ReadOnly = true;
            this.MenuType.Visible = false;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 120;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "Rate";
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Visible = false;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 80;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "MPrice";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Visible = false;
            // 
            // UnitID
            // 
            this.UnitID.DataPropertyName = "UnitID";
            this.UnitID.HeaderText = "UnitID";
            this.UnitID.Name = "UnitID";
            this.UnitID.ReadOnly = true;
            this.UnitID.Visible = false;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "CPrice";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Visible = false;
            // 
            // pnlNum
            // 
            this.pnlNum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlNum.Controls.Add(this.btnCancel);
            this.pnlNum.Controls.Add(this.txtNumP);
            this.pnlNum.Controls.Add(this.btnAdd);
            this.pnlNum.Controls.Add(this.lbNumP);
            this.pnlNum.Location = new System.Drawing.Point(327, 252);
            this.pnlNum.Name = "pnlNum";
            this.pnlNum.Size = new System.Drawing.Size(269, 42);
            this.pnlNum.TabIndex = 168;
            this.pnlNum.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Red;
            this.btnCancel.Location = new System.Drawing.Point(206, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 30);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseMove);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtNumP
            // 
            this.txtNumP.Location = new System.Drawing.Point(64, 12);
            this.txtNumP.Name = "txtNumP";
            this.txtNumP.Size = new System.Drawing.Size(70, 21);
            this.txtNumP.TabIndex = 25;
            this.txtNumP.Text = "1";
            this.txtNumP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumP_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnAdd.Location = new System.Drawing.Point(150, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 30);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbNumP
            // 
            this.lbNumP.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNumP.Location = new System.Drawing.Point(3, 18);
            this.lbNumP.Name = "lbNumP";
            this.lbNumP.Size = new System.Drawing.Size(57, 12);
            this.lbNumP.TabIndex = 1;
            this.lbNumP.Text = "数量";
            this.lbNumP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            // 
            // txtTel
            // 
            this.txtTel.AcceptsReturn = true;
            this.txtTel.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTel.ForeColor = System.Drawing.Color.Red;
            this.txtTel.Location = new System.Drawing.Point(525, 6);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(275, 26);
            this.txtTel.TabIndex = 184;
            // 
            // lbMemo
            // 
            this.lbMemo.AutoSize = true;
            this.lbMemo.Location = new System.Drawing.Point(396, 516);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(29, 12);
            this.lbMemo.TabIndex = 183;
            this.lbMemo.Text = "备注";
            // 
            // chkFP
            // 
            this.chkFP.AutoSize = true;
            this.chkFP.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFP.ForeColor = System.Drawing.Color.DarkGreen;
            this.chkFP.Location = new System.Drawing.Point(665, 511);
            this.chkFP.Name = "chkFP";
            this.chkFP.Size = new System.Drawing.Size(75, 20);
            this.chkFP.TabIndex = 182;
            this.chkFP.Text = "开发票";
            this.chkFP.UseVisualStyleBackColor = true;
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(428, 509);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(231, 25);
            this.txtMemo.TabIndex = 181;
            // 
            // txtPriceF
            // 
            this.txtPriceF.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceF.ForeColor = System.Drawing.Color.Black;
            this.txtPriceF.Location = new System.Drawing.Point(746, 459);
            this.txtPriceF.Name = "txtPriceF";
            this.txtPriceF.Size = new System.Drawing.Size(113, 34);
            this.txtPriceF.TabIndex = 179;
            this.txtPriceF.Text = "32232";
            // 
            // txtPriceX
            // 
            this.txtPriceX.AutoSize = true;
            this.txtPriceX.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceX.ForeColor = System.Drawing.Color.Red;
            this.txtPriceX.Location = new System.Drawing.Point(480, 424);
            this.txtPriceX.Name = "txtPriceX";
            this.txtPriceX.Size = new System.Drawing.Size(70, 27);
            this.txtPriceX.TabIndex = 178;
            this.txtPriceX.Text = "300.0";
            // 
            // lbPriceY
            // 
            this.lbPriceY.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceY.Location = new System.Drawing.Point(395, 428);
            this.lbPriceY.Name = "lbPriceY";
            this.lbPriceY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceY.TabIndex = 177;
            this.lbPriceY.Text = "系统金额：";
            this.lbPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDisCount
            // 
            this.cmbDisCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisCount.FormattingEnabled = true;
            this.cmbDisCount.Location = new System.Drawing.Point(629, 368);
            this.cmbDisCount.Name = "cmbDisCount";
            this.cmbDisCount.Size = new System.Drawing.Size(171, 20);
            this.cmbDisCount.TabIndex = 176;
            this.cmbDisCount.Visible = false;
            this.cmbDisCount.SelectedIndexChanged += new System.EventHandler(this.cmbDisCount_SelectedIndexChanged);
            // 
            // lbDisCount
            // 
            this.lbDisCount.Location = new System.Drawing.Point(558, 368);
            this.lbDisCount.Name = "lbDisCount";
            this.lbDisCount.Size = new System.Drawing.Size(65, 23);
            this.lbDisCount.TabIndex = 175;
            this.lbDisCount.Text = "打折方案";
            this.lbDisCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDisCount.Visible = false;
            // 
            // txtPriceM
            // 
            this.txtPriceM.AutoSize = true;
            this.txtPriceM.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceM.ForeColor = System.Drawing.Color.Red;
            this.txtPriceM.Location = new System.Drawing.Point(730, 424);
            this.txtPriceM.Name = "txtPriceM";
            this.txtPriceM.Size = new System.Drawing.Size(70, 27);
            this.txtPriceM.TabIndex = 174;
            this.txtPriceM.Text = "347.0";
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.Location = new System.Drawing.Point(619, 428);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(124, 23);
            this.lbPrice.TabIndex = 173;
            this.lbPrice.Text = "美食网金额：";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdd
            // 
            this.txtAdd.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAdd.ForeColor = System.Drawing.Color.Red;
            this.txtAdd.Location = new System.Drawing.Point(525, 40);
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Size = new System.Drawing.Size(328, 26);
            this.txtAdd.TabIndex = 172;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle1;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 40;
            // 
            // lbAdd
            // 
            this.lbAdd.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAdd.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbAdd.Location = new System.Drawing.Point(395, 43);
            this.lbAdd.Name = "lbAdd";
            this.lbAdd.Size = new System.Drawing.Size(124, 23);
            this.lbAdd.TabIndex = 171;
            this.lbAdd.Text = "送餐地址(F6)：";
            this.lbAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTel
            // 
            this.lbTel.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTel.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTel.Location = new System.Drawing.Point(425, 9);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(102, 23);
            this.lbTel.TabIndex = 170;
            this.lbTel.Text = "来电号码：";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddConsum
            // 
            this.btnAddConsum.BackColor = System.Drawing.Color.Transparent;
            this.btnAddConsum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddConsum.BackgroundImage")));
            this.btnAddConsum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddConsum.FlatAppearance.BorderSize = 0;
            this.btnAddConsum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddConsum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddConsum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddConsum.ForeColor = System.Drawing.Color.White;
            this.btnAddConsum.Location = new System.Drawing.Point(746, 499);
            this.btnAddConsum.Name = "btnAddConsum";
            this.btnAddConsum.Size = new System.Drawing.Size(113, 39);
            this.btnAddConsum.TabIndex = 169;
            this.btnAddConsum.Text = "确认落单(F8)";
            this.btnAddConsum.UseVisualStyleBackColor = true;
            this.btnAddConsum.Click += new System.EventHandler(this.btnAddConsum_Click);
            // 
            // lbPriceF
            // 
            this.lbPriceF.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceF.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceF.Location = new System.Drawing.Point(615, 466);
            this.lbPriceF.Name = "lbPriceF";
            this.lbPriceF.Size = new System.Drawing.Size(128, 23);
            this.lbPriceF.TabIndex = 180;
            this.lbPriceF.Text = "实收金额(F7)";
            this.lbPriceF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice0";
            this.CPrice0.HeaderText = "CPrice";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.Visible = false;
            // 
            // BuyFlag
            // 
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "BuyFlag";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Visible = false;
            // 
            // IsStock0
            // 
            this.IsStock0.DataPropertyName = "IsStock0";
            this.IsStock0.HeaderText = "IsStock";
            this.IsStock0.Name = "IsStock0";
            this.IsStock0.ReadOnly = true;
            this.IsStock0.Visible = false;
            // 
            // MPrice0
            // 
            this.MPrice0.DataPropertyName = "MPrice0";
            this.MPrice0.HeaderText = "MPrice";
            this.MPrice0.Name = "MPrice0";
            this.MPrice0.ReadOnly = true;
            this.MPrice0.Visible = false;
            // 
            // IsGuqing0
            // 
            this.IsGuqing0.DataPropertyName = "IsGuqing0";
            this.IsGuqing0.HeaderText = "IsGuqing";
            this.IsGuqing0.Name = "IsGuqing0";
            this.IsGuqing0.ReadOnly = true;
            this.IsGuqing0.Visible = false;
            // 
            // UnitID0
            // 
            this.UnitID0.DataPropertyName = "UnitID0";
            this.UnitID0.HeaderText = "UnitID";
            this.UnitID0.Name = "UnitID0";
            this.UnitID0.ReadOnly = true;
            this.UnitID0.Visible = false;
            // 
            // Rate0
            // 
            this.Rate0.DataPropertyName = "Rate0";
            this.Rate0.HeaderText = "Rate";
            this.Rate0.Name = "Rate0";
            this.Rate0.ReadOnly = true;
            this.Rate0.Visible = false;
            // 
            // PlaceID0
            // 
            this.PlaceID0.DataPropertyName = "PlaceID0";
            this.PlaceID0.HeaderText = "PlaceID";
            this.PlaceID0.Name = "PlaceID0";
            this.PlaceID0.ReadOnly = true;
            this.PlaceID0.Visible = false;
            // 
            // Stock0
            // 
            this.Stock0.DataPropertyName = "Stock0";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N1";
            dataGridViewCellStyle2.NullValue = "0";
            this.Stock0.DefaultCellStyle = dataGridViewCellStyle2;
            this.Stock0.HeaderText = "库存";
            this.Stock0.Name = "Stock0";
            this.Stock0.ReadOnly = true;
            this.Stock0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Stock0.Width = 55;
            // 
            // MenuType0
            // 
            this.MenuType0.DataPropertyName = "MenuType0";
            this.MenuType0.HeaderText = "MenuType";
            this.MenuType0.Name = "MenuType0";
            this.MenuType0.ReadOnly = true;
            this.MenuType0.Visible = false;
            // 
            // tabMenu
            // 
            this.tabMenu.Controls.Add(this.tabPage1);
            this.tabMenu.Controls.Add(this.tabPage2);
            this.tabMenu.Location = new System.Drawing.Point(0, 102);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new System.Drawing.Size(379, 440);
            this.tabMenu.TabIndex = 7;
            this.tabMenu.SelectedIndexChanged += new System.EventHandler(this.tabMenu_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gvList);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(371, 414);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "编号查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID0,
            this.MenuName0,
            this.UnitName0,
            this.SPrice0,
            this.Stock0,
            this.IsGuqing0,
            this.IsStock0,
            this.CPrice0,
            this.MPrice0,
            this.Rate0,
            this.MenuType0,
            this.PlaceID0,
            this.UnitID0,
            this.ClassID0,
            this.ClassName0,
            this.IsCompo0,
            this.IsDiscount0,
            this.AutoCol});
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(0, 0);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(371, 415);
            this.gvList.TabIndex = 15;
            this.gvList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseClick);
            this.gvList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvList_MouseClick);
            this.gvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseDoubleClick);
            this.gvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvList_KeyDown);
            // 
            // MenuID0
            // 
            this.MenuID0.DataPropertyName = "MenuID0";
            this.MenuID0.HeaderText = "编号";
            this.MenuID0.Name = "MenuID0";
            this.MenuID0.ReadOnly = true;
            this.MenuID0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MenuID0.Width = 60;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MenuName0.Width = 120;
            // 
            // UnitName0
            // 
            this.UnitName0.DataPropertyName = "UnitName0";
            this.UnitName0.HeaderText = "单位";
            this.UnitName0.Name = "UnitName0";
            this.UnitName0.ReadOnly = true;
            this.UnitName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitName0.Width = 55;
            // 
            // SPrice0
            // 
            this.SPrice0.DataPropertyName = "SPrice0";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N1";
            dataGridViewCellStyle5.NullValue = "0";
            this.SPrice0.DefaultCellStyle = dataGridViewCellStyle5;
            this.SPrice0.HeaderText = "单价";
            this.SPrice0.Name = "SPrice0";
            this.SPrice0.ReadOnly = true;
            this.SPrice0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPrice0.Width = 55;
            // 
            // ClassID0
            // 
            this.ClassID0.DataPropertyName = "ClassID0";
            this.ClassID0.HeaderText = "ClassID0";
            this.ClassID0.Name = "ClassID0";
            this.ClassID0.ReadOnly = true;
            this.ClassID0.Visible = false;
            // 
            // ClassName0
            // 
            this.ClassName0.DataPropertyName = "ClassName0";
            this.ClassName0.HeaderText = "ClassName0";
            this.ClassName0.Name = "ClassName0";
            this.ClassName0.ReadOnly = true;
            this.ClassName0.Visible = false;
            // 
            // IsCompo0
            // 
            this.IsCompo0.DataPropertyName = "IsCompo0";
            this.IsCompo0.HeaderText = "IsCompo0";
            this.IsCompo0.Name = "IsCompo0";
            this.IsCompo0.ReadOnly = true;
            this.IsCompo0.Visible = false;
            // 
            // IsDiscount0
            // 
            this.IsDiscount0.DataPropertyName = "IsDiscount0";
            this.IsDiscount0.HeaderText = "IsDiscount0";
            this.IsDiscount0.Name = "IsDiscount0";
            this.IsDiscount0.ReadOnly = true;
            this.IsDiscount0.Visible = false;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tvClass);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(371, 414);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "分类查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(0, 0);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new System.Drawing.Size(371, 415);
            this.tvClass.TabIndex = 2;
            this.tvClass.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvClass_NodeMouseDoubleClick);
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            this.tvClass.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterExpand);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "page.png");
            this.imageList1.Images.SetKeyName(2, "page1.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabMenu);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lbNum);
            this.groupBox1.Controls.Add(this.lbID);
            this.groupBox1.Controls.Add(this.txtMenu);
            this.groupBox1.Controls.Add(this.lbMenu);
            this.groupBox1.Location = new System.Drawing.Point(4, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 542);
            this.groupBox1.TabIndex = 166;
            this.groupBox1.TabStop = false;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(116, 43);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 21);
            this.txtID.TabIndex = 0;
            this.txtID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(243, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 29);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "增加(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(116, 73);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(100, 21);
            this.txtNum.TabIndex = 1;
            this.txtNum.Text = "1";
            this.txtNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNum_KeyDown);
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(10, 70);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(100, 23);
            this.lbNum.TabIndex = 5;
            this.lbNum.Text = "数量(F3)";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(10, 46);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(100, 23);
            this.lbID.TabIndex = 3;
            this.lbID.Text = "简拼/编码(F2)";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMenu
            // 
            this.txtMenu.AutoSize = true;
            this.txtMenu.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMenu.ForeColor = System.Drawing.Color.Red;
            this.txtMenu.Location = new System.Drawing.Point(125, 17);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new System.Drawing.Size(62, 16);
            this.txtMenu.TabIndex = 2;
            this.txtMenu.Text = "label1";
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            this.MenuID.Width = 5;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 120;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N1";
            dataGridViewCellStyle6.NullValue = "0";
            this.Price.DefaultCellStyle = dataGridViewCellStyle6;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 60;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N1";
            dataGridViewCellStyle7.NullValue = "0";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.SPrice.HeaderText = "销售价格";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 70;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N1";
            dataGridViewCellStyle8.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle8;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 50;
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
            this.States.HeaderText = "状态";
            this.States.Name = "States";
            this.States.ReadOnly = true;
            this.States.Width = 50;
            // 
            // Zprice
            // 
            this.Zprice.DataPropertyName = "Zprice";
            this.Zprice.HeaderText = "折后价格";
            this.Zprice.Name = "Zprice";
            this.Zprice.ReadOnly = true;
            this.Zprice.Width = 70;
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.States,
            this.MenuID,
            this.MenuName,
            this.SPrice,
            this.Zprice,
            this.Counts,
            this.Price,
            this.BuyFlag,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InDate,
            this.InUser,
            this.UnitID,
            this.ClassID,
            this.CPrice,
            this.MPrice,
            this.Rate,
            this.PlaceID,
            this.InFlag,
            this.Memos,
            this.TargetID,
            this.OrderNo,
            this.IsStock,
            this.MenuType,
            this.IsDiscount});
            this.gvConsum.ContextMenuStrip = this.cMenu;
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(389, 72);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(471, 347);
            this.gvConsum.TabIndex = 167;
            this.gvConsum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseMove);
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDown);
            this.gvConsum.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseMove);
            this.gvConsum.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.gvConsum_RowContextMenuStripNeeded);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.DarkGreen;
            this.button1.Location = new System.Drawing.Point(803, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 30);
            this.button1.TabIndex = 185;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtPriceS
            // 
            this.txtPriceS.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceS.ForeColor = System.Drawing.Color.Black;
            this.txtPriceS.Location = new System.Drawing.Point(485, 459);
            this.txtPriceS.Name = "txtPriceS";
            this.txtPriceS.Size = new System.Drawing.Size(98, 34);
            this.txtPriceS.TabIndex = 186;
            this.txtPriceS.Text = "32232";
            this.txtPriceS.TextChanged += new System.EventHandler(this.txtPriceS_TextChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(391, 466);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 23);
            this.label1.TabIndex = 187;
            this.label1.Text = "送餐费：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AddConsumM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 544);
            this.Controls.Add(this.txtPriceS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlNum);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.chkFP);
            this.Controls.Add(this.txtPriceF);
            this.Controls.Add(this.lbMemo);
            this.Controls.Add(this.txtPriceX);
            this.Controls.Add(this.cmbDisCount);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lbPriceY);
            this.Controls.Add(this.lbDisCount);
            this.Controls.Add(this.txtPriceM);
            this.Controls.Add(this.txtAdd);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbAdd);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.btnAddConsum);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbPriceF);
            this.Name = "AddConsumM";
            this.ShowInTaskbar = true;
            this.Text = "美食网在线订餐";
            this.Load += new System.EventHandler(this.AddConsumM_Load);
            this.pnlNum.ResumeLayout(false);
            this.pnlNum.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn TargetID;
        private System.Windows.Forms.Label lbMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Memos;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn InFlag;
        /// <summary>
        /// The order grid's context menu; its items are created from TBComboList in
        /// GetAddConsumType, not here.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        /// <summary>
        /// The quantity popup. Its visibility also tells AddConsum whether to read the count from
        /// txtNumP or from txtNum.
        /// </summary>
        private System.Windows.Forms.Panel pnlNum;
        private System.Windows.Forms.Button btnCancel;
        private TortaVo.Common.Controls.NumTextBox txtNumP;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbNumP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label lbMemo;
        private System.Windows.Forms.CheckBox chkFP;
        private System.Windows.Forms.TextBox txtMemo;
        /// <summary>
        /// The amount due: the line sum plus the delivery fee, or the passed-in amount right after
        /// Load.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtPriceF;
        /// <summary>
        /// A label holding the running sum of line prices as text; every total update parses and
        /// rewrites it.
        /// </summary>
        private System.Windows.Forms.Label txtPriceX;
        private System.Windows.Forms.Label lbPriceY;
        /// <summary>
        /// The discount scheme list; index 0 is the synthetic "0" scheme that means no discount.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDisCount;
        private System.Windows.Forms.Label lbDisCount;
        /// <summary>
        /// The passed-in order amount from the message; the confirm step uses it to work out the
        /// discount amount.
        /// </summary>
        private System.Windows.Forms.Label txtPriceM;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.TextBox txtAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.Label lbAdd;
        private System.Windows.Forms.Label lbTel;
        private TortaVo.Common.Controls.ImageButton btnAddConsum;
        private System.Windows.Forms.Label lbPriceF;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsStock0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsGuqing0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate0;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuType0;
        private System.Windows.Forms.TabControl tabMenu;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Code-search results; AddConsum reads the selected row by the "0"-suffixed column names.
        /// </summary>
        private System.Windows.Forms.DataGridView gvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsCompo0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount0;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoCol;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Category tree; each item node's Tag carries the 16 '|'-separated dish fields that
        /// AddConsum reads by index.
        /// </summary>
        private System.Windows.Forms.TreeView tvClass;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private TortaVo.Common.Controls.NumTextBox txtNum;
        private System.Windows.Forms.Label lbNum;
        /// <summary>
        /// The search box; each change re-runs GetMenuList once Load is done.
        /// </summary>
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label txtMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn States;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zprice;
        /// <summary>
        /// Shows dtConsum; the context-menu and print code read the selected row's cells by column
        /// name.
        /// </summary>
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// The delivery fee box; its change handler adds the fee to the line sum to get txtPriceF.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtPriceS;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The order lines. CreateConsumTable creates it, Load and AddConsum add rows, the menu
        /// handlers change or remove them, and InsertEndMenu splits set meals inside it.
        /// </summary>
        private System.Data.DataTable dtConsum;
    }
}
