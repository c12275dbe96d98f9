/*
 * Settles a dining bill at checkout. It first checks the entered payment figures. Then, inside one
 * database transaction, it writes member point awards, the stored-value card deduction and its
 * ledger row, charge-to-company entries, each item's settled price, the bill master row and the
 * table's running totals. After the commit it builds receipt text and an item table and prints
 * them, sends the kitchen tag, and closes the form with OK. All amounts are read as text from the
 * form's boxes and control Tags and parsed with Convert.ToDecimal, so non-numeric text raises an
 * exception, and any exception rolls back and is rethrown.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SQLite;

using Microsoft.Reporting.WinForms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;


namespace TortaVo.FrontDesk
{
    public partial class CheckOutA : BaseForm
    {
        /// <summary>
        /// Holds the SQL text for the table-total update near the end of the settlement; it is a
        /// field rather than a local, so it stays on the form after the call.
        /// </summary>
        private string strSql = "";
        #region 结帐付款
        /// <summary>
        /// A type of "0" is a normal settlement: cash is worked out from the deposit and paid
        /// fields. Any other type is stored as the settle type, moneyDJ is recorded as the cash
        /// taken, and the gap between computed cash and moneyDJ is recorded as the round-off or
        /// refund amount.
        /// </summary>
        private void GetCheckOut(string type, decimal moneyDJ)
        {
            #region 结帐付款
            string sql = "";
            SQLiteParameter[] parm=null;
            DataTable dt;
            string NewCardID = "";
            try
            {

                // One server time read is shared by every timestamp, order ID, business day and
                // shift choice below, so all rows of one settlement agree.
                DateTime dtime = gf.GetServerTime();

                //宾客支付金额不足，不能结账
                if (Convert.ToDecimal(this.txtPriceL.Text) < 0 && type=="0")
                {
                    // A negative txtPriceL means the guest has not paid enough. Only type "0" is
                    // blocked, because the other types take their cash figure from moneyDJ
                    // instead.
                    ShowMessge(1, "付款金额不足，不能结帐！");
                    // Focusing the paid box and selecting its whole text lets the cashier retype
                    // the amount at once.
                    this.txtPriceF.Focus();
                    this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
                    // Returns before the transaction is opened, so nothing has been written yet.
                    return;
                }

                //输入了打折率，必须填写备注信息
                if (this.txtSy.Text.Trim() != "")
                {
                    // Any positive free discount in txtSy needs a memo, so that the reason is
                    // saved with the bill in @Memos.
                    if (Convert.ToDecimal(this.txtSy.Text) > 0)
                    {
                        if (this.txtMemo.Text.Trim() == "")
                        {
                            ShowMessge(1, "请输入进行任意打折的备注信息！");
                            return;
                        }
                    }
                }


                //结账的各步在同一事务中
                SqlHelper.BeginTransaction();
                #region 更新消费账单主档（开单）
                // The master-update parameters are filled out of order and partly by branches.
                // Each index must line up with a placeholder in GetUpdateTBCheckInQuery. On every
                // path the code below sets all 33 slots, which matters because an unset slot would
                // stay null.
                SQLiteParameter[] parmM = new SQLiteParameter[33];
                parmM[0] = new SQLiteParameter("InputID",this.txtInputID.Text);
                parmM[1] = new SQLiteParameter("@ConsumPrice",this.txtPrice.Text);//消费总金额
                parmM[2] = new SQLiteParameter("@BaseConsume",this.txtMin.Text);//最低消费
                parmM[3] = new SQLiteParameter("@Service","0");//服务费         
                // Amount due is deposit plus executed price plus card discount. For example 100 +
                // 250 + 30 gives 380. This same value is reused as the consumed amount in the card
                // ledger and in the credit entries.
                parmM[4] = new SQLiteParameter("@SumShould",Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text));//订金+执行价+会员卡折扣                
                parmM[5] = new SQLiteParameter("@CardDisCount",this.txtSale.Text);//会员卡打折
                // These defaults mean no member and no points. The member code may be overwritten
                // at 95 or 105 and again at 151. Because the stored-value card is handled last,
                // its owner wins when both apply.
                parmM[13] = new SQLiteParameter("@MenberID", "");//会员代码
                parmM[8] = new SQLiteParameter("@PointCard", "");//消费送分卡号
                parmM[9] = new SQLiteParameter("@PointNum", "0");//送分数量
                // Discount type, discount card and point awards are recorded only when a discount
                // amount above zero exists. With no discount, points stay at the defaults even if
                // a point rate is set.
                if (Convert.ToDecimal(this.txtSale.Text) > 0)
                {
                    #region 打折
                    // A combo value of "0" means no discount scheme, and it is stored as an empty
                    // type.
                    if (this.cmbDisCount.SelectedValue.ToString().Trim() == "0")
                    {
                        parmM[6] = new SQLiteParameter("@DisCountType", "");//方案打折
                    }
                    else
                    {
                        parmM[6] = new SQLiteParameter("@DisCountType", cmbDisCount.SelectedValue.ToString());//方案打折
                    }

                    // btnFind.Tag carries the discount card number. When it is empty, no card is
                    // recorded and no points are awarded.
                    if (this.btnFind.Tag.ToString().Trim() == "")
                    {
                        parmM[7] = new SQLiteParameter("@DisCountCard", "");//打折卡号
                    }
                    else
                    {
                        // When txtDisCount.Tag is empty or "0", the card number is not stored and
                        // the member code is left unchanged.
                        if (this.txtDisCount.Tag.ToString().Trim() == "" || this.txtDisCount.Tag.ToString().Trim() == "0")
                        {
                            parmM[7] = new SQLiteParameter("@DisCountCard", "");//打折卡号
                        }
                        else
                        {
                            parmM[7] = new SQLiteParameter("@DisCountCard", this.btnFind.Tag.ToString().Trim());//打折卡号
                            parmM[13] = new SQLiteParameter("@MenberID", this.txtName.Tag);//会员代码
                        }

                        // txtPoint.Tag is the point rate. An empty or "0" rate keeps the no-points
                        // defaults.
                        if (this.txtPoint.Tag.ToString().Trim() == "" || this.txtPoint.Tag.ToString().Trim() == "0")
                        {
                            parmM[8] = new SQLiteParameter("@PointCard", "");//消费送分卡号
                            parmM[9] = new SQLiteParameter("@PointNum", "0");//送分数量
                        }
                        else
                        {
                            parmM[13] = new SQLiteParameter("@MenberID", this.txtName.Tag);//会员代码

                            #region 存储消费送分卡送分
                            // The points base is executed price minus coupon minus free discount,
                            // and the SQL multiplies it by the rate. For example (250 − 20 − 10) ×
                            // 0.5 adds 110 points to the member.
                            parm = new SQLiteParameter[3]
                                    {
                                        new SQLiteParameter("@PointAdd", Convert.ToDecimal(Convert.ToDecimal(this.txtPriceY.Text) - Convert.ToDecimal(this.txtCoupon.Text) - Convert.ToDecimal(this.txtSy.Text)).ToString()),
                                        new SQLiteParameter("@PointRate", this.txtPoint.Tag.ToString().Trim()),
                                        new SQLiteParameter("@MenberID", this.txtName.Tag.ToString().Trim())
                                    };
                            sql = "UPDATE TBMenberInfo SET Point=Point+@PointAdd * @PointRate,States='U' WHERE MenberID=@MenberID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);
                            #endregion

                            parmM[8] = new SQLiteParameter("@PointCard", this.txtName.Tag.ToString().Trim());//消费送分卡号
                            // Computes the same base × rate in C#, so the bill stores the number
                            // of points that was just added to the member row.
                            parmM[9] = new SQLiteParameter("@PointNum", (Convert.ToDecimal(this.txtPriceY.Text) - Convert.ToDecimal(this.txtCoupon.Text) - Convert.ToDecimal(this.txtSy.Text)) * Convert.ToDecimal(this.txtPoint.Tag.ToString()));//送分数量
                        }
                    }
                }
                else
                {
                    // Without a discount, type and card are stored empty, and the member and point
                    // defaults set above stay.
                    parmM[6] = new SQLiteParameter("@DisCountType", "");//方案打折
                    parmM[7] = new SQLiteParameter("@DisCountCard", "");//打折卡号
                } 
                #endregion

                #region 平抹单，多退
                parmM[10] = new SQLiteParameter("@SuiyiDisCount", this.txtSy.Text);//随意打折

                // For type "0" no round-off is recorded. For other types it is deposit plus (paid
                // − remainder) minus moneyDJ. For example, with deposit 0, paid 400 and remainder
                // 20 the computed cash is 380, and a moneyDJ of 370 records 10.
                if (type == "0")
                {
                    parmM[11] = new SQLiteParameter("@DJDisCount", "0");
                }
                else
                {
                    parmM[11] = new SQLiteParameter("@DJDisCount", Convert.ToDecimal(this.txtDeposit.Text) + (Convert.ToDecimal(this.txtPriceF.Text) - Convert.ToDecimal(this.txtPriceL.Text)) - moneyDJ);//抹零、多退的金额
                }
                #endregion

                #region 存储卡消费
                parmM[12] = new SQLiteParameter("@ReceivedCard", this.txtCard.Text);//存储卡消费金额
                // A zero card payment stores no card ID and skips the deduction and the ledger
                // row. Any non-zero amount, negative included, goes through them.
                if (Convert.ToDecimal(this.txtCard.Text) == 0)
                {
                    parmM[14] = new SQLiteParameter("@CardID", "");//储值卡卡号
                }
                else
                {
                    // The stored-value card's owner replaces any member code set by the discount
                    // branch.
                    parmM[13] = new SQLiteParameter("@MenberID", this.txtCard.Tag);//会员代码
                    parmM[14] = new SQLiteParameter("@CardID", this.chkCard.Tag);//储值卡卡号

                    #region 储值卡扣费
                    parm= new SQLiteParameter[2]
                                    {
                                        new SQLiteParameter("@MenberID",this.txtCard.Tag.ToString()),
                                        new SQLiteParameter("@Amount",this.txtCard.Text)
                                    };
                    // Subtracts the card payment from the member's Amount inside the open
                    // transaction, so a later failure undoes it.
                    sql = "UPDATE TBMenberInfo SET Amount=Amount-@Amount,States='U' WHERE MenberID=@MenberID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);
                    #endregion

                    #region 储值卡资金消费记录
                    parm = new SQLiteParameter[25];
                    // Ledger order IDs are a three-character shop ID, then yyyyMM, then a
                    // four-digit sequence, and they are numbered per member within the month.
                    // SUBSTR positions 1–3 and 4–9 pick out the shop and month parts for the MAX
                    // lookup.
                    sql = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID=" + ToSqlText(this.txtCard.Tag.ToString()) + " AND SUBSTR(OrderID,1,3)='" + ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID,4,6)='" + dtime.ToString("yyyyMM") + "'";
                    NewCardID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    // An empty MAX result, meaning no entry yet this month, starts the sequence at
                    // 0001.
                    if (NewCardID.Trim() == "")
                    {
                        NewCardID = ParamInfo.SHOP_ID + dtime.ToString("yyyyMM") + "0001";
                    }
                    else
                    {
                        // Substring(9) takes the sequence after the nine prefix characters and
                        // adds one, so …0007 becomes …0008. Past 9999 the "0000" format yields
                        // five digits.
                        NewCardID = ParamInfo.SHOP_ID + dtime.ToString("yyyyMM") + Convert.ToInt32(Convert.ToInt32(NewCardID.Substring(9)) + 1).ToString("0000");
                    }
                    parm[0] = new SQLiteParameter("@MenberID", this.txtCard.Tag.ToString());
                    parm[1] = new SQLiteParameter("@OrderID", NewCardID);
                    parm[2] = new SQLiteParameter("@CardID", this.chkCard.Tag);
                    parm[3] = new SQLiteParameter("@ShopName", ParamInfo.SHOP_NM);
                    parm[4] = new SQLiteParameter("@Flag", "3");
                    parm[5] = new SQLiteParameter("@AmountInOut", "0");
                    parm[6] = new SQLiteParameter("@AmountService", "0");
                    parm[7] = new SQLiteParameter("@InputID", this.txtInputID.Text.Trim());
                    // Records the amount due computed at 65 as the amount consumed, not just the
                    // card payment.
                    parm[8] = new SQLiteParameter("@AmountConsum", parmM[4].Value);
                    parm[9] = new SQLiteParameter("@AmountMoney", this.txtCard.Text);
                    parm[10] = new SQLiteParameter("@AmountPoint", "0");
                    parm[11] = new SQLiteParameter("@GoodsID", "");
                    parm[12] = new SQLiteParameter("@GoodsNum", "0");
                    parm[13] = new SQLiteParameter("@MinusPoint", "0");
                    parm[14] = new SQLiteParameter("@MenberIDMobile", "");
                    parm[15] = new SQLiteParameter("@CardIDMobile", "");
                    parm[16] = new SQLiteParameter("@AmountMobile", "0");
                    // This read runs after the deduction at 161 in the same transaction, so the
                    // balances written to the ledger are the post-payment values. A missing member
                    // records zeros.
                    sql = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID=" + ToSqlText(this.txtCard.Tag.ToString());
                    dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dt.Rows.Count == 0)
                    {
                        parm[17] = new SQLiteParameter("@AmountBalance", "0");
                        parm[18] = new SQLiteParameter("@PointBalance", "0");
                    }
                    else
                    {
                        parm[17] = new SQLiteParameter("@AmountBalance", dt.Rows[0]["Amount"].ToString());
                        parm[18] = new SQLiteParameter("@PointBalance", dt.Rows[0]["Point"].ToString());
                    }
                    parm[19] = new SQLiteParameter("@NewCardID", "");
                    // InDate keeps a readable timestamp and DownDate a compact yyyyMMddHHmmss form
                    // of the same server time.
                    parm[20] = new SQLiteParameter("@InDate", dtime.ToString("yyyy-MM-dd HH:mm:ss"));
                    parm[21] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                    parm[22] = new SQLiteParameter("@UserName0", ParamInfo.USER_NAME);
                    parm[23] = new SQLiteParameter("@UserName1", ParamInfo.USER_NAME);
                    parm[24] = new SQLiteParameter("@DownDate", dtime.ToString("yyyyMMddHHmmss"));
                    sql = "INSERT INTO TBCardBusiness ";
                    sql += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                    sql += "VALUES";
                    sql += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);
                    #endregion
                }
                #endregion

                parmM[15] = new SQLiteParameter("@ReceivedTicket", this.txtCoupon.Text);//代用卷消费金额
                parmM[16] = new SQLiteParameter("@ReceivedIC", this.txtBank.Text);//ic卡消费金额
                parmM[17] = new SQLiteParameter("@ICCardNO", this.txtBank.Tag.ToString().Trim());//ic卡
                parmM[18] = new SQLiteParameter("@ReceivedCredit", this.txtGua.Text);//挂账消费金额
                parmM[19] = new SQLiteParameter("@CompanyID", this.txtGua.Tag.ToString().Trim());//挂账单位代码

                #region 保存挂账单位信息
                // A non-empty company code in txtGua.Tag triggers the credit entries even when the
                // charged amount is zero.
                if (this.txtGua.Tag.ToString().Trim() != "")
                {
                    // Uses the same shop + yyyyMM + four-digit numbering as the card ledger,
                    // counted per company in TBCreditList.
                    sql = "SELECT MAX(OrderID) OrderID FROM TBCreditList WHERE CompanyID=" + ToSqlText(this.txtGua.Tag.ToString()) + " AND SUBSTR(OrderID,1,3)='" + ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID,4,6)='" + dtime.ToString("yyyyMM") + "'";
                    NewCardID = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    if (NewCardID.Trim() == "")
                    {
                        NewCardID = ParamInfo.SHOP_ID + dtime.ToString("yyyyMM") + "0001";
                    }
                    else
                    {
                        NewCardID = ParamInfo.SHOP_ID + dtime.ToString("yyyyMM") + Convert.ToInt32(Convert.ToInt32(NewCardID.Substring(9)) + 1).ToString("0000");
                    }
                    parm = new SQLiteParameter[11];
                    parm[0] = new SQLiteParameter("@CompanyID", this.txtGua.Tag.ToString().Trim());
                    parm[1] = new SQLiteParameter("@OrderID", NewCardID);
                    parm[2] = new SQLiteParameter("@InputID", this.txtInputID.Text.Trim());
                    parm[3] = new SQLiteParameter("@Amount", parmM[4].Value);
                    parm[4] = new SQLiteParameter("@CreditAmount", this.txtGua.Text);
                    // The new balance is the value held in chkGua.Tag plus this charge. For
                    // example 500 + 120 gives 620.
                    parm[5] = new SQLiteParameter("@BalanceAmount", Convert.ToDecimal(this.chkGua.Tag) + Convert.ToDecimal(this.txtGua.Text));
                    parm[6] = new SQLiteParameter("@InDate", dtime.ToString("yyyy-MM-dd HH:mm:ss"));
                    parm[7] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                    parm[8] = new SQLiteParameter("@UserName0", ParamInfo.USER_NAME);
                    parm[9] = new SQLiteParameter("@UserName1", ParamInfo.USER_NAME);
                    parm[10] = new SQLiteParameter("@DownDate", dtime.ToString("yyyyMMddHHmmss"));
                    sql = "INSERT INTO TBCreditList (CompanyID,OrderID,InputID,Amount,CreditAmount,BalanceAmount,InDate,InUser,UserName0,UserName1,DownDate)";
                    sql += "VALUES(@CompanyID,@OrderID,@InputID,@Amount,@CreditAmount,@BalanceAmount,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);

                    #region 记录挂账单位余额
                    parm = new SQLiteParameter[3]
                                    {
                                        new SQLiteParameter("@Amount", parmM[4].Value),
                                        new SQLiteParameter("@CreditAmount", Convert.ToDecimal(Convert.ToDecimal(this.chkGua.Tag) + Convert.ToDecimal(this.txtGua.Text)).ToString()),
                                        new SQLiteParameter("@CompanyID", this.txtGua.Tag.ToString().Trim())
                                    };
                    // The company's Amount accumulates the bill's amount due. CreditAmount is
                    // overwritten with the balance computed the same way as at 246 rather than
                    // incremented.
                    sql = "UPDATE TBCreditCompany SET Amount=Amount+@Amount,CreditAmount=@CreditAmount WHERE CompanyID=@CompanyID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);
                    #endregion

                }
                #endregion


                #region 更改付款状态
                // Marks the bill with settle state "2".
                parmM[20] = new SQLiteParameter("@IsSettle", "2");//付款状态
                if (type == "0")
                {
                    // Type "0" stores settle type "5" and cash of deposit + paid − remainder.
                    // Other types store the given type and moneyDJ as cash.
                    parmM[21] = new SQLiteParameter("@SettleType", "5");//付款方式
                    parmM[22] = new SQLiteParameter("@ReceivedCash", Convert.ToDecimal(this.txtDeposit.Text) + (Convert.ToDecimal(this.txtPriceF.Text) - Convert.ToDecimal(this.txtPriceL.Text)));//现金消费金额
                }
                else
                {
                    parmM[21] = new SQLiteParameter("@SettleType", type);//付款方式
                    parmM[22] = new SQLiteParameter("@ReceivedCash", moneyDJ);//现金消费金额
                }
                // Negative cash is stored as 0. The clamped value also reduces the table's deposit
                // at 392.
                if (Convert.ToDecimal(parmM[22].Value) < 0)
                {
                    parmM[22].Value = 0;
                }

                decimal sumCost = 0;//商品成本
                decimal pClass = 0;//毛利价
                // Cost and margin are summed over every grid row whatever its BuyFlag. For example
                // CPrice 8 × Counts 3 adds 24 to the cost.
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    sumCost += Convert.ToDecimal(this.gvConsum.Rows[i].Cells["CPrice"].Value) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value);
                    pClass += Convert.ToDecimal(this.gvConsum.Rows[i].Cells["MPrice"].Value) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value);

                    #region 更新消费账单明细档
                    parm = new SQLiteParameter[3]
                                    {
                                        new SQLiteParameter("@SPrice", gvConsum.Rows[i].Cells["ZPrice"].Value),
                                        new SQLiteParameter("@InputID", gvConsum.Rows[i].Cells["InputID"].Value),
                                        new SQLiteParameter("@OrderNo", gvConsum.Rows[i].Cells["OrderNo"].Value)
                                    };
                    // Writes each row's ZPrice as its settled price, keyed by bill ID and order
                    // number.
                    sql = "UPDATE TBConsumList SET SPrice=@SPrice WHERE InputID=@InputID AND  OrderNo=@OrderNo";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parm);
                    #endregion

                }
                parmM[23] = new SQLiteParameter("@SumCost", sumCost);//商品成本
                parmM[24] = new SQLiteParameter("@MPrice", pClass);//毛利价

                parmM[25] = new SQLiteParameter("@Memos", this.txtMemo.Text);//备注
                parmM[26] = new SQLiteParameter("@EndTime", dtime.ToString("yyyy-MM-dd HH:mm:ss"));//结账时间

                #region 营业日
                // The earliest shift start, as an HHmm string, marks where a business day begins.
                // With no shifts, the calendar date is used.
                sql = "SELECT MIN(StartTime) FROM TBOrderList";
                string MinTime = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                if (MinTime.Trim() == "")
                {
                    parmM[27] = new SQLiteParameter("@EndWorkTime", dtime.ToString("yyyyMMdd"));
                }
                else
                {

                    // A checkout before the earliest start belongs to the previous business day.
                    // For example, with an earliest start of "0600" a checkout at 02:30 gives 230
                    // < 600, so yesterday's date is stored.
                    if (Convert.ToInt32(dtime.ToString("HHmm")) < Convert.ToInt32(MinTime))
                    {
                        parmM[27] = new SQLiteParameter("@EndWorkTime", dtime.AddDays(-1).ToString("yyyyMMdd"));
                    }
                    else
                    {
                        parmM[27] = new SQLiteParameter("@EndWorkTime", dtime.ToString("yyyyMMdd"));
                    }
                }
                #endregion

                parmM[28] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);//结账人代码
                parmM[29] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);//营业点
                parmM[30] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);//营业组

                #region 营业组
                sql = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // With no shifts the shift ID defaults to "1". With exactly one, that shift is
                // used whatever the time.
                if (dt.Rows.Count == 0)
                {
                    parmM[31] = new SQLiteParameter("@EndOrderID", "1");//营业组
                }
                else if (dt.Rows.Count == 1)
                {
                    parmM[31] = new SQLiteParameter("@EndOrderID", dt.Rows[0]["OrderID"].ToString());//营业组
                }
                else
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i == dt.Rows.Count - 1)
                        {
                            // The last shift runs from its start today until the first shift's
                            // start tomorrow. StartTime values need at least four HHmm characters
                            // for the Substring calls.
                            if (Convert.ToDateTime(dtime.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtime && dtime < Convert.ToDateTime(dtime.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                            {
                                parmM[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());//营业组
                            }
                        }
                        else
                        {
                            // Every other shift runs from its own start to the next shift's start
                            // on today's date. Rows are sorted by StartTime at 340, so the ranges
                            // follow in order.
                            if (Convert.ToDateTime(dtime.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtime && dtime < Convert.ToDateTime(dtime.ToString("yyyy-MM-dd ") + dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                            {
                                parmM[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());//营业组
                            }
                        }
                    }
                    // When no range matched, the last shift is used. For example, with shifts
                    // starting 0600, 1400 and 2200, a checkout at 02:30 falls outside every range
                    // measured from today's date.
                    if (parmM[31] == null)
                    {
                        parmM[31] = new SQLiteParameter("@EndOrderID", dt.Rows[dt.Rows.Count - 1]["OrderID"].ToString());//营业组
                    }
                }
                #endregion
                // An empty invoice box is stored as "0".
                if (this.txtInvoice.Text.Trim() == "")
                {
                    parmM[32] = new SQLiteParameter("Invoice", "0");
                }
                else
                {
                    parmM[32] = new SQLiteParameter("Invoice", this.txtInvoice.Text);
                }
                #endregion

                // Writes the whole bill master row once all 33 parameters are set.
                SqlHelper.ExecuteNonQuery(CommandType.Text, GetUpdateTBCheckInQuery(), parmM);
                #endregion

                #region 更新餐台付款金额
                // Adds the bill total to the table's Amount and subtracts the clamped cash figure
                // from its Deposit.
                parm = new SQLiteParameter[3]
                                {
                                    new SQLiteParameter("@Amount", this.txtPrice.Text),
                                    new SQLiteParameter("@Deposit", parmM[22].Value.ToString()),
                                    new SQLiteParameter("@TableID", this.txtTable.Text)
                                };
                this.strSql = "UPDATE TBTableList SET Amount=Amount+@Amount, Deposit=Deposit-@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, this.strSql, parm);
                #endregion
                // Printing happens after the commit, so the settlement is stored before any
                // receipt is produced.
                SqlHelper.CommitTransaction();

                #region 打印结账小票
                ReportParameter[] reportParameterCheckOut = new ReportParameter[7]; 
                reportParameterCheckOut[0] = new ReportParameter("InputID", "账单号：" + this.txtInputID.Text.Trim());
                // PRINTNUMTYPE "0" prints the table number. Any other value prints characters 9–12
                // of the bill ID as a sequence number, which needs an ID of at least 12
                // characters.
                if (ParamInfo.PRINTNUMTYPE == "0")
                {
                    reportParameterCheckOut[1] = new ReportParameter("TableID", "餐台号：" + this.txtTable.Text + "   [" + this.txtGuestCount.Text + "位]");
                }
                else
                {
                    reportParameterCheckOut[1] = new ReportParameter("TableID", "顺序号：" + this.txtInputID.Text.Trim().Substring(8,4) + "   [" + this.txtGuestCount.Text + "位]");
                }
                reportParameterCheckOut[2] = new ReportParameter("PriceA", "消费 总 额：" + this.txtPrice.Text);
                // The sql variable is reused here as the buffer for the receipt's payment lines.
                sql = "";
                // The minimum-spend line appears only when the bill total is below the minimum.
                if (Convert.ToDecimal(this.txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
                {
                    sql = "最低 消 费：" + this.txtMin.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtService.Text) > 0)
                {
                    sql += "服  务  费：" + this.txtService.Text + "\r\n";
                }
                // Prints the same amount due as the one stored at 65, with one decimal place.
                sql += "应付 金 额：" + Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text)).ToString("0.0") + "\r\n";
                if (Convert.ToDecimal(this.txtSale.Text) > 0)
                {
                    // A scheme of "0" is labelled as a member card discount. Otherwise it is
                    // labelled as a scheme discount, or as scheme plus card when txtName.Tag holds
                    // a member.
                    if (this.cmbDisCount.SelectedValue.ToString() == "0")
                    {
                        sql += "会员卡打折：" + this.txtSale.Text + "\r\n";
                    }
                    else
                    {
                        if (this.txtName.Tag.ToString().Trim() == "")
                        {
                            sql += "方案 打 折：" + this.txtSale.Text + "\r\n";
                        }
                        else
                        {
                            sql += "打折方案/会员卡打折：" + this.txtSale.Text + "\r\n";
                        }
                    }
                }
                if (Convert.ToDecimal(this.txtCard.Text) > 0)
                {
                    sql += "存储卡支付：" + this.txtCard.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtCoupon.Text) > 0)
                {
                    sql += "代金卷卡支付：" + this.txtCoupon.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtBank.Text) > 0)
                {
                    sql += "银行卡支付：" + this.txtBank.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtGua.Text) > 0)
                {
                    sql += "单位 挂 账：" + this.txtGua.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtSy.Text) > 0)
                {
                    sql += "任意 打 折：" + this.txtSy.Text + "\r\n";
                }
                if (type == "0")
                {
                    // Mirrors the clamp at 284, so a negative cash figure prints as 0.0. This cash
                    // line is the last line, so it has no line break.
                    if (Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + (Convert.ToDecimal(this.txtPriceF.Text) - Convert.ToDecimal(this.txtPriceL.Text))) < 0)
                    {
                        sql += "实收 现 金：0.0";
                    }
                    else
                    {
                        sql += "实收 现 金：" + Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + (Convert.ToDecimal(this.txtPriceF.Text) - Convert.ToDecimal(this.txtPriceL.Text))).ToString("0.0");
                    }
                }
                else
                {
                    // Prints the same round-off amount stored as DJDisCount, followed by the cash
                    // actually taken.
                    sql += "抹零 金 额：" + Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + (Convert.ToDecimal(this.txtPriceF.Text) - Convert.ToDecimal(this.txtPriceL.Text)) - moneyDJ).ToString("0.0") + "\r\n";
                    
                    if (moneyDJ < 0)
                    {
                        sql += "实收 现 金：0.0";
                    }
                    else
                    {
                        sql += "实收 现 金：" + moneyDJ.ToString("0.0");
                    }
                }
                reportParameterCheckOut[3] = new ReportParameter("InType", sql);
                reportParameterCheckOut[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                reportParameterCheckOut[5] = new ReportParameter("InTime", "收银时间：" + dtime.ToString());
                reportParameterCheckOut[6] = new ReportParameter("Msg", "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")");


                //构建报表参数
                DsReport.CheckOutDataTable ds = new DsReport.CheckOutDataTable();


                //取得菜单列表
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    // Normal rows with BuyFlag "1" or "5" print price × count and a line total.
                    // Returned ("2") and transferred ("4") rows print with a 0.0 total only when
                    // PRINTBACK is "0". Gift rows ("3") always print with 0.0. Rows with any other
                    // flag are left off.
                    if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                    {
                        DataRow dr = ds.NewRow();
                        dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                        // Price and count are rounded to whole numbers for display, for example
                        // "12×2" with a line total of "24.0". The receipt reads the grid's SPrice
                        // cell, while the database was updated from ZPrice.
                        dr["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        dr["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                        ds.Rows.Add(dr);
                    }
                    else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                    {
                        if (ParamInfo.PRINTBACK == "0")
                        {
                            DataRow dr = ds.NewRow();
                            dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            dr["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            dr["PC"] = "0.0";
                            ds.Rows.Add(dr);
                        }
                    }
                    else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        if (ParamInfo.PRINTBACK == "0")
                        {
                             DataRow dr = ds.NewRow();
                             dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                             dr["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                             dr["PC"] = "0.0";
                             ds.Rows.Add(dr);
                        }                       
                    }
                    else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        DataRow dr = ds.NewRow();
                        dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(增)";
                        dr["NUM"] = Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        dr["PC"] = "0.0";
                        ds.Rows.Add(dr);
                    }                    
                }


                // Prints as many receipt copies as PRINTPAGE0 specifies. A value of 0 prints none,
                // but the kitchen tag is still sent.
                for (int i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); i++)
                {
                    PrintCheckOutTag(ds, reportParameterCheckOut);                   
                }
                //通知厨房标签
                PrintCookTag();
                #endregion
              
                // Setting OK before closing tells the caller the bill was settled.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Undoes every write made since BeginTransaction and passes the exception on to
                // the caller.
                SqlHelper.RollbackTransaction();
                throw ex;
            }
            #endregion
        }

        /// <summary>
        /// Builds a quoted SQL string literal: a null value becomes '' and embedded quotes are
        /// doubled, so a'b becomes 'a''b'.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
        #endregion

    }
}
