/*
 * Lists every row of TBTableType in the grid and lets the user add, edit or delete table types.
 * Load and every change go through GetTableTypeInfo, which queries the rows with the
 * payment-method code replaced by its display text, binds them, and enables Edit and Delete only
 * when at least one row came back. Add, Edit and a row double-click open TableTypeS modally,
 * passing an empty id for a new type or the selected row's TypeID to edit it, and reload the grid
 * afterwards unless the dialog returned No. Delete removes the selected row after a Yes/No
 * confirmation and reloads. Each event handler catches any exception and shows its message in an
 * error box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class TableTypeM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared by GetTableTypeInfo and btnDel_Click; it only holds the statement text about to
        /// be run.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableTypeM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableTypeM_Load(object sender, EventArgs e)
        {
            try
            {
                GetTableTypeInfo();         //取得房台类型信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得房台类型信息
        /// </summary>
        private void GetTableTypeInfo()
        {
            try
            {
                // The subquery swaps the stored OpenType code for its text; the column read is
                // ItemText followed by ParamInfo.LANGUAGE_FLAG, so a flag of "1" reads ItemText1.
                // With no matching TBComboList row the subquery gives NULL and the cell shows
                // empty. The alias must stay OpenType to match the grid column's DataPropertyName.
                this.sql = @"SELECT TypeID,TypeName0,TypeName1,BaseConsume,Service,
                (SELECT ItemText"+ ParamInfo.LANGUAGE_FLAG + @" FROM TBComboList WHERE ListName='OpenType' AND ItemValue=TBTableType.OpenType) AS OpenType FROM TBTableType";
                // Columns bind by DataPropertyName; the hidden TypeID column still carries the key
                // that Edit, Delete and double-click read.
                this.gvType.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // With no rows, Edit and Delete are turned off so they cannot act on a missing
                // row; Add stays available.
                if (this.gvType.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    // Each reload highlights the first row and turns the two buttons back on, e.g.
                    // after adding the first type.
                    this.gvType.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows so the calling handler's catch shows the message.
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
                // Guards the TypeID read below, which needs a current row.
                if (this.gvType.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的房台类型信息！");
                    return;
                }
                if (this.ShowMessge(2, "您确定要删除当前房台类型信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The key comes from the hidden TypeID cell and is passed as a parameter.
                    SQLiteParameter[] parameters = {
                        new SQLiteParameter("@TypeID", this.gvType.CurrentRow.Cells["TypeID"].Value.ToString())
                    };
                    this.sql = "DELETE FROM TBTableType WHERE TypeID=@TypeID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    this.ShowMessge(3, "房台类型信息删除成功！");
                    // Reloading also refreshes button states: deleting the last remaining row
                    // leaves Edit and Delete disabled.
                    this.GetTableTypeInfo();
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
                // An empty id puts TableTypeS into create mode (blank fields, INSERT on save);
                // using disposes the dialog once it closes.
                using (TableTypeS typeForm = new TableTypeS(""))
                {
                    // Any result other than No reloads, including Cancel, which a modal form
                    // returns when closed by Close or the title bar.
                    if (typeForm.ShowDialog() != DialogResult.No)
                    {
                        this.GetTableTypeInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as Edit, but with no current row it returns silently instead of showing a message.
        /// </summary>
        private void gvType_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvType.CurrentRow == null)
                {
                    return;
                }
                using (TableTypeS typeForm = new TableTypeS(this.gvType.CurrentRow.Cells["TypeID"].Value.ToString()))
                {
                    if (typeForm.ShowDialog() != DialogResult.No)
                    {
                        this.GetTableTypeInfo();
                    }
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
                // Edit needs a current row to read its TypeID for the dialog.
                if (gvType.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的房台类型信息！");
                    return;
                }
                using (TableTypeS typeForm = new TableTypeS(this.gvType.CurrentRow.Cells["TypeID"].Value.ToString()))
                {
                    if (typeForm.ShowDialog() != DialogResult.No)
                    {
                        this.GetTableTypeInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
