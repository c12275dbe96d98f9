/*
 * Loads every row of TBSupplier into gvSupplier and lets the user delete the selected supplier or
 * open SupplierS to add or edit one. GetSupplierInfo is the one place that reloads the grid and
 * resets the Edit and Delete buttons, and each action calls it again after a change so the list
 * matches the table. Every event handler here catches its own exceptions and shows them in a
 * message box instead of letting them escape.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    /// 供货商信息列表
    /// </summary>
    public partial class SupplierM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the SQL text most recently built by GetSupplierInfo or btnDel_Click; it is
        /// overwritten before each use, so nothing carries over between calls.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public SupplierM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupplierM_Load(object sender, EventArgs e)
        {
            try
            {
                GetSupplierInfo();         //取得供货商信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得供货商信息
        /// </summary>
        private void GetSupplierInfo()
        {
            try
            {
                this.gvSupplier.AutoGenerateColumns = false;
                // The contact column is picked by language: with LANGUAGE_FLAG "0" the query reads
                // Contact0 AS Contact, with "1" it reads Contact1 AS Contact, so the result always
                // has a column named Contact.
                this.sql = "SELECT SupplierID,SupplierName0,SupplierName1,Contact" + ParamInfo.LANGUAGE_FLAG + " AS Contact,OfficePhone,Fax,HandPhone,Address FROM TBSupplier ORDER BY SupplierID";
                this.gvSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty table leaves nothing to edit or delete, so both buttons are disabled;
                // otherwise the first row is selected and both are enabled again, undoing an
                // earlier disable once rows reappear.
                if (this.gvSupplier.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvSupplier.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows with the original stack so the calling handler's catch shows the
                // message.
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
                if (this.gvSupplier.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的供货商信息！");
                    return;
                }
                // Nothing is deleted unless the user answers Yes.
                if (this.ShowMessge(2, "您确定要删除当前供货商信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string id = this.gvSupplier.CurrentRow.Cells["SupplierID"].Value.ToString();
                    this.sql = "DELETE FROM TBSupplier WHERE SupplierID=@SupplierID";
                    // The SupplierID is passed as a parameter, not spliced into the SQL text.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@SupplierID", id) });
                    this.ShowMessge(3, "供货商信息删除成功！");
                    // Reloads so the deleted row disappears and the buttons reflect whether any
                    // rows remain.
                    this.GetSupplierInfo();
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
                // The empty ID is what sets this add path apart from the edit paths, which pass
                // the current row's SupplierID.
                SupplierS frm = new SupplierS("");
                // The grid is reloaded for every dialog result except No, so a Cancel result also
                // refreshes it.
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetSupplierInfo();
                }
                // Disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvSupplier_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // With no current row a double-click does nothing, without the prompt
                // btnEdit_Click shows.
                if (this.gvSupplier.CurrentRow == null)
                {
                    return;
                }
                SupplierS frm = new SupplierS(this.gvSupplier.CurrentRow.Cells["SupplierID"].Value.ToString());
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetSupplierInfo();
                }
                frm.Dispose();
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
                if (gvSupplier.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的供货商信息！");
                    return;
                }
                SupplierS frm = new SupplierS(this.gvSupplier.CurrentRow.Cells["SupplierID"].Value.ToString());
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetSupplierInfo();
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
