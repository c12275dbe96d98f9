/*
 * Lets the cashier replace the bill total with a typed amount. btnPrice_Click opens pnlDJ, Enter
 * moves focus from the amount to the memo and then to OK, and btnOKDJ_Click passes the amount to
 * GetCheckOut in mode "1".
 */
using System;
using System.Data;
using System.Linq;
using TortaVo.Common;
using TortaVo.Common.Controls;
using TortaVo.FrontDesk;
using System.Data.SQLite;
using System.Windows.Forms;

namespace TortaVo.FrontDesk {
    /// <summary>
    /// CheckOutS.cs
    /// 小食堂结账处理
    /// </summary>
    public partial class CheckOutS : BaseForm {
        #region 任意定价

        /// <summary>
        /// 自定义价格抹零处理
        /// 票据的总金额在此被允许修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrice_Click(object sender, EventArgs e) {
            try {
                // txtYSDJ shows txtPriceL negated, so 12.5 shows as -12.5. The amount starts at
                // 0.0 with a preset memo.
                txtYSDJ.Text = (-Convert.ToDecimal(txtPriceL.Text)).ToString("0.0");
                txtJEDJ.Text = "0.0";
                txtMemoDJ.Text = "结账抹零";
                pnlDJ.Visible = true;
                txtJEDJ.Focus();
                txtJEDJ.Select(0, txtJEDJ.Text.Length);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter moves focus from the amount to the memo.
        /// </summary>
        private void txtJEDJ_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                txtMemoDJ.Focus();
            }
        }

        private void txtMemoDJ_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                btnOKDJ.Select();
            }
        }

        /// <summary>
        /// 抹零确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOKDJ_Click(object sender, EventArgs e) {
            // Both the amount and the memo are required. A non-numeric amount throws in
            // Convert.ToDecimal, and the catch shows the message.
            try {
                if (txtJEDJ.Text.Trim() == "") {
                    ShowMessge(1, "请正确输入任意定价金额！");
                    txtJEDJ.Focus();
                    return;
                }

                if (txtMemoDJ.Text.Trim() == "") {
                    ShowMessge(1, "请输入任意定价的备注信息！");
                    txtMemoDJ.Focus();
                    return;
                }

                GetCheckOut("1", Convert.ToDecimal(txtJEDJ.Text));

                return;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion 任意定价
    }
}
