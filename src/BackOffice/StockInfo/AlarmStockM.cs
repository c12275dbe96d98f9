/*
 * Lists goods whose stock has fallen to or below their alarm level, either for the whole warehouse
 * or for one place, optionally narrowed to one goods class. On load, the place and class combo
 * boxes are filled from the database, each with a leading row whose value is "0" meaning "all",
 * and then GetStockInfo runs once. The Find button reruns GetStockInfo with the current
 * selections. The sqlstr field is rebuilt on each query, so it carries nothing between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.StockInfo
{
    public partial class AlarmStockM : TortaVo.Common.Controls.BaseForm
    {
        private string sqlstr = "";
        public AlarmStockM()
        {
            InitializeComponent();
        }

        private void AlarmStockM_Load(object sender, EventArgs e)
        {
            try
            {
                sqlstr = "SELECT PlaceName"+ParamInfo.LANGUAGE_FLAG + " PlaceName,PlaceID FROM TBPlace WHERE IsStock='1'";
                DataTable dtable = SqlHelper.ExecuteTables(CommandType.Text,sqlstr);                
                DataRow drow = dtable.NewRow();
                drow["PlaceName"] = "总仓库";
                drow["PlaceID"] = "0";
                // Inserting the "0" row at index 0 makes it the default selection, so the first
                // query covers the whole warehouse.
                dtable.Rows.InsertAt(drow,0);
                cmbPlace.DataSource = dtable;
                cmbPlace.DisplayMember = "PlaceName";
                cmbPlace.ValueMember = "PlaceID";

                 // ClassID 1 and 2 are left out here, as they are in both queries in GetStockInfo.
                 sqlstr = "SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ClassID FROM TBMenuClass WHERE UseYn=0 AND ClassID<>1 AND ClassID<>2";
                dtable = SqlHelper.ExecuteTables(CommandType.Text, sqlstr);
                drow = dtable.NewRow();
                drow["ClassName"] = "全部类别";
                drow["ClassID"] = "0";
                dtable.Rows.InsertAt(drow, 0);
                cmbType.DataSource = dtable;
                cmbType.DisplayMember = "ClassName";
                cmbType.ValueMember = "ClassID";

                // This has to run after both DataSource assignments, because GetStockInfo reads
                // SelectedValue from both combo boxes.
                GetStockInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one of two queries from the combo selections and binds the result to gvGoods. Its
        /// column aliases match the grid columns' DataPropertyName values.
        /// </summary>
        private void GetStockInfo()
        {
            try
            {
                // Place "0" reads stock levels from TBMenuList and fills the place column with a
                // fixed label. Any other place reads stock levels from TBPlaceGoods.
                if (cmbPlace.SelectedValue.ToString() == "0")
                {
                    sqlstr = "SELECT '总仓库' PlaceID,";
                    sqlstr = sqlstr + "(SELECT ClassName"+ ParamInfo.LANGUAGE_FLAG+" FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,";
                    sqlstr = sqlstr + "MenuID, MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,";
                    sqlstr = sqlstr + "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitID,AlarmStock,Stock ";
                    // A row is listed only when its alarm level is nonzero and stock has reached
                    // it. For example, alarm 10 with stock 10 is listed, alarm 10 with stock 11 is
                    // not, and alarm 0 is never listed.
                    sqlstr = sqlstr + " FROM TBMenuList WHERE IsStock='1' AND UseYn=0 " +
                               "AND AlarmStock<>0 AND AlarmStock>=Stock AND ClassID<>1 AND ClassID<>2 ";

                    if (cmbType.SelectedValue.ToString() != "0")
                    {
                        // Convert.ToInt64 throws on a non-numeric class value before any query
                        // runs.
                        sqlstr = sqlstr + " AND  ClassID=" + Convert.ToInt64(cmbType.SelectedValue.ToString()).ToString();
                    }
                }
                else
                {
                    // Names for each TBPlaceGoods row are looked up through subqueries on its
                    // PlaceID and MenuID.
                    sqlstr = "SELECT (SELECT PlaceName"+ParamInfo.LANGUAGE_FLAG+" FROM TBPlace WHERE PlaceID=TBPlaceGoods.PlaceID) PlaceID,";
                    sqlstr = sqlstr + "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID IN (SELECT ClassID FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID)) ClassName,";
                    sqlstr = sqlstr + "MenuID,(SELECT MenuName"+ParamInfo.LANGUAGE_FLAG+" FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) MenuName,";
                    sqlstr = sqlstr + "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID IN (SELECT UnitID FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID)) UnitID,AlarmStock,Stock";
                    sqlstr = sqlstr + " FROM TBPlaceGoods WHERE MenuID IN (SELECT MenuID FROM TBMenuList WHERE IsStock='1' AND UseYn=0) AND AlarmStock<>0 AND AlarmStock>=Stock ";

                    // Single quotes are doubled so the place value stays inside the SQL string
                    // literal.
                    sqlstr = sqlstr + " AND PlaceID='" + cmbPlace.SelectedValue.ToString().Replace("'", "''") + "'";

                    if (cmbType.SelectedValue.ToString() != "0")
                    {
                        sqlstr = sqlstr + " AND  MenuID IN (SELECT MenuID FROM TBMenuList WHERE ClassID=" + Convert.ToInt64(cmbType.SelectedValue.ToString()).ToString() + ")";
                    }
                }
                gvGoods.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlstr);               
            }
            catch(Exception ex)
            {
                // The exception goes back to the caller, which shows it in a message box.
                throw ex;
            }
           
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
        }

        /// <summary>
        /// Swaps the button image while the pointer is over it. MouseLeave restores the original
        /// image.
        /// </summary>
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
             // When the Find button gets focus, focus is moved on to the class combo box.
             cmbType.Select();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetStockInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
