/*
 * Lists the terminals in TBClientList in a read-only grid, each with its TableID, the matching
 * table name and an IP address, and lets the user add, edit or delete them. GetClientInfo reloads
 * the grid and turns the edit and delete buttons on or off. The form load, a delete, and every
 * ClientS dialog that does not return No all call GetClientInfo again. New terminals open ClientS
 * with an empty string, while edits pass the TableID of the current row. Each handler shows any
 * exception in an error box.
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
    /// 终端信息列表
    /// </summary>
    public partial class ClientM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the text of the latest statement; each method overwrites it before running it.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClientM_Load(object sender, EventArgs e)
        {
            try
            {
                // Errors rethrown by GetClientInfo end here, so a failed load shows an error box
                // and the form still opens.
                GetClientInfo();         //取得终端信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得终端信息
        /// </summary>
        private void GetClientInfo()
        {
            try
            {
                // With generation off, only the designer columns TableID, TableName and IP are
                // bound, by matching DataPropertyName.
                this.gvClient.AutoGenerateColumns = false;
                // The subquery picks the name column by appending LANGUAGE_FLAG; for example, flag
                // "1" reads TableName1. The alias TableName keeps that column bound to the grid's
                // TableName column. A terminal whose TableID has no row in TBTableList gets a null
                // name and shows an empty cell.
                this.sql = "SELECT TableID,(SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " FROM TBTableList WHERE TableID=TBClientList.TableID) AS TableName,IP FROM TBClientList ORDER BY TableID";
                this.gvClient.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // No rows means nothing to edit or delete, so both buttons are disabled; otherwise
                // the first row is selected and both are enabled.
                if (this.gvClient.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvClient.Rows[0].Selected = true;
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
                if (this.gvClient.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的终端信息！");
                    return;
                }
                // The delete runs only when the user answers Yes.
                if (this.ShowMessge(2, "您确定要删除当前终端信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Terminals are keyed by TableID, so that cell of the current row picks the
                    // row to remove.
                    string id = this.gvClient.CurrentRow.Cells["TableID"].Value.ToString();
                    this.sql = "DELETE FROM TBClientList WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@TableID", id) });
                    this.ShowMessge(3, "终端信息删除成功！");
                    // The reload refreshes the list and disables edit and delete if no terminals
                    // remain.
                    this.GetClientInfo();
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
                // An empty id opens ClientS for a new terminal. The dialog is disposed after the
                // if that follows, so after any reload. Every result except No, including Cancel,
                // refreshes the grid.
                using (ClientS frm = new ClientS(""))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetClientInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the same edit dialog as btnEdit, keyed by the TableID of the current row, and
        /// returns quietly when there is no current row.
        /// </summary>
        private void gvClient_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvClient.CurrentRow == null)
                {
                    return;
                }
                using (ClientS frm = new ClientS(this.gvClient.CurrentRow.Cells["TableID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetClientInfo();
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
                // Without a current row, the user is asked to pick a terminal and no dialog opens.
                if (gvClient.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的终端信息！");
                    return;
                }
                using (ClientS frm = new ClientS(this.gvClient.CurrentRow.Cells["TableID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetClientInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
