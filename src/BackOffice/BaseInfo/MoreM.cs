/*
 * Shows every row of TBRemark in a read-only grid and lets the user add, edit or delete remarks.
 * GetRemarkInfo fills the grid when the form loads and again after each add, edit or delete, so
 * the grid shows the table as it stands after a change. Adding and editing both open MoreS as a
 * modal dialog, passing 0 for a new remark or the selected RemarkID for an existing one. Deleting
 * runs a parameterized DELETE in this form. Most event handlers catch exceptions and show them in
 * a message box, while GetRemarkInfo rethrows to its caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class MoreM : Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the SQL text of the latest statement. GetRemarkInfo and btnDel_Click each
        /// overwrite it before use, so nothing depends on its earlier value.
        /// </summary>
        private string sqlstr = "";
        public MoreM()
        {
            InitializeComponent();
        }
        private void MoreM_Load(object sender, EventArgs e)
        {
            try
            {
                GetRemarkInfo();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 备注信息维护
        /// </summary>
        private void GetRemarkInfo()
        {
            try
            {
                // Stops the grid from adding columns of its own from the DataTable, leaving only
                // the designer columns bound by DataPropertyName.
                gvMore.AutoGenerateColumns = false;
                // The type column shows text instead of the stored code. A subquery finds the
                // TBComboList row with ListName 'RemarkType' whose ItemValue matches, and reads
                // the ItemText column with LANGUAGE_FLAG appended, e.g. flag "1" reads ItemText1.
                // A code with no matching list row gives NULL, shown as an empty cell.
                sqlstr = "SELECT " +
                         "RemarkID," +
                         "(SELECT ItemText" + Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='RemarkType' " +
                         "AND ItemValue=TBRemark.RemarkType) AS RemarkType," +
                         "RemarkName0,RemarkName1 " +
                         "FROM TBRemark";

                gvMore.DataSource = Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sqlstr);

                // With no rows, Edit and Delete are disabled; otherwise the first row is selected
                // so that both have a target.
                if (gvMore.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                }
                else
                {
                    gvMore.Rows[0].Selected = true;
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows so that the calling handler's catch shows the error.
                throw;
            }
        }

        #region "备注信息新建"
        /// <summary>
        /// 备注信息新建
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (MoreS myfrm = new MoreS(0))
                {
                    // ShowDialog returns a DialogResult whose text is never empty, so the grid
                    // reloads however the dialog was closed and picks up whatever MoreS saved.
                    if (myfrm.ShowDialog().ToString() != "")
                    {
                        GetRemarkInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region "备注信息修改"
        /// <summary>
        /// 备注修改
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no current cell, for example when the table
                // is empty.
                if (gvMore.CurrentRow == null)
                {
                    ShowMessge(ErrMess.Msg_Error4, "请选择要进行修改的备注信息！");
                    return;
                }

                // MoreS treats any nonzero ID as an existing remark to load. The cell text is
                // parsed as an int, so a non-numeric value throws into the catch below.
                using (MoreS myfrm = new MoreS(Convert.ToInt32(gvMore.CurrentRow.Cells["RemarkID"].Value.ToString())))
                {
                    if (myfrm.ShowDialog().ToString() != "")
                    {
                        GetRemarkInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same flow as btnEdit_Click, but with no message when nothing is selected and no
        /// try/catch of its own.
        /// </summary>
        private void gvMore_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gvMore.CurrentRow == null)
            {
                return;
            }

            using (MoreS myfrm = new MoreS(Convert.ToInt32(gvMore.CurrentRow.Cells["RemarkID"].Value.ToString())))
            {
                if (myfrm.ShowDialog().ToString() != "")
                {
                    GetRemarkInfo();
                }
            }
        }

        #endregion

        #region "备注信息删除"
        /// <summary>
        /// 备注信息删除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvMore.CurrentRow == null)
                {
                    ShowMessge(ErrMess.Msg_Error1, "请选择要进行删除的备注信息！");
                    return;
                }
                // Deletes only after the user answers Yes. The ID is read from column 0, which is
                // RemarkID by the designer's column order, and is passed as a parameter.
                if (ShowMessge(ErrMess.Msg_Integrated2, "您确实要删除此备注信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    sqlstr = "DELETE FROM TBRemark WHERE RemarkID=@RemarkID";
                    SQLiteParameter[] sqlparm = new SQLiteParameter[1];
                    sqlparm[0] = new SQLiteParameter("@RemarkID", gvMore.CurrentRow.Cells[0].Value);

                    Common.Function.SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, sqlparm);
                    ShowMessge(ErrMess.Msg_Integrated3, "备注信息删除成功！");

                    // The reload also disables Edit and Delete again if the last row was removed.
                    GetRemarkInfo();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
