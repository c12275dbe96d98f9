/*
 * Lets staff list, add, change and delete rows of the TBGetPoint table: goods with a Chinese name,
 * a foreign name, a point deduction and a maximum quantity. The Load event and every successful
 * write go through GetPointGoods, which rebinds the grid to the whole table, selects a row and
 * copies that row into the four input boxes; clicking a grid cell copies the current row the same
 * way. The selected row's GoodsID is kept as a string in btnNew.Tag. Edit and Delete read it from
 * there, and an empty Tag means no row is loaded. Pressing Enter moves focus from box to box and
 * then to the New button.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.Menbers
{
    public partial class GetPointS : BaseForm
    {
        /// <summary>
        /// Shared by all handlers, each of which overwrites it just before running its statement.
        /// </summary>
        private string sql = "";
        public GetPointS()
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the controls passed to GetLanguage already
            // exist.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
        }

        #region ==========   窗体初始化时加载物品兑分设置信息   ==========

        /// <summary>
        /// 窗体初始化时加载物品兑分设置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetPointS_Load(object sender, EventArgs e)
        {
            // Any failure while loading, including one rethrown by GetPointGoods, is shown in an
            // error box instead of leaving the form unhandled.
            try
            {
                GetPointGoods(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region ==========   加载物品兑分设置信息   ==========

        /// <summary>
        /// 加载物品兑分设置信息
        /// </summary>
        private void GetPointGoods(int rowIdx)
        {
            // rowIdx must be below the reloaded row count whenever the table has rows, or the Rows
            // indexer throws; the catch below passes that on to the caller's handler.
            try
            {
                sql = @"SELECT * FROM TBGetPoint";
                // The DataSource is replaced on every call, so the grid always shows the full
                // table as it is after the latest write.
                gvPoint.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);

                if (gvPoint.Rows.Count > 0)
                {
                    gvPoint.Rows[rowIdx].Selected = true;
                    // If the grid still reports no current row after the selection, the form falls
                    // back to the same cleared state used for an empty table.
                    if (gvPoint.CurrentRow == null)
                    {
                        btnDel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnNew.Tag = "";
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtPoint.Text = "0";
                        txtNum.Text = "0";
                        txtName0.Focus();
                        return;
                    }
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                    // Values are read from SelectedRows[0], the row just selected above, not from
                    // CurrentRow, which the click handler uses.
                    btnNew.Tag = gvPoint.SelectedRows[0].Cells["GoodsID"].Value.ToString();
                    txtName0.Text = gvPoint.SelectedRows[0].Cells["GoodsName0"].Value.ToString();
                    txtName1.Text = gvPoint.SelectedRows[0].Cells["GoodsName1"].Value.ToString();
                    txtPoint.Text = gvPoint.SelectedRows[0].Cells["MinusPoint"].Value.ToString();
                    txtNum.Text = gvPoint.SelectedRows[0].Cells["MaxNum"].Value.ToString();
                    txtName0.Focus();
                }
                else
                {
                    // For an empty table the Tag is emptied, so the Tag checks in Edit and Delete
                    // reject the action even though those buttons are also disabled here.
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                    btnNew.Tag = "";
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtPoint.Text = "0";
                    txtNum.Text = "0";
                    txtName0.Focus();
                }
            }
            catch
            {
                // Rethrows unchanged, so each caller's catch shows the message.
                throw;
            }
        }

        #endregion

        #region ==========   显示当前选中的兑分物品信息   ==========

        /// <summary>
        /// 显示当前选中的兑分物品信息
        /// </summary>
        private void gvPoint_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvPoint.CurrentRow == null)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                    btnNew.Tag = "";
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtPoint.Text = "0";
                    txtNum.Text = "0";
                    txtName0.Focus();
                    return;
                }
                btnDel.Enabled = true;
                btnEdit.Enabled = true;
                btnNew.Tag = gvPoint.CurrentRow.Cells["GoodsID"].Value.ToString();
                txtName0.Text = gvPoint.CurrentRow.Cells["GoodsName0"].Value.ToString();
                txtName1.Text = gvPoint.CurrentRow.Cells["GoodsName1"].Value.ToString();
                txtPoint.Text = gvPoint.CurrentRow.Cells["MinusPoint"].Value.ToString();
                txtNum.Text = gvPoint.CurrentRow.Cells["MaxNum"].Value.ToString();
                txtName0.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region ==========   新建会员兑分物品设置信息   ==========

        /// <summary>
        /// 新建会员兑分物品设置信息
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the Chinese name is required; a blank foreign name copies it, and blank
                // point and quantity boxes become "0".
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入物品中文名称！");
                    txtName0.Focus();
                    return;
                }

                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                if (txtPoint.Text.Trim() == "")
                {
                    txtPoint.Text = "0";
                }

                if (txtNum.Text.Trim() == "")
                {
                    txtNum.Text = "0";
                }

                // Point and quantity are bound as the boxes' text, not converted to numbers.
                SQLiteParameter[] parm = new SQLiteParameter[] {
                new SQLiteParameter("@GoodsName0",txtName0.Text),
                new SQLiteParameter("@GoodsName1",txtName1.Text),
                new SQLiteParameter("@MinusPoint",txtPoint.Text),
                new SQLiteParameter("@MaxNum",txtNum.Text)
                };

                sql = @"INSERT INTO TBGetPoint (GoodsName0,GoodsName1,MinusPoint,MaxNum)VALUES(@GoodsName0,@GoodsName1,@MinusPoint,@MaxNum)";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);

                ShowMessge(6, "兑分物品信息新建成功！");
                // The count is taken before the reload, so it indexes the new last row: with 3
                // rows before the insert, the grid reloads with 4 and index 3 is selected.
                GetPointGoods(gvPoint.Rows.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region==========   修改会员兑分物品设置信息   ==========

        /// <summary>
        /// 修改会员兑分物品设置信息
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Saved before the reload so the row at the same position is reselected
                // afterwards.
                int rowIdx = gvPoint.CurrentRow.Index;
                if (btnNew.Tag.ToString().Trim() == "")
                {
                    ShowMessge(4, "请选择要进行修改的物品信息！");
                    return;
                }

                if(txtName0.Text.Trim()=="")
                {
                    ShowMessge(5, "请输入物品中文名称！");
                    txtName0.Focus();
                    return;
                }

                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
               
                if(txtPoint.Text.Trim()=="")
                {
                    txtPoint.Text = "0";
                }

                if (txtNum.Text.Trim() == "")
                {
                    txtNum.Text = "0";
                }

                SQLiteParameter[] parm = new SQLiteParameter[] { 
                new SQLiteParameter("@GoodsID", btnNew.Tag.ToString()),
                new SQLiteParameter("@GoodsName0", txtName0.Text),
                new SQLiteParameter("@GoodsName1", txtName1.Text),
                new SQLiteParameter("@MinusPoint", txtPoint.Text),
                new SQLiteParameter("@MaxNum", txtNum.Text)
                };

                // The row is matched by the GoodsID held in btnNew.Tag, not by the grid's current
                // row, so the Tag must match the row whose values fill the boxes.
                sql = @"UPDATE TBGetPoint SET GoodsName0=@GoodsName0,GoodsName1=@GoodsName1,MinusPoint=@MinusPoint,MaxNum=@MaxNum WHERE GoodsID=@GoodsID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);

                ShowMessge(6, "兑分物品信息修改成功！");
                GetPointGoods(rowIdx);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region ==========   删除会员兑分物品设置信息   ==========

        /// <summary>
        /// 删除会员兑分物品设置信息
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnNew.Tag.ToString().Trim() == "")
                {
                    ShowMessge(1, "请选择要进行删除的物品信息！");
                    return;
                }

                // Answering No leaves the table and the form unchanged.
                if (ShowMessge(2, "您确定要删除当前物品信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SQLiteParameter[] parm = new SQLiteParameter[] {
                    new SQLiteParameter("@GoodsID", btnNew.Tag.ToString())
                    };

                    sql = @"DELETE FROM TBGetPoint WHERE GoodsID=@GoodsID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);

                    ShowMessge(3, "兑分物品信息删除成功！");
                    // After a delete the first row is selected, or the boxes are cleared when no
                    // rows remain.
                    GetPointGoods(0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ==========   输入框回车进入下一个输入框   ==========

        /// <summary>
        /// 物品中文名称回车进入
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the carriage-return character produced by the Enter key.
            if (e.KeyChar == 13)
                txtName1.Select();
        }

        /// <summary>
        /// 物品名称外文回车进入
        /// </summary>
        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                txtPoint.Select();
        }

        /// <summary>
        /// 减扣积分回车进入
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                txtNum.Select();
        }

        /// <summary>
        /// 最大赠送量回车进入
        /// </summary>
        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The quantity box is the last input, so Enter moves focus to the New button rather
            // than to another box.
            if (e.KeyChar == 13)
                btnNew.Select();
        }


        #endregion

        /// <summary>
        /// Holds txtName0's text from before its latest change, for comparison in
        /// txtName0_TextChanged.
        /// </summary>
        private string lastName0 = "";

        /// <summary>
        /// The foreign name follows the Chinese name only while it still equals the previous
        /// Chinese text: with both set to "Tea", typing "Teas" also sets txtName1 to "Teas", but
        /// once txtName1 holds something else it stays unchanged.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            if (txtName1.Text == lastName0)
                txtName1.Text = txtName0.Text;
            lastName0 = txtName0.Text;
        }
    }
}
