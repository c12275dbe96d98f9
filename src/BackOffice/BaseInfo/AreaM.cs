/*
 * Lists the table areas stored in TBTableArea in a read-only grid and lets the user add, edit or
 * delete them. GetInfo reloads the grid and decides which buttons can be used. The form load, a
 * delete, and every AreaS dialog that does not return No all call GetInfo again. Adding opens
 * AreaS with an empty string, while editing and double-clicking pass the AreaID of the current
 * row. Each handler catches exceptions and shows their message in an error box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class AreaM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the text of the latest statement; each method overwrites it before running it.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public AreaM()
        {
            InitializeComponent();
            // GetLanguage runs on this form only when ParamInfo.LANGUAGE_FLAG is exactly "1"; with
            // any other value the texts set in InitializeComponent stay.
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
        private void AreaM_Load(object sender, EventArgs e)
        {
            // GetInfo rethrows its errors to here, so a failed first load shows an error box and
            // the form still opens with an empty grid.
            try
            {
                GetInfo();         //取得区域信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得区域信息
        /// </summary>
        private void GetInfo()
        {
            try
            {
                this.sql = "SELECT AreaID,AreaName0,AreaName1,OrderID FROM TBTableArea ORDER BY OrderID";
                // With generation off, only the designer columns whose DataPropertyName matches
                // AreaID, AreaName0, AreaName1 or OrderID show data.
                this.gvArea.AutoGenerateColumns = false;
                this.gvArea.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty result leaves nothing to edit or delete, so both buttons are disabled;
                // otherwise the first row is selected and both are enabled.
                if (this.gvArea.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvArea.Rows[0].Selected = true;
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
                if (this.gvArea.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的区域信息！");
                    return;
                }
                // The delete runs only on an explicit Yes, and it passes the AreaID cell of the
                // current row as a parameter.
                if (this.ShowMessge(2, "您确定要删除当前区域信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.sql = "DELETE FROM TBTableArea WHERE AreaID=@AreaID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@AreaID", this.gvArea.CurrentRow.Cells["AreaID"].Value.ToString()));
                    this.ShowMessge(3, "区域信息删除成功！");
                    // Reloading after the delete also disables edit and delete once the last area
                    // is gone.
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
                // An empty id opens AreaS for a new area. The using covers the following if, so
                // the dialog is disposed only after any reload. Any result other than No,
                // including Cancel, reloads the grid.
                using (AreaS frm = new AreaS(""))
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
        /// Opens the same edit dialog as btnEdit, but does nothing when there is no current row.
        /// </summary>
        private void gvArea_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvArea.CurrentRow == null)
                {
                    return;
                }
                using (AreaS frm = new AreaS(this.gvArea.CurrentRow.Cells["AreaID"].Value.ToString()))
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
                // Unlike a double-click, a missing current row here shows a prompt asking the user
                // to pick an area.
                if (gvArea.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的区域信息！");
                    return;
                }
                using (AreaS frm = new AreaS(this.gvArea.CurrentRow.Cells["AreaID"].Value.ToString()))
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
