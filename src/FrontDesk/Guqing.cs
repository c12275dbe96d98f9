using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 沽清: 设定本吧台菜品的沽清状态 (TBPlaceGoods.IsSale, 点菜界面读作 IsGuqing)
    /// </summary>
    public partial class Guqing : TortaVo.Common.Controls.BaseForm
    {
        private string sqlText = "";

        public Guqing()
        {
            InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
        }

        private void Guqing_Load(object sender, EventArgs e)
        {
            try
            {
                GetMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得菜品及其沽清状态 (与点菜界面的 IsGuqing 取法相同)
        /// </summary>
        private void GetMenuInfo()
        {
            sqlText = "SELECT MenuID,MenuName,CASE IsGuqing WHEN 1 THEN '√' ELSE '' END IsGuqing FROM " +
                "(SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,OrderID,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) " +
                "ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=@PlaceID AND MenuID=TBMenuList.MenuID) END IsGuqing " +
                "FROM TBMenuList WHERE IsSale=1 AND IsStop=0 AND UseYn=0) ORDER BY OrderID";
            gvMenu.AutoGenerateColumns = false;
            gvMenu.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sqlText, new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID));
            btnGuqing.Enabled = gvMenu.Rows.Count > 0;
            btnCancel.Enabled = gvMenu.Rows.Count > 0;
        }

        /// <summary>
        /// 设定所选菜品的沽清状态
        /// </summary>
        /// <param name="isGuqing">1 沽清, 0 取消沽清</param>
        private void SetGuqing(int isGuqing)
        {
            try
            {
                if (gvMenu.SelectedRows.Count == 0)
                {
                    return;
                }
                sqlText = "UPDATE TBPlaceGoods SET IsSale=@IsSale WHERE MenuID=@MenuID AND PlaceID=" +
                    "(SELECT CASE CHARINDEX(',',PlaceID) WHEN 0 THEN PlaceID ELSE @PlaceID END FROM TBMenuList WHERE MenuID=@MenuID)";
                foreach (DataGridViewRow row in gvMenu.SelectedRows)
                {
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText,
                        new SQLiteParameter("@IsSale", isGuqing),
                        new SQLiteParameter("@MenuID", row.Cells["MenuID"].Value.ToString()),
                        new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID));
                }
                int index = gvMenu.SelectedRows[0].Index;
                GetMenuInfo();
                if (index < gvMenu.Rows.Count)
                {
                    gvMenu.CurrentCell = gvMenu.Rows[index].Cells["MenuName"];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 沽清
        /// </summary>
        private void btnGuqing_Click(object sender, EventArgs e)
        {
            SetGuqing(1);
        }

        /// <summary>
        /// 取消沽清
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SetGuqing(0);
        }
    }
}
