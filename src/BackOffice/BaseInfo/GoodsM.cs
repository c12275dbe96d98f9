/*
 * Shows a two-level goods class tree, a grid of goods filtered by the selected class and by a code
 * or pinyin search, and the selected item's picture and ingredient list, all read from the
 * database with SQL text built in this form. GoodsM_Load first builds the tree, then fills the
 * goods grid, then the ingredient grid. Tree selection, grid clicks, the search button and the
 * add, edit, delete and ingredient dialogs re-run GetMenuInfo and then GetSubMenuInfo. That order
 * matters because GetSubMenuInfo reads gvMenu's row count and current row. The isFist flag mutes
 * tvClass_AfterSelect while code, not the user, changes the tree selection.
 */
namespace TortaVo.BackOffice.BaseInfo {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using TortaVo.Properties;

    /// <summary>
    /// 商品信息管理类
    /// </summary>
    public class GoodsM : BaseForm {
        /// <summary>
        /// Shared scratch buffer for SQL text; each loading, query and delete step overwrites it
        /// before running its statement, so it holds no state between calls.
        /// </summary>
        private string SqlStr = "";
        #region 申明部分

        private GroupBox gbType;
        private TreeView tvClass;
        private GroupBox gbGoods;
        private PictureBox pbMenuImg;
        private DataGridView gvMenu;
        private DataGridView gvSubMenu;
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private ImageButton btnSubAdd;
        private ImageList imageList1;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName0;
        private DataGridViewTextBoxColumn MenuName1;
        private DataGridViewTextBoxColumn QueryID;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn CPrice;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn Rate;
        private DataGridViewCheckBoxColumn IsSale;
        private DataGridViewCheckBoxColumn IsCompo;
        private DataGridViewCheckBoxColumn IsStock;
        private DataGridViewCheckBoxColumn IsDiscount;
        private DataGridViewCheckBoxColumn IsStop;
        private DataGridViewCheckBoxColumn IsService;
        private DataGridViewCheckBoxColumn IsShowClient;
        private DataGridViewTextBoxColumn RemarkName;
        private DataGridViewTextBoxColumn colAuto;
        private DataGridViewTextBoxColumn GoodsName;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Nums;
        private DataGridViewTextBoxColumn SubUnit;
        private DataGridViewTextBoxColumn GoodsID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private TextBox txtID;
        private Label lbID;
        private Button btnFind;
        /// <summary>
        /// Set to 1 while the form reloads itself, so that tvClass_AfterSelect returns at once
        /// instead of clearing the search box and loading twice; it is reset to 0 afterwards.
        /// </summary>
        private int isFist = 0;

        #endregion

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public GoodsM() {
            // Builds the controls and hooks up every event handler in this class, including Load,
            // which does the first data fill.
            this.InitializeComponent();
        }

        /// <summary>
        /// 加载窗体显示商品信息
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e"> EventArgs 类型，</param>
        private void GoodsM_Load(object sender, EventArgs e) {
            try {
                // GetClassInfo sets tvClass.SelectedNode, which raises AfterSelect; the flag keeps
                // that handler from running a second load in the middle of this one.
                this.isFist = 1;

                //加载功能菜单商品类信息
                this.GetClassInfo();

                //加载商品信息
                this.GetMenuInfo();

                //加载商品配料信息
                this.GetSubMenuInfo();

                // Reached only when all three loads succeed; if one throws, the flag stays 1 and
                // tree clicks do nothing until btnFind_Click resets it.
                this.isFist = 0;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载商品信息
        /// </summary>
        private void GetMenuInfo() {
            try {
                DataTable dtTemp;
                int i;
                // Single quotes are doubled because the search text is pasted straight into the
                // LIKE patterns below; txtID allows at most 4 characters.
                string findID = this.txtID.Text.Replace("'", "''");
                // Three cases follow the tree depth: the root shows every goods item, a
                // first-level class shows itself plus its child classes, and a second-level class
                // shows only itself. Classes 1, 2 and 3 are left out in every case, as they are in
                // the tree.
                if (this.tvClass.SelectedNode.Text.Trim() == "全部分类") {
                    // ParamInfo.LANGUAGE_FLAG is appended to the ClassName, UnitName and
                    // RemarkName column names, so the class, unit and remark texts come from the
                    // column variant for the current language.
                    this.SqlStr = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG +
                                  " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" +
                                  ParamInfo.LANGUAGE_FLAG +
                                  " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice,CPrice,MPrice,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" +
                                  ParamInfo.LANGUAGE_FLAG + " RemarkName FROM TBMenuList WHERE (MenuID LIKE '%" + findID +
                                  "%' OR QueryID LIKE '%" + findID + "%') AND  ClassID<>1 AND  ClassID<>2 AND  ClassID<>3";
                }
                else if (this.tvClass.SelectedNode.Parent.Text.Trim() == "全部分类") { //同级
                    // First-level classes are stored with ClassID equal to ParentID (see
                    // GetClassInfo), so for a selected top-level class X this returns X itself and
                    // every class whose ParentID is X.
                    this.SqlStr = "SELECT ClassID FROM TBMenuClass WHERE ParentID IN (SELECT ParentID FROM TBMenuClass WHERE ClassID=" +
                            ToSqlString(this.tvClass.SelectedNode.Tag.ToString().Trim()) + ")";
                    dtTemp = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);

                    if (dtTemp.Rows.Count > 0) {
                        this.SqlStr = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG +
                                      " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" +
                                      ParamInfo.LANGUAGE_FLAG +
                                      " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice,CPrice,MPrice,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" +
                                      ParamInfo.LANGUAGE_FLAG + " RemarkName FROM TBMenuList WHERE (";
                        // Builds one "ClassID=... OR" term per class found; for classes 5 and 7
                        // the clause becomes "( ClassID='5' OR  ClassID='7' OR ".
                        for (i = 0; i < dtTemp.Rows.Count; i++) {
                            this.SqlStr = SqlStr + " ClassID=" + ToSqlString(dtTemp.Rows[i]["ClassID"].ToString()) + " OR ";
                        }
                        // Cutting the last three characters removes the final "OR " before the
                        // bracket is closed, so the example above ends as "( ClassID='5' OR
                        // ClassID='7' )".
                        this.SqlStr = this.SqlStr.Substring(0, this.SqlStr.Length - 3) + ")";
                        this.SqlStr = this.SqlStr + " AND (MenuID LIKE '%" + findID + "%' OR QueryID LIKE '%" + findID +
                                      "%') AND  ClassID<>1 AND  ClassID<>2 AND  ClassID<>3";
                    }
                    else {
                        // Runs when no class matched the selected ID; this query filters only on
                        // ClassID=0 and ignores the search text.
                        this.SqlStr = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG +
                                      " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" +
                                      ParamInfo.LANGUAGE_FLAG +
                                      " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice,CPrice,MPrice,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" +
                                      ParamInfo.LANGUAGE_FLAG + " RemarkName FROM TBMenuList WHERE ClassID=0";
                    }
                }
                else {
                    // A second-level node: its Tag holds its own ClassID, which is quoted by
                    // ToSqlString.
                    this.SqlStr = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG +
                                  " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" +
                                  ParamInfo.LANGUAGE_FLAG +
                                  " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,SPrice,CPrice,MPrice,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" +
                                  ParamInfo.LANGUAGE_FLAG + " RemarkName FROM TBMenuList  WHERE ClassID=" + ToSqlString(this.tvClass.SelectedNode.Tag.ToString().Trim());
                    this.SqlStr = this.SqlStr + " AND (MenuID LIKE '%" + findID + "%' OR QueryID LIKE '%" + findID +
                                  "%') AND  ClassID<>1 AND  ClassID<>2 AND  ClassID<>3";
                }
                // Binding replaces the grid's rows, and the bound columns line up with gvMenu's
                // columns through their DataPropertyName.
                this.gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);

                // Edit and delete are enabled only when there is at least one row to act on.
                if (this.gvMenu.Rows.Count == 0) {
                    this.btnEdit.Enabled = false;
                    this.btnDel.Enabled = false;
                }
                else {
                    this.btnEdit.Enabled = true;
                    this.btnDel.Enabled = true;
                }
            }
            catch (Exception ex) {
                // Errors go back to the caller, whose handler shows them in a message box.
                throw ex;
            }
        }

        /// <summary>
        /// 加载商品配料信息
        /// </summary>
        private void GetSubMenuInfo() {
            try {

                // With no goods row there is no current item, so the picture falls back to NoPic
                // and the ingredient button is disabled.
                if (this.gvMenu.Rows.Count == 0) {
                    this.pbMenuImg.Image = Resources.NoPic;
                    this.btnSubAdd.Enabled = false;
                    // WHERE MenuID='' is used to fetch an empty table with the same columns, which
                    // clears gvSubMenu while its bound columns stay in place.
                    this.SqlStr = "SELECT '' GoodsName,'' Price,Nums,'' SubUnit,GoodsID FROM TBMenuGoods WHERE MenuID=''";
                    this.gvSubMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);
                }
                else {
                    //加载图片
                    this.SqlStr = "SELECT MenuImage FROM TBMenuList WHERE MenuID=" + ToSqlString(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());

                    // The image column is read for the current row only; a database NULL shows the
                    // NoPic resource, and any other value is cast to byte[] and passed to
                    // convertImg.
                    object dtImg = SqlHelper.ExecuteScalar(CommandType.Text, this.SqlStr);
                    if (dtImg is System.DBNull) {
                        this.pbMenuImg.Image = Resources.NoPic;
                    }
                    else {
                        this.pbMenuImg.Image = this.convertImg((byte[])dtImg);
                    }

                    //加载配料信息
                    if (this.gvMenu.CurrentRow.Cells["ClassName"].Value.ToString().Trim() == "消耗品" ||
                        this.gvMenu.CurrentRow.Cells["IsCompo"].Value.ToString().Trim() == "True") {
                        this.SqlStr = "SELECT '' GoodsName,'' Price,Nums,'' SubUnit,GoodsID FROM TBMenuGoods WHERE MenuID=''";
                        this.gvSubMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);
                        this.btnSubAdd.Enabled = false;
                    }
                    else {
                        // Each TBMenuGoods row for the current item is shown with the ingredient's
                        // name, its MPrice as Price, and its unit, all looked up in TBMenuList and
                        // TBUnit by GoodsID.
                        this.SqlStr = "SELECT (SELECT MenuName" + ParamInfo.LANGUAGE_FLAG +
                                      " FROM TBMenuList WHERE MenuID=GoodsID) GoodsName,(SELECT MPrice FROM TBMenuList WHERE MenuID=GoodsID) Price,Nums,(SELECT UnitName" +
                                      ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID IN (SELECT UnitID FROM TBMenuList WHERE MenuID=GoodsID)) SubUnit,GoodsID FROM TBMenuGoods WHERE MenuID=" + ToSqlString(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                        this.gvSubMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);
                        this.btnSubAdd.Enabled = true;
                    }
                }
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// 获取功能菜单分类信息
        /// </summary>
        private void GetClassInfo() {
            // The three nodes are reassigned before use inside the try block.
            TreeNode tnRoot = new TreeNode();
            TreeNode tnNode = new TreeNode();
            TreeNode tnSNode = new TreeNode();

            try {
                // Clears the tree so that each call rebuilds it from the database.
                this.tvClass.Nodes.Clear();
                tnRoot = new TreeNode("全部分类", 0, 0);

                // Classes 1, 2 and 3 are excluded here just as in GetMenuInfo, so they never show
                // in the tree or in its goods list.
                this.SqlStr = "SELECT * FROM TBMenuClass WHERE ClassID<>1 AND  ClassID<>2 AND  ClassID<>3 ORDER BY OrderID";
                DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, this.SqlStr);
                // Rows whose ClassID equals their ParentID are treated as first-level classes; the
                // others become their children, so the tree has only two levels below the root.
                DataRow[] drC = dtClass.Select("ClassID=ParentID");
                for (int i = 0; i < drC.Length; i++) {
                    // The image indexes 0, 1 and 2 pick the root, folder and page icons from
                    // imageList1; each Tag stores ClassID as a string for GetMenuInfo to use.
                    tnNode = new TreeNode(drC[i]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 1, 1);
                    tnNode.Tag = drC[i]["ClassID"].ToString();

                    //加载二级分类
                    DataRow[] drCS = dtClass.Select(
                            "ParentID=" + drC[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                    for (int j = 0; j < drCS.Length; j++) {
                        tnSNode = new TreeNode(drCS[j]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 2, 2);
                        tnSNode.Tag = drCS[j]["ClassID"].ToString();
                        tnNode.Nodes.Add(tnSNode);
                    }
                    tnRoot.Nodes.Add(tnNode);
                }

                this.tvClass.Nodes.Add(tnRoot);
                this.tvClass.ExpandAll();

                // Selecting the root makes GetMenuInfo's first branch the default view; this
                // raises AfterSelect, which callers mute with isFist.
                this.tvClass.SelectedNode = this.tvClass.Nodes[0];
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// 商品分类单击选择事件
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">TreeViewEventArgs，TreeView事件类型</param>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                // Returns early while the form is loading itself, so a user click is the only
                // thing that triggers the reload below.
                if (this.isFist == 1) {
                    return;
                }

                // Clears the search text so the new class is shown without the previous filter.
                this.txtID.Text = "";

                this.GetMenuInfo();

                this.GetSubMenuInfo();
            }
            catch (Exception exp) {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 商品信息单击当前行单元格事件
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">DataGridViewCellMouseEventArgs，DataGridView鼠标事件类型</param>
        private void gvMenu_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            try {
                // Clicks on header cells can leave CurrentRow null; only the ingredient grid and
                // picture are refreshed, since the goods list itself has not changed.
                if (this.gvMenu.CurrentRow == null) {
                    return;
                }

                this.GetSubMenuInfo();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 新建商品
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">EventArgs类型，标准事件类型</param>
        private void btnAdd_Click(object sender, EventArgs e) {
            // An empty ID opens GoodsS for a new item; the lists reload unless the dialog returns
            // No.
            using (GoodsS frm = new GoodsS(""))
            if (frm.ShowDialog() != DialogResult.No) {
                this.GetMenuInfo();
                this.GetSubMenuInfo();
            }
        }

        /// <summary>
        /// 编辑双击商品信息
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">DataGridViewCellMouseEventArgs类型，DataGridView鼠标事件类型</param>
        private void gvMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            try {
                if (this.gvMenu.CurrentRow == null) {
                    return;
                }

                // Double-clicking a row does the same as btnEdit_Click, opening GoodsS for the
                // current row's MenuID.
                using (GoodsS frm = new GoodsS(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No) {
                    this.GetMenuInfo();
                    this.GetSubMenuInfo();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 编辑商品配料
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">EventArgs类型，标准事件类型</param>
        private void btnSubAdd_Click(object sender, EventArgs e) {
            try {
                if (this.gvMenu.CurrentRow == null) {
                    return;
                }

                // SubGoodsS edits the ingredients of the current item; only the ingredient grid is
                // reloaded afterwards, since the goods list is not changed.
                using (SubGoodsS frm = new SubGoodsS(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No) {
                    this.GetSubMenuInfo();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 编辑商品信息
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">EventArgs类型，标准事件类型</param>
        private void btnEdit_Click(object sender, EventArgs e) {
            try {
                if (this.gvMenu.CurrentRow == null) {
                    return;
                }

                // The goods grid and the ingredient grid are both reloaded after the dialog,
                // unless it returns No.
                using (GoodsS frm = new GoodsS(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()))
                if (frm.ShowDialog() != DialogResult.No) {
                    this.GetMenuInfo();
                    this.GetSubMenuInfo();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 商品信息删除事件
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">EventArgs类型，标准事件类型</param>
        private void btnDel_Click(object sender, EventArgs e) {
            try {
                if (this.gvMenu.CurrentRow == null) {
                    this.ShowMessge(1, "请选择要进行删除的商品信息！");
                    return;
                }

                // Nothing is deleted unless the user answers Yes.
                if (this.ShowMessge(2, "您确定要删除当前商品信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // The quoted ID is built once and reused in all four DELETE statements.
                    string menuID = ToSqlString(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    this.SqlStr = "DELETE FROM TBMenuList WHERE MenuID=" + menuID;
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.SqlStr);

                    // Removes the item both as an owner of ingredients and wherever it is used as
                    // an ingredient of another item.
                    this.SqlStr = "DELETE FROM TBMenuGoods WHERE MenuID=" + menuID + " OR GoodsID=" +
                                  menuID;
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.SqlStr);

                    // Likewise removes the item from TBMenuCompose both as the main item and as a
                    // sub item.
                    this.SqlStr = "DELETE FROM TBMenuCompose WHERE MenuID=" + menuID + " OR SubMenuID=" +
                                  menuID;
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.SqlStr);

                    // Each statement runs on its own; if one throws, the later ones are not run
                    // and the catch shows the error.
                    this.SqlStr = "DELETE FROM TBPlaceGoods WHERE MenuID=" + menuID;
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.SqlStr);
                    this.ShowMessge(3, "商品信息删除成功！");

                    this.GetMenuInfo();
                    this.GetSubMenuInfo();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 根据商品代码查询
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">EventArgs类型，标准事件类型</param>
        private void btnFind_Click(object sender, EventArgs e) {
            // The flag is set around the reload so that AfterSelect stays muted; unlike tree
            // selection, the search text is kept and used as the filter. This handler has no
            // try/catch, so an error is not turned into a message box here.
            this.isFist = 1;

            this.GetMenuInfo();

            this.GetSubMenuInfo();
            this.isFist = 0;
        }

        /// <summary>
        /// 鼠标离开查询按钮事件
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">EventArgs类型，标准事件类型</param>
        private void btnFind_MouseLeave(object sender, EventArgs e) {
            // Restores the normal image that the designer set for the search button.
            this.btnFind.BackgroundImage = Resources.btnFind0;
        }

        /// <summary>
        /// 光标移到查询按钮上事件
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">MouseEventArgs类型，标准事件类型</param>
        private void btnFind_MouseMove(object sender, MouseEventArgs e) {
            // Switches to the hover image while the pointer is over the search button.
            this.btnFind.BackgroundImage = Resources.btnFind12;
        }

        /// <summary>
        /// 查询按钮获取到焦点后转移到查询框
        /// </summary>
        /// <param name="sender">object类型，表示事件源</param>
        /// <param name="e">EventArgs类型，标准事件类型</param>
        private void btnFind_Enter(object sender, EventArgs e) {
            // Focus moving onto the search button, for example by Tab, is passed on to the search
            // box.
            this.txtID.Focus();
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside it, treating null as empty;
        /// for example O'Neil becomes 'O''Neil' and null becomes ''.
        /// </summary>
        private static string ToSqlString(string value) {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbType = new System.Windows.Forms.GroupBox();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSubAdd = new TortaVo.Common.Controls.ImageButton();
            this.gvMenu = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QueryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsSale = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsCompo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsStock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsDiscount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsStop = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsService = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsShowClient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RemarkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.gvSubMenu = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pbMenuImg = new System.Windows.Forms.PictureBox();
            this.gbType.SuspendLayout();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuImg)).BeginInit();
            this.SuspendLayout();
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.tvClass);
            this.gbType.Location = new System.Drawing.Point(2, 2);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(220, 564);
            this.gbType.TabIndex = 0;
            this.gbType.TabStop = false;
            this.gbType.Text = "商品类信息";
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(6, 20);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new System.Drawing.Size(207, 538);
            this.tvClass.TabIndex = 1;
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "folder.png");
            this.imageList1.Images.SetKeyName(2, "page.png");
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.txtID);
            this.gbGoods.Controls.Add(this.lbID);
            this.gbGoods.Controls.Add(this.btnFind);
            this.gbGoods.Controls.Add(this.btnSubAdd);
            this.gbGoods.Controls.Add(this.gvMenu);
            this.gbGoods.Controls.Add(this.tsBtn0);
            this.gbGoods.Controls.Add(this.gvSubMenu);
            this.gbGoods.Controls.Add(this.pbMenuImg);
            this.gbGoods.Location = new System.Drawing.Point(228, 2);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(714, 564);
            this.gbGoods.TabIndex = 13;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(572, 32);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(75, 21);
            this.txtID.TabIndex = 127;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(419, 38);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(147, 15);
            this.lbID.TabIndex = 128;
            this.lbID.Text = "商品代码/拼音码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(654, 17);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 126;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            // 
            // btnSubAdd
            // 
            this.btnSubAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSubAdd.BackgroundImage")));
            this.btnSubAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubAdd.FlatAppearance.BorderSize = 0;
            this.btnSubAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubAdd.ForeColor = System.Drawing.Color.White;
            this.btnSubAdd.Location = new System.Drawing.Point(220, 376);
            this.btnSubAdd.Name = "btnSubAdd";
            this.btnSubAdd.Size = new System.Drawing.Size(95, 22);
            this.btnSubAdd.TabIndex = 35;
            this.btnSubAdd.Text = "成分管理";
            this.btnSubAdd.UseVisualStyleBackColor = true;
            this.btnSubAdd.Click += new System.EventHandler(this.btnSubAdd_Click);
            // 
            // gvMenu
            // 
            this.gvMenu.AllowUserToAddRows = false;
            this.gvMenu.AllowUserToDeleteRows = false;
            this.gvMenu.AllowUserToOrderColumns = true;
            this.gvMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName0,
            this.MenuName1,
            this.QueryID,
            this.ClassName,
            this.UnitName,
            this.SPrice,
            this.CPrice,
            this.MPrice,
            this.Rate,
            this.IsSale,
            this.IsCompo,
            this.IsStock,
            this.IsDiscount,
            this.IsStop,
            this.IsService,
            this.IsShowClient,
            this.RemarkName,
            this.colAuto});
            this.gvMenu.EnableHeadersVisualStyles = false;
            this.gvMenu.Location = new System.Drawing.Point(6, 75);
            this.gvMenu.MultiSelect = false;
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.ReadOnly = true;
            this.gvMenu.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenu.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenu.RowTemplate.Height = 23;
            this.gvMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenu.Size = new System.Drawing.Size(702, 291);
            this.gvMenu.TabIndex = 14;
            this.gvMenu.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseClick);
            this.gvMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseDoubleClick);
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "菜品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "菜品名称(中)";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.Width = 150;
            // 
            // MenuName1
            // 
            this.MenuName1.DataPropertyName = "MenuName1";
            this.MenuName1.HeaderText = "菜品名称(外)";
            this.MenuName1.Name = "MenuName1";
            this.MenuName1.ReadOnly = true;
            this.MenuName1.Width = 150;
            // 
            // QueryID
            // 
            this.QueryID.DataPropertyName = "QueryID";
            this.QueryID.HeaderText = "拼音码";
            this.QueryID.Name = "QueryID";
            this.QueryID.ReadOnly = true;
            this.QueryID.Width = 120;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品分类";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 150;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "计量单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.SPrice.HeaderText = "销售价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 70;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.CPrice.HeaderText = "成本价";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Width = 70;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.MPrice.HeaderText = "2次加工价";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Width = 70;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "Rate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Rate.DefaultCellStyle = dataGridViewCellStyle6;
            this.Rate.HeaderText = "提成";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Width = 70;
            // 
            // IsSale
            // 
            this.IsSale.DataPropertyName = "IsSale";
            this.IsSale.HeaderText = "销售";
            this.IsSale.Name = "IsSale";
            this.IsSale.ReadOnly = true;
            this.IsSale.Width = 60;
            // 
            // IsCompo
            // 
            this.IsCompo.DataPropertyName = "IsCompo";
            this.IsCompo.HeaderText = "套餐";
            this.IsCompo.Name = "IsCompo";
            this.IsCompo.ReadOnly = true;
            this.IsCompo.Width = 60;
            // 
            // IsStock
            // 
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "库存";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Width = 60;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "打折";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Width = 60;
            // 
            // IsStop
            // 
            this.IsStop.DataPropertyName = "IsStop";
            this.IsStop.HeaderText = "停售";
            this.IsStop.Name = "IsStop";
            this.IsStop.ReadOnly = true;
            this.IsStop.Width = 60;
            // 
            // IsService
            // 
            this.IsService.DataPropertyName = "IsService";
            this.IsService.HeaderText = "服务费";
            this.IsService.Name = "IsService";
            this.IsService.ReadOnly = true;
            this.IsService.Width = 60;
            // 
            // IsShowClient
            // 
            this.IsShowClient.DataPropertyName = "IsShowClient";
            this.IsShowClient.HeaderText = "终端显示";
            this.IsShowClient.Name = "IsShowClient";
            this.IsShowClient.ReadOnly = true;
            this.IsShowClient.Width = 60;
            // 
            // RemarkName
            // 
            this.RemarkName.DataPropertyName = "RemarkName";
            this.RemarkName.HeaderText = "口味备注";
            this.RemarkName.Name = "RemarkName";
            this.RemarkName.ReadOnly = true;
            this.RemarkName.Width = 200;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "Column1";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new System.Drawing.Point(7, 17);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(200, 70);
            this.tsBtn0.TabIndex = 34;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建商品类";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改商品类";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除商品类";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvSubMenu
            // 
            this.gvSubMenu.AllowUserToAddRows = false;
            this.gvSubMenu.AllowUserToDeleteRows = false;
            this.gvSubMenu.AllowUserToOrderColumns = true;
            this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.Price,
            this.Nums,
            this.SubUnit,
            this.GoodsID,
            this.dataGridViewTextBoxColumn5});
            this.gvSubMenu.EnableHeadersVisualStyles = false;
            this.gvSubMenu.Location = new System.Drawing.Point(220, 404);
            this.gvSubMenu.MultiSelect = false;
            this.gvSubMenu.Name = "gvSubMenu";
            this.gvSubMenu.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gvSubMenu.RowHeadersVisible = false;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.gvSubMenu.RowTemplate.Height = 23;
            this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSubMenu.Size = new System.Drawing.Size(488, 154);
            this.gvSubMenu.TabIndex = 15;
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "配料名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 200;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Price.DefaultCellStyle = dataGridViewCellStyle10;
            this.Price.HeaderText = "成本价格";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // Nums
            // 
            this.Nums.DataPropertyName = "Nums";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Nums.DefaultCellStyle = dataGridViewCellStyle11;
            this.Nums.HeaderText = "数量";
            this.Nums.Name = "Nums";
            this.Nums.ReadOnly = true;
            // 
            // SubUnit
            // 
            this.SubUnit.DataPropertyName = "SubUnit";
            this.SubUnit.HeaderText = "计量单位";
            this.SubUnit.Name = "SubUnit";
            this.SubUnit.ReadOnly = true;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GoodsID.DefaultCellStyle = dataGridViewCellStyle12;
            this.GoodsID.HeaderText = "配料代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // pbMenuImg
            // 
            this.pbMenuImg.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbMenuImg.ErrorImage")));
            this.pbMenuImg.Image = global::TortaVo.Properties.Resources.NoPic;
            this.pbMenuImg.Location = new System.Drawing.Point(7, 372);
            this.pbMenuImg.Name = "pbMenuImg";
            this.pbMenuImg.Size = new System.Drawing.Size(207, 186);
            this.pbMenuImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMenuImg.TabIndex = 13;
            this.pbMenuImg.TabStop = false;
            // 
            // GoodsM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(944, 568);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.gbType);
            this.Name = "GoodsM";
            this.Text = "商品信息管理";
            this.Load += new System.EventHandler(this.GoodsM_Load);
            this.gbType.ResumeLayout(false);
            this.gbGoods.ResumeLayout(false);
            this.gbGoods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds designer-created components such as imageList1 so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases the container's components only on an explicit dispose, then lets the base
            // form release its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
