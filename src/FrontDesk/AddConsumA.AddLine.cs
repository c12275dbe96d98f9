/*
 * Lets the operator pick a dish from a grid (tab 0) or a class tree (other tabs), enter a
 * quantity, and append an ordered line to the in-memory dtConsum table shown in gvConsum. The
 * quantity comes from the inline txtNum box (Enter key or OK button) or from the pnlNum popup
 * (double-click, then btnAdd). AddConsum reads whichever box matches pnlNum.Visible at the moment
 * it runs, so each caller sets that visibility first. The same popup, when btnAdd.Tag is "3", adds
 * a deposit to TBTableList instead. The remaining handlers swap button images, close the popup,
 * return focus to txtID and build the gvConsum context menu from SHOW_FLAG and cMenuFlag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumA : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// SQL text buffer that btnAdd_Click overwrites before each ExecuteNonQuery call.
        /// </summary>
        private string strSql = "";
        //---------------------------------------------------------------
        // 根据鼠标选中的记录增加点菜信息或修改数量

        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens the quantity popup in add mode. Tag "1" routes btnAdd_Click to AddConsum, and
            // the default quantity is 1. The popup stays visible until after AddConsum returns, so
            // AddConsum takes the count from txtNumP rather than txtNum.
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";

            //框中置灰于焦点
            txtNumP.Focus();
            // Selecting all the text lets the operator overwrite the default 1 simply by typing.
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        //---------------------------------------------------------------
        // 数量文本框回车事件

        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            // Hiding the popup first makes any later AddConsum call in this handler read the
            // quantity from txtNum, because AddConsum picks its source by pnlNum.Visible.
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                // Key values follow the Windows key codes: 38 is Up, 40 is Down and 13 is Enter.
                // Up sends focus back to the code box txtID, and setting Handled stops the text
                // box from also processing the key.
                if (e.KeyValue == 38)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {
                    // Down moves the grid selection one row further and shows the new row's
                    // MenuName0 in txtMenu. On the last row nothing moves: with 5 rows and row 4
                    // selected, 5 > 5 fails.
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
                    // Enter runs the same checks as CheckAddConsum for the grid tab: a non-empty
                    // grid, a current row and a quantity above zero. Non-numeric text makes
                    // Convert.ToDecimal throw a FormatException out of this handler.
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
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }
            else
            {
                // In the tree tab, Up also returns focus to txtID, while Down is only swallowed
                // because there is no grid row to advance.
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
                    // A dish node keeps its data in Tag as a '|'-separated string. An empty Tag
                    // means the node is not a dish, so nothing is added.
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

        //---------------------------------------------------------------
        // 菜品数量增加确认按钮

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Tag selects what the popup confirms. "1" adds the dish with the txtNumP quantity,
            // "3" adds txtNumP as a deposit, and any other Tag only closes the popup.
            if (btnAdd.Tag.ToString() == "1")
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
                // pnlNum is still visible here, so AddConsum reads Counts from txtNumP.
                AddConsum(); 
            }
            else if (btnAdd.Tag.ToString() == "3")
            {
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
                // When gvMain has rows, the amount is simply added to the table's running Deposit.
                // InvariantCulture keeps the decimal point as '.' in the SQL text whatever the UI
                // culture, and doubling single quotes keeps the table ID inside its string
                // literal.
                if (gvMain.Rows.Count > 0)
                {
                    strSql = "UPDATE TBTableList SET Deposit=Deposit+" + Convert.ToDecimal(txtNumP.Text).ToString(CultureInfo.InvariantCulture) + " WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql);
                }
                else
                {
                    // When gvMain has no rows, the same update also sets TableState to 2, zeroes
                    // Amount and stamps CheckInTime with the local clock before adding the
                    // deposit.
                    strSql = "UPDATE TBTableList SET TableState=2,Amount=0,CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Deposit=Deposit+" + Convert.ToDecimal(txtNumP.Text).ToString(CultureInfo.InvariantCulture) + " WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql);
                }
                // Mirrors the database change in the on-screen total, formatted to one decimal:
                // "100.0" plus 50 gives "150.0".
                txtYajin.Text = Convert.ToDecimal(Convert.ToDecimal(txtYajin.Text) + Convert.ToDecimal(txtNumP.Text)).ToString("0.0");
                ShowMessge(1, "押金抵押成功！");
            }
            // Reached after a successful add or deposit, or for an unknown Tag. It closes the
            // popup and puts focus back on txtID with its text selected.
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);

        }

        /// <summary>
        /// Exceptions from validation or AddConsum are shown to the user instead of escaping the
        /// click handler. An example is a FormatException for a non-numeric quantity.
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
                return;
            }
        }

        //---------------------------------------------------------------

        private void CheckAddConsum()
        {
            // Validation for the OK button. It matches the Enter-key path in txtNum_KeyDown but
            // does not move focus after a successful add. The popup is hidden first so AddConsum
            // takes the quantity from txtNum, and any exception is rethrown to btnOK_Click.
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

        //---------------------------------------------------------------

        private void AddConsum()
        {
            // Appends one ordered line to dtConsum for the dish currently chosen. Callers check
            // beforehand that a dish and a positive quantity exist. SHOW_FLAG 1 marks gvConsum as
            // not yet showing dtConsum, so the table is recreated and bound once before the line
            // is added, and the flag then drops to 0.
            try
            {
                //如果显示标记为未显示记录，则创建表，并重新绑定记录集
                if (SHOW_FLAG == 1)
                {
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                    SHOW_FLAG = 0;
                }
                // The grid tab reads the dish from gvList.SelectedRows[0]. A "1" in IsGuqing0
                // blocks the sale outright. For stock-tracked dishes (IsStock0 "1"), a Stock0 at
                // or below zero only asks for confirmation, and answering No abandons the add.
                DataRow dr;
                //添加点菜信息记录
                if (tabMenu.SelectedIndex == 0)
                {
                    // 菜品是否沽清判断
                    if (gvList.SelectedRows[0].Cells["IsGuqing0"].Value.ToString() == "1")
                    {
                        ShowMessge(1, "因此产品已沽清，暂停销售！");
                        return;
                    }
                    // 库存不足判断
                    if (gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString() == "1")
                    {
                        decimal dr1 = Convert.ToDecimal(gvList.SelectedRows[0].Cells["Stock0"].Value.ToString());
                        if (dr1 <= 0)
                        {
                            if (ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return;
                        }
                    }
                    // Fills the new line's columns: state text, purchase flag 1 with its label,
                    // server time and current user. Prices, rate, unit and class are copied from
                    // the grid row.
                    dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = gvList.SelectedRows[0].Cells["MenuID0"].Value.ToString();
                    dr["MenuName"] = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    dr["SPrice"] = gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString();
                    // The quantity source follows pnlNum.Visible. The popup path through
                    // btnAdd_Click still has the popup shown and uses txtNumP; the Enter and OK
                    // paths have hidden it and use txtNum.
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    // The line total is unit price times quantity: SPrice 12.5 and Counts 2 give
                    // Price 25.0. A non-numeric Counts throws here, after the row is created but
                    // before it is added.
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"]));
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
                    // PlaceID0 may list several places separated by commas. More than one entry,
                    // such as "3,5", is replaced by ParamInfo.PLACE_ID, while a single entry such
                    // as "3" is kept as is.
                    string[] strArrPlaceID = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString().Split(',');
                    if (strArrPlaceID.Length > 1)
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    else
                        dr["PlaceID"] = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString();
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString();
                    // MenuType takes the IsCompo0 value. In InsertNewMenu's per-place loop, only
                    // lines whose MenuType is "False" are inserted.
                    dr["MenuType"] = gvList.SelectedRows[0].Cells["IsCompo0"].Value.ToString();
                    dtConsum.Rows.Add(dr);
                }
                else
                {
                    // The tree tab decodes the same values from the node Tag split on '|'. Index 0
                    // is MenuID, 1 the name, 2 the unit name, 3 the price and 4 the stock; 5 and 6
                    // are the same flags as IsGuqing0 and IsStock0; 7 to 9 are CPrice, MPrice and
                    // Rate; 10 is PlaceID, 11 ClassID, 12 the class name, 13 UnitID and 14
                    // MenuType. A Tag with fewer than 15 fields throws IndexOutOfRangeException.
                    string[] strArr = tvClass.SelectedNode.Tag.ToString().Split('|');
                    // 菜品是否沽清判断
                    if (strArr[5] == "1")
                    {
                        ShowMessge(1, "因此产品已沽清，暂停销售！");
                        return;
                    }
                    // 库存不足判断
                    if (strArr[6] == "1")
                    {
                        decimal dr1 = Convert.ToDecimal(strArr[4]);
                        if (dr1 <= 0)
                        {
                            if (ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return;
                        }
                    }
                    dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = strArr[0];
                    dr["MenuName"] = strArr[1];
                    dr["SPrice"] = strArr[3];
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"]));
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = strArr[2];
                    dr["ClassName"] = strArr[12];
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = strArr[13];
                    dr["ClassID"] = strArr[11];
                    dr["CPrice"] = strArr[7];
                    dr["MPrice"] = strArr[8];
                    dr["Rate"] = strArr[9];
                    // Applies the same multi-place rule as the grid branch to field 10.
                    string[] strArrPlaceID = strArr[10].Split(',');
                    if (strArrPlaceID.Length > 1)
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    else
                        dr["PlaceID"] = strArr[10];
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = strArr[6];
                    dr["MenuType"] = strArr[14];
                    dtConsum.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //---------------------------------------------------------------

        private void btnMemo_MouseLeave(object sender, EventArgs e)
        {
            // Hover images for these buttons: MouseLeave restores btnMin1 and MouseMove shows
            // btnMin2, the same pair for each button.
            btnMemo.BackgroundImage = Properties.Resources.btnMin1;
        }

        //---------------------------------------------------------------

        private void btnMemo_MouseMove(object sender, MouseEventArgs e)
        {
            btnMemo.BackgroundImage = Properties.Resources.btnMin2;
        }

        //---------------------------------------------------------------

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = Properties.Resources.btnMin1;
        }

        //---------------------------------------------------------------

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = Properties.Resources.btnMin2;
        }

        //---------------------------------------------------------------

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.btnMin1;
        }

        //---------------------------------------------------------------

        private void btnCancel_MouseMove(object sender, MouseEventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.btnMin2;
        }

        //---------------------------------------------------------------

        private void btnDeposit_MouseLeave(object sender, EventArgs e)
        {
            btnDeposit.BackgroundImage = Properties.Resources.btnMin1;
        }

        //---------------------------------------------------------------

        private void btnDeposit_MouseMove(object sender, MouseEventArgs e)
        {
            btnDeposit.BackgroundImage = Properties.Resources.btnMin2;
        }

        //---------------------------------------------------------------
        // 菜品增加窗口鼠标单击事件

        private void AddConsumA_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking anywhere on the form closes the quantity popup without adding anything.
            pnlNum.Visible = false;
        }

        //---------------------------------------------------------------

        private void lbTable_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        //---------------------------------------------------------------

        private void groupBox1_Enter(object sender, EventArgs e)
        {
            txtID.Visible = false;
        }

        //---------------------------------------------------------------
        // 菜品数量取消按钮事件

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the popup without adding and returns focus to the code box, with its
            // text selected for retyping.
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        //---------------------------------------------------------------
        // 双击tv事件

        private void tvClass_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only leaf nodes with a non-empty Tag open the popup; parent nodes and blank tags are
            // ignored. Field 1 of the '|'-separated Tag is the dish name shown in txtMenu.
            if (tvClass.SelectedNode == null)
            {
                return;
            }
            if (tvClass.SelectedNode.Nodes.Count>0 || tvClass.SelectedNode.Tag.ToString().Trim() == "")
            { return; }
            
            txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
            // Uses the same add-mode setup as gvList_CellMouseDoubleClick, so btnAdd_Click adds
            // the dish with the popup quantity.
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        //---------------------------------------------------------------
        // 选择tv事件

        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a parent node moves the selection to its first child. That raises
            // AfterSelect again, so the selection walks down to the first leaf, for example class,
            // then subclass, then first dish.
            if (tvClass.SelectedNode.Nodes.Count>0)
            {
                tvClass.SelectedNode = tvClass.SelectedNode.Nodes[0];
                return;
            }
            if (tvClass.SelectedNode.Tag.ToString().Trim() == "")
            {
                return;
            }
            // On a dish leaf, the popup closes and the name is shown. Focus then moves to txtNum
            // so the quantity can be typed and confirmed with Enter.
            pnlNum.Visible = false;

            txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
            txtNum.Focus();
            txtNum.Select(0, txtNum.Text.Length);
        }
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        { 
        }

        //---------------------------------------------------------------
        //菜单的Opening事件，判断点菜菜品的状态，生成菜单内容

        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Menu items are rebuilt on every opening. When cMenuFlag is 0 or no consumption row
            // is current, the opening is cancelled so an empty menu never shows.
            cMenu.Items.Clear();
            if (cMenuFlag == 0)
            {
                e.Cancel = true;
                return;
            }
            //判断点菜情况
            if (gvConsum.CurrentRow == null)
            {
                e.Cancel = true;
            }
            else
            {
                ToolStripMenuItem main;
                // With SHOW_FLAG 0, where gvConsum is bound to the working dtConsum, three actions
                // are offered with Tags 1 to 3. Otherwise only rows whose BuyFlag is "1" get a
                // single action tagged 1, and other rows get no menu.
                if (SHOW_FLAG == 0)
                {
                    main = new ToolStripMenuItem("删除菜品");
                    main.Tag = "1";
                    cMenu.Items.Add(main);
                    main = new ToolStripMenuItem("赠送菜品");
                    main.Tag = "2";
                    cMenu.Items.Add(main);
                    main = new ToolStripMenuItem("外卖菜品");
                    main.Tag = "3";
                    cMenu.Items.Add(main);
                }
                else
                {
                    if (gvConsum.CurrentRow.Cells["BuyFlag"].Value.ToString() != "1")
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        main = new ToolStripMenuItem("顾客退菜");
                        main.Tag = "1";
                        cMenu.Items.Add(main);
                    }
                }
            }
        }
    }
}
