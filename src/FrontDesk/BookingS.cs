/*
 * Runs a booking form whose mode depends on the ID passed to the constructor: an empty ID creates
 * a booking, and any other ID loads that booking for editing. Load fills the note list and the
 * guest fields, then GetTableInfo and GetMenuInfo build the table and dish trees from the
 * database. Tables move between tvTable1 (free tables grouped by area) and tvTable2 (tables for
 * this booking). Each table node's Tag carries its AreaID so the table can go back under its area.
 * Dishes collect in the in-memory TB_MENU table bound to gvMenu, and btnOK_Click writes the
 * booking, its dish rows and the table states in one pass.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Runtime.InteropServices;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 预订管理窗体
    /// </summary>
    public partial class BookingS : BaseForm
    {
        private string sql = "";
        #region TextBox数值设置

        /// <summary>
        /// Together with GetWindowLong, used by gvMenu_EditingControlShowing to set or clear the
        /// ES_NUMBER style bit on the grid's editing text box.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("User32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// GWL_STYLE is the Win32 index that selects a window's style word; ES_NUMBER is the
        /// edit-control style bit that limits typing to digits.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int ES_NUMBER = 0x2000;
        #endregion
        /// <summary>
        /// 预约信息 空:新增  其它：预约编号
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// 菜单信息
        /// </summary>
        DataTable TB_MENU = new DataTable();
        /// <summary>
        /// 存储当前预订的餐台
        /// </summary>
        ArrayList arrTable = new ArrayList();

        /// <summary>
        /// The ID is only stored here; BookingS_Load, GetTableInfo, GetMenuInfo and btnOK_Click
        /// each branch on it later, so it must be set before the form loads.
        /// </summary>
        public BookingS(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void BookingS_Load(object sender, EventArgs e)
        {
            try
            {
                txtName.Text = "";
                txtTel.Text = "";
                // txtYajin starts at "0", the same value btnOK_Click writes back when the field is
                // left empty.
                txtYajin.Text = "0";
                txtRemark.Text = "";

                // The column name gets the ParamInfo.LANGUAGE_FLAG suffix and is aliased back to
                // RemarkName, so the code below reads one fixed column name whichever suffixed
                // column was queried.
                sql = "SELECT RemarkName" + ParamInfo.LANGUAGE_FLAG + " RemarkName,RemarkID FROM TBRemark WHERE RemarkType=0";
                DataTable tb2 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                DataTable tb3 = new DataTable();
                DataColumn drc3 = new DataColumn("RemarkName");
                tb3.Columns.Add(drc3);
                drc3 = new System.Data.DataColumn("RemarkID");
                tb3.Columns.Add(drc3);

                // A fixed first entry with RemarkID "0" goes ahead of the database notes. New dish
                // rows get Remark "0" in tvMenu_MouseDoubleClick and btnMenu1_Click, so their
                // combo cell always holds a value found in this list.
                DataRow drow = tb3.NewRow();
                drow["RemarkName"] = "无备注";
                drow["RemarkID"] = "0";
                tb3.Rows.Add(drow);

                for (int i = 0; i < tb2.Rows.Count; i++)
                {
                    drow = tb3.NewRow();
                    drow["RemarkName"] = tb2.Rows[i]["RemarkName"].ToString();
                    drow["RemarkID"] = tb2.Rows[i]["RemarkID"].ToString();

                    tb3.Rows.Add(drow);
                }

                // Remark here is the grid's combo column, so every dish row's note is picked from
                // tb3 by name and stored as its RemarkID.
                Remark.DataSource = tb3;
                Remark.DisplayMember = "RemarkName";
                Remark.ValueMember = "RemarkID";

                if (id_.Trim() == "")
                {
                    txtName.Text = "";
                    txtTel.Text = "";
                    txtCounts.Text = "";
                    txtYajin.Text = "0";
                    txtRemark.Text = "";
                }
                else
                {
                    // Edit mode fills the fields from the stored booking. StrTime goes into both
                    // pickers: dates shows only its date part and Times only its hour and minute,
                    // and btnOK_Click joins the two again.
                    sql = "SELECT * FROM TBBookingMain WHERE BookingID='" + id_ + "'";
                    tb2 = SqlHelper.ExecuteTables(CommandType.Text, sql);

                    // With no matching booking, saving is disabled and the method returns before
                    // the table and dish trees are built, so both stay empty.
                    if (tb2.Rows.Count == 0)
                    {
                        ShowMessge(1, "预订信息有误！");
                        btnOK.Enabled = false;
                        return;
                    }

                    txtName.Text = tb2.Rows[0]["GuestName"].ToString();
                    txtTel.Text = tb2.Rows[0]["Tel"].ToString();
                    txtCounts.Text = tb2.Rows[0]["GuestCount"].ToString();
                    txtYajin.Text = tb2.Rows[0]["Deposit"].ToString();
                    txtRemark.Text = tb2.Rows[0]["Remark"].ToString();
                    dates.Value = Convert.ToDateTime(tb2.Rows[0]["StrTime"].ToString());
                    Times.Value = Convert.ToDateTime(tb2.Rows[0]["StrTime"].ToString());
                }

                // Both methods rethrow their errors, so any failure while building the trees ends
                // up in the message box of the catch below.
                GetTableInfo();

                GetMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取餐台信息
        /// </summary>
        private void GetTableInfo()
        {
            try
            {
                //预约餐台信息
                if (id_ != "")
                {
                    // The booking's tables are kept as one comma-joined string of table IDs. For
                    // example, "5,12" is split below into two nodes.
                    sql = "SELECT Tables FROM TBBookingMain WHERE BookingID='" + id_ + "'";

                    object OBJ = SqlHelper.ExecuteScalar(System.Data.CommandType.Text, sql);
                    // If no table list is stored, saving is disabled and the method returns before
                    // the free-table tree is built; GetMenuInfo still runs afterwards.
                    if (OBJ is DBNull)
                    {
                        ShowMessge(1, "预订信息有误！");
                        btnOK.Enabled = false;
                        return;
                    }

                    string[] str = OBJ.ToString().Split(',');

                    for (int i = 0; i < str.Length; i++)
                    {
                        // Each booked table is looked up only to get its AreaID for the node Tag.
                        // tvTable2_MouseDoubleClick and btnTable2_Click need that Tag to put the
                        // table back under its area.
                        sql = "SELECT TableID,AreaID FROM TBTableList WHERE TableID=" + str[i];
                        DataTable tb2 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        // Image index 1 is the table icon in imageList1; area roots use index 0.
                        TreeNode nd2 = new TreeNode(str[i], 1, 1);
                        nd2.Tag = tb2.Rows[0]["AreaID"].ToString();
                        // The original table list is also kept in arrTable, so btnOK_Click can
                        // release every table this booking held before it claims the ones chosen
                        // now.
                        this.tvTable2.Nodes.Add(nd2);

                        //保存当前预约对应餐台信息
                        arrTable.Add(str[i]);
                    }
                }

                //餐台信息
                sql = "SELECT AreaName" + ParamInfo.LANGUAGE_FLAG + " AreaName,AreaID FROM TBTableArea ORDER BY OrderID";
                DataTable tbC = SqlHelper.ExecuteTables(CommandType.Text, sql);

                // Only tables with an empty BookingID are listed as free. This also keeps this
                // booking's own tables out of tvTable1, so no table shows in both trees. The
                // subquery further limits them to table types whose OpenType is 0.
                sql = "SELECT TableID,AreaID FROM TBTableList WHERE BookingID='' AND TableType IN (SELECT TypeID FROM TBTableType WHERE OpenType=0) ORDER BY OrderID";
                DataTable tbM = SqlHelper.ExecuteTables(CommandType.Text, sql);

                for (int i = 0; i < tbC.Rows.Count; i++)
                {
                    TreeNode nd3 = new TreeNode(tbC.Rows[i]["AreaName"].ToString(), 0, 0);
                    nd3.Tag = tbC.Rows[i]["AreaID"].ToString();
                    // Free tables are matched to their area in memory with DataTable.Select; an
                    // area with no free table still appears as an empty root.
                    DataRow[] drm = tbM.Select("AreaID=" + tbC.Rows[i]["AreaID"].ToString());

                    for (int j = 0; j < drm.Length; j++)
                    {
                        TreeNode nd4 = new TreeNode(drm[j]["TableID"].ToString(), 1, 1);
                        nd4.Tag = drm[j]["AreaID"].ToString();
                        nd3.Nodes.Add(nd4);
                    }
                    this.tvTable1.Nodes.Add(nd3);
                }
            }
            catch (Exception ex)
            {

                // Errors go back to BookingS_Load, whose catch shows the message.
                throw ex;
            }
        }

        /// <summary>
        /// 树节点选中
        /// </summary>
        private void tvTable1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (tvTable1.SelectedNode.Nodes.Count > 0)
                {
                    // Setting SelectedNode raises AfterSelect again, so the selection walks down
                    // through first children until it reaches a leaf. Clicking an area therefore
                    // selects its first free table.
                    this.tvTable1.SelectedNode = tvTable1.SelectedNode.Nodes[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 操作树节点自动折叠
        /// </summary>
        private void tvTable1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode nd = new TreeNode();
                // The area kept open is taken from the selected node, not from e.Node. When the
                // selected table sits directly under an area, that area stays expanded and every
                // other root collapses. When an area itself is selected, the area being expanded stays.
                if (tvTable1.SelectedNode.Parent == null)
                {
                    nd = e.Node;
                }
                else if (tvTable1.SelectedNode.Parent.Parent == null)
                {
                    nd = tvTable1.SelectedNode.Parent;
                }
                for (int i = 0; i < tvTable1.Nodes.Count; i++)
                {
                    if (tvTable1.Nodes[i] != nd)
                        tvTable1.Nodes[i].Collapse();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 数据传输
        /// </summary>
        private void tvTable1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Level 0 nodes are areas and cannot be booked; only table leaves move.
            if (tvTable1.SelectedNode == null || tvTable1.SelectedNode.Level == 0)
            {
                return;
            }
            else
            {
                // A fresh node is built for tvTable2 with the same text and AreaID Tag, because a
                // TreeNode can belong to only one tree at a time.
                TreeNode nd1 = new TreeNode(this.tvTable1.SelectedNode.Text, 1, 1);
                nd1.Tag = tvTable1.SelectedNode.Tag;
                tvTable2.Nodes.Add(nd1);

                // TreeNodeCollection.Remove detaches the node from whichever area holds it, even
                // though it is called on the root collection.
                tvTable1.Nodes.Remove(this.tvTable1.SelectedNode);
            }
        }


        private void tvTable2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tvTable2.SelectedNode == null)
            {
                return;
            }
            TreeNode nd1 = new TreeNode(this.tvTable2.SelectedNode.Text, 1, 1);
            nd1.Tag = tvTable2.SelectedNode.Tag;

            // The table goes back under the area root whose Tag equals its AreaID and is appended
            // at the end, not in its listed order. If no area matches, the table is removed from
            // tvTable2 without being placed anywhere.
            for (int i = 0; i < tvTable1.Nodes.Count; i++)
            {
                if (tvTable1.Nodes[i].Tag.ToString().Trim() == nd1.Tag.ToString().Trim())
                {
                    tvTable1.Nodes[i].Nodes.Add(nd1);
                    break;
                }
            }
            this.tvTable2.Nodes.Remove(this.tvTable2.SelectedNode);
        }

        /// <summary>
        /// 餐台 设定
        /// </summary>
        private void btnTable1_MouseLeave(object sender, EventArgs e)
        {
            // MouseMove shows the highlighted image and MouseLeave restores the normal one; the
            // other three buttons repeat this pattern.
            this.btnTable1.BackgroundImage = Properties.Resources.btnAdd0;
        }

        private void btnTable1_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnTable1.BackgroundImage = Properties.Resources.btnAdd1;
        }

        /// <summary>
        /// 餐台 删除
        /// </summary>
        private void btnTable2_MouseLeave(object sender, EventArgs e)
        {
            this.btnTable2.BackgroundImage = Properties.Resources.btnDel0;
        }

        private void btnTable2_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnTable2.BackgroundImage = Properties.Resources.btnDel1;
        }

        /// <summary>
        /// 菜单 设定
        /// </summary>
        private void btnMenu1_MouseLeave(object sender, EventArgs e)
        {
            this.btnMenu1.BackgroundImage = Properties.Resources.btnAdd0;
        }

        private void btnMenu1_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnMenu1.BackgroundImage = Properties.Resources.btnAdd1;
        }

        /// <summary>
        /// 菜单 删除
        /// </summary>
        private void btnMenu2_MouseLeave(object sender, EventArgs e)
        {
            this.btnMenu2.BackgroundImage = Properties.Resources.btnDel0;
        }

        private void btnMenu2_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnMenu2.BackgroundImage = Properties.Resources.btnDel1;
        }

        /// <summary>
        /// 餐台选中
        /// </summary>
        private void btnTable1_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same move as tvTable1_MouseDoubleClick, but it does nothing when no
                // node is selected.
                if (tvTable1.SelectedNode == null)
                {
                    return;
                }

                if (tvTable1.SelectedNode.Level == 0)
                {
                    return;
                }

                TreeNode nd1 = new TreeNode(tvTable1.SelectedNode.Text, 1, 1);
                nd1.Tag = tvTable1.SelectedNode.Tag;
                tvTable2.Nodes.Add(nd1);
                tvTable1.Nodes.Remove(tvTable1.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 餐台取消
        /// </summary>

        private void btnTable2_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same return path as tvTable2_MouseDoubleClick, but it does nothing
                // when no node is selected.
                if (tvTable2.SelectedNode == null)
                {
                    return;
                }
                TreeNode nd1 = new TreeNode(tvTable2.SelectedNode.Text, 1, 1);
                nd1.Tag = tvTable2.SelectedNode.Tag;
                for (int i = 0; i < tvTable1.Nodes.Count; i++)
                {
                    if (tvTable1.Nodes[i].Tag.ToString().Trim() == nd1.Tag.ToString().Trim())
                    {
                        tvTable1.Nodes[i].Nodes.Add(nd1);
                        break;
                    }
                }
                tvTable2.Nodes.Remove(tvTable2.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 菜单设置
        /// </summary>
        private void SetMenuTable()
        {
            // A new table is created each time, which drops any earlier rows. Its columns carry no
            // type, so every value, Counts included, is held as text. The names must match the
            // grid columns' DataPropertyName values for binding to work.
            TB_MENU = new DataTable();
            DataColumn drc = new DataColumn("MenuName");
            TB_MENU.Columns.Add(drc);
            drc = new DataColumn("Counts");
            TB_MENU.Columns.Add(drc);
            drc = new DataColumn("Price");
            TB_MENU.Columns.Add(drc);
            drc = new DataColumn("Remark");
            TB_MENU.Columns.Add(drc);

            drc = new DataColumn("MenuID");
            TB_MENU.Columns.Add(drc);
            drc = new DataColumn("ClassID");
            TB_MENU.Columns.Add(drc);
        }

        /// <summary>
        /// 获取菜单信息
        /// </summary>
        private void GetMenuInfo()
        {
            try
            {
                SetMenuTable();
                //预约菜单信息
                if (id_.Trim() != "")
                {
                    // Dish name, price and class are pulled from TBMenuList by MenuID through
                    // subqueries, while the count and note come from the stored booking row.
                    sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBBookingList.MenuID) MenuName,Counts,(SELECT SPrice FROM TBMenuList WHERE MenuID=TBBookingList.MenuID) Price,Remark,(SELECT ClassID FROM TBMenuList WHERE MenuID=TBBookingList.MenuID) ClassID FROM TBBookingList WHERE BookingID='" + id_ + "'";
                    DataTable tb2 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    for (int i = 0; i < tb2.Rows.Count; i++)
                    {
                        DataRow drow = TB_MENU.NewRow();
                        drow["MenuID"] = tb2.Rows[i]["MenuID"].ToString();
                        drow["Price"] = tb2.Rows[i]["Price"].ToString();
                        drow["ClassID"] = tb2.Rows[i]["ClassID"].ToString();
                        drow["MenuName"] = tb2.Rows[i]["MenuName"].ToString();
                        drow["Counts"] = tb2.Rows[i]["Counts"].ToString();
                        drow["Remark"] = tb2.Rows[i]["Remark"].ToString();
                        TB_MENU.Rows.Add(drow);
                    }
                }
                // Binding after the saved rows are added shows them at once. Later adds and
                // removals on TB_MENU reach gvMenu through the same binding.
                this.gvMenu.DataSource = TB_MENU;

                TreeNode nd = new TreeNode();
                TreeNode nd2 = new TreeNode();
                TreeNode nd3 = new TreeNode();

                this.tvMenu.Nodes.Clear();
                sql = "SELECT MenuID ,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,SPrice ,ClassID FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";
                // tbM and tbC are each read once, then filtered in memory with DataTable.Select
                // for every class.
                DataTable tbM = SqlHelper.ExecuteTables(CommandType.Text, sql);
                sql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND UseYn=0";
                DataTable tbC = SqlHelper.ExecuteTables(CommandType.Text, sql);
                //获取第一级
                DataRow[] drc = tbC.Select("ClassID=ParentID");
                for (int i = 0; i < drc.Length; i++)
                {
                    nd = new TreeNode(drc[i]["ClassName"].ToString(), 0, 0);
                    nd.Tag = "";
                    DataRow[] drc2 = tbC.Select("ParentID=" + drc[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                    // When a top class has subclasses, dishes are listed only under those
                    // subclasses and the tree is three levels deep. Otherwise the top class's own
                    // dishes hang directly under it.
                    if (drc2.Length > 0)
                    {
                        for (int j = 0; j < drc2.Length; j++)
                        {
                            nd2 = new TreeNode(drc2[j]["ClassName"].ToString(), 0, 0);
                            nd2.Tag = "";
                            DataRow[] drc3 = tbM.Select("ClassID=" + drc2[j]["ClassID"].ToString());
                            for (int k = 0; k < drc3.Length; k++)
                            {
                                // The display text joins name and price, so the Tag carries the
                                // fields separately as Name|MenuID|SPrice|ClassID. The add
                                // handlers split it on '|' and read indexes 0 to 3. Image 1 is
                                // shown normally and image 2 when the node is selected.
                                nd3 = new TreeNode(drc3[k]["MenuName"].ToString() + "   ￥" + drc3[k]["SPrice"].ToString(), 1, 2);
                                nd3.Tag = drc3[k]["MenuName"].ToString() + "|" + drc3[k]["MenuID"].ToString() + "|" + drc3[k]["SPrice"].ToString() + "|" + drc3[k]["ClassID"].ToString();
                                nd2.Nodes.Add(nd3);
                            }
                            nd.Nodes.Add(nd2);
                        }
                    }
                    else
                    {
                        DataRow[] drc3 = tbM.Select("ClassID=" + drc[i]["ClassID"].ToString());
                        for (int k = 0; k < drc3.Length; k++)
                        {
                            nd2 = new TreeNode(drc3[k]["MenuName"].ToString() + "   ￥" + drc3[k]["SPrice"].ToString(), 1, 2);
                            nd2.Tag = drc3[k]["MenuName"].ToString() + "|" + drc3[k]["MenuID"].ToString() + "|" + drc3[k]["SPrice"].ToString() + "|" + drc3[k]["ClassID"].ToString();
                            nd.Nodes.Add(nd2);
                        }
                    }

                    this.tvMenu.Nodes.Add(nd);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 树节点选中
        /// </summary>
        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (tvMenu.SelectedNode.Nodes.Count > 0)
                {
                    // As in tvTable1, reselecting walks down to a leaf, so clicking a class with
                    // subclasses lands on the first dish of its first subclass.
                    this.tvMenu.SelectedNode = tvMenu.SelectedNode.Nodes[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 操作树节点自动折叠
        /// </summary>
        private void tvMenu_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode nd = new TreeNode();
                // The selected dish's top-level class is found one or two levels up, depending on
                // whether the dish sits under a subclass. Every other top class is collapsed.
                // When a top class itself is selected, the class being expanded stays.
                if (tvMenu.SelectedNode.Parent == null)
                {
                    nd = e.Node;
                }
                else if (tvMenu.SelectedNode.Parent.Parent == null)
                {
                    nd = tvMenu.SelectedNode.Parent;
                }
                else
                {
                    nd = tvMenu.SelectedNode.Parent.Parent;
                }
                for (int i = 0; i < tvMenu.Nodes.Count; i++)
                {
                    if (tvMenu.Nodes[i] != nd)
                        tvMenu.Nodes[i].Collapse();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 数据传输
        /// </summary>
        private void tvMenu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only leaves, the dishes, can be added; class nodes are skipped.
                if (tvMenu.SelectedNode.Nodes.Count > 0)
                {
                    return;
                }

                string[] str = tvMenu.SelectedNode.Tag.ToString().Split('|');
                // A dish already in the list gets its count raised by one instead of a second row,
                // so a row with Counts "2" becomes 3. A new row starts at count 1 with note "0",
                // the first entry of the note list.
                DataRow[] drm = TB_MENU.Select("MenuID='" + str[1] + "'");
                if (drm.Length > 0)
                {
                    drm[0]["Counts"] = Convert.ToInt32(drm[0]["Counts"]) + 1;
                }
                else
                {
                    DataRow drow = TB_MENU.NewRow();
                    drow["Price"] = str[2];
                    drow["MenuName"] = str[0];
                    drow["Counts"] = "1";
                    drow["Remark"] = "0";
                    drow["MenuID"] = str[1];
                    drow["ClassID"] = str[3];
                    TB_MENU.Rows.Add(drow);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 菜单数量单元格设置为数字型
        /// </summary>
        private void gvMenu_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Column index 1 is Counts. The grid reuses one editing text box for its text
                // columns, so the digit-only bit is set for Counts and cleared for every other
                // column. The base style is read from textBox1, not from the editing control. With
                // the designer's MaxInputLength of 2, a typed count has at most two digits.
                if (((DataGridView)sender).CurrentCell.ColumnIndex == 1)
                {
                    SetWindowLong(e.Control.Handle, GWL_STYLE, GetWindowLong(this.textBox1.Handle, GWL_STYLE) | ES_NUMBER);
                }
                else
                {
                    SetWindowLong(e.Control.Handle, GWL_STYLE, GetWindowLong(this.textBox1.Handle, GWL_STYLE) & (~ES_NUMBER));
                }
            }
        }

        /// <summary>
        /// 设定菜单信息
        /// </summary>
        private void gvMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a double-click on the header, which is ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // Columns 1 and 3 are Counts and the note combo, which the user edits. A
                // double-click anywhere else in a row removes that dish.
                if (e.ColumnIndex == 1 || e.ColumnIndex == 3)
                {
                    return;
                }

                // The row is found in TB_MENU by the current row's MenuID. Adds merge duplicates,
                // so each MenuID appears once.
                DataRow[] drm = TB_MENU.Select("MenuID='" + this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString() + "'");
                if (drm.Length == 0)
                {
                    return;
                }
                TB_MENU.Rows.Remove(drm[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 操作按钮
        /// </summary>
        private void btnMenu1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same add logic as tvMenu_MouseDoubleClick, with a guard for no selection.
                if (tvMenu.SelectedNode == null)
                {
                    return;
                }

                if (tvMenu.SelectedNode.Nodes.Count > 0)
                {
                    return;
                }

                string[] str = tvMenu.SelectedNode.Tag.ToString().Split('|');
                DataRow[] drm = TB_MENU.Select("MenuID='" + str[1] + "'");
                if (drm.Length > 0)
                {
                    drm[0]["Counts"] = Convert.ToInt32(drm[0]["Counts"]) + 1;
                }
                else
                {
                    DataRow drow = TB_MENU.NewRow();
                    drow["Price"] = str[2];
                    drow["MenuName"] = str[0];
                    drow["Counts"] = "1";
                    drow["Remark"] = "0";
                    drow["MenuID"] = str[1];
                    drow["ClassID"] = str[3];
                    TB_MENU.Rows.Add(drow);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnMenu2_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the dish in the grid's current row, found by MenuID as in
                // gvMenu_CellMouseDoubleClick.
                if (this.gvMenu.CurrentRow == null)
                {
                    return;
                }

                DataRow[] drm = TB_MENU.Select("MenuID='" + this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString() + "'");
                if (drm.Length == 0)
                {
                    return;
                }
                TB_MENU.Rows.Remove(drm[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter moves focus along a fixed chain: name, phone, date, time, guest count, txtYajin,
        /// note, then the save button.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtTel.Select();
            }
        }

        private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.dates.Select();
            }
        }

        private void dates_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.Times.Select();
            }
        }

        private void Times_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtCounts.Select();
            }
        }

        private void txtCounts_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtYajin.Select();
            }
        }

        private void txtYajin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtRemark.Select();
            }
        }

        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOK.Select();
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string bookingID = "";
                // The time read here dates the new booking ID and stamps InDate; the past-time
                // check below uses the local clock instead.
                DateTime servertime = gf.GetServerTime();
                //验证预定信息
                if (this.txtName.Text.Trim() == "")
                {
                    ShowMessge(1, "请输入客人名称！");
                    return;
                }
                if (this.txtTel.Text.Trim() == "")
                {
                    ShowMessge(1, "请输入联系电话！");
                    return;
                }
                // An empty txtYajin or guest count is saved as "0", while name, phone and at least
                // one chosen table are required.
                if (this.txtYajin.Text.Trim() == "")
                {
                    this.txtYajin.Text = "0";
                }
                if (this.txtCounts.Text.Trim() == "")
                {
                    this.txtCounts.Text = "0";
                }
                if (this.tvTable2.Nodes.Count == 0)
                {
                    ShowMessge(1, "请设定餐台信息！");
                    return;
                }

                // Date and time come from two pickers: dates gives the "yyyy-MM-dd " part and
                // Times the "HH:mm:00" part. Seconds are therefore always zero, so a picked time
                // of 18:30:45 counts as 18:30:00.
                if (Convert.ToDateTime(this.dates.Value.ToString("yyyy-MM-dd ") + this.Times.Value.ToString("HH:mm:00")) < DateTime.Now)
                {
                    ShowMessge(1, "预定时间不能小于当前时间！");
                    return;
                }

                if (id_.Trim() == "")
                {
                    //当前预约
                    SQLiteParameter[] NamPar = new SQLiteParameter[15];
                    // New IDs are eight digits of the server date followed by a four-digit
                    // counter. Every ID with that prefix has the same length, so MAX returns the
                    // highest counter. If it ends in 0041, Substring(8, 4) gives 41 and the new ID
                    // ends in 0042. With no ID for the day, MAX yields DBNull, whose ToString is
                    // empty, so the counter starts at 0001. After 9999 the next counter formats as
                    // 10000.
                    sql = "SELECT MAX(BookingID) FROM TBBookingMain WHERE SUBSTR(BookingID,1,8)='" + servertime.ToString("yyyyMMdd") + "'";
                    bookingID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    if (bookingID == "")
                    {
                        NamPar[0] = new SQLiteParameter("@BookingID", servertime.ToString("yyyyMMdd") + "0001");
                    }
                    else
                    {
                        NamPar[0] = new SQLiteParameter("@BookingID", servertime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(bookingID.Substring(8, 4)) + 1).ToString("0000"));
                    }
                    // The chosen ID is read back from the parameter, so the dish rows and table
                    // updates below share it.
                    bookingID = NamPar[0].Value.ToString();
                    // CheckInFlag, OrderID, EndTime, BookingFlag and Adds take fixed starting
                    // values here; the edit path never changes them.
                    NamPar[1] = new SQLiteParameter("@CheckInFlag", "1");
                    NamPar[2] = new SQLiteParameter("@GuestName", txtName.Text);
                    NamPar[3] = new SQLiteParameter("@GuestCount", txtCounts.Text);
                    NamPar[4] = new SQLiteParameter("@Tel", txtTel.Text);
                    NamPar[5] = new SQLiteParameter("@StrTime", Convert.ToDateTime(this.dates.Value.ToString("yyyy-MM-dd ") + this.Times.Value.ToString("HH:mm:00")));
                    NamPar[6] = new SQLiteParameter("@OrderID", "0");
                    NamPar[7] = new SQLiteParameter("@EndTime", Convert.ToDateTime("1900-01-01").ToString("yyyy-MM-dd HH:mm:ss"));
                    NamPar[8] = new SQLiteParameter("@BookingFlag", "1");
                    NamPar[9] = new SQLiteParameter("@Deposit", txtYajin.Text);
                    string addstr = "";
                    // Table IDs are joined with commas in tvTable2 order, for example "5,12", the
                    // same form GetTableInfo splits. The earlier check guarantees at least one
                    // node, so cutting the last character always removes a trailing comma.
                    for (int i = 0; i < this.tvTable2.Nodes.Count; i++)
                    {
                        addstr += tvTable2.Nodes[i].Text + ",";
                    }
                    addstr = addstr.Substring(0, addstr.Length - 1);

                    NamPar[10] = new SQLiteParameter("@Tables", addstr);
                    NamPar[11] = new SQLiteParameter("@Adds", "");
                    NamPar[12] = new SQLiteParameter("@Remark", txtRemark.Text);
                    NamPar[13] = new SQLiteParameter("@InDate", servertime.ToString("yyyy-MM-dd HH:mm:ss"));
                    NamPar[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                    sql = "INSERT INTO TBBookingMain (BookingID,CheckInFlag,GuestName,GuestCount,Tel,StrTime,OrderID,EndTime,BookingFlag,Deposit,Tables,Adds,Remark,InDate,InUser)VALUES(@BookingID,@CheckInFlag,@GuestName,@GuestCount,@Tel,@StrTime,@OrderID,@EndTime,@BookingFlag,@Deposit,@Tables,@Adds,@Remark,@InDate,@InUser)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, NamPar);

                    //保存菜单信息
                    for (int i = 0; i < this.TB_MENU.Rows.Count; i++)
                    {
                        // One TBBookingList row is written per dish in TB_MENU, all with the new
                        // bookingID and the same InDate.
                        NamPar = new SQLiteParameter[6];

                        NamPar[0] = new SQLiteParameter("@BookingID", bookingID);
                        NamPar[1] = new SQLiteParameter("@MenuID", TB_MENU.Rows[i]["MenuID"].ToString());
                        NamPar[2] = new SQLiteParameter("@Counts", TB_MENU.Rows[i]["Counts"].ToString());
                        NamPar[3] = new SQLiteParameter("@Remark", TB_MENU.Rows[i]["Remark"].ToString());
                        NamPar[4] = new SQLiteParameter("@InDate", servertime.ToString("yyyy-MM-dd HH:mm:ss"));
                        NamPar[5] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                        sql = "INSERT INTO TBBookingList (BookingID,MenuID,Counts,Remark,InDate,InUser)VALUES(@BookingID,@MenuID,@Counts,@Remark,@InDate,@InUser)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, NamPar);
                    }
                    //保存餐台状态
                    for (int i = 0; i < this.tvTable2.Nodes.Count; i++)
                    {
                        // Each chosen table's TableState decides the update. State 1 becomes 3 and
                        // gets this BookingID; any other state is kept and only BookingID is set.
                        // A DBNull state skips the table.
                        sql = "SELECT TableState FROM TBTableList WHERE TableID='" + this.tvTable2.Nodes[i].Text + "'";

                        object OBJ = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                        if (OBJ is DBNull)
                        {
                            continue;
                        }
                        else if (OBJ.ToString() == "1")
                        {
                            sql = "UPDATE TBTableList SET TableState=3,BookingID=@BookingID WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@BookingID", bookingID), new SQLiteParameter("@TableID", tvTable2.Nodes[i].Text) });
                        }
                        else
                        {
                            sql = "UPDATE TBTableList SET BookingID=@BookingID WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@BookingID", bookingID), new SQLiteParameter("@TableID", tvTable2.Nodes[i].Text) });
                        }
                    }

                    ShowMessge(1, "预订成功！");
                    // Setting DialogResult to OK lets the caller see that a booking was saved once
                    // the form closes.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    //修改
                    bookingID = id_;
                    // In the edit path the main row is updated in place, and the fixed fields set
                    // on insert keep their stored values.
                    SQLiteParameter[] NamPar = new SQLiteParameter[10];
                    NamPar[0] = new SQLiteParameter("@BookingID", bookingID);
                    NamPar[1] = new SQLiteParameter("@GuestName", txtName.Text);
                    NamPar[2] = new SQLiteParameter("@GuestCount", txtCounts.Text);
                    NamPar[3] = new SQLiteParameter("@Tel", txtTel.Text);
                    NamPar[4] = new SQLiteParameter("@StrTime", Convert.ToDateTime(this.dates.Value.ToString("yyyy-MM-dd ") + this.Times.Value.ToString("HH:mm:00")));
                    NamPar[5] = new SQLiteParameter("@Deposit", txtYajin.Text);
                    string addstr = "";
                    for (int i = 0; i < this.tvTable2.Nodes.Count; i++)
                    {
                        addstr += tvTable2.Nodes[i].Text + ",";
                    }
                    addstr = addstr.Substring(0, addstr.Length - 1);

                    NamPar[6] = new SQLiteParameter("@Tables", addstr);
                    NamPar[7] = new SQLiteParameter("@Remark", txtRemark.Text);
                    NamPar[8] = new SQLiteParameter("@InDate", servertime.ToString("yyyy-MM-dd HH:mm:ss"));
                    NamPar[9] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                    sql = "UPDATE TBBookingMain SET GuestName=@GuestName,GuestCount=@GuestCount,Tel=@Tel,StrTime=@StrTime,Deposit=@Deposit,Tables=@Tables,Remark=@Remark,InDate=@InDate,InUser=@InUser WHERE BookingID=@BookingID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, NamPar);

                    //菜单
                    sql = "DELETE FROM TBBookingList WHERE BookingID=@BookingID";
                    // The dish list is replaced as a whole: all rows for this booking are deleted,
                    // then every row now in TB_MENU is inserted again.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@BookingID", bookingID) });
                    for (int i = 0; i < this.TB_MENU.Rows.Count; i++)
                    {
                        NamPar = new SQLiteParameter[6];
                        NamPar[0] = new SQLiteParameter("BookingID", bookingID);
                        NamPar[1] = new SQLiteParameter("MenuID", TB_MENU.Rows[i]["MenuID"].ToString());
                        NamPar[2] = new SQLiteParameter("Counts", TB_MENU.Rows[i]["Counts"].ToString());
                        NamPar[3] = new SQLiteParameter("Remark", TB_MENU.Rows[i]["Remark"].ToString());
                        NamPar[4] = new SQLiteParameter("InDate", servertime);
                        NamPar[5] = new SQLiteParameter("InUser", ParamInfo.USER_ID);
                        sql = "INSERT INTO TBBookingList (BookingID,MenuID,Counts,Remark,InDate,InUser)VALUES(@BookingID,@MenuID,@Counts,@Remark,@InDate,@InUser)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, NamPar);
                    }
                    //体台
                    //有改变的台位 修改餐台状态
                    for (int i = 0; i < arrTable.Count; i++)
                    {
                        // First, every table this booking held when the form opened, taken from
                        // arrTable, is released. State 3 goes back to 1 and BookingID is cleared;
                        // a table in any other state only loses its BookingID.
                        sql = "SELECT TableState FROM TBTableList WHERE TableID='" + arrTable[i].ToString() + "'";
                        object OBJ = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                        if (OBJ is DBNull)
                        {
                            continue;
                        }
                        else if (OBJ.ToString() == "3")
                        {
                            sql = "UPDATE TBTableList SET TableState=1,BookingID='' WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", arrTable[i].ToString()) });
                        }
                        else
                        {
                            sql = "UPDATE TBTableList SET BookingID='' WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", arrTable[i].ToString()) });
                        }
                    }
                    // Then the tables now in tvTable2 are claimed as on insert. Release runs first
                    // so a table kept in both lists ends up booked. For example, with "5,7" before
                    // and "7,9" now, 5 and 7 are released, then 7 and 9 are claimed, and 7 ends
                    // with this booking's ID again.
                    for (int i = 0; i < this.tvTable2.Nodes.Count; i++)
                    {
                        sql = "SELECT TableState FROM TBTableList WHERE TableID='" + this.tvTable2.Nodes[i].Text + "'";

                        object OBJ = SqlHelper.ExecuteScalar(CommandType.Text, sql);
                        if (OBJ is DBNull)
                        {
                            continue;
                        }
                        else if (OBJ.ToString() == "1")
                        {
                            sql = "UPDATE TBTableList SET TableState=3,BookingID=@BookingID WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@BookingID", bookingID), new SQLiteParameter("@TableID", tvTable2.Nodes[i].Text) });
                        }
                        else
                        {
                            sql = "UPDATE TBTableList SET BookingID=@BookingID WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@BookingID", bookingID), new SQLiteParameter("@TableID", tvTable2.Nodes[i].Text) });
                        }
                    }
                    ShowMessge(1, "预订成功！");
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
