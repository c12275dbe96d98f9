/*
 * Defines the receipt print tables as DataTable subclasses with fixed string columns; CheckOut
 * also gets a typed row class so code can set NM, NUM and PC as properties.
 */
using System;
using System.Data;

namespace TortaVo
{
    /// <summary>
    /// 小票打印数据 (报表数据源 DsReport_AddConsum, DsReport_CheckOut)
    /// </summary>
    public class DsReport : DataSet
    {
        /// <summary>
        /// 点菜单: 菜名, 数量, 备注
        /// </summary>
        public class AddConsumDataTable : DataTable
        {
            public AddConsumDataTable() : base("AddConsum")
            {
                this.Columns.Add("NM", typeof(string));
                this.Columns.Add("NUM", typeof(string));
                this.Columns.Add("MSG", typeof(string));
            }
        }

        /// <summary>
        /// 结账单: 菜名, 数量, 金额
        /// </summary>
        public class CheckOutDataTable : DataTable
        {
            public CheckOutDataTable() : base("CheckOut")
            {
                this.Columns.Add("NM", typeof(string));
                this.Columns.Add("NUM", typeof(string));
                this.Columns.Add("PC", typeof(string));
            }

            public CheckOutRow NewCheckOutRow()
            {
                return (CheckOutRow)this.NewRow();
            }

            public void AddCheckOutRow(CheckOutRow row)
            {
                // The row must come from NewCheckOutRow on this same table; Rows.Add rejects a row
                // that belongs to another table.
                this.Rows.Add(row);
            }

            /// <summary>
            /// Together with NewRowFromBuilder this makes NewRow create CheckOutRow instances,
            /// which is what lets NewCheckOutRow cast its result without failing.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(CheckOutRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CheckOutRow(builder);
            }
        }

        public class CheckOutRow : DataRow
        {
            /// <summary>
            /// Rows are created by the table, which supplies the DataRowBuilder.
            /// </summary>
            internal CheckOutRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string NM
            {
                // An unset column holds DBNull, whose ToString is empty, so the getters return ""
                // rather than null.
                get { return this["NM"].ToString(); }
                set { this["NM"] = value; }
            }

            public string NUM
            {
                get { return this["NUM"].ToString(); }
                set { this["NUM"] = value; }
            }

            public string PC
            {
                get { return this["PC"].ToString(); }
                set { this["PC"] = value; }
            }
        }
    }
}
