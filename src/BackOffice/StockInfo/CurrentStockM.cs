/*
 * Shows current stock per item in a read-only grid, filtered by a place and an item class chosen
 * from two drop-downs. Load fills both lists from the database and puts a row with value "0" at
 * the top of each (总仓库 for places, 全部类别 for classes). Load then calls GetStockInfo, which reads
 * both combo values and so needs them bound first. GetStockInfo picks one of two queries: place
 * "0" reads stock straight from TBMenuList, while any other place reads TBPlaceGoods for that
 * place. The Find button reruns the query and swaps its image on hover.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Resources;

namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    /// 库存管理主界面
    /// </summary>
    public partial class CurrentStockM : BaseForm
    {
        /// <summary>
        /// Holds the statement built last; each query rebuilds it from scratch.
        /// </summary>
        private string sqlCmd = "";
        public CurrentStockM()
        {
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// 窗体加载时，读取相应信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentStockM_Load(object sender, EventArgs e)
        {
            try
            {
                //仓库信息

                #region 仓库信息

                sqlCmd = "SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName,PlaceID FROM TBPlace WHERE IsStock='1'";
                // Only places with IsStock='1' are listed. The name column is PlaceName plus
                // ParamInfo.LANGUAGE_FLAG, aliased to PlaceName so DisplayMember can find it.
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlCmd);
                DataRow r = dt.NewRow();
                r["PlaceName"] = "总仓库";
                r["PlaceID"] = "0";
                // Inserting at index 0 puts the 总仓库 entry, with PlaceID "0", first in the list,
                // and GetStockInfo treats "0" as that choice.
                dt.Rows.InsertAt(r, 0);
                cmbPlace.DataSource = dt;
                cmbPlace.DisplayMember = "PlaceName";
                cmbPlace.ValueMember = "PlaceID";

                #endregion

                //商品类别

                #region 商品类别

                sqlCmd = "SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ClassID FROM TBMenuClass WHERE UseYn=0 AND ClassID<>1 AND ClassID<>2";
                // Classes 1 and 2 are left out here, matching the ClassID filter in the 总仓库 query.
                dt = SqlHelper.ExecuteTables(CommandType.Text, sqlCmd);
                r = dt.NewRow();
                r["ClassName"] = "全部类别";
                r["ClassID"] = "0";
                // GetStockInfo reads this "0" entry as no class filter.
                dt.Rows.InsertAt(r, 0);
                cmbType.DataSource = dt;
                cmbType.DisplayMember = "ClassName";
                cmbType.ValueMember = "ClassID";

                #endregion

                //现库存信息
                GetStockInfo();
            }
            catch (Exception err)
            {

                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        

        #region 控件事件

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering shows the btnFind12 image, and MouseLeave restores btnFind0.
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When the button receives focus, focus is passed on to the class combo box.
            cmbType.Select();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetStockInfo();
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
        /// 获取现库存信息
        /// </summary>
        private void GetStockInfo()
        {
            try
            {
                #region 查询现库存
                // SelectedValue comes from the ValueMember column, so "0" is the row inserted at
                // load for 总仓库.
                if (cmbPlace.SelectedValue.ToString() == "0")
                {
                    // Stock here comes from TBMenuList itself, and the place column is filled with
                    // the fixed text 总仓库. Subqueries turn ClassID and UnitID into names, aliased
                    // to the grid's DataPropertyNames.
                    sqlCmd = "SELECT '总仓库' PlaceID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,MenuID, MenuName"
                    + ParamInfo.LANGUAGE_FLAG + " MenuName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitID,Stock"
                    + " FROM TBMenuList WHERE IsStock='1' AND UseYn=0 AND ClassID<>1 AND ClassID<>2  ";

                    //类型
                    if (cmbType.SelectedValue.ToString() != "0")
                    {
                        // Convert.ToInt32 keeps the appended class filter numeric, for example
                        // ClassID=5.
                        sqlCmd += " AND  ClassID=" + Convert.ToInt32(cmbType.SelectedValue);
                    }
                }
                else
                {
                    // For a single place, stock comes from TBPlaceGoods, and place, class, item
                    // and unit names are looked up through TBMenuList by MenuID. Only items with
                    // IsStock='1' and UseYn=0 are included.
                    sqlCmd = "SELECT (SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBPlaceGoods.PlaceID) PlaceID,(SELECT ClassName"
                    + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID IN (SELECT ClassID FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID))"
                    + " ClassName,MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) MenuName"
                    + ",(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID IN (SELECT UnitID FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID)) UnitID,Stock"
                    + " FROM TBPlaceGoods WHERE MenuID IN (SELECT MenuID FROM TBMenuList WHERE IsStock='1' AND UseYn=0) ";

                    //部门

                    sqlCmd += " AND PlaceID='" + cmbPlace.SelectedValue.ToString().Replace("'", "''") + "'";

                    //类型
                    if (cmbType.SelectedValue.ToString() != "0")
                    {
                        // This query reads ClassID only through TBMenuList, so the class filter
                        // matches MenuIDs listed there under that class.
                        sqlCmd += " AND  MenuID IN (SELECT MenuID FROM TBMenuList WHERE ClassID=" + Convert.ToInt32(cmbType.SelectedValue) + ")";
                    }

                }

                // Grid columns bind by DataPropertyName, so the aliases PlaceID, ClassName,
                // MenuID, MenuName, UnitID and Stock must match those names.
                gvGoods.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlCmd);

                #endregion
            }
            catch (Exception err)
            {

                // Errors propagate to Load or the Find click handler, which show them in a message
                // box.
                throw err;
            }
        }

        #endregion


    }
}
