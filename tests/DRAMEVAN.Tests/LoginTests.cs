using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TortaVo;
using TortaVo.Common.Function;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The local sign-in (Login, opened again after a shift hand-over) against the shipped database (src/TortaVo.sql).
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Opens Login, enters the password for the shipped user and presses OK; returns the dialogs seen.
        /// </summary>
        private static List<string> SignIn(string password, out DialogResult result)
        {
            DialogResult r = DialogResult.None;
            List<string> seen = Dialogs.Run(() =>
            {
                using (Login f = new Login())
                {
                    f.Show();
                    Ui.Pump();
                    Ui.Get<ComboBox>(f, "cmbName").SelectedValue = TableScreen.UserID;
                    Ui.Get<TextBox>(f, "txtPW").Text = password;
                    Ui.Click(f, "btnOK_Click");
                    r = f.DialogResult;
                }
            });
            result = r;
            return seen;
        }

        [Fact]
        public void RightPasswordSignsIn()
        {
            ParamInfo.USER_ID = "";
            DialogResult result;
            List<string> seen = SignIn(TableScreen.Password, out result);
            Assert.Empty(seen);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("0001", ParamInfo.USER_ID);
            Assert.Equal("管理员", ParamInfo.USER_NAME);
            Assert.Equal("01", ParamInfo.PLACE_ID);
            Assert.Equal("01", ParamInfo.COUNTER_ID);
            Assert.Equal("0", ParamInfo.ISDIRECTLY);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            ParamInfo.USER_ID = "";
            DialogResult result;
            List<string> seen = SignIn("124", out result);
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Contains(seen, s => s.Contains("密码错误！"));
            Assert.Equal("", ParamInfo.USER_ID);
        }

        [Fact]
        public void EmptyPasswordIsRefused()
        {
            ParamInfo.USER_ID = "";
            DialogResult result;
            List<string> seen = SignIn(" ", out result);
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Contains(seen, s => s.Contains("请输入密码！"));
            Assert.Equal("", ParamInfo.USER_ID);
        }

        /// <summary>
        /// The ordering forms' stock query (TakeAway, AddConsumM): CHARINDEX picks the dish's own place,
        /// or PLACE_ID when the dish belongs to several places.
        /// </summary>
        [Fact]
        public void CharIndexPicksTheDishsPlaceForItsStock()
        {
            string one = Data.Id("C");
            string two = Data.Id("C");
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,PlaceID,IsSale,IsStop,UseYn) VALUES (@p0,@p0,@p0,@p0,3,'1',10,'02',1,0,0)", one);
            Data.Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,PlaceID,IsSale,IsStop,UseYn) VALUES (@p0,@p0,@p0,@p0,3,'1',10,'01,02',1,0,0)", two);
            Data.Exec("INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID) VALUES ('02',@p0,0,3,0,1),('01',@p1,0,5,0,1),('02',@p1,1,7,0,1)", one, two);

            string sql = "SELECT MenuID,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT Stock FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT Stock FROM TBPlaceGoods WHERE PlaceID='" + "01" + "' AND MenuID=TBMenuList.MenuID) END " +
                "Stock0,CASE CHARINDEX(',',PlaceID) WHEN 0 THEN (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID=TBMenuList.PlaceID AND MenuID=TBMenuList.MenuID) ELSE (SELECT IsSale FROM TBPlaceGoods WHERE PlaceID='" + "01" + "' AND MenuID=TBMenuList.MenuID) END IsGuqing0" +
                " FROM TBMenuList WHERE MenuID IN (@p0,@p1) ORDER BY MenuID=@p1";
            DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql, new System.Data.SQLite.SQLiteParameter("@p0", one), new System.Data.SQLite.SQLiteParameter("@p1", two));

            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(3m, System.Convert.ToDecimal(dt.Rows[0]["Stock0"].ToString()));
            Assert.Equal("0", dt.Rows[0]["IsGuqing0"].ToString());
            Assert.Equal(5m, System.Convert.ToDecimal(dt.Rows[1]["Stock0"].ToString()));
            Assert.Equal("0", dt.Rows[1]["IsGuqing0"].ToString());
            Assert.Equal("3", Data.Scalar("SELECT CHARINDEX(',','01,02')"));
            Assert.Equal("0", Data.Scalar("SELECT CHARINDEX(',','02')"));
        }
    }
}
