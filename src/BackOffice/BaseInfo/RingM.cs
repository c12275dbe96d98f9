/*
 * Lists the rows of TBServiceRing in the gvRing grid and lets the user delete one or open the
 * RingS dialog to add or edit one. GetRingInfo is the single loader: the Load handler calls it
 * first, and each handler calls it again after a change. Reloading keeps the grid and the enabled
 * state of the edit and delete buttons in line with the table. Each handler catches its own
 * exceptions and shows the message in an error box, so a failing query does not escape the form.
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
    /// 服务铃信息列表
    /// </summary>
    public partial class RingM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the text of the statement about to run; each method overwrites it before use, so
        /// no value carries over between calls.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public RingM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RingM_Load(object sender, EventArgs e)
        {
            try
            {
                GetRingInfo();         //取得服务铃信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得服务铃信息
        /// </summary>
        private void GetRingInfo()
        {
            try
            {
                // With generated columns off, only the columns defined on the grid are shown,
                // filled by their DataPropertyName from the selected fields.
                this.gvRing.AutoGenerateColumns = false;
                this.sql = "SELECT RingID,RingName0,RingName1 FROM TBServiceRing ORDER BY RingID";
                this.gvRing.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty result disables edit and delete; otherwise the first row, the lowest
                // RingID, is highlighted. For example, deleting the last remaining ring reloads
                // zero rows and greys out both buttons.
                if (this.gvRing.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvRing.Rows[0].Selected = true;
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
                // Buttons are disabled on an empty grid, but this guard still stops a delete with
                // no current row and shows a prompt instead.
                if (this.gvRing.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的服务铃信息！");
                    return;
                }
                if (this.ShowMessge(2, "您确定要删除当前服务铃信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The key is read from the current row and passed as a parameter, so the value
                    // is not spliced into the SQL text.
                    string id = this.gvRing.CurrentRow.Cells["RingID"].Value.ToString();
                    this.sql = "DELETE FROM TBServiceRing WHERE RingID=@RingID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@RingID", id) });
                    this.ShowMessge(3, "服务铃信息删除成功！");
                    // Reloads so the removed row disappears and the button state is evaluated
                    // again.
                    this.GetRingInfo();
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
                // An empty string goes to RingS here, where edit passes the selected RingID. The
                // grid reloads on any result but No, including Cancel from closing the window.
                using (RingS frm = new RingS(""))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetRingInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the current row, not the cell under the pointer, because the event arguments are
        /// not read. A double-click on a header therefore also opens whatever row is current.
        /// </summary>
        private void gvRing_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvRing.CurrentRow == null)
                {
                    return;
                }
                using (RingS frm = new RingS(this.gvRing.CurrentRow.Cells["RingID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetRingInfo();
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
                if (gvRing.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的服务铃信息！");
                    return;
                }
                using (RingS frm = new RingS(this.gvRing.CurrentRow.Cells["RingID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetRingInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
