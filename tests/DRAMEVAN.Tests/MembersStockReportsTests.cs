using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Back office (issue 8): the Menbers, StockInfo and TotalCount forms opened as the menu opens them and driven through their handlers on the shipped database.
    /// </summary>
    public class MembersStockReportsTests
    {
        public MembersStockReportsTests()
        {
            ParamInfo.LANGUAGE_FLAG = "0";
            ParamInfo.USER_ID = "0001";
            ParamInfo.PLACE_ID = "01";
        }

        static int Exec(string sql, params object[] values)
        {
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, Parms(values));
        }

        static object Scalar(string sql, params object[] values)
        {
            return SqlHelper.ExecuteScalar(CommandType.Text, sql, Parms(values));
        }

        static SQLiteParameter[] Parms(object[] values)
        {
            return values.Select((v, i) => new SQLiteParameter("@p" + i, v)).ToArray();
        }

        /// <summary>
        /// Opens the form the way the table screen's menu does (type by MenuPath, parameterless) and lets its Load run; no error box may appear.
        /// </summary>
        static Form Open(string menuPath)
        {
            Type t = typeof(TortaVo.Login).Assembly.GetType("TortaVo.IXVELIN." + menuPath, true);
            Form form = null;
            List<string> seen = Dialogs.Run(() =>
            {
                form = (Form)Activator.CreateInstance(t);
                form.Show();
                Ui.Pump();
            });
            NoError(seen);
            return form;
        }

        /// <summary>
        /// Clicks a handler of the form; a dialog of type T it opens is handed to drive (the boxes drive opens are answered with OK), then closed with OK.
        /// Returns the texts of all boxes and dialogs seen.
        /// </summary>
        static List<string> Click(Form form, string handler, Action<Form> drive = null, DialogResult box = DialogResult.OK)
        {
            List<string> inner = new List<string>();
            List<string> seen = Dialogs.Run(() => Ui.Click(form, handler), f =>
            {
                if (drive != null && !(f.GetType().Namespace ?? "").StartsWith("System"))
                {
                    inner.AddRange(Dialogs.Run(() => drive(f), b => box));
                    return DialogResult.OK;
                }
                return box;
            });
            return seen.Concat(inner).ToList();
        }

        static void NoError(List<string> seen)
        {
            Assert.False(seen.Any(s => s.StartsWith("系统错误")), string.Join("\n", seen));
        }

        static DataGridView Grid(Form form, string name)
        {
            return Ui.Get<DataGridView>(form, name);
        }

        static List<string> Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        static void Text(Form form, string name, string value)
        {
            Ui.Get<Control>(form, name).Text = value;
        }

        static void AddMenberType(int id, string name, int deposit, int point, decimal defaultPoint)
        {
            Exec("DELETE FROM TBMenberType WHERE MenberTypeID=@p0", id);
            Exec("INSERT INTO TBMenberType (MenberTypeID,MenberTypeName0,MenberTypeName1,IsDeposit,IsPoint,IsDiscount,DefaultPoint) VALUES (@p0,@p1,@p1,@p2,@p3,0,@p4)", id, name, deposit, point, defaultPoint);
        }

        static void AddMenber(string id, string card, int type, decimal amount, decimal point, string password = "000000")
        {
            Exec("DELETE FROM TBMenberInfo WHERE MenberID=@p0", id);
            Exec("DELETE FROM TBCardBusiness WHERE MenberID=@p0", id);
            Exec("INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,Sex,Birthday,phone,Point,Amount,IsUse,EndDate,States,InDate,InUser) VALUES (@p0,@p0,@p0,@p1,@p2,@p5,'1','1990-01-01','',@p4,@p3,0,'00000000','N','2026-01-01 10:00:00','0001')", id, card, type, amount, point, password);
        }

        // ---------------------------------------------------------------- Menbers

        /// <summary>
        /// Member cards: New saves a member with the next number, the type's default points and the default password; Find lists it; Delete removes it.
        /// </summary>
        [Fact]
        public void MenberInfo_AddFindDelete()
        {
            AddMenberType(91, "T91", 1, 1, 50);
            Exec("DELETE FROM TBMenberInfo WHERE CardID='C9101'");
            Form m = Open("Menbers.MenberInfoM");
            List<string> seen = Click(m, "btnAdd_Click", s =>
            {
                Text(s, "txtName0", "Tester");
                Text(s, "txtCardID", "C9101");
                Ui.Get<ComboBox>(s, "cmbMenberType").SelectedValue = 91L;
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, s => s.Contains("会员信息保存成功"));
            DataTable row = SqlHelper.ExecuteTables(CommandType.Text, "SELECT * FROM TBMenberInfo WHERE CardID='C9101'");
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal("91", row.Rows[0]["MenberTypeID"].ToString());
            Assert.Equal(50m, Convert.ToDecimal(row.Rows[0]["Point"]));
            Assert.Equal("000000", row.Rows[0]["PassWord"].ToString());
            Assert.StartsWith(Scalar("SELECT ShopID FROM TBSystemConfig").ToString(), row.Rows[0]["MenberID"].ToString());

            Text(m, "txtID", "C9101");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "Tester" }, Column(Grid(m, "gvMenberInfo"), "MenberName0"));
            NoError(Click(m, "btnDel_Click", null, DialogResult.Yes));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TBMenberInfo WHERE CardID='C9101'"));
            Assert.Equal(0, Grid(m, "gvMenberInfo").Rows.Count);
            m.Close();
        }
    }
}
