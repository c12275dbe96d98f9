/*
 * Handles the credit-company part of checkout and the free per-item discount. Typing in
 * txtCompanyGZ runs a substring search against TBCreditCompany and shows the matches in listGZ;
 * Enter in the box or the list, or a click on the list, fills in the chosen company's contact,
 * phone, limit and current credit. btnOKGZ_Click checks the typed amount against that limit and
 * passes the result to the main checkout fields txtGua, txtGua.Tag and chkGua.Tag before ZhaoLing
 * is called. A double-click on a discountable grid row opens pnlSY, whose OK button rewrites that
 * row's price and adds the saving to txtSy. The shared strGZ flag is set to 1 around every write
 * the code itself makes to txtCompanyGZ.Text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public partial class CheckOutS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Live search for credit companies. Any edit clears the Tag, so a company counts as chosen
        /// only after one of the three selection handlers writes its ID back. Those handlers set
        /// strGZ to 1 while they write the text, so their writes skip this search.
        /// </summary>
        private void txtCompanyGZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (strGZ == 1)
                {
                    return;
                }
                txtCompanyGZ.Tag = "";
                // Blank input hides the list instead of searching.
                if (txtCompanyGZ.Text.Trim() == "")
                {
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    return;
                }
                // Single quotes are doubled so the typed text stays inside the SQL string literal.
                // The key is matched as a substring of the ID, the QueryID or the name column for
                // the current LANGUAGE_FLAG, among rows with UseYn=0 and States other than 'D'.
                string key = txtCompanyGZ.Text.Replace("'", "''");
                sql = "SELECT CompanyName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " CompanyName,CompanyID FROM TBCreditCompany WHERE UseYn=0 AND States<>'D' AND (CompanyID LIKE '%" + key + "%' OR " +
                    " QueryID LIKE '%" + key + "%' OR " +
                     " CompanyName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " LIKE '%" + key + "%')";
                DataTable tlist = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                // The list displays the name and yields CompanyID as SelectedValue, which the
                // selection handlers copy into txtCompanyGZ.Tag.
                if (tlist.Rows.Count > 0)
                {
                    listGZ.DataSource = tlist;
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
        /// Clicking the panel background closes the suggestion list without choosing a company.
        /// </summary>
        private void pnlGZ_Click(object sender, EventArgs e)
        {
            listGZ.DataSource = null;
            listGZ.Visible = false;
        }

        /// <summary>
        /// While the list is open, Down arrow (key 40) moves focus into it so the user can browse.
        /// Enter (13) takes the list's current selection, as if it had been chosen there.
        /// </summary>
        private void txtCompanyGZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (listGZ.Visible)
            {
                if (e.KeyValue == 40)
                {
                    listGZ.Focus();
                }
                else if (e.KeyValue == 13)
                {
                    if (listGZ.SelectedItem == null)
                    {
                        return;
                    }
                    try
                    {
                    // strGZ brackets the write to Text so TextChanged returns early and neither
                    // clears the Tag nor re-runs the search. The Tag set right after holds the
                    // CompanyID.
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;

                    // Loads the company's contact, phone, limit and current credit. Both amounts
                    // are passed through decimal and shown with one decimal place, so 1500 becomes
                    // 1500.0; btnOKGZ_Click parses them back later.
                    sql = "SELECT Tel,Contact" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable tlist = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (tlist.Rows.Count > 0)
                    {
                        txtNameGZ.Text = tlist.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = tlist.Rows[0]["Tel"].ToString();
                        txtMaxGZ.Text = Convert.ToDecimal(tlist.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(tlist.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    }
                    else
                    {
                        // No row for the ID: the Tag is cleared so btnOKGZ_Click refuses to
                        // continue, and the text is selected for retyping.
                        txtCompanyGZ.Tag = "";
                        lbMsgGZ.Text = "挂账单位信息不正确";
                        txtCompanyGZ.Focus();
                        txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                    }
                    // The list is closed on both outcomes, and strGZ is reset to 0 once more.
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
        /// Keyboard handling inside the suggestion list. Up and Down (38, 40) are left to the
        /// list's own navigation. Enter selects the highlighted company with the same steps as
        /// txtCompanyGZ_KeyDown. Any other key returns focus to the search box so that typing
        /// continues there.
        /// </summary>
        private void listGZ_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 38 || e.KeyValue == 40)
                {
                    return;
                }
                else if (e.KeyValue == 13)
                {
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;

                    sql = "SELECT Tel,Contact" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable tlist = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (tlist.Rows.Count > 0)
                    {
                        txtNameGZ.Text = tlist.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = tlist.Rows[0]["Tel"].ToString();
                        txtMaxGZ.Text = Convert.ToDecimal(tlist.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(tlist.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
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
                    txtCompanyGZ.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter in the amount box moves focus to the OK button, so the next Enter presses it.
        /// </summary>
        private void txtZFGZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnOKGZ.Select();
            }
        }

        /// <summary>
        /// Confirms the credit payment. Checks run in this order: a company must be chosen
        /// (non-empty Tag); the amount must be non-blank, not "0" and not negative; the limit must
        /// cover the current credit plus this amount.
        /// </summary>
        private void btnOKGZ_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtCompanyGZ.Tag.ToString().Trim() == "")
                {
                    ShowMessge(1, "挂账单位信息不正确！");
                    lbMsgGZ.Text = "挂账单位信息不正确！";
                    return;
                }

                if (txtZFGZ.Text.Trim() == "" || txtZFGZ.Text.Trim() == "0" || Convert.ToDecimal(txtZFGZ.Text.Trim()) < 0)
                {
                    ShowMessge(1, "请正确输入支付金额！");
                    lbMsgGZ.Text = "请正确输入支付金额！";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    return;
                }

                // The amount is rejected only when the limit is strictly below the new total. With
                // a limit of 1000.0 and current credit of 800.0, an amount of 200 passes (exactly
                // 1000), while 250 is refused (1050).
                if (Convert.ToDecimal(txtMaxGZ.Text) < Convert.ToDecimal(txtMoneyGZ.Text) + Convert.ToDecimal(txtZFGZ.Text))
                {
                    ShowMessge(1, "挂账金额超出最大挂账限额！");
                    lbMsgGZ.Text = "挂账金额超出最大挂账限额！";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    return;
                }
                // Hands the result to the main checkout fields: the amount, the company ID and the
                // company's current credit are all set before ZhaoLing is called.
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
        /// Mouse selection in the list. It follows the same sequence as the Enter handlers,
        /// including the strGZ guard around the text write.
        /// </summary>
        private void listGZ_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                strGZ = 1;
                txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                strGZ = 0;

                sql = "SELECT Tel,Contact" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                DataTable tlist = TortaVo.Common.Function.SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (tlist.Rows.Count > 0)
                {
                    txtNameGZ.Text = tlist.Rows[0]["Contact"].ToString();
                    txtTelGZ.Text = tlist.Rows[0]["Tel"].ToString();
                    txtMaxGZ.Text = Convert.ToDecimal(tlist.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                    txtMoneyGZ.Text = Convert.ToDecimal(tlist.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unchecking the free-discount option sets the accumulated discount back to 0.0 and clears
        /// the memo before CheckDosCoutInfo runs.
        /// </summary>
        private void chkSY_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSY.Checked == false)
            {
                txtSy.Text = "0.0";
                txtMemo.Text = "";
                CheckDosCoutInfo();
            }
        }

        /// <summary>
        /// Opens the price editor only when the free-discount option is on, a row is selected, the
        /// row has IsDiscount "1" and its BuyFlag is "1" or "5"; other rows are ignored silently.
        /// The current ZPrice is kept in the Tag so btnOKSY_Click can work out the reduction.
        /// </summary>
        private void gvConsum_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (chkSY.Checked == false)
            {
                ShowMessge(1, "请选择任意打折选项！");
                return;
            }
            if (gvConsum.SelectedRows.Count == 0)
            {
                return;
            }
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
        /// Enter moves focus to the OK button of the price editor.
        /// </summary>
        private void txtPriceSY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnOKSY.Select();
            }
        }

        /// <summary>
        /// Applies the new unit price to the selected row and adds the difference to the running
        /// discount in txtSy.
        /// </summary>
        private void btnOKSY_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtPriceSY.Text.Trim() == "")
                {
                    ShowMessge(1, "请正确输入折后单价！");
                    return;
                }

                // ZPrice is overwritten first, so the next two lines read the new price while the
                // Tag still holds the old one. Example: old price 20, new price 15, Counts 2 and
                // CountFlag 1 give a Price of 30.0 and add (20 − 15) × 2 = 10.0 to txtSy. A new
                // price above the old one makes the addition negative.
                gvConsum.SelectedRows[0].Cells["ZPrice"].Value = txtPriceSY.Text;
                gvConsum.SelectedRows[0].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["ZPrice"].Value) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(gvConsum.SelectedRows[0].Cells["CountFlag"].Value)).ToString("0.0");
                txtSy.Text = Convert.ToDecimal(Convert.ToDecimal(txtSy.Text) + (Convert.ToDecimal(txtPriceSY.Tag) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["ZPrice"].Value)) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(gvConsum.SelectedRows[0].Cells["CountFlag"].Value)).ToString("0.0");
                ZhaoLing();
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

        /// <summary>
        /// Normal checkout: mode "0" with no custom amount, unlike the mode "1" call made from
        /// btnOKDJ_Click.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                GetCheckOut("0", 0);
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
