/*
 * Drives Main, the table screen, the way a user would, and checks the database afterwards. Each
 * test inserts its own tables and bills with Data.Exec before TableScreen.Open builds the table
 * buttons. It then selects a table with Pick and calls the toolbar, pop-up, hotkey or context-menu
 * handler through Ui. Every modal dialog that opens is handed to a delegate: the dialog under test
 * is filled in and confirmed, and anything else goes to Dialogs.Other. The resulting rows are read
 * back with Data.Scalar, mostly through the Lines digest of bill lines. The tables list links
 * NewTable to Drop, which each test calls in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TortaVo.BackOffice.BaseInfo;
using TortaVo.FrontDesk;
using Xunit;
using static DRAMEVAN.Tests.Dialogs;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The pay-after table jobs on the table screen: open (also a booked table), add/return/gift dishes
    /// with remarks, check out, change table and merge bills, started from the toolbar, the table-number
    /// pop-up and the hotkeys. Each test makes its own tables (area 1, before the screen opens, so they
    /// have buttons) and removes them at the end.
    /// </summary>
    public class FrontDeskOrderTests
    {
        /// <summary>
        /// Ids of the tables made by NewTable during this test, which Drop deletes. xUnit creates a
        /// new instance for each test, so the list only ever holds the current test's tables.
        /// </summary>
        private readonly List<string> tables = new List<string>();

        /// <summary>
        /// Inserts a pay-after table (TableType 1) in area 1 with a random "D" id and the given
        /// state. The tests use state 1 for a free table and 3 for a booked one. The id is recorded
        /// for Drop.
        /// </summary>
        private string NewTable(int state)
        {
            string id = Data.Id("D");
            Data.Exec("INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,Amount,OrderID) VALUES (@p0,@p0,@p0,1,1,@p1,0,900)", id, state);
            tables.Add(id);
            return id;
        }

        /// <summary>An open bill on the table (state 2) with one ordered dish line.</summary>
        private static string OpenBill(string table, string menuID, decimal price, decimal counts)
        {
            // Bill ids are "I" plus eight hex characters, so they never clash with the
            // date-prefixed ids the screen itself creates.
            string input = Data.Id("I");
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The check-in starts unsettled (IsSettle 0) with no group and two guests.
            Data.Exec("INSERT INTO TBCheckIn (InputID,CheckInFlag,TableID,GuestCount,StrTime,GroupID,IsSettle) VALUES (@p0,0,@p1,2,@p2,'',0)", input, table, now);
            // Writes one ordered line, OrderNo 1 with BuyFlag 1 and CountFlag 1, which Lines shows
            // as "1:menu:1:counts:1:". ClassID is copied from the dish so that class-based
            // discounts apply to it.
            Data.Exec("INSERT INTO TBConsumList (InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID) " +
                "VALUES (@p0,1,@p1,@p2,0,0,1,@p3,1,'',0,@p4,1,1,'0001','0','','02','False','1',(SELECT ClassID FROM TBMenuList WHERE MenuID=@p1))", input, menuID, price, now, counts);
            // Puts the table in use with Amount = price × counts. For example, 28 × 2 gives the
            // 56.0 total that the checkout test expects.
            Data.Exec("UPDATE TBTableList SET TableState=2,InputID=@p0,Amount=@p1,CheckInTime=@p2 WHERE TableID=@p3", input, price * counts, now, table);
            return input;
        }

        /// <summary>Removes the test's tables and the bills opened on them.</summary>
        private void Drop()
        {
            // For each table, bill lines and settled lines are deleted before TBCheckIn. Their
            // subqueries find the bills through TBCheckIn, so they must run while those rows still
            // exist.
            foreach (string id in tables)
            {
                Data.Exec("DELETE FROM TBConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn WHERE TableID=@p0)", id);
                Data.Exec("DELETE FROM TBEndConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn WHERE TableID=@p0)", id);
                Data.Exec("DELETE FROM TBTableChange WHERE FromTable=@p0 OR ToTable=@p0", id);
                Data.Exec("DELETE FROM TBCheckIn WHERE TableID=@p0", id);
                Data.Exec("DELETE FROM TBTableList WHERE TableID=@p0", id);
            }
        }

        /// <summary>Clicks the table's button on the screen, as the user selects a table.</summary>
        private static Control Pick(Main main, string id)
        {
            // Controls.Find searches recursively by control Name. The index throws if the table
            // has no button, which happens if it was inserted after the screen opened.
            Control button = Ui.Get<FlowLayoutPanel>(main, "lpTable").Controls.Find(id, true)[0];
            // A click within 500 ms of the last one (or of the screen's start) is a double click.
            Ui.Set(main, "btnClick", DateTime.MinValue);
            // The handler is called with the button as sender, like a real click. The button is
            // returned so a caller can click it a second time straight away to make a double
            // click.
            Ui.Call(main, "btn1_Click", button, EventArgs.Empty);
            return button;
        }

        /// <summary>
        /// Types the guest count in CheckInS and confirms. The dialog's resulting DialogResult is
        /// returned as the answer, and Dialogs.Run turns None into Cancel.
        /// </summary>
        private static DialogResult CheckIn(Form f, string guests)
        {
            Ui.Get<TextBox>(f, "txtMan").Text = guests;
            Click(f, "btnOK_Click");
            return f.DialogResult;
        }

        /// <summary>Saves the lines added, returned, gifted or remarked in AddConsumS (确认落单).</summary>
        private static DialogResult Save(Form f)
        {
            // The returned DialogResult is the one btnAddConsum_Click left on the form, so the
            // caller closes AddConsumS with it.
            Click(f, "btnAddConsum_Click");
            return f.DialogResult;
        }

        /// <summary>Types a dish code and quantity in AddConsumS and adds the line (btnOK).</summary>
        private static void AddDish(Form f, string menuID, string counts)
        {
            // Sets both boxes before btnOK_Click, which reads them to build the new grid line.
            Ui.Get<TextBox>(f, "txtID").Text = menuID;
            Ui.Get<TextBox>(f, "txtNum").Text = counts;
            Click(f, "btnOK_Click");
        }

        /// <summary>Selects a line in AddConsumS and clicks the context-menu item with that tag (1 return, 3 gift, 4 remark).</summary>
        private static void LineMenu(Form f, int row, string tag, Func<Form, DialogResult> answer)
        {
            // Only the chosen row stays selected, because the context-menu item acts on the grid's
            // selection.
            DataGridView gv = Ui.Get<DataGridView>(f, "gvConsum");
            gv.ClearSelection();
            gv.Rows[row].Selected = true;
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(f, "cMenu");
            // First throws if the menu has no item with that tag, so a renamed or removed item
            // fails the test here.
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => Convert.ToString(i.Tag) == tag);
            // A nested Dialogs.Run is needed because the item may open its own dialog, such as
            // AddMemoS. That dialog is answered by answer while the outer AddConsumS stays open.
            Dialogs.Run(() => Ui.Call(f, "cMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(item)), answer);
        }

        /// <summary>
        /// Chooses a remark in AddMemoS and confirms. If the remark is not in the list,
        /// FindStringExact returns -1, which clears the selection.
        /// </summary>
        private static DialogResult Memo(Form f, string remark, int back)
        {
            ComboBox cmb = Ui.Get<ComboBox>(f, "cmbMemo");
            cmb.SelectedIndex = cmb.FindStringExact(remark);
            // A back count of 0 leaves upBack at its own value. That is the case for a plain
            // remark, as opposed to a return.
            if (back > 0)
            {
                Ui.Get<NumericUpDown>(f, "upBack").Value = back;
            }
            Click(f, "btnMemo_Click");
            return f.DialogResult;
        }

        /// <summary>Types a table number in the pnlTable pop-up and presses Enter.</summary>
        private static void Enter(Main main, string id)
        {
            // Enter is sent as the '\r' key character, which txtTable_KeyPress treats as
            // confirming the typed number.
            TextBox txtTable = Ui.Get<TextBox>(main, "txtTable");
            txtTable.Text = id;
            Ui.Call(main, "txtTable_KeyPress", txtTable, new KeyPressEventArgs('\r'));
        }

        /// <summary>Sends WM_HOTKEY with the id Main registered (200 F2 ... 600 F9) to Main.WndProc.</summary>
        private static void HotKey(Main main, int id)
        {
            // 0x0312 is WM_HOTKEY, and wParam carries the registered id.
            Ui.Call(main, "WndProc", Message.Create(main.Handle, 0x0312, (IntPtr)id, IntPtr.Zero));
        }

        /// <summary>
        /// Digest of a bill's lines in OrderNo order, as
        /// "OrderNo:MenuID:BuyFlag:Counts:CountFlag:Memos" joined by '|'. printf('%g') prints 2.0
        /// as "2". With no lines, group_concat gives NULL, which Convert.ToString turns into "".
        /// </summary>
        private static string Lines(string input)
        {
            return Data.Scalar("SELECT group_concat(OrderNo||':'||MenuID||':'||BuyFlag||':'||printf('%g',Counts)||':'||CountFlag||':'||Memos,'|') FROM (SELECT * FROM TBConsumList WHERE InputID=@p0 ORDER BY OrderNo)", input);
        }

        private static void Has(List<string> seen, string text)
        {
            // The failure message lists every text seen, so a missing box shows what appeared
            // instead.
            Assert.True(seen.Any(s => s.Contains(text)), text + " not in: " + string.Join(" / ", seen));
        }

        private static DialogResult Pay(Form f)
        {
            // Copies the amount due into the paid box so the payment exactly covers the bill.
            Ui.Get<TextBox>(f, "txtPriceF").Text = Ui.Get<Label>(f, "txtPriceY").Text;
            Click(f, "btnOK_Click");
            return f.DialogResult;
        }

        [Fact]
        public void Toolbar_OpenTable_CheckInS_PutsTableInUseWithItsCheckIn()
        {
            // Plain opening: a free table is opened with three guests.
            string id = NewTable(1);
            // A banquet (宴席开台) table opened with the dishes of an open table.
            string host = NewTable(1);
            // Its line carries a remark, stored as its text.
            Data.Exec("UPDATE TBConsumList SET Memos='少辣' WHERE InputID=@p0", OpenBill(host, "1001", 28, 2));
            // This table is opened as a banquet that copies the host table's dishes.
            string banquet = NewTable(1);
            string slip;
            try
            {
                using (Main main = TableScreen.Open())
                {
                    Pick(main, id);
                    // CheckInS gets three guests. Every other dialog, including the add-dishes
                    // dialog that follows the opening, is answered by Other.
                    List<string> seen = Dialogs.Run(() => Ui.Click(main, "btnCheckIn_Click"), f => f is CheckInS ? CheckIn(f, "3") : Other(f));
                    // Both captions are expected in order of use, because confirming the opening
                    // goes on to AddConsumS.
                    Assert.Contains(seen, s => s.StartsWith("顾客开单"));
                    Assert.Contains(seen, s => s.StartsWith("增加消费"));
                    Pick(main, banquet);
                    // Ui.Printed captures the kitchen slip that the banquet opening prints.
                    slip = Ui.Printed(() => Dialogs.Run(() => Ui.Click(main, "btnCheckIn_Click"), f =>
                    {
                        if (!(f is CheckInS))
                        {
                            return Other(f);
                        }
                        // With chkGroup ticked, txtGroup names the table whose bill is copied.
                        Ui.Get<CheckBox>(f, "chkGroup").Checked = true;
                        Ui.Get<TextBox>(f, "txtGroup").Text = host;
                        return CheckIn(f, "10");
                    }));
                }
                string input = Data.Scalar("SELECT InputID FROM TBTableList WHERE TableID=@p0 AND TableState=2", id);
                // Bills the screen opens have ids that start with today's date as yyyyMMdd.
                Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), input);
                Assert.Equal("3", Data.Scalar("SELECT GuestCount FROM TBCheckIn WHERE InputID=@p0 AND TableID=@p1 AND IsSettle=0 AND CheckInFlag=0", input, id));
                string feast = Data.Scalar("SELECT InputID FROM TBTableList WHERE TableID=@p0 AND TableState=2", banquet);
                // The banquet table has exactly one check-in, and it is the bill the table now
                // points to.
                Assert.Equal(feast, Data.Scalar("SELECT group_concat(InputID) FROM TBCheckIn WHERE TableID=@p0", banquet));
                // The copied bill holds two portions of dish 1001 with an empty Memos, yet the
                // slip at 668 still shows the host's remark.
                Assert.Equal("1:1001:1:2:1:", Lines(feast));
                Assert.Contains("DsReport_AddConsum: 宫保鸡丁\t2/份\t少辣", slip);
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void DoubleClick_BookedTable_CheckInB_OpensItWithTheBookedDishes_AndPrintsThem()
        {
            // A booking of two tables.
            string id = NewTable(3), second = NewTable(3);
            // Both tables point to the same booking through BookingID, which is how the second
            // table gets opened with the first.
            string booking = Data.Id("B");
            Data.Exec("UPDATE TBTableList SET BookingID=@p0 WHERE TableID IN (@p1,@p2)", booking, id, second);
            // The booking has four guests, a deposit of 50, BookingFlag 1 and a Tables list
            // separated by commas.
            Data.Exec("INSERT INTO TBBookingMain (BookingID,GuestName,Tel,GuestCount,Deposit,BookingFlag,StrTime,Tables) VALUES (@p0,'王先生','13800000000',4,50,1,@p1,@p2)", booking, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), id + "," + second);
            // A dish code as the back office reads them (GoodsS: Convert.ToInt64): CheckInB looks the booked
            // dish up by MenuID=<number>.
            string dish = new Random().Next(100000, 999999).ToString();
            // And a set menu of 宫保鸡丁 and a beer, whose stock moves.
            string set = (Convert.ToInt64(dish) + 1).ToString();
            // Both dishes are inserted in class 3 at kitchen place 02. IsCompo is set only for the
            // set menu. The booking orders 2 of the plain dish and 1 of the set.
            foreach (string m in new[] { dish, set })
            {
                Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,PlaceID,IsSale,IsCompo,IsStock,IsDiscount,IsStop,UseYn) " +
                    "VALUES (@p0,@p1,@p1,'',3,'1',30,10,28,1,99,'02',1,@p2,0,1,0,0)", m, "订菜" + m, m == set);
                Data.Exec("INSERT INTO TBBookingList (BookingID,MenuID,Counts,Remark) VALUES (@p0,@p1,@p2,'')", booking, m, m == set ? 1 : 2);
            }
            // The set is made of one 1001 and one beer (1003), so opening the booking moves the
            // beer's stock.
            Data.Exec("INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums) VALUES (@p0,'1001',1),(@p0,'1003',1)", set);
            // Stock of the beer at place 01, read before the screen opens so the decrease can be
            // measured.
            string beer = "SELECT Stock FROM TBPlaceGoods WHERE PlaceID='01' AND MenuID='1003'";
            decimal stock = Convert.ToDecimal(Data.Scalar(beer));
            try
            {
                string slip;
                List<string> messages = null;
                using (Main main = TableScreen.Open())
                {
                    // Two clicks on the table's button within 500 ms open it (SelectTable: state 3 → CheckInB).
                    slip = Ui.Printed(() => Dialogs.Run(() => Ui.Call(main, "btn1_Click", Pick(main, id), EventArgs.Empty), f =>
                    {
                        if (!(f is CheckInB))
                        {
                            return Other(f);
                        }
                        // The texts of any boxes shown on OK are kept, and 715 requires that there
                        // are none.
                        messages = Click(f, "btnOK_Click");
                        return f.DialogResult;
                    }));
                }
                Assert.True(messages.Count == 0, string.Join("/", messages));
                // Once opened, the table is in use and its BookingID is cleared to an empty
                // string.
                string input = Data.Scalar("SELECT InputID FROM TBTableList WHERE TableID=@p0 AND TableState=2 AND BookingID=''", id);
                // "1:4:50.0" means CheckInFlag 1 for a booked opening, the booking's four guests,
                // and the deposit of 50 carried onto the table.
                Assert.Equal("1:4:50.0", Data.Scalar("SELECT CheckInFlag||':'||GuestCount||':'||(SELECT Deposit FROM TBTableList WHERE TableID=@p1) FROM TBCheckIn WHERE InputID=@p0 AND TableID=@p1", input, id));
                Assert.Equal("1:" + dish + ":1:2:1:|2:" + set + ":1:1:1:", Lines(input));
                // The second table of the booking gets an identical set of lines on its own bill.
                Assert.Equal(Lines(input), Lines(Data.Scalar("SELECT InputID FROM TBTableList WHERE TableID=@p0 AND TableState=2", second)));
                // The set menu's beer leaves the stock once for each table.
                Assert.Equal(stock - 2, Convert.ToDecimal(Data.Scalar(beer)));
                // BookingFlag 2 marks the booking as taken up.
                Assert.Equal("2", Data.Scalar("SELECT BookingFlag FROM TBBookingMain WHERE BookingID=@p0", booking));
                // The slip's title lists every opened table, each followed by a comma.
                Assert.Contains("T1=点菜单 (" + id + "," + second + ",)", slip);
                Assert.Contains("T2=[预订餐台起菜]", slip);
                Assert.Contains("DsReport_AddConsum: 订菜" + dish + "\t2/份\t", slip);
                // The set menu is printed through its component 宫保鸡丁.
                Assert.Contains("DsReport_AddConsum: 宫保鸡丁\t1/份\t", slip);
            }
            finally
            {
                // The dishes and composition made by this test are deleted. Drop then removes the
                // tables and their bills.
                Data.Exec("DELETE FROM TBMenuList WHERE MenuID IN (@p0,@p1)", dish, set);
                Data.Exec("DELETE FROM TBMenuCompose WHERE MenuID=@p0", set);
                Drop();
            }
        }

        [Fact]
        public void CheckInB_WithTheFirstTableUnchecked_OpensTheOtherAndPrintsItsDishes()
        {
            string id = NewTable(3), second = NewTable(3);
            string booking = Data.Id("B");
            Data.Exec("UPDATE TBTableList SET BookingID=@p0 WHERE TableID IN (@p1,@p2)", booking, id, second);
            Data.Exec("INSERT INTO TBBookingMain (BookingID,GuestName,Tel,GuestCount,Deposit,BookingFlag,StrTime,Tables) VALUES (@p0,'王先生','13800000000',4,0,1,@p1,@p2)", booking, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), id + "," + second);
            // A booking for one portion of dish 1001, the shipped 宫保鸡丁.
            Data.Exec("INSERT INTO TBBookingList (BookingID,MenuID,Counts,Remark) VALUES (@p0,'1001',1,'')", booking);
            try
            {
                string slip, skipped = null;
                List<string> messages = null;
                using (Main main = TableScreen.Open())
                {
                    slip = Ui.Printed(() => Dialogs.Run(() => Ui.Call(main, "btn1_Click", Pick(main, id), EventArgs.Empty), f =>
                    {
                        if (!(f is CheckInB))
                        {
                            return Other(f);
                        }
                        // The grid's row order is not fixed by the test, so the id of the table in
                        // row 0 is recorded and that row is unticked.
                        DataGridView grid = Ui.Get<DataGridView>(f, "gvCheckIn");
                        skipped = grid.Rows[0].Cells["TableID"].Value.ToString();
                        // CHK holds a long, so 0L unticks the row.
                        grid.Rows[0].Cells["CHK"].Value = 0L;
                        messages = Click(f, "btnOK_Click");
                        return f.DialogResult;
                    }));
                }
                Assert.True(messages.Count == 0, string.Join("/", messages));
                // The table that was not unticked is the one that must be in use and named on the
                // slip.
                string opened = skipped == id ? second : id;
                Assert.Equal("2", Data.Scalar("SELECT TableState FROM TBTableList WHERE TableID=@p0", opened));
                Assert.Contains("T1=点菜单 (" + opened + ",)", slip);
                Assert.Contains("DsReport_AddConsum: 宫保鸡丁\t1/份\t", slip);
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void Toolbar_AddDishes_AddConsumS_SavesOrderedGiftAndRemarkLines_AndPrintsTheKitchenSlip()
        {
            // The bill starts with one stored beer at 8.
            string id = NewTable(1);
            string input = OpenBill(id, "1003", 8, 1);
            string remark = Data.Id("少辣");
            // Remarks of RemarkType '0' are the dish remarks offered in AddMemoS. The return test
            // uses type '1' for reasons.
            Data.Exec("INSERT INTO TBRemark (RemarkName0,RemarkName1,RemarkType) VALUES (@p0,@p0,'0')", remark);
            string beer = "SELECT Stock FROM TBPlaceGoods WHERE PlaceID='01' AND MenuID='1003'";
            // Stock is read before the screen opens, so only the beers added through the dialog
            // count.
            decimal stock = Convert.ToDecimal(Data.Scalar(beer));
            try
            {
                string slip;
                using (Main main = TableScreen.Open())
                {
                    Pick(main, id);
                    slip = Ui.Printed(() => Dialogs.Run(() => Ui.Click(main, "btnAdd_Click"), f =>
                    {
                        if (!(f is AddConsumS))
                        {
                            return Other(f);
                        }
                        // Row 0 is the stored beer; the two new lines follow.
                        AddDish(f, "1001", "2");
                        AddDish(f, "1002", "1");
                        AddDish(f, "1003", "2");
                        // Row 1 (the new 1001 line) gets the remark with tag 4, and row 2 (the
                        // 1002 line) is gifted with tag 3.
                        LineMenu(f, 1, "4", m => m is AddMemoS ? Memo(m, remark, 0) : Other(m));
                        LineMenu(f, 2, "3", Other);
                        return Save(f);
                    }));
                }
                // Saving numbers the new lines after the stored one. The gift is kept as BuyFlag 3
                // with CountFlag 0, and the remark is kept as the 1001 line's Memos.
                Assert.Equal("1:1003:1:1:1:|2:1003:1:2:1:|3:1001:1:2:1:" + remark + "|4:1002:3:1:0:", Lines(input));
                // 80 = 8 for the stored beer + 8 × 2 for the new beers + 28 × 2 for 1001. The
                // gifted 1002 adds nothing.
                Assert.Equal("80", Data.Scalar("SELECT Amount FROM TBTableList WHERE TableID=@p0", id));
                // Only the two beers added in the dialog take stock. The stored line was written
                // by OpenBill directly.
                Assert.Equal(stock - 2, Convert.ToDecimal(Data.Scalar(beer)));
                Assert.Contains("T1=点菜单 (" + id + ")", slip);
                Assert.Contains("DsReport_AddConsum: 宫保鸡丁\t2/份\t" + remark, slip);
                Assert.Contains("DsReport_AddConsum: 鱼香肉丝<赠送>\t1/份\t", slip);
                // The runner's slip of a save lists no new dish as returned.
                Assert.DoesNotContain("<退单>", slip);
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void Toolbar_ReturnDish_AddConsumS_FlagsTheLineAndWritesTheReturnAndTheRest()
        {
            string id = NewTable(1);
            // Three portions at 28, so the bill starts at 84.
            string input = OpenBill(id, "1001", 28, 3);
            string reason = Data.Id("上错");
            Data.Exec("INSERT INTO TBRemark (RemarkName0,RemarkName1,RemarkType) VALUES (@p0,@p0,'1')", reason);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    Pick(main, id);
                    Dialogs.Run(() => Ui.Click(main, "btnAdd_Click"), f =>
                    {
                        if (!(f is AddConsumS))
                        {
                            return Other(f);
                        }
                        // Return one of the three stored portions with a reason.
                        LineMenu(f, 0, "1", m => m is AddMemoS ? Memo(m, reason, 1) : Other(m));
                        return Save(f);
                    });
                }
                // The stored line becomes BuyFlag 12. A return record of 3 with CountFlag -1 and
                // the reason is added, along with a new line for the two portions kept.
                Assert.Equal("1:1001:12:3:1:|2:1001:2:3:-1:" + reason + "|3:1001:1:2:1:" + reason, Lines(input));
                // 56 = 28 × 2, the portions left after one of three is returned.
                Assert.Equal("56", Data.Scalar("SELECT Amount FROM TBTableList WHERE TableID=@p0", id));
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void Toolbar_CheckOut_CheckOutS_SettlesTheBillFreesTheTable_AndPrintsTheBill()
        {
            string id = NewTable(1);
            string input = OpenBill(id, "1001", 28, 2);
            // A scheme of 80% on the dish's class, chosen at checkout (the dish takes discounts, IsDiscount 1).
            string scheme = Data.Id("八折");
            // The scheme itself has value 0. Its rate for each class comes from TBDiscountRange,
            // which DiscountM writes below.
            Data.Exec("INSERT INTO TBDiscountType (DiscountName0,DiscountName1,DiscountValue,DiscountFlag,OrderID,IsDefault,UseYn) VALUES (@p0,@p0,0,0,1,0,0)", scheme);
            string schemeID = Data.Scalar("SELECT DiscountID FROM TBDiscountType WHERE DiscountName0=@p0", scheme);
            // Its rate for the dish's class (5) is typed in DiscountM. After the scheme, the card of a member whose
            // type uses it and earns 1 point a yuan paid is entered; the card's discount takes the scheme's place.
            // The card holds stored value: 30, of which it paid 22.4 as checkout takes it (Amount=Amount-@Amount).
            string card = Data.Id("C");
            // The member type stores value (IsDeposit), earns points (IsPoint), and uses the
            // scheme through IsDiscount = schemeID.
            Data.Exec("INSERT INTO TBMenberType (MenberTypeName0,MenberTypeName1,IsDeposit,IsPoint,IsDiscount,DefaultPoint) VALUES (@p0,@p0,1,1,@p1,0)", scheme, schemeID);
            Data.Exec("INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,Point,Amount,EndDate,States) VALUES (@p0,@p0,@p0,@p0,(SELECT MenberTypeID FROM TBMenberType WHERE MenberTypeName0=@p1),'000000',10,30,'00000000','N')", card, scheme);
            // Stored value of 30 minus 22.4 leaves the 7.6 that the checkout pays.
            Data.Exec("UPDATE TBMenberInfo SET Amount=Amount-@p1 WHERE CardID=@p0", card, "22.4");
            // The card's stored value, looked up in checkout's 储值卡 panel with a password (or the error of the lookup).
            Func<Form, string, string> stored = (f, password) =>
            {
                Ui.Get<CheckBox>(f, "chkCard").Checked = true;
                Ui.Get<Control>(f, "txtCardCC").Text = card;
                Ui.Get<Control>(f, "txtPWCC").Text = password;
                try
                {
                    Click(f, "btnCC_Click");
                }
                catch (Exception e)
                {
                    return e.GetBaseException().Message;
                }
                return Ui.Get<Control>(f, "txtMoneyCC").Text;
            };
            try
            {
                // The only box DiscountM may show while saving is the save confirmation. Any other
                // text fails Assert.Empty.
                Assert.Empty(Dialogs.Run(() =>
                {
                    using (DiscountM d = new DiscountM())
                    {
                        d.Show();
                        Ui.Pump();
                        Assert.True(Data.SelectRow(Ui.Get<DataGridView>(d, "gvDiscount"), "DiscountID", schemeID));
                        DataGridView range = Ui.Get<DataGridView>(d, "gvRange");
                        Assert.True(Data.SelectRow(range, "ClassID", "5"));
                        range.CurrentCell = range.CurrentRow.Cells["RangeValue"];
                        // BeginEdit puts the cell in edit mode, so the rate is typed into its
                        // EditingControl the way a user types it.
                        range.BeginEdit(true);
                        range.EditingControl.Text = "0.8";
                        Ui.Click(d, "btnSave_Click");
                    }
                }).Where(t => !t.Contains("保存成功")));
                string slip;
                string schemeSale = null, member = null, left = null;
                using (Main main = TableScreen.Open())
                {
                    Pick(main, id);
                    slip = Ui.Printed(() => Dialogs.Run(() => Ui.Click(main, "btnCheckOut_Click"), f =>
                    {
                        if (!(f is CheckOutS))
                        {
                            return Other(f);
                        }
                        ComboBox cmb = Ui.Get<ComboBox>(f, "cmbDisCount");
                        // Choosing the scheme may open boxes of its own, so the selection runs
                        // inside Dialogs.Run with Other.
                        Dialogs.Run(() => cmb.SelectedIndex = cmb.FindStringExact(scheme), Other);
                        schemeSale = Ui.Get<Control>(f, "txtSale").Text;
                        Ui.Get<TextBox>(f, "txtDisCount").Text = card;
                        // btnFind_Click looks up the member card typed in txtDisCount. The
                        // member's type brings the same scheme.
                        Click(f, "btnFind_Click");
                        member = Ui.Get<Control>(f, "txtName").Text;
                        // The card pays its 7.6 left, the rest is paid in cash.
                        left = stored(f, "000000");
                        Ui.Get<Control>(f, "txtZFCC").Text = "7.6";
                        Click(f, "btnOKCC_Click");
                        // Cash of 37.2 plus the card's 7.6 is 44.8, which is 56 minus the 11.2
                        // discount.
                        Ui.Get<TextBox>(f, "txtPriceF").Text = "37.2";
                        Click(f, "btnOK_Click");
                        return f.DialogResult;
                    }));
                }
                // A settled table goes back to free, with no bill and a zero amount.
                Assert.Equal("1::0.0", Data.Scalar("SELECT TableState||':'||InputID||':'||Amount FROM TBTableList WHERE TableID=@p0", id));
                Assert.Equal("1", Data.Scalar("SELECT IsSettle FROM TBCheckIn WHERE InputID=@p0", input));
                // The bill's lines leave TBConsumList and reappear in TBEndConsumList, which 930
                // checks.
                Assert.Equal("", Lines(input));
                Assert.Equal("1001:1:2.0", Data.Scalar("SELECT MenuID||':'||BuyFlag||':'||Counts FROM TBEndConsumList WHERE InputID=@p0", input));
                Assert.Contains("InputID=账单号：" + input, slip);
                Assert.Contains("PriceA=消费 总 额：56.0", slip);
                Assert.Equal("22.4", Data.Scalar("SELECT ZPrice FROM TBEndConsumList WHERE InputID=@p0", input));
                // 11.2 = 56 × (1 − 0.8), the scheme's 80% on class 5.
                Assert.Equal("11.2", schemeSale);
                Assert.Equal(card + "(" + scheme + ")", member);
                Assert.Contains("会员卡打折：11.2", slip);
                Assert.Contains("存储卡支付：7.6", slip);
                Assert.Contains("实收 现 金：37.2", slip);
                Assert.Contains("DsReport_CheckOut: 宫保鸡丁\t28×2\t56.0", slip);
                // The card started with 10 points and earns 1 point a yuan on the 44.8 paid,
                // giving 54.8.
                Assert.Equal("54.8", Data.Scalar("SELECT Point FROM TBMenberInfo WHERE CardID=@p0", card));
                Assert.Equal("7.6", left);
                // On the table's next bill the card is looked up again: nothing is left on it. Its password is
                // told apart by case.
                string next = OpenBill(id, "1001", 28, 1);
                // The lookup with "ABC" is refused while "abc" succeeds, so the password
                // comparison is case-sensitive.
                Data.Exec("UPDATE TBMenberInfo SET PassWord='abc' WHERE CardID=@p0", card);
                string refused = null;
                List<string> said = new List<string>();
                // A checkout, or a free bill, that fails at its last step leaves the bill as it was.
                Data.Exec("CREATE TRIGGER T362 BEFORE UPDATE OF IsSettle ON TBCheckIn WHEN NEW.IsSettle=1 BEGIN SELECT RAISE(ABORT,'T362 refused'); END");
                try
                {
                    using (Main main = TableScreen.Open())
                    {
                        Pick(main, id);
                        Dialogs.Run(() => Ui.Click(main, "btnCheckOut_Click"), f =>
                        {
                            if (!(f is CheckOutS))
                            {
                                return Other(f);
                            }
                            stored(f, "ABC");
                            refused = Ui.Get<Control>(f, "lbMsgCC").Text;
                            left = stored(f, "abc");
                            Ui.Get<TextBox>(f, "txtPriceF").Text = "100";
                            // Paid 100 covers the bill. The click reaches the settle update and
                            // shows the trigger's error.
                            said.AddRange(Click(f, "btnOK_Click"));
                            Ui.Get<TextBox>(f, "txtMemo").Text = "老板请客";
                            // A free bill with a memo goes through the same final update and is
                            // refused the same way.
                            said.AddRange(Click(f, "btnBack_Click"));
                            return Other(f);
                        });
                    }
                }
                finally
                {
                    // The trigger is dropped in finally, so a failure above cannot leave it
                    // blocking other tests.
                    Data.Exec("DROP TRIGGER T362");
                }
                Assert.Equal("会员存储卡密码不正确！", refused);
                // After the earlier payment of 7.6, the card now holds nothing.
                Assert.Equal("0.0", left);
                // The trigger's message appears once for the checkout and once for the free bill.
                Assert.Equal(2, said.Count(t => t.Contains("T362 refused")));
                // The bill's line and its absence from TBEndConsumList show that neither attempt
                // changed the bill.
                Assert.Equal("1:1001:1:1:1:", Lines(next));
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBEndConsumList WHERE InputID=@p0", next));
            }
            finally
            {
                // The member is deleted before its type, and the scheme's ranges before the scheme
                // itself.
                Data.Exec("DELETE FROM TBMenberInfo WHERE CardID=@p0", card);
                Data.Exec("DELETE FROM TBMenberType WHERE MenberTypeName0=@p0", scheme);
                Data.Exec("DELETE FROM TBDiscountRange WHERE DiscountID=@p0", schemeID);
                Data.Exec("DELETE FROM TBDiscountType WHERE DiscountID=@p0", schemeID);
                Drop();
            }
        }

        /// <summary>
        /// Before the day's first shift starts (two shifts, both later today), a table opened and a bill checked
        /// out fall in the last shift, which began the evening before.
        /// </summary>
        [Fact]
        public void Shifts_BeforeTheFirstShiftOfTheDay_OpenAndCheckOutFallInTheLastShift()
        {
            DateTime now = DateTime.Now;
            // The shift start times are written as HHmm for 3 and 4 minutes from now. Within five
            // minutes of midnight they would wrap to the next day, so the test does nothing.
            if (now.AddMinutes(5).Date != now.Date)
            {
                return;
            }
            string id = NewTable(1);
            string other = NewTable(1);
            string input = OpenBill(other, "1001", 28, 1);
            // The original shift start times are kept so the finally block can restore each shift.
            System.Data.DataTable shifts = TortaVo.Common.Function.SqlHelper.ExecuteTables(System.Data.CommandType.Text, "SELECT OrderID,StartTime FROM TBOrderList");
            // Every existing shift is moved to start 3 minutes from now. The current time is then
            // before all of them.
            Data.Exec("UPDATE TBOrderList SET StartTime=@p0", now.AddMinutes(3).ToString("HHmm"));
            // Shift 901 starts 4 minutes from now and ends at 0000, making it the latest start of
            // the day. That is the shift the test expects both actions to fall in.
            Data.Exec("INSERT INTO TBOrderList (OrderID,OrderName0,OrderName1,StartTime,EndTime) VALUES (901,'晚市','Dinner',@p0,'0000')", now.AddMinutes(4).ToString("HHmm"));
            try
            {
                using (Main main = TableScreen.Open())
                {
                    Pick(main, id);
                    // The free table is opened, and its check-in records its shift in StrOrderID.
                    Dialogs.Run(() => Ui.Click(main, "btnCheckIn_Click"), f => f is CheckInS ? CheckIn(f, "2") : Other(f));
                    Pick(main, other);
                    // The other table's bill is paid in full, and its settlement records
                    // EndOrderID.
                    Dialogs.Run(() => Ui.Click(main, "btnCheckOut_Click"), f => f is CheckOutS ? Pay(f) : Other(f));
                }
                Assert.Equal("901", Data.Scalar("SELECT StrOrderID FROM TBCheckIn WHERE TableID=@p0", id));
                Assert.Equal("1:901", Data.Scalar("SELECT IsSettle||':'||EndOrderID FROM TBCheckIn WHERE InputID=@p0", input));
            }
            finally
            {
                // The added shift is deleted, then each saved StartTime is written back by
                // OrderID.
                Data.Exec("DELETE FROM TBOrderList WHERE OrderID=901");
                foreach (System.Data.DataRow shift in shifts.Rows)
                {
                    Data.Exec("UPDATE TBOrderList SET StartTime=@p0 WHERE OrderID=@p1", shift["StartTime"], shift["OrderID"]);
                }
                Drop();
            }
        }

        [Fact]
        public void Toolbar_ChangeTable_MovesTheBillToTheFreeTable()
        {
            string from = NewTable(1);
            string to = NewTable(1);
            string input = OpenBill(from, "1001", 28, 1);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    List<string> seen = Dialogs.Run(() => Ui.Click(main, "btnTable_Click"), f =>
                    {
                        if (!(f is ChangeTable))
                        {
                            return Other(f);
                        }
                        // ChangeTable takes both ids typed in, so no table needs to be selected on
                        // the screen first.
                        Ui.Get<TextBox>(f, "txtTable1").Text = from;
                        Ui.Get<TextBox>(f, "txtTable2").Text = to;
                        Assert.Contains(Click(f, "btnOK_Click"), s => s.Contains("餐台更换成功！"));
                        return f.DialogResult;
                    });
                }
                Assert.Equal("1:", Data.Scalar("SELECT TableState||':'||InputID FROM TBTableList WHERE TableID=@p0", from));
                Assert.Equal("2:" + input, Data.Scalar("SELECT TableState||':'||InputID FROM TBTableList WHERE TableID=@p0", to));
                Assert.Equal(to, Data.Scalar("SELECT TableID FROM TBCheckIn WHERE InputID=@p0", input));
                // The move is logged once in TBTableChange with both tables and the bill.
                Assert.Equal("1", Data.Scalar("SELECT COUNT(*) FROM TBTableChange WHERE FromTable=@p0 AND ToTable=@p1 AND InputID=@p2", from, to, input));
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void Toolbar_MergeBills_MergerTable_GroupsBothBillsUnderTheFirst()
        {
            string a = NewTable(1);
            string b = NewTable(1);
            string inputA = OpenBill(a, "1001", 28, 1);
            string inputB = OpenBill(b, "1002", 22, 1);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    Dialogs.Run(() => Ui.Click(main, "btnSum_Click"), f =>
                    {
                        if (!(f is MergerTable))
                        {
                            return Other(f);
                        }
                        TreeView tv = Ui.Get<TreeView>(f, "tvTable1");
                        foreach (string id in new[] { a, b })
                        {
                            // Tables are found among the second-level nodes by their text. Each
                            // selected table is moved in with btnTable1_Click.
                            tv.SelectedNode = tv.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == id);
                            Ui.Click(f, "btnTable1_Click");
                        }
                        Assert.Contains(Click(f, "btnOK_Click"), s => s.Contains("餐台合并成功！"));
                        return f.DialogResult;
                    });
                }
                string group = Data.Scalar("SELECT GroupID FROM TBCheckIn WHERE InputID=@p0", inputA);
                // Which bill becomes the group is not fixed by the test. It only has to be one of
                // the two, and both bills must share it.
                Assert.Contains(group, new[] { inputA, inputB });
                Assert.Equal(group, Data.Scalar("SELECT GroupID FROM TBCheckIn WHERE InputID=@p0", inputB));
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void PopUp_TableNumberAndEnter_OpensTheButtonsDialogOnTheTable()
        {
            string free = NewTable(1);
            string used = NewTable(1);
            OpenBill(used, "1001", 28, 1);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    // List view with nothing selected: the toolbar buttons show the pop-up instead.
                    Ui.Get<ComboBox>(main, "cmbType1").SelectedIndex = 2;
                    Ui.Pump();
                    Panel pnlTable = Ui.Get<Panel>(main, "pnlTable");
                    // Each entry is the handler, the table to type, and the opening words of the
                    // caption it must lead to.
                    foreach (string[] c in new[] { new[] { "btnCheckIn_Click", free, "顾客开单" }, new[] { "btnAdd_Click", used, "增加消费" }, new[] { "btnCheckOut_Click", used, "宾客结帐" } })
                    {
                        Ui.Click(main, c[0]);
                        Assert.True(pnlTable.Visible);
                        // Pressing Enter on the typed number opens that handler's dialog, and the
                        // pop-up hides again.
                        Assert.Contains(Dialogs.Run(() => Enter(main, c[1]), Other), s => s.StartsWith(c[2]));
                        Assert.False(pnlTable.Visible);
                    }
                }
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void HotKeys_F2F5F8_OpenTheirDialogsOnTheTable_EscHidesThePopUp_F9FocusesTheSearchBox()
        {
            string free = NewTable(1);
            string used = NewTable(1);
            OpenBill(used, "1001", 28, 1);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    // F2 (200) opens the table, F5 (300) adds dishes, F8 (400) checks out.
                    foreach (string[] c in new[] { new[] { "200", free, "顾客开单" }, new[] { "300", used, "增加消费" }, new[] { "400", used, "宾客结帐" } })
                    {
                        Pick(main, c[1]);
                        Assert.Contains(Dialogs.Run(() => HotKey(main, int.Parse(c[0])), Other), s => s.StartsWith(c[2]));
                    }

                    // Esc (500) hides the table-number pop-up; F9 (600) puts the cursor in the search box.
                    Panel pnlTable = Ui.Get<Panel>(main, "pnlTable");
                    // The pop-up is shown directly, so the Esc hotkey has something to hide.
                    pnlTable.Visible = true;
                    HotKey(main, 500);
                    Assert.False(pnlTable.Visible);
                    HotKey(main, 600);
                    Control active = main;
                    // ActiveControl is followed down through nested containers to the innermost
                    // control that has focus.
                    while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                    {
                        active = ((ContainerControl)active).ActiveControl;
                    }
                    Assert.Same(Ui.Get<TextBox>(main, "txtKey1"), active);
                }
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void ContextMenu_MergeBills_OpensTheMerge_CheckOutSettlesBothMergedBillsAndFreesBothTables()
        {
            string a = NewTable(1);
            string b = NewTable(1);
            string inputA = OpenBill(a, "1001", 28, 1);
            string inputB = OpenBill(b, "1002", 22, 1);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    // 合并账单 on table A opens the merge; the bills are grouped as it groups them (Toolbar_MergeBills).
                    Pick(main, a);
                    Assert.Contains(Dialogs.Run(() => Ui.Click(main, "合并账单ToolStripMenuItem_Click"), Other), s => s.StartsWith("账单合并管理"));
                    // Other cancels the merge dialog, so the test groups the two bills itself,
                    // under inputA, as a confirmed merge would.
                    Data.Exec("UPDATE TBCheckIn SET GroupID=@p0 WHERE InputID IN (@p0,@p1)", inputA, inputB);

                    Pick(main, a);
                    string total = null;
                    Dialogs.Run(() => Ui.Click(main, "btnCheckOut_Click"), f =>
                    {
                        if (!(f is CheckOutS))
                        {
                            return Other(f);
                        }
                        total = Ui.Get<Label>(f, "txtPrice").Text;
                        return Pay(f);
                    });
                    // The merged total is 28 + 22 = 50.0, both bills shown together.
                    Assert.Equal("50.0", total);
                }
                // Checking out the group frees both tables, not just the selected one.
                Assert.Equal("1:|1:", Data.Scalar("SELECT group_concat(TableState||':'||InputID,'|') FROM TBTableList WHERE TableID IN (@p0,@p1)", a, b));
                Assert.Equal("1|1", Data.Scalar("SELECT group_concat(IsSettle,'|') FROM TBCheckIn WHERE InputID IN (@p0,@p1)", inputA, inputB));
            }
            finally
            {
                Drop();
            }
        }

        [Fact]
        public void Rules_ActionsOnATableInTheWrongState_AreRefusedAndChangeNothing()
        {
            string free = NewTable(1);
            string used = NewTable(1);
            string input = OpenBill(used, "1001", 28, 1);
            string payFirst = NewTable(1);
            // TableType 2 makes this table pay-first, so moving a pay-after bill onto it is
            // refused.
            Data.Exec("UPDATE TBTableList SET TableType=2 WHERE TableID=@p0", payFirst);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    Pick(main, used);
                    Has(Dialogs.Run(() => Ui.Click(main, "btnCheckIn_Click"), Other), "只能对待用中的餐台进行开台！");
                    Pick(main, free);
                    Has(Dialogs.Run(() => Ui.Click(main, "btnAdd_Click"), Other), "只能对使用中的餐台进行增加消费！");
                    Has(Dialogs.Run(() => HotKey(main, 400), Other), "只能对使用中的餐台进行顾客结账！");

                    // Change table: the new table must be free and of the same pay type.
                    foreach (string[] c in new[] { new[] { used, used, "新餐台状态必须为可用中！" }, new[] { used, payFirst, "付款方式不一致" }, new[] { free, used, "原餐台状态必须为使用中！" } })
                    {
                        List<string> messages = null;
                        Dialogs.Run(() => Ui.Click(main, "btnTable_Click"), f =>
                        {
                            if (!(f is ChangeTable))
                            {
                                return Other(f);
                            }
                            Ui.Get<TextBox>(f, "txtTable1").Text = c[0];
                            Ui.Get<TextBox>(f, "txtTable2").Text = c[1];
                            messages = Click(f, "btnOK_Click");
                            // Cancel closes ChangeTable whatever the refusal left on it, so the
                            // next case starts from the toolbar.
                            return DialogResult.Cancel;
                        });
                        Has(messages, c[2]);
                    }

                    // Checkout: paying less than the bill is refused and the dialog stays.
                    Pick(main, used);
                    List<string> refused = null;
                    Dialogs.Run(() => Ui.Click(main, "btnCheckOut_Click"), f =>
                    {
                        if (!(f is CheckOutS))
                        {
                            return Other(f);
                        }
                        Ui.Get<TextBox>(f, "txtPriceF").Text = "1";
                        refused = Click(f, "btnOK_Click");
                        return DialogResult.Cancel;
                    });
                    Has(refused, "付款金额不足，不能结帐！");
                }
                // After all the refused actions, every table keeps its state and bill.
                foreach (string[] t in new[] { new[] { free, "1:" }, new[] { used, "2:" + input }, new[] { payFirst, "1:" } })
                {
                    Assert.Equal(t[1], Data.Scalar("SELECT TableState||':'||InputID FROM TBTableList WHERE TableID=@p0", t[0]));
                }
                Assert.Equal("0", Data.Scalar("SELECT IsSettle FROM TBCheckIn WHERE InputID=@p0", input));
                // No refused change wrote a row to TBTableChange.
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBTableChange WHERE InputID=@p0", input));
            }
            finally
            {
                Drop();
            }
        }
    }
}
