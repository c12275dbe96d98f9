using System.Data;

namespace TortaVo
{
    /// <summary>
    /// 菜单权限数据
    /// </summary>
    public class DataSetInfo : DataSet
    {
        /// <summary>
        /// 菜单: 列与 TBProgram 的查询同序 (MenuTire, MenuTitle0, MenuTitle1, MenuPath, Keys)
        /// </summary>
        public class tbMenuDataTable : DataTable
        {
            public tbMenuDataTable() : base("tbMenu")
            {
                this.Columns.Add("MenuTire", typeof(string));
                this.Columns.Add("MenuTitle0", typeof(string));
                this.Columns.Add("MenuTitle1", typeof(string));
                this.Columns.Add("MenuPath", typeof(string));
                this.Columns.Add("Keys", typeof(string));
            }
        }
    }
}
