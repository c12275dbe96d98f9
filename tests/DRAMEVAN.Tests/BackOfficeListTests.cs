/*
 * Runs one add, edit and delete cycle over each of the back office's simple list screens, with
 * each screen described by a Screen record. Exercise opens the list form from its menu path and
 * picks out the grid that has the key column. After each step it checks that the grid's row count
 * equals a COUNT over the table under the screen's Where filter. Adding and editing go through
 * Click, whose callback fills the modal edit dialog through the screen's New or Edit delegate and
 * invokes its Save handler. Deleting only invokes the list's delete handler. All box texts are
 * gathered and checked by NoError at the end, and the list form is closed and disposed even when
 * an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DRAMEVAN.Tests.Data;
using static DRAMEVAN.Tests.Dialogs;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The back office's plain list screens: each opens from its menu path, lists the rows of its table,
    /// and a record added, edited and deleted through it (its edit dialog driven by reflection) shows in the table and the list.
    /// </summary>
    public class BackOfficeListTests
    {
        /// <summary>
        /// One list screen and what its table looks like.
        /// </summary>
        class Screen
        {
            /// <summary>
            /// Given to Open, which builds the list form from it; the values are of the form
            /// BaseInfo.TableM.
            /// </summary>
            public string MenuPath;
            /// <summary>
            /// The table whose rows are counted, and read and cleared by name.
            /// </summary>
            public string Table;
            public string Where = "1=1";      //the rows the list shows
            /// <summary>
            /// Must be a column of both the table and the grid; Exercise also uses it to tell the
            /// list's grid from any other DataGridView on the form.
            /// </summary>
            public string Key;
            public string Name;               //a column both in the table and the list, set by the dialog
            public Action<Form, string> New;  //fills a new record's dialog with this name
            public Action<Form, string> Edit; //fills an edit dialog with this name
        }

        /// <summary>
        /// A ComboBox gets the value as SelectedValue, so callers pass the stored value (such as
        /// the table id T9103), not the shown text. Every other control gets it as Text, so the
        /// value must then be a string, or the cast throws InvalidCastException.
        /// </summary>
        static void Set(Form f, string control, object value)
        {
            Control c = Ui.Get<Control>(f, control);
            if (c is ComboBox)
            {
                ((ComboBox)c).SelectedValue = value;
            }
            else
            {
                c.Text = (string)value;
            }
        }

        /// <summary>
        /// Compares each cell through Convert.ToString, so a numeric key in the grid still matches
        /// the string id Scalar returns. It gives null when no row matches, which the delete check
        /// relies on.
        /// </summary>
        static DataGridViewRow Row(DataGridView g, string column, string value)
        {
            return g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);
        }

        /// <summary>
        /// Makes the row current through its first visible cell, because DataGridView refuses to
        /// make a hidden cell current, and a key column may be hidden.
        /// </summary>
        static void Select(DataGridView g, string column, string value)
        {
            DataGridViewRow row = Row(g, column, value);
            Assert.True(row != null, value + " is not in the list");
            g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>
        /// The tag keeps each screen's names apart: the tag "ring" gives "BO ring 1" for the new
        /// record and "BO ring 2" for the edit.
        /// </summary>
        static void Exercise(Screen s, string tag)
        {
            List<string> boxes = new List<string>();
            string name0 = "BO " + tag + " 1", name1 = "BO " + tag + " 2";
            // The filter is wrapped in parentheses so the AND added for the delete check binds to
            // all of it; for example, a filter of States<>'D' becomes "WHERE (States<>'D') AND
            // CompanyID=@p0".
            string count = "SELECT COUNT(*) FROM " + s.Table + " WHERE (" + s.Where + ")";
            //rows a run before this one may have left
            Exec("DELETE FROM " + s.Table + " WHERE " + s.Name + " IN (@p0,@p1)", name0, name1);

            //the menu makes the form from its MenuPath
            Form list = Open(s.MenuPath);
            try
            {
                // Single throws unless exactly one grid on the form has the key column.
                DataGridView grid = list.Controls.OfType<DataGridView>().Single(g => g.Columns.Contains(s.Key));
                // The list must show exactly the rows the filter selects before anything changes.
                Assert.Equal(Convert.ToInt32(Scalar(count)), grid.Rows.Count);

                //new
                boxes.AddRange(Click(list, "btnAdd_Click", f => { s.New(f, name0); Ui.Click(f, "btnSave_Click"); }));
                // The key is read back by the new name because several screens let the dialog
                // choose the key itself (for example RingM, SupplierM and AreaM type none).
                string id = Scalar("SELECT " + s.Key + " FROM " + s.Table + " WHERE " + s.Name + "=@p0", name0);
                // An empty result counts as not saved, and the box texts gathered so far are added
                // to the failure message to show why.
                Assert.True(id != "", name0 + " was not saved: " + string.Join(" / ", boxes));
                Assert.NotNull(Row(grid, s.Key, id));
                // Counting again shows the list was reloaded with exactly the one added row, with
                // no duplicates.
                Assert.Equal(Convert.ToInt32(Scalar(count)), grid.Rows.Count);

                //edit
                Select(grid, s.Key, id);
                // The Edit delegate fills the dialog opened on the current row, which Select has
                // just set to the new record.
                boxes.AddRange(Click(list, "btnEdit_Click", f => { s.Edit(f, name1); Ui.Click(f, "btnSave_Click"); }));
                Assert.Equal(name1, Scalar("SELECT " + s.Name + " FROM " + s.Table + " WHERE " + s.Key + "=@p0", id));
                // The list cell under the name column must show the new name, so the list reloads
                // after an edit.
                Assert.Equal(name1, Convert.ToString(Row(grid, s.Key, id).Cells[s.Name].Value));

                //delete
                Select(grid, s.Key, id);
                // Selected again right before the delete, so the delete acts on this record
                // whatever row the reload left current; any confirmation is answered by Click.
                boxes.AddRange(Click(list, "btnDel_Click"));
                // The count uses the screen's filter, so on a screen such as CreditCompanyM a row
                // that is only marked 'D' and left in the table also passes as deleted.
                Assert.Equal(0, Convert.ToInt32(Scalar(count + " AND " + s.Key + "=@p0", id)));
                Assert.Null(Row(grid, s.Key, id));

                // Checked once at the end, so a bad box from any of the three steps fails the
                // test.
                NoError(boxes);
            }
            finally
            {
                // Close runs before Dispose even when an assertion above has failed.
                list.Close();
                list.Dispose();
            }
        }

        /// <summary>
        /// The Edit delegate of most screens: it types the name into txtName0 alone.
        /// </summary>
        static void Name0(Form f, string name)
        {
            Set(f, "txtName0", name);
        }

        [Fact]
        public void TableM()
        {
            // The fixed id T9101 is typed in by New, so a row left with it by an earlier run is
            // removed first.
            Exec("DELETE FROM TBTableList WHERE TableID='T9101'");
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.TableM", Table = "TBTableList", Key = "TableID", Name = "TableName0",
                New = (f, n) => { Set(f, "txtID", "T9101"); Name0(f, n); }, Edit = Name0
            }, "table");
        }

        [Fact]
        public void UserM()
        {
            // The same holds for the fixed user id 9102.
            Exec("DELETE FROM TBUserInfo WHERE UserID='9102'");
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.UserM", Table = "TBUserInfo", Key = "UserID", Name = "UserName0",
                New = (f, n) => { Set(f, "txtUserID", "9102"); Name0(f, n); }, Edit = Name0
            }, "user");
        }

        [Fact]
        public void ClientM()
        {
            // A client points at a table chosen in cmbTable, so the test builds its own table
            // T9103 (and clears any client left on it) before the cycle.
            Exec("DELETE FROM TBTableList WHERE TableID='T9103'");
            Exec("DELETE FROM TBClientList WHERE TableID='T9103'");
            Exec("INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,OrderID,Amount,Deposit,InputID,BookingID,UserID,CheckInTime) "
                + "VALUES ('T9103','BO client','BO client',1,1,1,99,0,0,'','','0','1900-01-01 00:00:00')");
            // Here the Name column is IP, so the "name" the cycle writes and checks is what is
            // typed into txtIp.
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.ClientM", Table = "TBClientList", Key = "TableID", Name = "IP",
                New = (f, n) => { Set(f, "cmbTable", "T9103"); Set(f, "txtIp", n); }, Edit = (f, n) => Set(f, "txtIp", n)
            }, "client");
        }

        [Fact]
        public void ConsumablesM()
        {
            // The Where filter ClassID=1 limits both counts to consumables, since TBMenuList also
            // holds other classes of rows.
            Exec("DELETE FROM TBMenuList WHERE MenuID='99104'");
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.ConsumablesM", Table = "TBMenuList", Where = "ClassID=1", Key = "MenuID", Name = "MenuName0",
                New = (f, n) => { Set(f, "txtID", "99104"); Name0(f, n); Set(f, "txtCPrice", "1.5"); }, Edit = Name0
            }, "consumable");
        }

        [Fact]
        public void SetMenuM()
        {
            //a dish of this test's own to put in the set
            Exec("DELETE FROM TBMenuList WHERE MenuID='99105'");
            // A dish with ClassID 3 and id 99105 that the set below takes as its content.
            Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,IsSale,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,Stock) "
                + "VALUES ('99105','BO dish','BO dish','BODISH',3,'01',8,4,4,0,1,1,0,0,0,0,0,0,0,0,1,0,0)");
            // The filter ClassID=2 counts set menus only. New fills in the name, filters gvShow to
            // the dish through txtSubID, selects it, sets quantity 2 and adds it before Save is
            // clicked.
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.SetMenuM", Table = "TBMenuList", Where = "ClassID=2", Key = "MenuID", Name = "MenuName0",
                New = (f, n) =>
                {
                    Name0(f, n);
                    Set(f, "txtSubID", "99105");
                    Select(Ui.Get<DataGridView>(f, "gvShow"), "MenuID0", "99105");
                    Set(f, "txtNum", "2");
                    Ui.Click(f, "btnAdd_Click");
                },
                Edit = Name0
            }, "set");
        }

        [Fact]
        public void RingM()
        {
            // No key is typed in; the dialog assigns RingID, and Exercise reads it back by name.
            Exercise(new Screen { MenuPath = "BaseInfo.RingM", Table = "TBServiceRing", Key = "RingID", Name = "RingName0", New = Name0, Edit = Name0 }, "ring");
        }

        [Fact]
        public void CreditCompanyM()
        {
            // Rows with States 'D' are neither listed nor counted.
            Exercise(new Screen
            {
                MenuPath = "Menbers.CreditCompanyM", Table = "TBCreditCompany", Where = "States<>'D'", Key = "CompanyID", Name = "CompanyName0",
                New = Name0, Edit = Name0
            }, "company");
        }

        [Fact]
        public void SupplierM()
        {
            Exercise(new Screen { MenuPath = "StockInfo.SupplierM", Table = "TBSupplier", Key = "SupplierID", Name = "SupplierName0", New = Name0, Edit = Name0 }, "supplier");
        }

        [Fact]
        public void AreaM()
        {
            // cmbPlace is a CheckedListBox, and its first item is checked so the new area has a
            // place.
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.AreaM", Table = "TBTableArea", Key = "AreaID", Name = "AreaName0",
                New = (f, n) => { Name0(f, n); Ui.Get<CheckedListBox>(f, "cmbPlace").SetItemChecked(0, true); }, Edit = Name0
            }, "area");
        }

        [Fact]
        public void DeliveryM()
        {
            // The fixed id D9106 is cleared first because New types it in; the name column here is
            // Name0.
            Exec("DELETE FROM TBDelivery WHERE DeliveryID='D9106'");
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.DeliveryM", Table = "TBDelivery", Key = "DeliveryID", Name = "Name0",
                New = (f, n) => { Set(f, "txtID", "D9106"); Name0(f, n); }, Edit = Name0
            }, "delivery");
        }

        [Fact]
        public void DiscountM()
        {
            Exercise(new Screen
            {
                MenuPath = "BaseInfo.DiscountM", Table = "TBDiscountType", Key = "DiscountID", Name = "DiscountName0",
                New = (f, n) =>
                {
                    // The kinds DiscountFlag means: 0 every day, 1 chosen weekdays, 2 a date range (its panel shows).
                    ComboBox type = Ui.Get<ComboBox>(f, "cmbType");
                    // The combo must offer exactly the three kinds.
                    Assert.Equal(3, type.Items.Count);
                    // Choosing the date-range kind must show pnlDay.
                    type.SelectedIndex = 2;
                    Assert.True(Ui.Get<Control>(f, "pnlDay").Visible);
                    // Set back to the every-day kind before the name and rate are filled, so the
                    // saved record needs no dates.
                    type.SelectedIndex = 0;
                    Name0(f, n);
                    Set(f, "txtDiscount", "90");
                },
                Edit = Name0
            }, "discount");
        }
    }
}
