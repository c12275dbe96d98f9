using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;

// xunit.runner.json (no parallel runs) is not copied to the output folder, so test classes ran at once on two
// threads and WinForms under Mono crashed; this says the same in code.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Drives a form as the program does: Show it (Load runs), set controls, call its private handlers.
    /// </summary>
    internal static class FormDriver
    {
        public static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        public static void Click(object form, string handler)
        {
            MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public static void Show(Form form)
        {
            form.Show();
            Application.DoEvents();
        }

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

    public class FrontDialogTests
    {
        [Fact]
        public void ChangeStateS_SavesTheChosenTableState()
        {
            string id = FormDriver.Id("T");
            FormDriver.Exec("INSERT INTO TBTableList (TableID,TableName0,TableName1,TableState,TableType,AreaID,Amount,OrderID) VALUES (@p0,@p1,@p1,1,1,1,0,1)", id, "测试台" + id);

            List<string> seen = Dialogs.Run(() =>
            {
                using (ChangeStateS f = new ChangeStateS(id))
                {
                    FormDriver.Show(f);
                    Assert.Equal("测试台" + id, FormDriver.Field<TextBox>(f, "txtTable").Text);
                    ComboBox cmbState = FormDriver.Field<ComboBox>(f, "cmbState");
                    Assert.Equal("1", Convert.ToString(cmbState.SelectedValue));

                    cmbState.SelectedValue = "4";
                    FormDriver.Click(f, "btnSave_Click");
                    // Main reloads its tables unless the dialog returns No.
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
            });
            Assert.Empty(seen);
            Assert.Equal("4", FormDriver.Scalar("SELECT TableState FROM TBTableList WHERE TableID=@p0", id));
        }

        [Fact]
        public void Guqing_MarksADishSoldOutAndBackAtThisPlace()
        {
            ParamInfo.PLACE_ID = "01";
            string menuId = FormDriver.Id("G");
            // A dish sold at two places: for it the ordering forms read IsGuqing from TBPlaceGoods.IsSale at ParamInfo.PLACE_ID.
            FormDriver.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,PlaceID,IsSale,IsStop,UseYn,IsCompo,IsStock,Stock,OrderID) " +
                            "VALUES (@p0,@p0,@p0,@p0,4,1,10,'01,02',1,0,0,0,0,0,1)", menuId);
            FormDriver.Exec("INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID) VALUES ('01',@p0,0,0,0,1)", menuId);
            FormDriver.Exec("INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID) VALUES ('02',@p0,0,0,0,1)", menuId);
            string isSale = "SELECT CAST(IsSale AS INTEGER) FROM TBPlaceGoods WHERE PlaceID=@p1 AND MenuID=@p0";

            List<string> seen = Dialogs.Run(() =>
            {
                using (Guqing f = new Guqing())
                {
                    FormDriver.Show(f);
                    DataGridView gvMenu = FormDriver.Field<DataGridView>(f, "gvMenu");

                    Assert.True(FormDriver.SelectRow(gvMenu, "MenuID", menuId));
                    FormDriver.Click(f, "btnGuqing_Click");
                    Assert.Equal("1", FormDriver.Scalar(isSale, menuId, "01"));
                    Assert.Equal("0", FormDriver.Scalar(isSale, menuId, "02"));
                    Assert.True(FormDriver.SelectRow(gvMenu, "MenuID", menuId));
                    Assert.Equal("√", Convert.ToString(gvMenu.CurrentRow.Cells["IsGuqing"].Value));

                    FormDriver.Click(f, "btnCancel_Click");
                    Assert.Equal("0", FormDriver.Scalar(isSale, menuId, "01"));
                }
            });
            Assert.Empty(seen);
        }
    }
}
