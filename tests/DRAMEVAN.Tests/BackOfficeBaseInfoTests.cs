using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TortaVo.IXVELIN.BaseInfo;
using Xunit;

namespace DRAMEVAN.Tests
{
    public class BackOfficeBaseInfoTests
    {
        /// <summary>Texts of the error boxes ("系统错误") among the dialogs seen.</summary>
        private static IEnumerable<string> Errors(List<string> seen)
        {
            return seen.FindAll(s => s.StartsWith("系统错误"));
        }

        [Fact]
        public void UnitS_CreatesAndEditsAUnit()
        {
            string name = UniqueName("斤");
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
                id = Data.Scalar("SELECT UnitID FROM TBUnit WHERE UnitName0=@p0", name);
                Assert.NotEqual("", id);
                Assert.Equal(name, Data.Scalar("SELECT UnitName1 FROM TBUnit WHERE UnitID=@p0", id));

                using (UnitS f = new UnitS(Convert.ToInt32(id)))
                {
                    f.Show();
                    Ui.Pump();
                    Assert.Equal(name, Ui.Get<TextBox>(f, "txtName0").Text);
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
            Assert.Empty(Errors(seen));
            Assert.Equal("jin" + id, Data.Scalar("SELECT UnitName1 FROM TBUnit WHERE UnitID=@p0", id));
        }

        [Fact]
        public void AreaM_ListsAreasAndOpensAreaSForTheSelectedOne()
        {
            string name = UniqueName("大厅");
            Data.Exec("INSERT INTO TBTableArea (AreaName0,AreaName1,OrderID,PlaceID) VALUES (@p0,@p0,1,'01')", name);
            string id = Data.Scalar("SELECT AreaID FROM TBTableArea WHERE AreaName0=@p0", name);

            List<string> seen = Dialogs.Run(() =>
            {
                using (AreaM f = new AreaM())
                {
                    f.Show();
                    Ui.Pump();
                    Assert.True(Data.SelectRow(Ui.Get<DataGridView>(f, "gvArea"), "AreaID", id));
                    Ui.Click(f, "btnEdit_Click");
                }
            }, f => f.Name == "AreaS" ? DialogResult.No : DialogResult.OK);
            Assert.Empty(Errors(seen));
            // AreaS opened on the selected area shows its name.
            Assert.Contains(seen, s => s.StartsWith("房台区域管理") && s.Contains(name));
        }

        [Fact]
        public void DeliveryM_DeletesTheSelectedDeliveryPoint()
        {
            string id = Data.Id("D");
            Data.Exec("INSERT INTO TBDelivery (DeliveryID,Name0,Name1,Prints) VALUES (@p0,@p0,@p0,'')", id);

            // "您确定要删除…" is answered Yes, then "删除成功".
            List<string> seen = Dialogs.Run(() =>
            {
                using (DeliveryM f = new DeliveryM())
                {
                    f.Show();
                    Ui.Pump();
                    Assert.True(Data.SelectRow(Ui.Get<DataGridView>(f, "gvDelivery"), "DeliveryID", id));
                    Ui.Click(f, "btnDel_Click");
                }
            }, f => DialogResult.Yes);
            Assert.Empty(Errors(seen));
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBDelivery WHERE DeliveryID=@p0", id));
        }

        [Fact]
        public void DiscountM_ListsDiscountSchemes()
        {
            string name = UniqueName("九折");
            Data.Exec("INSERT INTO TBDiscountType (DiscountName0,DiscountName1,DiscountValue,DiscountFlag,OrderID,IsDefault,UseYn) VALUES (@p0,@p0,90,0,1,0,0)", name);
            string id = Data.Scalar("SELECT DiscountID FROM TBDiscountType WHERE DiscountName0=@p0", name);

            List<string> seen = Dialogs.Run(() =>
            {
                using (DiscountM f = new DiscountM())
                {
                    f.Show();
                    Ui.Pump();
                    DataGridView grid = Ui.Get<DataGridView>(f, "gvDiscount");
                    Assert.True(Data.SelectRow(grid, "DiscountID", id));
                    Assert.Equal(name, Convert.ToString(grid.CurrentRow.Cells["DiscountName0"].Value));
                }
                // A new scheme offers the kinds DiscountFlag means: 0 every day, 1 chosen weekdays, 2 a date range.
                using (DiscountS f = new DiscountS(""))
                {
                    f.Show();
                    Ui.Pump();
                    ComboBox type = Ui.Get<ComboBox>(f, "cmbType");
                    Assert.Equal(3, type.Items.Count);
                    type.SelectedIndex = 2;
                    Assert.True(Ui.Get<Control>(f, "pnlDay").Visible);
                }
            });
            Assert.Empty(seen);
        }

        [Fact]
        public void SubGoodsS_SavesADishsIngredients()
        {
            string dish = Data.Id("M");
            string goods = Data.Id("C");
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
                    Assert.Equal(dish, Ui.Get<TextBox>(f, "txtMenu").Text);
                    Ui.Get<TextBox>(f, "txtSubID").Text = goods;   // filters the consumables
                    Assert.True(Data.SelectRow(Ui.Get<DataGridView>(f, "gvShow"), "MenuID0", goods));
                    Ui.Get<TextBox>(f, "txtNum").Text = "0.5";
                    Ui.Click(f, "btnAdd_Click");
                    Ui.Click(f, "btnAdd_Click");
                    Ui.Click(f, "btnSave_Click");
                }
            });
            Assert.Empty(Errors(seen));
            Assert.Equal(1.0, Convert.ToDouble(Data.Scalar("SELECT Nums FROM TBMenuGoods WHERE MenuID=@p0 AND GoodsID=@p1", dish, goods)));
        }

        private static string UniqueName(string stem)
        {
            return stem + Guid.NewGuid().ToString("N").Substring(0, 6);
        }
    }
}
