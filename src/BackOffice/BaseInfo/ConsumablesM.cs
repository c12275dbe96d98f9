/*
 * Lists the consumable items, meaning the TBMenuList rows whose ClassID is 1, in a grid and lets
 * the user add, edit or delete them. GetConsumablesInfo runs the query and rebinds the grid. The
 * load handler calls it once, and the add, edit, double-click and delete paths call it again after
 * a change so the grid matches the database. Add, edit and double-click all open the ConsumablesS
 * dialog, passing an empty string for a new item or the selected MenuID for an existing one. Query
 * errors rise to the event handlers, which show them in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 消耗品信息列表
    /// </summary>
    public partial class ConsumablesM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the text of the statement about to run; each method assigns it before use, so no
        /// value carries over from one call to the next.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConsumablesM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsumablesM_Load(object sender, EventArgs e)
        {
            // If loading fails, the grid stays unbound and the error is shown, but the form still
            // opens.
            try
            {
                GetConsumablesInfo();         //取得消耗品信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得消耗品信息
        /// </summary>
        private void GetConsumablesInfo()
        {
            try
            {
                // Keeps the grid to its designed columns, matched to the query's columns by name;
                // without this the grid would add a column for every field in the result.
                this.gvConsumables.AutoGenerateColumns = false;
                // The unit name comes from a subquery on TBUnit whose column name ends in the
                // language flag, so a flag of "1" reads UnitName1. Ordering by MenuID keeps the
                // list in the same order across reloads.
                this.sql = "SELECT MenuID,MenuName0,MenuName1,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) AS UnitName,CPrice FROM TBMenuList WHERE ClassID=1 ORDER BY MenuID";
                this.gvConsumables.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // With no rows there is nothing to edit or delete, so both buttons are turned off
                // while add stays usable.
                if (this.gvConsumables.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    // Highlights the first row and turns the buttons back on in case an earlier
                    // empty load disabled them.
                    this.gvConsumables.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current row there is no MenuID to delete, so the user is told and no
                // statement runs.
                if (this.gvConsumables.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的消耗品信息！");
                    return;
                }
                if (this.ShowMessge(2, "您确定要删除当前消耗品信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string id = this.gvConsumables.CurrentRow.Cells["MenuID"].Value.ToString();
                    this.sql = "DELETE FROM TBMenuList WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", id) });
                    // A consumable can appear in TBMenuGoods on either side, as MenuID or as
                    // GoodsID, so both columns are matched with the same parameter value.
                    this.sql = "DELETE FROM TBMenuGoods WHERE MenuID=@MenuID OR GoodsID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", id) });
                    this.ShowMessge(3, "消耗品信息删除成功！");
                    // Reloads so the deleted row disappears and the buttons reflect whether any
                    // rows remain.
                    this.GetConsumablesInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 新建事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty id opens the dialog for a new item. The using block disposes the dialog
                // once it closes, and any result other than No, Cancel included, reloads the grid.
                using (ConsumablesS frm = new ConsumablesS(""))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetConsumablesInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvConsumables_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Unlike the edit button, a double-click with no current row does nothing and
                // shows no message.
                if (this.gvConsumables.CurrentRow == null)
                {
                    return;
                }
                // Follows the same path as the edit button, opening the dialog on the current
                // row's MenuID.
                using (ConsumablesS frm = new ConsumablesS(this.gvConsumables.CurrentRow.Cells["MenuID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetConsumablesInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvConsumables.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的消耗品信息！");
                    return;
                }
                using (ConsumablesS frm = new ConsumablesS(this.gvConsumables.CurrentRow.Cells["MenuID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetConsumablesInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
