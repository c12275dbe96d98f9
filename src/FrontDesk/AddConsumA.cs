/*
 * Declares the controls and state of a WinForms ordering form derived from BaseForm, and releases
 * its component container on disposal. The controls are a tab control with two pages, a tree view
 * and a set of data grids, with two sets of text columns whose names differ by a trailing 0. They
 * also include quantity inputs on a pop-up panel, buttons, labels for table, menu and deposit, a
 * context menu, and a DataTable field for order lines.
 */
using System.Windows.Forms;
using System.Data;

using TortaVo.Common.Controls;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumA : BaseForm
	{
        private Label lbMenu;
        private Label txtMenu;
        private GroupBox groupBox1;
        /// <summary>
        /// NumTextBox comes from TortaVo.Common.Controls; txtNum, txtNumP and txtMan are its
        /// instances here.
        /// </summary>
        private NumTextBox txtNum;
        private Label lbNum;
        private TextBox txtID;
        private Label lbID;
        private ImageButton btnOK;
        private TabControl tabMenu;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView gvList;
        private DataGridView gvConsum;
        private Label txtTable;
        private Label lbTable;
        private ImageButton btnAddConsum;
        private Button btnMemo;
        private ComboBox cmbType;
        private ImageList imageList1;
        private TreeView tvClass;
        /// <summary>
        /// Panel holding the second quantity box (txtNumP), its label and the add and cancel
        /// buttons.
        /// </summary>
        private Panel pnlNum;
        private Button btnCancel;

        private NumTextBox txtNumP;
        private Button btnAdd;

        private Label lbNumP;
        private ContextMenuStrip cMenu;
        /// <summary>
        /// Grid columns whose names end in 0, one per field of a menu entry.
        /// </summary>
        private DataGridViewTextBoxColumn MenuID0;
        private DataGridViewTextBoxColumn MenuName0;
        private DataGridViewTextBoxColumn UnitName0;
        private DataGridViewTextBoxColumn SPrice0;
        private DataGridViewTextBoxColumn Stock0;
        private DataGridViewTextBoxColumn IsGuqing0;
        private DataGridViewTextBoxColumn IsStock0;
        private DataGridViewTextBoxColumn CPrice0;
        private DataGridViewTextBoxColumn MPrice0;
        private DataGridViewTextBoxColumn Rate0;
        private DataGridViewTextBoxColumn MenuType0;
        private DataGridViewTextBoxColumn PlaceID0;
        private DataGridViewTextBoxColumn UnitID0;
        private DataGridViewTextBoxColumn ClassID0;
        private DataGridViewTextBoxColumn ClassName0;
        private DataGridViewTextBoxColumn IsCompo0;
        private DataGridViewTextBoxColumn AutoCol;
        private Button btnDeposit;
        private Button button1;
        /// <summary>
        /// Grid columns without the 0 suffix, one per field of an order line.
        /// </summary>
        private DataGridViewTextBoxColumn States;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn BuyFlag;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn UnitID;
        private DataGridViewTextBoxColumn ClassID;
        private DataGridViewTextBoxColumn CPrice;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn Rate;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn InFlag;
        private DataGridViewTextBoxColumn Memos;
        private DataGridViewTextBoxColumn TargetID;
        private DataGridViewTextBoxColumn OrderNo;
        private DataGridViewTextBoxColumn IsStock;
        private DataGridViewTextBoxColumn MenuType;
        private DataGridView gvMain;
        private Label label3;
        private NumTextBox txtMan;
        private Label txtYajin;
        private Label lbYajin;
        /// <summary>
        /// Link columns render as clickable text in a grid cell.
        /// </summary>
        private DataGridViewLinkColumn IsSettle;
        private DataGridViewTextBoxColumn InputID;
        private DataGridViewTextBoxColumn StrTime;
        private DataGridViewLinkColumn DelMenu;
		private DataGridViewTextBoxColumn ConsumPrice;
        private DataGridViewTextBoxColumn ReceivedCash;
		private DataGridViewTextBoxColumn auto;
        /// <summary>
        /// Table of order lines for this form; it is only declared in this class.
        /// </summary>
        private DataTable dtConsum;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // disposing is true only on an explicit Dispose call, not during finalization, so
            // managed components are released only in that case.
            if( disposing ) {
                if(components != null)
                    components.Dispose();
            }
            // The base call always runs, so the form releases its own resources even when
            // disposing is false.
            base.Dispose( disposing );
        }
    }
}
