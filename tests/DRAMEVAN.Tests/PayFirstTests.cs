/*
 * Tests the pay-first table screens against the shared database. Each test gives itself its own
 * table and two dishes with Setup, and seeds orders straight into TBCheckIn and TBConsumList with
 * Order. It then drives AddConsumA or AddConsumB by calling their private handlers through Ui, and
 * checks the rows left in TBCheckIn, TBConsumList, TBTableList and TBEndConsumList, along with the
 * slip text captured by Ui.Printed. OnTableScreen has to wrap each screen so that IsDirectly is in
 * place before sign-in reads it. Dialogs.Run passes every dialog a step opens to a callback that
 * answers it, and returns strings the tests search for expected messages. Distinct table IDs (P41
 * to P55) and dish codes keep the tests apart in the shared data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TortaVo.FrontDesk;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Pay-first tables (a table type whose OpenType is not 0): one table, many orders. Main opens
    /// AddConsumA when ParamInfo.ISDIRECTLY is not "0" (orders wait for CheckOutA) and AddConsumB
    /// when it is "0" (an order is settled as it is placed, or placed and checked out at once).
    /// </summary>
    public class PayFirstTests
    {
        /// <summary>
        /// Runs body on the table screen with IsDirectly set in TBSystemConfig, then restores it. Sign-in loads it into
        /// ParamInfo with the other settings, the shipped printing settings among them.
        /// </summary>
        private static void OnTableScreen(string isDirectly, Action<Main> body)
        {
            // The current value is kept so the finally block can put it back, even when body
            // throws, leaving later tests with the shipped setting.
            string saved = Data.Scalar("SELECT IsDirectly FROM TBSystemConfig");
            // This is written before TableScreen.Open because sign-in is where the setting is
            // read; a change made after Open would come too late for this screen.
            Data.Exec("UPDATE TBSystemConfig SET IsDirectly=@p0", isDirectly);
            try
            {
                // Main is disposed when body returns, before the setting is restored.
                using (Main main = TableScreen.Open())
                {
                    body(main);
                }
            }
            finally
            {
                Data.Exec("UPDATE TBSystemConfig SET IsDirectly=@p0", saved);
            }
        }

        /// <summary>A pay-first table of its own with no orders, and two dishes of its own.</summary>
        private static void Setup(string table, string dish1, string dish2)
        {
            // Order lines go first because their subquery finds them through TBCheckIn; deleting
            // TBCheckIn first would leave the subquery matching nothing and the lines behind.
            Data.Exec("DELETE FROM TBConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn WHERE TableID=@p0)", table);
            Data.Exec("DELETE FROM TBCheckIn WHERE TableID=@p0", table);
            BackgroundJobTests.NumberedDishesOnly();
            BackgroundJobTests.Table(table, 2, 1);
            // Prices 10 and 6 give the totals checked later: 2×10 + 3×6 = 38 for the placed
            // orders, and 1×10 + 1×6 = 16 when one of each is taken.
            BackgroundJobTests.Dish(dish1, "先付菜" + dish1, 10);
            BackgroundJobTests.Dish(dish2, "先付菜" + dish2, 6);
        }

        /// <summary>An order of the table (IsSettle 0 waiting, 2 settled) with one line of dish, count 2, price 10 (and such a line of dish2).</summary>
        private static string Order(string table, string inputID, int isSettle, string dish, string dish2 = null)
        {
            // Clearing both tables for this InputID lets a test seed the same order again on a
            // rerun.
            Data.Exec("DELETE FROM TBConsumList WHERE InputID=@p0", inputID);
            Data.Exec("DELETE FROM TBCheckIn WHERE InputID=@p0", inputID);
            // ConsumPrice 20 is the line's count 2 × price 10. ReceivedCash is 20 only when
            // isSettle is 2, otherwise 0. The clear test for AddConsumA expects this SettleType 5
            // to reach TBEndConsumList, while the AddConsumB clear test expects 4 there.
            Data.Exec("INSERT INTO TBCheckIn (InputID,TableID,GuestCount,StrTime,ConsumPrice,ReceivedCash,IsSettle,SettleType) VALUES (@p0,@p1,2,@p2,20,@p3,@p4,5)",
                inputID, table, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), isSettle == 2 ? 20 : 0, isSettle);
            // A single line with OrderNo 1, BuyFlag 1 and CountFlag 1; ReturnOne's expected
            // "12:2,2:-2,1:1" starts from this count of 2.
            Data.Exec("INSERT INTO TBConsumList (InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID) VALUES (@p0,1,@p1,10,1,10,1,@p2,1,'',0,2,1,0,'0001','0','','02',0,'1',3)",
                inputID, dish, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (dish2 != null)
            {
                // At this point the order has only the line just inserted, so exactly one row is
                // copied, as OrderNo 2 with dish2's code and the same price and count; the
                // header's ConsumPrice stays at 20.
                Data.Exec("INSERT INTO TBConsumList (InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID) " +
                    "SELECT InputID,2,@p1,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID FROM TBConsumList WHERE InputID=@p0", inputID, dish2);
            }
            return inputID;
        }

        /// <summary>Main's SelectTable on the table: the dialog it opens is handed to look (its type and order list).</summary>
        private static List<string> SelectTable(Main main, string table, Action<Form> look)
        {
            // Every dialog is answered with Cancel, so the order form opened by SelectTable is
            // closed once look has read it, and nothing is placed or changed.
            return Dialogs.Run(() => Ui.Call(main, "SelectTable", table), f =>
            {
                if (f is AddConsumA || f is AddConsumB)
                {
                    look(f);
                }
                return DialogResult.Cancel;
            });
        }

        /// <summary>
        /// The values come back in the grid's display order, which the listing tests compare
        /// against; Convert.ToString turns a null cell into "".
        /// </summary>
        private static List<string> OrdersListed(Form f)
        {
            return Ui.Get<DataGridView>(f, "gvMain").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["InputID"].Value)).ToList();
        }

        /// <summary>Takes dish1 by search (code typed in txtID) and dish2 by class (tree tab), with counts.</summary>
        private static void TakeDishes(Form f, string dish1, int count1, string dish2, int count2)
        {
            // Typing the code filters gvList, and the assertion below requires exactly one match,
            // so the code must not be a prefix of another dish's code.
            Ui.Get<TextBox>(f, "txtID").Text = dish1;
            DataGridView list = Ui.Get<DataGridView>(f, "gvList");
            Assert.Equal(new[] { dish1 }, list.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["MenuID0"].Value)));
            Assert.Equal("先付菜" + dish1, Ui.Get<Control>(f, "txtMenu").Text);
            Ui.Get<TextBox>(f, "txtNum").Text = count1.ToString();
            // btnOK_Click adds the current dish with txtNum's count to gvConsum; the placing test
            // expects one gvConsum row per dish taken this way.
            Ui.Click(f, "btnOK_Click");

            Ui.Get<TextBox>(f, "txtID").Text = "";
            Ui.Get<TabControl>(f, "tabMenu").SelectedIndex = 1;
            TreeView tree = Ui.Get<TreeView>(f, "tvClass");
            // First throws when no top-level node has that text, so dish2 has to be filed under
            // that class.
            TreeNode hot = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "热菜");
            // The tag begins with the dish code followed by "|"; matching on code plus "|" keeps
            // 742 from picking the node of 7421.
            tree.SelectedNode = All(hot).First(n => Convert.ToString(n.Tag).StartsWith(dish2 + "|"));
            Ui.Get<TextBox>(f, "txtNum").Text = count2.ToString();
            Ui.Click(f, "btnOK_Click");
            // Switching back to the search tab leaves the form as TakeDishes found it.
            Ui.Get<TabControl>(f, "tabMenu").SelectedIndex = 0;
        }

        /// <summary>
        /// Walks the subtree depth first, yielding each node before its children, so nested class
        /// levels are searched too.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNode n)
        {
            yield return n;
            foreach (TreeNode c in n.Nodes)
            {
                foreach (TreeNode d in All(c))
                {
                    yield return d;
                }
            }
        }

        /// <summary>
        /// CurrentCell is moved to the same cell the event names, so the handler sees one cell
        /// whether it reads the grid's current cell or the event's column and row.
        /// </summary>
        private static DataGridViewCellMouseEventArgs Cell(DataGridView grid, string column, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            return new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// First throws if no row holds the value, which fails the test at the lookup rather than
        /// later.
        /// </summary>
        private static int RowOf(DataGridView grid, string column, string value)
        {
            return grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Index;
        }

        /// <summary>Shows the order's lines (a click on its row), then returns one of the dish's count through the line menu and AddMemoS.</summary>
        private static List<string> ReturnOne(Form f, string inputID, string dish, string current = null)
        {
            DataGridView orders = Ui.Get<DataGridView>(f, "gvMain");
            // Clicking the order's row loads its lines into gvConsum, which the next lines read.
            Ui.Call(f, "gvMain_CellMouseClick", orders, Cell(orders, "InputID", RowOf(orders, "InputID", inputID)));
            DataGridView lines = Ui.Get<DataGridView>(f, "gvConsum");
            int row = RowOf(lines, "MenuID", dish);
            // The line right-clicked is selected; the grid's current line may be another.
            lines.CurrentCell = lines.Rows[current == null ? row : RowOf(lines, "MenuID", current)].Cells["MenuName"];
            // Only the dish's row is left selected, even when CurrentCell sits on the other dish's
            // line.
            lines.ClearSelection();
            lines.Rows[row].Selected = true;
            // The item is built here rather than taken from the form's menu; its text and Tag are
            // all the handler is given.
            ToolStripMenuItem item = new ToolStripMenuItem("顾客退菜") { Tag = "1" };
            // Only AddMemoS gets an answer; every other dialog returns whatever DialogResult it
            // already holds.
            return Dialogs.Run(() => Ui.Call(f, "cMenu_ItemClicked", f, new ToolStripItemClickedEventArgs(item)), d =>
            {
                if (d is AddMemoS)
                {
                    // Returning 1 of the line's count of 2 leaves 1, which shows up as the new
                    // line in the expected "1:1".
                    Ui.Get<NumericUpDown>(d, "upBack").Value = 1;
                    Ui.Click(d, "btnMemo_Click");
                }
                return d.DialogResult;
            });
        }

        /// <summary>Answers CheckOutA as a cashier would: the amount due paid in cash, then its OK button.</summary>
        private static DialogResult SettleCheckOutA(Form d)
        {
            if (d is CheckOutA)
            {
                // The paid box takes the due box's text, so the cash handed over equals the amount
                // due.
                Ui.Get<Control>(d, "txtPriceF").Text = Ui.Get<Control>(d, "txtPriceY").Text;
                // A message box the OK opens (e.g. the receipt failed to print) is closed by a timer of its own: this one is busy.
                Dialogs.Run(() => Ui.Click(d, "btnOK_Click"));
            }
            // After btnOK_Click this is whatever result the OK handler set on CheckOutA.
            return d.DialogResult;
        }

        /// <summary>Main's clear action (context item 6) on the table's button.</summary>
        private static List<string> ClearTable(Main main, string table)
        {
            // Controls.Find searches nested controls by name, so the table ID is the button's
            // name; [0] throws if the table has no button.
            Button button = (Button)Ui.Get<Panel>(main, "lpTable").Controls.Find(table, true)[0];
            // A click within 500 ms of the last one (btnClick starts at Main's creation) is a double click that opens the table.
            Ui.Set(main, "btnClick", DateTime.MinValue);
            // The single click on the button comes first so that the clear action that follows
            // applies to this table.
            Ui.Call(main, "btn1_Click", button, EventArgs.Empty);
            // The clear action's messages are returned; an empty list means it went through
            // silently.
            return Dialogs.Run(() => Ui.Click(main, "toolStripMenuItem1_Click"));
        }

        // ---------------------------------------------------------------- AddConsumA (ISDIRECTLY "1")

        [Fact]
        public void A_TableScreenOpensAddConsumAWithTheOpenOrders()
        {
            // Three orders, one for each IsSettle value 0, 2 and 1; only the one with IsSettle 1
            // should be left off the list.
            Setup("P41", "7411", "7412");
            Order("P41", "P4100000001", 0, "7411");
            Order("P41", "P4100000002", 2, "7411");
            Order("P41", "P4100000003", 1, "7411");
            // Order leaves TBTableList alone, so the table is marked 2, the state a placed order
            // leaves it in, by hand.
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P41'");
            OnTableScreen("1", main =>
            {
                Form seen = null;
                List<string> listed = null;
                SelectTable(main, "P41", f => { seen = f; listed = OrdersListed(f); });
                Assert.IsType<AddConsumA>(seen);
                // Orders not yet cleared (IsSettle 0 and 2), newest first.
                Assert.Equal(new[] { "P4100000002", "P4100000001" }, listed);
            });
        }

        [Fact]
        public void A_TakesDishesAndPlacesAnUnpaidOrderPrintingTheSlip()
        {
            Setup("P42", "7421", "7422");
            OnTableScreen("1", main =>
            {
                // The form is built straight from the table ID rather than through SelectTable, so
                // the test holds it and disposes it.
                using (AddConsumA f = new AddConsumA("P42"))
                {
                    f.Show();
                    // Pumping lets the form's Load run, which fills the grids the steps below use.
                    Ui.Pump();
                    TakeDishes(f, "7421", 2, "7422", 3);
                    Assert.Equal(2, Ui.Get<DataGridView>(f, "gvConsum").Rows.Count);
                    // Dialogs.Run inside Printed catches both the dialogs the placing step opens
                    // and the slip text written meanwhile.
                    string slips = Ui.Printed(() => Dialogs.Run(() => Ui.Click(f, "btnAddConsum_Click")));

                    // After Setup the table has no orders, so the only TBCheckIn row is the one
                    // just placed.
                    string input = Data.Scalar("SELECT InputID FROM TBCheckIn WHERE TableID='P42'");
                    // IsSettle 0 means the order is left unpaid; the total 38 is 2×10 for 7421
                    // plus 3×6 for 7422.
                    Assert.Equal("0|38", Data.Scalar("SELECT IsSettle||'|'||CAST(ConsumPrice AS INTEGER) FROM TBCheckIn WHERE InputID=@p0", input));
                    Assert.Equal("7421:2,7422:3", Data.Scalar("SELECT GROUP_CONCAT(MenuID||':'||CAST(Counts AS INTEGER)) FROM (SELECT * FROM TBConsumList WHERE InputID=@p0 ORDER BY MenuID)", input));
                    Assert.Equal("2", Data.Scalar("SELECT TableState FROM TBTableList WHERE TableID='P42'"));
                    Assert.Equal(new[] { input }, OrdersListed(f));
                    // The pick-up slip lists the order.
                    Assert.Contains("T1=领菜单 (P42)\r\n消费总额：38.0", slips);
                    Assert.Contains("DsReport_AddConsum: 先付菜7421\t2/份", slips);
                    Assert.Contains("DsReport_AddConsum: 先付菜7422\t3/份", slips);
                }
            });
        }

        [Fact]
        public void A_ReturnsALineOfAnOrder()
        {
            Setup("P43", "7431", "7432");
            Order("P43", "P4300000001", 0, "7431", "7432");
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P43'");
            OnTableScreen("1", main =>
            {
                using (AddConsumA f = new AddConsumA("P43"))
                {
                    f.Show();
                    Ui.Pump();
                    // Passing 7432 as current leaves the grid's current line on the other dish, so
                    // the return has to act on the selected line.
                    List<string> seen = ReturnOne(f, "P4300000001", "7431", "7432");
                    // The message the handler shows contains the character the assertion looks
                    // for.
                    Assert.Contains(seen, s => s.Contains("退"));
                    // One of the two is returned: the line is marked (12), a return line (2) takes it back and a new line keeps the one left.
                    Assert.Equal("12:2,2:-2,1:1", Data.Scalar("SELECT GROUP_CONCAT(BuyFlag||':'||CAST(Counts*CountFlag AS INTEGER)) FROM (SELECT * FROM TBConsumList WHERE InputID='P4300000001' AND MenuID='7431' ORDER BY OrderNo)"));
                }
            });
        }

        [Fact]
        public void A_ChecksOutAnOrderInCheckOutA()
        {
            Setup("P44", "7441", "7442");
            Order("P44", "P4400000001", 0, "7441");
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P44'");
            OnTableScreen("1", main =>
            {
                using (AddConsumA f = new AddConsumA("P44"))
                {
                    f.Show();
                    Ui.Pump();
                    DataGridView orders = Ui.Get<DataGridView>(f, "gvMain");
                    // A checkout that fails at its last step leaves the order unpaid.
                    List<string> failed = new List<string>();
                    // This SQLite trigger aborts any update of Amount on P44's TBTableList row, so
                    // the checkout fails at that write.
                    Data.Exec("CREATE TRIGGER T241 BEFORE UPDATE OF Amount ON TBTableList WHEN NEW.TableID='P44' BEGIN SELECT RAISE(ABORT,'T241 refused'); END");
                    try
                    {
                        // A click on the IsSettle cell of the first order row opens CheckOutA for
                        // that order.
                        Dialogs.Run(() => Ui.Call(f, "gvMain_CellMouseClick", orders, Cell(orders, "IsSettle", 0)), d =>
                        {
                            if (d is CheckOutA)
                            {
                                Ui.Get<Control>(d, "txtPriceF").Text = Ui.Get<Control>(d, "txtPriceY").Text;
                                // The OK's messages are gathered by the inner Run, so they are
                                // added to failed by hand.
                                failed.AddRange(Dialogs.Run(() => Ui.Click(d, "btnOK_Click")));
                            }
                            // CheckOutA is cancelled after the refused OK, which leaves the order
                            // to be paid again below.
                            return DialogResult.Cancel;
                        });
                    }
                    finally
                    {
                        // The trigger is dropped before the second checkout, so that one can
                        // complete, and so no later test runs into it.
                        Data.Exec("DROP TRIGGER T241");
                    }
                    Assert.Contains(failed, s => s.Contains("T241 refused"));
                    Assert.Equal("0", Data.Scalar("SELECT IsSettle FROM TBCheckIn WHERE InputID='P4400000001'"));
                    List<string> seen = null;
                    // The second checkout runs with no trigger in place, and its printed slips are
                    // captured.
                    string slips = Ui.Printed(() => seen = Dialogs.Run(() => Ui.Call(f, "gvMain_CellMouseClick", orders, Cell(orders, "IsSettle", 0)), SettleCheckOutA));
                    // The successful checkout shows exactly one message.
                    Assert.Single(seen);
                    Assert.Equal("2", Data.Scalar("SELECT IsSettle FROM TBCheckIn WHERE InputID='P4400000001'"));
                    // The grid row itself is refreshed to show the settled text, not just the
                    // database.
                    Assert.Equal("已结账", Convert.ToString(orders.Rows[0].Cells["IsSettle"].Value));
                    Assert.Contains("DsReport_CheckOut: 先付菜7441", slips);
                }
            });
        }

        [Fact]
        public void A_ClearTableArchivesSettledOrdersAndFreesTheTable()
        {
            Setup("P45", "7451", "7452");
            Order("P45", "P4500000001", 2, "7451");
            // Deleting any archived rows left from an earlier run means the row checked below
            // comes from this clear.
            Data.Exec("DELETE FROM TBEndConsumList WHERE InputID='P4500000001'");
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P45'");
            OnTableScreen("1", main =>
            {
                Assert.Empty(ClearTable(main, "P45"));
                // Clearing moves the order from IsSettle 2 to 1 and moves its lines out of
                // TBConsumList.
                Assert.Equal("1", Data.Scalar("SELECT IsSettle FROM TBCheckIn WHERE InputID='P4500000001'"));
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBConsumList WHERE InputID='P4500000001'"));
                // The archived line keeps the order's SettleType 5 as seeded by Order.
                Assert.Equal("7451|5", Data.Scalar("SELECT MenuID||'|'||SettleType FROM TBEndConsumList WHERE InputID='P4500000001'"));
                // The table goes back to state 1 with an empty InputID.
                Assert.Equal("1|", Data.Scalar("SELECT TableState||'|'||InputID FROM TBTableList WHERE TableID='P45'"));
            });
        }

        [Fact]
        public void A_ClearTableRefusesWhileAnOrderIsUnpaid()
        {
            Setup("P46", "7461", "7462");
            // A single unpaid order, IsSettle 0, is enough to refuse the clear.
            Order("P46", "P4600000001", 0, "7461");
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P46'");
            OnTableScreen("1", main =>
            {
                List<string> seen = ClearTable(main, "P46");
                // The refusal message is the one the assertion looks for, and after it both the
                // order and the table state are unchanged.
                Assert.Contains(seen, s => s.Contains("未结帐"));
                Assert.Equal("0", Data.Scalar("SELECT IsSettle FROM TBCheckIn WHERE InputID='P4600000001'"));
                Assert.Equal("2", Data.Scalar("SELECT TableState FROM TBTableList WHERE TableID='P46'"));
            });
        }

        // ---------------------------------------------------------------- AddConsumB (ISDIRECTLY "0")

        [Fact]
        public void B_TableScreenOpensAddConsumBWithTheOpenOrders()
        {
            Setup("P51", "7511", "7512");
            // Only the settled order (IsSettle 2) is expected in AddConsumB's list; the cleared
            // one (1) is left out.
            Order("P51", "P5100000001", 2, "7511");
            Order("P51", "P5100000002", 1, "7511");
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P51'");
            OnTableScreen("0", main =>
            {
                Form seen = null;
                List<string> listed = null;
                SelectTable(main, "P51", f => { seen = f; listed = OrdersListed(f); });
                Assert.IsType<AddConsumB>(seen);
                Assert.Equal(new[] { "P5100000001" }, listed);
            });
        }

        [Fact]
        public void B_TakesDishesAndPlacesASettledOrderPrintingReceiptAndSlip()
        {
            Setup("P52", "7521", "7522");
            OnTableScreen("0", main =>
            {
                using (AddConsumB f = new AddConsumB("P52"))
                {
                    f.Show();
                    Ui.Pump();
                    TakeDishes(f, "7521", 2, "7522", 3);
                    string slips = Ui.Printed(() => Dialogs.Run(() => Ui.Click(f, "btnAddConsum_Click")));

                    string input = Data.Scalar("SELECT InputID FROM TBCheckIn WHERE TableID='P52'");
                    // Under AddConsumB the order is settled as it is placed: IsSettle 2,
                    // SettleType 4, and ReceivedCash 38, the full 2×10 + 3×6.
                    Assert.Equal("2|4|38", Data.Scalar("SELECT IsSettle||'|'||SettleType||'|'||CAST(ReceivedCash AS INTEGER) FROM TBCheckIn WHERE InputID=@p0", input));
                    Assert.Equal("7521:2,7522:3", Data.Scalar("SELECT GROUP_CONCAT(MenuID||':'||CAST(Counts AS INTEGER)) FROM (SELECT * FROM TBConsumList WHERE InputID=@p0 ORDER BY MenuID)", input));
                    Assert.Equal("2", Data.Scalar("SELECT TableState FROM TBTableList WHERE TableID='P52'"));
                    // The receipt, the kitchen's order slip and the runner slip, with the shipped printing settings.
                    Assert.Contains("DsReport_CheckOut: 先付菜7521", slips);
                    Assert.Contains("T1=点菜单 (P52)", slips);
                    Assert.Contains("T1=传菜单 (P52)", slips);
                    Assert.Contains("DsReport_AddConsum: 先付菜7522\t3/份", slips);
                }
            });
        }

        [Fact]
        public void B_ReturnsALineOfAnOrder()
        {
            Setup("P53", "7531", "7532");
            // The order is seeded already settled, since AddConsumB orders are paid as they are
            // placed, and a line can still be returned.
            Order("P53", "P5300000001", 2, "7531", "7532");
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P53'");
            OnTableScreen("0", main =>
            {
                using (AddConsumB f = new AddConsumB("P53"))
                {
                    f.Show();
                    Ui.Pump();
                    ReturnOne(f, "P5300000001", "7531", "7532");
                    // The same three-line pattern as AddConsumA: the original line is marked 12, a
                    // return line takes back 2, and a new line keeps the remaining 1.
                    Assert.Equal("12:2,2:-2,1:1", Data.Scalar("SELECT GROUP_CONCAT(BuyFlag||':'||CAST(Counts*CountFlag AS INTEGER)) FROM (SELECT * FROM TBConsumList WHERE InputID='P5300000001' AND MenuID='7531' ORDER BY OrderNo)"));
                }
            });
        }

        [Fact]
        public void B_PlacesAnOrderAndChecksItOutInCheckOutA()
        {
            Setup("P54", "7541", "7542");
            OnTableScreen("0", main =>
            {
                using (AddConsumB f = new AddConsumB("P54"))
                {
                    f.Show();
                    Ui.Pump();
                    // One of each dish, so the total is 1×10 + 1×6 = 16.
                    TakeDishes(f, "7541", 1, "7542", 1);
                    List<string> seen = null;
                    // btnCardAdd_Click places the order and opens CheckOutA, which SettleCheckOutA
                    // pays in full.
                    string slips = Ui.Printed(() => seen = Dialogs.Run(() => Ui.Click(f, "btnCardAdd_Click"), SettleCheckOutA));
                    Assert.Single(seen);
                    string input = Data.Scalar("SELECT InputID FROM TBCheckIn WHERE TableID='P54'");
                    Assert.Equal("2|16", Data.Scalar("SELECT IsSettle||'|'||CAST(ConsumPrice AS INTEGER) FROM TBCheckIn WHERE InputID=@p0", input));
                    Assert.Equal(new[] { input }, OrdersListed(f));
                    Assert.Contains("DsReport_CheckOut: 先付菜7541", slips);
                }
            });
        }

        [Fact]
        public void B_ClearTableArchivesSettledOrdersAndFreesTheTable()
        {
            Setup("P55", "7551", "7552");
            Order("P55", "P5500000001", 2, "7551");
            // Old archive rows are removed so the SettleType checked below is the one written by
            // this clear.
            Data.Exec("DELETE FROM TBEndConsumList WHERE InputID='P5500000001'");
            Data.Exec("UPDATE TBTableList SET TableState=2 WHERE TableID='P55'");
            OnTableScreen("0", main =>
            {
                Assert.Empty(ClearTable(main, "P55"));
                Assert.Equal("1", Data.Scalar("SELECT IsSettle FROM TBCheckIn WHERE InputID='P5500000001'"));
                // Here the archived SettleType is 4, although Order seeded 5.
                Assert.Equal("7551|4", Data.Scalar("SELECT MenuID||'|'||SettleType FROM TBEndConsumList WHERE InputID='P5500000001'"));
                Assert.Equal("1", Data.Scalar("SELECT TableState FROM TBTableList WHERE TableID='P55'"));
            });
        }
    }
}
