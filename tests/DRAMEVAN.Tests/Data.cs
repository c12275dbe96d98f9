using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Rows for the tests (each test makes its own, with unique ids) and grid rows to act on.
    /// </summary>
    internal static class Data
    {
        /// <summary>Selects the grid row whose cell <paramref name="column"/> holds <paramref name="value"/>.</summary>
        public static bool SelectRow(DataGridView grid, string column, string value)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (Convert.ToString(row.Cells[column].Value) == value)
                {
                    grid.ClearSelection();
                    grid.CurrentCell = row.Cells[column];
                    row.Selected = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>The texts of a grid column, found by its bound field or its name, one per row.</summary>
        public static List<string> Column(DataGridView grid, string column)
        {
            DataGridViewColumn c = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(k => string.Equals(k.DataPropertyName, column, StringComparison.OrdinalIgnoreCase)) ?? grid.Columns[column];
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c.Index].Value)).ToList();
        }

        public static string Id(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static void Exec(string sql, params object[] values)
        {
            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, Params(values));
        }

        public static string Scalar(string sql, params object[] values)
        {
            return Convert.ToString(SqlHelper.ExecuteScalar(CommandType.Text, sql, Params(values)));
        }

        private static SQLiteParameter[] Params(object[] values)
        {
            return values.Select((v, i) => new SQLiteParameter("@p" + i, v)).ToArray();
        }
    }
}
