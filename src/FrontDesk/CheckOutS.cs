/*
 * Holds the control fields of the checkout form, which derives from BaseForm, along with the
 * override that frees them when the form is disposed. CheckOutS is partial, so these fields belong
 * to the one class shared by every declaration of CheckOutS, and any of those declarations can
 * read or set them. Dispose comes last in the form's life: when called explicitly it disposes the
 * components container, and then in every case it hands off to BaseForm, so the form's own
 * resources and child controls are released.
 */
namespace TortaVo.FrontDesk
{
    using TortaVo.Common.Controls;
    using System.Windows.Forms;

    public partial class CheckOutS : BaseForm
    {
        /// <summary>
        /// ImageButton and NumTextBox come from TortaVo.Common.Controls rather than
        /// System.Windows.Forms, so their behaviour is defined in that shared library.
        /// </summary>
        private ImageButton btnBack;
        private ImageButton btnMian;
        private ImageButton btnOK;
        private ImageButton btnOKCC;
        private ImageButton btnOKDJ;
        private ImageButton btnOKDJJ;
        private ImageButton btnOKGZ;
        private ImageButton btnOKSY;
        private ImageButton btnOKYH;
        private Button btnPrice;
        private Button btnPrint;
        private Button btnFind;
        private Button btnCC;
        private Button button1;
        /// <summary>
        /// The text-box grid columns are held as fields of the class, so any declaration of
        /// CheckOutS can reach a column through its field.
        /// </summary>
        private DataGridViewTextBoxColumn BuyFlag;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn ClassID;
        private DataGridViewTextBoxColumn CountFlag;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn CPrice;
        private ComboBox cmbDisCount;
        private DataGridViewTextBoxColumn InputID;
        private DataGridViewTextBoxColumn InTime;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn IsDiscount;
        private Panel pnlCC;
        private Panel pnlDJ;
        private Panel pnlDJJ;
        private Panel pnlGZ;
        private Panel pnlSY;
        private Panel pnlYH;
        private ListBox listGZ;
        private Label label25;
        private Label label27;
        private Label label29;
        private Label label3;
        private Label label31;
        private Label label37;
        private Label label4;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn OrderNo;
        /// <summary>
        /// This one statement declares three separate fields, so Price, SPrice and ZPrice are three
        /// distinct column objects that happen to share a type.
        /// </summary>
        private DataGridViewTextBoxColumn Price, SPrice, ZPrice;
        private DataGridViewTextBoxColumn TableID;
        private DataGridViewTextBoxColumn UnitName;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox gbDisCount;
        private CheckBox chkCard;
        private CheckBox chkSY;
        private CheckBox chkBank;
        private CheckBox chkCoupon;
        private CheckBox chkGua;
        private DataGridView gvConsum;
        private TextBox txtMemo;
        private Label lbDisCount;
        /// <summary>
        /// Many txt-prefixed fields are Labels, not TextBoxes: they only show values, and the user
        /// cannot type into them, so changes to these amounts come from code.
        /// </summary>
        private Label txtInputID;
        private Label lbInputID;
        private Label txtPrice;
        private Label lbPrice;
        private Label txtTable;
        private Label lbTable;
        private Label txtPoint;
        private Label lbPoint;
        private Label txtName;
        private Label lbName;
        private Label lbPriceF;
        private Label txtPriceY;
        private Label lbPriceY;
        private Label txtSale;
        private Label lbSale;
        private Label txtService;
        private Label lbService;
        private Label txtMin;
        private Label lbMin;
        private Label txtPriceL;
        private Label lbPriceL;
        private Label txtCard;
        private Label txtSy;
        private Label txtGua;
        private Label txtBank;
        private Label txtCoupon;
        private Label lbMemo;
        private TextBox txtDisCount;
        private Label lbCard;
        private Label lbDeposit;
        private Label txtDeposit;
        private Label lbPriceSY;
        private Label lbCardNum;
        private Label lbNameCC;
        private Label txtNameCC;
        private Label lbPW;
        private Label lbTypeCC;
        private Label txtTypeCC;
        private Label lbZFCC;
        private Label lbYSCC;
        private Label txtYSCC;
        private Label lbPointCC;
        private Label txtPointCC;
        private Label lbMoneyCC;
        private Label txtMoneyCC;
        private Label lbMsgCC;
        private Label lbZFDJJ;
        private Label lbYSDJJ;
        private Label txtYSDJJ;
        private Label lbMsgDJJ;
        private Label lbNumYH;
        private Label lbZFYH;
        private Label lbYSYH;
        private Label txtYSYH;
        private Label lbMsgYH;
        private Label lbZFGZ;
        private Label lbYSGZ;
        private Label txtYSGZ;
        private Label lbMoneyGZ;
        private Label txtMoneyGZ;
        private Label lbMaxGZ;
        private Label txtMaxGZ;
        private Label lbTelGZ;
        private Label txtTelGZ;
        private Label lbNameGZ;
        private Label txtNameGZ;
        private Label lbCompanyGZ;
        private TextBox txtCompanyGZ;
        private Label lbMsgGZ;
        private Label lbJEDJ;
        private Label lbMemoDJ;
        private TextBox txtMemoDJ;
        private Label lbYSDJ;
        private Label txtYSDJ;
        private Label lbInvoice;
        private Label lbGuestCount;
        private Label txtGuestCount;
        /// <summary>
        /// Amount inputs use NumTextBox, while txtCardCC, txtPWCC, txtNunYH and the other plain
        /// TextBox fields accept free text.
        /// </summary>
        private NumTextBox txtPriceF;
        private NumTextBox txtZFCC;
        private NumTextBox txtZFDJJ;
        private NumTextBox txtZFYH;
        private NumTextBox txtZFGZ;
        private NumTextBox txtPriceSY;
        private NumTextBox txtJEDJ;
        private NumTextBox txtInvoice;
        private TextBox txtCardCC;
        private TextBox txtPWCC;
        private TextBox txtNunYH;
        /// <summary>
        /// When disposing is true, the call came through Dispose() and managed objects may be
        /// released; when it is false, the call came from the finalizer and only the base class
        /// runs its cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead even when components was never assigned, which
            // would otherwise throw a NullReferenceException.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // This runs on both paths, so BaseForm and Form always get to free the window handle
            // and the child controls, whatever the value of disposing.
            base.Dispose(disposing);
        }
    }
}
