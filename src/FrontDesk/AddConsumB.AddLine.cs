/*
 * Adds one dish line to the pending order table (dtConsum) and recalculates the plain and
 * discounted totals. The dish comes from the selected row of gvList when the first tab is active,
 * or else from the pipe-separated Tag of the selected tree node. After the row is added, every
 * line is summed into txtPrice, and the savings from the default discount type are subtracted into
 * txtPriceY. The event handlers swap button hover images, show or hide the quantity panel that
 * decides which quantity box AddConsum reads, and rebuild the context menu according to SHOW_FLAG
 * and cMenuFlag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.FrontDesk;
using Microsoft.Reporting.WinForms;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : BaseForm
    {
        /// <summary>
        /// Holds the SQL text of the discount queries built in AddConsum; it is reassigned before
        /// every use.
        /// </summary>
        private string sql = "";
        #region 销售处理
        /// <summary>
        /// 增加销售菜品
        /// </summary>
        private void AddConsum()
        {
            try
            {
                // SHOW_FLAG 1 means the pending table must be recreated and rebound before
                // anything is added; clearing it makes later calls append to the same table.
                if (SHOW_FLAG == 1) { CreateConsumTable(); gvConsum.DataSource = dtConsum; SHOW_FLAG = 0; }
                DataRow dr;
                string[] strs,strs1;
                // Tab 0 reads the first selected grid row; any other tab reads the selected tree
                // node, so a selection is required on the active source.
                if (tabMenu.SelectedIndex == 0)
                {
                    // An IsGuqing0 value of "1" blocks the sale outright, before any row is
                    // created.
                    if (gvList.SelectedRows[0].Cells["IsGuqing0"].Value.ToString()=="1")
                    {
                        ShowMessge(1, "因此产品已沽清，暂停销售！");
                        return; 
                    }
                    // When stock is tracked (IsStock0 "1") and stock is zero or less, the user may
                    // still choose to sell; answering No returns with dtConsum unchanged.
                    if (gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString() == "1" && Convert.ToDecimal(gvList.SelectedRows[0].Cells["Stock0"].Value.ToString()) <= 0)
                    {
                        if (ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
                        {
                            return;
                        }
                    }
                    dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = gvList.SelectedRows[0].Cells["MenuID0"].Value.ToString();
                    dr["MenuName"] = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    dr["SPrice"] = gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString();
                    // The quantity comes from txtNumP when the pop-up panel is open (a tree
                    // double-click opens it) and from txtNum otherwise.
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    // Line total is unit price times count; for example, SPrice 12.5 with Counts 2
                    // gives 25. Non-numeric count text throws here, before Rows.Add, so the table
                    // is not changed.
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"]));
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = gvList.SelectedRows[0].Cells["UnitName0"].Value.ToString();
                    dr["ClassName"] = gvList.SelectedRows[0].Cells["ClassName0"].Value.ToString();
                    // The entry time is taken from the server clock via gf, not the local clock.
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = gvList.SelectedRows[0].Cells["UnitID0"].Value.ToString();
                    dr["ClassID"] = gvList.SelectedRows[0].Cells["ClassID0"].Value.ToString();
                    dr["CPrice"] = gvList.SelectedRows[0].Cells["CPrice0"].Value.ToString();
                    dr["MPrice"] = gvList.SelectedRows[0].Cells["MPrice0"].Value.ToString();
                    dr["Rate"] = gvList.SelectedRows[0].Cells["Rate0"].Value.ToString();
                    // A PlaceID holding several comma-separated entries is replaced by
                    // ParamInfo.PLACE_ID; for example, "3,5" becomes PLACE_ID, while "3" is kept
                    // as is.
                    strs = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString().Split(',');
                    if (strs.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        dr["PlaceID"] = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString();
                    }
                    // New lines get InFlag "1", OrderNo "0" and empty Memos and TargetID, with
                    // BuyFlag 1 named 点单.
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString();
                    // The combo flag IsCompo0 is stored in MenuType.
                    dr["MenuType"] = gvList.SelectedRows[0].Cells["IsCompo0"].Value.ToString();
                    dtConsum.Rows.Add(dr);
                }
                else
                {
                    // The Tag fields are positional: 0 MenuID, 1 name, 2 unit name, 3 price, 4
                    // stock, 5 sold-out flag, 6 stock flag, 7 CPrice, 8 MPrice, 9 Rate, 10
                    // PlaceID, 11 ClassID, 12 class name, 13 UnitID, 14 combo flag; a Tag with
                    // fewer than 15 fields throws when a missing index is read.
                    strs = tvClass.SelectedNode.Tag.ToString().Split('|');
                    if (strs[5] == "1") 
                    {
                        ShowMessge(1, "因此产品已沽清，暂停销售！");
                        return; 
                    }               
                    if (strs[6] == "1" && Convert.ToDecimal(strs[4]) <= 0) 
                    {
                        if (ShowMessge(1, "库存不足，是否要进行销售？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
                        {
                            return; 
                        }                              
                    }

                    dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = strs[0];
                    dr["MenuName"] = strs[1];
                    dr["SPrice"] = strs[3];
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
                    dr["UnitName"] = strs[2];
                    dr["ClassName"] = strs[12];
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = strs[13];
                    dr["ClassID"] = strs[11];
                    dr["CPrice"] = strs[7];
                    dr["MPrice"] = strs[8];
                    dr["Rate"] = strs[9];
                    // Same rule as the grid path: a comma list in field 10 falls back to
                    // ParamInfo.PLACE_ID.
                    strs1 = strs[10].Split(',');
                    if (strs1.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        dr["PlaceID"] = strs[10];
                    }
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = strs[6];
                    dr["MenuType"] = strs[14];
                    dtConsum.Rows.Add(dr);
                }
                // The total is recomputed over every row, not just the new one; for example, lines
                // of 25 and 8 give 33, shown as "33.0".
                decimal lDec = 0;
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    lDec += Convert.ToDecimal(dtConsum.Rows[i]["Price"].ToString());
                }
                txtPrice.Text = lDec.ToString("0.0");

                //计算优惠的菜品金额

                DataTable dtDiscountType,dt1;
                DataRow[] rowTmp;
                // Only the first row of the active default discount type (UseYn=0, IsDefault='1')
                // is used.
                sql = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                dtDiscountType = SqlHelper.ExecuteTables(CommandType.Text, sql);
                decimal dec1 = 0;
                // With no default type, dec1 stays 0 and both totals show the same value.
                if (dtDiscountType.Rows.Count > 0)
                {
                    // DiscountFlag "0" always applies, "1" applies on weekdays flagged in the type
                    // row, and any other value applies within a StrDate to EndDate range.
                    if (dtDiscountType.Rows[0]["DiscountFlag"].ToString() == "0")
                    {
                        sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + Convert.ToInt64(dtDiscountType.Rows[0]["DiscountID"]).ToString();
                        dt1 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                        for (int i=0;i<dt1.Rows.Count;i++)
                        {
                            // Lines with BuyFlag 3 are excluded. Each range row selects the lines
                            // of its ClassID and saves Price × (1 − DiscountValue); for example,
                            // Price 25 with DiscountValue 0.8 saves 5.
                            rowTmp = dtConsum.Select("BuyFlag<>3 AND ClassID="+dt1.Rows[i]["ClassID"].ToString());
                            for (int j = 0; j < rowTmp.Length;j++)
                            {
                                dec1 += Convert.ToDecimal(rowTmp[j]["Price"]) * (1-Convert.ToDecimal(dt1.Rows[i]["DiscountValue"]));
                            }
                        }
                    }
                    else if (dtDiscountType.Rows[0]["DiscountFlag"].ToString() == "1")//周一到周日
                    {
                        // The column name is the English DayOfWeek enum name, from "Sunday" to
                        // "Saturday", so the type table must have columns with those names.
                        if (dtDiscountType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                        {
                            sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + Convert.ToInt64(dtDiscountType.Rows[0]["DiscountID"]).ToString();
                            dt1 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                rowTmp = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dt1.Rows[i]["ClassID"].ToString());
                                for (int j = 0; j < rowTmp.Length; j++)
                                {
                                    dec1 += Convert.ToDecimal(rowTmp[j]["Price"]) *(1- Convert.ToDecimal(dt1.Rows[i]["DiscountValue"]));
                                }
                            }
                        }
                    }
                    else //节日活动
                    {
                        // Both bounds and the current month are compared as integers in yyMM form,
                        // two-digit year then month, so the stored bounds must use the same form.
                        if (Convert.ToInt32(dtDiscountType.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(dtDiscountType.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                        {
                            sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + Convert.ToInt64(dtDiscountType.Rows[0]["DiscountID"]).ToString();
                            dt1 = SqlHelper.ExecuteTables(CommandType.Text, sql);
                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                rowTmp = dtConsum.Select("BuyFlag<>3 AND ClassID=" + dt1.Rows[i]["ClassID"].ToString());
                                for (int j = 0; j < rowTmp.Length; j++)
                                {
                                    dec1 += Convert.ToDecimal(rowTmp[j]["Price"]) *(1- Convert.ToDecimal(dt1.Rows[i]["DiscountValue"]));
                                }
                            }
                        }
                    }
                }

                // The discounted total is the sum minus the savings; for example, 33 − 5 gives 28,
                // shown as "28.0".
                lDec = lDec - dec1;
                txtPriceY.Text = lDec.ToString("0.0");
            }
            catch (Exception ex)
            {
                // The exception is passed on to the caller; the row added earlier in this call
                // stays in dtConsum.
                throw ex;
            }
        }

        #endregion

        #region 事件处理区

        /// <summary>
        /// Hover styling: MouseMove shows btnMin2 and MouseLeave restores btnMin1; btnAdd,
        /// btnCancel and btnDeposit follow the same pattern.
        /// </summary>
        private void btnMemo_MouseLeave(object sender, EventArgs e)
        {
            btnMemo.BackgroundImage = Properties.Resources.btnMin1;
        }

        private void btnMemo_MouseMove(object sender, MouseEventArgs e)
        {
            btnMemo.BackgroundImage = Properties.Resources.btnMin2;
        }
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = Properties.Resources.btnMin1;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = Properties.Resources.btnMin2;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.btnMin1;
        }

        private void btnCancel_MouseMove(object sender, MouseEventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.btnMin2;
        }

        private void btnDeposit_MouseLeave(object sender, EventArgs e)
        {
            btnDeposit.BackgroundImage = Properties.Resources.btnMin1;
        }

        private void btnDeposit_MouseMove(object sender, MouseEventArgs e)
        {
            btnDeposit.BackgroundImage = Properties.Resources.btnMin2;
        }

        /// <summary>
        /// Clicking the form background closes the quantity panel, so the next add reads txtNum.
        /// </summary>
        private void AddConsumB_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
        }

        private void lbTable_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        /// <summary>
        /// Entering groupBox1 hides txtID.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
            txtID.Visible = false;
        }

        /// <summary>
        /// Cancel closes the panel and puts focus back in txtID with its text selected, so typing
        /// replaces it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        /// <summary>
        /// Only a leaf node with a non-blank Tag opens the panel, preset to quantity 1; btnAdd.Tag
        /// "1" marks the panel as being in add mode.
        /// </summary>
        private void tvClass_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (tvClass.SelectedNode == null) return;
            if (tvClass.SelectedNode.Nodes.Count > 0 || tvClass.SelectedNode.Tag.ToString().Trim() == "") return;
            txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        /// <summary>
        /// Selecting a node with children moves the selection to its first child, which raises
        /// AfterSelect again until a leaf is reached. A leaf with a Tag closes the panel, shows the
        /// name from field 1 and focuses txtNum.
        /// </summary>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvClass.SelectedNode.Nodes.Count > 0)
                tvClass.SelectedNode = tvClass.SelectedNode.Nodes[0];
            else if (tvClass.SelectedNode.Tag.ToString().Trim() != "")
            {
                pnlNum.Visible = false;
                txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
                txtNum.Focus();
                txtNum.Select(0, txtNum.Text.Length);
            }
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The menu is rebuilt on every opening. It is cancelled when cMenuFlag is 0 or no line is
        /// current; each item's Tag holds its action code.
        /// </summary>
        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cMenu.Items.Clear();
            if (cMenuFlag == 0) { e.Cancel = true; return; }
            if (gvConsum.CurrentRow == null) { e.Cancel = true; return; }
            ToolStripMenuItem tItem;
            // SHOW_FLAG 0 offers delete, gift and takeaway. Otherwise, only a line with BuyFlag
            // "1" gets the single customer-return item; any other line cancels the menu.
            if (SHOW_FLAG == 0)
            {
                tItem = new ToolStripMenuItem("删除菜品"); tItem.Tag = "1"; cMenu.Items.Add(tItem);
                tItem = new ToolStripMenuItem("赠送菜品"); tItem.Tag = "2"; cMenu.Items.Add(tItem);
                tItem = new ToolStripMenuItem("外卖菜品"); tItem.Tag = "3"; cMenu.Items.Add(tItem);
           }
            else
            {
                if (gvConsum.CurrentRow.Cells["BuyFlag"].Value.ToString() != "1") { e.Cancel = true; return; }
                tItem = new ToolStripMenuItem("顾客退菜"); tItem.Tag = "1"; cMenu.Items.Add(tItem);
            }
        }

		#endregion

    }
}
