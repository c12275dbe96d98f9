using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using Xunit;
using static DRAMEVAN.Tests.Data;
using static DRAMEVAN.Tests.Dialogs;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Back office: the Menbers, StockInfo and TotalCount forms opened as the menu opens them and driven through their handlers on the shipped database.
    /// </summary>
    public class MembersStockReportsTests : IDisposable
    {
        public MembersStockReportsTests()
        {
            ParamInfo.LANGUAGE_FLAG = "0";
            ParamInfo.USER_ID = TableScreen.UserID;
            ParamInfo.PLACE_ID = "01";
        }

        /// <summary>
        /// Removes the rows the tests added (their ids start with 9 or with a letter and 9; goods ids are 96000-99999), so other tests see the shipped data.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => (f.GetType().Namespace ?? "").StartsWith("TortaVo.BackOffice")).ToList())
            {
                f.Dispose();
            }
            Exec(@"DELETE FROM TBCardBusiness WHERE MenberID LIKE 'M9%';
                DELETE FROM TBMenberInfo WHERE MenberID LIKE 'M9%' OR CardID LIKE 'C9%';
                DELETE FROM TBMenberType WHERE MenberTypeID BETWEEN 91 AND 99 OR MenberTypeName0 LIKE 'T9X%';
                DELETE FROM TBDiscountType WHERE DiscountID=99;
                DELETE FROM TBGetPoint WHERE GoodsName0 LIKE 'Gift9%';
                DELETE FROM TBManifest WHERE SupplierID BETWEEN 9901 AND 9909 OR ManifestID IN (SELECT ManifestID FROM TBManifestList WHERE LENGTH(MenuID)=5 AND MenuID BETWEEN '96000' AND '99999');
                DELETE FROM TBManifestList WHERE LENGTH(MenuID)=5 AND MenuID BETWEEN '96000' AND '99999';
                DELETE FROM TBSupplier WHERE SupplierID BETWEEN 9901 AND 9909;
                DELETE FROM TBMenuList WHERE LENGTH(MenuID)=5 AND MenuID BETWEEN '96000' AND '99999';
                DELETE FROM TBPlaceGoods WHERE LENGTH(MenuID)=5 AND MenuID BETWEEN '96000' AND '99999';
                DELETE FROM TBPlace WHERE PlaceID IN ('P6','P7','P8','P9');
                DELETE FROM TBMenuClass WHERE ClassID BETWEEN 96 AND 99;
                DELETE FROM TBEndConsumList WHERE InputID LIKE 'I9%';
                DELETE FROM TBCheckIn WHERE InputID LIKE 'I9%';
                DELETE FROM TBCreditList WHERE CompanyID=98;
                DELETE FROM TBCreditCompany WHERE CompanyID=98;
                DELETE FROM TBWaiterBonus WHERE InputID LIKE 'I9%';
                DELETE FROM TBUserInfo WHERE UserID IN ('0991','0992')");
        }

        static DataGridView Grid(Form form, string name)
        {
            return Ui.Get<DataGridView>(form, name);
        }

        static decimal Sum(DataGridView grid, string column)
        {
            return Column(grid, column).Sum(v => v == "" ? 0m : Convert.ToDecimal(v));
        }

        /// <summary>
        /// Makes the row whose column shows value the grid's current (and selected) row, as a click on it does.
        /// </summary>
        static void Pick(DataGridView grid, string column, string value)
        {
            int i = Column(grid, column).IndexOf(value);
            Assert.True(i >= 0, value + " not in " + grid.Name);
            grid.CurrentCell = grid.Rows[i].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            grid.Rows[i].Selected = true;
        }

        /// <summary>
        /// Chooses the item of a bound combo box whose value reads as value (the value's type follows the column's declared type).
        /// </summary>
        static void Choose(Form form, string name, string value)
        {
            ComboBox c = Ui.Get<ComboBox>(form, name);
            int i = c.Items.Cast<object>().Select(o => Convert.ToString(((DataRowView)o)[c.ValueMember])).ToList().IndexOf(value);
            Assert.True(i >= 0, value + " not in " + name);
            c.SelectedIndex = i;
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

        /// <summary>
        /// The table screen's menu (TBProgram rows in use that TBUserPower grants) offers each of these forms, and each entry makes the form as the menu does.
        /// </summary>
        [Fact]
        public void Menu_OffersEachForm()
        {
            string[] paths = { "Menbers.MenberInfoM", "Menbers.MenberTypeM", "Menbers.CardMoneyM", "Menbers.ChangeMoneyM", "Menbers.CardChangeM", "Menbers.GetPointM", "Menbers.PassWordM", "Menbers.MemberConsumM", "Menbers.QueryCreditListM",
                "StockInfo.PurchaseM", "StockInfo.ReturnsM", "StockInfo.AllocationM", "StockInfo.InventoryM", "StockInfo.CurrentStockM", "StockInfo.AlarmStockM",
                "TotalCount.QueryCheckOutM", "TotalCount.QueryConsumM", "TotalCount.QueryMoneyM", "TotalCount.QueryWaiterM", "TotalCount.CountConsumM" };
            List<string> menu = SqlHelper.ExecuteTables(CommandType.Text, "SELECT MenuPath FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 AND MenuTire IN (SELECT MenuTire FROM TBUserPower)").Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()).ToList();
            Assert.Empty(paths.Except(menu));
            foreach (string p in paths)
            {
                Open(p).Dispose();
            }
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
                Choose(s, "cmbMenberType", "91");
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
            Assert.Equal(new[] { "未设期限" }, Column(Grid(m, "gvMenberInfo"), "EndDate"));
            NoError(Click(m, "btnDel_Click", null, DialogResult.Yes));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBMenberInfo WHERE CardID='C9101'"));
            Assert.Equal(0, Grid(m, "gvMenberInfo").Rows.Count);
            m.Close();
        }

        /// <summary>
        /// Editing a member's name keeps its type (the dialog shows the stored type) and card and marks it updated; in a chain shop a delete only marks the member deleted, and it drops out of the list.
        /// </summary>
        [Fact]
        public void MenberInfo_EditAndChainDelete()
        {
            AddMenberType(91, "T91", 1, 1, 0);
            AddMenberType(92, "T92", 1, 0, 0);
            AddMenber("M91002", "C91002", 92, 0, 0);
            Form m = Open("Menbers.MenberInfoM");
            Text(m, "txtID", "C91002");
            NoError(Click(m, "btnFind_Click"));
            NoError(Click(m, "btnEdit_Click", s =>
            {
                Text(s, "txtName0", "Renamed");
                Ui.Click(s, "btnSave_Click");
            }));
            DataRow row = SqlHelper.ExecuteTables(CommandType.Text, "SELECT * FROM TBMenberInfo WHERE MenberID='M91002'").Rows[0];
            Assert.Equal("Renamed", row["MenberName0"].ToString());
            Assert.Equal("92", row["MenberTypeID"].ToString());
            Assert.Equal("C91002", row["CardID"].ToString());
            Assert.Equal("U", row["States"].ToString());
            Assert.Equal(new[] { "Renamed" }, Column(Grid(m, "gvMenberInfo"), "MenberName0"));
            object chain = Scalar("SELECT IsChain FROM TBSystemConfig");
            Exec("UPDATE TBSystemConfig SET IsChain='1'");
            try
            {
                NoError(Click(m, "btnDel_Click", null, DialogResult.Yes));
            }
            finally
            {
                Exec("UPDATE TBSystemConfig SET IsChain=@p0", chain);
            }
            Assert.Equal("D", Scalar("SELECT States FROM TBMenberInfo WHERE MenberID='M91002'"));
            Assert.Equal(0, Grid(m, "gvMenberInfo").Rows.Count);
            m.Close();
        }

        /// <summary>
        /// Member types: a new type with points, discount and stored value is saved as set (the discount scheme list is reached through DiscountM) and listed with its discount's name; editing a type without points keeps it without; a type with none of the three, or points at rate 0, is refused.
        /// </summary>
        [Fact]
        public void MenberType_AddEditRefuse()
        {
            Exec("DELETE FROM TBMenberType WHERE MenberTypeName0 LIKE 'T9X%'");
            Exec("DELETE FROM TBDiscountType WHERE DiscountID IN (98,99)");
            Exec("INSERT INTO TBDiscountType (DiscountID,DiscountName0,DiscountName1,DiscountFlag,UseYn) VALUES (98,'Disc98','Disc98',0,0),(99,'Disc99','Disc99',0,0)");
            Form m = Open("Menbers.MenberTypeM");
            List<string> seen = Click(m, "btnAdd_Click", s =>
            {
                Text(s, "txtName0", "T9X1");
                Ui.Click(s, "btnSave_Click");
                Ui.Get<CheckBox>(s, "chkIsPoint").Checked = true;
                Ui.Click(s, "btnSave_Click");
                Text(s, "txtIsPoint", "0.5");
                Text(s, "txtDefaultPoint", "20");
                Ui.Get<CheckBox>(s, "chkIsDiscount").Checked = true;
                Ui.Click(s, "btnIsDiscount_Click");
                Choose(s, "cmbIsDiscount", "99");
                Ui.Get<ComboBox>(s, "cmbIsDeposit").SelectedIndex = 0;
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("必须至少要选择一项"));
            Assert.Contains(seen, t => t.Contains("请输入现金兑积分比例"));
            DataRow row = SqlHelper.ExecuteTables(CommandType.Text, "SELECT * FROM TBMenberType WHERE MenberTypeName0='T9X1'").Rows[0];
            Assert.Equal(0.5m, Convert.ToDecimal(row["IsPoint"]));
            Assert.Equal(20m, Convert.ToDecimal(row["DefaultPoint"]));
            Assert.Equal("99", row["IsDiscount"].ToString());
            Assert.Equal("1", row["IsDeposit"].ToString());
            DataGridView g = Grid(m, "gvType");
            Assert.Equal("Disc99", Column(g, "IsDiscount")[Column(g, "MenberTypeName0").IndexOf("T9X1")]);
            // Editing it keeps its scheme.
            Pick(g, "MenberTypeName0", "T9X1");
            NoError(Click(m, "btnEdit_Click", s => Ui.Click(s, "btnSave_Click")));
            Assert.Equal("99", Scalar("SELECT IsDiscount FROM TBMenberType WHERE MenberTypeName0='T9X1'"));

            NoError(Click(m, "btnAdd_Click", s =>
            {
                Text(s, "txtName0", "T9X2");
                Ui.Get<ComboBox>(s, "cmbIsDeposit").SelectedIndex = 0;
                Ui.Click(s, "btnSave_Click");
            }));
            Assert.Equal(0m, Convert.ToDecimal(Scalar("SELECT IsPoint FROM TBMenberType WHERE MenberTypeName0='T9X2'")));
            Pick(Grid(m, "gvType"), "MenberTypeName0", "T9X2");
            seen = Click(m, "btnEdit_Click", s =>
            {
                Text(s, "txtName0", "T9X3");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("会员类型信息保存成功"));
            Assert.Equal(0m, Convert.ToDecimal(Scalar("SELECT IsPoint FROM TBMenberType WHERE MenberTypeName0='T9X3'")));
            Assert.Contains("不是记分卡", Column(Grid(m, "gvType"), "IsPoint"));
            m.Close();
        }

        static decimal Amount(string menberID, string column = "Amount")
        {
            return Convert.ToDecimal(Scalar("SELECT " + column + " FROM TBMenberInfo WHERE MenberID=@p0", menberID));
        }

        /// <summary>
        /// Deposits and refunds: a deposit adds amount and bonus (money, so it may have cents) to the card, a refund with the card password takes the amount off; both are logged and listed.
        /// </summary>
        [Fact]
        public void CardMoney_DepositAndRefund()
        {
            AddMenberType(92, "T92", 1, 0, 0);
            AddMenber("M92001", "C92001", 92, 100, 0, "123456");
            Form m = Open("Menbers.CardMoneyM");
            Text(m, "txtQueryID", "C92001");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "C92001" }, Column(Grid(m, "gvMenberInfo"), "CardID"));
            List<string> seen = Click(m, "btnNew_Click", s =>
            {
                Choose(s, "ddlFlag", "1");
                Text(s, "txtAmount", "50");
                Text(s, "txtService", "2.5");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("存取款业务操作成功"));
            Assert.Equal(152.5m, Amount("M92001"));
            Assert.Equal(152.5m, Sum(Grid(m, "gvMenberInfo"), "Amount"));
            seen = Click(m, "btnNew_Click", s =>
            {
                Choose(s, "ddlFlag", "2");
                Text(s, "txtAmount", "30");
                Text(s, "txtPassWord", "123456");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Equal(122.5m, Amount("M92001"));
            Assert.Equal(122.5m, Convert.ToDecimal(Scalar("SELECT AmountBalance FROM TBCardBusiness WHERE MenberID='M92001' AND Flag=2")));
            // A deposit whose balance update fails is not logged either.
            Exec("CREATE TRIGGER T264 BEFORE UPDATE OF Amount ON TBMenberInfo WHEN NEW.MenberID='M92001' BEGIN SELECT RAISE(ABORT,'T264 refused'); END");
            try
            {
                seen = Click(m, "btnNew_Click", s =>
                {
                    Choose(s, "ddlFlag", "1");
                    Text(s, "txtAmount", "5");
                    Ui.Click(s, "btnSave_Click");
                });
            }
            finally
            {
                Exec("DROP TRIGGER T264");
            }
            Assert.Contains(seen, t => t.Contains("T264 refused"));
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM TBCardBusiness WHERE MenberID='M92001'"));
            string shop = Scalar("SELECT ShopID FROM TBSystemConfig").ToString() + DateTime.Now.ToString("yyyyMM");
            Assert.Equal(new[] { shop + "0001", shop + "0002" }, SqlHelper.ExecuteTables(CommandType.Text, "SELECT OrderID FROM TBCardBusiness WHERE MenberID='M92001' ORDER BY Flag").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(80m, Sum(Grid(m, "gvChange"), "AmountInOut"));
            m.Close();
        }

        /// <summary>
        /// A refund is refused with a wrong password, above the balance, or for a zero amount; the balance stays and nothing is logged.
        /// </summary>
        [Fact]
        public void CardMoney_RefundRefusals()
        {
            AddMenberType(92, "T92", 1, 0, 0);
            AddMenber("M92002", "C92002", 92, 20, 0, "123456");
            Form m = Open("Menbers.CardMoneyM");
            Text(m, "txtQueryID", "C92002");
            NoError(Click(m, "btnFind_Click"));
            string[] said = { "会员卡密码不正确", "因取款金额大于会员卡余额", "存取款金额不能小于零" };
            string[][] tries = { new[] { "10", "999999" }, new[] { "30", "123456" }, new[] { "0", "123456" } };
            for (int i = 0; i < tries.Length; i++)
            {
                List<string> seen = Click(m, "btnNew_Click", s =>
                {
                    Choose(s, "ddlFlag", "2");
                    Text(s, "txtAmount", tries[i][0]);
                    Text(s, "txtPassWord", tries[i][1]);
                    Ui.Click(s, "btnSave_Click");
                });
                NoError(seen);
                Assert.Contains(seen, t => t.Contains(said[i]));
            }
            Assert.Equal(20m, Amount("M92002"));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBCardBusiness WHERE MenberID='M92002'"));
            m.Close();
        }

        /// <summary>
        /// Transfers: after the password check the amount moves from one stored-value card to another, both sides are logged (6 out, 7 in) and the list shows the transfer with the other card and its member's name.
        /// </summary>
        [Fact]
        public void ChangeMoney_Transfer()
        {
            AddMenberType(93, "T93", 1, 0, 0);
            AddMenber("M93001", "C93001", 93, 100, 0, "111111");
            AddMenber("M93002", "C93002", 93, 5, 0);
            Form m = Open("Menbers.ChangeMoneyM");
            Text(m, "txtQueryID", "C93001");
            NoError(Click(m, "btnFind_Click"));
            List<string> seen = Click(m, "btnNew_Click", s =>
            {
                Text(s, "txtPassWord", "111111");
                Ui.Click(s, "btnPassWord_Click");
                Text(s, "txtInCardID", "C93002");
                Text(s, "txtInAmount", "40");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("会员卡金额转帐成功"));
            Assert.Equal(60m, Amount("M93001"));
            Assert.Equal(60m, Sum(Grid(m, "gvMenberInfo"), "Amount"));
            Assert.Equal(45m, Amount("M93002"));
            Assert.Equal("C93001", Scalar("SELECT CardIDMobile FROM TBCardBusiness WHERE MenberID='M93002' AND Flag=7"));
            Assert.Equal(new[] { "C93002" }, Column(Grid(m, "gvChange"), "CardIDMobile"));
            Assert.Equal(new[] { "M93002" }, Column(Grid(m, "gvChange"), "MenberIDMobile"));
            Assert.Equal(40m, Sum(Grid(m, "gvChange"), "AmountMobile"));
            // The receiving card typed with a leading space keeps its balance.
            NoError(Click(m, "btnNew_Click", s =>
            {
                Text(s, "txtPassWord", "111111");
                Ui.Click(s, "btnPassWord_Click");
                Text(s, "txtInCardID", " C93002");
                Text(s, "txtInAmount", "10");
                Ui.Click(s, "btnSave_Click");
            }));
            Assert.Equal(50m, Amount("M93001"));
            Assert.Equal(55m, Amount("M93002"));
            // When the receiver's side fails, the sender's side is undone with it.
            Exec("CREATE TRIGGER T93 BEFORE INSERT ON TBCardBusiness WHEN NEW.Flag=7 BEGIN SELECT RAISE(ABORT,'T93 refused'); END");
            try
            {
                seen = Click(m, "btnNew_Click", s =>
                {
                    Text(s, "txtPassWord", "111111");
                    Ui.Click(s, "btnPassWord_Click");
                    Text(s, "txtInCardID", "C93002");
                    Text(s, "txtInAmount", "10");
                    Ui.Click(s, "btnSave_Click");
                });
            }
            finally
            {
                Exec("DROP TRIGGER T93");
            }
            Assert.Contains(seen, t => t.Contains("T93 refused"));
            Assert.Equal(50m, Amount("M93001"));
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM TBCardBusiness WHERE MenberID='M93001'"));
            m.Close();
        }

        /// <summary>
        /// A transfer to the same card, to a card that holds no money, or above the balance is refused and moves nothing.
        /// </summary>
        [Fact]
        public void ChangeMoney_Refusals()
        {
            AddMenberType(93, "T93", 1, 0, 0);
            AddMenberType(94, "T94", 0, 1, 0);
            AddMenber("M93003", "C93003", 93, 10, 0, "111111");
            AddMenber("M93004", "C93004", 94, 0, 0);
            AddMenber("M93005", "C93005", 93, 0, 0);
            Form m = Open("Menbers.ChangeMoneyM");
            Text(m, "txtQueryID", "C93003");
            NoError(Click(m, "btnFind_Click"));
            string[][] tries = { new[] { "C93003", "5", "同一个会员卡不能进行转帐" }, new[] { "C93004", "5", "只有存储卡才能进行转账" }, new[] { "C93005", "50", "转入金额不能大于转出会员卡余额" } };
            foreach (string[] t in tries)
            {
                List<string> seen = Click(m, "btnNew_Click", s =>
                {
                    Text(s, "txtPassWord", "111111");
                    Ui.Click(s, "btnPassWord_Click");
                    Text(s, "txtInCardID", t[0]);
                    Text(s, "txtInAmount", t[1]);
                    Ui.Click(s, "btnSave_Click");
                });
                NoError(seen);
                Assert.Contains(seen, x => x.Contains(t[2]));
            }
            Assert.Equal(10m, Amount("M93003"));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBCardBusiness WHERE MenberID IN ('M93003','M93004','M93005')"));
            m.Close();
        }

        /// <summary>
        /// Card changes: the member gets the new card number, the change is logged (flag 8) and listed; a number already in use is refused.
        /// </summary>
        [Fact]
        public void CardChange_NewCard()
        {
            AddMenberType(91, "T91", 1, 1, 0);
            AddMenber("M94001", "C94001", 91, 0, 0);
            AddMenber("M94002", "C94002", 91, 0, 0);
            Exec("DELETE FROM TBMenberInfo WHERE CardID='C94009'");
            Form m = Open("Menbers.CardChangeM");
            Text(m, "txtQueryID", "C94001");
            NoError(Click(m, "btnFind_Click"));
            List<string> seen = Click(m, "btnNew_Click", s =>
            {
                Text(s, "txtCardID1", "C94002");
                Ui.Click(s, "btnSave_Click");
            });
            Assert.Contains(seen, t => t.Contains("系统中已经存在当前的会员卡号"));
            seen = Click(m, "btnNew_Click", s =>
            {
                Text(s, "txtCardID1", "C94009");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("会员换卡成功"));
            Assert.Equal("C94009", Scalar("SELECT CardID FROM TBMenberInfo WHERE MenberID='M94001'"));
            Assert.Equal("C94001", Scalar("SELECT CardID FROM TBCardBusiness WHERE MenberID='M94001' AND Flag=8 AND NewCardID='C94009'"));
            Assert.Equal(new[] { "C94009" }, Column(Grid(m, "gvChange"), "CardID1"));
            m.Close();
        }

        /// <summary>
        /// Points and gifts: a gift set up in GetPointS is listed on the gift screen; a point member takes it up to its most allowed number and the points are taken off and logged (flag 4).
        /// </summary>
        [Fact]
        public void GetPoint_GiftForPoints()
        {
            Exec("DELETE FROM TBGetPoint WHERE GoodsName0='Gift95'");
            AddMenberType(95, "T95", 0, 1, 0);
            AddMenber("M95001", "C95001", 95, 0, 100);
            Form m = Open("Menbers.GetPointM");
            NoError(Click(m, "btnNewPoint_Click", s =>
            {
                Text(s, "txtName0", "Gift95");
                Text(s, "txtPoint", "30");
                Text(s, "txtNum", "2");
                Ui.Click(s, "btnNew_Click");
            }));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM TBGetPoint WHERE GoodsName0='Gift95' AND MinusPoint=30 AND MaxNum=2"));
            m.Close();
            m = Open("Menbers.GetPointM");
            Text(m, "txtID", "C95001");
            Text(m, "txtPW", "000000");
            NoError(Click(m, "btnFind_Click"));
            Pick(Grid(m, "gvPointGoods"), "GoodsName", "Gift95");
            NoError(Click(m, "btnAdd_Click"));
            NoError(Click(m, "btnAdd_Click"));
            Assert.Contains(Click(m, "btnAdd_Click"), t => t.Contains("赠送物品数量不能大于最大赠送数量"));
            List<string> seen = Click(m, "btnSave_Click");
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("兑分物品赠送成功"));
            Assert.Equal(40m, Amount("M95001", "Point"));
            Assert.Equal(60m, Convert.ToDecimal(Scalar("SELECT MinusPoint FROM TBCardBusiness WHERE MenberID='M95001' AND Flag=4 AND GoodsNum=2")));
            Assert.Equal(new[] { "Gift95" }, Column(Grid(m, "gvPoint2"), "GoodsName2"));
            m.Close();
        }

        /// <summary>
        /// Gift set-up: a gift just added is the one selected, so an edit changes it (not another gift) and a delete removes it.
        /// </summary>
        [Fact]
        public void GetPointS_EditAndDeleteTheNewGift()
        {
            Exec("DELETE FROM TBGetPoint WHERE GoodsName0 LIKE 'Gift9%'");
            Exec("INSERT INTO TBGetPoint (GoodsName0,GoodsName1,MinusPoint,MaxNum) VALUES ('Gift9601','Gift9601',30,5)");
            Form m = Open("Menbers.GetPointM");
            decimal[] points = null;
            List<string> seen = Click(m, "btnNewPoint_Click", s =>
            {
                Text(s, "txtName0", "Gift9602");
                Text(s, "txtPoint", "10");
                Text(s, "txtNum", "1");
                Ui.Click(s, "btnNew_Click");
                Text(s, "txtPoint", "15");
                Ui.Click(s, "btnEdit_Click");
                points = SqlHelper.ExecuteTables(CommandType.Text, "SELECT MinusPoint FROM TBGetPoint WHERE GoodsName0 LIKE 'Gift96%' ORDER BY GoodsName0").Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])).ToArray();
                Pick(Grid(s, "gvPoint"), "GoodsName0", "Gift9602");
                Ui.Call(s, "gvPoint_CellMouseClick", s, null);
                Ui.Click(s, "btnDel_Click");
            }, DialogResult.Yes);
            NoError(seen);
            Assert.Equal(new[] { 30m, 15m }, points);
            Assert.Contains(seen, t => t.Contains("兑分物品信息删除成功"));
            Assert.Equal(new[] { "Gift9601" }, SqlHelper.ExecuteTables(CommandType.Text, "SELECT GoodsName0 FROM TBGetPoint WHERE GoodsName0 LIKE 'Gift9%'").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            m.Close();
        }

        /// <summary>
        /// Gifts are refused to a member whose type earns no points, to a disabled member, and to a member with too few points (nothing is taken off).
        /// </summary>
        [Fact]
        public void GetPoint_Refusals()
        {
            Exec("DELETE FROM TBGetPoint WHERE GoodsID=9501");
            Exec("INSERT INTO TBGetPoint (GoodsID,GoodsName0,GoodsName1,MinusPoint,MaxNum) VALUES (9501,'Gift9501','Gift9501',30,5)");
            AddMenberType(92, "T92", 1, 0, 0);
            AddMenberType(95, "T95", 0, 1, 0);
            AddMenber("M95002", "C95002", 92, 0, 100);
            AddMenber("M95003", "C95003", 95, 0, 20);
            Form m = Open("Menbers.GetPointM");
            Text(m, "txtID", "C95002");
            Text(m, "txtPW", "000000");
            Assert.Contains(Click(m, "btnFind_Click"), t => t.Contains("不是积分卡会员"));
            Exec("UPDATE TBMenberInfo SET IsUse=1 WHERE MenberID='M95003'");
            Text(m, "txtID", "C95003");
            Assert.Contains(Click(m, "btnFind_Click"), t => t.Contains("因当前会员状态为停用"));
            Exec("UPDATE TBMenberInfo SET IsUse=0 WHERE MenberID='M95003'");
            NoError(Click(m, "btnFind_Click"));
            Pick(Grid(m, "gvPointGoods"), "GoodsName", "Gift9501");
            NoError(Click(m, "btnAdd_Click"));
            Assert.Contains(Click(m, "btnSave_Click"), t => t.Contains("积分不够"));
            Assert.Equal(20m, Amount("M95003", "Point"));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBCardBusiness WHERE MenberID='M95003'"));
            m.Close();
        }

        /// <summary>
        /// Member passwords: a change needs the old password and two equal new ones; a reset puts back 000000.
        /// </summary>
        [Fact]
        public void PassWord_ChangeAndReset()
        {
            AddMenberType(91, "T91", 1, 1, 0);
            AddMenber("M96001", "C96001", 91, 0, 0);
            Form m = Open("Menbers.PassWordM");
            Text(m, "txtQueryID", "C96001");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal("M96001", Ui.Get<Control>(m, "txtMenberID1").Text);
            Text(m, "txtOldPW", "111111");
            Text(m, "txtNewPW", "246810");
            Text(m, "txtNewPW1", "246810");
            Assert.Contains(Click(m, "btnSave1_Click"), t => t.Contains("会员原密码不正确"));
            Text(m, "txtOldPW", "000000");
            Text(m, "txtNewPW1", "246811");
            Assert.Contains(Click(m, "btnSave1_Click"), t => t.Contains("会员新密码和确认密码不一致"));
            Assert.Equal("000000", Scalar("SELECT PassWord FROM TBMenberInfo WHERE MenberID='M96001'"));
            Text(m, "txtNewPW1", "246810");
            NoError(Click(m, "btnSave1_Click"));
            Assert.Equal("246810", Scalar("SELECT PassWord FROM TBMenberInfo WHERE MenberID='M96001'"));
            NoError(Click(m, "btnSave2_Click", null, DialogResult.Yes));
            Assert.Equal("000000", Scalar("SELECT PassWord FROM TBMenberInfo WHERE MenberID='M96001'"));
            m.Close();
        }

        static string Now(int addHours = 0)
        {
            return DateTime.Now.AddHours(addHours).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// A settled bill of two dish lines (InputID) with the given total per line.
        /// </summary>
        static void AddEndConsum(string inputID, string menuID, decimal price, decimal counts, int countFlag = 1, string buyTime = null)
        {
            Exec("INSERT INTO TBEndConsumList (InputID,OrderNo,MenuID,SPrice,ZPrice,Counts,CountFlag,BuyFlag,BuyTime,InUser,UnitID,ClassID,PlaceID) VALUES (@p0,(SELECT IFNULL(MAX(OrderNo),0)+1 FROM TBEndConsumList WHERE InputID=@p0),@p1,@p2,@p2,@p3,@p4,1,@p5,'0001','',0,'01')", inputID, menuID, price, counts, countFlag, buyTime ?? Now());
        }

        /// <summary>
        /// Member consumption query: the card's paid bills of the chosen hours are listed, and the selected bill's dishes with their totals.
        /// </summary>
        [Fact]
        public void MemberConsum_ListsCardBills()
        {
            Exec("DELETE FROM TBCardBusiness WHERE CardID='C97001'");
            Exec("DELETE FROM TBEndConsumList WHERE InputID IN ('I97001','I97002')");
            Exec("INSERT INTO TBCardBusiness (MenberID,CardID,OrderID,ShopName,Flag,InputID,AmountConsum,AmountMoney,InDate) VALUES ('M97001','C97001','O1','Shop',3,'I97001',120,100,@p0)", Now());
            Exec("INSERT INTO TBCardBusiness (MenberID,CardID,OrderID,ShopName,Flag,InputID,AmountConsum,AmountMoney,InDate) VALUES ('M97001','C97001','O2','Shop',3,'I97002',80,80,@p0)", Now(-72));
            AddEndConsum("I97001", "97001", 20, 3);
            AddEndConsum("I97001", "97002", 60, 1);
            Form m = Open("Menbers.MemberConsumM");
            Text(m, "txtID", "C97001");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "I97001" }, Column(Grid(m, "gvMain"), "InputID"));
            Assert.Equal(120m, Sum(Grid(m, "gvMain"), "AmountConsum"));
            Assert.Equal(120m, Sum(Grid(m, "gvConsum"), "Price"));
            m.Close();
        }

        /// <summary>
        /// Credit query: the bills put on a credit company's account in the chosen hours are listed with their amounts, and the selected bill's dishes.
        /// </summary>
        [Fact]
        public void QueryCreditList_ListsCompanyBills()
        {
            Exec("DELETE FROM TBCreditCompany WHERE CompanyID=98");
            Exec("DELETE FROM TBCreditList WHERE CompanyID=98");
            Exec("DELETE FROM TBEndConsumList WHERE InputID='I98001'");
            Exec("INSERT INTO TBCreditCompany (CompanyID,CompanyName0,CompanyName1,QueryID) VALUES (98,'Co98','Co98','Q98')");
            Exec("INSERT INTO TBCreditList (CompanyID,OrderID,InputID,Amount,CreditAmount,BalanceAmount,InDate) VALUES (98,'1','I98001',200,150,150,@p0)", Now());
            AddEndConsum("I98001", "98001", 50, 4);
            Form m = Open("Menbers.QueryCreditListM");
            Text(m, "txtID", "Q98");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "Co98" }, Column(Grid(m, "gvMain"), "CompanyID"));
            Assert.Equal(150m, Sum(Grid(m, "gvMain"), "CreditAmount"));
            Assert.Equal(200m, Sum(Grid(m, "gvConsum"), "Price"));
            m.Close();
        }

        // ---------------------------------------------------------------- StockInfo

        static void AddSupplier(string id, string name)
        {
            Exec("DELETE FROM TBSupplier WHERE SupplierID=@p0", id);
            Exec("INSERT INTO TBSupplier (SupplierID,SupplierName0,SupplierName1,QueryID) VALUES (@p0,@p1,@p1,@p0)", id, name);
        }

        /// <summary>
        /// A stock-kept dish (IsStock) with its stock in the main store; isSale means its stock is counted.
        /// </summary>
        static void AddGoods(string menuID, decimal stock, decimal cprice, bool isSale = true, decimal alarm = 0)
        {
            Exec("DELETE FROM TBMenuList WHERE MenuID=@p0", menuID);
            Exec("DELETE FROM TBPlaceGoods WHERE MenuID=@p0", menuID);
            Exec("DELETE FROM TBManifestList WHERE MenuID=@p0", menuID);
            Exec("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,CPrice,SPrice,Stock,AlarmStock,IsStock,IsSale,PlaceID,ClassID,UnitID,UseYn,IsStop) VALUES (@p0,'G'||@p0,'G'||@p0,'Q'||@p0,@p1,@p1,@p2,@p4,1,@p3,'',0,'',0,0)", menuID, cprice, stock, isSale, alarm);
        }

        static decimal Stock(string menuID)
        {
            return Convert.ToDecimal(Scalar("SELECT Stock FROM TBMenuList WHERE MenuID=@p0", menuID));
        }

        /// <summary>
        /// Runs a print handler and returns what the report stand-in wrote.
        /// </summary>
        static string Printed(Form form, string handler)
        {
            return Ui.Printed(() => NoError(Click(form, handler)));
        }

        /// <summary>
        /// Fills a purchase or return slip: supplier, then each goods line picked by its query code with amount and unit price, then saves.
        /// </summary>
        static void FillSlip(Form s, string supplier, params string[] lines)
        {
            Choose(s, "cmbSupplier", supplier);
            for (int i = 0; i < lines.Length; i += 3)
            {
                AddLine(s, lines[i], lines[i + 1]);
                Text(s, "txtSPrice", lines[i + 2]);
                Ui.Click(s, "btnAdd_Click");
            }
            Ui.Click(s, "btnSave_Click");
        }

        /// <summary>
        /// Finds a goods by its query code in a slip's goods list, picks it and types the amount (the caller clicks Add).
        /// </summary>
        static void AddLine(Form s, string menuID, string amount)
        {
            Text(s, "txtQueryID", "Q" + menuID);
            Ui.Call(s, "GetGoodsInfo");
            Pick(Grid(s, "gvGoods0"), "MenuID", menuID);
            Text(s, "txtAmount", amount);
        }

        static void AddStore(string placeID, string menuID, decimal stock, decimal alarm = 0)
        {
            Exec("DELETE FROM TBPlace WHERE PlaceID=@p0", placeID);
            Exec("INSERT INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsStock,IsFront,IsConsume) VALUES (@p0,'Store'||@p0,'Store'||@p0,1,0,0)", placeID);
            Exec("INSERT INTO TBPlaceGoods (MenuID,PlaceID,Stock,AlarmStock,IsSale) VALUES (@p0,@p1,@p2,@p3,1)", menuID, placeID, stock, alarm);
        }

        static decimal StoreStock(string placeID, string menuID)
        {
            return Convert.ToDecimal(Scalar("SELECT Stock FROM TBPlaceGoods WHERE MenuID=@p0 AND PlaceID=@p1", menuID, placeID));
        }

        /// <summary>
        /// Shows the slip in the list screen as its current row with its lines, as a click on it does.
        /// </summary>
        static void PickSlip(Form m, string id)
        {
            Pick(Grid(m, "gvManifest"), "ManifestID", id);
            Ui.Call(m, "GetManifestList");
        }

        /// <summary>
        /// Purchases: a receipt into the main store adds to the stock of counted goods only, is listed with its lines, prints through the report viewer, and deleting it takes the stock back.
        /// </summary>
        [Fact]
        public void Purchase_ReceivePrintDelete()
        {
            AddSupplier("9901", "Sup99");
            AddGoods("99001", 10, 5);
            AddGoods("99002", 0, 2, false);
            Exec("DELETE FROM TBManifest WHERE SupplierID=9901");
            Form m = Open("StockInfo.PurchaseM");
            List<string> seen = Click(m, "btnAdd_Click", s => FillSlip(s, "9901", "99001", "4", "6", "99002", "3", "2"));
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("采购进货信息保存成功"));
            Assert.Equal(14m, Stock("99001"));
            Assert.Equal(0m, Stock("99002"));
            string id = Scalar("SELECT ManifestID FROM TBManifest WHERE SupplierID=9901").ToString();
            Assert.StartsWith("JH" + DateTime.Now.ToString("yyyyMMdd"), id);
            Assert.Equal(30m, Convert.ToDecimal(Scalar("SELECT SUM(Price) FROM TBManifestList WHERE ManifestID=@p0", id)));
            Text(m, "txtSupplier", "Sup99");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { id }, Column(Grid(m, "gvManifest"), "ManifestID"));
            Assert.Equal(30m, Sum(Grid(m, "gvList"), "Price"));
            string printed = Printed(m, "btnPrint_Click");
            Assert.Contains("report", printed);
            Assert.Contains("Purchase", printed);
            Assert.Contains(id, printed);
            Assert.Contains("99001", printed);
            NoError(Click(m, "btnDel_Click", null, DialogResult.Yes));
            Assert.Equal(10m, Stock("99001"));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBManifestList WHERE ManifestID=@p0", id));
            Assert.Equal(0, Grid(m, "gvManifest").Rows.Count);
            m.Close();
        }

        /// <summary>
        /// A line's amount keeps its cents: 3 at 2.5 is 7.5, and so is the slip's payable.
        /// </summary>
        [Fact]
        public void Purchase_LineAmountKeepsItsCents()
        {
            AddSupplier("9902", "Sup98");
            AddGoods("99004", 0, 2);
            Exec("DELETE FROM TBManifest WHERE SupplierID=9902");
            Form m = Open("StockInfo.PurchaseM");
            NoError(Click(m, "btnAdd_Click", s => FillSlip(s, "9902", "99004", "3", "2.5")));
            Assert.Equal(7.5m, Convert.ToDecimal(Scalar("SELECT Payables FROM TBManifest WHERE SupplierID=9902")));
            Assert.Equal(7.5m, Convert.ToDecimal(Scalar("SELECT SUM(Price) FROM TBManifestList WHERE MenuID='99004'")));
            m.Close();
        }

        /// <summary>
        /// A purchase line needs an amount and a price; a receipt needs lines.
        /// </summary>
        [Fact]
        public void Purchase_Refusals()
        {
            AddSupplier("9901", "Sup99");
            AddGoods("99003", 10, 5);
            Exec("DELETE FROM TBManifest WHERE SupplierID=9901");
            Form m = Open("StockInfo.PurchaseM");
            List<string> seen = Click(m, "btnAdd_Click", s =>
            {
                FillSlip(s, "9901", "99003", "0", "6");
                FillSlip(s, "9901", "99003", "2", "0");
            });
            Assert.Contains(seen, t => t.Contains("请正确输入入库数量"));
            Assert.Contains(seen, t => t.Contains("请输入入库商品单价"));
            Assert.Contains(seen, t => t.Contains("请设定要进行入库的商品信息"));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBManifest WHERE SupplierID=9901"));
            Assert.Equal(10m, Stock("99003"));
            m.Close();
        }

        /// <summary>
        /// Editing a purchase: a changed amount moves the stock by the difference, a removed line takes its amount back out.
        /// </summary>
        [Fact]
        public void Purchase_EditMovesStockByDifference()
        {
            AddSupplier("9903", "Sup97");
            AddGoods("99011", 10, 5);
            AddGoods("99012", 10, 5);
            Exec("DELETE FROM TBManifest WHERE SupplierID=9903");
            Form m = Open("StockInfo.PurchaseM");
            NoError(Click(m, "btnAdd_Click", s => FillSlip(s, "9903", "99011", "4", "6", "99012", "2", "3")));
            Assert.Equal(14m, Stock("99011"));
            Assert.Equal(12m, Stock("99012"));
            string id = Scalar("SELECT ManifestID FROM TBManifest WHERE SupplierID=9903").ToString();
            Text(m, "txtSupplier", "Sup97");
            NoError(Click(m, "btnFind_Click"));
            PickSlip(m, id);
            List<string> seen = Click(m, "btnEdit_Click", s =>
            {
                DataGridView lines = Grid(s, "gvGoods1");
                lines.Rows[Column(lines, "GoodsID").IndexOf("99011")].Cells["Amount"].Value = "6";
                Pick(lines, "GoodsID", "99012");
                Ui.Click(s, "btnDel_Click");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Equal(16m, Stock("99011"));
            Assert.Equal(10m, Stock("99012"));
            DataTable list = SqlHelper.ExecuteTables(CommandType.Text, "SELECT MenuID,Amount,Price FROM TBManifestList WHERE ManifestID='" + id + "'");
            Assert.Equal(1, list.Rows.Count);
            Assert.Equal(36m, Convert.ToDecimal(list.Rows[0]["Price"]));
            m.Close();
        }

        /// <summary>
        /// A purchase into a store adds to that store's stock, not to the main store's.
        /// </summary>
        [Fact]
        public void Purchase_IntoStore()
        {
            AddSupplier("9904", "Sup96");
            AddGoods("99021", 10, 5);
            AddStore("P6", "99021", 1);
            Form m = Open("StockInfo.PurchaseM");
            NoError(Click(m, "btnAdd_Click", s =>
            {
                Choose(s, "cmbInDepot", "P6");
                FillSlip(s, "9904", "99021", "4", "6");
            }));
            Assert.Equal(5m, StoreStock("P6", "99021"));
            Assert.Equal(10m, Stock("99021"));
            Assert.Equal("P6", Scalar("SELECT InDepot FROM TBManifest WHERE SupplierID=9904 ORDER BY ManifestID DESC"));
            m.Close();
        }

        /// <summary>
        /// Returns: a return from the main store takes the amount off the stock, is listed and printed, an edit moves the stock by the difference, and deleting it puts the stock back; more than the stock is refused.
        /// </summary>
        [Fact]
        public void Returns_ReturnPrintDelete()
        {
            AddSupplier("9902", "Sup98");
            AddGoods("98001", 10, 5);
            Exec("DELETE FROM TBManifest WHERE SupplierID=9902");
            Form m = Open("StockInfo.ReturnsM");
            List<string> seen = Click(m, "btnAdd_Click", s => FillSlip(s, "9902", "98001", "11", "5"));
            Assert.Contains(seen, t => t.Contains("退货数量不能大于现库存数量"));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBManifest WHERE SupplierID=9902"));
            seen = Click(m, "btnAdd_Click", s => FillSlip(s, "9902", "98001", "3", "5"));
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("采购退货信息保存成功"));
            Assert.Equal(7m, Stock("98001"));
            string id = Scalar("SELECT ManifestID FROM TBManifest WHERE SupplierID=9902").ToString();
            Assert.StartsWith("TH" + DateTime.Now.ToString("yyyyMMdd"), id);
            Text(m, "txtSupplier", "Sup98");
            NoError(Click(m, "btnQuery_Click"));
            Assert.Equal(new[] { id }, Column(Grid(m, "gvManifest"), "ManifestID"));
            Assert.Equal(15m, Sum(Grid(m, "gvList"), "Price"));
            string printed = Printed(m, "btnPrint_Click");
            Assert.Contains("Returns", printed);
            Assert.Contains(id, printed);
            Assert.Contains("98001", printed);
            NoError(Click(m, "btnEdit_Click", s =>
            {
                Grid(s, "gvGoods1").Rows[0].Cells["Amount"].Value = "2";
                Ui.Click(s, "btnSave_Click");
            }));
            Assert.Equal(8m, Stock("98001"));
            NoError(Click(m, "btnDel_Click", null, DialogResult.Yes));
            Assert.Equal(10m, Stock("98001"));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM TBManifest WHERE ManifestID=@p0", id));
            m.Close();
        }

        /// <summary>
        /// Transfers: goods move from the main store to a store (main stock down, store stock up), the slip is listed, and deleting it moves them back; the same store on both sides and more than the stock are refused.
        /// </summary>
        [Fact]
        public void Allocation_MoveAndDelete()
        {
            AddGoods("96001", 10, 5);
            AddStore("P9", "96001", 1);
            Form m = Open("StockInfo.AllocationM");
            List<string> seen = Click(m, "btnNew_Click", s =>
            {
                Choose(s, "cmbInDepot", "P9");
                AddLine(s, "96001", "11");
                Ui.Click(s, "btnAdd_Click");
                AddLine(s, "96001", "4");
                Ui.Click(s, "btnAdd_Click");
                Choose(s, "cmbInDepot", "00");
                Ui.Click(s, "btnSave_Click");
                Choose(s, "cmbInDepot", "P9");
                AddLine(s, "96001", "4");
                Ui.Click(s, "btnAdd_Click");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("调拨数量不能大于现库存数量"));
            Assert.Contains(seen, t => t.Contains("调出仓库和调入仓库不能为同一个仓库"));
            Assert.Contains(seen, t => t.Contains("商品调拨信息保存成功"));
            Assert.Equal(6m, Stock("96001"));
            Assert.Equal(5m, StoreStock("P9", "96001"));
            string id = Scalar("SELECT ManifestID FROM TBManifestList WHERE MenuID='96001'").ToString();
            Assert.StartsWith("DB", id);
            NoError(Click(m, "btnQuery_Click"));
            PickSlip(m, id);
            Assert.Equal(new[] { "4" }, Column(Grid(m, "gvList"), "Amount").Select(a => Convert.ToDecimal(a).ToString("0")));
            NoError(Click(m, "btnDel_Click", null, DialogResult.Yes));
            Assert.Equal(10m, Stock("96001"));
            Assert.Equal(1m, StoreStock("P9", "96001"));
            Assert.DoesNotContain(id, Column(Grid(m, "gvManifest"), "ManifestID"));
            m.Close();
        }

        /// <summary>
        /// Stock-taking: the counted difference (here a loss of 2, typed with its minus sign) is added to the store's stock, the slip is listed, and deleting it takes the difference back.
        /// </summary>
        [Fact]
        public void Inventory_CountAndDelete()
        {
            AddGoods("96101", 10, 5);
            Exec("UPDATE TBMenuList SET PlaceID='01' WHERE MenuID='96101'");
            Form m = Open("StockInfo.InventoryM");
            List<string> seen = Click(m, "btnNew_Click", s =>
            {
                AddLine(s, "96101", "");
                Control amount = Ui.Get<Control>(s, "txtAmount");
                foreach (char c in "-2")
                {
                    // WM_CHAR, as the keyboard types into the quantity box.
                    Ui.Call(amount, "WndProc", Message.Create(amount.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));
                }
                Ui.Click(s, "btnAdd_Click");
                Ui.Click(s, "btnSave_Click");
            });
            NoError(seen);
            Assert.Contains(seen, t => t.Contains("商品盘点信息保存成功"));
            Assert.Equal(8m, Stock("96101"));
            string id = Scalar("SELECT ManifestID FROM TBManifestList WHERE MenuID='96101'").ToString();
            Assert.StartsWith("PD", id);
            NoError(Click(m, "btnQuery_Click"));
            PickSlip(m, id);
            Assert.Equal(-2m, Sum(Grid(m, "gvList"), "Amount"));
            // A delete that fails at its last step leaves the sheet and the stock as they were.
            Exec("CREATE TRIGGER T927 BEFORE DELETE ON TBManifestList BEGIN SELECT RAISE(ABORT,'T927 refused'); END");
            try
            {
                seen = Click(m, "btnDel_Click", null, DialogResult.Yes);
            }
            finally
            {
                Exec("DROP TRIGGER T927");
            }
            Assert.Contains(seen, t => t.Contains("T927 refused"));
            Assert.Equal(8m, Stock("96101"));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM TBManifest WHERE ManifestID=@p0", id).ToString());
            NoError(Click(m, "btnDel_Click", null, DialogResult.Yes));
            Assert.Equal(10m, Stock("96101"));
            m.Close();
        }

        static void AddClass(int id, string name)
        {
            Exec("DELETE FROM TBMenuClass WHERE ClassID=@p0", id);
            Exec("INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,UseYn) VALUES (@p0,@p1,@p1,0)", id, name);
        }

        /// <summary>
        /// Current stock: the stock of the chosen class is shown for the main store and for a store.
        /// </summary>
        [Fact]
        public void CurrentStock_ByStoreAndClass()
        {
            AddClass(96, "Cls96");
            AddGoods("96201", 10, 5);
            AddGoods("96202", 20, 5);
            Exec("UPDATE TBMenuList SET ClassID=96 WHERE MenuID IN ('96201','96202')");
            AddStore("P8", "96201", 7);
            Form m = Open("StockInfo.CurrentStockM");
            Choose(m, "cmbType", "96");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "96201", "96202" }, Column(Grid(m, "gvGoods"), "MenuID").OrderBy(x => x));
            Assert.Equal(30m, Sum(Grid(m, "gvGoods"), "Stock"));
            Choose(m, "cmbPlace", "P8");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "96201" }, Column(Grid(m, "gvGoods"), "MenuID"));
            Assert.Equal(7m, Sum(Grid(m, "gvGoods"), "Stock"));
            m.Close();
        }

        /// <summary>
        /// Low-stock alarm: only goods at or under their alarm level (and with one set) are shown, in the main store and in a store.
        /// </summary>
        [Fact]
        public void AlarmStock_OnlyLowGoods()
        {
            AddClass(97, "Cls97");
            AddGoods("97201", 3, 5, true, 5);
            AddGoods("97202", 20, 5, true, 5);
            AddGoods("97203", 0, 5, true, 0);
            Exec("UPDATE TBMenuList SET ClassID=97 WHERE MenuID IN ('97201','97202','97203')");
            AddStore("P7", "97202", 2, 4);
            Form m = Open("StockInfo.AlarmStockM");
            Choose(m, "cmbType", "97");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "97201" }, Column(Grid(m, "gvGoods"), "MenuID"));
            Choose(m, "cmbPlace", "P7");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "97202" }, Column(Grid(m, "gvGoods"), "MenuID"));
            m.Close();
        }

        // ---------------------------------------------------------------- TotalCount

        /// <summary>
        /// A settled bill at a counter: total, cash and card paid, settle type (0 normal, 2 free), optional group of tables.
        /// </summary>
        static void AddBill(string inputID, string table, string time, string counter, decimal total, decimal cash, decimal card, int settleType = 0, string group = "")
        {
            Exec("DELETE FROM TBCheckIn WHERE InputID=@p0", inputID);
            Exec("DELETE FROM TBEndConsumList WHERE InputID=@p0", inputID);
            Exec("INSERT INTO TBCheckIn (InputID,TableID,StrTime,EndTime,ConsumPrice,SumShould,ReceivedCash,ReceivedCard,ReceivedTicket,ReceivedIC,ReceivedCredit,CardDisCount,SuiyiDisCount,DJDisCount,SettleType,Invoice,Memos,GroupID,IsSettle,EndCounterID) VALUES (@p0,@p1,@p2,@p2,@p4,@p4,@p5,@p6,0,0,0,0,0,0,@p7,0,'',@p8,1,@p3)", inputID, table, time, counter, total, cash, card, settleType, group);
        }

        static void Hours(Form m, string day)
        {
            Ui.Get<DateTimePicker>(m, "dtDate1").Value = Convert.ToDateTime(day + " 00:00:00");
            Ui.Get<DateTimePicker>(m, "dtDate2").Value = Convert.ToDateTime(day + " 23:00:00");
        }

        /// <summary>
        /// Checkout query: the counter's settled bills of the chosen hours are listed, the selected bill's dishes shown; for a bill of a table group the dishes of all its tables.
        /// </summary>
        [Fact]
        public void QueryCheckOut_CounterBills()
        {
            AddBill("I99101", "T991", "2001-03-01 10:00:00", "01", 150, 150, 0);
            AddBill("I99102", "T992", "2001-03-01 11:00:00", "01", 60, 60, 0, 0, "G991");
            AddBill("I99103", "T993", "2001-03-01 11:00:00", "02", 40, 40, 0, 0, "G991");
            AddBill("I99104", "T994", "2001-03-02 11:00:00", "01", 10, 10, 0);
            AddEndConsum("I99101", "99101", 50, 3, 1, "2001-03-01 10:00:00");
            AddEndConsum("I99102", "99102", 60, 1, 1, "2001-03-01 11:00:00");
            AddEndConsum("I99103", "99103", 20, 2, 1, "2001-03-01 11:00:00");
            Form m = Open("TotalCount.QueryCheckOutM");
            Choose(m, "cmbCount", "01");
            Hours(m, "2001-03-01");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "I99101", "I99102" }, Column(Grid(m, "gvManifest"), "InputID").OrderBy(x => x));
            Assert.Equal(210m, Sum(Grid(m, "gvManifest"), "ConsumPrice"));
            Pick(Grid(m, "gvManifest"), "InputID", "I99101");
            Ui.Call(m, "GetConsumList");
            Assert.Equal(150m, Sum(Grid(m, "gvConsum"), "Price"));
            Pick(Grid(m, "gvManifest"), "InputID", "I99102");
            Ui.Call(m, "GetConsumList");
            Assert.Equal(new[] { "T992", "T993" }, Column(Grid(m, "gvConsum"), "TableID1").OrderBy(x => x));
            Assert.Equal(100m, Sum(Grid(m, "gvConsum"), "Price"));
            m.Close();
        }

        /// <summary>
        /// Cash detail: the counter's bills are listed with what was paid how, and the line under the grid totals them; the money of a free bill counts as free, not as cash.
        /// </summary>
        [Fact]
        public void QueryMoney_CounterTotals()
        {
            AddBill("I99201", "T991", "2001-03-02 10:00:00", "03", 150, 85.8m, 64.2m);
            // The newest bill was free; the newest of the others took no cash.
            AddBill("I99202", "T992", "2001-03-02 14:00:00", "03", 80, 80, 0, 2);
            AddBill("I99203", "T993", "2001-03-02 13:00:00", "03", 20, 0, 20);
            Form m = Open("TotalCount.QueryMoneyM");
            Choose(m, "cmbCount", "03");
            Hours(m, "2001-03-02");
            NoError(Click(m, "btnFind_Click"));
            DataGridView g = Grid(m, "gvManifest");
            Assert.Equal(new[] { "I99201", "I99202", "I99203" }, Column(g, "InputID").OrderBy(x => x));
            Assert.Equal(85.8m, Sum(g, "ReceivedCash"));
            Assert.Equal(80m, Sum(g, "FreeMoney"));
            string[] names = Scalar("SELECT ItemText0 FROM TBComboList WHERE ListName='JZFS'").ToString().Split('|');
            string msg = Ui.Get<Label>(m, "lbMsg").Text;
            Assert.Contains(names[0] + "：250.0", msg);
            Assert.Contains(names[1] + "：85.8", msg);
            // ReceivedCard is the member card, as the grid's header says.
            Assert.Contains("会员卡：84.2", msg);
            Assert.Contains(names[7] + "：80.0", msg);
            // Up to 13:00, the free bill is left out.
            Ui.Get<DateTimePicker>(m, "dtDate2").Value = Convert.ToDateTime("2001-03-02 13:00:00");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "I99201", "I99203" }, Column(g, "InputID").OrderBy(x => x));
            Assert.Equal(85.8m, Sum(g, "ReceivedCash"));
            m.Close();
        }

        /// <summary>
        /// Consumption detail: the dishes sold in the chosen hours, a subtotal after each dish and a total at the end; the gift choice shows gifts only.
        /// </summary>
        [Fact]
        public void QueryConsum_SubtotalsAndTotal()
        {
            AddGoods("99301", 0, 1);
            AddGoods("99302", 0, 1);
            Exec("DELETE FROM TBEndConsumList WHERE InputID IN ('I99301','I99302')");
            AddEndConsum("I99301", "99301", 10, 2, 1, "2001-03-03 10:00:00");
            AddEndConsum("I99302", "99301", 10, 1, 1, "2001-03-03 11:00:00");
            AddEndConsum("I99302", "99302", 5, 4, 1, "2001-03-03 11:00:00");
            Exec("UPDATE TBEndConsumList SET BuyFlag=3 WHERE InputID='I99302' AND MenuID='99302'");
            Form m = Open("TotalCount.QueryConsumM");
            Hours(m, "2001-03-03");
            NoError(Click(m, "btnFind_Click"));
            DataGridView g = Grid(m, "gvList");
            Assert.Equal(new[] { "G99301", "G99301", "小计：", "G99302", "小计：", "合计：" }, Column(g, "GoodsName"));
            Assert.Equal(new[] { "30", "20", "50" }, Enumerable.Range(0, g.Rows.Count).Where(i => Column(g, "GoodsName")[i].EndsWith("：")).Select(i => Convert.ToDecimal(Column(g, "Amount")[i]).ToString("0")).ToArray());
            Assert.Equal(7m, Convert.ToDecimal(Column(g, "Counts").Last()));
            Ui.Get<ComboBox>(m, "cmbType").SelectedIndex = 2;
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "G99302", "小计：", "合计：" }, Column(Grid(m, "gvList"), "GoodsName"));
            // 退单 lists a returned line's refund record (BuyFlag 2, counted -1).
            AddEndConsum("I99302", "99301", 10, 1, -1, "2001-03-03 11:00:00");
            Exec("UPDATE TBEndConsumList SET BuyFlag=2 WHERE InputID='I99302' AND CountFlag=-1");
            Ui.Get<ComboBox>(m, "cmbType").SelectedIndex = 3;
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "G99301", "小计：", "合计：" }, Column(Grid(m, "gvList"), "GoodsName"));
            m.Close();
        }

        /// <summary>
        /// Waiter bonus: the bonuses of the bills sold in the chosen hours, a subtotal per waiter and a total; choosing a waiter shows only theirs.
        /// </summary>
        [Fact]
        public void QueryWaiter_BonusPerWaiter()
        {
            Exec("DELETE FROM TBUserInfo WHERE UserID IN ('0991','0992')");
            Exec("INSERT INTO TBUserInfo (UserID,UserName0,UserName1,PassWord,PlaceID,UseYN,BusinessRange) VALUES ('0991','W1','W1','',  '01',0,0),('0992','W2','W2','','01',0,0)");
            Exec("DELETE FROM TBWaiterBonus WHERE InputID IN ('I99401','I99402')");
            Exec("DELETE FROM TBEndConsumList WHERE InputID IN ('I99401','I99402')");
            AddEndConsum("I99401", "99401", 10, 1, 1, "2001-03-04 10:00:00");
            AddEndConsum("I99402", "99401", 10, 1, 1, "2001-03-04 12:00:00");
            Exec("INSERT INTO TBWaiterBonus (UserID,InputID,Service) VALUES ('0991','I99401',5),('0991','I99402',3),('0992','I99402',4)");
            Form m = Open("TotalCount.QueryWaiterM");
            Hours(m, "2001-03-04");
            NoError(Click(m, "btnFind_Click"));
            DataGridView g = Grid(m, "gvList");
            Assert.Equal(new[] { "W1", "W1", "小计：", "W2", "小计：", "合计：" }, Column(g, "WaiterName"));
            Assert.Equal(new[] { "5", "3", "8", "4", "4", "12" }, Column(g, "Service").Select(v => Convert.ToDecimal(v).ToString("0")).ToArray());
            Choose(m, "cmbType", "0992");
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "W2", "小计：", "合计：" }, Column(Grid(m, "gvList"), "WaiterName"));
            m.Close();
        }

        /// <summary>
        /// Dish sales: per class and dish the amount sold in the chosen hours, a subtotal per class and a total; the class and settle-type choices narrow it.
        /// </summary>
        [Fact]
        public void CountConsum_SalesPerClass()
        {
            AddClass(98, "Cls98");
            AddClass(99, "Cls99");
            Exec("UPDATE TBMenuClass SET Flag=1 WHERE ClassID IN (98,99)");
            Exec("DELETE FROM TBEndConsumList WHERE InputID IN ('I99501','I99502')");
            AddEndConsum("I99501", "99501", 10, 2, 1, "2001-03-05 10:00:00");
            AddEndConsum("I99501", "99502", 4, 5, 1, "2001-03-05 10:00:00");
            AddEndConsum("I99502", "99501", 10, 1, 1, "2001-03-05 12:00:00");
            Exec("UPDATE TBEndConsumList SET ClassID=98, SettleType=0 WHERE InputID IN ('I99501','I99502') AND MenuID='99501'");
            Exec("UPDATE TBEndConsumList SET ClassID=99, SettleType=0 WHERE MenuID='99502' AND InputID='I99501'");
            Exec("UPDATE TBEndConsumList SET SettleType=2 WHERE InputID='I99502'");
            Form m = Open("TotalCount.CountConsumM");
            Hours(m, "2001-03-05");
            NoError(Click(m, "btnFind_Click"));
            DataGridView g = Grid(m, "gvList");
            Assert.Equal(new[] { "Cls98", "小计：", "Cls99", "小计：", "合计：" }, Column(g, "ClassName"));
            Assert.Equal(new[] { "3", "3", "5", "5", "8" }, Column(g, "Nums").Select(v => Convert.ToDecimal(v).ToString("0")).ToArray());
            Assert.Equal(50m, Convert.ToDecimal(Column(g, "Amount").Last()));
            Choose(m, "cmbClass", "98");
            Ui.Get<ComboBox>(m, "cmbType").SelectedIndex = 2;
            NoError(Click(m, "btnFind_Click"));
            Assert.Equal(new[] { "1", "1", "1" }, Column(Grid(m, "gvList"), "Nums").Select(v => Convert.ToDecimal(v).ToString("0")).ToArray());
            m.Close();
        }
    }
}
