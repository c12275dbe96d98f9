/*
 * Transfers stored-value balance from one member, fixed when the form is built, to another
 * member's card. Loading looks up the sender's name and card and keeps saving disabled until the
 * sender's password is checked, either by the verify button or Enter in the password box; a match
 * shows the balance and enables save. Saving validates the target card and amount, then, inside
 * one SqlHelper transaction, writes a flag "6" TBCardBusiness row and lowers the sender's Amount,
 * then writes a flag "7" row and raises the receiver's Amount. After a commit the form is reset,
 * so the next transfer needs a new password check.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.Menbers
{
    /// <summary>
    /// 会员转账管理
    /// </summary>
    public partial class ChangeMoneyS : BaseForm
    {
        /// <summary>
        /// Scratch SQL text shared by every method; each step overwrites it before use, so it holds
        /// nothing between calls.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Sender's member ID, given to the constructor; every sender query and UPDATE filters on
        /// it, with single quotes doubled before it is concatenated.
        /// </summary>
        private string menberID_ = "";

        public ChangeMoneyS(string menberID)
        {
            // Builds the controls first, so they already exist when GetLanguage is handed the
            // form.
            InitializeComponent();

            //当前系统语言
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }

            menberID_ = menberID;
        }

        /// <summary>
        /// 页面加载时使用的方法
        /// </summary>
        private void ChangeMoneyS_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs inside try so a failed lookup on load only shows an error box and leaves
                // the form open.
                CreateControls();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void CreateControls()
        {
            // Save remains disabled until a password check succeeds; reset by every call,
            // including the one after a successful transfer.
            this.btnSave.Enabled = false;

            // The name column is picked by language flag and aliased back to MenberName; for flag
            // "1" the query reads MenberName1.
            sql = "SELECT MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,CardID FROM TBMenberInfo WHERE MenberID='" + menberID_.Replace("'", "''") + "'";
            DataTable dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
            // When the member ID has no row, the display fields keep whatever they held, and save
            // stays disabled, so no transfer can start.
            if (dtMaster.Rows.Count == 0)
            {
            }
            else
            {
                txtMenberID.Text = menberID_;
                txtName.Text = dtMaster.Rows[0]["MenberName"].ToString();
                txtCardID.Text = dtMaster.Rows[0]["CardID"].ToString();
                txtPassWord.Text = "";
                txtInCardID.Text = "";
                // The amount box starts at "0", so saving without typing an amount fails the
                // greater-than-zero check rather than the empty check.
                txtInAmount.Text = "0";
                txtAmount.Text = "";

                //光标定位
                txtPassWord.Select();
            }
        }

        /// <summary>
        /// 验证转出会员卡密码
        /// </summary>
        private void btnPassWord_Click(object sender, EventArgs e)
        {
            try
            {
                // Password is matched in SQL together with the member ID; a row comes back only
                // when both fit, and its Amount is the balance the transfer is checked against.
                sql = "SELECT Amount FROM TBMenberInfo WHERE MenberID='" + menberID_.Replace("'", "''") + "' AND PassWord='" + txtPassWord.Text.Replace("'", "''") + "'";
                DataTable dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtMaster.Rows.Count == 0)
                {
                    // On a wrong password the method returns before save is enabled.
                    ShowMessge(11, "转出会员卡密码不正确！");
                    txtAmount.Focus();
                    return;
                }

                this.btnSave.Enabled = true;
                // The balance shown here is the upper limit SaveInfo uses when it checks the
                // amount entered.
                txtAmount.Text = dtMaster.Rows[0]["Amount"].ToString();

                //光标定位
                txtInCardID.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveInfo()
        {
            string orderID = "";

            try
            {
                // Sender and receiver are compared as trimmed card numbers; equal cards stop the
                // transfer before any database access.
                if (txtCardID.Text.Trim() == txtInCardID.Text.Trim())
                {
                    ShowMessge(35, "同一个会员卡不能进行转帐！");
                    txtInCardID.Focus();
                    return;
                }

                //商店代码
                sql = "SELECT ShopID,ShopName FROM TBSystemConfig";
                DataTable dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // Shop ID and name come from the first config row; the ID prefixes every order ID
                // built below, and a missing row throws into the catch.
                string shopID = dtMaster.Rows[0]["ShopID"].ToString();
                string shopName = dtMaster.Rows[0]["ShopName"].ToString();

                if (txtInCardID.Text.Trim() == "")
                {
                    ShowMessge(36, "请输入转入会员卡号！");
                    txtInCardID.Focus();
                    return;
                }

                //转入会员卡确认
                sql = "SELECT Amount,MenberID FROM TBMenberInfo WHERE CardID='" + txtInCardID.Text.Trim().Replace("'", "''") + "'" +
                    " AND MenberTypeID IN (SELECT MenberTypeID FROM TBMenberType WHERE IsDeposit='1')";
                // The target card must belong to a member type with IsDeposit='1'; any other card
                // yields no row and is rejected.
                dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtMaster.Rows.Count == 0)
                {
                    ShowMessge(37, "转入会员卡号不正确，只有存储卡才能进行转账！");
                    txtInCardID.Focus();
                    return;
                }
                // The receiver's member ID goes into both order-ID lookups and the receiver's
                // UPDATE, and is recorded as the counterpart on the sender's row.
                string menberIDMobile = dtMaster.Rows[0]["MenberID"].ToString();
                decimal detAmount = Convert.ToDecimal(dtMaster.Rows[0]["Amount"].ToString());

                //转入金额
                if (txtInAmount.Text.Trim() == "")
                {
                    ShowMessge(30, "请输入转入金额！");
                    txtInAmount.Focus();
                    return;
                }

                // Typed amount must be above zero; e.g. 0 or -5 is refused.
                if (Convert.ToDecimal(txtInAmount.Text) <= 0)
                {
                    ShowMessge(31, "转入金额不能小于零！");
                    txtInAmount.Focus();
                    return;
                }

                // Compared with the balance shown at password time, e.g. a balance of 500 allows
                // up to 500.
                if (Convert.ToDecimal(txtInAmount.Text) > Convert.ToDecimal(txtAmount.Text))
                {
                    ShowMessge(33, "转入金额不能大于转出会员卡余额！");
                    txtInAmount.Focus();
                    return;
                }

                //转出会员卡 (转出与转入在同一事务中)
                SqlHelper.BeginTransaction();
                // The next order ID is the member's highest one this month for this shop: with a
                // three-character shop ID, SQLite's 1-based SUBSTR takes characters 1–3 as the
                // shop and 4–9 as yyyyMM.
                sql = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness" +
                    " WHERE MenberID='" + menberID_.Replace("'", "''") + "' AND SUBSTR(OrderID,1,3)='" + shopID.Replace("'", "''") + "'" +
                    " AND SUBSTR(OrderID,4,6)='" + System.DateTime.Now.ToString("yyyyMM") + "'";
                orderID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                if (orderID.Trim() == "")
                {
                    // Empty result means no order for this member, shop and month yet, so
                    // numbering starts at 0001.
                    orderID = shopID + System.DateTime.Now.ToString("yyyyMM") + "0001";
                }
                else
                {
                    // Substring(9) is the sequence after shop and month; e.g. a maximum ending
                    // "0041" gives 41 + 1 = 42, formatted "0042".
                    orderID = shopID + System.DateTime.Now.ToString("yyyyMM") +
                        Convert.ToInt32(Convert.ToInt32(orderID.Substring(9)) + 1).ToString("0000");
                }

                // All 25 values are positional and must match the column list of the INSERT below;
                // prams[17] is reused afterwards for the UPDATE.
                SQLiteParameter[] prams = new SQLiteParameter[25];
                prams[0] = new SQLiteParameter("@MenberID", txtMenberID.Text);
                prams[1] = new SQLiteParameter("@OrderID", orderID);
                prams[2] = new SQLiteParameter("@CardID", txtCardID.Text);
                prams[3] = new SQLiteParameter("@ShopName", shopName);
                prams[4] = new SQLiteParameter("@Flag", "6");
                prams[5] = new SQLiteParameter("@AmountInOut", "0");
                prams[6] = new SQLiteParameter("@AmountService", "0");
                prams[7] = new SQLiteParameter("@InputID", ""); ;
                prams[8] = new SQLiteParameter("@AmountConsum", "0");
                prams[9] = new SQLiteParameter("@AmountMoney", "0");
                prams[10] = new SQLiteParameter("@AmountPoint", "0");
                prams[11] = new SQLiteParameter("@GoodsID", "");
                prams[12] = new SQLiteParameter("@GoodsNum", "0");
                prams[13] = new SQLiteParameter("@MinusPoint", "0");
                // On the sender's row the Mobile columns name the receiving member and card;
                // AmountMobile is the transfer amount.
                prams[14] = new SQLiteParameter("@MenberIDMobile", menberIDMobile);
                prams[15] = new SQLiteParameter("@CardIDMobile", txtInCardID.Text);
                prams[16] = new SQLiteParameter("@AmountMobile", txtInAmount.Text);

                sql = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + menberID_.Replace("'", "''") + "'";
                dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtMaster.Rows.Count == 0)
                {
                    prams[17] = new SQLiteParameter("@AmountBalance", "0");
                    prams[18] = new SQLiteParameter("@PointBalance", "0");
                }
                else
                {
                    // New sender balance is re-read from the database, not the displayed one: e.g.
                    // 500 − 120 = 380. Points are copied unchanged.
                    prams[17] = new SQLiteParameter("@AmountBalance",
                        Convert.ToDecimal(Convert.ToDecimal(dtMaster.Rows[0]["Amount"].ToString()) - Convert.ToDecimal(txtInAmount.Text)));
                    prams[18] = new SQLiteParameter("@PointBalance", dtMaster.Rows[0]["Point"].ToString());
                }

                prams[19] = new SQLiteParameter("@NewCardID", "");
                prams[20] = new SQLiteParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                prams[21] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                sql = "SELECT UserName0,UserName1 FROM TBUserInfo WHERE UserID='" + ParamInfo.USER_ID.Replace("'", "''") + "'";
                dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtMaster.Rows.Count == 0)
                {
                    // With no TBUserInfo row for the current user, both name columns fall back to
                    // the user ID.
                    prams[22] = new SQLiteParameter("@UserName0", ParamInfo.USER_ID);
                    prams[23] = new SQLiteParameter("@UserName1", ParamInfo.USER_ID);
                }
                else
                {
                    prams[22] = new SQLiteParameter("@UserName0", dtMaster.Rows[0]["UserName0"].ToString());
                    prams[23] = new SQLiteParameter("@UserName1", dtMaster.Rows[0]["UserName1"].ToString());
                }

                prams[24] = new SQLiteParameter("@DownDate", System.DateTime.Now.ToString("yyyyMMddHHmmss"));

                sql = "INSERT INTO TBCardBusiness ";
                sql += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                sql += "VALUES";
                sql += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, prams);

                //修改会员信息
                sql = "UPDATE TBMenberInfo SET Amount=" + prams[17].Value.ToString() + ",States='U' WHERE MenberID='" + menberID_.Replace("'", "''") + "'";
                // Sender's Amount is set from prams[17], so the stored balance equals the balance
                // logged in the flag "6" row.
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql);

                //转入会员卡
                sql = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness" +
                    " WHERE MenberID='" + menberIDMobile.Replace("'", "''") + "' AND SUBSTR(OrderID,1,3)='" + shopID.Replace("'", "''") + "'" +
                    " AND SUBSTR(OrderID,4,6)='" + System.DateTime.Now.ToString("yyyyMM") + "'";
                // Same numbering as the sender's, but counted over the receiver's own orders, so
                // the two rows' sequences are independent.
                orderID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                if (orderID.Trim() == "")
                {
                    orderID = shopID + System.DateTime.Now.ToString("yyyyMM") + "0001";
                }
                else
                {
                    orderID = shopID + System.DateTime.Now.ToString("yyyyMM") +
                        Convert.ToInt32(Convert.ToInt32(orderID.Substring(9)) + 1).ToString("0000");
                }

                prams = new SQLiteParameter[25];
                prams[0] = new SQLiteParameter("@MenberID", menberIDMobile);
                prams[1] = new SQLiteParameter("@OrderID", orderID);
                prams[2] = new SQLiteParameter("@CardID", txtInCardID.Text);
                prams[3] = new SQLiteParameter("@ShopName", shopName);
                // Flag "7" marks the receiving side; its Mobile columns point back to the sender's
                // member and card.
                prams[4] = new SQLiteParameter("@Flag", "7");
                prams[5] = new SQLiteParameter("@AmountInOut", "0");
                prams[6] = new SQLiteParameter("@AmountService", "0");
                prams[7] = new SQLiteParameter("@InputID", ""); ;
                prams[8] = new SQLiteParameter("@AmountConsum", "0");
                prams[9] = new SQLiteParameter("@AmountMoney", "0");
                prams[10] = new SQLiteParameter("@AmountPoint", "0");
                prams[11] = new SQLiteParameter("@GoodsID", "");
                prams[12] = new SQLiteParameter("@GoodsNum", "0");
                prams[13] = new SQLiteParameter("@MinusPoint", "0");
                prams[14] = new SQLiteParameter("@MenberIDMobile", txtMenberID.Text);
                prams[15] = new SQLiteParameter("@CardIDMobile", txtCardID.Text);
                prams[16] = new SQLiteParameter("@AmountMobile", txtInAmount.Text);

                sql = "SELECT Point,Amount FROM TBMenberInfo WHERE CardID='" + txtInCardID.Text.Trim().Replace("'", "''") + "'";
                dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtMaster.Rows.Count == 0)
                {
                    // If the card lookup finds no row, the logged balance is just the transfer
                    // amount.
                    prams[17] = new SQLiteParameter("@AmountBalance", txtInAmount.Text);
                    prams[18] = new SQLiteParameter("@PointBalance", "0");
                }
                else
                {
                    // Otherwise the receiver's balance grows by the amount, e.g. 80 + 120 = 200;
                    // points are copied unchanged.
                    prams[17] = new SQLiteParameter("@AmountBalance",
                        Convert.ToDecimal(Convert.ToDecimal(dtMaster.Rows[0]["Amount"].ToString()) + Convert.ToDecimal(txtInAmount.Text)));
                    prams[18] = new SQLiteParameter("@PointBalance", dtMaster.Rows[0]["Point"].ToString());
                }

                prams[19] = new SQLiteParameter("@NewCardID", "");
                prams[20] = new SQLiteParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                prams[21] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                sql = "SELECT UserName0,UserName1 FROM TBUserInfo WHERE UserID='" + ParamInfo.USER_ID.Replace("'", "''") + "'";
                dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtMaster.Rows.Count == 0)
                {
                    prams[22] = new SQLiteParameter("@UserName0", ParamInfo.USER_ID);
                    prams[23] = new SQLiteParameter("@UserName1", ParamInfo.USER_ID);
                }
                else
                {
                    prams[22] = new SQLiteParameter("@UserName0", dtMaster.Rows[0]["UserName0"].ToString());
                    prams[23] = new SQLiteParameter("@UserName1", dtMaster.Rows[0]["UserName1"].ToString());
                }

                prams[24] = new SQLiteParameter("@DownDate", System.DateTime.Now.ToString("yyyyMMddHHmmss"));

                sql = "INSERT INTO TBCardBusiness ";
                sql += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                sql += "VALUES";
                sql += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, prams);

                //修改会员信息
                sql = "UPDATE TBMenberInfo SET Amount=" + prams[17].Value.ToString() + ",States='U' WHERE MenberID='" + menberIDMobile.Replace("'", "''") + "'";
                // The receiver's Amount is set from the same prams[17] value logged in the flag
                // "7" row.
                SqlHelper.ExecuteNonQuery(CommandType.Text, sql);
                // Commit comes only after both rows and both balance updates, so either all four
                // changes are kept or the catch rolls them back.
                SqlHelper.CommitTransaction();

                // After success CreateControls runs again, clearing the inputs and disabling save.
                ShowMessge(38, "会员卡金额转帐成功！");

                //清空当前会员的信息
                CreateControls();
            }
            catch (Exception ex)
            {
                // Any exception after the validations, including a failed decimal conversion,
                // rolls back and is shown as a system error.
                SqlHelper.RollbackTransaction();
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtInCardID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) in the target card box moves focus to the amount box.
            if (e.KeyChar == 13)
            {
                //光标定位
                txtInAmount.Select();
            }
        }

        private void txtPassWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the password box runs the same check as the verify button: a match
                // enables save, shows the balance and moves to the target card.
                if (e.KeyChar == 13)
                {

                    sql = "SELECT Amount FROM TBMenberInfo WHERE MenberID='" + menberID_.Replace("'", "''") + "' AND PassWord='" + txtPassWord.Text.Replace("'", "''") + "'";
                    DataTable dtMaster = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dtMaster.Rows.Count == 0)
                    {
                        ShowMessge(11, "转出会员卡密码不正确！");
                        txtAmount.Focus();
                        return;
                    }

                    this.btnSave.Enabled = true;
                    txtAmount.Text = dtMaster.Rows[0]["Amount"].ToString();

                    //光标定位
                    txtInCardID.Select();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtInAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the amount box moves focus to the save button without saving.
            if (e.KeyChar == 13)
            {
                btnSave.Select();
            }
        }
    }
}
