using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;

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
        private readonly List<string> tables = new List<string>();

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
            string input = Data.Id("I");
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Data.Exec("INSERT INTO TBCheckIn (InputID,CheckInFlag,TableID,GuestCount,StrTime,GroupID,IsSettle) VALUES (@p0,0,@p1,2,@p2,'',0)", input, table, now);
            Data.Exec("INSERT INTO TBConsumList (InputID,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID) " +
                "VALUES (@p0,1,@p1,@p2,0,0,1,@p3,1,'',0,@p4,1,1,'0001','0','','02','False','01',3)", input, menuID, price, now, counts);
            Data.Exec("UPDATE TBTableList SET TableState=2,InputID=@p0,Amount=@p1,CheckInTime=@p2 WHERE TableID=@p3", input, price * counts, now, table);
            return input;
        }

        private void Drop()
        {
            foreach (string id in tables)
            {
                Data.Exec("DELETE FROM TBTableList WHERE TableID=@p0", id);
            }
        }

        /// <summary>Clicks the table's button on the screen, as the user selects a table.</summary>
        private static void Pick(Main main, string id)
        {
            Control button = Ui.Get<FlowLayoutPanel>(main, "lpTable").Controls.Find(id, true)[0];
            Ui.Call(main, "btn1_Click", button, EventArgs.Empty);
        }

        private static string Row(string sql, params object[] values)
        {
            return Data.Scalar(sql, values);
        }

        /// <summary>What the ReportViewer stand-in wrote while action ran.</summary>
        private static string Printed(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter w = new StringWriter();
            Console.SetOut(w);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return w.ToString();
        }

        /// <summary>Answers a message box (Yes for a question) and any dialog not driven by the test.</summary>
        private static DialogResult Other(Form f)
        {
            return f.GetType().Name.Contains("MessageBox") ? DialogResult.Yes : DialogResult.Cancel;
        }

        private static DialogResult CheckIn(Form f, string guests)
        {
            Ui.Get<TextBox>(f, "txtMan").Text = guests;
            Ui.Click(f, "btnOK_Click");
            return f.DialogResult;
        }

        /// <summary>Types a dish code and quantity in AddConsumS and adds the line (btnOK).</summary>
        private static void AddDish(Form f, string menuID, string counts)
        {
            Ui.Get<TextBox>(f, "txtID").Text = menuID;
            Ui.Get<TextBox>(f, "txtNum").Text = counts;
            Ui.Click(f, "btnOK_Click");
        }

        /// <summary>Selects a line in AddConsumS and clicks the context-menu item with that tag (1 return, 3 gift, 4 remark).</summary>
        private static void LineMenu(Form f, int row, string tag, Func<Form, DialogResult> answer)
        {
            DataGridView gv = Ui.Get<DataGridView>(f, "gvConsum");
            gv.ClearSelection();
            gv.Rows[row].Selected = true;
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(f, "cMenu");
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => Convert.ToString(i.Tag) == tag);
            Dialogs.Run(() => Ui.Call(f, "cMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(item)), answer);
        }

        private static DialogResult Memo(Form f, string remark, int back)
        {
            ComboBox cmb = Ui.Get<ComboBox>(f, "cmbMemo");
            cmb.SelectedIndex = cmb.FindStringExact(remark);
            if (back > 0)
            {
                Ui.Get<NumericUpDown>(f, "upBack").Value = back;
            }
            Ui.Click(f, "btnMemo_Click");
            return f.DialogResult;
        }

        private static DialogResult Pay(Form f)
        {
            Ui.Get<TextBox>(f, "txtPriceF").Text = Ui.Get<TextBox>(f, "txtPriceY").Text;
            Ui.Click(f, "btnOK_Click");
            return f.DialogResult;
        }

        [Fact]
        public void Toolbar_OpenTable_CheckInS_PutsTableInUseWithItsCheckIn()
        {
            string id = NewTable(1);
            try
            {
                using (Main main = TableScreen.Open())
                {
                    Pick(main, id);
                    List<string> seen = Dialogs.Run(() => Ui.Click(main, "btnCheckIn_Click"), f => f is CheckInS ? CheckIn(f, "3") : Other(f));
                    Assert.Contains(seen, s => s.StartsWith("顾客开单"));
                    Assert.Contains(seen, s => s.StartsWith("增加消费"));
                }
                string input = Row("SELECT InputID FROM TBTableList WHERE TableID=@p0 AND TableState=2", id);
                Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), input);
                Assert.Equal("3", Row("SELECT GuestCount FROM TBCheckIn WHERE InputID=@p0 AND TableID=@p1 AND IsSettle=0 AND CheckInFlag=0", input, id));
            }
            finally
            {
                Drop();
            }
        }
    }
}
