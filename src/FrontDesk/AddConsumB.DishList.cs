/*
 * Drives the dish-picking part of an order form: text typed into txtID rebuilds either a flat grid
 * of matching dishes (tab 0) or a category tree of every saleable dish, with the first prefix
 * match selected. Up, Down and Enter move focus between the code box, the list and the quantity
 * box txtNum. Enter in txtNum, a click on btnOK, or confirming the pop-up panel pnlNum checks that
 * a dish is selected and that the quantity is positive before AddConsum is called. The same pop-up
 * doubles as a deposit entry when btnAdd.Tag is "3", which updates the table's deposit in
 * TBTableList. Dish tree nodes carry their fields in a pipe-separated Tag, while category nodes
 * carry an empty Tag, which the checks use to reject them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

using TortaVo.Common.Function;
using TortaVo;
using TortaVo.Common.Controls;


namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Fills the dish list for the active tab. Tab 0 gets a grid filtered by a substring match
        /// on menuId. Any other tab gets the whole menu as a tree, with the first dish whose MenuID
        /// or QueryID starts with menuId selected and its name copied into txtMenu.
        /// </summary>
        private void GetMenuList(string menuId)
        {
            try
            {
                // Any rebuild of the list closes the quantity/deposit pop-up, so a stale selection
                // can't be confirmed against a new list.
                pnlNum.Visible = false;
                if (tabMenu.SelectedIndex == 0)
                {
                    // Column aliases end in 0 so they match the grid column names read back later
                    // (MenuName0 and the others). Each CASE reads stock and sale flags from
                    // TBPlaceGoods. If PlaceID holds no comma, the dish's own place is used; if it
                    // holds a comma-separated list, the current ParamInfo.PLACE_ID is used. Quotes
                    // in menuId are doubled, so "a'b" becomes LIKE '%a''b%'. A null menuId matches
                    // every row.
                    this.strSql = "SELECT MenuID MenuID0,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName0,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName0,SPrice SPrice0,"
                                + "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='"
                                + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock0,"
                                + "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing0"
                                + ",IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName0,IsCompo IsCompo0"
                                + " FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID LIKE '%" + (menuId ?? "").Replace("'", "''") + "%' OR QueryID "
                                + " LIKE '%" + (menuId ?? "").Replace("'", "''") + "%') ORDER BY OrderID";

                    // Binding replaces the grid's rows, so the selection and text below always
                    // refer to the new result.
                    gvList.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.strSql);
                    if (gvList.Rows.Count > 0)
                    {
                        // The first row is preselected and its name shown, so Enter right after
                        // typing picks the top match without touching the grid.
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
                    // These placeholders are reassigned to fresh nodes in every loop below. They
                    // only hold the group, subgroup and dish node under construction.
                    TreeNode tNode0 = new TreeNode();
                    TreeNode tNode1 = new TreeNode();
                    TreeNode tNode2 = new TreeNode();
                    // selectedNode keeps the first prefix match found across all groups, in this
                    // order: hot dishes, class 2, then the class tree.
                    TreeNode selectedNode = null;
                    TreeNode chooseNode = null;
                    tvClass.Nodes.Clear();

                    // This is the same dish query without the text filter and without the 0
                    // suffixes. It also adds QueryID and IsHotMenu for the prefix matching and the
                    // hot group below. The whole menu is loaded once, and each group is cut from
                    // it with DataTable.Select instead of a new query.
                    this.strSql = "SELECT MenuID ,QueryID,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice ,"
                                + "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='"
                                + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END Stock,"
                                + "CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + ParamInfo.PLACE_ID + "' AND MenuID=TBMenuList.MenuID) END IsGuqing"
                                + ",IsStock,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,IsCompo,IsHotMenu "
                                + " FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";

                    DataTable menuTable = SqlHelper.ExecuteTables(CommandType.Text, this.strSql);

                    // Classes 1 and 2 are left out of the class tree. Class 2 dishes get their own
                    // group below, so they never appear twice through the class tree.
                    this.strSql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND ClassID<>2 AND UseYn=0";
                    DataTable classTable = SqlHelper.ExecuteTables(CommandType.Text, this.strSql);

                    // Hot dishes form the first group. They also stay in their own class, so the
                    // same dish can appear under two nodes.
                    DataRow[] dr = menuTable.Select("IsHotMenu=1");
                    if (dr.Length > 0)
                    {
                        // Image index 0 marks group nodes. Dish nodes use 1, and 2 when selected.
                        tNode0 = new TreeNode("推荐菜", 0, 0);
                        tNode0.Tag = "";
                        for (int i = 0; i < dr.Length; i++)
                        {
                            tNode1 = new TreeNode(dr[i]["MenuName"].ToString() + "   ￥" + dr[i]["SPrice"].ToString(), 1, 2);
                            // The Tag holds 15 fields in this order: MenuID, MenuName, UnitName,
                            // SPrice, Stock, IsGuqing, IsStock, CPrice, MPrice, Rate, PlaceID,
                            // ClassID, ClassName, UnitID, IsCompo. Code that splits it on '|'
                            // relies on this order, so field values containing '|' would shift
                            // every index after them.
                            tNode1.Tag = dr[i]["MenuID"].ToString() + "|" + dr[i]["MenuName"].ToString() + "|" + dr[i]["UnitName"].ToString() + "|" + dr[i]["SPrice"].ToString() + "|" + dr[i]["Stock"].ToString() + "|" + dr[i]["IsGuqing"].ToString() + "|" + dr[i]["IsStock"].ToString() + "|" + dr[i]["CPrice"].ToString() + "|" + dr[i]["MPrice"].ToString() + "|" + dr[i]["Rate"].ToString() + "|" + dr[i]["PlaceID"].ToString() + "|" + dr[i]["ClassID"].ToString() + "|" + dr[i]["ClassName"].ToString() + "|" + dr[i]["UnitID"].ToString() + "|" + dr[i]["IsCompo"].ToString();
                            // This is a prefix test, not the substring test of the grid. With
                            // menuId "12", MenuID "1203" matches, but "3120" does not. The length
                            // check keeps Substring from running past a shorter ID. The comparison
                            // is ordinal, so case matters.
                            if (selectedNode == null && menuId.Trim().Length > 0)
                            {
                                if (dr[i]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    if (dr[i]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        selectedNode = tNode1;
                            }
                            // QueryID is tried only when MenuID gave no match, with the same
                            // prefix rule.
                            if (selectedNode == null && menuId.Trim().Length > 0)
                            {
                                if (dr[i]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (dr[i]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        selectedNode = tNode1;
                                }

                            }
                            if (chooseNode == null)
                            {
                                chooseNode = tNode1;
                            }
                            // Dishes are appended in the query's OrderID order.
                            tNode0.Nodes.Add(tNode1);
                        }
                        tvClass.Nodes.Add(tNode0);
                    }

                    // Class 2 dishes get a separate group after the hot dishes.
                    dr = menuTable.Select("ClassID=2");
                    if (dr.Length > 0)
                    {
                        tNode0 = new TreeNode("套餐", 0, 0);
                        tNode0.Tag = "";
                        for (int i = 0; i < dr.Length; i++)
                        {
                            tNode1 = new TreeNode(dr[i]["MenuName"].ToString() + "   ￥" + dr[i]["SPrice"].ToString(), 1, 2);
                            // Unlike the other groups, the unit field is the literal "套". The
                            // MPrice slot is filled with SPrice, and UnitID is written as "0", so
                            // the 15-field layout still holds.
                            tNode1.Tag = dr[i]["MenuID"].ToString() + "|" + dr[i]["MenuName"].ToString() + "|套|" + dr[i]["SPrice"].ToString() + "|" + dr[i]["Stock"].ToString() + "|" + dr[i]["IsGuqing"].ToString() + "|" + dr[i]["IsStock"].ToString() + "|" + dr[i]["CPrice"].ToString() + "|" + dr[i]["SPrice"].ToString() + "|" + dr[i]["Rate"].ToString() + "|" + dr[i]["PlaceID"].ToString() + "|" + dr[i]["ClassID"].ToString() + "|" + dr[i]["ClassName"].ToString() + "|0|" + dr[i]["IsCompo"].ToString();
                            if (selectedNode == null && menuId.Trim().Length > 0)
                            {
                                if (dr[i]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    if (dr[i]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        selectedNode = tNode1;
                            }
                            if (selectedNode == null && menuId.Trim().Length > 0)
                            {
                                if (dr[i]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (dr[i]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        selectedNode = tNode1;
                                }

                            }
                            if (chooseNode == null)
                            {
                                chooseNode = tNode1;
                            }
                            tNode0.Nodes.Add(tNode1);
                        }
                        tvClass.Nodes.Add(tNode0);
                    }

                    // A top-level class is one whose ClassID equals its own ParentID. Example: a
                    // row with ClassID 5 and ParentID 5 becomes a top node.
                    DataRow[] drTop = classTable.Select("ClassID=ParentID");
                    for (int i = 0; i < drTop.Length; i++)
                    {
                        tNode0 = new TreeNode(drTop[i]["ClassName"].ToString(), 0, 0);
                        tNode0.Tag = "";
                        // The tree goes only two levels deep. For top class 5, the rows with
                        // ParentID 5 (other than 5 itself) become subgroups. Rows whose parent is
                        // a subclass get no node of their own.
                        dr = classTable.Select("ParentID=" + drTop[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                        if (dr.Length > 0)
                        {
                            for (int k = 0; k < dr.Length; k++)
                            {
                                tNode1 = new TreeNode(dr[k]["ClassName"].ToString(), 0, 0);
                                tNode1.Tag = "";
                                // Dishes are hung under the subclass they directly belong to.
                                DataRow[] drSon = menuTable.Select("ClassID=" + dr[k]["ClassID"].ToString());
                                for (int j = 0; j < drSon.Length; j++)
                                {
                                    tNode2 = new TreeNode(drSon[j]["MenuName"].ToString() + "   ￥" + drSon[j]["SPrice"].ToString(), 1, 2);
                                    tNode2.Tag = drSon[j]["MenuID"].ToString() + "|" + drSon[j]["MenuName"].ToString() + "|" + drSon[j]["UnitName"].ToString() + "|" + drSon[j]["SPrice"].ToString() + "|" + drSon[j]["Stock"].ToString() + "|" + drSon[j]["IsGuqing"].ToString() + "|" + drSon[j]["IsStock"].ToString() + "|" + drSon[j]["CPrice"].ToString() + "|" + drSon[j]["MPrice"].ToString() + "|" + drSon[j]["Rate"].ToString() + "|" + drSon[j]["PlaceID"].ToString() + "|" + drSon[j]["ClassID"].ToString() + "|" + drSon[j]["ClassName"].ToString() + "|" + drSon[j]["UnitID"].ToString() + "|" + drSon[j]["IsCompo"].ToString();
                                    if (selectedNode == null && menuId.Trim().Length > 0)
                                    {
                                        if (drSon[j]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                            if (drSon[j]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                                selectedNode = tNode2;
                                    }
                                    if (selectedNode == null && menuId.Trim().Length > 0)
                                    {
                                        if (drSon[j]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (drSon[j]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                                selectedNode = tNode2;
                                        }

                                    }
                                    if (chooseNode == null)
                                    {
                                        chooseNode = tNode2;
                                    }
                                    tNode1.Nodes.Add(tNode2);
                                }

                                tNode0.Nodes.Add(tNode1);
                            }
                        }
                        else
                        {
                            // When a top class has no subclasses, its dishes are listed directly
                            // under it. When it does have subclasses, dishes whose ClassID is the
                            // top class itself are not added anywhere.
                            dr = menuTable.Select("ClassID=" + drTop[i]["ClassID"].ToString());
                            for (int k = 0; k < dr.Length; k++)
                            {
                                tNode1 = new TreeNode(dr[k]["MenuName"].ToString() + "   ￥" + dr[k]["SPrice"].ToString(), 1, 2);
                                tNode1.Tag = dr[k]["MenuID"].ToString() + "|" + dr[k]["MenuName"].ToString() + "|" + dr[k]["UnitName"].ToString() + "|" + dr[k]["SPrice"].ToString() + "|" + dr[k]["Stock"].ToString() + "|" + dr[k]["IsGuqing"].ToString() + "|" + dr[k]["IsStock"].ToString() + "|" + dr[k]["CPrice"].ToString() + "|" + dr[k]["MPrice"].ToString() + "|" + dr[k]["Rate"].ToString() + "|" + dr[k]["PlaceID"].ToString() + "|" + dr[k]["ClassID"].ToString() + "|" + dr[k]["ClassName"].ToString() + "|" + dr[k]["UnitID"].ToString() + "|" + dr[k]["IsCompo"].ToString();
                                if (selectedNode == null && menuId.Trim().Length > 0)
                                {
                                    if (dr[k]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                        if (dr[k]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                            selectedNode = tNode1;
                                }
                                if (selectedNode == null && menuId.Trim().Length > 0)
                                {
                                    if (dr[k]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (dr[k]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                            selectedNode = tNode1;
                                    }

                                }
                                if (chooseNode == null)
                                {
                                    chooseNode = tNode1;
                                }
                                tNode0.Nodes.Add(tNode1);
                            }
                        }
                        tvClass.Nodes.Add(tNode0);

                        // This runs once per top-level class, so txtMenu ends up reflecting the
                        // match found by the time the last class is added. When there are no
                        // top-level classes, the selection and txtMenu are left as they were.
                        if (selectedNode != null)
                        {
                            this.tvClass.SelectedNode = selectedNode;
                            // Index 1 of the split Tag is MenuName in every dish node's layout.
                            string[] strMsg = selectedNode.Tag.ToString().Split('|');
                            txtMenu.Text = strMsg[1];

                        }
                        else
                        {
                            txtMenu.Text = "";
                        }
                    }
                }
                // Focus goes back to the code box so the user can keep typing.
                txtID.Focus();
            }
            catch (Exception ex)
            {
                // Errors go to the caller, which decides how to report them. txtID_TextChanged
                // shows them in a message box.
                throw ex;
            }
        }

        /// <summary>
        /// Every edit of the code box re-queries and rebuilds the list, unless strFlag is 1.
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                // When strFlag is 1 the list is left as it is. Only the pop-up is hidden.
                if (strFlag == 1)
                    return;
                GetMenuList(txtID.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// In the code box, Up and Down (key codes 38 and 40) move the grid selection on tab 0 and
        /// are swallowed on the tree tab. Enter (13) moves on to the quantity box.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                if (gvList.Rows.Count > 0)
                {
                    // Up moves the selection one row higher, unless it is already on row 0, and
                    // shows that row's name.
                    if (e.KeyValue == 38)
                    {
                        if (gvList.SelectedRows[0].Index > 0)
                        {
                            gvList.Rows[gvList.SelectedRows[0].Index - 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        // Marking the key handled keeps it from moving the caret. Selecting all
                        // the text means the next keystroke replaces the code instead of appending
                        // to it.
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == 40)
                    {
                        // Down stops at the last row: with 5 rows and row 4 selected, 5 > 5 fails
                        // and nothing moves.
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
                // On the tree tab the arrows are consumed and only refocus the code box. Moving
                // through the tree happens in the tree itself.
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
        /// Enter in the grid jumps to the quantity box. An empty grid sends focus back to the code
        /// box on any key.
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
        /// A click shows the clicked row's name and returns focus to the code box.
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
        /// A double-click opens the pop-up in add-quantity mode. btnAdd.Tag "1" is the value
        /// btnAdd_Click checks, and the quantity starts at 1 with its text selected for
        /// overwriting.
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
        /// Handles keys in the quantity box. Up returns to the code box, Down moves the grid
        /// selection down and returns to the code box, and Enter checks the input and adds the
        /// dish.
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
                    // The SelectedRows count is checked before the index is read, so an empty
                    // selection just skips the move.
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
                    // The checks run in order: grid empty, no current row, blank quantity,
                    // quantity not positive. The first failure shows its message and puts focus on
                    // the field to correct.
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
                    else
                    {
                        // The quantity is parsed as decimal, so "0.5" is accepted and "0" or "-1"
                        // is rejected.
                        if (Convert.ToDecimal(txtNum.Text) <= 0)
                        {
                            ShowMessge(1, "请正确输入要增加的商品数量！");
                            txtNum.Focus();
                            txtNum.Select(0, txtNum.Text.Length);
                        }
                        else
                        {
                            // After a successful add, focus returns to the code box, ready for the
                            // next dish.
                            AddConsum();
                            txtID.Focus();
                            txtID.Select(0, txtID.Text.Length);
                        }
                    }
                }
            }
            else
            {
                // On the tree tab, Down is swallowed without changing the selection.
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
                    #region
                    // The tree-tab checks: the tree must have nodes, a node must be selected, and
                    // that node must be a dish, since group nodes carry an empty Tag.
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
                    // Group headings, classes and subclasses all have Tag "", so selecting one of
                    // them is rejected here.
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
                    #endregion
                }
            }
        }

        /// <summary>
        /// Confirms the pop-up panel. btnAdd.Tag picks the action: "1" adds the selected dish, "3"
        /// adds a deposit to the table, and any other value just closes the panel.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (btnAdd.Tag.ToString() == "1")
            {
                #region

                // Blank or non-positive quantities keep the panel open, with the text selected for
                // re-entry.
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
                AddConsum();

                #endregion
            }
            else if (btnAdd.Tag.ToString() == "3")
            {
                #region
                // In deposit mode, txtNumP holds an amount of money instead of a quantity, with
                // the same blank and positive checks.
                if (txtNumP.Text.Trim() == "")
                {
                    ShowMessge(1, "请正确输入要押金金额！");
                    txtNumP.Focus();
                    txtNumP.Select(0, txtNumP.Text.Length);
                    return;
                }
                if (Convert.ToDecimal(txtNumP.Text) <= 0)
                {
                    ShowMessge(1, "请正确输入要押金金额！");
                    txtNumP.Focus();
                    txtNumP.Select(0, txtNumP.Text.Length);
                    return;
                }
                // If the order grid already has rows, only the deposit grows. Otherwise the table
                // is also put into state 2, its amount is reset to 0 and its check-in time is
                // stamped now.
                if (gvMain.Rows.Count > 0)
                {
                    // The amount is formatted with the invariant culture so the SQL always gets a
                    // dot decimal separator, for example 20.5 and not 20,5. Quotes in the table ID
                    // are doubled.
                    this.strSql = "UPDATE TBTableList SET Deposit=Deposit+" + Convert.ToDecimal(txtNumP.Text).ToString(CultureInfo.InvariantCulture) + " WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.strSql);
                }
                else
                {
                    // The check-in time is written as yyyy-MM-dd HH:mm:ss, for example 2-digit
                    // month and day with a 24-hour clock.
                    this.strSql = "UPDATE TBTableList SET TableState=2,Amount=0,CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                + "',Deposit=Deposit+" + Convert.ToDecimal(txtNumP.Text).ToString(CultureInfo.InvariantCulture) + " WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.strSql);
                }
                // The on-screen deposit is updated locally instead of re-read from the database.
                // For example, 50.0 plus 20 shows "70.0", with one decimal place.
                txtYajin.Text = Convert.ToDecimal(Convert.ToDecimal(txtYajin.Text) + Convert.ToDecimal(txtNumP.Text)).ToString("0.0");
                ShowMessge(1, "押金抵押成功！");
                #endregion
            }
            // Every path that reaches here closes the panel and returns focus to the code box. The
            // validation failures above return early and leave the panel open.
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        /// <summary>
        /// Any exception from the checks or from AddConsum is shown as a message instead of
        /// escaping the click handler. For example, non-numeric quantity text makes the decimal
        /// parse throw.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CheckAddConsum();
            }
            catch (Exception ex)
            {
                ShowMessge(1, ex.Message);
            }
        }

        /// <summary>
        /// Runs the same selection and quantity checks as Enter in txtNum, chosen by tab, then adds
        /// the dish. Each failed check shows a message, moves focus and returns early.
        /// </summary>
        private void CheckAddConsum()
        {
            try
            {
                pnlNum.Visible = false;
                // Tab 0 checks the grid's current row. The other tab checks the tree's selected
                // node, which must be a dish node with a non-empty Tag.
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
                    AddConsum();
                }
                else
                {
                    #region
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
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The exception is passed up to btnOK_Click, which shows its message.
                throw ex;
            }
        }
    }


}
