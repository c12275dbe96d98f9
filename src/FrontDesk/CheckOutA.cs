/*
 * Declares the controls that make up the checkout form and releases them when the form is
 * disposed. The fields are group boxes of read-only Labels, check boxes, a grid of consumed items,
 * and several Panels that each bundle typed inputs with an ImageButton. Dispose frees the
 * component container only on an explicit dispose and always hands off to BaseForm.
 */
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Controls;

namespace TortaVo.FrontDesk
{
    public partial class CheckOutA : BaseForm
    {
        /// <summary>
        /// groupBox1 holds the caption and value labels at the top of the form; every field here
        /// with a txt prefix and a Label type is read-only to the user, so only code can change its
        /// text.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label txtInputID;
        private System.Windows.Forms.Label lbInputID;
        private System.Windows.Forms.Label txtPrice;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label txtTable;
        private System.Windows.Forms.Label lbTable;
        private System.Windows.Forms.GroupBox gbDisCount;
        private System.Windows.Forms.Label txtPoint;
        private System.Windows.Forms.Label lbPoint;
        private System.Windows.Forms.Label txtName;
        private System.Windows.Forms.Label lbName;
        /// <summary>
        /// txtDisCount is a real TextBox, unlike the txt-prefixed Labels around it, so it takes
        /// typed input beside the cmbDisCount drop-down in gbDisCount.
        /// </summary>
        private System.Windows.Forms.TextBox txtDisCount;
        private System.Windows.Forms.Label lbCard;
        private System.Windows.Forms.ComboBox cmbDisCount;
        private System.Windows.Forms.Label lbDisCount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbPriceF;
        private System.Windows.Forms.Label txtPriceY;
        private System.Windows.Forms.Label lbPriceY;
        private System.Windows.Forms.Label txtSale;
        private System.Windows.Forms.Label lbSale;
        private System.Windows.Forms.Label txtService;
        private System.Windows.Forms.Label lbService;
        private System.Windows.Forms.Label txtMin;
        private System.Windows.Forms.Label lbMin;
        private System.Windows.Forms.Label txtPriceL;
        private System.Windows.Forms.Label lbPriceL;
        /// <summary>
        /// txtPriceF is a NumTextBox from the shared controls library rather than a plain TextBox;
        /// every typed amount on this form uses that type too: txtZFCC, txtZFDJJ, txtZFYH, txtZFGZ,
        /// txtPriceSY, txtJEDJ and txtInvoice.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtPriceF;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// The five CheckBox fields in groupBox4 (chkCard, chkSY, chkBank, chkCoupon, chkGua) each
        /// have a Label with a matching name (txtCard, txtSy, txtBank, txtCoupon, txtGua).
        /// </summary>
        private System.Windows.Forms.CheckBox chkCard;
        private System.Windows.Forms.Label txtCard;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkSY;
        private System.Windows.Forms.CheckBox chkBank;
        private System.Windows.Forms.CheckBox chkCoupon;
        private System.Windows.Forms.CheckBox chkGua;
        /// <summary>
        /// gvConsum is the only grid on the form; its columns are the DataGridViewTextBoxColumn
        /// fields declared further down.
        /// </summary>
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.TextBox txtMemo;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private System.Windows.Forms.Label lbMemo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label txtSy;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label txtGua;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label txtBank;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label txtCoupon;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label txtDeposit;
        private System.Windows.Forms.Label lbDeposit;
        private System.Windows.Forms.Button btnPrice;
        /// <summary>
        /// pnlCC holds two plain TextBox inputs (txtCardCC, txtPWCC), the NumTextBox txtZFCC,
        /// read-only value Labels, a lbMsgCC message Label and the btnOKCC ImageButton; the panels
        /// below repeat this layout of inputs, an amount box, a message Label and an OK button.
        /// </summary>
        private System.Windows.Forms.Panel pnlCC;
        private System.Windows.Forms.Button btnCC;
        private System.Windows.Forms.Label lbCardNum;
        private System.Windows.Forms.TextBox txtPWCC;
        private System.Windows.Forms.Label lbPW;
        private System.Windows.Forms.TextBox txtCardCC;
        private System.Windows.Forms.Label lbNameCC;
        private System.Windows.Forms.Label txtTypeCC;
        private System.Windows.Forms.Label lbTypeCC;
        private System.Windows.Forms.Label txtNameCC;
        private System.Windows.Forms.Label lbZFCC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label txtYSCC;
        private System.Windows.Forms.Label lbYSCC;
        private System.Windows.Forms.Label txtPointCC;
        private System.Windows.Forms.Label lbPointCC;
        private System.Windows.Forms.Label txtMoneyCC;
        private System.Windows.Forms.Label lbMoneyCC;
        private System.Windows.Forms.Label lbMsgCC;
        private TortaVo.Common.Controls.ImageButton btnOKCC;
        private TortaVo.Common.Controls.NumTextBox txtZFCC;
        /// <summary>
        /// pnlDJJ is the smallest of the message panels: one read-only value Label, the txtZFDJJ
        /// amount box, lbMsgDJJ and btnOKDJJ, with no free-text input.
        /// </summary>
        private System.Windows.Forms.Panel pnlDJJ;
        private TortaVo.Common.Controls.ImageButton btnOKDJJ;
        private System.Windows.Forms.Label lbMsgDJJ;
        private TortaVo.Common.Controls.NumTextBox txtZFDJJ;
        private System.Windows.Forms.Label lbZFDJJ;
        private System.Windows.Forms.Label txtYSDJJ;
        private System.Windows.Forms.Label lbYSDJJ;
        /// <summary>
        /// pnlYH adds a plain TextBox, txtNunYH, to the amount box and OK button.
        /// </summary>
        private System.Windows.Forms.Panel pnlYH;
        private System.Windows.Forms.TextBox txtNunYH;
        private System.Windows.Forms.Label lbNumYH;
        private TortaVo.Common.Controls.ImageButton btnOKYH;
        private System.Windows.Forms.Label lbMsgYH;
        private TortaVo.Common.Controls.NumTextBox txtZFYH;
        private System.Windows.Forms.Label lbZFYH;
        private System.Windows.Forms.Label txtYSYH;
        private System.Windows.Forms.Label lbYSYH;
        /// <summary>
        /// pnlGZ is the only panel with a ListBox; listGZ sits beside the txtCompanyGZ TextBox and
        /// several read-only Labels for the selected entry.
        /// </summary>
        private System.Windows.Forms.Panel pnlGZ;
        private TortaVo.Common.Controls.ImageButton btnOKGZ;
        private System.Windows.Forms.Label lbMsgGZ;
        private TortaVo.Common.Controls.NumTextBox txtZFGZ;
        private System.Windows.Forms.Label lbZFGZ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label txtYSGZ;
        private System.Windows.Forms.Label lbYSGZ;
        private System.Windows.Forms.Label txtMoneyGZ;
        private System.Windows.Forms.Label lbMoneyGZ;
        private System.Windows.Forms.Label txtMaxGZ;
        private System.Windows.Forms.Label lbMaxGZ;
        private System.Windows.Forms.Label txtTelGZ;
        private System.Windows.Forms.Label lbTelGZ;
        private System.Windows.Forms.Label txtNameGZ;
        private System.Windows.Forms.Label lbNameGZ;
        private System.Windows.Forms.Label lbCompanyGZ;
        private System.Windows.Forms.TextBox txtCompanyGZ;
        private System.Windows.Forms.ListBox listGZ;
        private TortaVo.Common.Controls.ImageButton btnMian;
        /// <summary>
        /// pnlSY has just an amount box and an OK button, with no message Label of its own.
        /// </summary>
        private System.Windows.Forms.Panel pnlSY;
        private TortaVo.Common.Controls.ImageButton btnOKSY;
        private TortaVo.Common.Controls.NumTextBox txtPriceSY;
        private System.Windows.Forms.Label lbPriceSY;
        /// <summary>
        /// All nineteen grid columns, TableID through OrderNo, are text columns; none is a check
        /// box or combo column, so flag values such as IsDiscount, BuyFlag and CountFlag show as
        /// text cells.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn TableID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn InTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        /// <summary>
        /// pnlDJ pairs the txtJEDJ amount box with a free-text txtMemoDJ TextBox and a read-only
        /// txtYSDJ Label.
        /// </summary>
        private System.Windows.Forms.Panel pnlDJ;
        private TortaVo.Common.Controls.ImageButton btnOKDJ;
        private TortaVo.Common.Controls.NumTextBox txtJEDJ;
        private System.Windows.Forms.Label lbJEDJ;
        private System.Windows.Forms.TextBox txtMemoDJ;
        private System.Windows.Forms.Label lbMemoDJ;
        private System.Windows.Forms.Label txtYSDJ;
        private System.Windows.Forms.Label lbYSDJ;
        /// <summary>
        /// txtInvoice is a NumTextBox placed outside the panels, so it stays available whichever
        /// panel is showing.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtInvoice;
        private System.Windows.Forms.Label lbInvoice;
        private System.Windows.Forms.Button button1;

        private System.Windows.Forms.Label txtGuestCount;
        private System.Windows.Forms.Label lbGuestCount;

        /// <summary>
        /// Releases the form's resources; WinForms calls this once with disposing true from
        /// Dispose() or Close, and with false from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // With disposing false, other managed objects may already be finalized, so the
            // container is left alone; components is also null when the form never created one,
            // and the check stops a NullReferenceException.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component added to it, such as timers or
                // tooltips, not the child controls, which Form disposes itself.
                components.Dispose();
            }
            // base.Dispose runs on both paths, so BaseForm and Form always release their window
            // handle and child controls even when no container was created.
            base.Dispose(disposing);
        }
    }
}
