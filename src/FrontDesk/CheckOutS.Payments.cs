/*
 * Works out the discounted amount due at checkout and lets the cashier split it across cash, a
 * stored-value card, a coupon, a bank card and a charge account. CheckDosCoutInfo resets every
 * grid row to its undiscounted price, then applies the combo discount and the member discount
 * through GetDiscoutInfo. It then rebuilds txtPriceY with rounding and calls ZhaoLing to refresh
 * the change. The card, coupon, bank and charge checkboxes each open a floating panel prefilled
 * with the unpaid balance from Zhifu. Confirming a panel writes its amount into the matching
 * summary box and calls ZhaoLing again. State lives in control Text and Tag values, stored as
 * "0.0"-formatted strings and parsed with Convert.ToDecimal wherever they are used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.Properties;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 结账
    /// </summary>
    public partial class CheckOutS : BaseForm
    {
        /// <summary>
        /// Scratch buffer for SQL text. Each query method overwrites it before executing, so it
        /// only ever holds the last statement built.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// 计算支付金额
        /// </summary>
        /// <returns></returns>
        private string Zhifu()
        {
            // Returns the part of the amount due that is still unpaid: txtPriceY minus cash and
            // every other payment box. Example: due 100.0, cash 20, card 30, sy 10 and the rest 0
            // gives "40.0"; overpayment gives a negative result. An empty cash box counts as 0,
            // and so does unparsable cash, because TryParse leaves Z at 0. The other boxes go
            // through Convert.ToDecimal, so they must hold numeric text, which is why every
            // handler resets them to "0.0".
            decimal Z = 0;
            if (txtPriceF.Text.Trim() != "")
            {
                decimal.TryParse(txtPriceF.Text, out Z);
            }
            return Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - (Z + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtBank.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text))).ToString("0.0");
        }

        #region"消费金额输入"

        #region"txtPriceF_KeyPress"

        private void txtPriceF_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\x0d' is the carriage return sent by Enter, so pressing Enter in the cash box jumps
            // to the OK button.
            if (e.KeyChar == '\x0d')
            {
                btnOK.Select();
            }
        }
        #endregion

        #region"btnFind_MouseHover"

        /// <summary>
        /// The hover and leave handlers swap each button between its normal and highlighted images.
        /// btnPrint reacts to MouseMove rather than MouseHover, so its highlight appears as soon as
        /// the pointer moves over it.
        /// </summary>
        private void btnFind_MouseHover(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Resources.btnFind2;
        }
        #endregion

        #region"btnFind_MouseLeave"

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Resources.btnFind1;
        }
        #endregion

        #region"btnPrint_MouseLeave"

        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {

            btnPrint.BackgroundImage = Resources.btnPrint1;
        }
        #endregion

        #region"btnPrint_MouseMove"

        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            btnPrint.BackgroundImage = Resources.btnPrint2;
        }
        #endregion

        #region"btnPrice_MouseHover"

        private void btnPrice_MouseHover(object sender, EventArgs e)
        {

            btnPrice.BackgroundImage = Resources.btnPrice2;
        }
        #endregion

        #region"btnPrice_MouseLeave"

        private void btnPrice_MouseLeave(object sender, EventArgs e)
        {
            btnPrice.BackgroundImage = Resources.btnPrice1;
        }
        #endregion

        #region"btnFind_Enter"

        /// <summary>
        /// Focus never rests on the find button; tabbing onto it selects the whole cash amount
        /// instead, so typing replaces it.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
        }
        #endregion

        #region"txtPriceF_TextChanged"

        private void txtPriceF_TextChanged(object sender, EventArgs e)
        {
            // Every edit to the cash amount recomputes the change at once.
            ZhaoLing();
        }
        #endregion

        #endregion

        /// <summary>
        /// Clicking outside the panels dismisses them all. A payment checkbox is unchecked only
        /// when its amount is still exactly "0.0", so a confirmed payment stays in place.
        /// Unchecking fires that checkbox's CheckedChanged handler, which zeroes the amount and
        /// calls ZhaoLing.
        /// </summary>
        private void groupBox_Click(object sender, EventArgs e)
        {
            pnlCC.Visible = false;
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            pnlYH.Visible = false;
            if (txtBank.Text == "0.0")
            {
                chkBank.Checked = false;
            }
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
            }
            pnlDJ.Visible = false;
            pnlSY.Visible = false;
        }

        /// <summary>
        /// Same dismissal, triggered by clicking the consumption grid. This version also blanks the
        /// Tag of txtBank and txtGua when their amounts are zero.
        /// </summary>
        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            pnlCC.Visible = false;
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            pnlYH.Visible = false;
            if (txtBank.Text == "0.0")
            {
                chkBank.Checked = false;
                txtBank.Tag = "";
            }
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
                txtGua.Tag = "";
            }
            pnlSY.Visible = false;
            pnlDJ.Visible = false;
        }


        #region 热键
        protected override void WndProc(ref Message m)
        {
            // 0x0312 is the Windows WM_HOTKEY message, and WParam carries the registered hotkey
            // id. Id 200 selects the cash box, 500 prints a tag and 800 moves focus to OK.
            switch (m.Msg)
            {
                case 0x0312:
                    switch (m.WParam.ToInt32())
                    {
                        case 200:
                            txtPriceF.Focus();
                            txtPriceF.Select(0, txtPriceF.Text.Length);
                            break;
                        case 500://制牌
                            PrintTag();
                            break;
                        case 800://OK
                            btnOK.Select();
                            break;
                    }
                    break;
            }
            // The message always continues to base.WndProc, so normal window processing is
            // unaffected.
            base.WndProc(ref m);
        }
        #endregion

        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While strFlag is 1, selection changes are ignored and prices are not
                // recalculated.
                if (strFlag == 1)
                {
                    return;
                }
                // With ISPOINT "0", a combo discount and a member card exclude each other. Picking
                // any value other than "0" clears the member fields and disables lookup. Value
                // "0", which CheckDosCoutInfo treats as no combo discount, re-enables lookup.
                if (ParamInfo.ISPOINT == "0")
                {
                    if (cmbDisCount.SelectedValue.ToString() != "0")
                    {
                        txtDisCount.Text = "";
                        txtDisCount.Tag = "";
                        txtPoint.Text = "0.0";
                        txtName.Text = "";
                        btnFind.Enabled = false;
                    }
                    else
                    {
                        btnFind.Enabled = true;
                    }
                }
                else
                {
                    btnFind.Enabled = true;
                }
                CheckDosCoutInfo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询会员账户信息按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty card number means "remove the member". Member data kept in Tags is
                // cleared, the combo and coupon are unlocked, and prices are recomputed without a
                // member discount.
                if (txtDisCount.Text.Trim() == "")
                {
                    btnFind.Tag = "";
                    txtDisCount.Tag = "";
                    txtName.Text = "";
                    txtPoint.Text = "0.0";
                    txtPoint.Tag = "";
                    cmbDisCount.Enabled = true;
                    chkCoupon.Enabled = true;
                    CheckDosCoutInfo();
                    return;
                }
                if (ParamInfo.ISPOINT == "0")
                {
                    // With ISPOINT "0", a successful lookup forces the combo back to "no discount"
                    // and locks it. Otherwise both discounts stay available and CheckDosCoutInfo
                    // applies them in turn.
                    cmbDisCount.SelectedValue = 0L;
                    cmbDisCount.Enabled = false;
                }
                else
                {
                    cmbDisCount.Enabled = true;
                }
                // Builds the display name as "Name(TypeName)" with || concatenation. LANGUAGE_FLAG
                // is appended to the column names to pick the localized column. Quotes in the card
                // number are doubled, and members with States 'D' are excluded.
                sql = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + "||'('||(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)||')' MenberName ,Point,(SELECT IsPoint FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsPoint,(SELECT IsDiscount FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDiscount,(SELECT IsDeposit FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDeposit FROM TBMenberInfo WHERE CardID='" + txtDisCount.Text.Replace("'", "''") + "' AND States<>'D'";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dt.Rows.Count == 0)
                {
                    ShowMessge(1, "会员卡号不正确！");
                    return;
                }
                // A card qualifies only if its member type carries points or a discount; a pure
                // stored-value card is rejected here.
                if (Convert.ToDecimal(dt.Rows[0]["IsPoint"].ToString()) == 0 && Convert.ToDecimal(dt.Rows[0]["IsDiscount"].ToString()) == 0)
                {
                    ShowMessge(1, "只有积分卡或打折卡才能使用！");
                    return;
                }
                // txtCard.Tag holds the member ID that btnOKCC_Click recorded for a stored-value
                // payment. A deposit-type card keeps that payment only when it belongs to the same
                // member. A non-deposit card cancels any stored-value payment.
                if (dt.Rows[0]["IsDeposit"].ToString().Trim() == "1")
                {
                    if (txtCard.Tag != null)
                    {
                        if (txtCard.Tag.ToString() != dt.Rows[0]["MenberID"].ToString())
                        {
                            chkCard.Checked = false;
                            txtCard.Text = "0.0";
                            txtCard.Tag = "";
                        }
                    }
                }
                else
                {
                    chkCard.Checked = false;
                    txtCard.Text = "0.0";
                    txtCard.Tag = "";
                }
                // The looked-up card number goes into btnFind.Tag, which chkCard_CheckedChanged
                // uses to prefill the card panel. The type's IsDiscount value goes into
                // txtDisCount.Tag, which CheckDosCoutInfo passes to GetDiscoutInfo as the discount
                // ID. The input box is then cleared.
                btnFind.Tag = txtDisCount.Text;
                txtDisCount.Tag = dt.Rows[0]["IsDiscount"].ToString();
                txtDisCount.Text = "";
                txtName.Text = dt.Rows[0]["MenberName"].ToString();
                txtName.Tag = dt.Rows[0]["MenberID"].ToString();
                txtPoint.Text = dt.Rows[0]["Point"].ToString();
                txtPoint.Tag = dt.Rows[0]["IsPoint"].ToString();
                CheckDosCoutInfo();
            }
            catch (Exception ex)
            {
                // Lookup errors are shown in a message box rather than propagated.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取折扣信息
        /// </summary>
        private void CheckDosCoutInfo()
        {
            try
            {
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
                chkCoupon.Enabled = true;
                // txtSale and every row's ZPrice and Price are first reset from SPrice, so
                // repeated calls never compound discounts. Example: SPrice 12, Counts 2, CountFlag
                // 1 gives Price 24.
                txtSale.Text = "0.0";
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()));
                    gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()));
                }
                // The combo discount is applied first, then the member discount. Each
                // GetDiscoutInfo call recomputes row prices from SPrice, so where both cover a row
                // the member rate is what stays in the grid. With ISCOUPON "0", any active
                // discount zeroes and locks the coupon payment.
                if (cmbDisCount.SelectedValue.ToString() != "0")
                {
                    GetDiscoutInfo(cmbDisCount.SelectedValue.ToString());
                    if (ParamInfo.ISCOUPON == "0")
                    {
                        txtCoupon.Text = "0.0";
                        chkCoupon.Checked = false;
                        chkCoupon.Enabled = false;
                    }
                }
                if (txtDisCount.Tag.ToString().Trim() != "")
                {
                    GetDiscoutInfo(txtDisCount.Tag.ToString().Trim());
                    if (ParamInfo.ISCOUPON == "0")
                    {
                        txtCoupon.Text = "0.0";
                        chkCoupon.Checked = false;
                        chkCoupon.Enabled = false;
                    }
                }
                // A blank cash box is normalised to "0.0" so that later conversions of it succeed.
                if (txtPriceF.Text.Trim() == "")
                {
                    txtPriceF.Text = "0.0";
                }
                // The base is the larger of the goods total txtPrice and the minimum charge
                // txtMin. Service is added, and savings and deposit are subtracted. Example: price
                // 80, min 100, service 10, sale 0, deposit 20 gives 90.0.
                if (Convert.ToDecimal(txtPrice.Text) > Convert.ToDecimal(txtMin.Text))
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - Convert.ToDecimal(txtDeposit.Text)).ToString("0.0");
                }
                else
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - Convert.ToDecimal(txtDeposit.Text)).ToString("0.0");
                }
                // ISROUNDING "1" rounds up to a whole amount, "2" rounds down and "3" rounds half
                // away from zero; any other value keeps one decimal. Example: 90.5 becomes 91.0,
                // 90.0 and 91.0 under the three modes.
                if (ParamInfo.ISROUNDING == "1")
                {
                    txtPriceY.Text = Math.Ceiling(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    txtPriceY.Text = Math.Floor(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    txtPriceY.Text = Math.Round(Convert.ToDecimal(txtPriceY.Text), 0, MidpointRounding.AwayFromZero).ToString("0.0");
                }
                // The change is recomputed from the new amount due, and focus returns to the cash
                // box for the next entry.
                ZhaoLing();
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取折扣信息
        /// </summary>
        /// <param name="discountID">折扣ID</param>
        /// <returns></returns>
        private void GetDiscoutInfo(string discountID)
        {
            try
            {
                //获取折扣信息
                sql = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + discountID;
                // Only enabled types (UseYn=0) are read. If no row matches the ID, the method
                // returns with all prices unchanged.
                DataTable dtType = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dtType.Rows.Count > 0)
                {
                    // DiscountFlag "0" applies on every day. "1" applies unless the column named
                    // after today's DayOfWeek (for example "Monday") holds "0". Any other flag
                    // returns without discounting.
                    if (dtType.Rows[0]["DiscountFlag"].ToString() == "0")
                    {

                    }
                    else if (dtType.Rows[0]["DiscountFlag"].ToString() == "1")
                    {
                        if (dtType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                        {
                            return;
                        }
                    }
                    else if (dtType.Rows[0]["DiscountFlag"].ToString() == "2")
                    {
                        // Flag "2" compares today's MMdd as an integer with StrDate and EndDate,
                        // both inclusive. Example: range 1201 to 1231 covers 1215 but not 1130.
                        if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < (Convert.ToInt32(dtType.Rows[0]["StrDate"].ToString())) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dtType.Rows[0]["EndDate"].ToString()))
                        {
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                    //获取商品信息
                    sql = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + discountID;
                    // TBDiscountRange gives one multiplier per product class for this discount.
                    DataTable dtClass = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    DataRow[] dt;
                    for (int i = 0; i < gvConsum.Rows.Count; i++)
                    {
                        // Only rows marked IsDiscount "1" and whose ClassID has a range entry are
                        // repriced. All others keep the undiscounted values written by
                        // CheckDosCoutInfo. Only the first matching range row is used.
                        if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                        {
                            dt = dtClass.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                            if (dt.Length > 0)
                            {
                                // DiscountValue is a price multiplier. Example: SPrice 20, Counts
                                // 3, CountFlag 1, value 0.8 gives ZPrice 16.0 and Price 48.0, and
                                // txtSale grows by 20·3·1·0.2 = 12.0. Each result is rounded to
                                // one decimal.
                                gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(dt[0]["DiscountValue"].ToString())).ToString("0.0");
                                gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(dt[0]["DiscountValue"].ToString())).ToString("0.0");
                                txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(dt[0]["DiscountValue"].ToString()))).ToString("0.0");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region"存储卡"

        /// <summary>
        /// 窗体移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlCunCar_MouseDown(object sender, MouseEventArgs e)
        {
            // The drag start is recorded as the pointer position inside the panel plus the panel's
            // current bounds.
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
                rect = pnlCC.Bounds;
            }
        }

        private void pnlCunCar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The pointer's displacement from the press point, measured in panel coordinates,
                // is converted to a form position for the panel's new origin. Only rect moves
                // during the drag; the panel itself is relocated on mouse up.
                isDrag = true;
                rect.Location = getPointToForm(new System.Drawing.Point(e.Location.X - mouseDownPoint.X, e.Location.Y - mouseDownPoint.Y));
                this.Refresh();
            }
        }

        private void pnlCunCar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The panel moves only if a drag actually happened. reset clears the drag state
                // either way, so the next press starts fresh.
                if (isDrag)
                {
                    isDrag = false;
                    pnlCC.Location = rect.Location;
                    this.Refresh();
                }
                reset();
            }
        }

        private void reset()
        {
            mouseDownPoint = Point.Empty;
            rect = System.Drawing.Rectangle.Empty;
            isDrag = false;
        }

        /// <summary>
        /// 设定坐标
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private Point getPointToForm(Point p)
        {
            // Maps a point from pnlCC coordinates to form client coordinates through screen space.
            // Example: a panel at (100,50) and a displacement of (10,5) gives (110,55).
            return this.PointToClient(pnlCC.PointToScreen(p));
        }

        private void chkCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The panel fields are cleared on both check and uncheck. The expected and paid
                // boxes get the current unpaid balance from Zhifu.
                txtCardCC.Text = "";
                txtCardCC.Tag = "";
                txtPWCC.Text = "";
                txtNameCC.Text = "";
                txtTypeCC.Text = "";
                txtPointCC.Text = "0.0";
                txtMoneyCC.Text = "0.0";
                txtYSCC.Text = Zhifu();
                txtZFCC.Text = Zhifu();
                lbMsgCC.Text = "请输入存储卡号和密码后单击查询按钮";
                btnOKCC.Enabled = true;
                // The panel is prefilled with the card number from the last member lookup, if
                // there was one.
                if (btnFind.Tag != null)
                {
                    txtCardCC.Text = btnFind.Tag.ToString();
                }
                pnlCC.Visible = chkCard.Checked;
                if (chkCard.Checked)
                {
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                }
                else
                {
                    // Unchecking cancels the stored-value payment and recomputes the change.
                    txtCard.Tag = "";
                    txtCard.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void txtCardCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from card number to password to the query button.
            if (e.KeyChar == '\x0d')
            {
                txtPWCC.Select();
            }
        }

        private void txtPWCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d')
            {
                btnCC.Select();
            }
        }

        private void txtZFCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d')
            {
                btnOKCC.Select();
            }
        }

        /// <summary>
        /// 查询会员信息按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCC_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: card number, password, card exists, password matches,
                // deposit type, not suspended (IsUse "1"), not expired. The first failure shows a
                // message, updates the panel label and returns.
                if (txtCardCC.Text.Trim() == "")
                {
                    ShowMessge(1, "请输入会员存储卡号！");
                    lbMsgCC.Text = "请输入会员存储卡号！";
                    ReSetControl();
                    txtCardCC.Focus();
                    return;
                }
                if (txtPWCC.Text.Trim() == "")
                {
                    ShowMessge(1, "请输入会员存储卡密码！");
                    lbMsgCC.Text = "请输入会员存储卡密码！";
                    txtPWCC.Focus();
                    return;
                }
                sql = "SELECT MenberID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName,(SELECT IsPoint FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsPoint,(SELECT IsDiscount FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDiscount, (SELECT IsDeposit FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE States<>'D' AND CardID='" + txtCardCC.Text.Replace("'", "''") + "'";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (dt.Rows.Count == 0)
                {
                    ShowMessge(1, "会员存储卡号不正确！");
                    lbMsgCC.Text = "会员存储卡号不正确！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }
                // The trimmed input is compared with the stored PassWord text exactly, including
                // case.
                if (dt.Rows[0]["PassWord"].ToString() != txtPWCC.Text.Trim())
                {
                    ShowMessge(1, "会员存储卡密码不正确！");
                    lbMsgCC.Text = "会员存储卡密码不正确！";
                    txtPWCC.Focus();
                    txtPWCC.Select(0, txtPWCC.Text.Length);
                    return;
                }
                if (dt.Rows[0]["IsDeposit"].ToString().ToUpper() == "0")
                {
                    ShowMessge(1, "因当前会员卡不是存储卡，不能进行结帐！");
                    lbMsgCC.Text = "因当前会员卡不是存储卡，不能进行结帐！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }
                if (dt.Rows[0]["IsUse"].ToString() == "1")
                {
                    ShowMessge(1, "因当前会员卡已被停用，不能进行结帐！");
                    lbMsgCC.Text = "因当前会员卡已被停用，不能进行结帐！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }
                // EndDate "00000000" means no expiry. Otherwise both dates are compared as
                // yyyyMMdd integers, whose numeric order matches calendar order, so the card is
                // still valid on its end day.
                if (dt.Rows[0]["EndDate"].ToString() != "00000000")
                {
                    if (Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()) < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        ShowMessge(1, "因当前会员卡已被过期，不能进行结帐！");
                        lbMsgCC.Text = "因当前会员卡已被过期，不能进行结帐！";
                        txtCardCC.Focus();
                        txtCardCC.Select(0, txtCardCC.Text.Length);
                        return;
                    }
                }
                // Results go into Tags for btnOKCC_Click: member ID in txtCardCC.Tag, the
                // IsDiscount value in txtMoneyCC.Tag and IsPoint in txtPointCC.Tag.
                txtNameCC.Text = dt.Rows[0]["MenberName"].ToString();
                txtCardCC.Tag = dt.Rows[0]["MenberID"].ToString();
                txtTypeCC.Text = dt.Rows[0]["MenberTypeName"].ToString();
                txtMoneyCC.Text = Convert.ToDecimal(dt.Rows[0]["Amount"].ToString()).ToString("0.0");
                txtMoneyCC.Tag = dt.Rows[0]["IsDiscount"].ToString();
                txtPointCC.Text = Convert.ToDecimal(dt.Rows[0]["Point"].ToString()).ToString("0.0");
                txtPointCC.Tag = dt.Rows[0]["IsPoint"].ToString();
                // The suggested payment is capped at the card balance. Example: balance 30.0 and
                // due 50.0 suggests 30.0.
                if (Convert.ToDecimal(txtMoneyCC.Text) < Convert.ToDecimal(txtYSCC.Text))
                {
                    txtZFCC.Text = Convert.ToDecimal(txtMoneyCC.Text).ToString("0.0");
                }
                txtZFCC.Focus();
                txtZFCC.Select(0, txtZFCC.Text.Length);
                lbMsgCC.Text = "请输入支付金额后单击确定按钮进行存储卡结帐！";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 清除充值卡信息
        /// </summary>
        private void ReSetControl()
        {
            // Clears every card-panel field and Tag and refills the amounts from Zhifu, so a
            // failed query leaves no stale member in the panel.
            txtCardCC.Text = "";
            txtCardCC.Tag = "";
            txtPWCC.Text = "";
            txtNameCC.Text = "";
            txtTypeCC.Text = "";
            txtPointCC.Text = "0.0";
            txtPointCC.Tag = "";
            txtMoneyCC.Text = "0.0";
            txtMoneyCC.Tag = "";
            txtYSCC.Text = Zhifu();
            txtZFCC.Text = Zhifu();
        }

        /// <summary>
        /// 确定存储卡支付金额按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOKCC_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty txtCardCC.Tag means no successful query has been made since the panel
                // opened.
                if (txtCardCC.Tag.ToString().Trim() == "")
                {
                    ShowMessge(1, "请正确设定会员卡信息！");
                    lbMsgCC.Text = "请正确设定会员卡信息！";
                    ReSetControl();
                    txtCardCC.Focus();
                    return;
                }
                // Non-numeric text makes Convert.ToDecimal throw; the catch below shows that error
                // in a message box.
                if (txtZFCC.Text.Trim() == "" || Convert.ToDecimal(txtZFCC.Text.Trim()) <= 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgCC.Text = "请正确输入支付金额！";
                    txtZFCC.Focus();
                    txtZFCC.Select(0, txtZFCC.Text.Length);
                    return;
                }
                //判断余额是否大于支付金额
                if (Convert.ToDecimal(txtZFCC.Text) > Convert.ToDecimal(txtMoneyCC.Text))
                {
                    ShowMessge(1, "支付金额不能大于卡余额！");
                    lbMsgCC.Text = "支付金额不能大于卡余额！";
                    txtZFCC.Focus();
                    txtZFCC.Select(0, txtZFCC.Text.Length);
                    return;
                }
                // txtCard gets the amount and txtCard.Tag the member ID, which btnFind_Click
                // compares against. chkCard.Tag gets the card number.
                txtCard.Text = txtZFCC.Text;
                txtCard.Tag = txtCardCC.Tag;
                chkCard.Tag = txtCardCC.Text;
                ZhaoLing();
                #region"取消原有折扣"
                // When member lookup is enabled, the stored-value card also becomes the discount
                // card. A type with neither points nor discount clears any member discount;
                // otherwise its details are copied as a lookup would. Prices are then recomputed,
                // which calls ZhaoLing again with the new amount due.
                if (btnFind.Enabled)
                {
                    if (Convert.ToDecimal(txtPointCC.Tag) == 0 && Convert.ToDecimal(txtMoneyCC.Tag) == 0)
                    {
                        btnFind.Tag = "";
                        txtDisCount.Tag = "";
                        txtDisCount.Text = "";
                        txtName.Text = "";
                        txtName.Tag = "";
                        txtPoint.Text = "0.0";
                        txtPoint.Tag = "";
                        cmbDisCount.Enabled = true;
                        chkCoupon.Enabled = true;
                    }
                    else
                    {
                        btnFind.Tag = txtCardCC.Text;
                        txtDisCount.Tag = txtMoneyCC.Tag;
                        txtDisCount.Text = "";
                        txtName.Text = txtNameCC.Text + "(" + txtTypeCC.Text + ")";
                        txtName.Tag = txtCardCC.Tag;
                        txtPoint.Text = txtPointCC.Text;
                        txtPoint.Tag = txtPointCC.Tag;
                    }
                    CheckDosCoutInfo();
                }

                #endregion
                pnlCC.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        private void chkCoupon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The coupon panel starts with both boxes set to the unpaid balance. Unchecking
                // zeroes the coupon payment and recomputes the change.
                txtYSDJJ.Text = Zhifu();
                txtZFDJJ.Text = Zhifu();
                lbMsgDJJ.Text = "请输入代金卷支付金额后单击确定按钮";
                pnlDJJ.Visible = chkCoupon.Checked;
                if (chkCoupon.Checked)
                {
                    txtZFDJJ.Focus();
                    txtZFDJJ.Select(0, txtZFDJJ.Text.Length);
                }
                else
                {
                    txtCoupon.Tag = "";
                    txtCoupon.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnOKDJJ_Click(object sender, EventArgs e)
        {
            try
            {
                decimal zfDJJ;
                // The amount is rejected when it is empty, the literal "0", non-numeric or
                // negative. It is not compared with the amount due.
                if (txtZFDJJ.Text.Trim() == "" || txtZFDJJ.Text.Trim() == "0" || !decimal.TryParse(txtZFDJJ.Text.Trim(), out zfDJJ) || zfDJJ < 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgDJJ.Text = "请正确输入支付金额！";
                    txtZFDJJ.Focus();
                    txtZFDJJ.Select(0, txtZFDJJ.Text.Length);
                    return;
                }
                txtCoupon.Text = txtZFDJJ.Text;
                ZhaoLing();
                pnlDJJ.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtZFDJJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d')
            {
                btnOKDJJ.Select();
            }
        }

        private void chkBank_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The bank card number is cleared each time, and both amount boxes start at the
                // unpaid balance.
                txtNunYH.Text = "";
                txtYSYH.Text = Zhifu();
                txtZFYH.Text = Zhifu();
                lbMsgYH.Text = "请输入银行卡号和支付金额后单击确定按钮";
                pnlYH.Visible = chkBank.Checked;
                if (chkBank.Checked)
                {
                    txtNunYH.Focus();
                }
                else
                {
                    txtBank.Tag = "";
                    txtBank.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void txtNunYH_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from card number to amount to the confirm button.
            if (e.KeyChar == '\x0d')
            {
                txtZFYH.Select();
            }
        }

        private void txtZFYH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d')
            {
                btnOKYH.Select();
            }
        }

        private void btnOKYH_Click(object sender, EventArgs e)
        {
            try
            {
                decimal zfYH;
                if (txtZFYH.Text.Trim() == "" || txtZFYH.Text.Trim() == "0" || !decimal.TryParse(txtZFYH.Text.Trim(), out zfYH) || zfYH < 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgYH.Text = "请正确输入支付金额！";
                    txtZFYH.Focus();
                    txtZFYH.Select(0, txtZFYH.Text.Length);
                    return;
                }
                // The bank amount goes into txtBank and the entered card number is kept in its
                // Tag.
                txtBank.Text = txtZFYH.Text;
                txtBank.Tag = txtNunYH.Text;
                ZhaoLing();
                pnlYH.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkGua_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Every charge-account field, including the candidate list listGZ, is reset before
                // the panel is shown or hidden. Unchecking also cancels the charge payment, and
                // errors are shown in a message box.
                txtCompanyGZ.Text = "";
                txtCompanyGZ.Tag = "";
                listGZ.Items.Clear();
                txtNameGZ.Text = "";
                txtTelGZ.Text = "";
                txtMaxGZ.Text = "0.0";
                txtMoneyGZ.Text = "0.0";
                txtYSGZ.Text = Zhifu();
                txtZFGZ.Text = Zhifu();
                lbMsgGZ.Text = "请选择要进行挂账的单位信息";
                pnlGZ.Visible = chkGua.Checked;
                if (chkGua.Checked)
                {
                    txtCompanyGZ.Focus();
                }
                else
                {
                    txtGua.Tag = "";
                    txtGua.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
