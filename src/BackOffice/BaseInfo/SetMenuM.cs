/*
 * Lists the set menus kept in TBMenuList with ClassID 2 in the gvSetMenu grid, and lets the user
 * delete one or open the SetMenuS dialog to add or edit one. GetSetMenuInfo reloads the grid and
 * sets whether edit and delete are enabled; Load calls it first and each handler calls it again
 * after a change. Deleting removes the menu's rows from both TBMenuList and TBMenuCompose. Every
 * handler shows any exception in an error box instead of letting it escape the form.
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
    /// 套餐信息列表
    /// </summary>
    public partial class SetMenuM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the text of the statement about to run; each method overwrites it before use, so
        /// nothing carries over between calls.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public SetMenuM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetMenuM_Load(object sender, EventArgs e)
        {
            try
            {
                GetSetMenuInfo();         //取得套餐信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得套餐信息
        /// </summary>
        private void GetSetMenuInfo()
        {
            try
            {
                // Only the designer columns appear, bound by DataPropertyName to MenuID,
                // MenuName0, MenuName1 and SPrice. colAuto has no binding and only fills the
                // remaining width.
                this.gvSetMenu.AutoGenerateColumns = false;
                // Only ClassID 2 rows are listed, sorted by MenuID; the delete below matches on
                // MenuID alone.
                this.sql = "SELECT MenuID,MenuName0,MenuName1,SPrice FROM TBMenuList WHERE ClassID=2 ORDER BY MenuID";
                this.gvSetMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // AllowUserToAddRows is off, so Rows.Count equals the number of menus returned;
                // zero disables edit and delete.
                if (this.gvSetMenu.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvSetMenu.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows unchanged so the calling handler's catch shows the error box.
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
                if (this.gvSetMenu.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的套餐信息！");
                    return;
                }
                if (this.ShowMessge(2, "您确定要删除当前套餐信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The same MenuID string is bound as a parameter to both deletes.
                    string id = this.gvSetMenu.CurrentRow.Cells["MenuID"].Value.ToString();
                    this.sql = "DELETE FROM TBMenuList WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", id) });
                    // Runs as a separate call after the TBMenuList delete, clearing the
                    // TBMenuCompose rows stored under the same MenuID.
                    this.sql = "DELETE FROM TBMenuCompose WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", id) });
                    this.ShowMessge(3, "套餐信息删除成功！");
                    this.GetSetMenuInfo();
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
                // New menus pass "0" to SetMenuS, where edits pass the selected MenuID. Any result
                // but No, including Cancel when the window is closed, reloads the grid.
                using (SetMenuS frm = new SetMenuS("0"))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetSetMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the current row rather than the cell under the pointer, since the event arguments
        /// are not read; a header double-click also opens whatever row is current.
        /// </summary>
        private void gvSetMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvSetMenu.CurrentRow == null)
                {
                    return;
                }
                using (SetMenuS frm = new SetMenuS(this.gvSetMenu.CurrentRow.Cells["MenuID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetSetMenuInfo();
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
                // Stops the edit when no row is current and shows a prompt instead of opening
                // SetMenuS.
                if (gvSetMenu.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的套餐信息！");
                    return;
                }
                using (SetMenuS frm = new SetMenuS(this.gvSetMenu.CurrentRow.Cells["MenuID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetSetMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
