/*
 * Lists credit companies from TBCreditCompany in the grid and lets the user add, edit or delete
 * them. Loading and every change end in GetCompanyInfo, which rebinds the grid and enables the
 * edit and delete buttons only when rows exist. Add, edit and double-click all open the
 * CreditCompanyS dialog, with an empty ID for a new company or the current row's CompanyID for an
 * existing one. Errors from any step end in an error message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.Menbers
{
    /// <summary>
    /// 挂账单位信息列表
    /// </summary>
    public partial class CreditCompanyM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared query text, overwritten by each method before it runs a statement; it carries no
        /// state between calls.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public CreditCompanyM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreditCompanyM_Load(object sender, EventArgs e)
        {
            try
            {
                GetCompanyInfo();         //取得挂账单位信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得挂账单位信息
        /// </summary>
        private void GetCompanyInfo()
        {
            try
            {
                // With auto-generation off, only the designer's columns appear, each filled
                // through its DataPropertyName.
                this.gvCompany.AutoGenerateColumns = false;
                // LANGUAGE_FLAG is appended to the Contact and ItemText column names, so the
                // language-specific column is read and aliased back to the plain name the grid
                // binds to. The subquery turns the stored UseYn code into its display text from
                // TBComboList. Rows with States 'D' are left out, which hides soft-deleted
                // companies.
                this.sql = "SELECT CompanyID,CompanyName0,CompanyName1,Contact" + ParamInfo.LANGUAGE_FLAG + " AS Contact,Tel,HandPhone,MaxMoney,CreditAmount,"
                    + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBCreditCompany.UseYn) AS UseYn FROM TBCreditCompany WHERE States<>'D' ORDER BY CompanyID";
                this.gvCompany.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // With no rows there is nothing to edit or delete, so both buttons are disabled;
                // otherwise the first row is selected so CurrentRow is set.
                if (this.gvCompany.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvCompany.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows so the calling handler shows the error.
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
                // CurrentRow is null when the grid is empty.
                if (this.gvCompany.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的挂账单位信息！");
                    return;
                }
                if (this.ShowMessge(2, "您确定要删除当前挂账单位信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SQLiteParameter[] parameters = {
                        new SQLiteParameter("@CompanyID", this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString())
                    };
                    //连锁店只做删除标记
                    this.sql = "SELECT IsChain FROM TBSystemConfig";
                    // When IsChain is "1", the row is only marked 'D', which GetCompanyInfo then
                    // filters out; otherwise the row is removed outright.
                    if (SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString() == "1")
                    {
                        this.sql = "UPDATE TBCreditCompany SET States='D' WHERE CompanyID=@CompanyID";
                    }
                    else
                    {
                        this.sql = "DELETE FROM TBCreditCompany WHERE CompanyID=@CompanyID";
                    }
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                    this.ShowMessge(3, "挂账单位信息删除成功！");
                    // Reloads the grid so the removed company disappears and the button states
                    // match the new row count.
                    this.GetCompanyInfo();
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
                // An empty ID opens the dialog for a new company.
                CreditCompanyS frm = new CreditCompanyS("");
                // Any result other than No, including Cancel, reloads the grid.
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetCompanyInfo();
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a row opens the same edit dialog as the edit button, but returns
        /// silently when no row is current.
        /// </summary>
        private void gvCompany_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvCompany.CurrentRow == null)
                {
                    return;
                }
                CreditCompanyS frm = new CreditCompanyS(this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString());
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetCompanyInfo();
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
                if (gvCompany.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的挂账单位信息！");
                    return;
                }
                // Passes the current row's CompanyID so the dialog edits that company.
                CreditCompanyS frm = new CreditCompanyS(this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString());
                if (frm.ShowDialog() != DialogResult.No)
                {
                    this.GetCompanyInfo();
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
