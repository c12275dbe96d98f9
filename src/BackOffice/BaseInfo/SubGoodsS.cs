/*
 * Edits the ingredient list of one menu item, keyed by the menu id given to the constructor. On
 * load it reads the item's name and its current TBMenuGoods rows into the in-memory table dtSub,
 * which is bound to the lower grid, and fills a second grid with candidate items filtered by the
 * search box. Adding and removing change only dtSub. Nothing reaches the database until save,
 * which deletes every TBMenuGoods row for the item and inserts one row per dtSub row.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 编辑商品配料 (TBMenuGoods)
    /// </summary>
    public partial class SubGoodsS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared scratch text for every query in this form; each method reassigns it just before
        /// it is executed.
        /// </summary>
        private string strSql = "";
        /// <summary>
        /// 商品代码
        /// </summary>
        private string menuID_ = "";
        /// <summary>
        /// 配料清单
        /// </summary>
        private DataTable dtSub = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="menuId">商品代码</param>
        public SubGoodsS(string menuId)
        {
            InitializeComponent();
            // GetLanguage runs only when LANGUAGE_FLAG is "1"; the same flag is also appended to
            // column names in the queries below.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }
            this.menuID_ = menuId;
        }

        private void SubGoodsS_Load(object sender, EventArgs e)
        {
            try
            {
                // GetSubMenuInfo runs first and has no catch of its own, so if it throws,
                // GetGoodsInfo is skipped and the error is shown here.
                this.GetSubMenuInfo();
                this.GetGoodsInfo();
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取商品名称及其配料
        /// </summary>
        private void GetSubMenuInfo()
        {
            SQLiteParameter menuID = new SQLiteParameter("@MenuID", this.menuID_);
            // The flag picks the name column, e.g. flag "1" reads MenuName1. A null scalar, when
            // no item matches, leaves the name box empty.
            strSql = "SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=@MenuID";
            object name = SqlHelper.ExecuteScalar(CommandType.Text, strSql, menuID);
            this.txtMenu.Text = name == null ? "" : name.ToString();

            // Each ingredient's name and unit are looked up through its GoodsID. The aliases
            // GoodsName, Nums, SubUnit and GoodsID are the column names that AddGoods and
            // btnSave_Click read from dtSub.
            strSql = "SELECT (SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=GoodsID) GoodsName,Nums,(SELECT UnitName" +
                     ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID IN (SELECT UnitID FROM TBMenuList WHERE MenuID=GoodsID)) SubUnit,GoodsID FROM TBMenuGoods WHERE MenuID=@MenuID";
            this.dtSub = SqlHelper.ExecuteTables(CommandType.Text, strSql, new SQLiteParameter("@MenuID", this.menuID_));
            // With auto-generation off, only the grid's predefined columns are shown.
            this.gvSubMenu.AutoGenerateColumns = false;
            this.gvSubMenu.DataSource = this.dtSub;
            // Delete is enabled only while at least one ingredient row exists.
            this.btnDel.Enabled = this.dtSub.Rows.Count > 0;
        }

        /// <summary>
        /// 获取可选配料 (消耗品)
        /// </summary>
        private void GetGoodsInfo()
        {
            try
            {
                // Candidates are TBMenuList rows with ClassID=1 and UseYn=0 whose MenuID or
                // QueryID contains the search text. The 0-suffixed aliases are the cell names
                // AddGoods reads.
                strSql = "SELECT MenuID MenuID0,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName0,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG +
                         " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName0 FROM TBMenuList WHERE ClassID=1 AND UseYn=0 AND (MenuID LIKE @Find OR QueryID LIKE @Find) ORDER BY OrderID";
                this.gvShow.AutoGenerateColumns = false;
                // The text is wrapped in %, so an empty box matches every candidate, and "12"
                // matches any id containing 12.
                this.gvShow.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql, new SQLiteParameter("@Find", "%" + this.txtSubID.Text + "%"));
                this.btnAdd.Enabled = this.gvShow.Rows.Count > 0;
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The candidate list is requeried on every change to the search text.
        /// </summary>
        private void txtSubID_TextChanged(object sender, EventArgs e)
        {
            this.GetGoodsInfo();
        }

        /// <summary>
        /// 添加配料
        /// </summary>
        private void AddGoods()
        {
            try
            {
                if (this.gvShow.CurrentRow == null)
                {
                    return;
                }
                // An empty quantity defaults to 1; non-numeric text makes Convert.ToDecimal throw,
                // and the catch below shows the message.
                if (this.txtNum.Text.Trim() == "")
                {
                    this.txtNum.Text = "1";
                }
                string goodsID = this.gvShow.CurrentRow.Cells["MenuID0"].Value.ToString();
                // Single quotes are doubled for the DataTable.Select filter syntax. The lookup
                // keeps at most one row per GoodsID.
                DataRow[] rows = this.dtSub.Select("GoodsID='" + goodsID.Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    // Adding an item already in the list sums the quantities, e.g. 2 + 1.5 gives
                    // 3.5.
                    rows[0]["Nums"] = Convert.ToDecimal(rows[0]["Nums"]) + Convert.ToDecimal(this.txtNum.Text);
                }
                else
                {
                    DataRow dr = this.dtSub.NewRow();
                    dr["GoodsName"] = this.gvShow.CurrentRow.Cells["MenuName0"].Value.ToString();
                    dr["Nums"] = Convert.ToDecimal(this.txtNum.Text);
                    dr["SubUnit"] = this.gvShow.CurrentRow.Cells["UnitName0"].Value.ToString();
                    dr["GoodsID"] = goodsID;
                    this.dtSub.Rows.Add(dr);
                }
                this.btnDel.Enabled = true;
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddGoods();
        }

        private void gvShow_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.AddGoods();
        }

        /// <summary>
        /// 删除配料
        /// </summary>
        private void ReduceGoods()
        {
            if (this.gvSubMenu.CurrentRow == null)
            {
                return;
            }
            // Removes the dtSub row at the grid's current row index; the database is untouched
            // until save.
            this.dtSub.Rows.RemoveAt(this.gvSubMenu.CurrentRow.Index);
            this.btnDel.Enabled = this.dtSub.Rows.Count > 0;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            this.ReduceGoods();
        }

        private void gvSubMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.ReduceGoods();
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) in the quantity box adds the selected candidate, the same as the Add
            // button or a double-click.
            if (e.KeyChar == 13)
            {
                this.AddGoods();
            }
        }

        /// <summary>
        /// 保存配料
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Save replaces the whole list: delete all rows for this item, then insert each
                // dtSub row with Nums as its string form. An empty dtSub leaves the item with no
                // ingredients.
                strSql = "DELETE FROM TBMenuGoods WHERE MenuID=@MenuID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, new SQLiteParameter("@MenuID", this.menuID_));
                strSql = "INSERT INTO TBMenuGoods (MenuID,GoodsID,Nums)VALUES(@MenuID,@GoodsID,@Nums)";
                for (int i = 0; i < this.dtSub.Rows.Count; i++)
                {
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql,
                        new SQLiteParameter("@MenuID", this.menuID_),
                        new SQLiteParameter("@GoodsID", this.dtSub.Rows[i]["GoodsID"].ToString()),
                        new SQLiteParameter("@Nums", this.dtSub.Rows[i]["Nums"].ToString()));
                }
                // The form closes first, and the success message is shown after that.
                this.Close();
                this.ShowMessge(6, "商品配料设定成功！");
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
