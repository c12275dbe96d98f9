/*
 * Lists dining tables from TBTableList with their area and type names, sorted by area and then by
 * order. Add, Edit and a double-click each open TableS as a modal dialog, passing an empty id for
 * a new table or the selected TableID. The list reloads whenever that dialog returns anything
 * other than No. Delete asks for confirmation, removes the row by TableID, and reloads. Each
 * reload also decides whether Edit and Delete are enabled.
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
    /// 餐台信息列表
    /// </summary>
    public partial class TableM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared query text, reassigned before each database call.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableM_Load(object sender, EventArgs e)
        {
            try
            {
                GetTableInfo();         //取得餐台信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得餐台信息
        /// </summary>
        private void GetTableInfo()
        {
            try
            {
                this.gvTable.AutoGenerateColumns = false;
                // The area and type names come from subqueries whose column names carry the
                // language flag, e.g. flag "1" reads AreaName1 and TypeName1. The aliases AreaName
                // and TableType match the grid columns' DataPropertyName, and both TableName0 and
                // TableName1 are read whatever the flag is.
                this.sql = "SELECT TableID,TableName0,TableName1,(SELECT AreaName" + ParamInfo.LANGUAGE_FLAG + " FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AS AreaName,"
                    + "(SELECT TypeName" + ParamInfo.LANGUAGE_FLAG + " FROM TBTableType WHERE TypeID=TBTableList.TableType) AS TableType,OrderID FROM TBTableList ORDER BY AreaID,OrderID";
                this.gvTable.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty list disables Edit and Delete; otherwise the first row is selected and
                // both buttons are enabled.
                if (this.gvTable.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvTable.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows so the calling handler's catch shows the message box.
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
                if (this.gvTable.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的餐台信息！");
                    return;
                }
                // Only a Yes answer deletes; any other answer does nothing.
                if (this.ShowMessge(2, "您确定要删除当前餐台信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string id = this.gvTable.CurrentRow.Cells["TableID"].Value.ToString();
                    this.sql = "DELETE FROM TBTableList WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", id) });
                    this.ShowMessge(3, "餐台信息删除成功！");
                    // Reloading also refreshes the button states, so deleting the last table
                    // disables Edit and Delete.
                    this.GetTableInfo();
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
                // An empty id opens TableS for a new table. Any result other than No, such as OK
                // or Cancel, triggers a reload.
                using (TableS frm = new TableS(""))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetTableInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvTable_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Unlike btnEdit_Click, a double-click with no current row returns without a
                // message.
                if (this.gvTable.CurrentRow == null)
                {
                    return;
                }
                using (TableS frm = new TableS(this.gvTable.CurrentRow.Cells["TableID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetTableInfo();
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
                // With no current row, a prompt is shown and no dialog opens.
                if (gvTable.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的餐台信息！");
                    return;
                }
                using (TableS frm = new TableS(this.gvTable.CurrentRow.Cells["TableID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetTableInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
