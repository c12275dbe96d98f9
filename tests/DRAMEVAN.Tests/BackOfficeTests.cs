/*
 * Drives the remaining back-office forms end to end: dishes, classes, table types, meal periods,
 * remarks, departments, printers, settings, language texts and the menu sync. Each test opens a
 * list form through Open or a dialog directly, invokes handlers by name and checks both the form's
 * grid and the rows in the database. List forms show their edit dialogs modally, so most tests
 * give Run a body that clicks the list's buttons and a callback that fills the expected dialog,
 * invokes its Save handler and returns OK. Other boxes get Yes or OK. The texts of all boxes are
 * gathered in a seen list for NoError, and shared settings or inserted message and language rows
 * are restored or deleted in finally blocks. Some tests go through the front desk's Main and
 * Login, one of them over a loopback TCP connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Chart_Library.Net.TCP;
using TortaVo.Common.Function;
using TortaVo.BackOffice.BaseInfo;
using Xunit;
using static DRAMEVAN.Tests.Data;
using static DRAMEVAN.Tests.Dialogs;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Back-office forms of the menu (dishes, classes, table types, meal periods, remarks, departments, printers,
    /// system settings, language texts, menu sync) opened as Main.ShowSubForm does and driven through their handlers.
    /// </summary>
    public class BackOfficeTests
    {
        /// <summary>Dialogs.Run adding the texts to seen; a failure inside tells the dialogs seen so far.</summary>
        private static void Run(List<string> seen, Action body, Func<Form, DialogResult> answer)
        {
            // Starts as an empty list so the catch can report texts even when Dialogs.Run throws
            // before it returns.
            List<string> outer = new List<string>();
            try
            {
                // While the body runs, the callback records each dialog's text in this first list.
                // When Dialogs.Run returns, outer is replaced by the list it gives, so the
                // callback's own list is only used in the failure message.
                outer = Dialogs.Run(body, f =>
                {
                    outer.Add(Dialogs.TextOf(f));
                    return answer(f);
                });
            }
            catch (Exception e)
            {
                // Joins the texts from earlier runs with this run's, one " || " between boxes, and
                // turns each newline into " | " so every box stays on one line. The original
                // exception is kept as the inner one.
                throw new Exception(e.Message + "\nDialogs: " + string.Join(" || ", seen.Concat(outer)).Replace("\n", " | "), e);
            }
            // Reached only when the run succeeded, so seen grows just once per run.
            seen.AddRange(outer);
        }

        /// <summary>Shows a dialog as its list screen does (boxes of its Load go to seen).</summary>
        private static T Shown<T>(T f, List<string> seen) where T : Form
        {
            // Load may raise boxes, so Show runs inside Dialogs.Run, which answers them and
            // returns their texts.
            seen.AddRange(Dialogs.Run(() =>
            {
                f.Show();
                Ui.Pump();
            }));
            // The same form is returned so the caller can wrap it in a using block.
            return f;
        }

        /// <summary>A numeric MenuID of 5 digits (GoodsS: at least 100, at most 5 characters) not yet used.</summary>
        private static string NewMenuId()
        {
            // Seeding from a new GUID gives each call its own sequence, even two calls within the
            // same clock tick, where the time-based default seed could repeat.
            Random r = new Random(Guid.NewGuid().GetHashCode());
            string id;
            do
            {
                // The upper bound is exclusive, so ids run from 10000 to 99998 and always have
                // five digits.
                id = r.Next(10000, 99999).ToString();
            }
            while (Data.Scalar("SELECT COUNT(*) FROM TBMenuList WHERE MenuID=@p0", id) != "0");
            return id;
        }

        private static string NewDish(string classId, string name)
        {
            string id = NewMenuId();
            // The dish gets both names from @p1, the smallest unit and place ids, SPrice 12.5,
            // OrderID 1, no remark, IsStop 0 and IsShowClient 1. The MenuInfoM tests rely on these
            // values, for example the 12.5 and the 1 in the sent dish entry.
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,Stock) " +
                      "VALUES (@p0,@p1,@p1,'',@p2,(SELECT MIN(UnitID) FROM TBUnit),12.5,5,10,0,1,'','',1,(SELECT MIN(PlaceID) FROM TBPlace),0,0,0,1,0,0,0,1,1,0,0)", id, name, classId);
            return id;
        }

        [Fact]
        public void GoodsM_AddsEditsAndDeletesADish()
        {
            // The id is picked before the form opens, because the callback types it into the new
            // dialog.
            string id = NewMenuId();
            string name = Data.Id("菜");
            string shown = "";
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form gm = Open("BaseInfo.GoodsM"))
                {
                    DataGridView gvMenu = Ui.Get<DataGridView>(gm, "gvMenu");
                    // btnAdd opens GoodsS modally, and the callback fills it while the click is
                    // still running.
                    Ui.Click(gm, "btnAdd_Click");
                    Assert.Contains(id, Column(gvMenu, "MenuID"));
                    Assert.Equal(name, Data.Scalar("SELECT MenuName1 FROM TBMenuList WHERE MenuID=@p0", id));
                    // One TBPlaceGoods row, for the single department the callback added.
                    Assert.Equal("1", Data.Scalar("SELECT COUNT(*) FROM TBPlaceGoods WHERE MenuID=@p0", id));
                    // A remark that is no longer in the remark list does not stop the edit.
                    Data.Exec("UPDATE TBMenuList SET RemarkName0=@p1,RemarkName1=@p1 WHERE MenuID=@p0", id, Data.Id("旧备注"));

                    Assert.True(Data.SelectRow(gvMenu, "MenuID", id));
                    // The edit dialog opens with txtID disabled, which is how the callback tells
                    // it from the new dialog.
                    Ui.Click(gm, "btnEdit_Click");
                    // Selected again because the list reloads after the save.
                    Assert.True(Data.SelectRow(gvMenu, "MenuID", id));
                    Assert.Equal(name + "改", Convert.ToString(gvMenu.CurrentRow.Cells["MenuName0"].Value));
                    Assert.Equal(name + "改", Data.Scalar("SELECT MenuName0 FROM TBMenuList WHERE MenuID=@p0", id));

                    // The delete confirmation is answered Yes by the callback's last line.
                    Ui.Click(gm, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvMenu, "MenuID"));
                }
            }, f =>
            {
                if (f is GoodsS)
                {
                    // An enabled id box means a new dish and a disabled one an edit, so one
                    // callback serves both clicks.
                    if (Ui.Get<TextBox>(f, "txtID").Enabled)
                    {
                        Ui.Get<TextBox>(f, "txtID").Text = id;
                        Ui.Get<TextBox>(f, "txtName0").Text = name;
                        // A dish class of its own (GoodsM leaves out the classes 1 to 3).
                        ComboBox cmbClass1 = Ui.Get<ComboBox>(f, "cmbClass1");
                        // The main class chosen is the smallest class above 3 that is its own
                        // parent and has UseYn 0. Any box the change of selection raises is
                        // answered, and its text added to seen.
                        seen.AddRange(Dialogs.Run(() => cmbClass1.SelectedValue = Convert.ToInt64(Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID=ParentID AND ClassID>3 AND UseYn=0"))));
                        // A dish must have a department before it can be saved, so the first one
                        // in the list is added.
                        Ui.Get<ListBox>(f, "lbPlace0").SelectedIndex = 0;
                        seen.AddRange(Click(f, "btnPlaceAdd_Click"));
                    }
                    else
                    {
                        shown = Ui.Get<TextBox>(f, "txtName0").Text;
                        Ui.Get<TextBox>(f, "txtName0").Text = name + "改";
                    }
                    seen.AddRange(Click(f, "btnSave_Click"));
                    // OK tells GoodsM the dialog saved; every other box, such as the delete
                    // confirmation, gets Yes below.
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoError(seen);
            // The edit dialog must have loaded the name that was saved when the dish was created.
            Assert.Equal(name, shown);
            Assert.Contains(seen, s => s.Contains("商品信息新建成功"));
            Assert.Contains(seen, s => s.Contains("商品信息删除成功"));
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBMenuList WHERE MenuID=@p0", id));
            // Deleting the dish removes its department links as well.
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBPlaceGoods WHERE MenuID=@p0", id));
        }
    
        [Fact]
        public void ClassM_AddsEditsAndDeletesADishClass()
        {
            // GoodsS opens ClassM("") for the main classes (btnClass1) and ClassM(main class) for its subclasses.
            string name = Data.Id("类");
            string id = "";
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                // An empty argument opens the list of main classes.
                using (ClassM cm = new ClassM(""))
                {
                    cm.Show();
                    Ui.Pump();
                    DataGridView gvClass = Ui.Get<DataGridView>(cm, "gvClass");
                    Ui.Click(cm, "btnAdd_Click");
                    // The id is found by name because the dialog assigns it.
                    id = Data.Scalar("SELECT ClassID FROM TBMenuClass WHERE ClassName0=@p0", name);
                    // A main class is its own parent.
                    Assert.Equal(id, Data.Scalar("SELECT ParentID FROM TBMenuClass WHERE ClassID=@p0", id));
                    Assert.Contains(id, Column(gvClass, "ClassID"));

                    Assert.True(Data.SelectRow(gvClass, "ClassID", id));
                    Ui.Click(cm, "btnEdit_Click");
                    Assert.Equal(name + "外", Data.Scalar("SELECT ClassName1 FROM TBMenuClass WHERE ClassID=@p0", id));
                    Assert.True(Data.SelectRow(gvClass, "ClassID", id));
                    Assert.Equal(name + "外", Convert.ToString(gvClass.CurrentRow.Cells["ClassName1"].Value));

                    Ui.Click(cm, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvClass, "ClassID"));
                }
            }, f =>
            {
                if (f is ClassS)
                {
                    TextBox name0 = Ui.Get<TextBox>(f, "txtClassName0");
                    // The new dialog opens with an empty name, and the edit dialog opens with the
                    // saved name filled in.
                    if (name0.Text == "")
                    {
                        name0.Text = name;
                    }
                    else
                    {
                        Ui.Get<TextBox>(f, "txtClassName1").Text = name + "外";
                    }
                    seen.AddRange(Click(f, "btnSave_Click"));
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoError(seen);
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBMenuClass WHERE ClassID=@p0", id));
        }

        [Fact]
        public void TableTypeM_AddsEditsAndDeletesATableType()
        {
            string name = Data.Id("包间");
            string id = "";
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form tm = Open("BaseInfo.TableTypeM"))
                {
                    DataGridView gvType = Ui.Get<DataGridView>(tm, "gvType");
                    // The callback types 50 as the base consumption of the new type.
                    Ui.Click(tm, "btnAdd_Click");
                    id = Data.Scalar("SELECT TypeID FROM TBTableType WHERE TypeName0=@p0", name);
                    // BaseConsume is stored as typed.
                    Assert.Equal("50", Data.Scalar("SELECT BaseConsume FROM TBTableType WHERE TypeID=@p0", id));
                    Assert.Contains(id, Column(gvType, "TypeID"));

                    Assert.True(Data.SelectRow(gvType, "TypeID", id));
                    Ui.Click(tm, "btnEdit_Click");
                    // The edit changed only the base consumption, to 80.
                    Assert.Equal("80", Data.Scalar("SELECT BaseConsume FROM TBTableType WHERE TypeID=@p0", id));
                    Assert.True(Data.SelectRow(gvType, "TypeID", id));
                    Assert.Equal("80", Convert.ToString(gvType.CurrentRow.Cells["BaseConsume"].Value));
                    // The list names the way it is charged.
                    Assert.Equal(Data.Scalar("SELECT ItemText0 FROM TBComboList WHERE ListName='OpenType' ORDER BY ItemSort LIMIT 1"), Convert.ToString(gvType.CurrentRow.Cells["OpenType"].Value));

                    Ui.Click(tm, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvType, "TypeID"));
                }
            }, f =>
            {
                if (f is TableTypeS)
                {
                    TextBox name0 = Ui.Get<TextBox>(f, "txtName0");
                    if (name0.Text == "")
                    {
                        name0.Text = name;
                        Ui.Get<TextBox>(f, "txtBaseConsume").Text = "50";
                    }
                    else
                    {
                        Ui.Get<TextBox>(f, "txtBaseConsume").Text = "80";
                    }
                    seen.AddRange(Click(f, "btnSave_Click"));
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoError(seen);
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBTableType WHERE TypeID=@p0", id));
        }

        /// <summary>A start time (HHmm) no meal period uses yet.</summary>
        private static DateTime FreeStartTime()
        {
            Random r = new Random(Guid.NewGuid().GetHashCode());
            DateTime t;
            do
            {
                // Any minute of today; for example 570 minutes is 09:30, which HHmm writes as
                // "0930".
                t = DateTime.Today.AddMinutes(r.Next(0, 24 * 60));
            }
            while (Data.Scalar("SELECT COUNT(*) FROM TBOrderList WHERE StartTime=@p0", t.ToString("HHmm")) != "0");
            return t;
        }

        [Fact]
        public void OrderM_AddsEditsAndDeletesAMealPeriod()
        {
            string name = Data.Id("夜宵");
            DateTime start = FreeStartTime();
            string id = "";
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form om = Open("BaseInfo.OrderM"))
                {
                    DataGridView gvOrder = Ui.Get<DataGridView>(om, "gvOrder");
                    Ui.Click(om, "btnAdd_Click");
                    id = Data.Scalar("SELECT OrderID FROM TBOrderList WHERE OrderName0=@p0", name);
                    // StartTime is stored as HHmm text, so it is compared with the same format.
                    Assert.Equal(start.ToString("HHmm"), Data.Scalar("SELECT StartTime FROM TBOrderList WHERE OrderID=@p0", id));
                    Assert.Contains(id, Column(gvOrder, "OrderID"));

                    Assert.True(Data.SelectRow(gvOrder, "OrderID", id));
                    Ui.Click(om, "btnEdit_Click");
                    Assert.True(Data.SelectRow(gvOrder, "OrderID", id));
                    // The edit set only the second name, and the list must show it.
                    Assert.Equal("Night", Convert.ToString(gvOrder.CurrentRow.Cells["OrderName1"].Value));

                    Ui.Click(om, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvOrder, "OrderID"));
                }
            }, f =>
            {
                if (f is OrderS)
                {
                    TextBox name0 = Ui.Get<TextBox>(f, "txtName0");
                    if (name0.Text == "")
                    {
                        name0.Text = name;
                        Ui.Get<DateTimePicker>(f, "dtpStrTime").Value = start;
                    }
                    else
                    {
                        Ui.Get<TextBox>(f, "txtName1").Text = "Night";
                    }
                    seen.AddRange(Click(f, "btnSave_Click"));
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoError(seen);
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBOrderList WHERE OrderID=@p0", id));
        }

        [Fact]
        public void MoreM_AddsEditsAndDeletesARemark()
        {
            string name = Data.Id("少盐");
            string id = "";
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form mm = Open("BaseInfo.MoreM"))
                {
                    DataGridView gvMore = Ui.Get<DataGridView>(mm, "gvMore");
                    Ui.Click(mm, "btnAdd_Click");
                    id = Data.Scalar("SELECT RemarkID FROM TBRemark WHERE RemarkName0=@p0", name);
                    // An order remark: the order forms' remark pick (AddMemoS "0", AddMoreS) reads RemarkType 0.
                    Assert.Equal("0", Data.Scalar("SELECT RemarkType FROM TBRemark WHERE RemarkID=@p0", id));
                    Assert.Contains(id, Column(gvMore, "RemarkID"));

                    Assert.True(Data.SelectRow(gvMore, "RemarkID", id));
                    Ui.Click(mm, "btnEdit_Click");
                    Assert.True(Data.SelectRow(gvMore, "RemarkID", id));
                    Assert.Equal("less salt", Convert.ToString(gvMore.CurrentRow.Cells["RemarkName1"].Value));
                    // The list shows the type's ItemText0 for value 0, not the stored value.
                    Assert.Equal(Data.Scalar("SELECT ItemText0 FROM TBComboList WHERE ListName='RemarkType' AND ItemValue='0'"), Convert.ToString(gvMore.CurrentRow.Cells["RemarkType"].Value));

                    Ui.Click(mm, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvMore, "RemarkID"));
                }
            }, f =>
            {
                if (f is MoreS)
                {
                    TextBox name0 = Ui.Get<TextBox>(f, "txtName0");
                    if (name0.Text == "")
                    {
                        name0.Text = name;
                        ComboBox type = Ui.Get<ComboBox>(f, "cmbRemarkType");
                        // FindStringExact gives -1 when no item has that text, which would clear
                        // the selection and fail the type check above.
                        type.SelectedIndex = type.FindStringExact("点单备注");
                    }
                    else
                    {
                        Ui.Get<TextBox>(f, "txtName1").Text = "less salt";
                    }
                    seen.AddRange(Click(f, "btnSave_Click"));
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoError(seen);
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBRemark WHERE RemarkID=@p0", id));
        }

        [Fact]
        public void AddMoreS_GivesADishTheRemarksTickedInIt()
        {
            // The smallest class id above 3, used as the dish's class.
            string classId = Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID>3");
            string id = NewDish(classId, Data.Id("面"));
            string remark = Data.Id("加辣");
            // An order remark (type 0) with a separate second name, so the check below can tell
            // the two names apart.
            Data.Exec("INSERT INTO TBRemark (RemarkType,RemarkName0,RemarkName1,QueryID) VALUES ('0',@p0,@p1,'JL')", remark, remark + "en");
            string label = "";
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form gm = Open("BaseInfo.GoodsM"))
                {
                    Assert.True(Data.SelectRow(Ui.Get<DataGridView>(gm, "gvMenu"), "MenuID", id));
                    // The edit opens GoodsS, where the callback picks the remark.
                    Ui.Click(gm, "btnEdit_Click");
                }
            }, f =>
            {
                if (f is GoodsS)
                {
                    // btnRemark opens the remark pick (m), and the inner callback fills and saves
                    // it.
                    seen.AddRange(Click(f, "btnRemark_Click", m =>
                    {
                        CheckedListBox chkMore = Ui.Get<CheckedListBox>(m, "chkMore");
                        for (int i = 0; i < chkMore.Items.Count; i++)
                        {
                            // Checks the test's remark and unchecks every other item, so the dish
                            // ends with this one remark only.
                            chkMore.SetItemChecked(i, chkMore.GetItemText(chkMore.Items[i]) == remark);
                        }
                        seen.AddRange(Click(m, "btnSave_Click"));
                    }));
                    // Read before Save, showing what the pick wrote back into GoodsS.
                    label = Ui.Get<Label>(f, "txtRemark").Text;
                    seen.AddRange(Click(f, "btnSave_Click"));
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoError(seen);
            Assert.Equal(remark, label);
            Assert.Equal(remark, Data.Scalar("SELECT RemarkName0 FROM TBMenuList WHERE MenuID=@p0", id));
            // Saving the dish copies both names of the remark, the first into RemarkName0 and the
            // second into RemarkName1.
            Assert.Equal(remark + "en", Data.Scalar("SELECT RemarkName1 FROM TBMenuList WHERE MenuID=@p0", id));
        }

        [Fact]
        public void PrintM_AddsRenamesAndDeletesAPrinter()
        {
            string name = Data.Id("厨房打印机");
            string id = "";
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form pm = Open("BaseInfo.PrintM"))
                {
                    DataGridView gvPrint = Ui.Get<DataGridView>(pm, "gvPrint");
                    TextBox txtPrintName = Ui.Get<TextBox>(pm, "txtPrintName");
                    // PrintM has no dialog: the name is typed into the list form itself.
                    txtPrintName.Text = name;
                    Ui.Click(pm, "btnNew_Click");
                    id = Data.Scalar("SELECT PrintID FROM TBPrint WHERE PrintName=@p0", name);
                    // After btnNew the box's Tag holds the new PrintID, and btnEdit then renames
                    // the printer with that id.
                    Assert.Equal(id, Convert.ToString(txtPrintName.Tag));
                    Assert.Contains(name, Column(gvPrint, "PrintName"));

                    txtPrintName.Text = name + "2";
                    Ui.Click(pm, "btnEdit_Click");
                    Assert.Equal(name + "2", Data.Scalar("SELECT PrintName FROM TBPrint WHERE PrintID=@p0", id));
                    Assert.Contains(name + "2", Column(gvPrint, "PrintName"));

                    Ui.Click(pm, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvPrint, "PrintID"));
                }
            }, f => DialogResult.Yes);
            NoError(seen);
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBPrint WHERE PrintID=@p0", id));
        }

        [Fact]
        public void PlaceM_AddsEditsAndDeletesADepartmentWithItsPrinter()
        {
            string printer = Data.Id("P");
            Data.Exec("INSERT INTO TBPrint (PrintName,PrintWidth,PrintCount) VALUES (@p0,0,0)", printer);
            // The first free two-digit PlaceID from 10 to 99; First throws when all are taken.
            string id = Enumerable.Range(10, 90).Select(i => i.ToString()).First(i => Data.Scalar("SELECT COUNT(*) FROM TBPlace WHERE PlaceID=@p0", i) == "0");
            string name = Data.Id("厨房");
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form pm = Open("BaseInfo.PlaceM"))
                {
                    DataGridView gvPlace = Ui.Get<DataGridView>(pm, "gvPlace");
                    Ui.Click(pm, "btnAdd_Click");
                    // One query returns name, first printer and IsConsume joined by '|', such as
                    // name|printer|1.
                    Assert.Equal(name + "|" + printer + "|1", Data.Scalar("SELECT PlaceName0||'|'||Print0||'|'||IsConsume FROM TBPlace WHERE PlaceID=@p0", id));
                    Assert.Contains(id, Column(gvPlace, "PlaceID"));

                    Assert.True(Data.SelectRow(gvPlace, "PlaceID", id));
                    Ui.Click(pm, "btnEdit_Click");
                    Assert.True(Data.SelectRow(gvPlace, "PlaceID", id));
                    Assert.Equal("Kitchen", Convert.ToString(gvPlace.CurrentRow.Cells["PlaceName1"].Value));
                    // The printer chosen for the new department stays through the edit, which
                    // changed only the second name.
                    Assert.Equal(printer, Convert.ToString(gvPlace.CurrentRow.Cells["Print0"].Value));
                    Assert.Equal("没有传菜部", Convert.ToString(gvPlace.CurrentRow.Cells["Print1"].Value));

                    Ui.Click(pm, "btnDel_Click");
                    Assert.DoesNotContain(id, Column(gvPlace, "PlaceID"));
                }
            }, f =>
            {
                if (f is PlaceS)
                {
                    TextBox txtID = Ui.Get<TextBox>(f, "txtID");
                    // The id box is enabled only for a new department, which is how the callback
                    // tells new from edit.
                    if (txtID.Enabled)
                    {
                        txtID.Text = id;
                        Ui.Get<TextBox>(f, "txtName0").Text = name;
                        // Consumption point, not the front desk: every printer is offered.
                        Ui.Get<ComboBox>(f, "cmbConsume").SelectedValue = "1";
                        Ui.Get<ComboBox>(f, "cmbFront").SelectedValue = "0";
                        // Set through Text, so the combo is given the printer's name.
                        Ui.Get<ComboBox>(f, "cmbPrint0").Text = printer;
                    }
                    else
                    {
                        Ui.Get<TextBox>(f, "txtName1").Text = "Kitchen";
                    }
                    seen.AddRange(Click(f, "btnSave_Click"));
                    return DialogResult.OK;
                }
                return DialogResult.Yes;
            });
            NoError(seen);
            Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBPlace WHERE PlaceID=@p0", id));
        }

        [Fact]
        public void FrmConfig_SavesTheSystemSettings()
        {
            // Kept as "ShopName|IsPoint" so the finally block can write both back.
            string before = Data.Scalar("SELECT ShopName||'|'||IsPoint FROM TBSystemConfig");
            string name = Data.Id("店");
            List<string> seen = new List<string>();
            try
            {
                Run(seen, () =>
                {
                    using (Form cf = Open("Systems.frmConfig"))
                    {
                        Ui.Get<TextBox>(cf, "txtShopName").Text = name;
                        // Index 1 is saved as IsPoint 1, as the check below reads.
                        Ui.Get<ComboBox>(cf, "cmbIsPoint").SelectedIndex = 1;
                        Ui.Click(cf, "btnSave1_Click");
                    }
                    Assert.Equal(name + "|1", Data.Scalar("SELECT ShopName||'|'||IsPoint FROM TBSystemConfig"));
                    // Opened again to check that the form loads what was saved.
                    using (Form cf = Open("Systems.frmConfig"))
                    {
                        Assert.Equal(name, Ui.Get<TextBox>(cf, "txtShopName").Text);
                        Assert.Equal(1, Ui.Get<ComboBox>(cf, "cmbIsPoint").SelectedIndex);
                    }
                }, f => DialogResult.OK);
            }
            finally
            {
                // Restores both settings even when an assertion failed.
                Data.Exec("UPDATE TBSystemConfig SET ShopName=@p0,IsPoint=@p1", before.Split('|')[0], before.Split('|')[1]);
            }
            NoError(seen);
            Assert.Contains(seen, s => s.Contains("系统选项信息设定成功"));
        }

        [Fact]
        public void FrmLanguage_SavesTheForeignTextOfAMessage()
        {
            // A message row of the test's own, removed afterwards.
            string msgId = Data.Id("9");
            // A message row of the test's own, so editing it leaves the shipped messages alone.
            Data.Exec("INSERT INTO TBMessageBox (ID,Message,Message1) VALUES (@p0,'Saved','保存成功')", msgId);
            string text = Data.Id("Saved ");
            List<string> seen = new List<string>();
            try
            {
                Run(seen, () =>
                {
                    using (Form lf = Open("Systems.frmLanguage"))
                    {
                        TreeView tvClass = Ui.Get<TreeView>(lf, "tvClass");
                        // The root whose Tag is "3" lists the TBMessageBox rows; the test's row
                        // must be in its grid.
                        tvClass.SelectedNode = tvClass.Nodes.Cast<TreeNode>().First(n => Convert.ToString(n.Tag) == "3");
                        // Lets the tree's selection handler fill the grid before it is read.
                        Ui.Pump();
                        DataGridView gvMenu = Ui.Get<DataGridView>(lf, "gvMenu");
                        Assert.True(Data.SelectRow(gvMenu, "id", msgId));
                        // The text is edited in the MsgW cell, and the save writes it to the
                        // Message column.
                        gvMenu.CurrentRow.Cells["MsgW"].Value = text;
                        Ui.Click(lf, "btnSave_Click");
                    }
                }, f => DialogResult.OK);
                Assert.Equal(text, Data.Scalar("SELECT Message FROM TBMessageBox WHERE ID=@p0", msgId));
            }
            finally
            {
                Data.Exec("DELETE FROM TBMessageBox WHERE ID=@p0", msgId);
            }
            NoError(seen);
            Assert.Contains(seen, s => s.Contains("对话框信息修改成功"));
        }

        [Fact]
        public void MenuInfoM_HandsOnTheMenuBuiltFromTheDishes()
        {
            string classId = Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID>3");
            string name = Data.Id("鱼");
            string id = NewDish(classId, name);
            // Set from the SendMenuInfo event, so it stays null if the form never raises it.
            Chart_Library.Protocol.Message sent = null;
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (TortaVo.BackOffice.Talretec.MenuInfoM mf = (TortaVo.BackOffice.Talretec.MenuInfoM)Open("Talretec.MenuInfoM"))
                {
                    // Main hands each Element on to SendMessageToServer.
                    mf.SendMenuInfo += e => sent = (Chart_Library.Protocol.Message)e;
                    // Sends nothing itself; it builds the message and raises the event handled
                    // above.
                    Ui.Click(mf, "btnOK_Click");
                }
            }, f => DialogResult.OK);
            NoError(seen);
            Assert.Contains(seen, s => s.Contains("美食网发布菜谱信息成功"));
            Assert.NotNull(sent);
            Assert.Equal(Chart_Library.Enmu.MessageType.MenuInfosSYN, sent.MessageType);
            // From, to and room are the shop (Main then stamps the sender with the signed-in user).
            string shop = TortaVo.Common.Function.ParamInfo.SHOP_ID;
            // All four values are compared as one string, so a failure shows every part at once.
            Assert.Equal(shop + "|" + shop + "|" + shop + "|1", sent.from + "|" + sent.to + "|" + sent.room + "|" + sent.roomID);
            // Classes, then "≌", then the dishes: id≡name≡class≡price≡set meal≡order≡, each ended by "⊥" but the last.
            string[] parts = sent.Content.Split('≌');
            // Exactly one "≌", so there is a class part and a dish part.
            Assert.Equal(2, parts.Length);
            Assert.Contains(classId + "≡" + Data.Scalar("SELECT ClassName0 FROM TBMenuClass WHERE ClassID=@p0", classId) + "≡", parts[0]);
            // With the dish from NewDish the entry is id≡name≡class≡12.5≡False≡1≡: price 12.5, not
            // a set meal, and order 1. Splitting on "⊥" makes each entry compare whole.
            Assert.Contains(id + "≡" + name + "≡" + classId + "≡12.5≡False≡1≡", parts[1].Split('⊥'));
        }
    
        [Fact]
        public void GoodsS_RefusesADishWithoutIdNameDepartmentOrWithATakenId()
        {
            string taken = NewDish(Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID>3"), Data.Id("汤"));
            string free = NewMenuId();
            string count = Data.Scalar("SELECT COUNT(*) FROM TBMenuList");
            List<string> seen = new List<string>();
            List<string> said = new List<string>();
            // An empty id opens GoodsS for a new dish; boxes from its Load go to seen.
            using (GoodsS f = Shown(new GoodsS(""), seen))
            {
                TextBox txtID = Ui.Get<TextBox>(f, "txtID");
                // Joins each attempt's boxes into one entry of said, so the entries of said match
                // the five attempts in order.
                Action save = () =>
                {
                    List<string> boxes = new List<string>();
                    boxes.AddRange(Click(f, "btnSave_Click"));
                    said.Add(string.Join(" ", boxes));
                };
                // Nothing has been filled in yet.
                save();
                txtID.Text = free;
                // With an id only, the name is missing.
                save();
                Ui.Get<TextBox>(f, "txtName0").Text = Data.Id("菜");
                // With an id and a name, the department is missing.
                save();
                Ui.Get<ListBox>(f, "lbPlace0").SelectedIndex = 0;
                seen.AddRange(Click(f, "btnPlaceAdd_Click"));
                // A complete dish with an id under 100.
                txtID.Text = "99";
                save();
                // A complete dish with the id of an existing dish.
                txtID.Text = taken;
                save();
            }
            NoError(seen);
            Assert.Equal(5, said.Count);
            Assert.Contains("请输入商品编号", said[0]);
            Assert.Contains("请输入商品中文名称", said[1]);
            Assert.Contains("请选择商品所属的部门信息", said[2]);
            // Ids under 100 are kept for the program's own dishes.
            Assert.Contains("当前商品代码已经使用", said[3]);
            Assert.Contains("当前商品代码已经使用", said[4]);
            // None of the five attempts added a row.
            Assert.Equal(count, Data.Scalar("SELECT COUNT(*) FROM TBMenuList"));
        }

        [Fact]
        public void GoodsSAndMoreS_MakeThePinyinQueryCodeFromTheChineseName()
        {
            List<string> seen = new List<string>();
            string code;
            using (GoodsS f = Shown(new GoodsS(""), seen))
            {
                // The query code follows the name as it is typed, without any save.
                Ui.Get<TextBox>(f, "txtName0").Text = "宫保鸡丁";
                code = Ui.Get<TextBox>(f, "txtQueryID").Text;
            }
            // For a suffix such as "a1b2c3" the expected query code is "HSA1": the two letters of
            // the Chinese part plus the first two characters of the suffix.
            string name = "红烧" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (MoreS f = Shown(new MoreS(0), seen))
            {
                Ui.Get<TextBox>(f, "txtName0").Text = name;
                seen.AddRange(Click(f, "btnSave_Click"));
            }
            NoError(seen);
            Assert.Equal("GBJD", code);
            // A remark keeps the first 4 letters.
            Assert.Equal("HS" + name.Substring(2, 2).ToUpperInvariant(), Data.Scalar("SELECT UPPER(QueryID) FROM TBRemark WHERE RemarkName0=@p0", name));
        }

        [Fact]
        public void GoodsM_ListsTheDishesOfTheChosenClassAndFindsThemById()
        {
            // The smallest class above 3 that is its own parent, that is, a main class.
            string main = Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID=ParentID AND ClassID>3");
            Data.Exec("INSERT INTO TBMenuClass (ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES (@p0,@p0,@p1,1,1,0)", Data.Id("小类"), main);
            // Taken as the largest ClassID, which here is the subclass just inserted.
            string sub = Data.Scalar("SELECT MAX(ClassID) FROM TBMenuClass");
            string inMain = NewDish(main, Data.Id("甲"));
            string inSub = NewDish(sub, Data.Id("乙"));
            // Makes inMain an ingredient of inSub, with quantity 2.
            Data.Exec("INSERT INTO TBMenuGoods (MenuID,GoodsID,Nums) VALUES (@p0,@p1,2)", inSub, inMain);
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form gm = Open("BaseInfo.GoodsM"))
                {
                    TreeView tvClass = Ui.Get<TreeView>(gm, "tvClass");
                    DataGridView gvMenu = Ui.Get<DataGridView>(gm, "gvMenu");
                    // The tree's root holds the main classes as children, and their children are
                    // the subclasses; a node's Tag holds the class id.
                    TreeNode mainNode = tvClass.Nodes[0].Nodes.Cast<TreeNode>().First(n => Convert.ToString(n.Tag) == main);
                    TreeNode subNode = mainNode.Nodes.Cast<TreeNode>().First(n => Convert.ToString(n.Tag) == sub);

                    // The shipped hot dishes are listed under their class.
                    tvClass.SelectedNode = tvClass.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "热菜");
                    Ui.Pump();
                    // The shipped dish 1001 is listed under that class.
                    Assert.Contains("1001", Column(gvMenu, "MenuID"));
                    // A subclass lists its own dishes only.
                    tvClass.SelectedNode = subNode;
                    Ui.Pump();
                    Assert.Equal(new[] { inSub }, Column(gvMenu, "MenuID"));
                    // Its ingredients are listed with their names.
                    Assert.True(Data.SelectRow(gvMenu, "MenuID", inSub));
                    // Called with null sender arguments after the row is selected, so the
                    // ingredient list follows the current row of gvMenu.
                    Ui.Call(gm, "gvMenu_CellMouseClick", gm, null);
                    DataGridView gvSubMenu = Ui.Get<DataGridView>(gm, "gvSubMenu");
                    Assert.Equal(inMain, Convert.ToString(gvSubMenu.Rows[0].Cells["GoodsID"].Value));
                    Assert.Equal(Data.Scalar("SELECT MenuName0 FROM TBMenuList WHERE MenuID=@p0", inMain), Convert.ToString(gvSubMenu.Rows[0].Cells["GoodsName"].Value));

                    // A main class lists the dishes of its subclasses too; the id box narrows the list.
                    tvClass.SelectedNode = mainNode;
                    Ui.Pump();
                    Assert.Contains(inMain, Column(gvMenu, "MenuID"));
                    Assert.Contains(inSub, Column(gvMenu, "MenuID"));
                    // The id box narrows the main class's list to the one dish.
                    Ui.Get<TextBox>(gm, "txtID").Text = inSub;
                    Ui.Click(gm, "btnFind_Click");
                    Assert.Equal(new[] { inSub }, Column(gvMenu, "MenuID"));
                }
            }, f => DialogResult.OK);
            NoError(seen);
        }

        [Fact]
        public void ClassM_KeepsTheBaseClassesAndFilesSubclassesUnderTheirMainClass()
        {
            string main = Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID=ParentID AND ClassID>3");
            string name = Data.Id("凉菜");
            bool baseEditable = true;
            bool baseNameEditable = true;
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (ClassM cm = new ClassM(""))
                {
                    cm.Show();
                    Ui.Pump();
                    // The program's own classes (Flag 0) can be neither edited nor deleted.
                    DataGridView gvClass = Ui.Get<DataGridView>(cm, "gvClass");
                    // Class 1 is one of the program's own classes.
                    Assert.True(Data.SelectRow(gvClass, "ClassID", "1"));
                    Ui.Call(cm, "gvClass_CellMouseClick", cm, null);
                    // True if either button is enabled; the test needs both disabled.
                    baseEditable = Ui.Get<ToolStripButton>(cm, "btnEdit").Enabled || Ui.Get<ToolStripButton>(cm, "btnDel").Enabled;
                }
                using (ClassS cs = new ClassS("", "1"))
                {
                    cs.Show();
                    Ui.Pump();
                    // The name box of a class of the program's own must be disabled.
                    baseNameEditable = Ui.Get<TextBox>(cs, "txtClassName0").Enabled;
                }
                // Opened on a main class, it lists and adds that class's subclasses.
                using (ClassM cm = new ClassM(main))
                {
                    cm.Show();
                    Ui.Pump();
                    Ui.Click(cm, "btnAdd_Click");
                    string id = Data.Scalar("SELECT ClassID FROM TBMenuClass WHERE ClassName0=@p0", name);
                    Assert.Equal(main, Data.Scalar("SELECT ParentID FROM TBMenuClass WHERE ClassID=@p0", id));
                    List<string> listed = Column(Ui.Get<DataGridView>(cm, "gvClass"), "ClassID");
                    Assert.Contains(id, listed);
                    // The main class itself is not listed among its subclasses.
                    Assert.DoesNotContain(main, listed);
                }
            }, f =>
            {
                if (f is ClassS)
                {
                    Ui.Get<TextBox>(f, "txtClassName0").Text = name;
                    seen.AddRange(Click(f, "btnSave_Click"));
                }
                // Boxes other than ClassS are answered OK as well.
                return DialogResult.OK;
            });
            NoError(seen);
            Assert.False(baseEditable);
            Assert.False(baseNameEditable);
        }

        [Fact]
        public void OrderS_RefusesAStartTimeAnotherMealPeriodHas()
        {
            DateTime a = FreeStartTime();
            Data.Exec("INSERT INTO TBOrderList (OrderName0,OrderName1,StartTime,EndTime) VALUES (@p0,@p0,@p1,'0000')", Data.Id("午市"), a.ToString("HHmm"));
            // Drawn after a has been inserted, so b always differs from a.
            DateTime b = FreeStartTime();
            Data.Exec("INSERT INTO TBOrderList (OrderName0,OrderName1,StartTime,EndTime) VALUES (@p0,@p0,@p1,'0000')", Data.Id("晚市"), b.ToString("HHmm"));
            // b's start time belongs to this period alone, so it finds the row.
            string idB = Data.Scalar("SELECT OrderID FROM TBOrderList WHERE StartTime=@p0", b.ToString("HHmm"));
            string count = Data.Scalar("SELECT COUNT(*) FROM TBOrderList");
            List<string> said = new List<string>();
            List<string> seen = new List<string>();
            using (OrderS f = Shown(new OrderS(""), seen))
            {
                Ui.Get<TextBox>(f, "txtName0").Text = Data.Id("新");
                Ui.Get<DateTimePicker>(f, "dtpStrTime").Value = a;
                // A new period at a's start time.
                said.AddRange(Click(f, "btnSave_Click"));
            }
            using (OrderS f = Shown(new OrderS(idB), seen))
            {
                // Editing b's period to a's start time.
                Ui.Get<DateTimePicker>(f, "dtpStrTime").Value = a;
                said.AddRange(Click(f, "btnSave_Click"));
                // Its own start time is no clash.
                Ui.Get<DateTimePicker>(f, "dtpStrTime").Value = b;
                Ui.Get<TextBox>(f, "txtName1").Text = "Dinner";
                said.AddRange(Click(f, "btnSave_Click"));
            }
            // said is passed to NoError too, so the refusal boxes must not count as errors.
            NoError(seen.Concat(said).ToList());
            // Both attempts are refused, and the save back to its own start time is not.
            Assert.Equal(2, said.Count(s => s.Contains("当前设定的开始时间已经使用")));
            Assert.Equal(count, Data.Scalar("SELECT COUNT(*) FROM TBOrderList"));
            // b's period keeps its start time and takes the new second name.
            Assert.Equal(b.ToString("HHmm") + "|Dinner", Data.Scalar("SELECT StartTime||'|'||OrderName1 FROM TBOrderList WHERE OrderID=@p0", idB));
        }

        [Fact]
        public void EditDialogs_RefuseAnEmptyNameAndWriteNothing()
        {
            string[] tables = { "TBTableType", "TBRemark", "TBMenuClass", "TBOrderList", "TBPlace", "TBPrint" };
            // Row counts before any dialog runs, to show afterwards that nothing was written.
            string[] before = tables.Select(t => Data.Scalar("SELECT COUNT(*) FROM " + t)).ToArray();
            List<string> said = new List<string>();
            List<string> seen = new List<string>();
            // Each dialog opens for a new record with no name typed.
            foreach (Form f in new Form[] { new TableTypeS(""), new MoreS(0), new ClassS("", ""), new OrderS(""), new PlaceS("") })
            {
                using (Shown(f, seen))
                {
                    if (f is PlaceS)
                    {
                        // PlaceS gets an id, so the check it reaches is the name.
                        Ui.Get<TextBox>(f, "txtID").Text = "99";
                    }
                    said.AddRange(Click(f, "btnSave_Click"));
                }
            }
            using (Form pm = Shown(new PrintM(), seen))
            {
                // A name of only a space must be refused like an empty one.
                Ui.Get<TextBox>(pm, "txtPrintName").Text = " ";
                said.AddRange(Click(pm, "btnNew_Click"));
            }
            NoError(seen.Concat(said).ToList());
            // One box per save: the five dialogs plus the printer.
            Assert.Equal(6, said.Count);
            Assert.All(said, s => Assert.Matches("请输入.*名称", s));
            Assert.Equal(before, tables.Select(t => Data.Scalar("SELECT COUNT(*) FROM " + t)).ToArray());
        }

        [Fact]
        public void TableTypeS_StoresBlankAmountsAsZeroAndTheNameForBothLanguages()
        {
            string name = Data.Id("大厅台");
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (TableTypeS f = new TableTypeS(""))
                {
                    f.Show();
                    Ui.Pump();
                    Ui.Get<TextBox>(f, "txtName0").Text = name;
                    // Both the second name and the base consumption are blanked on purpose.
                    Ui.Get<TextBox>(f, "txtName1").Text = "";
                    Ui.Get<TextBox>(f, "txtBaseConsume").Text = "";
                    // The second OpenType entry, so the check can tell it from the default first
                    // one.
                    Ui.Get<ComboBox>(f, "cmbOpenType").SelectedIndex = 1;
                    seen.AddRange(Click(f, "btnSave_Click"));
                }
            }, f => DialogResult.OK);
            NoError(seen);
            // The row is found only if both blank amounts became 0; TypeName1 must hold the first
            // name and OpenType the second entry's ItemValue by ItemSort.
            Assert.Equal(name + "|" + Data.Scalar("SELECT ItemValue FROM TBComboList WHERE ListName='OpenType' ORDER BY ItemSort LIMIT 1 OFFSET 1"),
                Data.Scalar("SELECT TypeName1||'|'||OpenType FROM TBTableType WHERE TypeName0=@p0 AND BaseConsume=0 AND Service=0", name));
        }

        [Fact]
        public void PlaceS_KeepsADepartmentsSettingsOnEditAndStoresNoPrinterForOneThatTakesNoOrders()
        {
            string printer = Data.Id("P");
            Data.Exec("INSERT INTO TBPrint (PrintName,PrintWidth,PrintCount) VALUES (@p0,0,0)", printer);
            string id = Enumerable.Range(10, 90).Select(i => i.ToString()).First(i => Data.Scalar("SELECT COUNT(*) FROM TBPlace WHERE PlaceID=@p0", i) == "0");
            // Set to IsFront 0, IsStock 1, IsConsume 1, the test's printer, DeliveryID '0' and
            // OrderID 3, so a save that resets any field shows in the check.
            Data.Exec("INSERT INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) VALUES (@p0,@p0,@p0,0,1,1,@p1,'0',3)", id, printer);
            // The CASTs turn the flags into plain integers, so for the row above the result reads
            // "0|1|1|printer|0|3".
            string row = "SELECT CAST(IsFront AS INTEGER)||'|'||CAST(IsStock AS INTEGER)||'|'||CAST(IsConsume AS INTEGER)||'|'||Print0||'|'||DeliveryID||'|'||OrderID FROM TBPlace WHERE PlaceID=@p0";
            string kept = "";
            string after = "";
            List<string> seen = new List<string>();
            try
            {
                Run(seen, () =>
                {
                    using (PlaceS f = new PlaceS(id))
                    {
                        f.Show();
                        Ui.Pump();
                        // Saved without any change: every field must stay as inserted.
                        seen.AddRange(Click(f, "btnSave_Click"));
                    }
                    kept = Data.Scalar(row, id);
                    using (PlaceS f = new PlaceS(id))
                    {
                        f.Show();
                        Ui.Pump();
                        // Choosing 0 hides the printer combo, and the save then stores no printer.
                        Ui.Get<ComboBox>(f, "cmbConsume").SelectedValue = "0";
                        Assert.False(Ui.Get<ComboBox>(f, "cmbPrint0").Visible);
                        seen.AddRange(Click(f, "btnSave_Click"));
                    }
                    after = Data.Scalar(row, id);
                }, f => DialogResult.OK);
            }
            finally
            {
                Data.Exec("DELETE FROM TBPlace WHERE PlaceID=@p0", id);
            }
            NoError(seen);
            Assert.Equal("0|1|1|" + printer + "|0|3", kept);
            // Only IsConsume and Print0 change; Print0 becomes empty.
            Assert.Equal("0|1|0||0|3", after);
        }

        [Fact]
        public void FrmConfig_RefusesAShopIdNotOfThreeCharacters()
        {
            string before = Data.Scalar("SELECT ShopID FROM TBSystemConfig");
            List<string> seen = new List<string>();
            Run(seen, () =>
            {
                using (Form cf = Open("Systems.frmConfig"))
                {
                    // Four characters, where three are required.
                    Ui.Get<TextBox>(cf, "txtShopID").Text = "0001";
                    Ui.Click(cf, "btnSave1_Click");
                }
            }, f => DialogResult.OK);
            Assert.Contains(seen, s => s.Contains("请输入长度为3位的营业点编号"));
            // The refused save leaves ShopID as it was.
            Assert.Equal(before, Data.Scalar("SELECT ShopID FROM TBSystemConfig"));
        }

        [Fact]
        public void FrmLanguage_ListsAndSavesTheTextsOfAFormChosenFromTheMenuTree()
        {
            // The leaf of a menu entry (Tag = last part of its MenuPath) lists the TBLanguage rows of that form.
            string path = Data.Scalar("SELECT MenuPath FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 AND SUBSTR(MenuTire,3,4)<>'0000' AND MenuPath LIKE '%.%' ORDER BY MenuTire LIMIT 1");
            // For a path such as "BaseInfo.UnitM" the form is "UnitM".
            string form = path.Substring(path.LastIndexOf('.') + 1);
            string control = "lbTest" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Data.Exec("INSERT INTO TBLanguage (FormID,ControlType,ControlName,ColName,ControlText,ControlText1,Indexs) VALUES (@p0,'Label',@p1,'','old','旧',0)", form, control);
            // The grid's id for the row is FormID, type, control and ColName joined by "_";
            // ColName is empty, so the key ends in "_", for example "UnitM_Label_lbTestab12cd_".
            string key = form + "_Label_" + control + "_";
            List<string> seen = new List<string>();
            try
            {
                Run(seen, () =>
                {
                    using (Form lf = Open("Systems.frmLanguage"))
                    {
                        TreeView tvClass = Ui.Get<TreeView>(lf, "tvClass");
                        // Leaves are children of the tree's roots, and a leaf's Tag is the form
                        // name.
                        tvClass.SelectedNode = tvClass.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => Convert.ToString(n.Tag) == form);
                        Ui.Pump();
                        DataGridView gvMenu = Ui.Get<DataGridView>(lf, "gvMenu");
                        Assert.True(Data.SelectRow(gvMenu, "id", key));
                        // msgC shows ControlText1, the row's second text.
                        Assert.Equal("旧", Convert.ToString(gvMenu.CurrentRow.Cells["msgC"].Value));
                        gvMenu.CurrentRow.Cells["MsgW"].Value = "new";
                        Ui.Click(lf, "btnSave_Click");
                    }
                }, f => DialogResult.OK);
                // The MsgW cell is saved to ControlText.
                Assert.Equal("new", Data.Scalar("SELECT ControlText FROM TBLanguage WHERE FormID=@p0 AND ControlName=@p1", form, control));
            }
            finally
            {
                Data.Exec("DELETE FROM TBLanguage WHERE FormID=@p0 AND ControlName=@p1", form, control);
            }
            NoError(seen);
            Assert.Contains(seen, s => s.Contains("系统语言修改成功"));
        }

        [Fact]
        public void MenuInfoM_SendsSetMealsWithTheirContentsAndLeavesOutDishesNotForTheClient()
        {
            string classId = Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID>3");
            string part = NewDish(classId, Data.Id("饭"));
            string hidden = NewDish(classId, Data.Id("藏"));
            // IsShowClient 0 must keep this dish out of what is sent.
            Data.Exec("UPDATE TBMenuList SET IsShowClient=0 WHERE MenuID=@p0", hidden);
            string stopped = NewDish(classId, Data.Id("停"));
            // So must IsStop 1 for this one.
            Data.Exec("UPDATE TBMenuList SET IsStop=1 WHERE MenuID=@p0", stopped);
            // Set meals (class 2) have the ids 1 to 99 (SetMenuS).
            string meal = Enumerable.Range(1, 98).Select(i => i.ToString()).First(i => Data.Scalar("SELECT COUNT(*) FROM TBMenuList WHERE MenuID=@p0", i) == "0");
            // A dish made in class 2, then renumbered to the set-meal id.
            Data.Exec("UPDATE TBMenuList SET MenuID=@p1 WHERE MenuID=@p0", NewDish("2", Data.Id("套")), meal);
            // The set meal holds the part dish twice.
            Data.Exec("INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums) VALUES (@p0,@p1,2)", meal, part);
            Chart_Library.Protocol.Message sent = null;
            List<string> seen = new List<string>();
            try
            {
                Run(seen, () =>
                {
                    using (TortaVo.BackOffice.Talretec.MenuInfoM mf = (TortaVo.BackOffice.Talretec.MenuInfoM)Open("Talretec.MenuInfoM"))
                    {
                        mf.SendMenuInfo += e => sent = (Chart_Library.Protocol.Message)e;
                        Ui.Click(mf, "btnOK_Click");
                    }
                }, f => DialogResult.OK);
            }
            finally
            {
                // The set meal and its contents are removed even when the sync fails.
                Data.Exec("DELETE FROM TBMenuList WHERE MenuID=@p0", meal);
                Data.Exec("DELETE FROM TBMenuCompose WHERE MenuID=@p0", meal);
            }
            NoError(seen);
            string[] parts = sent.Content.Split('≌');
            // With a set meal on the menu its class 2 is sent as well.
            Assert.Contains("2≡" + Data.Scalar("SELECT ClassName0 FROM TBMenuClass WHERE ClassID=2") + "≡", parts[0]);
            List<string> dishes = parts[1].Split('⊥').ToList();
            string partName = Data.Scalar("SELECT MenuName0 FROM TBMenuList WHERE MenuID=@p0", part);
            // A set meal's entry ends with True, its order 1 and its contents as name=count
            // followed by ", "; here that is the part's name, then "=2, ".
            Assert.Contains(dishes, d => d.StartsWith(meal + "≡") && d.EndsWith("≡True≡1≡" + partName + "=2, "));
            Assert.DoesNotContain(dishes, d => d.StartsWith(hidden + "≡") || d.StartsWith(stopped + "≡"));
        }
    
        [Fact]
        public void MenuInfoM_FromTheTableScreenMenuSendsTheMenuOverThePlatformConnection()
        {
            string classId = Data.Scalar("SELECT MIN(ClassID) FROM TBMenuClass WHERE ClassID>3");
            string name = Data.Id("虾");
            string id = NewDish(classId, name);
            // Port 0 lets the system choose a free port, read back from LocalEndpoint.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            TCPClient link = new TCPClient();
            TortaVo.FrontDesk.Main main = null;
            try
            {
                main = TableScreen.Open();
                // The platform connection is up: Main's client is connected (here to this test's server).
                Task<TcpClient> accept = server.AcceptTcpClientAsync();
                link.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
                TcpClient peer = accept.Result;
                // A read that gets nothing fails after 5 seconds instead of hanging the test.
                peer.ReceiveTimeout = 5000;
                // Main's client is replaced with the one connected to this test's listener.
                Ui.Set(main, "tcpClient", link);

                // The Tag holds the full type name of the form to open.
                ToolStripMenuItem item = new ToolStripMenuItem("与美食网同步菜单(&M)") { Tag = "TortaVo.BackOffice.Talretec.MenuInfoM" };
                List<string> seen = new List<string>();
                // ShowSubForm is called with the item as sender, as a click on the menu would.
                seen.AddRange(Dialogs.Run(() => Ui.Call(main, "ShowSubForm", item, EventArgs.Empty), f =>
                {
                    if (f is TortaVo.BackOffice.Talretec.MenuInfoM)
                    {
                        seen.AddRange(Click(f, "btnOK_Click"));
                    }
                    return DialogResult.OK;
                }));
                NoError(seen);
                Assert.Contains(seen, s => s.Contains("美食网发布菜谱信息成功"));

                // ReadString reads one length-prefixed UTF-8 string, here the whole message text.
                string xml = new BinaryReader(peer.GetStream(), Encoding.UTF8).ReadString();
                // The text must hold exactly one object.
                Chart_Library.Protocol.Message sent = (Chart_Library.Protocol.Message)Chart_Library.Protocol.Factory.CreateInstanceObjects(xml).Single();
                // Main stamps the sender with the signed-in user's id.
                Assert.Equal(Ui.Get<Chart_Library.Protocol.Auth>(main, "MyAuth").UserID, sent.from);
                Assert.Equal(Chart_Library.Enmu.MessageType.MenuInfosSYN, sent.MessageType);
                Assert.Contains(id + "≡" + name + "≡" + classId + "≡", sent.Content);
            }
            finally
            {
                // The client and listener are freed even when an assertion fails.
                link.Dispose();
                server.Stop();
                if (main != null)
                {
                    // Run inside Dialogs.Run, so boxes raised while Main closes get answered.
                    Dialogs.Run(() => main.Dispose());
                }
            }
        }

        /// <summary>Signs in through Login with the foreign language chosen, as a user does (ParamInfo.LANGUAGE_FLAG "1").</summary>
        private static void SignInForeign()
        {
            Dialogs.Run(() =>
            {
                using (TortaVo.Login l = new TortaVo.Login())
                {
                    l.Show();
                    Ui.Pump();
                    // Index 1 is the foreign language.
                    Ui.Get<ComboBox>(l, "cmbLG").SelectedIndex = 1;
                    Ui.Get<ComboBox>(l, "cmbName").SelectedValue = TableScreen.UserID;
                    Ui.Get<TextBox>(l, "txtPW").Text = TableScreen.Password;
                    Ui.Click(l, "btnOK_Click");
                }
            });
            // The language flag is static and outlives this call, so callers set it back to "0" in
            // finally.
            Assert.Equal("1", ParamInfo.LANGUAGE_FLAG);
        }

        [Fact]
        public void ForeignLanguage_MessagesShowTheirForeignText()
        {
            List<string> seen = new List<string>();
            try
            {
                SignInForeign();
                Run(seen, () =>
                {
                    using (GoodsS g = new GoodsS(""))
                    {
                        g.Show();
                        Ui.Pump();
                        // Saving an empty dish raises the refusal box, in the foreign text.
                        Ui.Click(g, "btnSave_Click");
                    }
                    using (Form pw = Open("Menbers.PassWordM"))
                    {
                        // The member the user looked up.
                        Ui.Get<Label>(pw, "txtMenberID1").Text = "M1";
                        // The confirmation box is answered No, so the password stays as it is.
                        Ui.Click(pw, "btnSave2_Click");
                    }
                }, f => DialogResult.No);
            }
            finally
            {
                // Reset so that later tests run in the first language.
                ParamInfo.LANGUAGE_FLAG = "0";
            }
            NoError(seen);
            Assert.Contains(seen, s => s.Contains("Please enter the number or code."));
            Assert.Contains(seen, s => s.Contains("Reset this member's password?"));
        }

        [Fact]
        public void ForeignLanguage_TheMenuOpensAFormWithItsForeignCaptions()
        {
            // Main is opened before the sign-in, so it is already up when the language changes.
            TortaVo.FrontDesk.Main main = TableScreen.Open();
            string texts = "";
            try
            {
                // Signed in again (as after a shift hand-over) with the foreign language.
                SignInForeign();
                foreach (string tag in new[] { "Menbers.GetPointM", "BaseInfo.UnitM" })
                {
                    // Searches the second level of the main menu for the item whose Tag is the
                    // form's full type name.
                    ToolStripMenuItem item = Ui.Get<MenuStrip>(main, "MainMenu").Items.OfType<ToolStripMenuItem>()
                        .SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => (string)i.Tag == "TortaVo.BackOffice." + tag);
                    Dialogs.Run(() => item.PerformClick(), f =>
                    {
                        // The captions are read while the form is shown, before the box is
                        // cancelled.
                        if (f.Name == "GetPointM")
                        {
                            texts = Ui.Get<GroupBox>(f, "gbPoint").Text + "|" + Ui.Get<Button>(f, "btnSave").Text + "|" + Ui.Get<Label>(f, "lbPW").Text;
                        }
                        if (f.Name == "UnitM")
                        {
                            // A dialog of a list form: UnitS from the new button, with its title.
                            NoError(Dialogs.Click(f, "btnAdd_Click", s => texts += "|" + s.Text + "|" + Ui.Get<Label>(s, "lbName0").Text));
                        }
                        // Cancel closes each form once its texts have been read.
                        return DialogResult.Cancel;
                    });
                }
            }
            finally
            {
                ParamInfo.LANGUAGE_FLAG = "0";
                Dialogs.Run(() => main.Dispose());
            }
            // The texts of GetPointM come first, followed by UnitM's dialog title and its name
            // label.
            Assert.Equal("Gifts available|Save chosen gifts|Password|Units|Unit name (Chinese)", texts);
        }
    }
}
