/*
 * Shows measurement units in a read-only grid and lets the user add, edit or delete them.
 * GetUnitInfo reloads the grid from TBUnit when the form loads and after every change. Add and
 * edit open the UnitS dialog, passing 0 for a new unit or the selected row's first-cell ID, and
 * reload the grid once the dialog closes. Delete asks for Yes/No confirmation, then runs a DELETE
 * for the selected row's UnitID. The sqlCmd field holds whichever statement was built last and is
 * rebuilt before each use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Resources;
using TortaVo.BackOffice.BaseInfo;

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 计量单位管理主界面
    /// </summary>
    public partial class UnitM : BaseForm
    {
        /// <summary>
        /// Each method rebuilds this before it runs a query, so no statement carries over from one
        /// call to the next.
        /// </summary>
        private string sqlCmd = "";
        public UnitM()
        {
            InitializeComponent();
        }

        #region 事件
        
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitM_Load(object sender, EventArgs e)
        {
            try
            {
                GetUnitInfo();
            }
            catch (Exception err)
            {

                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        
        /// <summary>
        /// 计量单位表格双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvUnit_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gvUnit.CurrentRow == null)
            {
                return;
            }
            // The first cell holds UnitID, which is converted to the integer that UnitS takes as
            // the unit to open. DialogResult.ToString yields a name such as OK or Cancel, so the
            // grid reloads however the dialog is closed.
            using (UnitS us = new UnitS(Convert.ToInt32(gvUnit.CurrentRow.Cells[0].Value.ToString())))
            if (us.ShowDialog().ToString() != "")
            {
                GetUnitInfo();
            }
        }

        #region 控件事件

        /// <summary>
        /// 新增计量单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing 0 opens UnitS for a new unit rather than an existing ID.
                using (UnitS us = new UnitS(0))

                if (us.ShowDialog().ToString() != "")
                {
                    GetUnitInfo();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid has no current row, so this warns the user and stops before
                // reading a cell.
                if (gvUnit.CurrentRow == null)
                {
                    ShowMessge(MsgType.Warning, "请选择要进行修改的计量单位信息！");
                    return;
                }

                using (UnitS us=new UnitS(Convert.ToInt32( gvUnit.CurrentRow.Cells[0].Value.ToString())))

                if (us.ShowDialog().ToString()!= "")
                {
                    GetUnitInfo();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvUnit.CurrentRow == null)
                {
                    ShowMessge(MsgType.Msg, "请选择要进行删除的计量单位信息！");
                    return;
                }
                if (ShowMessge(MsgType.Question, "您确实要删除此计量单位信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Doubling each single quote keeps the ID inside the quoted SQL literal, so an
                    // ID of a'b is sent as 'a''b'.
                    sqlCmd = "DELETE FROM TBUnit WHERE UnitID='" + gvUnit.CurrentRow.Cells[0].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlCmd);
                    ShowMessge(MsgType.Success, "计量单位信息删除成功！");

                    // Reloading removes the deleted row from the grid and resets the button states
                    // to match the new row count.
                    GetUnitInfo();
                }
            }
            catch (Exception err)
            {

                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
       
        #endregion

        #region 方法

        /// <summary>
        /// 获取计量单位信息
        /// </summary>
        private void GetUnitInfo()
        {
            try
            {
                // Only the designer's columns are shown, and each binds by DataPropertyName to one
                // of the aliases selected below.
                gvUnit.AutoGenerateColumns = false;
                // The subquery replaces the stored UseYn code with its display text from
                // TBComboList, read from the column ItemText plus ParamInfo.LANGUAGE_FLAG. It is
                // aliased back to UseYn so the grid column still binds.
                sqlCmd = "SELECT UnitID,UnitName0,UnitName1,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBUnit.UseYn) AS UseYn FROM TBUnit";
                gvUnit.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlCmd);
                // With no rows, edit and delete are disabled; otherwise the first row is selected
                // and both buttons are enabled.
                if (gvUnit.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                }
                else
                {
                    gvUnit.Rows[0].Selected = true;
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                }
            }
            catch 
            {
                // Errors pass up to the calling handler, which shows them in a message box.
                throw;
            }
        }

        #endregion
    }
}
