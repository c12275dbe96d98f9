/*
 * Handles the checkout form's price-adjustment, free-bill and pre-bill print actions for the bill
 * held in the form's text boxes and the gvConsum grid. The adjustment path fills a panel with the
 * negated price and moves focus from amount to memo to OK on Enter, then passes the entered amount
 * to GetCheckOut. The free-bill path sets SPrice to 0 for each grid row in TBConsumList, then runs
 * the statement from GetUpdateTBCheckInQuery with 33 parameters. It then builds a receipt from the
 * grid, prints it and closes the form with DialogResult.OK. PrintTag builds the same receipt lines
 * without writing to the database and prints them once through PrintConsumListTag.
 */
using System;
using System.Data;
using System.Windows.Forms;

using TortaVo.Common.Function;

using Microsoft.Reporting.WinForms;

using System.Data.SQLite;

namespace TortaVo.FrontDesk
{
    public partial class CheckOutA : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Opens the adjustment panel pnlDJ with txtYSDJ set to the negated value of txtPriceL, so
        /// the amount entered later is shown against the full price.
        /// </summary>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Negates and formats to one decimal, for example txtPriceL "8.5" gives "-8.5". A
                // blank or non-numeric txtPriceL makes Convert.ToDecimal throw, the catch below
                // shows the message, and the panel stays hidden.
                txtYSDJ.Text = (0 - Convert.ToDecimal(txtPriceL.Text)).ToString("0.0");
                txtJEDJ.Text = "0.0";
                // Default memo text, so btnOKDJ_Click passes its non-empty memo check unless the
                // user clears the field.
                txtMemoDJ.Text = "结账抹零";
                pnlDJ.Visible = true;
                this.txtJEDJ.Focus();
                // Selects the whole "0.0" so the first keystroke replaces it instead of adding to
                // it.
                this.txtJEDJ.Select(0, this.txtJEDJ.Text.Length);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Enter in the amount box moves focus to the memo box, the first step of a keyboard-only
        /// path through the panel.
        /// </summary>
        private void txtJEDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.txtMemoDJ.Focus();
            }
        }
        /// <summary>
        /// Enter in the memo box puts focus on the OK button, ending the Enter-key chain started in
        /// txtJEDJ_KeyPress.
        /// </summary>
        private void txtMemoDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.btnOKDJ.Select();
            }
        }
        /// <summary>
        /// Confirms the adjustment. Both the amount and the memo must be non-blank, and on failure
        /// focus returns to the field that is missing.
        /// </summary>
        private void btnOKDJ_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtJEDJ.Text.Trim() == "")
                {
                    this.ShowMessge(1, "请正确输入任意定价金额！");
                    this.txtJEDJ.Focus();
                    return;
                }
                if (this.txtMemoDJ.Text.Trim() == "")
                {
                    this.ShowMessge(1, "请输入任意定价的备注信息！");
                    this.txtMemoDJ.Focus();
                    return;
                }
                // Only a non-blank amount reaches this line, but text that is not a number still
                // makes Convert.ToDecimal throw, and the catch shows that message instead of
                // calling GetCheckOut.
                GetCheckOut("1", Convert.ToDecimal(this.txtJEDJ.Text));
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Settles the bill as free of charge. A memo is required. It writes the item and
        /// settlement records, prints the receipt PRINTPAGE0 times, calls PrintCookTag and closes
        /// the form. Any exception shows a message and leaves the form open.
        /// </summary>
        private void btnMian_Click(object sender, EventArgs e)
        {
            string sqlPara = "";
            DataTable dt;
            try
            {
                if (this.txtMemo.Text.Trim() == "")
                {
                    this.ShowMessge(1, "请输入免单结账的备注信息！");
                    this.txtMemo.Focus();
                    return;
                }
                // The server clock supplies the end time, business day, shift lookup and printed
                // time, so all four come from one moment.
                DateTime endTime = gf.GetServerTime();
                // The array is sized for the 33 values given to the update below. Slots 0 to 22
                // are filled at once, and the rest are filled after the totals, business day,
                // shift and invoice are worked out.
                SQLiteParameter[] insertParam = new SQLiteParameter[33];
                insertParam[0] = new SQLiteParameter("InputID", this.txtInputID.Text);
                insertParam[1] = new SQLiteParameter("@ConsumPrice", this.txtPrice.Text);
                insertParam[2] = new SQLiteParameter("@BaseConsume", this.txtMin.Text);
                insertParam[3] = new SQLiteParameter("@Service", "0");
                // SumShould is the unrounded sum of deposit, txtPriceY and sale. The rounding
                // applied later changes only the printed receipt, not this stored value.
                insertParam[4] = new SQLiteParameter("@SumShould", Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text));
                insertParam[5] = new SQLiteParameter("@CardDisCount", "0");
                insertParam[6] = new SQLiteParameter("@DisCountType", "");
                insertParam[7] = new SQLiteParameter("@DisCountCard", "");
                insertParam[8] = new SQLiteParameter("@PointCard", "");
                insertParam[9] = new SQLiteParameter("@PointNum", "0");
                insertParam[10] = new SQLiteParameter("@SuiyiDisCount", "0");
                insertParam[11] = new SQLiteParameter("@DJDisCount", "0");
                // Every received amount (card, ticket, IC, credit and cash) is passed as 0,
                // because nothing is collected on this path.
                insertParam[12] = new SQLiteParameter("@ReceivedCard", "0");
                insertParam[13] = new SQLiteParameter("@MenberID", "");
                insertParam[14] = new SQLiteParameter("@CardID", "");
                insertParam[15] = new SQLiteParameter("@ReceivedTicket", "0");
                insertParam[16] = new SQLiteParameter("@ReceivedIC", "0");
                insertParam[17] = new SQLiteParameter("@ICCardNO", "");
                insertParam[18] = new SQLiteParameter("@ReceivedCredit", "0");
                insertParam[19] = new SQLiteParameter("@CompanyID", "");
                insertParam[20] = new SQLiteParameter("@IsSettle", "2");
                insertParam[21] = new SQLiteParameter("@SettleType", "2");
                insertParam[22] = new SQLiteParameter("@ReceivedCash", "0");
                decimal crice = new decimal(0);
                decimal mCrice = new decimal(0);
                // One pass over the grid does two things: it totals cost and MPrice weighted by
                // Counts, and it sets SPrice to 0 for each item row.
                for (int i = 0; i < this.gvConsum.Rows.Count; ++i)
                {
                    crice = crice + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["CPrice"].Value) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value);
                    mCrice = mCrice + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["MPrice"].Value) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value);
                    // Each UPDATE runs at once, one row at a time, before the main statement at
                    // the end. An exception after this loop leaves these rows already at SPrice 0.
                    sqlPara = "UPDATE TBConsumList SET SPrice=0 WHERE InputID=@InputID AND  OrderNo=@OrderNo";
                    TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(CommandType.Text, sqlPara, new SQLiteParameter[] {
                        new SQLiteParameter("@InputID", Convert.ToString(this.gvConsum.Rows[i].Cells["InputID"].Value)),
                        new SQLiteParameter("@OrderNo", Convert.ToString(this.gvConsum.Rows[i].Cells["OrderNo"].Value)) });
                }
                insertParam[23] = new SQLiteParameter("@SumCost", crice);
                insertParam[24] = new SQLiteParameter("@MPrice", mCrice);
                insertParam[25] = new SQLiteParameter("@Memos", this.txtMemo.Text);
                insertParam[26] = new SQLiteParameter("@EndTime", endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // The earliest shift start, stored as HHmm text, marks where the business day
                // begins.
                sqlPara = "SELECT MIN(StartTime) FROM TBOrderList";
                string startTime = TortaVo.Common.Function.SqlHelper.ExecuteScalar(CommandType.Text, sqlPara).ToString();
                // A blank scalar text means no start time is known, so the calendar date of
                // endTime is used as the business day.
                if (startTime.Trim() == "")
                {
                    insertParam[27] = new SQLiteParameter("@EndWorkTime", endTime.ToString("yyyyMMdd"));
                }
                else if (Convert.ToInt32(endTime.ToString("HHmm")) < Convert.ToInt32(startTime))
                {
                    insertParam[27] = new SQLiteParameter("@EndWorkTime", endTime.AddDays(-1.0).ToString("yyyyMMdd"));
                }
                else
                {
                    insertParam[27] = new SQLiteParameter("@EndWorkTime", endTime.ToString("yyyyMMdd"));
                }
                insertParam[28] = new SQLiteParameter("@EndUserID", TortaVo.Common.Function.ParamInfo.USER_ID);
                insertParam[29] = new SQLiteParameter("@EndPlaceID", TortaVo.Common.Function.ParamInfo.PLACE_ID);
                insertParam[30] = new SQLiteParameter("@EndCounterID", TortaVo.Common.Function.ParamInfo.COUNTER_ID);
                // The shift rows are sorted by their HHmm start text. Zero-padded four-digit
                // values sort the same way as times.
                sqlPara = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sqlPara);
                // With no shifts, the shift id falls back to "1". With exactly one shift, that
                // shift is used whatever the time.
                if (dt.Rows.Count == 0)
                {
                    insertParam[31] = new SQLiteParameter("@EndOrderID", "1");
                }
                else if (dt.Rows.Count == 1)
                {
                    insertParam[31] = new SQLiteParameter("@EndOrderID", dt.Rows[0]["OrderID"].ToString());
                }
                else
                {
                    // Each shift except the last covers the span from its own start today up to
                    // the next shift's start today. StartTime must have at least four characters,
                    // or Substring throws and the catch shows the message.
                    for (int i = 0; i < dt.Rows.Count; ++i)
                    {
                        // The last shift also covers the hours past midnight. With starts at
                        // 08:00, 14:00 and 20:00, a checkout at 23:00 lies between 20:00 today and
                        // 08:00 tomorrow, and one at 03:00 is before 08:00 today, so both pick the
                        // 20:00 shift. A checkout at 15:00 picks 14:00 in the branch below.
                        if (i == dt.Rows.Count - 1)
                        {
                            if ((Convert.ToDateTime(endTime.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= endTime && endTime < Convert.ToDateTime(endTime.AddDays(1.0).ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")) || endTime < Convert.ToDateTime(endTime.ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                            {
                                insertParam[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                            }
                        }
                        else if (Convert.ToDateTime(endTime.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= endTime && endTime < Convert.ToDateTime(endTime.ToString("yyyy-MM-dd ") + dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                        {
                            insertParam[31] = new SQLiteParameter("@EndOrderID", dt.Rows[i]["OrderID"].ToString());
                        }
                    }
                }
                // A blank invoice field is stored as "0".
                if (this.txtInvoice.Text.Trim() == "")
                {
                    insertParam[32] = new SQLiteParameter("Invoice", "0");
                }
                else
                {
                    insertParam[32] = new SQLiteParameter("Invoice", this.txtInvoice.Text);
                }
                // All settlement values go into a single statement, and after that only printing
                // remains.
                SqlHelper.ExecuteNonQuery(CommandType.Text, GetUpdateTBCheckInQuery(), insertParam);
                ReportParameter[] parameters = new ReportParameter[7];
                parameters[0] = new ReportParameter("InputID", "账单号：" + this.txtInputID.Text.Trim());
                // PRINTNUMTYPE "0" prints the table number. Any other value prints characters 9 to
                // 12 of the bill number, so InputID must have at least 12 characters.
                if (TortaVo.Common.Function.ParamInfo.PRINTNUMTYPE == "0")
                {
                    parameters[1] = new ReportParameter("TableID", "餐台号：" + this.txtTable.Text + "   [" + this.txtGuestCount.Text + "位]");
                }
                else
                {
                    parameters[1] = new ReportParameter("TableID", "顺序号：" + this.txtInputID.Text.Trim().Substring(8, 4) + "   [" + this.txtGuestCount.Text + "位]");
                }
                parameters[2] = new ReportParameter("PriceA", "消费 总 额：" + this.txtPrice.Text);
                string str = "";
                // The minimum-consumption line appears only when the consumed total is below the
                // minimum.
                if (Convert.ToDecimal(this.txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
                {
                    str = "最低 消 费：" + this.txtMin.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtService.Text) > new decimal(0))
                {
                    str = str + "服  务  费：" + this.txtService.Text + "\r\n";
                }
                // The payable line follows ISROUNDING. Value 0 prints it exactly, 1 takes the
                // ceiling, 2 the floor, and 3 rounds half away from zero. For a total of 35.5
                // these print 35.5, 36.0, 35.0 and 36.0. With any other value no payable line is
                // printed.
                if (TortaVo.Common.Function.ParamInfo.ISROUNDING == "0")
                {
                    str = str + "应付 金 额：" + Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (TortaVo.Common.Function.ParamInfo.ISROUNDING == "1")
                {
                    str = str + "应付 金 额：" + decimal.Ceiling(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (TortaVo.Common.Function.ParamInfo.ISROUNDING == "2")
                {
                    str = str + "应付 金 额：" + decimal.Floor(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (TortaVo.Common.Function.ParamInfo.ISROUNDING == "3")
                {
                    str = str + "应付 金 额：" + decimal.Round(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text), MidpointRounding.AwayFromZero).ToString("0.0") + "\r\n";
                }
                // The waived amount is the same deposit + txtPriceY + sale sum used for SumShould,
                // rounded for printing only.
                decimal mianPrice = Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text);
                if (TortaVo.Common.Function.ParamInfo.ISROUNDING == "1")
                {
                    mianPrice = decimal.Ceiling(mianPrice);
                }
                else if (TortaVo.Common.Function.ParamInfo.ISROUNDING == "2")
                {
                    mianPrice = decimal.Floor(mianPrice);
                }
                else if (TortaVo.Common.Function.ParamInfo.ISROUNDING != "0")
                {
                    mianPrice = decimal.Round(mianPrice, MidpointRounding.AwayFromZero);
                }
                parameters[3] = new ReportParameter("InType", str + ("免单 金 额：" + mianPrice.ToString("0.0")));
                parameters[4] = new ReportParameter("InUser", "收银员：" + TortaVo.Common.Function.ParamInfo.USER_NAME);
                // The printed time is the server time also stored as EndTime.
                parameters[5] = new ReportParameter("InTime", "收银时间：" + endTime.ToString());
                parameters[6] = new ReportParameter("Msg", "欢迎光临" + TortaVo.Common.Function.ParamInfo.SHOP_NM + "(Tel:" + TortaVo.Common.Function.ParamInfo.PHONE + ")");
                DsReport.CheckOutDataTable table = new DsReport.CheckOutDataTable();
                for (int i = 0; i < this.gvConsum.Rows.Count; ++i)
                {
                    // BuyFlag 1 and 5 print as charged lines. Flags 2 and 4 print with a suffix
                    // and 0.0 only when PRINTBACK is "0". Flag 3 always prints with a suffix and
                    // 0.0. Any other flag is left off the receipt.
                    if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                    {
                        DataRow row = table.NewRow();
                        row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                        // Unit price and count are printed without decimals, and the line total is
                        // printed with one decimal. For example, SPrice 18 and Counts 2 give
                        // "18×2" and "36.0".
                        row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        row["PC"] = Convert.ToDecimal(Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                        table.Rows.Add(row);
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                    {
                        if (TortaVo.Common.Function.ParamInfo.PRINTBACK == "0")
                        {
                            DataRow row = table.NewRow();
                            row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            row["PC"] = "0.0";
                            table.Rows.Add(row);
                        }
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        if (TortaVo.Common.Function.ParamInfo.PRINTBACK == "0")
                        {
                            DataRow row = table.NewRow();
                            row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                            row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            row["PC"] = "0.0";
                            table.Rows.Add(row);
                        }
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        DataRow row = table.NewRow();
                        row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(增)";
                        row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        row["PC"] = "0.0";
                        table.Rows.Add(row);
                    }
                }
                // PRINTPAGE0 sets how many receipt copies print. A value of 0 or less prints none,
                // but the cook ticket and close still happen.
                for(int i=0; i<Convert.ToInt32(Common.Function.ParamInfo.PRINTPAGE0); i++)
                {
                    PrintCheckOutTag(table,parameters);
                }
                PrintCookTag();
                // The form closes with OK only after the database writes and all printing have
                // finished without an exception.
                DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception err)
            {
                // Any failure above, from a database write or from parsing, lands here, and the
                // form stays open for another try.
                this.ShowMessge(1, err.Message);
            }
        }

        /// <summary>
        /// Prints a pre-bill of the current items. Exceptions that PrintTag passes on are shown as
        /// a message here.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.PrintTag();
            }
            catch (Exception err)
            {
                this.ShowMessge(1, err.Message);
            }
        }

        /// <summary>
        /// Builds the same receipt lines as the free-bill path but changes no data. It omits the
        /// waived-amount line, labels the operator instead of the cashier, and prints once through
        /// PrintConsumListTag.
        /// </summary>
        private void PrintTag()
        {
            try
            {
                ReportParameter[] parameters = new ReportParameter[7];
                parameters[0] = new ReportParameter("InputID", "账单号：" + this.txtInputID.Text.Trim());
                if (TortaVo.Common.Function.ParamInfo.PRINTNUMTYPE == "0")
                {
                    parameters[1] = new ReportParameter("TableID", "餐台号：" + this.txtTable.Text + "   [" + this.txtGuestCount.Text + "位]");
                }
                else
                {
                    // Like the free-bill receipt, this branch needs an InputID of at least 12
                    // characters, or Substring throws.
                    parameters[1] = new ReportParameter("TableID", "顺序号：" + this.txtInputID.Text.Trim().Substring(8, 4) + "   [" + this.txtGuestCount.Text + "位]");
                }
                parameters[2] = new ReportParameter("PriceA", "消费 总 额：" + this.txtPrice.Text);
                string str = "";
                if (Convert.ToDecimal(this.txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
                {
                    str = "最低 消 费：" + this.txtMin.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtService.Text) > new decimal(0))
                {
                    str = str + "服  务  费：" + this.txtService.Text + "\r\n";
                }
                // The payable amount is printed unrounded here, whatever ISROUNDING is set to.
                str = str + "应付 金 额：" + Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text)).ToString("0.0") + "\r\n";
                parameters[3] = new ReportParameter("InType", str);
                parameters[4] = new ReportParameter("InUser", "操作员：" + TortaVo.Common.Function.ParamInfo.USER_NAME);
                // The local clock supplies the print time, unlike the free-bill path, which uses
                // server time.
                parameters[5] = new ReportParameter("InTime", "打印时间：" + System.DateTime.Now.ToString());
                parameters[6] = new ReportParameter("Msg", "欢迎光临" + TortaVo.Common.Function.ParamInfo.SHOP_NM + "(Tel:" + TortaVo.Common.Function.ParamInfo.PHONE + ")");
                DsReport.CheckOutDataTable table = new DsReport.CheckOutDataTable();
                // The BuyFlag rules are the same as in btnMian_Click, so the pre-bill lists the
                // same items the final receipt will.
                for (int i = 0; i < this.gvConsum.Rows.Count; ++i)
                {
                    if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                    {
                        DataRow row = table.NewRow();
                        row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                        row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        row["PC"] = Convert.ToDecimal(Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                        table.Rows.Add(row);
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                    {
                        if (TortaVo.Common.Function.ParamInfo.PRINTBACK == "0")
                        {
                            DataRow row = table.NewRow();
                            row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            row["PC"] = "0.0";
                            table.Rows.Add(row);
                        }
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        if (TortaVo.Common.Function.ParamInfo.PRINTBACK == "0")
                        {
                            DataRow row = table.NewRow();
                            row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                            row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            row["PC"] = "0.0";
                            table.Rows.Add(row);
                        }
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        DataRow row = table.NewRow();
                        row["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(增)";
                        row["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        row["PC"] = "0.0";
                        table.Rows.Add(row);
                    }
                }
                // Only one copy prints here, because PRINTPAGE0 is not consulted on this path.
                PrintConsumListTag(table, parameters);
            }
            catch (Exception err)
            {
                // The exception is passed on to the caller, and btnPrint_Click shows its message.
                throw err;
            }
        }
    }
}
