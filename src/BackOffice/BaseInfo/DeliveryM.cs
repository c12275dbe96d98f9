/*
 * Manages the delivery department records in TBDelivery through a grid with add, edit and delete
 * buttons. GetInfo queries the table and rebinds the grid. It runs on load, after a confirmed
 * delete, and after a DeliveryS dialog closes with any result other than No. The DeliveryS dialog
 * receives an empty string to create a record or the selected row's DeliveryID to edit one. Query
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
    public partial class DeliveryM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the statement text for the next query; each method assigns it before running, so
        /// no value carries between calls.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public DeliveryM()
        {
            InitializeComponent();
            // Only a language flag of "1" calls GetLanguage on the form; any other value keeps the
            // texts set in the designer.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryM_Load(object sender, EventArgs e)
        {
            try
            {
                GetInfo();         //取得传菜部信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得传菜部信息
        /// </summary>
        private void GetInfo()
        {
            try
            {
                // The query has no WHERE or ORDER BY, so every delivery row is listed, in whatever
                // order the database returns.
                this.sql = "SELECT DeliveryID,Name0,Name1,Prints FROM TBDelivery";
                // Keeps the five designed columns. DeliveryID, Name0, Name1 and Prints bind by
                // column name, and colAuto has no bound field and only fills the remaining width.
                this.gvDelivery.AutoGenerateColumns = false;
                this.gvDelivery.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty table disables edit and delete, leaving only add usable.
                if (this.gvDelivery.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    // Highlights the first row and re-enables the buttons that an earlier empty
                    // load may have turned off.
                    this.gvDelivery.Rows[0].Selected = true;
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
                if (this.gvDelivery.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的传菜部信息！");
                    return;
                }
                if (this.ShowMessge(2, "您确定要删除当前传菜部信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Only the TBDelivery row is removed; no other table is touched here.
                    this.sql = "DELETE FROM TBDelivery WHERE DeliveryID=@DeliveryID";
                    // The id comes from the DeliveryID cell of the current row and is passed as a
                    // parameter rather than joined into the SQL text.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@DeliveryID", this.gvDelivery.CurrentRow.Cells["DeliveryID"].Value.ToString()));
                    this.ShowMessge(3, "传菜部信息删除成功！");
                    this.GetInfo();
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
                // An empty id opens the dialog for a new record. The dialog is disposed after it
                // closes, and any result other than No, Cancel included, reloads the grid.
                using (DeliveryS frm = new DeliveryS(""))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvDelivery_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A double-click without a current row returns quietly, whereas the edit button
                // shows a message.
                if (this.gvDelivery.CurrentRow == null)
                {
                    return;
                }
                using (DeliveryS frm = new DeliveryS(this.gvDelivery.CurrentRow.Cells["DeliveryID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetInfo();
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
                if (gvDelivery.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的传菜部信息！");
                    return;
                }
                // Opens the dialog on the current row's DeliveryID, the same path the double-click
                // takes.
                using (DeliveryS frm = new DeliveryS(this.gvDelivery.CurrentRow.Cells["DeliveryID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
