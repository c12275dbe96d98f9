/*
 * Builds a DataSet with two tables, Purchase and Returns, that share the same five text columns
 * made by NewGoodsTable; the two properties look the tables up by name.
 */
using System.Data;

namespace TortaVo.Common.Reports
{
    /// <summary>
    /// 采购单、退货单打印数据
    /// </summary>
    public class dsReport : DataSet
    {
        public dsReport()
        {
            this.Tables.Add(NewGoodsTable("Purchase"));
            this.Tables.Add(NewGoodsTable("Returns"));
        }

        public DataTable Purchase
        {
            get { return this.Tables["Purchase"]; }
        }

        public DataTable Returns
        {
            get { return this.Tables["Returns"]; }
        }

        private static DataTable NewGoodsTable(string name)
        {
            DataTable dt = new DataTable(name);
            dt.Columns.Add("商品编码", typeof(string));
            dt.Columns.Add("商品名称", typeof(string));
            // Price, quantity and amount are text columns, so values are formatted before they are
            // stored.
            dt.Columns.Add("单价", typeof(string));
            dt.Columns.Add("数量", typeof(string));
            dt.Columns.Add("金额", typeof(string));
            return dt;
        }
    }
}
