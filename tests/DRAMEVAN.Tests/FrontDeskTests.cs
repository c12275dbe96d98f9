/*
 * Drives the front-desk table screen (Main) and the dialogs it opens through the Ui and Dialogs
 * helpers, against rows each test inserts itself. Helpers create areas and tables in chosen
 * states, and Select puts a table under the cursor the way an operator would. Each test opens a
 * fresh screen with TableScreen.Open and runs an action inside Dialogs.Run, which answers every
 * modal form through a callback and returns the texts shown. Callbacks can nest further
 * Dialogs.Run calls for forms they open, and a callback hands the answer back to the form that
 * opened it. Results are then checked in the database or in text captured by Ui.Printed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.FrontDesk;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The table screen (Main) and the front-desk jobs its toolbar, menu and callbacks open.
    /// </summary>
    public class FrontDeskTests
    {
        /// <summary>An area of this outlet with four tables, one per state; returns the area id and table ids.</summary>
        private static string[] NewArea()
        {
            // The area id is a random six-digit number; the four table ids share one Data.Id key
            // with the suffixes a to d, so reruns do not collide.
            string area = new Random().Next(100000, 999999).ToString();
            string key = Data.Id("");
            string[] t = { "F" + key + "a", "F" + key + "b", "F" + key + "c", "F" + key + "d" };
            // PlaceID lists both '02' and '01', so the area is expected to appear in the area bar
            // of the outlet the screen signs in at.
            Data.Exec("INSERT INTO TBTableArea (AreaID,AreaName0,AreaName1,OrderID,PlaceID) VALUES (@p0,@p1,@p1,99,'02, 01')", area, "区" + key);
            // The booking's Tables column holds its own BookingID (@p0 is used twice), and it
            // starts tomorrow; table c points at it through its BookingID.
            Data.Exec("INSERT INTO TBBookingMain (BookingID,GuestName,StrTime,Tables,BookingFlag) VALUES (@p0,'张',@p1,@p0,0)", "B" + key, DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"));
            // Only table b gets an open check-in, with 4 guests; the tile text "126元\n4人" checked
            // later comes from 125.6 rounded and this guest count.
            Data.Exec("INSERT INTO TBCheckIn (InputID,TableID,GuestCount,IsSettle) VALUES (@p0,@p1,4,0)", "I" + key, t[1]);
            for (int i = 0; i < 4; i++)
            {
                // TableState and OrderID are both i + 1, so a is free (1), b in use (2), c booked
                // (3) and d out of service (4), listed in that order; only b carries the 125.6
                // amount, the input id and a check-in time.
                Data.Exec("INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,Amount,OrderID,InputID,BookingID,CheckInTime) VALUES (@p0,@p0,@p0,@p1,1,@p2,@p3,@p2,@p4,@p5,@p6)",
                    t[i], area, i + 1, i == 1 ? 125.6m : 0m, i == 1 ? "I" + key : "", i == 2 ? "B" + key : "", i == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "");
            }
            // Index 0 is the area, so callers read the tables as a[1] to a[4].
            return new[] { area }.Concat(t).ToArray();
        }

        /// <summary>A free table of type 1 (pay after) in a new area of this outlet; its id is all digits.</summary>
        private static string NewTable(int state = 1)
        {
            // Each call makes its own area, so the table is the only one shown when that area is
            // chosen.
            string area = new Random().Next(100000, 999999).ToString();
            // A leading "9" plus eight random digits gives a nine-digit, all-numeric id.
            string id = "9" + new Random().Next(10000000, 99999999);
            Data.Exec("INSERT INTO TBTableArea (AreaID,AreaName0,AreaName1,OrderID,PlaceID) VALUES (@p0,@p1,@p1,99,'01')", area, "区" + id);
            Data.Exec("INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,Amount,OrderID) VALUES (@p0,@p0,@p0,@p1,1,@p2,0,1)", id, area, state);
            return id;
        }

        /// <summary>A table in use (pay after) with an open bill of one line (2 × dish 1001 made at <paramref name="place"/>); returns the table id.</summary>
        private static string NewTableInUse(string place)
        {
            // State 2 marks the table in use; InputID "I" + id links it to the check-in and the
            // dish line below, and Amount 56 equals 2 × 28.
            string id = NewTable(2);
            Data.Exec("UPDATE TBTableList SET InputID=@p1,Amount=56,CheckInTime=@p2 WHERE TableID=@p0", id, "I" + id, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Data.Exec("INSERT INTO TBCheckIn (InputID,TableID,GuestCount,IsSettle) VALUES (@p0,@p1,2,0)", "I" + id, id);
            // PlaceID is the caller's place, so a kitchen slip for that place picks up this line.
            Data.Exec("INSERT INTO TBConsumList (InputID,MenuID,Counts,SPrice,CountFlag,BuyFlag,UnitID,ClassID,PlaceID,InUser,BuyTime) VALUES (@p0,'1001',2,28,1,1,'1',3,@p1,'0001',@p2)", "I" + id, place, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return id;
        }

        /// <summary>Shows the table's area and clicks its button, as the operator does.</summary>
        private static void Select(Main main, string id)
        {
            // Area buttons are keyed by AreaID, so the table's own area is looked up first;
            // clicking it loads that area's tables into lpTable, where Table finds them.
            ToolStripItem area = Ui.Get<ToolStrip>(main, "tsArea").Items[Data.Scalar("SELECT AreaID FROM TBTableList WHERE TableID=@p0", id)];
            Ui.Call(main, "toolImage_Click", area, EventArgs.Empty);
            // Not a double click.
            Ui.Set(main, "btnClick", DateTime.MinValue);
            Ui.Call(main, "btn1_Click", Table(main, id), EventArgs.Empty);
        }

        /// <summary>
        /// Depth-first search: each node is tested before its children, and the first match in tree
        /// order is returned, or null when nothing matches.
        /// </summary>
        private static TreeNode Node(TreeNodeCollection nodes, Func<TreeNode, bool> match)
        {
            foreach (TreeNode n in nodes)
            {
                TreeNode found = match(n) ? n : Node(n.Nodes, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static Button Table(Main main, string id)
        {
            // Table buttons are named by TableID; the string indexer of a control collection gives
            // null when no control has that name, so this returns null then.
            return (Button)Ui.Get<Panel>(main, "lpTable").Controls[id];
        }

        [Fact]
        public void TableScreen_ShowsAreasTablesViewsFilterSearchAndMenu()
        {
            // The screen is opened with the test binaries' folder as current directory, so
            // relative paths it resolves point there.
            string[] a = NewArea();
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (Main main = TableScreen.Open())
            {
                Assert.Equal("管理员", Ui.Get<Label>(main, "lbUser2").Text);
                // The area bar: a button per area of this outlet; clicking one shows its tables.
                ToolStripItem area = Ui.Get<ToolStrip>(main, "tsArea").Items[a[0]];
                Assert.NotNull(area);
                // An empty list from Dialogs.Run means no dialog appeared while the area loaded.
                List<string> seen = Dialogs.Run(() => Ui.Call(main, "toolImage_Click", area, EventArgs.Empty));
                Assert.Equal("", string.Join("|", seen));
                // btnTime's Tag holds the area now shown.
                Assert.Equal(a[0], Ui.Get<Button>(main, "btnTime").Tag);
                Assert.Equal(4, Ui.Get<Panel>(main, "lpTable").Controls.Count);
                Assert.Equal(Color.White, Table(main, a[1]).BackColor);
                Assert.Equal(Color.Green, Table(main, a[2]).BackColor);
                // 125.6 shows as 126元 and the 4 guests come from table b's check-in.
                Assert.Equal(a[2] + "\n\n126元\n4人", Table(main, a[2]).Text);
                Assert.Equal(Color.PeachPuff, Table(main, a[3]).BackColor);
                Assert.Equal(Color.DarkGray, Table(main, a[4]).BackColor);
                // The totals cover the shown area: the amount is table b's alone, 1 table is in
                // use out of 4.
                Assert.Equal("125.6", Ui.Get<Label>(main, "txtAllAmount").Text);
                Assert.Equal("1", Ui.Get<Label>(main, "txtUse").Text);
                Assert.Equal("4", Ui.Get<Label>(main, "txtAll").Text);
                // A right click on the panel itself (not on a table) opens nothing.
                Panel panel = Ui.Get<Panel>(main, "lpTable");
                // 0x0205 is WM_RBUTTONUP; lParam packs y in the high word and x in the low word,
                // so this is a right click at (500, 500) on the panel.
                seen = Dialogs.Run(() => Ui.Call(panel, "WndProc", Message.Create(panel.Handle, 0x0205, IntPtr.Zero, (IntPtr)((500 << 16) | 500))));
                Assert.Equal("", string.Join("|", seen));
                Assert.False(Ui.Get<ContextMenuStrip>(main, "contextMenuStrip1").Visible);

                // The view combo: small buttons, then the list view.
                ComboBox view = Ui.Get<ComboBox>(main, "cmbType1");
                // Index 1 is the small view: 60 × 40 buttons showing the table id only.
                view.SelectedIndex = 1;
                Assert.Equal(new Size(60, 40), Table(main, a[2]).Size);
                Assert.Equal(a[2], Table(main, a[2]).Text);
                // Index 2 swaps the buttons for lvTable; subitem 1 holds the state text and
                // subitem 2 the amount.
                view.SelectedIndex = 2;
                ListView list = Ui.Get<ListView>(main, "lvTable");
                Assert.True(list.Visible);
                Assert.Equal(4, list.Items.Count);
                Assert.Equal("125.6", list.Items[a[2]].SubItems[2].Text);
                Assert.Equal("预订", list.Items[a[3]].SubItems[1].Text);
                // Index 0 returns to the large 80 × 70 buttons.
                view.SelectedIndex = 0;
                Assert.Equal(new Size(80, 70), Table(main, a[2]).Size);

                // The state filter keeps the tables in use.
                Ui.Get<ComboBox>(main, "cmbState1").SelectedIndex = 2;
                Ui.Click(main, "cmbState1_SelectionChangeCommitted");
                // Index 2 keeps only table b, and txtAll then counts just the shown tables.
                Assert.Equal(a[2], Ui.Get<Panel>(main, "lpTable").Controls.Cast<Control>().Single().Name);
                Assert.Equal("1", Ui.Get<Label>(main, "txtAll").Text);
                Ui.Get<ComboBox>(main, "cmbState1").SelectedIndex = 0;
                Ui.Click(main, "cmbState1_SelectionChangeCommitted");
                Assert.Equal(4, Ui.Get<Panel>(main, "lpTable").Controls.Count);

                // The search box: the typed TableID is mirrored, selected on a rebuild, and Enter opens it
                // (an out-of-service table opens the state dialog).
                TextBox key1 = Ui.Get<TextBox>(main, "txtKey1");
                key1.Text = a[4];
                Assert.Equal(a[4], Ui.Get<TextBox>(main, "txtKey2").Text);
                // The rebuild makes the button whose name matches the search text the selected
                // one.
                Ui.Click(main, "cmbState1_SelectionChangeCommitted");
                Assert.Equal(a[4], Ui.Get<Button>(main, "selectButton").Name);
                // '\r' is Enter; the dialog it opens is cancelled, and its text is expected to
                // name table d.
                seen = Dialogs.Run(() => Ui.Call(key1, "OnKeyPress", new KeyPressEventArgs('\r')), f => DialogResult.Cancel);
                Assert.Contains(seen, s => s.Contains(a[4]));

                // The menu from TBProgram; an item opens its back-office form.
                ToolStripMenuItem basic = (ToolStripMenuItem)Ui.Get<MenuStrip>(main, "MainMenu").Items["010000"];
                Assert.Equal("基础资料(&B)", basic.Text);
                ToolStripItem units = basic.DropDownItems["010400"];
                Assert.Equal("TortaVo.BackOffice.BaseInfo.UnitM", units.Tag);
                string opened = null;
                // The answer records the type of the form that opened, then cancels it.
                seen = Dialogs.Run(() => units.PerformClick(), f => { opened = f.GetType().FullName; return DialogResult.Cancel; });
                Assert.Equal("TortaVo.BackOffice.BaseInfo.UnitM", opened);
                Assert.StartsWith("计量单位", seen[0]);
            }
        }
    
        /// <summary>A booked table whose booking is gone shows its number, with no error.</summary>
        [Fact]
        public void TableScreen_ShowsABookedTableWhoseBookingIsGone()
        {
            // State 3 with no BookingID: the booking the tile would show does not exist.
            string id = NewTable(3);
            string area = Data.Scalar("SELECT AreaID FROM TBTableList WHERE TableID=@p0", id);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    List<string> seen = Dialogs.Run(() => Ui.Call(main, "toolImage_Click", Ui.Get<ToolStrip>(main, "tsArea").Items[area], EventArgs.Empty));
                    Assert.Equal("", string.Join("|", seen));
                    Assert.Equal(id, Table(main, id).Text);
                }
            }
            finally
            {
                // The rows are removed even when an assertion fails, so this table does not linger
                // in later tests.
                Data.Exec("DELETE FROM TBTableList WHERE TableID=@p0", id);
                Data.Exec("DELETE FROM TBTableArea WHERE AreaID=@p0", area);
            }
        }

        [Fact]
        public void Booking_NewBookingHoldsTheTableAndItsDishes()
        {
            string table = NewTable();
            using (Main main = TableScreen.Open())
            {
                bool listed = false;
                List<string> seen = new List<string>();
                // answer is declared first so the lambda can pass itself on to the nested
                // Dialogs.Run calls.
                Func<Form, DialogResult> answer = null;
                // A dialog opened from an answer is answered by a timer of its own (Mono fires no timer while its tick runs).
                answer = f =>
                {
                    if (f is Booking)
                    {
                        // New opens BookingS, which this same answer fills; the manifest is read
                        // once that form has closed.
                        seen.AddRange(Dialogs.Run(() => Ui.Click(f, "btnNew_Click"), answer));
                        listed = Data.SelectRow(Ui.Get<DataGridView>(f, "gvManifest"), "Tables", table);
                        return DialogResult.Cancel;
                    }
                    if (f is BookingS)
                    {
                        Ui.Get<TextBox>(f, "txtName").Text = "李先生";
                        Ui.Get<TextBox>(f, "txtTel").Text = "13800000000";
                        Ui.Get<TextBox>(f, "txtCounts").Text = "6";
                        // The date picker takes the day only and the time picker the full time,
                        // two minutes ahead.
                        Ui.Get<DateTimePicker>(f, "dates").Value = DateTime.Now.AddMinutes(2).Date;
                        Ui.Get<DateTimePicker>(f, "Times").Value = DateTime.Now.AddMinutes(2);
                        TreeView tables = Ui.Get<TreeView>(f, "tvTable1");
                        // Tables sit at level 1 under their area nodes; the chosen one is moved
                        // across by btnTable1.
                        tables.SelectedNode = Node(tables.Nodes, n => n.Level == 1 && n.Text == table);
                        Ui.Click(f, "btnTable1_Click");
                        TreeView menu = Ui.Get<TreeView>(f, "tvMenu");
                        // Dish nodes carry the MenuID between bars in their Tag, so "|1001|"
                        // matches dish 1001 only.
                        menu.SelectedNode = Node(menu.Nodes, n => Convert.ToString(n.Tag).Contains("|1001|"));
                        Ui.Click(f, "btnMenu1_Click");
                        seen.AddRange(Dialogs.Run(() => Ui.Click(f, "btnOK_Click"), answer));
                        // Returning the form's own DialogResult hands back whatever btnOK set.
                        return f.DialogResult;
                    }
                    // Any other dialog, such as the success message, is answered OK.
                    return DialogResult.OK;
                };
                seen.AddRange(Dialogs.Run(() => Ui.Click(main, "btnBooking_Click"), answer));
                Assert.Contains(seen, s => s.Contains("预订成功！"));
                Assert.True(listed);
                // The booking is looked up by table, guest name and both flags at 1.
                string booking = Data.Scalar("SELECT BookingID FROM TBBookingMain WHERE Tables=@p0 AND GuestName='李先生' AND BookingFlag=1 AND CheckInFlag=1", table);
                Assert.NotEqual("", booking);
                // btnMenu1 was clicked once, so dish 1001 is booked with a count of 1.
                Assert.Equal("1", Data.Scalar("SELECT Counts FROM TBBookingList WHERE BookingID=@p0 AND MenuID='1001'", booking));
                // || is SQLite concatenation: the table is now state 3 and holds the new
                // BookingID.
                Assert.Equal("3|" + booking, Data.Scalar("SELECT TableState||'|'||BookingID FROM TBTableList WHERE TableID=@p0", table));
            }
        }
    
        [Fact]
        public void TakeAway_CallerIdOpensTheOrderWithTheSavedAddressAndSettlesIt()
        {
            // A random number keeps this caller's TBTakeAway row apart from those of earlier runs.
            string tel = "139" + new Random().Next(10000000, 99999999);
            // The saved row gives the address the order form should fill in, with 30 spent over 1
            // order so far.
            Data.Exec("INSERT INTO TBTakeAway (Tel,Adds,Price,Counts) VALUES (@p0,'幸福路1号',30,1)", tel);
            using (Main main = TableScreen.Open())
            {
                // The caller-ID box calls the delegate beginGetCID gave it.
                Ui.Get<TortaVo.Common.Function.declareJD.funcTelReadNo>(main, "myTelReadNo")(tel, "", "1");
                TakeAway f = Ui.Get<TakeAway>(main, "frmTakeAway");
                Assert.True(f.Visible);
                Assert.Equal(tel, Ui.Get<TextBox>(f, "txtTel").Text);
                Assert.Equal("幸福路1号", Ui.Get<TextBox>(f, "txtAdd").Text);

                List<string> seen = Dialogs.Run(() =>
                {
                    // The dish is entered by its query code "YXRS", with a quantity of 2, and
                    // btnOK adds it to the order.
                    Ui.Get<TextBox>(f, "txtID").Text = "YXRS";
                    Ui.Get<TextBox>(f, "txtNum").Text = "2";
                    
                    Ui.Click(f, "btnOK_Click");
                    // The phone number goes into the memo so the settled bill can be found by it.
                    Ui.Get<TextBox>(f, "txtMemo").Text = tel;
                    Ui.Click(f, "btnAddConsum_Click");
                });
                Assert.Equal("", string.Join("|", seen));
                Assert.True(f.IsDisposed);
                // A take-away bill is settled on table '0000' with CheckInFlag 2, for a total of
                // 44.
                string input = Data.Scalar("SELECT InputID FROM TBCheckIn WHERE Memos=@p0 AND TableID='0000' AND CheckInFlag=2 AND IsSettle=1 AND ConsumPrice=44", tel);
                Assert.NotEqual("", input);
                Assert.Equal("1002|2.0", Data.Scalar("SELECT MenuID||'|'||Counts FROM TBEndConsumList WHERE InputID=@p0", input));
                // The caller's totals move from 1 order and 30 to 2 orders and 74 (30 + 44).
                Assert.Equal("2|74", Data.Scalar("SELECT Counts||'|'||Price FROM TBTakeAway WHERE Tel=@p0", tel));
            }
        }
    
        [Fact]
        public void CookNotice_PrintsTheKitchenSlipForTheChosenDishes()
        {
            // A new kitchen place with a random id; its Print0 value selects printing on this
            // machine.
            string place = "K" + new Random().Next(1000, 9999);
            Data.Exec("INSERT INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) VALUES (@p0,'凉菜间','Cold',0,1,1,'本地打印','',9)", place);
            string table = NewTableInUse(place);
            using (Main main = TableScreen.Open())
            {
                Select(main, table);
                List<string> seen = new List<string>();
                // Inner messages are added to seen while the outer run is still going; the outer
                // run's list is then put in front of them and the result stored back in seen.
                string printed = Ui.Printed(() => seen = Dialogs.Run(() => Ui.Click(main, "btnCook_Click"), f =>
                {
                    Assert.Equal(table, Ui.Get<Label>(f, "txtTableID").Text);
                    // rdbAll takes every dish on the bill, and rdoNotice1 is the notice type
                    // printed as [加快] before the remark.
                    Ui.Get<RadioButton>(f, "rdbAll").Checked = true;
                    Ui.Get<RadioButton>(f, "rdoNotice1").Checked = true;
                    Ui.Get<TextBox>(f, "txtRemark").Text = "少辣";
                    // Leaving the grid for the OK button ends the row edit the ticks were pushed into.
                    f.BindingContext[Ui.Get<DataGridView>(f, "gvConsum").DataSource].EndCurrentEdit();
                    seen.AddRange(Dialogs.Run(() => Ui.Click(f, "btnOK_Click")));
                    return DialogResult.Cancel;
                }).Concat(seen).ToList());
                Assert.Contains(seen, s => s.Contains("厨房通知成功！"));
                Assert.Contains("T1=厨房知会单 (" + table + ")", printed);
                Assert.Contains("T2=[[加快]少辣]", printed);
                // 宫保鸡丁 is the name the slip shows for dish 1001, at 2 portions.
                Assert.Contains("DsReport_AddConsum: 宫保鸡丁\t2/份\t", printed);
            }
        }
    
        [Fact]
        public void ConsumListS_FindsASettledBillAndReprintsIt()
        {
            // A settled bill: paid 60 on 56, with a 5.6 member-card discount and one closed line
            // of 2 × 28.
            string input = Data.Id("S");
            string table = NewTable();
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Settled with member card VIP001's discount (CheckOutS: no scheme is a blank DisCountType).
            Data.Exec("INSERT INTO TBCheckIn (InputID,TableID,GuestCount,IsSettle,SettleType,CheckInFlag,ConsumPrice,SumShould,ReceivedCash,EndUserID,StrTime,EndTime,GroupID,CardDisCount,DisCountCard,DisCountType) VALUES (@p0,@p2,3,1,0,0,56,56,60,'0001',@p1,@p1,'',5.6,'VIP001','')", input, now, table);
            Data.Exec("INSERT INTO TBEndConsumList (InputID,MenuID,Counts,SPrice,ZPrice,CountFlag,BuyFlag,UnitID,ClassID,InUser,BuyTime) VALUES (@p0,'1001',2,28,28,1,1,'1',3,'0001',@p1)", input, now);
            using (Main main = TableScreen.Open())
            {
                List<string> inner = new List<string>(), failed = new List<string>();
                bool found = false, reopen = false;
                string shown = null, total = null;
                // btnQuery opens the bill search form, which this answer drives; the printed text
                // is captured over the whole run.
                string printed = Ui.Printed(() => Dialogs.Run(() => Ui.Click(main, "btnQuery_Click"), f =>
                {
                    // The search box finds the bill; choosing it shows its lines. (An assertion failing inside
                    // a dialog's answer would leave the dialog open: results are checked after.)
                    Ui.Get<TextBox>(f, "txtInputID").Text = input;
                    // btnFind searches by the typed InputID, and lbMsg then holds the totals of
                    // the bills found.
                    inner.AddRange(Dialogs.Run(() => Ui.Click(f, "btnFind_Click")));
                    total = Ui.Get<Label>(f, "lbMsg").Text;
                    inner.AddRange(Dialogs.Run(() => found = Data.SelectRow(Ui.Get<DataGridView>(f, "gvManifest"), "InputID", input)));
                    reopen = Ui.Get<ToolStripButton>(f, "btnback").Enabled;
                    DataGridView lines = Ui.Get<DataGridView>(f, "gvConsum");
                    // The line count, then the first line's MenuName read from the grid's
                    // DataTable, or "" when there are no lines.
                    shown = lines.Rows.Count + "|" + (lines.Rows.Count > 0 ? ((System.Data.DataTable)lines.DataSource).Rows[0]["MenuName"] : "");
                    // btnPrint reprints the selected bill; the printed text checked below comes
                    // from this click.
                    inner.AddRange(Dialogs.Run(() => Ui.Click(f, "btnPrint_Click")));
                    // A reopen that fails at its last step leaves the bill settled.
                    Data.Exec("CREATE TRIGGER T285 BEFORE UPDATE ON TBTableList WHEN NEW.TableID='" + table + "' BEGIN SELECT RAISE(ABORT,'T285 refused'); END");
                    try
                    {
                        failed.AddRange(Dialogs.Run(() => Ui.Click(f, "btnback_Click")));
                    }
                    finally
                    {
                        // The trigger is dropped even when the reopen throws, so later tests can
                        // update this table.
                        Data.Exec("DROP TRIGGER T285");
                    }
                    return DialogResult.Cancel;
                }));
                Assert.Contains(failed, s => s.Contains("T285 refused"));
                // The bill is still settled, with its one closed line and no open lines: the
                // failed reopen changed nothing.
                Assert.Equal("1|1|0", Data.Scalar("SELECT IsSettle||'|'||(SELECT COUNT(*) FROM TBEndConsumList WHERE InputID=@p0)||'|'||(SELECT COUNT(*) FROM TBConsumList WHERE InputID=@p0) FROM TBCheckIn WHERE InputID=@p0", input));
                Assert.Equal("", string.Join("|", inner));
                Assert.True(found);
                Assert.Equal("1|宫保鸡丁", shown);
                Assert.StartsWith("消费总额：56.0  实收现金：60.0", total);
                // A bill settled within five hours on a table now free may be reopened.
                Assert.True(reopen);
                // The reprint carries the bill number and the table with its guest count of 3.
                Assert.Contains("InputID=账单号：" + input, printed);
                Assert.Contains("TableID=餐台号：" + table + "   [3位]", printed);
                Assert.Contains("DsReport_CheckOut: 宫保鸡丁\t28×2\t56.0", printed);
                Assert.Contains("\n会员卡打折：5.6", printed);
            }
        }
    
        [Fact]
        public void EndWork_HandsOverTheShiftPrintsItsSlipAndSignsInAgain()
        {
            // Hand-overs of operator 0001 are counted before and after, to check one was added and
            // then removed again.
            int before = Convert.ToInt32(Data.Scalar("SELECT COUNT(*) FROM TBEndWork WHERE UserID='0001'"));
            // An 80 mm counter printer (系统参数) while the screen signs in; signing in again after the hand-over reads it back.
            string width = Data.Scalar("SELECT CounterPrintWidth FROM TBSystemConfig");
            // The value 1 is in place only while the screen opens; the finally block restores it
            // before the hand-over starts.
            Data.Exec("UPDATE TBSystemConfig SET CounterPrintWidth=1");
            Main opened;
            try
            {
                opened = TableScreen.Open();
            }
            finally
            {
                Data.Exec("UPDATE TBSystemConfig SET CounterPrintWidth=@p0", width);
            }
            using (Main main = opened)
            {
                List<string> seen = new List<string>();
                Func<Form, DialogResult> answer = null;
                answer = f =>
                {
                    if (f is EndWork)
                    {
                        Ui.Get<TextBox>(f, "txtMoneyD").Text = "100";
                        // btnOK saves the hand-over with 100 in MoneyD; the confirmation and the
                        // sign-in form it leads to are answered by this same callback.
                        seen.AddRange(Dialogs.Run(() => Ui.Click(f, "btnOK_Click"), answer));
                        return f.DialogResult;
                    }
                    if (f is TortaVo.Login)
                    {
                        // Any answer but OK ends the program (Application.Exit).
                        Ui.Get<ComboBox>(f, "cmbLG").SelectedIndex = 0;
                        Ui.Get<ComboBox>(f, "cmbName").SelectedValue = TableScreen.UserID;
                        Ui.Get<TextBox>(f, "txtPW").Text = TableScreen.Password;
                        seen.AddRange(Dialogs.Run(() => Ui.Click(f, "btnOK_Click"), answer));
                        return DialogResult.OK;
                    }
                    // The hand-over question.
                    return DialogResult.Yes;
                };
                // btnClass starts the hand-over; the captured text holds the slip printed on the
                // way.
                string printed = Ui.Printed(() => seen.AddRange(Dialogs.Run(() => Ui.Click(main, "btnClass_Click"), answer)));
                Assert.Contains(seen, s => s.Contains("您确定要进行交班吗？"));
                Assert.Equal(before + 1, Convert.ToInt32(Data.Scalar("SELECT COUNT(*) FROM TBEndWork WHERE UserID='0001'")));
                // rowid DESC picks the row just written.
                Assert.Equal("100", Data.Scalar("SELECT MoneyD FROM TBEndWork WHERE UserID='0001' ORDER BY rowid DESC LIMIT 1"));
                Assert.Contains("report TortaVo.FrontDesk.EndWork78.rdlc", printed);
                Assert.Contains("CounterID=吧台号：01", printed);
                // The sign-in restored the operator's id, name and language flag.
                Assert.Equal("0001|管理员|0", ParamInfo.USER_ID + "|" + ParamInfo.USER_NAME + "|" + ParamInfo.LANGUAGE_FLAG);
                Assert.True(main.Visible);
            }
            // The latest hand-over is cancelled from the hand-over form's list of today's.
            Dialogs.Run(() =>
            {
                using (EndWork w = new EndWork())
                {
                    w.Show();
                    Ui.Click(w, "btnFind_Click");
                    Ui.Click(w, "btnBack_Click");
                }
            }, f => DialogResult.Yes);
            // The count is back to where the test began.
            Assert.Equal(before, Convert.ToInt32(Data.Scalar("SELECT COUNT(*) FROM TBEndWork WHERE UserID='0001'")));
        }

        [Fact]
        public void PassWord_ChangesTheOperatorsOwnPassword()
        {
            using (Main main = TableScreen.Open())
            {
                try
                {
                    List<string> seen = new List<string>();
                    // The answer fills both password boxes with the same text and confirms; the
                    // success message comes from the nested run.
                    seen.AddRange(Dialogs.Run(() => Ui.Click(main, "btnPWChange_Click"), f =>
                    {
                        Ui.Get<TextBox>(f, "txtPW1").Text = "456";
                        Ui.Get<TextBox>(f, "txtPW2").Text = "456";
                        seen.AddRange(Dialogs.Run(() => Ui.Click(f, "btnOK_Click")));
                        return DialogResult.OK;
                    }));
                    Assert.Contains(seen, s => s.Contains("密码修改成功！"));
                    Assert.Equal("456", Data.Scalar("SELECT PassWord FROM TBUserInfo WHERE UserID='0001'"));
                }
                finally
                {
                    // The original password is written back whatever the outcome, since later
                    // tests sign in with it.
                    Data.Exec("UPDATE TBUserInfo SET PassWord=@p0 WHERE UserID='0001'", TableScreen.Password);
                }
            }
        }

        [Fact]
        public void Exit_AnsweredNoKeepsTheTableScreen()
        {
            // Yes only lets the window close (and the program end); No is the branch tried here.
            using (Main main = TableScreen.Open())
            {
                // Closing asks for confirmation; answering No keeps the window open and not
                // disposed.
                List<string> seen = Dialogs.Run(() => main.Close(), f => DialogResult.No);
                Assert.Contains(seen, s => s.Contains("您确定要退出系统吗？"));
                Assert.False(main.IsDisposed);
                Assert.True(main.Visible);
            }
        }
    
        [Fact]
        public void ServiceBell_AreaClickPrintsItsMessageSlip()
        {
            string table = NewTable();
            // A random ring id keeps this bell apart from others already in TBServiceRing.
            int ring = new Random().Next(100000, 999999);
            Data.Exec("INSERT INTO TBServiceRing (RingID,RingName0,RingName1) VALUES (@p0,'加水','Water')", ring);
            using (Main main = TableScreen.Open())
            {
                // A guest rings from the table's terminal.
                Data.Exec("INSERT INTO TBTouch (MainID,TableID,Flag,Message) VALUES (@p0,@p1,3,@p2)", "M" + table, table, ring.ToString());
                // The touch terminals' requests are read when an area is chosen (and on the timer).
                ToolStripItem area = Ui.Get<ToolStrip>(main, "tsArea").Items[Data.Scalar("SELECT AreaID FROM TBTableList WHERE TableID=@p0", table)];
                string printed = Ui.Printed(() => Dialogs.Run(() => Ui.Call(main, "toolImage_Click", area, EventArgs.Empty)));
                // The slip is titled with the table and gives the ring's name as its content.
                Assert.Contains("Titles=服务铃打印(" + table + ")", printed);
                Assert.Contains("Msg=内容：加水", printed);
                // The request row is deleted once it has been printed.
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBTouch WHERE MainID=@p0", "M" + table));
            }
        }
    }
}
