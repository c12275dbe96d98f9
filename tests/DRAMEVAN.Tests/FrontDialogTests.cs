/*
 * Tests two front-desk dialogs on their own, each opened directly inside Dialogs.Run with no table
 * screen. ChangeStateS reads a table's state, offers only the states the operator may set and
 * writes back the choice. Guqing toggles a dish's sold-out mark at the current place in
 * TBPlaceGoods, and an ordering form is opened in between to see the mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.FrontDesk;
using Xunit;

namespace DRAMEVAN.Tests
{
    public class FrontDialogTests
    {
        [Fact]
        public void ChangeStateS_SavesTheChosenTableState()
        {
            // A new free table (state 1) keyed by Data.Id, so each run uses its own row.
            string id = Data.Id("T");
            Data.Exec("INSERT INTO TBTableList (TableID,TableName0,TableName1,TableState,TableType,AreaID,Amount,OrderID) VALUES (@p0,@p1,@p1,1,1,1,0,1)", id, "测试台" + id);

            List<string> seen = Dialogs.Run(() =>
            {
                using (ChangeStateS f = new ChangeStateS(id))
                {
                    f.Show();
                    // Pumping messages lets the form's load code fill the controls before they are
                    // read.
                    Ui.Pump();
                    Assert.Equal("测试台" + id, Ui.Get<TextBox>(f, "txtTable").Text);
                    ComboBox cmbState = Ui.Get<ComboBox>(f, "cmbState");
                    Assert.Equal("1", Convert.ToString(cmbState.SelectedValue));
                    // Only free and out of service: the dialog opens on no other table.
                    Assert.Equal("空闲|停用", string.Join("|", cmbState.Items.Cast<DataRowView>().Select(r => r["ItemText"])));

                    // "4" is out of service; btnSave writes it and closes with OK.
                    cmbState.SelectedValue = "4";
                    Ui.Click(f, "btnSave_Click");
                    // Main reloads its tables unless the dialog returns No.
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
            });
            // No message box appeared during the save.
            Assert.Empty(seen);
            Assert.Equal("4", Data.Scalar("SELECT TableState FROM TBTableList WHERE TableID=@p0", id));
        }

        [Fact]
        public void Guqing_MarksADishSoldOutAndBackAtThisPlace()
        {
            // The sold-out mark is set at this place, so the test fixes it before the form reads
            // it.
            ParamInfo.PLACE_ID = "01";
            string menuId = Data.Id("G");
            // A dish sold at two places: for it the ordering forms read IsGuqing from TBPlaceGoods.IsSale at ParamInfo.PLACE_ID.
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,PlaceID,IsSale,IsStop,UseYn,IsCompo,IsStock,Stock,OrderID) " +
                            "VALUES (@p0,@p0,@p0,@p0,4,1,10,'01,02',1,0,0,0,0,0,1)", menuId);
            // Both places start with IsSale 0 for the dish.
            Data.Exec("INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID) VALUES ('01',@p0,0,0,0,1)", menuId);
            Data.Exec("INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID) VALUES ('02',@p0,0,0,0,1)", menuId);
            // The cast makes the result read as "1" or "0" whatever way IsSale is stored.
            string isSale = "SELECT CAST(IsSale AS INTEGER) FROM TBPlaceGoods WHERE PlaceID=@p1 AND MenuID=@p0";

            List<string> seen = Dialogs.Run(() =>
            {
                using (Guqing f = new Guqing())
                {
                    f.Show();
                    Ui.Pump();
                    DataGridView gvMenu = Ui.Get<DataGridView>(f, "gvMenu");

                    Assert.True(Data.SelectRow(gvMenu, "MenuID", menuId));
                    Ui.Click(f, "btnGuqing_Click");
                    // Only place 01's row changes; place 02 stays 0.
                    Assert.Equal("1", Data.Scalar(isSale, menuId, "01"));
                    Assert.Equal("0", Data.Scalar(isSale, menuId, "02"));
                    Assert.True(Data.SelectRow(gvMenu, "MenuID", menuId));
                    // The grid shows a sold-out dish with √ once it is reloaded.
                    Assert.Equal("√", Convert.ToString(gvMenu.CurrentRow.Cells["IsGuqing"].Value));
                    // An ordering form (TakeAway) finds the dish sold out.
                    using (TakeAway order = new TakeAway(""))
                    {
                        order.Show();
                        Ui.Pump();
                        // GetMenuList loads the dish into gvList, where IsGuqing0 is 1 for a dish
                        // sold out here.
                        Ui.Call(order, "GetMenuList", menuId);
                        DataGridView gvList = Ui.Get<DataGridView>(order, "gvList");
                        Assert.Equal("1", Convert.ToString(gvList.Rows[0].Cells["IsGuqing0"].Value));
                    }

                    // btnCancel clears the mark at place 01 again.
                    Ui.Click(f, "btnCancel_Click");
                    Assert.Equal("0", Data.Scalar(isSale, menuId, "01"));
                }
            });
            Assert.Empty(seen);
        }
    }
}
