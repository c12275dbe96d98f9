/*
 * Lists employees from TBUserInfo in a read-only grid and shows sex, department and status codes
 * as text in the current language. Adding, editing and double-clicking open the UserS dialog,
 * passing an empty id for a new employee, and reload the grid unless the dialog returns No.
 * Deleting asks for confirmation, removes the employee's TBUserInfo and TBUserPower rows, then
 * reloads. Every reload also decides whether the edit and delete buttons are enabled.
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
    /// 员工信息列表
    /// </summary>
    public partial class UserM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Scratch query text, overwritten before each statement.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserM_Load(object sender, EventArgs e)
        {
            try
            {
                GetUserInfo();         //取得员工信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得员工信息
        /// </summary>
        private void GetUserInfo()
        {
            try
            {
                // Only the designer's columns are shown; each one binds by DataPropertyName to a
                // column alias in the query below.
                this.gvUser.AutoGenerateColumns = false;
                // Each subquery maps a stored code to display text and picks the language column
                // by suffix, e.g. flag "0" reads ItemText0 and PlaceName0. The aliases Sex,
                // PlaceName and UseYN match the grid's DataPropertyName values. A code with no
                // matching row yields NULL and a blank cell.
                this.sql = "SELECT UserID,UserName0,UserName1,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='Sex' AND ItemValue=TBUserInfo.Sex) AS Sex,"
                    + "(SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBUserInfo.PlaceID) AS PlaceName,Telephone,"
                    + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='ExitYn' AND ItemValue=TBUserInfo.UseYN) AS UseYN FROM TBUserInfo ORDER BY UserID";
                this.gvUser.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty list disables edit and delete. Otherwise the first row is selected and
                // both buttons are enabled again, which matters after a delete empties or refills
                // the list.
                if (this.gvUser.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvUser.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrown so the calling handler shows the error message.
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
                // With nothing selected, a prompt is shown and the handler stops before reading
                // the UserID cell.
                if (this.gvUser.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的员工信息！");
                    return;
                }
                if (this.ShowMessge(2, "您确定要删除当前员工信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The id is read from the grid cell, located by the UserID column's Name, not
                    // from the database.
                    string id = this.gvUser.CurrentRow.Cells["UserID"].Value.ToString();
                    this.sql = "DELETE FROM TBUserInfo WHERE UserID=@UserID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@UserID", id) });
                    // The same id's TBUserPower rows are deleted after the user row.
                    this.sql = "DELETE FROM TBUserPower WHERE UserID=@UserID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@UserID", id) });
                    this.ShowMessge(3, "员工信息删除成功！");
                    // Reloading refreshes the rows and the button states.
                    this.GetUserInfo();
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
                // An empty id opens UserS for a new employee. Any result other than No, including
                // Cancel, reloads the list.
                using (UserS frm = new UserS(""))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetUserInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking edits the current row the same way as btnEdit_Click, but does nothing,
        /// with no message, when no row is current.
        /// </summary>
        private void gvUser_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvUser.CurrentRow == null)
                {
                    return;
                }
                using (UserS frm = new UserS(this.gvUser.CurrentRow.Cells["UserID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetUserInfo();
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
                if (gvUser.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的员工信息！");
                    return;
                }
                // Opens UserS with the selected employee's id and reloads on any result but No.
                using (UserS frm = new UserS(this.gvUser.CurrentRow.Cells["UserID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetUserInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
