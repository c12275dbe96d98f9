/*
 * Lets front-desk staff view a dining table's open check-ins and the order lines of the one they
 * pick. On load the form shows the table id, fills the check-in grid, the buy-type list and the
 * menu list, and binds an empty order table to the order grid. Clicking a check-in row loads its
 * order lines into dtConsum, colours them by BuyFlag and totals their Price column. Clicking a
 * row's delete link calls DeleteCheckInfo and reloads. strFlag is raised during Load so the tab
 * handler skips its menu reload, and dtConsum is replaced rather than edited in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public partial class AddConsumB : BaseForm
    {
        #region 声明部分
        /// <summary>
        /// 0 once GetConsumMain has reset the order grid, 1 once the click handler has loaded a
        /// check-in's order lines into it.
        /// </summary>
        private int SHOW_FLAG = 0;
        /// <summary>
        /// Table id passed to the constructor; Load copies it into txtTable, whose text the
        /// check-in and deposit queries filter on.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// Order lines shown in gvConsum: either the empty schema from CreateConsumTable or the
        /// rows of one check-in. Each reload replaces the whole table and rebinds it.
        /// </summary>
        private DataTable dtConsum = null;
        /// <summary>
        /// Set to 1 while Load runs so that tabMenu_SelectedIndexChanged skips its menu reload; 0
        /// otherwise.
        /// </summary>
        private int strFlag = 0;
        private int cMenuFlag = 0;
        private System.ComponentModel.IContainer components = null;
        private Label lbMenu;
        private Label txtMenu;
        private GroupBox groupBox1;
        private NumTextBox txtNum;
        private Label lbNum;
        private TextBox txtID;
        private Label lbID;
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
        private Panel pnlNum;
        private Button btnCancel;
        private NumTextBox txtNumP;
        private Button btnAdd;
        private Label lbNumP;
        private ContextMenuStrip cMenu;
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
        private ImageButton btnOK;
        private Label txtPriceY;
        private Label lbPriceY;
        private Label txtPrice;
        private Label lbPrice;
        private ImageButton btnCardAdd;
        private DataGridViewTextBoxColumn IsSettle;
        private DataGridViewTextBoxColumn InputID;
        private DataGridViewTextBoxColumn strTime;
        private DataGridViewLinkColumn DelMenu;
        private DataGridViewTextBoxColumn ConsumPrice;
        private DataGridViewTextBoxColumn ReceivedCash;
        private DataGridViewTextBoxColumn auto;
        #endregion
        #region 启动代码
        public AddConsumB(string id)
        {
            InitializeComponent();
            // Sorting is switched off so row i of the order grid stays row i of dtConsum, which
            // the colouring loop in gvMain_CellMouseClick relies on.
            foreach (DataGridViewColumn column in gvConsum.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            id_ = id;
        }
        #endregion
        #region 快捷键注册
        #region 窗口获得焦点时注册热键
        private void AddConsumB_Activated(object sender, EventArgs e)
        {
            // The four function keys are registered against this window's handle each time the
            // form is activated; 200, 300, 500 and 800 are the ids the keys are registered under.
            HotKey.RegisterHotKey(Handle, 200, HotKey.KeyModifiers.None, Keys.F2);
            HotKey.RegisterHotKey(Handle, 300, HotKey.KeyModifiers.None, Keys.F3);
            HotKey.RegisterHotKey(Handle, 500, HotKey.KeyModifiers.None, Keys.F5);
            HotKey.RegisterHotKey(Handle, 800, HotKey.KeyModifiers.None, Keys.F8);
        }
        #endregion
        #endregion
        #region 加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void AddConsumB_Load(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                // Must be set before GetConsumMain, which reads txtTable for its TableID filters.
                txtTable.Text = id_;//餐台ID
                // Cleared only at the end of the try block, so if a step throws, strFlag stays 1
                // and the tab handler keeps skipping its reloads.
                strFlag = 1;
                btnMemo.Tag = "";
                GetConsumMain();
                GetAddConsumType();
                GetMenuList(txtID.Text);
                // Leaves the order grid empty until a check-in row is clicked.
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
                strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region 消费信息
        /// <summary>
        /// 获取消费信息
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                // Lists only this table's check-ins whose IsSettle is not 1, newest InputID first.
                // DelMenu is a constant text column shown as the delete link, and single quotes in
                // the table id are doubled before it goes into the literal.
                SQL = @"SELECT CASE IsSettle WHEN 0 THEN '进行收银' ELSE '已结账' END IsSettle ,InputID,StrTime,'删除' DelMenu,GuestCount,ConsumPrice,ReceivedCash 
                        FROM TBCheckIn  WHERE TableID='" + txtTable.Text.Replace("'", "''") + "' AND IsSettle<>1 ORDER BY InputID DESC";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                gvMain.DataSource = dt;
                // The guest count comes from the first row, which is the newest open check-in
                // because of the DESC ordering; with no open check-in, txtMan keeps its previous
                // text.
                if (dt.Rows.Count > 0)
                {
                    txtMan.Text = dt.Rows[0]["GuestCount"].ToString();
                }
                SQL = "SELECT Deposit FROM TBTableList WHERE TableID='" + txtTable.Text.Replace("'", "''") + "'";
                // The deposit is shown to one decimal place, e.g. 50 becomes "50.0".
                txtYajin.Text = Convert.ToDecimal(SqlHelper.ExecuteScalar(CommandType.Text, SQL)).ToString("0.0");
                // Any previously shown order lines are dropped whenever the check-in list is
                // reloaded.
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
                SHOW_FLAG = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region 消费选择
        /// <summary>
        /// 消费选择
        /// </summary>
        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The delete link column; a click on any other cell selects that check-in instead.
            if (gvMain.Columns[e.ColumnIndex].Name == "DelMenu")
            {
                if (MessageBox.Show("您确定要删除此单据的开单信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DeleteCheckInfo();
                    GetConsumMain();
                    // After these calls dtConsum is empty, so the total below becomes 0.0. If the
                    // user declines, dtConsum is left as it was and only the total is recomputed.
                    CreateConsumTable();
                    gvConsum.DataSource = dtConsum;
                }
            }
            else
            {
                // Marks that the order grid now holds a real check-in's lines.
                SHOW_FLAG = 1;
                //绑定基本信息
                SQL = @"SELECT CASE States WHEN 0 THEN '未付款' WHEN 1 THEN '已付款' WHEN 2 THEN '入厨' WHEN 3 THEN '出品' WHEN 4 THEN '上菜' END States,MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG +
                      @" FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice, 
                        Counts,SPrice*Counts*CountFlag Price,BuyFlag,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                      @"(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBConsumList.ClassID) ClassName," +
                      @"BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + @" FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,UnitID,ClassID,CPrice,MPrice,Rate,PlaceID,0 InFlag,'' Memos,'' TargetID,OrderNo,
                        (SELECT IsStock FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsStock,MenuType
                        FROM TBConsumList WHERE InputID='" + gvMain.Rows[e.RowIndex].Cells["InputID"].Value.ToString().Replace("'", "''") + "' ORDER BY OrderNo";
                // The query names its columns exactly as CreateConsumTable does, so gvConsum sees
                // the same columns whether empty or loaded. Price is SPrice*Counts*CountFlag, e.g.
                // 12.5 × 2 × 1 = 25.0. Name columns take the ParamInfo.LANGUAGE_FLAG suffix, and
                // BuyFlagName is looked up by BuyFlag's first character.
                dtConsum = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                gvConsum.DataSource = dtConsum;
                //数据绑定颜色
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    // Grid row i and table row i match because sorting is off and the grid was
                    // just bound to this table. BuyFlag 1 or 5 is black, 3 or 6 blue, anything
                    // else (including empty) red; trimming makes a padded "1 " count as 1.
                    if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "6")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
            // Recomputed after every click over the current dtConsum: lines of 25 and 17.5 give
            // "42.5" in both labels, and an empty table gives "0.0".
            decimal price = 0;
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
                price += Convert.ToDecimal(dtConsum.Rows[i]["Price"].ToString());
            }
            txtPrice.Text = price.ToString("0.0");
            txtPriceY.Text = price.ToString("0.0");
        }
        #endregion
        #region 创建投单表
        /// <summary>
        /// 创建投单表
        /// </summary>
        private void CreateConsumTable()
        {
            try
            {
                // Creates a fresh table with the same 24 column names and order as the query in
                // gvMain_CellMouseClick. SPrice, Counts and Price are decimal, InDate is DateTime
                // and the rest are strings. Callers must rebind gvConsum afterwards, since the old
                // table is not cleared.
                dtConsum = new DataTable();
                DataColumn col = new DataColumn("States", typeof(String));//当前状态
                dtConsum.Columns.Add(col);
                col = new DataColumn("MenuID", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("MenuName", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("SPrice", typeof(decimal));
                dtConsum.Columns.Add(col);
                col = new DataColumn("Counts", typeof(decimal));
                dtConsum.Columns.Add(col);
                col = new DataColumn("Price", typeof(decimal));
                dtConsum.Columns.Add(col);
                col = new DataColumn("BuyFlag", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("BuyFlagName", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("UnitName", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("ClassName", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("InDate", typeof(DateTime));
                dtConsum.Columns.Add(col);
                col = new DataColumn("InUser", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("UnitID", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("ClassID", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("CPrice", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("MPrice", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("Rate", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("PlaceID", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("InFlag", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("Memos", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("TargetID", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("OrderNo", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("IsStock", typeof(string));
                dtConsum.Columns.Add(col);
                col = new DataColumn("MenuType", typeof(string));
                dtConsum.Columns.Add(col);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 加载开单类型
        /// <summary>
        /// 加载开单类型
        /// </summary>
        private void GetAddConsumType()
        {
            try
            {
                // Buy types come from TBComboList's 'BuyType' list in ItemSort order, with the
                // display text column picked by the language suffix.
                SQL = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList " +
                    @"WHERE ListName='BuyType' ORDER BY ItemSort";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                cmbType.DataSource = dt;
                // The combo box shows ItemText and returns ItemValue as its SelectedValue.
                cmbType.DisplayMember = "ItemText";
                cmbType.ValueMember = "ItemValue";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 选项卡
        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The quantity panel is hidden on every tab change, including those during Load.
                pnlNum.Visible = false;
                // Skipped during Load, which calls GetMenuList itself.
                if (strFlag == 1)
                {
                    return;
                }
                GetMenuList(txtID.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
