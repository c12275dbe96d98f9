using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TortaVo.IXVELIN.BaseInfo;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Back-office forms of the menu (dishes, classes, table types, meal periods, remarks, departments, printers,
    /// system settings, language texts, menu sync) opened as Main.ShowSubForm does and driven through their handlers.
    /// </summary>
    public class BackOfficeTests
    {
        /// <summary>As Main.ShowSubForm: the type "TortaVo.IXVELIN." + MenuPath made by Activator.CreateInstance, then shown.</summary>
        private static Form Open(string menuPath)
        {
            Type t = typeof(TortaVo.Login).Assembly.GetType("TortaVo.IXVELIN." + menuPath, true);
            Form f = (Form)Activator.CreateInstance(t);
            f.Show();
            Ui.Pump();
            return f;
        }

        /// <summary>Runs a dialog's handler; its message boxes are answered Yes and their texts added to seen.</summary>
        private static void Press(Form f, string handler, List<string> seen)
        {
            seen.AddRange(Dialogs.Run(() => Ui.Click(f, handler), m => DialogResult.Yes));
        }

        /// <summary>Dialogs.Run adding the texts to seen; a failure inside tells the dialogs seen so far.</summary>
        private static void Run(List<string> seen, Action body, Func<Form, DialogResult> answer)
        {
            List<string> outer = new List<string>();
            try
            {
                outer = Dialogs.Run(body, f =>
                {
                    outer.Add(Dialogs.TextOf(f));
                    return answer(f);
                });
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + "\nDialogs: " + string.Join(" || ", seen.Concat(outer)).Replace("\n", " | "), e);
            }
            seen.AddRange(outer);
        }

        private static List<string> Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        private static void NoErrors(List<string> seen)
        {
            Assert.True(!seen.Any(s => s.StartsWith("系统错误")), string.Join("\n", seen));
        }

        /// <summary>A numeric MenuID of 5 digits (GoodsS: at least 100, at most 5 characters) not yet used.</summary>
        private static string NewMenuId()
        {
            Random r = new Random(Guid.NewGuid().GetHashCode());
            string id;
            do
            {
                id = r.Next(10000, 99999).ToString();
            }
            while (Data.Scalar("SELECT COUNT(*) FROM TBMenuList WHERE MenuID=@p0", id) != "0");
            return id;
        }

        private static string NewDish(string classId, string name)
        {
            string id = NewMenuId();
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,Stock) " +
                      "VALUES (@p0,@p1,@p1,'',@p2,(SELECT MIN(UnitID) FROM TBUnit),12.5,5,10,0,1,'','',1,(SELECT MIN(PlaceID) FROM TBPlace),0,0,0,1,0,0,0,1,1,0,0)", id, name, classId);
            return id;
        }

        [Fact]
        public void GoodsM_AddsEditsAndDeletesADish()
        {
            string id = NewMenuId();
            string name = Data.Id("菜");
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form gm = Open("BaseInfo.GoodsM"))
                {
                    DataGridView gvMenu = Ui.Get<DataGridView>(gm, "gvMenu");
                    Ui.Click(gm, "btnAdd_Click");
                    Assert.Contains(id, Column(gvMenu, "MenuID"));
                    Assert.Equal(name, Data.Scalar("SELECT MenuName1 FROM TBMenuList WHERE MenuID=@p0", id));
                    Assert.Equal("1", Data.Scalar("SELECT COUNT(*) FROM TBPlaceGoods WHERE MenuID=@p0", id));

                    Assert.True(Data.SelectRow(gvMenu, "MenuID", id));
                    Ui.Click(gm, "btnEdit_Click");
                    Assert.True(Data.SelectRow(gvMenu, "MenuID", id));
                    Assert.Equal(name + "改", Convert.ToString(gvMenu.CurrentRow.Cells["MenuName0"].Value));
                    Assert.Equal(name + "改", Data.Scalar("SELECT MenuName0 FROM TBMenuList WHERE MenuID=@p0", id));

                    Ui.Click(gm, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvMenu, "MenuID"));
                }
            }, f =>
            {
                if (f is GoodsS)
                {
                    if (Ui.Get<TextBox>(f, "txtID").Enabled)
                    {
                        Ui.Get<TextBox>(f, "txtID").Text = id;
                        Ui.Get<TextBox>(f, "txtName0").Text = name;
                        // A dish class of its own (GoodsM leaves out the classes 1 to 3).
                        ComboBox cmbClass1 = Ui.Get<ComboBox>(f, "cmbClass1");
                        seen.AddRange(Dialogs.Run(() => cmbClass1.SelectedValue = Convert.ToInt64(Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID=ParentID AND ClassID>3 AND UseYn=0"))));
                        Ui.Get<ListBox>(f, "lbPlace0").SelectedIndex = 0;
                        Press(f, "btnPlaceAdd_Click", seen);
                    }
                    else
                    {
                        Assert.Equal(name, Ui.Get<TextBox>(f, "txtName0").Text);
                        Ui.Get<TextBox>(f, "txtName0").Text = name + "改";
                    }
                    Press(f, "btnSave_Click", seen);
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoErrors(seen);
            Assert.Contains(seen, s => s.Contains("商品信息新建成功"));
            Assert.Contains(seen, s => s.Contains("商品信息删除成功"));
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBMenuList WHERE MenuID=@p0", id));
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBPlaceGoods WHERE MenuID=@p0", id));
        }
    }
}
