/*
 * Lists product categories from TBMenuClass in a read-only grid and lets the user add, edit or
 * delete them, using the ClassS dialog for add and edit. The id0 passed to the constructor sets
 * the level shown: an empty string lists top-level categories (rows whose ClassID equals
 * ParentID), and any other value lists that parent's children and shows the parent's name in
 * lbClass0. GetClassInfo reloads the grid after every dialog and delete. It and the row-click
 * handler allow Edit and Delete only when the current row's Flag is not "0". sql_ is shared
 * scratch text that each query overwrites before it runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class ClassM : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the SQL text for whichever query runs next; every method assigns it before use, so
        /// nothing carries over between calls.
        /// </summary>
        private string sql_ = "";
        // 父级分类ID
        private string id0_ = "";

        /// <summary>
        /// id0 is the parent category ID; an empty or whitespace-only value means the form works on
        /// top-level categories.
        /// </summary>
        public ClassM(string id0)
        {
            InitializeComponent();
            // 判断语言标识
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                // Called only when LANGUAGE_FLAG is "1", and after InitializeComponent so the
                // controls it receives already exist.
                GetLanguage(this);
            }
            // Stored after construction and read by Load and by every handler to decide both the
            // query and the mode ClassS opens in.
            id0_ = id0;
        }

        #region 调用事件

        //*****************************************************************
        // 功能说明：页面加载，处理方法
        // 参数说明：无
        // 返回信息：无
        //*****************************************************************
        private void ClassM_Load(object sender, EventArgs e)
        {
            // AutoGenerateColumns is turned off before any binding, so only the designer columns,
            // matched through DataPropertyName, appear; the parent label is filled before the
            // grid.
            try
            {
                // 开始初始化
                gvClass.AutoGenerateColumns = false;
                // 显示上级分类
                GetMaxClassInfo();
                // 显示当前分类
                GetClassInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        // 显示上级分类
        private void GetMaxClassInfo()
        {
            try
            {
                // At top level there is no parent whose name can be shown, so the label is hidden
                // instead.
                if (id0_.Trim() == "")
                {
                    lbClass0.Visible = false;
                    return;
                }
                else
                {
                    // LANGUAGE_FLAG is appended to the column name, so flag "0" reads ClassName0
                    // and flag "1" reads ClassName1; id0_ goes into the text as a bare numeric ID.
                    sql_ = "SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=" + id0_;
                    using (SQLiteDataReader sdr = SqlHelper.ExecuteReader(CommandType.Text, sql_))
                    {
                        // If several rows matched, the last one's name would win; with no match
                        // the label keeps its designer text.
                        while (sdr.Read())
                        {
                            lbClass0.Text = "当前大类：" + sdr.GetString(0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 显示当前分类
        private void GetClassInfo()
        {
            try
            {
                // Both buttons are re-enabled first so that a reload clears any disabled state
                // left from an earlier selection.
                btnDel.Enabled = true;
                btnEdit.Enabled = true;
                if (id0_.Trim() != "")
                {
                    // Children of id0_ only; the ClassID<>ParentID test leaves out a top-level
                    // row, which stores its own ID as ParentID.
                    sql_ = "SELECT ClassID, ClassName0, ClassName1,Flag FROM TBMenuClass WHERE ParentID=" + id0_.ToString() + " AND  ClassID<>ParentID ORDER BY OrderID";
                }
                else
                {
                    // Top-level categories are recognised by ClassID equal to ParentID, which
                    // ClassS sets right after inserting a new top-level row.
                    sql_ = "SELECT ClassID, ClassName0, ClassName1, Flag FROM TBMenuClass WHERE ClassID=ParentID ORDER BY OrderID";
                }
                using (DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql_))
                {
                    gvClass.DataSource = dt;
                }
                // An empty result leaves no current row, so nothing can be edited or deleted.
                if (gvClass.CurrentRow == null)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                    return;
                }
                // Flag "0" marks a base category that may not be edited or deleted; ClassS also
                // locks its fields for such rows, and new rows are saved with Flag "1".
                if (gvClass.CurrentRow.Cells["Flag"].Value.ToString() == "0")
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens ClassS with an empty category ID, which puts it in add mode under the current
        /// parent. Any result other than No, including the Cancel that a plain close returns,
        /// reloads the grid.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (ClassS cl = new ClassS(id0_, ""))
                {
                    if (cl.ShowDialog() != DialogResult.No)
                    {
                        GetClassInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Re-applies the Flag rule from GetClassInfo on every cell click so the buttons follow the
        /// selected row.
        /// </summary>
        private void gvClass_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvClass.CurrentRow == null)
                {
                    return;
                }
                if (gvClass.CurrentRow.Cells["Flag"].Value.ToString() == "0")
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-click edits the row just like btnEdit, but silently does nothing for Flag "0"
        /// rows.
        /// </summary>
        private void gvClass_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvClass.CurrentRow == null)
                {
                    return;
                }
                if (gvClass.CurrentRow.Cells["Flag"].Value.ToString() == "0")
                {
                    return;
                }
                // ClassID is a hidden but bound column; its value puts ClassS into edit mode for
                // this row.
                using (ClassS cl = new ClassS(id0_, gvClass.CurrentRow.Cells["ClassID"].Value.ToString()))
                {
                    if (cl.ShowDialog() != DialogResult.No)
                    {
                        GetClassInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// There is no Flag check here; the button is already disabled for Flag "0" rows.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvClass.CurrentRow == null)
                {
                    ShowMessge(4, "请选择要进行修改的商品分类信息！");
                    return;
                }
                using (ClassS cl = new ClassS(id0_, gvClass.CurrentRow.Cells["ClassID"].Value.ToString()))
                {
                    if (cl.ShowDialog() != DialogResult.No)
                    {
                        GetClassInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvClass.CurrentRow == null)
                {
                    ShowMessge(1, "请选择要进行删除的商品分类信息！");
                    return;
                }

                // Deletion proceeds only when ShowMessge returns Yes from the Yes/No prompt.
                if (ShowMessge(2, "您确定要删除当前商品分类信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    sql_ = "DELETE FROM TBMenuClass WHERE ClassID=@ClassID";
                    // Removes only the selected row; rows whose ParentID points at it are not
                    // changed by this statement.
                    SQLiteParameter[] p = new SQLiteParameter[] { new SQLiteParameter("@ClassID", gvClass.CurrentRow.Cells["ClassID"].Value.ToString()) };
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, p);
                    ShowMessge(3, "商品分类信息删除成功！");
                    // Reloading drops the deleted row and recomputes the button states for the new
                    // current row.
                    GetClassInfo();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
