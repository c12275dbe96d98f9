using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.FrontDesk;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The jobs Main runs with no user action: timer1 hands the touch terminals' TBTouch rows to
    /// TouchInfo.CheckState, and WindowProc hands the handheld helper's TXT files to PosInfo.
    /// </summary>
    public class BackgroundJobTests : IDisposable
    {
        /// <summary>The helper's folder sits beside the running program (here the test host): remove what a test left there.</summary>
        public void Dispose()
        {
            string dir = Path.Combine(Application.StartupPath, "TXT");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A table of its own for a test (TableType 1 is pay-after, 2 pay-first), in area 1 of place 01.</summary>
        internal static void Table(string id, int type, int state, string inputID = "")
        {
            Data.Exec("DELETE FROM TBTableList WHERE TableID=@p0", id);
            Data.Exec("INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,Amount,OrderID,InputID,CheckInTime) VALUES (@p0,@p0,@p0,1,@p1,@p2,0,99,@p3,@p4)",
                id, type, state, inputID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>A dish of its own (hot dishes, kitchen place 02), its MenuID a number as the handheld sends it.</summary>
        internal static void Dish(string id, string name, decimal price)
        {
            Data.Exec("DELETE FROM TBMenuList WHERE MenuID=@p0", id);
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,PlaceID,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,IsHotMenu,UseYn) VALUES (@p0,@p1,@p1,'',5,'1',@p2,1,@p2,1,9,'02',1,0,0,1,0,0,1,0,0)",
                id, name, price);
        }

        /// <summary>
        /// Dish codes are numbers (GoodsS takes MenuID as one; the handheld sends 5 digits, and Main's clear
        /// action looks dishes up by number): dishes left by finished tests with lettered codes are removed.
        /// </summary>
        internal static void NumberedDishesOnly()
        {
            Data.Exec("DELETE FROM TBMenuList WHERE MenuID GLOB '*[^0-9]*'");
        }

        /// <summary>Runs what timer1 does on its refresh tick, capturing the slips printed meanwhile.</summary>
        private static string Tick(Main main)
        {
            string slips = Ui.Printed(() =>
            {
                Ui.Set(main, "refreshTicks", 21);
                Ui.Click(main, "timer1_Tick");
            });
            Assert.Equal(0, Ui.Get<int>(main, "refreshTicks"));
            return slips;
        }

        private static void Touch(string mainID, int flag, string table, string tableOld = "", int counts = 0, string message = "")
        {
            Data.Exec("INSERT INTO TBTouch (MainID,Flag,TableID,TableIDOld,Counts,BuyType,Message) VALUES (@p0,@p1,@p2,@p3,@p4,0,@p5)", mainID, flag, table, tableOld, counts, message);
        }

        [Fact]
        public void Touch_OpensTable()
        {
            Table("C301", 1, 1);
            using (Main main = TableScreen.Open())
            {
                Touch("9301", 0, "C301", counts: 4);
                string slips = Tick(main);
                Assert.DoesNotContain("发生错误", slips);
                string input = Data.Scalar("SELECT InputID FROM TBTableList WHERE TableID='C301' AND TableState=2");
                Assert.NotEqual("", input);
                Assert.Equal("4", Data.Scalar("SELECT GuestCount FROM TBCheckIn WHERE InputID=@p0 AND TableID='C301'", input));
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBTouch WHERE MainID='9301'"));
            }
        }

        [Fact]
        public void Touch_ChangesTable()
        {
            string input = "T" + DateTime.Now.ToString("HHmmssfff");
            Data.Exec("DELETE FROM TBCheckIn WHERE InputID=@p0", input);
            Data.Exec("INSERT INTO TBCheckIn (InputID,TableID,IsSettle) VALUES (@p0,'C302',0)", input);
            Table("C302", 1, 2, input);
            Table("C303", 1, 1);
            using (Main main = TableScreen.Open())
            {
                Touch("9302", 1, "C303", tableOld: "C302");
                string slips = Tick(main);
                Assert.DoesNotContain("转台失败", slips);
                Assert.Equal("C303", Data.Scalar("SELECT TableID FROM TBCheckIn WHERE InputID=@p0", input));
                Assert.Equal("2|" + input, Data.Scalar("SELECT TableState||'|'||InputID FROM TBTableList WHERE TableID='C303'"));
                Assert.Equal("1|", Data.Scalar("SELECT TableState||'|'||InputID FROM TBTableList WHERE TableID='C302'"));
                Assert.Equal("1", Data.Scalar("SELECT COUNT(*) FROM TBTableChange WHERE FromTable='C302' AND ToTable='C303' AND InputID=@p0", input));
            }
        }

        [Fact]
        public void Touch_AddsDishes()
        {
            string input = "T" + DateTime.Now.ToString("HHmmssfff");
            Data.Exec("INSERT INTO TBCheckIn (InputID,TableID,IsSettle) VALUES (@p0,'C304',0)", input);
            Table("C304", 1, 2, input);
            Dish("7304", "触屏菜", 15);
            Data.Exec("DELETE FROM TBTouchAddConsum WHERE MainID='9304'");
            Data.Exec("INSERT INTO TBTouchAddConsum (MainID,MenuID,Counts,Memos) VALUES ('9304','7304',2,'0')");
            // The kitchen (place 02) prints its order slips with the shipped settings that sign-in loads.
            using (Main main = TableScreen.Open())
            {
                Touch("9304", 2, "C304", counts: 2);
                string slips = Tick(main);
                Assert.DoesNotContain("失败", slips);
                Assert.Equal("2", Data.Scalar("SELECT SUM(Counts) FROM TBConsumList WHERE InputID=@p0 AND MenuID='7304'", input));
                Assert.Equal("30", Data.Scalar("SELECT CAST(Amount AS INTEGER) FROM TBTableList WHERE TableID='C304'"));
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBTouchAddConsum WHERE MainID='9304'"));
                // The kitchen's order slip lists the dish.
                Assert.Contains("T1=点菜单 (C304)", slips);
                Assert.Contains("DsReport_AddConsum: 触屏菜\t2/份", slips);
            }
        }

        /// <summary>A dish ordered with no remark (the column's default) is taken whole.</summary>
        [Fact]
        public void Touch_AddsADishWithNoRemark()
        {
            string input = "T" + DateTime.Now.ToString("HHmmssfff");
            Data.Exec("INSERT INTO TBCheckIn (InputID,TableID,IsSettle) VALUES (@p0,'C307',0)", input);
            Table("C307", 1, 2, input);
            Dish("7308", "触屏菜2", 15);
            Data.Exec("DELETE FROM TBTouchAddConsum WHERE MainID='9307'");
            Data.Exec("INSERT INTO TBTouchAddConsum (MainID,MenuID,Counts) VALUES ('9307','7308',2)");
            using (Main main = TableScreen.Open())
            {
                Touch("9307", 2, "C307", counts: 2);
                string slips = Tick(main);
                Assert.DoesNotContain("失败", slips);
                Assert.Equal("2", Data.Scalar("SELECT SUM(Counts) FROM TBConsumList WHERE InputID=@p0 AND MenuID='7308'", input));
                Assert.Contains("DsReport_AddConsum: 触屏菜2\t2/份", slips);
            }
        }

        [Fact]
        public void Touch_ServiceBellPrintsSlip()
        {
            Table("C305", 1, 2);
            Data.Exec("DELETE FROM TBServiceRing WHERE RingID=305");
            Data.Exec("INSERT INTO TBServiceRing (RingID,RingName0,RingName1) VALUES (305,'加水','Water')");
            using (Main main = TableScreen.Open())
            {
                Touch("9305", 3, "C305", message: "305");
                string slips = Tick(main);
                Assert.Contains("Titles=服务铃打印(C305)", slips);
                Assert.Contains("Msg=内容：加水", slips);
                Assert.Equal("0", Data.Scalar("SELECT COUNT(*) FROM TBTouch WHERE MainID='9305'"));
            }
        }

        /// <summary>The helper's folder: WindowProc builds it as StartupPath + "\TXT\" (MONO_IOMAP=all maps it on Linux).</summary>
        private static string Folder()
        {
            string dir = Path.Combine(Application.StartupPath, "TXT");
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes the handheld's request T1.TXT, has WindowProc hand it to PosInfo, returns R1.TXT.</summary>
        private static string Handheld(Main main, string request)
        {
            string dir = Folder();
            File.Delete(Path.Combine(dir, "R1.TXT"));
            File.WriteAllText(Path.Combine(dir, "T1.TXT"), request, Encoding.ASCII);
            Post(main, 1);
            return File.ReadAllText(Path.Combine(dir, "R1.TXT"), Encoding.GetEncoding("gb2312"));
        }

        /// <summary>The helper's WM_USER message; the first one only tells Main the helper's window.</summary>
        private static void Post(Main main, int lParam)
        {
            if (Ui.Get<IntPtr>(main, "ToHandle") == IntPtr.Zero)
            {
                Ui.Call(main, "WindowProc", main.Handle, 0x500, IntPtr.Zero, (IntPtr)4321);
            }
            Ui.Call(main, "WindowProc", main.Handle, 0x500, IntPtr.Zero, (IntPtr)lParam);
        }

        /// <summary>Main in handheld mode (IsUsePos 1 while it opens), as it is with the base station.</summary>
        private static Main OpenPos()
        {
            Data.Exec("UPDATE TBSystemConfig SET IsUsePos=1");
            try
            {
                // Main's constructor looks for the helper among all processes and reads each one's name;
                // a process that ends meanwhile makes that throw (Mono), so a busy machine gets a few tries.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        return TableScreen.Open();
                    }
                    catch (InvalidOperationException) when (i < 4)
                    {
                    }
                }
            }
            finally
            {
                Data.Exec("UPDATE TBSystemConfig SET IsUsePos=0");
            }
        }

        [Fact]
        public void Pos_LogsInAndChangesPassword()
        {
            using (Main main = OpenPos())
            {
                try
                {
                    File.WriteAllText(Path.Combine(Folder(), "DL.TXT"), "0001123\r\n");
                    Post(main, 10);
                    Assert.Equal("1", File.ReadAllText(Path.Combine(Folder(), "DL.TXT")));
                    // A wrong password is refused.
                    File.WriteAllText(Path.Combine(Folder(), "DL.TXT"), "0001999\r\n");
                    Post(main, 10);
                    Assert.Equal("0", File.ReadAllText(Path.Combine(Folder(), "DL.TXT")));

                    string reply = Handheld(main, "DL   007            0001 123\r\n");
                    Assert.StartsWith("DL   007\r\n1 ", reply);
                    Assert.Contains("管理员", reply);
                    // The handheld that signed in (post 007) changes the password; the new one is given twice.
                    reply = Handheld(main, "XGMM 007 123      123     \r\n");
                    Assert.Equal("XGMM 007\r\n1 123\r\n", reply);
                }
                finally
                {
                    ParamInfo.ISUSEPOS = "0";
                }
            }
        }

        [Fact]
        public void Pos_OpensTableAndOrdersDishes()
        {
            // A shipped table: its id is shorter than the handheld's four-character field.
            Dish("7306", "手持菜", 12);
            using (Main main = OpenPos())
            {
                try
                {
                    string reply = Handheld(main, "KT   007 103  03 00001\r\n");
                    Assert.Equal("KT   007\r\n103台开成功！\r\n", reply);
                    string input = Data.Scalar("SELECT InputID FROM TBTableList WHERE TableID='103' AND TableState=2");
                    Assert.Equal("3", Data.Scalar("SELECT GuestCount FROM TBCheckIn WHERE InputID=@p0 AND TableID='103'", input));

                    // DC: a header line, the table line (table, guests, remark at 19) and one line per dish
                    // (MenuID at 8, count at 14, remark at 19, 32 and buy type at 35).
                    string table = "103 " + "003" + new string(' ', 12) + "0".PadRight(12);
                    string dish = "01".PadRight(8) + "07306" + " " + "0002" + " " + "0".PadRight(12) + " " + "00" + " " + "0";
                    reply = Handheld(main, "DC   007\r\n" + table + "\r\n" + dish + "\r\n");
                    Assert.Equal("DC   007\r\n点菜成功！\r\n", reply);
                    Assert.Equal("2", Data.Scalar("SELECT SUM(Counts) FROM TBConsumList WHERE InputID=@p0 AND MenuID='7306'", input));

                    reply = Handheld(main, "ZDCX 007 103 \r\n");
                    Assert.StartsWith("ZDCX 007\r\n103餐台帐单：\r\n手持菜×2", reply);

                    // A pre-ordered table (state 5) takes the dishes as a table in use does.
                    Data.Exec("UPDATE TBTableList SET TableState=5 WHERE TableID='103'");
                    reply = Handheld(main, "DC   007\r\n" + table + "\r\n" + dish + "\r\n");
                    Assert.Equal("DC   007\r\n点菜成功！\r\n", reply);
                    Assert.Equal("4", Data.Scalar("SELECT SUM(Counts) FROM TBConsumList WHERE InputID=@p0 AND MenuID='7306'", input));
                }
                finally
                {
                    ParamInfo.ISUSEPOS = "0";
                    Data.Exec("UPDATE TBTableList SET TableState=1,InputID='',Amount=0 WHERE TableID='103'");
                }
            }
        }

        [Fact]
        public void Pos_DataDownWritesTheDishList()
        {
            Dish("7307", "下载菜", 9);
            NumberedDishesOnly();
            using (Main main = OpenPos())
            {
                try
                {
                    File.Delete(Path.Combine(Folder(), "菜品表.TXT"));
                    Post(main, 11);
                    string dishes = File.ReadAllText(Path.Combine(Folder(), "菜品表.TXT"), Encoding.GetEncoding("gb2312"));
                    Assert.Contains("0730705下载菜", dishes);
                    Assert.True(File.Exists(Path.Combine(Folder(), "菜品类别表.TXT")));
                }
                finally
                {
                    ParamInfo.ISUSEPOS = "0";
                }
            }
        }
    }
}
