/*
 * Runs the payment side panels of the checkout form: stored-value member card, voucher, bank card,
 * credit account (GZ) and per-line free discount, plus the final confirm button. Each panel opens
 * with its due and pay fields filled from Zhifu(). Its confirm handler checks the input, sometimes
 * against a row read through SqlHelper.ExecuteTables. It then copies the accepted amount into a
 * main-form box (txtCard, txtCoupon, txtBank, txtGua or txtSy) and calls ZhaoLing. Control Tags
 * carry state between steps: a member or company ID left in a Tag marks a finished lookup, and the
 * confirm handler requires it. The strGZ field blocks the company search while a chosen name is
 * written back into the search box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using Microsoft.Reporting.WinForms;

namespace TortaVo.FrontDesk
{
    /// <summary>
    /// 打折结帐(调整)的界面
    /// </summary>
    public partial class CheckOutA : BaseForm
    {


        #region 会员结帐

        /// <summary>
        /// 会员结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCC_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank card number resets the whole member panel through ReSetControl, so no
                // earlier member's details or Tags stay behind.
                if (txtCardCC.Text.Trim() == "")
                {
                    ShowMessge(1, "请输入会员存储卡号！");
                    lbMsgCC.Text = "请输入会员存储卡号！";
                    ReSetControl();
                    txtCardCC.Focus();
                    return;
                }

                // A blank password only moves focus back and keeps the card number already typed.
                if (txtPWCC.Text.Trim() == "")
                {
                    ShowMessge(1, "请输入会员存储卡密码！");
                    lbMsgCC.Text = "请输入会员存储卡密码！";
                    txtPWCC.Focus();
                    return;
                }

                // Reads one member by card number, skipping rows whose States is 'D'. Type-level
                // flags (IsPoint, IsDiscount, IsDeposit) and the localized type name come from
                // subqueries on TBMenberType. Single quotes in the card number are doubled to keep
                // the SQL literal intact. ParamInfo.LANGUAGE_FLAG is appended to column names to
                // pick the localized name columns.
                string sqlText = @"SELECT MenberID,PassWord,MenberName"+ParamInfo.LANGUAGE_FLAG+@" MenberName,(SELECT MenberTypeName"
                     +ParamInfo.LANGUAGE_FLAG + @" FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName,
                          (SELECT IsPoint FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsPoint,
                           (SELECT IsDiscount FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDiscount,
                            (SELECT IsDeposit FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDeposit,
                            Point,
                            Amount,IsUse,EndDate FROM TBMenberInfo WHERE States<>'D' AND CardID='" + txtCardCC.Text.Replace("'", "''") + "'";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                // An empty result means the card number matched no member row. Only the first row
                // is used after this point.
                if (dt.Rows.Count == 0)
                {
                    ShowMessge(1, "会员存储卡号不正确！");
                    lbMsgCC.Text = "会员存储卡号不正确！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }

                // The stored password is compared as plain text with the trimmed input, so leading
                // or trailing spaces typed in the password box are ignored.
                if (dt.Rows[0]["PassWord"].ToString() != txtPWCC.Text.Trim())
                {
                    ShowMessge(1, "会员存储卡密码不正确！");
                    lbMsgCC.Text = "会员存储卡密码不正确！";
                    txtPWCC.Focus();
                    txtPWCC.Select(0, txtPWCC.Text.Length);
                    return;
                }

                // Only member types whose IsDeposit is not "0" can pay from a card balance.
                if (dt.Rows[0]["IsDeposit"].ToString().ToUpper() == "0")
                {
                    ShowMessge(1, "因当前会员卡不是存储卡，不能进行结帐！");
                    lbMsgCC.Text = "因当前会员卡不是存储卡，不能进行结帐！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }

                // A card whose IsUse column reads "1" is rejected here.
                if (dt.Rows[0]["IsUse"].ToString() == "1")
                {
                    ShowMessge(1, "因当前会员卡已被停用，不能进行结帐！");
                    lbMsgCC.Text = "因当前会员卡已被停用，不能进行结帐！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }

                // EndDate is held as yyyyMMdd text. The value "00000000" skips the expiry check
                // entirely.
                if (dt.Rows[0]["EndDate"].ToString() != "00000000")
                {
                    // Both dates become yyyyMMdd integers, which compare in calendar order because
                    // the year digits lead. A card is rejected only when its end date is strictly
                    // before today, so it still works on its last day.
                    if (Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()) < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        ShowMessge(1, "因当前会员卡已被过期，不能进行结帐！");
                        lbMsgCC.Text = "因当前会员卡已被过期，不能进行结帐！";
                        txtCardCC.Focus();
                        txtCardCC.Select(0, txtCardCC.Text.Length);
                        return;
                    }
                }

                // Filling the panel also stores lookup results in Tags: MenberID in txtCardCC.Tag,
                // the type's IsDiscount flag in txtMoneyCC.Tag and its IsPoint flag in
                // txtPointCC.Tag. btnOKCC_Click reads all three.
                txtNameCC.Text = dt.Rows[0]["MenberName"].ToString();
                txtCardCC.Tag = dt.Rows[0]["MenberID"].ToString();
                txtTypeCC.Text = dt.Rows[0]["MenberTypeName"].ToString();
                txtMoneyCC.Text = Convert.ToDecimal(dt.Rows[0]["Amount"].ToString()).ToString("0.0");
                txtMoneyCC.Tag = dt.Rows[0]["IsDiscount"].ToString();
                txtPointCC.Text = Convert.ToDecimal(dt.Rows[0]["Point"].ToString()).ToString("0.0");
                txtPointCC.Tag = dt.Rows[0]["IsPoint"].ToString();

                // The suggested payment is capped at the card balance. For example, with a balance
                // of 80.0 and 120.0 due, txtZFCC becomes 80.0. If the balance covers the amount
                // due, the Zhifu() value stays.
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
        /// 清空会员结账信息
        /// </summary>
        private void ReSetControl()
        {
            // Returns the member panel to its empty state: card, password and member fields are
            // blanked, point and balance go to "0.0", and the due and pay boxes are refilled from
            // Zhifu(). Clearing txtCardCC.Tag makes btnOKCC_Click refuse to confirm until a new
            // lookup succeeds.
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
        /// 确认直接结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOKCC_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag holds the MenberID only after btnCC_Click passed every check, so an
                // empty Tag means no valid card has been looked up.
                if (txtCardCC.Tag.ToString().Trim() == "")
                {
                    ShowMessge(1, "请正确设定会员卡信息！");
                    lbMsgCC.Text = "请正确设定会员卡信息！";
                    ReSetControl();
                    txtCardCC.Focus();
                    return;
                }

                // The payment must be a positive number. Text that is not a number throws in
                // Convert.ToDecimal and ends in the message box in the catch block.
                if (txtZFCC.Text.Trim() == "" || Convert.ToDecimal(txtZFCC.Text.Trim()) <= 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgCC.Text = "请正确输入支付金额！";
                    txtZFCC.Focus();
                    txtZFCC.Select(0, txtZFCC.Text.Length);
                    return;
                }

                // The payment may equal the card balance but not exceed it. The balance is read
                // back from txtMoneyCC, which btnCC_Click filled.
                if (Convert.ToDecimal(txtZFCC.Text) > Convert.ToDecimal(txtMoneyCC.Text))
                {
                    ShowMessge(1, "支付金额不能大于卡余额！");
                    lbMsgCC.Text = "支付金额不能大于卡余额！";
                    txtZFCC.Focus();
                    txtZFCC.Select(0, txtZFCC.Text.Length);
                    return;
                }

                // The card payment is handed to the main form: the amount goes into txtCard, the
                // member ID into txtCard.Tag and the card number into chkCard.Tag. ZhaoLing runs
                // after these fields are set.
                txtCard.Text = txtZFCC.Text;
                txtCard.Tag = txtCardCC.Tag;
                chkCard.Tag = txtCardCC.Text;

                ZhaoLing();

                // Member details are pushed into the main form's discount area only while btnFind
                // is enabled.
                if (btnFind.Enabled)
                {

                        // Both Tags hold the member type's flags as text. When the type grants
                        // neither points nor discount, the main form's member fields are cleared
                        // and the discount combo and voucher checkbox are enabled again. Otherwise
                        // the member's name, type, points and discount flag are copied across.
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
                            // The card number goes into btnFind.Tag and the discount flag into
                            // txtDisCount.Tag. The display name is built as "name(type)".
                            btnFind.Tag = txtCardCC.Text;
                            txtDisCount.Tag = txtMoneyCC.Tag;
                            txtDisCount.Text = "";
                            txtName.Text = txtNameCC.Text + "(" + txtTypeCC.Text + ")";
                            txtName.Tag = txtCardCC.Tag;
                            txtPoint.Text = txtPointCC.Text;
                            txtPoint.Tag = txtPointCC.Tag;
                        }
                        // CheckDosCoutInfo runs on both branches, after the member fields have
                        // been set or cleared.
                        CheckDosCoutInfo();

                }

                // On success the panel closes and focus returns to txtPriceF with its text
                // selected. Errors are shown in a message box instead of being passed on.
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

        #region  代金结帐

        /// <summary>
        /// 代金结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCoupon_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // Each time the checkbox changes, the voucher panel's due and pay boxes are
                // refilled from Zhifu(), so both start at the same value.
                txtYSDJJ.Text = Zhifu();
                txtZFDJJ.Text = Zhifu();
                lbMsgDJJ.Text = "请输入代金卷支付金额后单击确定按钮";
                // Panel visibility follows the checkbox. Checking it opens the panel for input;
                // unchecking it clears the voucher amount and Tag on the main form and calls
                // ZhaoLing.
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

        /// <summary>
        /// 确认代金结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOKDJJ_Click(object sender, EventArgs e)
        {
            try
            {
                decimal zfDJJ;
                // Rejected inputs: empty text, the exact text "0", text that does not parse as a
                // decimal, and negative amounts. TryParse keeps bad text from throwing here.
                if (txtZFDJJ.Text.Trim() == "" || txtZFDJJ.Text.Trim() == "0" || !decimal.TryParse(txtZFDJJ.Text.Trim(), out zfDJJ) || zfDJJ < 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgDJJ.Text = "请正确输入支付金额！";
                    txtZFDJJ.Focus();
                    txtZFDJJ.Select(0, txtZFDJJ.Text.Length);
                    return;
                }

                // The typed text is copied as it stands into txtCoupon before ZhaoLing runs. The
                // panel stays open if validation fails.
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

        /// <summary>
        /// 敲打回车，执行默认动作--代金结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZFDJJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                // Enter moves focus to the confirm button instead of clicking it, so the next
                // Enter press on the focused button runs the confirmation.
                btnOKDJJ.Select();

            }
        }
        #endregion

        #region 银行结帐

        /// <summary>
        /// 银行结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBank_CheckedChanged(object sender, EventArgs e)
        {

            try
            {                
                // The bank card number is cleared and both amount boxes are refilled from Zhifu()
                // each time the checkbox changes.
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
                    // Unchecking removes the bank payment: the amount goes back to "0.0", the
                    // stored card number Tag is cleared, and ZhaoLing runs.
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

        /// <summary>
        /// 敲打回车，执行默认动作--银行结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNunYH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the card number box moves on to the amount box, then Enter there moves
                // to the confirm button.
                txtZFYH.Select();
            }
        }

        /// <summary>
        /// 敲打回车，执行默认动作--银行结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZFYH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnOKYH.Select();
            }
        }

        /// <summary>
        /// 确认银行结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOKYH_Click(object sender, EventArgs e)
        {
            try
            {
                decimal zfYH;
                // Uses the same amount checks as the voucher panel. The bank card number itself is
                // not checked and may be empty.
                if (txtZFYH.Text.Trim() == "" || txtZFYH.Text.Trim() == "0" || !decimal.TryParse(txtZFYH.Text.Trim(), out zfYH) || zfYH < 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgYH.Text = "请正确输入支付金额！";
                    txtZFYH.Focus();
                    txtZFYH.Select(0, txtZFYH.Text.Length);
                    return;
                }

                // The amount goes into txtBank and the bank card number into its Tag.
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
        #endregion

        #region 挂账结帐


        /// <summary>
        /// 挂账结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGua_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // Every toggle clears the company search, the suggestion list and the fetched
                // contact and limit fields. A company from an earlier opening is not kept.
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
                    // Unchecking removes the credit payment from the main form and calls ZhaoLing.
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


        /// <summary>
        /// 挂账结帐-单位名称单元格切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCompanyGZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // strGZ is 1 only while a chosen company name is written into this box, so that
                // write does not start a new search or clear the Tag just set.
                if (strGZ == 1)
                {
                    return;
                }
                // Any typed change drops the stored CompanyID, so btnOKGZ_Click refuses a company
                // until one is picked from the list again.
                txtCompanyGZ.Tag = "";

                // An empty search box hides the suggestion list and skips the query.
                if (txtCompanyGZ.Text.Trim() == "")
                {
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    return;
                }

                // Substring search over CompanyID, QueryID and the localized company name, limited
                // to rows with UseYn=0 and States not 'D'. Each copy of the input has its single
                // quotes doubled.
                string sqlText = @"SELECT CompanyName"+ParamInfo.LANGUAGE_FLAG+@" CompanyName,CompanyID FROM TBCreditCompany WHERE UseYn=0 AND 
                                States<>'D' AND (CompanyID LIKE '%" + txtCompanyGZ.Text.Replace("'", "''") + "%' OR  QueryID LIKE '%" + txtCompanyGZ.Text.Replace("'", "''")
                                              + "%' OR   CompanyName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + txtCompanyGZ.Text.Replace("'", "''") + "%')";

                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                // The list shows CompanyName and carries CompanyID as its value. With no matches
                // it is unbound and hidden.
                if (dt.Rows.Count > 0)
                {
                    listGZ.DataSource = dt;
                    listGZ.DisplayMember = "CompanyName";
                    listGZ.ValueMember = "CompanyID";
                    listGZ.Visible = true;
                }
                else
                {
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 隐藏自动查询页面--挂账结帐 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlGZ_Click(object sender, EventArgs e)
        {
            // Clicking the panel background closes the suggestion list without choosing a company.
            listGZ.DataSource = null;
            listGZ.Visible = false;
        }

        /// <summary>
        /// 挂账结帐-UI界面单元格敲打事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCompanyGZ_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys only matter while the suggestion list is showing. Key code 40 is the Down
            // arrow, which hands focus to the list, and 13 is Enter, which picks the list's
            // current item straight from the text box.
            if (listGZ.Visible == true)
            {
                if (e.KeyValue == 40)
                {
                    listGZ.Focus();
                }
                else if (e.KeyValue == 13)
                {
                    // Enter with no highlighted item does nothing.
                    if (listGZ.SelectedItem == null)
                    {
                        return;
                    }
                    try
                    {
                    // The flag is raised around the write so txtCompanyGZ_TextChanged returns
                    // early and keeps the list and Tag it would otherwise reset.
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;

                    // Reads the chosen company's contact, phone, credit limit (MaxMoney) and
                    // current credit amount (CreditAmount). The same query and handling appear in
                    // listGZ_KeyDown and listGZ_MouseClick.
                    string sqlText = @"SELECT Tel,Contact"+ParamInfo.LANGUAGE_FLAG+@" Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                    if (dt.Rows.Count > 0)
                    {
                        txtNameGZ.Text = dt.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = dt.Rows[0]["Tel"].ToString();
                        txtMaxGZ.Text = Convert.ToDecimal(dt.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(dt.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    }
                    else
                    {
                        // If the company row is missing, the Tag is cleared again so the confirm
                        // handler will refuse it.
                        txtCompanyGZ.Tag = "";
                        lbMsgGZ.Text = "挂账单位信息不正确";
                        txtCompanyGZ.Focus();
                        txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                    }

                    // The list is closed after each selection attempt, whether or not the company
                    // was found.
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    strGZ = 0;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }


        /// <summary>
        /// 挂账结帐-UI界面头List科打事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listGZ_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up (38) and Down (40) are left to the list's own item navigation. Enter (13)
                // takes the highlighted company, and any other key returns focus to the search box
                // so typing goes on there.
                if (e.KeyValue == 38 || e.KeyValue == 40)
                {

                }
                else if (e.KeyValue == 13)
                {
                    // Selection follows the same steps as pressing Enter in the search box: write
                    // the name under the strGZ guard, store the CompanyID in the Tag, then load
                    // the company's figures.
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;

                    string sqlText = @"SELECT Tel,Contact"+ParamInfo.LANGUAGE_FLAG+@" Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                    if (dt.Rows.Count > 0)
                    {
                        txtNameGZ.Text = dt.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = dt.Rows[0]["Tel"].ToString();
                        txtMaxGZ.Text = Convert.ToDecimal(dt.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(dt.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    }
                    else
                    {
                        txtCompanyGZ.Tag = "";
                        lbMsgGZ.Text = "挂账单位信息不正确";
                        txtCompanyGZ.Focus();
                        txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                    }

                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    strGZ = 0;
                }
                else
                {
                    // Typing a character while the list has focus sends focus back to the search
                    // box.
                    txtCompanyGZ.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 挂账结帐-敲打回车，执行默认动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZFGZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                // Enter moves focus to the credit confirm button, so a second Enter confirms.
                btnOKGZ.Select();

            }
        }

        /// <summary>
        /// 确认挂账结帐按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOKGZ_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is non-empty only after a company was chosen from the list and its row
                // was found.
                if (txtCompanyGZ.Tag.ToString().Trim() == "")
                {
                    ShowMessge(1, "挂账单位信息不正确！");
                    lbMsgGZ.Text = "挂账单位信息不正确！";
                    return;
                }

                // An amount that is not a number throws in Convert.ToDecimal and is reported by
                // the catch block.
                if (txtZFGZ.Text.Trim() == "" || txtZFGZ.Text.Trim() == "0" || Convert.ToDecimal(txtZFGZ.Text.Trim()) < 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgGZ.Text = "请正确输入支付金额！";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    return;
                }

                // The new charge plus the existing credit amount may reach the limit but not pass
                // it. For example, a limit of 1000.0 with 800.0 already used accepts 200 (total
                // 1000.0) and rejects 250 (total 1050.0).
                if (Convert.ToDecimal(txtMaxGZ.Text) < Convert.ToDecimal(txtMoneyGZ.Text) + Convert.ToDecimal(txtZFGZ.Text))
                {
                    ShowMessge(1, "挂账金额超出最大挂账限额！");
                    lbMsgGZ.Text = "挂账金额超出最大挂账限额！";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    return;
                }

                // The main form receives the amount in txtGua, the CompanyID in txtGua.Tag and the
                // company's credit amount before this charge in chkGua.Tag.
                txtGua.Text = txtZFGZ.Text;
                txtGua.Tag = txtCompanyGZ.Tag;
                chkGua.Tag = txtMoneyGZ.Text;
                ZhaoLing();
                pnlGZ.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 挂账结帐-鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listGZ_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse click selects a company the same way as Enter in the list or in the
                // search box.
                strGZ = 1;
                txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                strGZ = 0;

                string sqlText = @"SELECT Tel,Contact"+ParamInfo.LANGUAGE_FLAG+@" Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                if (dt.Rows.Count > 0)
                {
                    txtNameGZ.Text = dt.Rows[0]["Contact"].ToString();
                    txtTelGZ.Text = dt.Rows[0]["Tel"].ToString();
                    txtMaxGZ.Text = Convert.ToDecimal(dt.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                    txtMoneyGZ.Text = Convert.ToDecimal(dt.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                    lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                }
                else
                {
                    txtCompanyGZ.Tag = "";
                    lbMsgGZ.Text = "挂账单位信息不正确";
                    txtCompanyGZ.Focus();
                    txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                }

                // The list is closed whether or not the company row was found.
                listGZ.DataSource = null;
                listGZ.Visible = false;
                strGZ = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region  折扣结帐

        /// <summary>
        /// 折扣结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSY_CheckedChanged(object sender, EventArgs e)
        {
            // Only unchecking acts here: it zeroes the total discount and clears the memo, then
            // calls CheckDosCoutInfo. Grid prices already changed are not restored by this
            // handler.
            if (chkSY.Checked == false)
            {
                txtSy.Text = "0.0";
                txtMemo.Text = "";
                CheckDosCoutInfo();
            }
        }

        /// <summary>
        /// 折扣结帐-列双击时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvConsum_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Editing a line price requires the discount checkbox to be ticked first.
            if (chkSY.Checked == false)
            {
                ShowMessge(1, "请选择任意打折选项！");
                return;
            }

            if (gvConsum.SelectedRows.Count == 0)
            {
                return;
            }

            // The price editor opens only for rows whose IsDiscount cell is "1" and whose BuyFlag
            // cell is "1" or "5". For other rows the double-click does nothing. The current ZPrice
            // is kept in txtPriceSY.Tag as the price before the edit.
            if (gvConsum.SelectedRows[0].Cells["IsDiscount"].Value.ToString() == "1" && (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5"))
            {
                txtPriceSY.Text = gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                txtPriceSY.Tag = gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                pnlSY.Visible = true;
                txtPriceSY.Focus();
                txtPriceSY.Select(0, txtPriceSY.Text.Length);
            }
        }

        /// <summary>
        /// 折扣结帐-敲打回车，执行默认动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPriceSY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                // Enter moves focus to the discount confirm button.
                btnOKSY.Select();

            }
        }

        /// <summary>
        /// 确认折扣结帐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOKSY_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a blank price is caught here. Text that is not a number fails on the
                // conversions below and is reported by the catch block.
                if (txtPriceSY.Text.Trim() == "")
                {
                    ShowMessge(1, "请正确输入折后单价！");
                    return;
                }

                // The new unit price is written to the selected row first, because the next two
                // lines read it back from the cell.
                gvConsum.SelectedRows[0].Cells["ZPrice"].Value = txtPriceSY.Text;
                // The line total is ZPrice × Counts × CountFlag, formatted to one decimal. For
                // example, a new price of 25, Counts 2 and CountFlag 1 give 50.0.
                gvConsum.SelectedRows[0].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["ZPrice"].Value) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(gvConsum.SelectedRows[0].Cells["CountFlag"].Value)).ToString("0.0");
                // The total discount grows by (price before edit − new price) × Counts ×
                // CountFlag. In the same example, with 30 before the edit, txtSy goes up by 10.
                // Repeated edits add up in txtSy, each measured from the ZPrice shown when its
                // editor was opened.
                txtSy.Text = Convert.ToDecimal(Convert.ToDecimal(txtSy.Text) + (Convert.ToDecimal(txtPriceSY.Tag) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["ZPrice"].Value)) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(gvConsum.SelectedRows[0].Cells["CountFlag"].Value)).ToString("0.0");

                ZhaoLing();
                // A fixed memo text is recorded after every accepted price edit.
                txtMemo.Text = "因客人要求，进行任意打折";
                pnlSY.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region  确认一般结帐（调整）

        /// <summary>
        /// 确认结帐-一般客人(调整)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The final confirmation is handed to GetCheckOut with the arguments "0" and 0.
                // Any exception it raises is shown in a message box.
                GetCheckOut("0", 0);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
