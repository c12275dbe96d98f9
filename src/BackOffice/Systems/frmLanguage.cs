/*
 * Lets the user edit the translated interface texts against the Chinese originals, one category at
 * a time. On load, the form builds a tree with three fixed category roots (menus, list items,
 * dialog messages). Below them it adds one node per top-level menu, each holding its sub-menu
 * leaves. It then fills the grid with the menu texts. Each node's Tag string decides both which
 * table the grid loads when that node is selected and which UPDATE the save button runs. The
 * grid's hidden id column carries the row key, joined with '_', which the save handler splits back
 * into parameters.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.Systems
{
    public partial class frmLanguage : BaseForm
    {
        private string strSql = "";
        /// <summary>
        /// Set to 1 only while the load handler builds the tree, so that AfterSelect events raised
        /// during loading skip reloading the grid.
        /// </summary>
        int isFist = 0;
        //构造函数
        public frmLanguage()
        {
            InitializeComponent();
        }

        #region 窗口事件

        /// <summary>
        /// 窗口装载
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void frmLanguage_Load(object sender, EventArgs e)
        {
            try
            {
                // Raising the flag before building the tree matters because setting SelectedNode
                // inside GetClassInfo fires AfterSelect; the grid is filled directly there
                // instead.
                isFist = 1;

                GetClassInfo(); 

                isFist = 0;
            }
            catch (Exception ex)
            {
                isFist = 0;
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 自定义函数

        /// <summary>
        /// 取得类信息
        /// </summary>
        private void GetClassInfo()
        {
            //临时变量定义
            TreeNode tnTemp = new TreeNode();
            TreeNode tnTemp2 = new TreeNode();
            TreeNode tnTemp3 = new TreeNode();

            try
            {
                // Clearing first keeps a repeated call from adding the roots and menu nodes a
                // second time.
                tvClass.Nodes.Clear();

                //根节点系统菜单
                tnTemp = new TreeNode("系统菜单", 0, 0);
                // Tags "1", "2" and "3" mark the category roots; GetMessageInfo and btnSave_Click
                // branch on these exact strings.
                tnTemp.Tag = "1";
                tvClass.Nodes.Add(tnTemp);

                //根节点列表信息
                tnTemp = new TreeNode("列表信息", 0, 0);
                tnTemp.Tag = "2";
                tvClass.Nodes.Add(tnTemp);

                //根节点对话框信息
                tnTemp = new TreeNode("对话框信息", 0, 0);
                tnTemp.Tag = "3";
                tvClass.Nodes.Add(tnTemp);

                //遍历系统菜单信息
                strSql = "SELECT MenuTire,MenuTitle0,MenuTitle1,MenuPath FROM TBProgram WHERE SystemFlag=0 AND UseYn=0";
                DataTable dtTemp = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                // DataTable expression SUBSTRING is 1-based, so this keeps rows whose characters 3
                // to 6 are "0000"; for example "010000" is a top-level menu and "010200" is not.
                DataRow[] drTemp = dtTemp.Select("SUBSTRING(MenuTire,3,4)='0000'");
                DataRow[] drTemp2;
                for (int i = 0; i < drTemp.Length; i++)
                {
                    // The column name is built from LANGUAGE_FLAG, so the flag must be 0 or 1 to
                    // match a column in the query above; any other value makes the indexer throw.
                    tnTemp2 = new TreeNode(drTemp[i]["MenuTitle" + ParamInfo.LANGUAGE_FLAG].ToString(), 1, 1);
                    // Tag "0" marks a menu group; selecting it empties the grid, and saving does
                    // nothing.
                    tnTemp2.Tag = "0";
                    // Children share the parent's first two characters; the C# Substring(0, 2) is
                    // 0-based and takes the same characters as SUBSTRING(MenuTire,1,2). For
                    // "010000" it matches "010200" but not "020100".
                    drTemp2 = dtTemp.Select("SUBSTRING(MenuTire,1,2)='" + drTemp[i]["MenuTire"].ToString().Substring(0, 2) + "' AND SUBSTRING(MenuTire,3,4)<>'0000'");
                    for (int j = 0; j < drTemp2.Length; j++)
                    {
                        tnTemp3 = new TreeNode(drTemp2[j]["MenuTitle" + ParamInfo.LANGUAGE_FLAG].ToString(), 2, 2);
                        // A leaf's Tag is the text after the last '.' in MenuPath, so
                        // "A.Systems.frmUser" gives "frmUser"; a path with no '.' keeps the whole
                        // string.
                        tnTemp3.Tag = drTemp2[j]["MenuPath"].ToString().Substring(drTemp2[j]["MenuPath"].ToString().LastIndexOf(".") + 1);
                        tnTemp2.Nodes.Add(tnTemp3);
                    }
                    tvClass.Nodes.Add(tnTemp2);
                }

                // This selection fires AfterSelect, which is skipped while isFist is 1.
                tvClass.SelectedNode = tvClass.Nodes[0];

                //显示系统信息
                strSql = "SELECT MenuTire id,MenuTitle0 MsgC,MenuTitle1 MsgW FROM TBProgram WHERE SystemFlag=0 AND UseYn=0";
                // Loads the same query as the Tag "1" branch of GetMessageInfo, so the grid
                // matches the selected "系统菜单" root.
                gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
            }
            catch (Exception ex)
            {
                // Rethrown errors reach frmLanguage_Load, which shows them in a message box.
                throw ex;
            }
        }

        /// <summary>
        /// 取得消息信息
        /// </summary>
        private void GetMessageInfo()
        {
            try
            {
                DataTable dt;

                // A group node, or no selection, keeps the current grid table but removes its
                // rows, so no texts are shown.
                if ((tvClass.SelectedNode == null) || (tvClass.SelectedNode.Tag.ToString() == "0"))
                {
                    dt = (DataTable)gvMenu.DataSource;
                    dt.Rows.Clear();
                    gvMenu.DataSource = dt;
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "1")
                {
                    strSql = "SELECT MenuTire id,MenuTitle0 MsgC,MenuTitle1 MsgW FROM TBProgram WHERE SystemFlag=0 AND UseYn=0";
                    gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "2")
                {
                    // Every branch aliases its columns to id, MsgC and MsgW so that the same grid
                    // columns bind whatever table is loaded.
                    strSql = "SELECT ListName||'_'||ItemValue id,ItemText0 MsgC,ItemText1 MsgW FROM TBComboList";
                    gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "3")
                {
                    // Here the original text comes from Message1 and the editable text from
                    // Message, which is the column the save handler writes.
                    strSql = "SELECT ID id,Message1 MsgC,Message MsgW FROM TBMessageBox";
                    gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                }
                else
                {
                    // Any other Tag is a form leaf. Dropping the last character on both sides
                    // means that Tag "frmUser" ("frmUse" after trimming) matches FormIDs such as
                    // "frmUse1" or "frmUsex". ToolStripButton rows are left out of the grid.
                    strSql = "SELECT FormID||'_'||ControlType||'_'||ControlName||'_'||ColName id,ControlText1 MsgC,ControlText MsgW FROM TBLanguage WHERE SUBSTRING(FormID,1,LEN(FormID)-1)='"+tvClass.SelectedNode.Tag.ToString().Substring(0,tvClass.SelectedNode.Tag.ToString().Length-1).Replace("'", "''")+"' AND ControlType<>'ToolStripButton'";
                    gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 保存按钮单击
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Group nodes have no table to write to, so nothing is saved.
                if (tvClass.SelectedNode.Tag.ToString() == "0")
                {
                    return;
                }

                //参数定义
                SQLiteParameter[] sqlParameter;

                int intCounter;

                if (tvClass.SelectedNode.Tag.ToString() == "1")
                {
                    // Each row issues its own UPDATE keyed by the hidden id; only the MsgW cell is
                    // written, because the MsgC column is read-only.
                    for (intCounter = 0; intCounter < gvMenu.Rows.Count; intCounter++)
                    {
                        sqlParameter = new SQLiteParameter[2];
                        sqlParameter[0] = new SQLiteParameter("@MenuTitle1", gvMenu.Rows[intCounter].Cells["MsgW"].Value.ToString());
                        sqlParameter[1] = new SQLiteParameter("@MenuTire", gvMenu.Rows[intCounter].Cells["id"].Value.ToString());

                        strSql = "UPDATE TBProgram SET MenuTitle1=@MenuTitle1 WHERE MenuTire=@MenuTire";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParameter);
                    }

                    ShowMessge(6, "系统菜单信息修改成功！");
                    
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "2")
                {
                    for (intCounter = 0; intCounter < gvMenu.Rows.Count; intCounter++)
                    {
                        sqlParameter = new SQLiteParameter[3];
                        // The id was built as ListName_ItemValue in GetMessageInfo; splitting on
                        // '_' takes the key parts back in the same order.
                        sqlParameter[0] = new SQLiteParameter("@ListName", gvMenu.Rows[intCounter].Cells["id"].Value.ToString().Split('_')[0]);
                        sqlParameter[1] = new SQLiteParameter("@ItemValue", gvMenu.Rows[intCounter].Cells["id"].Value.ToString().Split('_')[1]);
                        sqlParameter[2] = new SQLiteParameter("@ItemText1", gvMenu.Rows[intCounter].Cells["MsgW"].Value.ToString());

                        strSql = "UPDATE TBComboList SET ItemText1=@ItemText1 WHERE ListName=@ListName AND ItemValue=@ItemValue";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParameter);
                    }

                    ShowMessge(6, "列表信息修改成功！");
                }
                else if (tvClass.SelectedNode.Tag.ToString() == "3")
                {
                    for (intCounter = 0; intCounter < gvMenu.Rows.Count; intCounter++)
                    {
                        sqlParameter = new SQLiteParameter[2];
                        sqlParameter[0] = new SQLiteParameter("@ID", gvMenu.Rows[intCounter].Cells["id"].Value.ToString());
                        sqlParameter[1] = new SQLiteParameter("@Message", gvMenu.Rows[intCounter].Cells["MsgW"].Value.ToString());

                        strSql = "UPDATE TBMessageBox SET Message=@Message WHERE ID=@ID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParameter);
                    }

                    ShowMessge(6, "对话框信息修改成功！");
                }
                else
                {
                    for (intCounter = 0; intCounter < gvMenu.Rows.Count; intCounter++)
                    {
                        sqlParameter = new SQLiteParameter[5];
                        // The id holds FormID, ControlType, ControlName and ColName joined by '_',
                        // so parts 0 to 3 map onto the four key columns in that order.
                        sqlParameter[0] = new SQLiteParameter("@FormID", gvMenu.Rows[intCounter].Cells["id"].Value.ToString().Split('_')[0]);
                        sqlParameter[1] = new SQLiteParameter("@ControlType", gvMenu.Rows[intCounter].Cells["id"].Value.ToString().Split('_')[1]);
                        sqlParameter[2] = new SQLiteParameter("@ControlName", gvMenu.Rows[intCounter].Cells["id"].Value.ToString().Split('_')[2]);
                        sqlParameter[3] = new SQLiteParameter("@ColName", gvMenu.Rows[intCounter].Cells["id"].Value.ToString().Split('_')[3]);
                        sqlParameter[4] = new SQLiteParameter("@ControlText", gvMenu.Rows[intCounter].Cells["MsgW"].Value.ToString());

                        strSql = "UPDATE TBLanguage SET ControlText=@ControlText WHERE FormID=@FormID AND ControlType=@ControlType AND ControlName=@ControlName AND ColName=@ColName";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParameter);
                    }
                    ShowMessge(6, "系统语言修改成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 树形菜单切换
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Skips reloading while the load handler is still building the tree.
                if (isFist == 1) return;

                GetMessageInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        
    }
}
