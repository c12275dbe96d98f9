/*
 * Drives three back-office edit dialogs without their list screens: UnitS for units, UserS for a
 * new user's permissions, and SubGoodsS for a dish's ingredients. Each test finds controls by name
 * through Ui, sets their values, invokes the form's handlers by name, and reads the results back
 * from the tables with SQL through Data. The form work runs inside Dialogs.Run, which answers the
 * message boxes the saves raise and returns their texts; those texts then go to Dialogs.NoError.
 * The unit and ingredient tests build their names with Data.Id. The user test clears its fixed id
 * 9107 both before and after it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TortaVo.BackOffice.BaseInfo;
using Xunit;

namespace DRAMEVAN.Tests
{
    public class BackOfficeBaseInfoTests
    {
        /// <summary>
        /// Creates a unit through UnitS(0) and finds its UnitID by name. It then reopens UnitS with
        /// that id to check the loaded name and set the second name. Last, it opens a shipped unit
        /// the way UnitM opens one.
        /// </summary>
        [Fact]
        public void UnitS_CreatesAndEditsAUnit()
        {
            string name = Data.Id("斤");
            // Declared outside the lambda because the check after Dialogs.Run needs the id
            // assigned inside it.
            string id = "";
            // Each save ends with a "…成功！" message box, which Dialogs answers.
            List<string> seen = Dialogs.Run(() =>
            {
                using (UnitS f = new UnitS(0))
                {
                    f.Show();
                    Ui.Pump();
                    Ui.Get<TextBox>(f, "txtName0").Text = name;
                    Ui.Click(f, "btnSave_Click");
                }
                // Only txtName0 was typed, so the row is found by UnitName0.
                id = Data.Scalar("SELECT UnitID FROM TBUnit WHERE UnitName0=@p0", name);
                Assert.NotEqual("", id);
                // A new unit saved with a blank second name gets the first name in UnitName1 as
                // well.
                Assert.Equal(name, Data.Scalar("SELECT UnitName1 FROM TBUnit WHERE UnitID=@p0", id));

                // UnitS takes the id as an int, while Scalar returns it as a string.
                using (UnitS f = new UnitS(Convert.ToInt32(id)))
                {
                    f.Show();
                    Ui.Pump();
                    Assert.Equal(name, Ui.Get<TextBox>(f, "txtName0").Text);
                    // Suffixing the id makes the second name specific to this record; it is
                    // checked against the table after the dialogs have run.
                    Ui.Get<TextBox>(f, "txtName1").Text = "jin" + id;
                    Ui.Click(f, "btnSave_Click");
                }
                // A shipped unit opens as UnitM opens it (Convert.ToInt32 of its id): filled in, Save on.
                using (UnitS f = new UnitS(Convert.ToInt32(Data.Scalar("SELECT UnitID FROM TBUnit WHERE UnitName0='份'"))))
                {
                    f.Show();
                    Ui.Pump();
                    Assert.Equal("Portion", Ui.Get<TextBox>(f, "txtName1").Text);
                    Assert.True(Ui.Get<Control>(f, "btnSave").Enabled);
                }
            });
            // NoError receives every box text collected over the three forms, so a box from any
            // save is checked.
            Dialogs.NoError(seen);
            // The edit's save is read back from the table after all forms are disposed.
            Assert.Equal("jin" + id, Data.Scalar("SELECT UnitName1 FROM TBUnit WHERE UnitID=@p0", id));
        }

        /// <summary>A new user with every permission of a checked group but one is granted the others, not that one.</summary>
        [Fact]
        public void UserS_GrantsOnlyTheCheckedPermissions()
        {
            // The fixed id 9107 is cleared from both tables first, so a row left by a failed
            // earlier run can neither clash with the new user nor add to the permission counts.
            Data.Exec("DELETE FROM TBUserInfo WHERE UserID='9107'");
            Data.Exec("DELETE FROM TBUserPower WHERE UserID='9107'");
            // Set inside the form, so the queries that run after it closes know which menu entries
            // to count.
            string off = null, on = null;
            try
            {
                Dialogs.NoError(Dialogs.Run(() =>
                {
                    // An empty id opens the dialog for a new user.
                    using (UserS f = new UserS(""))
                    {
                        f.Show();
                        Ui.Pump();
                        Ui.Get<TextBox>(f, "txtUserID").Text = "9107";
                        Ui.Get<TextBox>(f, "txtName0").Text = Data.Id("权限");
                        Ui.Get<CheckBox>(f, "chkRange2").Checked = true;
                        // The first root of tvPower is taken as the group; its children are the
                        // permissions.
                        TreeNode group = Ui.Get<TreeView>(f, "tvPower").Nodes[0];
                        group.Checked = true;
                        foreach (TreeNode n in group.Nodes)
                        {
                            n.Checked = true;
                        }
                        // Unchecking one child after the group and all its children were checked
                        // leaves the group node itself still checked, and the save must still
                        // leave that child out.
                        group.Nodes[0].Checked = false;
                        // A node's Name is what the counts below compare with
                        // TBUserPower.MenuTire.
                        off = group.Nodes[0].Name;
                        on = group.Nodes[1].Name;
                        Ui.Click(f, "btnSave_Click");
                    }
                }));
                // The unchecked entry must have no row, and the entry that stayed checked must
                // have exactly one.
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBUserPower WHERE UserID='9107' AND MenuTire=@p0", off));
                Assert.Equal("1", Data.Scalar("SELECT COUNT(*) FROM TBUserPower WHERE UserID='9107' AND MenuTire=@p0", on));
            }
            finally
            {
                // Runs even when an assertion fails, so the fixed id is free for the next run.
                Data.Exec("DELETE FROM TBUserInfo WHERE UserID='9107'");
                Data.Exec("DELETE FROM TBUserPower WHERE UserID='9107'");
            }
        }

        /// <summary>
        /// Creates a dish and a consumable directly in TBMenuList, then opens SubGoodsS on the dish
        /// and adds the consumable as its ingredient.
        /// </summary>
        [Fact]
        public void SubGoodsS_SavesADishsIngredients()
        {
            string dish = Data.Id("M");
            string goods = Data.Id("C");
            // The dish row uses ClassID 4 and IsSale 1; the ingredient row below differs in
            // ClassID 1, IsSale 0 and IsStock 1.
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,PlaceID,IsSale,IsStop,UseYn,IsCompo,IsStock,Stock,OrderID) VALUES (@p0,@p0,@p0,@p0,4,1,'01',1,0,0,0,0,0,1)", dish);
            // Ingredients are consumables (消耗品, ClassID 1, as ConsumablesS saves them).
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,PlaceID,IsSale,IsStop,UseYn,IsCompo,IsStock,Stock,OrderID) VALUES (@p0,@p0,@p0,@p0,1,1,'01',0,0,0,0,1,0,1)", goods);

            // The save ends with a "设定成功" message box.
            List<string> seen = Dialogs.Run(() =>
            {
                using (SubGoodsS f = new SubGoodsS(dish))
                {
                    f.Show();
                    Ui.Pump();
                    // The dialog opened on the dish shows its id in txtMenu.
                    Assert.Equal(dish, Ui.Get<TextBox>(f, "txtMenu").Text);
                    Ui.Get<TextBox>(f, "txtSubID").Text = goods;   // filters the consumables
                    // SelectRow must find the consumable in gvShow by its MenuID0 column before
                    // the add can pick it up.
                    Assert.True(Data.SelectRow(Ui.Get<DataGridView>(f, "gvShow"), "MenuID0", goods));
                    Ui.Get<TextBox>(f, "txtNum").Text = "0.5";
                    // The same ingredient is added twice at 0.5 each, and the final check expects
                    // Nums 1.0 for the pair, so the two amounts add up.
                    Ui.Click(f, "btnAdd_Click");
                    Ui.Click(f, "btnAdd_Click");
                    Ui.Click(f, "btnSave_Click");
                }
            });
            Dialogs.NoError(seen);
            Assert.Equal(1.0, Convert.ToDouble(Data.Scalar("SELECT Nums FROM TBMenuGoods WHERE MenuID=@p0 AND GoodsID=@p1", dish, goods)));
        }
    }
}
