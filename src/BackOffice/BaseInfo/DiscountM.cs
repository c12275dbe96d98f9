/*
 * Keeps discount schemes from TBDiscountType in the upper grid and, for the selected scheme, a
 * per-menu-class rate grid backed by TBDiscountRange. GetInfo loads the schemes, selects the first
 * one, sets the button states and then calls GetRangeInfo; a change of selection also calls
 * GetRangeInfo. Saving replaces every rate row of the current scheme with one row per class whose
 * rate cell is filled. Add, edit and double-click open DiscountS and reload the list unless it
 * returns No.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class DiscountM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared query text: each method assigns it right before running a query, so its value
        /// between calls means nothing.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public DiscountM()
        {
            InitializeComponent();
            // The captions are switched through GetLanguage only when the flag is "1"; otherwise
            // the designer text stays.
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
        private void DiscountM_Load(object sender, EventArgs e)
        {
            try
            {
                GetInfo();         //取得打折方案信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得打折方案信息
        /// </summary>
        private void GetInfo()
        {
            try
            {
                // The flag is pasted into the column name, so flag "1" reads ItemText1. The
                // subqueries turn the stored DiscountFlag and UseYn codes into display text, and
                // yield NULL when TBComboList has no match.
                this.sql = @"SELECT DiscountID,DiscountName0,DiscountName1,DiscountValue,
                (SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + @" FROM TBComboList WHERE ListName='DiscountFlag' AND ItemValue=TBDiscountType.DiscountFlag) AS DiscountFlag,
                (SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + @" FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBDiscountType.UseYn) AS UseYn FROM TBDiscountType ORDER BY OrderID";
                // With auto columns off, only the designer's columns show, each bound by its
                // DataPropertyName.
                this.gvDiscount.AutoGenerateColumns = false;
                this.gvDiscount.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // An empty list disables delete and edit, since both need a current scheme.
                if (this.gvDiscount.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvDiscount.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
                // Called explicitly so that the rate grid follows the reloaded list, and is
                // cleared when the list is empty.
                GetRangeInfo();
            }
            catch
            {
                // Rethrows with the stack intact so that each caller shows the error in its own
                // message box.
                throw;
            }
        }

        /// <summary>
        /// 选中的打折方案改变时取得其各商品分类的折扣率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvDiscount_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GetRangeInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得当前打折方案各商品分类的折扣率(TBDiscountRange)，未设折扣率的分类为空，结账时不打折
        /// </summary>
        private void GetRangeInfo()
        {
            this.gvRange.AutoGenerateColumns = false;
            // With no scheme selected, the rates are cleared and save is disabled, so nothing can
            // be written without a DiscountID.
            if (this.gvDiscount.CurrentRow == null)
            {
                this.gvRange.DataSource = null;
                this.btnSave.Enabled = false;
                return;
            }
            // The scheme filter sits in the ON clause, not in WHERE, so every class still appears.
            // For example, 5 classes with 2 rates set give 5 rows, 3 of them with a NULL
            // DiscountValue.
            this.sql = "SELECT TBMenuClass.ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + @" AS ClassName,TBDiscountRange.DiscountValue FROM TBMenuClass
                LEFT JOIN TBDiscountRange ON TBDiscountRange.ClassID=TBMenuClass.ClassID AND TBDiscountRange.DiscountID=@DiscountID ORDER BY TBMenuClass.OrderID";
            this.gvRange.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter("@DiscountID", this.gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString()));
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// 保存事件：当前打折方案的折扣率全部重写，每个填了折扣率的商品分类一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvDiscount.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要设定折扣率的打折方案！");
                    return;
                }
                // Commits a cell still being edited; without this the last typed rate would not be
                // read by the loop below.
                this.gvRange.EndEdit();
                string discountID = this.gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString();
                // Saving rewrites the whole set: all rows for this scheme are removed first, so a
                // class whose rate was cleared ends with no row.
                this.sql = "DELETE FROM TBDiscountRange WHERE DiscountID=@DiscountID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@DiscountID", discountID));
                this.sql = "INSERT INTO TBDiscountRange (ClassID,DiscountID,DiscountValue) VALUES (@ClassID,@DiscountID,@DiscountValue)";
                foreach (DataGridViewRow row in this.gvRange.Rows)
                {
                    // Convert.ToString gives "" for both null and DBNull, so blank cells are
                    // skipped, including the NULLs from the LEFT JOIN.
                    if (Convert.ToString(row.Cells["RangeValue"].Value) != "")
                    {
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@ClassID", row.Cells["ClassID"].Value.ToString()),
                            new SQLiteParameter("@DiscountID", discountID), new SQLiteParameter("@DiscountValue", row.Cells["RangeValue"].Value.ToString()));
                    }
                }
                this.ShowMessge(6, "打折方案折扣率保存成功！");
                // Reloads the grid so that it shows what was stored.
                this.GetRangeInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                if (this.gvDiscount.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的打折方案信息！");
                    return;
                }
                // Deletion goes ahead only on Yes. The scheme row is removed first, then its rate
                // rows, so no rates are left for a deleted scheme.
                if (this.ShowMessge(2, "您确定要删除当前打折方案信息吗？",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.sql = "DELETE FROM TBDiscountType WHERE DiscountID=@DiscountID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@DiscountID", this.gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString()));
                    this.sql = "DELETE FROM TBDiscountRange WHERE DiscountID=@DiscountID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter("@DiscountID", this.gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString()));
                    this.ShowMessge(3, "打折方案信息删除成功！");
                    // Reloading reselects the first remaining scheme and rebinds its rates.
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
                // An empty ID is passed for a new scheme. The list reloads for any result other
                // than No, and the using block disposes of the dialog afterwards.
                using (DiscountS frm = new DiscountS(""))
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
        /// Opens the same dialog as edit for the current scheme, but returns silently when no row
        /// is current.
        /// </summary>
        private void gvDiscount_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvDiscount.CurrentRow == null)
                {
                    return;
                }
                using (DiscountS frm = new DiscountS(this.gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString()))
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
                if (gvDiscount.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的打折方案信息！");
                    return;
                }
                using (DiscountS frm = new DiscountS(this.gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString()))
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
