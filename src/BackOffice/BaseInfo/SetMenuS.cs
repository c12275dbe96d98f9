/*
 * Lets the user build a set meal from single dishes, then saves its names, sale price and
 * component list to the SQLite menu tables. The constructor receives the set's menu ID, where "0"
 * means a new set. On load, GetSubMenuInfo fills dtSub with the set's current components and
 * GetMenuInfo fills the left grid with dishes that can be picked. AddGoods and ReduceGoods edit
 * only the in-memory dtSub and recompute the suggested price. Nothing reaches the database until
 * btnSave_Click, which inserts a new set or rewrites an existing one.
 */
#region Using Directives

using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 菜品设定
    /// </summary>
    public class SetMenuS : BaseForm
    {
        /// <summary>
        /// Shared SQL text buffer. Each method assigns a fresh statement here before running it, so
        /// its value at any moment is whatever the last query built.
        /// </summary>
        private string strSql = "";
        #region 控件

        private System.Windows.Forms.DataGridView gvSubMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        /// <summary>
        /// Bound to dtSub's SubMenuID column. ReduceGoods reads this cell of the current row to
        /// find which component to remove.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SubMenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        /// <summary>
        /// Quantity for the next AddGoods call. A blank value is treated as 1.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtNum;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private System.Windows.Forms.Label lbNum;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private System.Windows.Forms.GroupBox gbMenu;
        private System.Windows.Forms.Label lbSubCode;
        private System.Windows.Forms.TextBox txtSubID;
        private System.Windows.Forms.DataGridView gvShow;
        /// <summary>
        /// Receives the aliased MenuID from GetMenuInfo. AddGoods compares it against
        /// dtSub.SubMenuID to merge duplicates.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName0;
        /// <summary>
        /// Hidden column, but AddGoods still reads its cell to copy the dish's cost price into a
        /// new dtSub row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.TextBox txtName1;
        /// <summary>
        /// Shows the computed component cost, or the stored sale price of an existing set. The text
        /// is saved as SPrice, CPrice and MPrice alike.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtSPrice;
        private System.Windows.Forms.Label lbSPrice;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 变量

        /// <summary>
        /// 套餐编码
        /// </summary>
        private string menuID_ = "";
        /// <summary>
        /// 套餐包含的菜品
        /// </summary>
        private DataTable dtSub = new DataTable();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="menuID">菜品编码</param>
        public SetMenuS(string menuID)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // With language flag "1", GetLanguage relabels the controls. The same flag also
            // selects the MenuName/UnitName column suffix in the queries below.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }
            // Stored after InitializeComponent, so the Load handler sees it. "0" routes
            // GetSubMenuInfo and btnSave_Click into their new-set paths.
            this.menuID_ = menuID;
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetMenuS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gvSubMenu = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubMenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.lbNum = new System.Windows.Forms.Label();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.gbMenu = new System.Windows.Forms.GroupBox();
            this.lbSubCode = new System.Windows.Forms.Label();
            this.txtSubID = new System.Windows.Forms.TextBox();
            this.gvShow = new System.Windows.Forms.DataGridView();
            this.MenuID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.lbSPrice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
            this.gbMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvShow)).BeginInit();
            this.SuspendLayout();
            // 
            // gvSubMenu
            // 
            this.gvSubMenu.AllowUserToAddRows = false;
            this.gvSubMenu.AllowUserToDeleteRows = false;
            this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.Nums,
            this.MPrice,
            this.SubMenuID,
            this.dataGridViewTextBoxColumn5});
            this.gvSubMenu.Location = new System.Drawing.Point(432, 41);
            this.gvSubMenu.Name = "gvSubMenu";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvSubMenu.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvSubMenu.RowTemplate.Height = 23;
            this.gvSubMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSubMenu.Size = new System.Drawing.Size(385, 387);
            this.gvSubMenu.TabIndex = 16;
            this.gvSubMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSubMenu_CellMouseDoubleClick);
            this.gvSubMenu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvShow_KeyPress);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "菜品名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 160;
            // 
            // Nums
            // 
            this.Nums.DataPropertyName = "Nums";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Nums.DefaultCellStyle = dataGridViewCellStyle4;
            this.Nums.HeaderText = "数量";
            this.Nums.Name = "Nums";
            this.Nums.ReadOnly = true;
            this.Nums.Width = 60;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.MPrice.HeaderText = "成本价格";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Width = 70;
            // 
            // SubMenuID
            // 
            this.SubMenuID.DataPropertyName = "SubMenuID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SubMenuID.DefaultCellStyle = dataGridViewCellStyle6;
            this.SubMenuID.HeaderText = "菜品代码";
            this.SubMenuID.Name = "SubMenuID";
            this.SubMenuID.ReadOnly = true;
            this.SubMenuID.Width = 70;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(337, 144);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(71, 21);
            this.txtNum.TabIndex = 24;
            this.txtNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNum_KeyDown);
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(306, 180);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(113, 29);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(295, 147);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(38, 18);
            this.lbNum.TabIndex = 23;
            this.lbNum.Text = "数量";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.Red;
            this.btnDel.Location = new System.Drawing.Point(306, 249);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(113, 29);
            this.btnDel.TabIndex = 22;
            this.btnDel.Text = "< 删除 <";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gbMenu
            // 
            this.gbMenu.Controls.Add(this.gvSubMenu);
            this.gbMenu.Controls.Add(this.lbSubCode);
            this.gbMenu.Controls.Add(this.txtNum);
            this.gbMenu.Controls.Add(this.txtSubID);
            this.gbMenu.Controls.Add(this.btnAdd);
            this.gbMenu.Controls.Add(this.lbNum);
            this.gbMenu.Controls.Add(this.gvShow);
            this.gbMenu.Controls.Add(this.btnDel);
            this.gbMenu.Location = new System.Drawing.Point(12, 3);
            this.gbMenu.Name = "gbMenu";
            this.gbMenu.Size = new System.Drawing.Size(824, 437);
            this.gbMenu.TabIndex = 27;
            this.gbMenu.TabStop = false;
            this.gbMenu.Text = "菜品信息";
            // 
            // lbSubCode
            // 
            this.lbSubCode.Location = new System.Drawing.Point(5, 19);
            this.lbSubCode.Name = "lbSubCode";
            this.lbSubCode.Size = new System.Drawing.Size(100, 14);
            this.lbSubCode.TabIndex = 20;
            this.lbSubCode.Text = "商品编号/拼音码";
            this.lbSubCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSubID
            // 
            this.txtSubID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSubID.Location = new System.Drawing.Point(109, 14);
            this.txtSubID.Name = "txtSubID";
            this.txtSubID.Size = new System.Drawing.Size(108, 21);
            this.txtSubID.TabIndex = 21;
            this.txtSubID.TextChanged += new System.EventHandler(this.txtSubID_TextChanged);
            this.txtSubID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSubID_KeyDown);
            // 
            // gvShow
            // 
            this.gvShow.AllowUserToAddRows = false;
            this.gvShow.AllowUserToDeleteRows = false;
            this.gvShow.AllowUserToOrderColumns = true;
            this.gvShow.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID0,
            this.MenuName0,
            this.UnitName0,
            this.MPrice0,
            this.dataGridViewTextBoxColumn6});
            this.gvShow.Location = new System.Drawing.Point(6, 41);
            this.gvShow.MultiSelect = false;
            this.gvShow.Name = "gvShow";
            this.gvShow.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvShow.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gvShow.RowHeadersVisible = false;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.gvShow.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.gvShow.RowTemplate.Height = 23;
            this.gvShow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvShow.Size = new System.Drawing.Size(283, 387);
            this.gvShow.TabIndex = 19;
            this.gvShow.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShow_CellMouseClick);
            this.gvShow.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShow_CellMouseDoubleClick);
            // 
            // MenuID0
            // 
            this.MenuID0.DataPropertyName = "MenuID0";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MenuID0.DefaultCellStyle = dataGridViewCellStyle10;
            this.MenuID0.HeaderText = "菜品代码";
            this.MenuID0.Name = "MenuID0";
            this.MenuID0.ReadOnly = true;
            this.MenuID0.Width = 60;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "菜品名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.Width = 140;
            // 
            // UnitName0
            // 
            this.UnitName0.DataPropertyName = "UnitName0";
            this.UnitName0.HeaderText = "计量单位";
            this.UnitName0.Name = "UnitName0";
            this.UnitName0.ReadOnly = true;
            this.UnitName0.Width = 60;
            // 
            // MPrice0
            // 
            this.MPrice0.DataPropertyName = "MPrice0";
            this.MPrice0.HeaderText = "MPrice0";
            this.MPrice0.Name = "MPrice0";
            this.MPrice0.ReadOnly = true;
            this.MPrice0.Visible = false;
            this.MPrice0.Width = 5;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(717, 456);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 36);
            this.btnSave.TabIndex = 28;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(0, 473);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(92, 14);
            this.lbName0.TabIndex = 95;
            this.lbName0.Text = "套餐名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(271, 472);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(100, 14);
            this.lbName1.TabIndex = 96;
            this.lbName1.Text = "套餐名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(97, 466);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(174, 21);
            this.txtName0.TabIndex = 93;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(376, 466);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(174, 21);
            this.txtName1.TabIndex = 94;
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(613, 466);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(82, 21);
            this.txtSPrice.TabIndex = 97;
            // 
            // lbSPrice
            // 
            this.lbSPrice.Location = new System.Drawing.Point(551, 473);
            this.lbSPrice.Name = "lbSPrice";
            this.lbSPrice.Size = new System.Drawing.Size(57, 14);
            this.lbSPrice.TabIndex = 98;
            this.lbSPrice.Text = "销售价";
            this.lbSPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SetMenuS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 505);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.lbSPrice);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbMenu);
            this.Name = "SetMenuS";
            this.Text = "套餐管理";
            this.Load += new System.EventHandler(this.SetMenuS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
            this.gbMenu.ResumeLayout(false);
            this.gbMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 窗口加载事件，调入菜品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetMenuS_Load(object sender, EventArgs e)
        {
            // A failure in GetSubMenuInfo, which rethrows, skips GetMenuInfo and is reported by
            // the catch below.
            try
            {
                // Components load first, so dtSub exists with its schema before any add or delete
                // can run.
                this.GetSubMenuInfo();
                this.GetMenuInfo();
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取小份菜品信息
        /// </summary>
        private void GetSubMenuInfo()
        {
            try
            {
                // Dish name and cost price are fetched by correlated subqueries on TBMenuList. The
                // column aliases GoodsName, Nums, MPrice and SubMenuID become dtSub's schema,
                // which AddGoods relies on even when no rows come back.
                strSql = "SELECT (SELECT MenuName" + ParamInfo.LANGUAGE_FLAG.ToString() + " FROM TBMenuList WHERE MenuID=SubMenuID) GoodsName," +
                    "Nums,(SELECT MPrice FROM TBMenuList WHERE MenuID=SubMenuID) MPrice," +
                    "SubMenuID FROM TBMenuCompose WHERE MenuID=" + this.menuID_;
                // Replaces dtSub entirely, so any earlier in-memory edits are dropped.
                this.dtSub = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                this.gvSubMenu.DataSource = dtSub;
                // Delete stays disabled until AddGoods adds a row.
                if (this.gvSubMenu.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                }
                // Suggested price is the sum of quantity times cost price. For example, 2 × 12.5
                // plus 1 × 8 gives 33.0, shown with one decimal.
                decimal total = 0;
                for (int i = 0; i < this.dtSub.Rows.Count; i++)
                {
                    total = total +
                          Convert.ToDecimal(dtSub.Rows[i]["Nums"].ToString()) *
                          Convert.ToDecimal(dtSub.Rows[i]["MPrice"].ToString());
                }
                this.txtSPrice.Text = total.ToString("0.0");
                // For an existing set, the stored names and sale price replace the computed total.
                // A new set keeps the computed total.
                if (this.menuID_.Trim() != "0")
                {
                    strSql = "SELECT MenuName0,MenuName1,SPrice FROM TBMenuList WHERE  MenuID=" + menuID_;
                    DataTable tmpTable = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    if (tmpTable.Rows.Count > 0)
                    {
                        // Setting txtName0 fires txtName0_TextChanged, which may copy it into
                        // txtName1. The next line then overwrites txtName1 with the stored value.
                        this.txtName0.Text = tmpTable.Rows[0]["MenuName0"].ToString();
                        this.txtName1.Text = tmpTable.Rows[0]["MenuName1"].ToString();
                        txtSPrice.Text = tmpTable.Rows[0]["SPrice"].ToString();
                    }
                    else
                    {
                        // If no TBMenuList row matches, the fields are cleared and the price is
                        // set to 0 rather than the computed total.
                        this.txtName0.Text = "";
                        this.txtName1.Text = "";
                        txtSPrice.Text = "0";
                    }
                }
            }
            catch (Exception errorInfo)
            {
                // Rethrown so the Load handler shows the error in one place.
                throw errorInfo;
            }
        }
        /// <summary>
        /// 获取菜品列表
        /// </summary>
        private void GetMenuInfo()
        {
            try
            {
                // Single quotes are doubled before being spliced into the LIKE pattern, so typing
                // a'b searches for the literal a'b.
                string filter = this.txtSubID.Text.Replace("'", "''");
                // Lists only rows with IsCompo=0 and useYn=0, so saved sets, which are inserted
                // with IsCompo=1, never appear as pickable dishes. The filter matches the typed
                // text anywhere in either MenuID or the QueryID initials code, ordered by OrderID.
                strSql = "SELECT MenuID MenuID0,MPrice MPrice0,MenuName" + ParamInfo.LANGUAGE_FLAG.ToString() +
                                " AS MenuName0," + @"(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG +
                                " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) AS " + @" UnitName0 FROM TBMenuList " +
                                "WHERE IsCompo=0 AND useYn=0 AND (MenuID  LIKE '%" + filter + "%' OR " +
                                " QueryID LIKE '%" + filter + "%') ORDER BY OrderID";
                DataTable tmpDt = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                this.gvShow.DataSource = tmpDt;
                // Add is re-enabled on every refresh and disabled only when the filter matches
                // nothing.
                this.btnAdd.Enabled = true;
                if (tmpDt.Rows.Count == 0)
                {
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 过滤菜品列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSubID_TextChanged(object sender, EventArgs e)
        {
            // Re-queries the database on every text change, giving live filtering as the user
            // types.
            this.GetMenuInfo();
        }
        /// <summary>
        /// 添加小份菜
        /// </summary>
        private void AddGoods()
        {
            try
            {
                // With no dish selected, nothing is added.
                if (this.gvShow.CurrentRow == null)
                {
                    return;
                }
                if (this.txtNum.Text.Trim() == "")
                {
                    this.txtNum.Text = "1";
                }
                // A dish already in the set is merged by adding quantities instead of producing a
                // second row. For example, an existing 2 plus a txtNum of 3 becomes 5.
                int rowIndex = -1;
                for (int i = 0; i < this.dtSub.Rows.Count; i++)
                {
                    // Compares the trimmed stored ID with the grid cell's text, so the match is
                    // textual, not numeric.
                    if (this.dtSub.Rows[i]["SubMenuID"].ToString().Trim() == this.gvShow.CurrentRow.Cells["MenuID0"].Value.ToString())
                    {
                        rowIndex = i;
                        break;
                    }
                }
                if (rowIndex != -1)
                {
                    if (rowIndex != -1) this.dtSub.Rows[rowIndex]["Nums"] = Convert.ToDecimal(this.dtSub.Rows[rowIndex]["Nums"]) + Convert.ToDecimal(this.txtNum.Text);
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql);
                }
                else
                {
                    // A new row copies name, quantity, cost price and ID from the selected
                    // left-grid row. The cost comes from the hidden MPrice0 column.
                    DataRow dr = this.dtSub.NewRow();
                    dr["GoodsName"] = this.gvShow.CurrentRow.Cells["MenuName0"].Value.ToString();
                    dr["Nums"] = this.txtNum.Text;
                    dr["MPrice"] = this.gvShow.CurrentRow.Cells["MPrice0"].Value.ToString();
                    dr["SubMenuID"] = this.gvShow.CurrentRow.Cells["MenuID0"].Value.ToString();
                    this.dtSub.Rows.Add(dr);
                }

                this.btnDel.Enabled = true;
                // Rebinding refreshes the right grid after the table change.
                this.gvSubMenu.DataSource = this.dtSub;
                // Same recomputation as GetSubMenuInfo. Any price typed by hand is overwritten by
                // the component cost sum after each add.
                decimal total = 0;
                for (int i = 0; i < this.dtSub.Rows.Count; i++)
                {
                    total = total + Convert.ToDecimal(dtSub.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(dtSub.Rows[i]["MPrice"].ToString());
                }
                // Formatted with one decimal, e.g. 33.0.
                this.txtSPrice.Text = total.ToString("0.0");
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 添加小份菜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddGoods();
        }
        /// <summary>
        /// 删除小份菜
        /// </summary>
        private void ReduceGoods()
        {
            try
            {
                // Finds the component by a DataTable.Select expression on SubMenuID and removes
                // only the first match. AddGoods merging duplicates keeps at most one match in
                // practice. If the grid has no current row, the resulting exception is caught and
                // shown below.
                DataRow[] srcRow = this.dtSub.Select("SubMenuID=" + this.gvSubMenu.CurrentRow.Cells["SubMenuID"].Value.ToString());
                if (srcRow.Length > 0)
                {
                    this.dtSub.Rows.Remove(srcRow[0]);
                }
                this.gvSubMenu.DataSource = dtSub;
                // Delete is disabled once the set is empty. btnSave_Click also refuses an empty
                // set.
                if (dtSub.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                }
                // Recomputes the suggested price from the remaining rows, overwriting the price
                // field as AddGoods does.
                decimal total = 0;
                for (int i = 0; i < dtSub.Rows.Count; i++)
                {
                    total = total + Convert.ToDecimal(dtSub.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(dtSub.Rows[i]["MPrice"].ToString());
                }
                txtSPrice.Text = total.ToString("0.0");
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 删除小份菜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            this.ReduceGoods();
        }
        /// <summary>
        /// Key values 38 and 40 are the Up and Down arrows. They move focus from the search box
        /// into the dish grid so the selection can be changed by keyboard.
        /// </summary>
        private void txtSubID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 38 || e.KeyValue == 40)
            {
                this.gvShow.Focus();
            }
        }
        /// <summary>
        /// 增加菜品的关键键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvShow_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Selecting a dish puts focus on the quantity box with its text selected, so typing
            // replaces it and Enter then adds the dish.
            this.txtNum.Focus();
            this.txtNum.SelectAll();
        }
        /// <summary>
        /// 增加菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvShow_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a dish adds it with the current quantity.
            this.AddGoods();
        }
        /// <summary>
        /// 减少备选菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvSubMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a component removes the whole row, not one unit.
            this.ReduceGoods();
        }

        /// <summary>
        /// Up or Down in the quantity box returns focus to the dish grid to pick another dish.
        /// </summary>
        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 38 || e.KeyValue == 40)
            {
                this.gvShow.Focus();
            }
        }
        /// <summary>
        /// 备选菜品关键键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvShow_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.txtNum.Focus();
            this.txtNum.SelectAll();
        }
        /// <summary>
        /// 增加菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter, which adds the selected dish with the typed quantity.
            if (e.KeyChar == 13)
            {
                this.AddGoods();
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: Chinese name required, foreign name defaulted from it, at
                // least one component, then a non-blank price. The first failure shows its
                // numbered message and stops the save.
                if (this.txtName0.Text.Trim() == "")
                {
                    this.ShowMessge(5, "请输入中文套餐名称！");
                    txtName0.Focus();
                    return;
                }
                if (this.txtName1.Text.Trim() == "")
                {
                    this.txtName1.Text = this.txtName0.Text;
                }
                if (dtSub.Rows.Count == 0)
                {
                    this.ShowMessge(28, "请设定套餐的菜品信息！");
                    return;
                }
                if (this.txtSPrice.Text.Trim() == "")
                {
                    this.ShowMessge(27, "请输入套餐价格！");
                    this.txtSPrice.Focus();
                    return;
                }
                // New set. Its ID is the highest MenuID among ClassID 2 rows plus one, or 1 if
                // none exist yet.
                if (menuID_ == "0")
                {
                    strSql = "SELECT MAX(MenuID) FROM TBMenuList WHERE ClassID=2";
                    object obMenu = SqlHelper.ExecuteScalar(CommandType.Text, strSql);
                    if (obMenu is System.DBNull)
                    {
                        menuID_ = "1";
                    }
                    else
                    {
                        // A maximum of 98 yields ID 99. A maximum of 99 or more is refused.
                        if (Convert.ToInt32(obMenu) > 98)
                        {
                            this.ShowMessge(29, "套餐最多只能设置100个！");
                            return;
                        }
                        menuID_ = Convert.ToInt32((Convert.ToInt32(obMenu)) + 1).ToString();
                    }
                    // Inserted with ClassID 2, which the MAX query above counts, and IsCompo 1,
                    // which keeps it out of GetMenuInfo's list. QueryID is built from the Chinese
                    // name by GetPYString, and the image is the NoPic resource passed through
                    // convertByte.
                    System.Data.SQLite.SQLiteParameter[] sqlParams = new System.Data.SQLite.SQLiteParameter[]
                        {  
						    new System.Data.SQLite.SQLiteParameter("@MenuID",menuID_), 
                            new System.Data.SQLite.SQLiteParameter("@MenuName0",this.txtName0.Text),
                            new System.Data.SQLite.SQLiteParameter("@MenuName1",this.txtName1.Text),
                            new System.Data.SQLite.SQLiteParameter("@QueryID",this.GetPYString(this.txtName0.Text)),
                             new System.Data.SQLite.SQLiteParameter("@MenuImage",convertByte(Properties.Resources.NoPic)),
                            new System.Data.SQLite.SQLiteParameter("@ClassID","2"),
                             new System.Data.SQLite.SQLiteParameter("@UnitID","0"),
                            new System.Data.SQLite.SQLiteParameter("@SPrice",txtSPrice.Text),
                            new System.Data.SQLite.SQLiteParameter("@CPrice",txtSPrice.Text),
                            new System.Data.SQLite.SQLiteParameter("@MPrice",txtSPrice.Text),
                            new System.Data.SQLite.SQLiteParameter("@Rate","0"),
                            new System.Data.SQLite.SQLiteParameter("@OrderID","1"),
                            new System.Data.SQLite.SQLiteParameter("@RemarkName0",""),
                            new System.Data.SQLite.SQLiteParameter("@RemarkName1",""),
                            new System.Data.SQLite.SQLiteParameter("@IsSale","1"),
                            new System.Data.SQLite.SQLiteParameter("@PlaceID",""),
                            new System.Data.SQLite.SQLiteParameter("@IsCompo","1"),
                            new System.Data.SQLite.SQLiteParameter("@IsStock","0"),
                            new System.Data.SQLite.SQLiteParameter("@AlarmStock","0"),
                            new System.Data.SQLite.SQLiteParameter("@IsDiscount","0"),
                            new System.Data.SQLite.SQLiteParameter("@IsStop","0"),
                            new System.Data.SQLite.SQLiteParameter("@IsSeason","0"),
                            new System.Data.SQLite.SQLiteParameter("@IsService","0"),
                            new System.Data.SQLite.SQLiteParameter("@IsMCount","0"),
                            new System.Data.SQLite.SQLiteParameter("@IsShowClient","1"),
                            new System.Data.SQLite.SQLiteParameter("@useYn","0"),
                             new System.Data.SQLite.SQLiteParameter("@Stock","0")};
                    strSql = "INSERT INTO TBMenuList ";
                    strSql += "(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,Stock)";
                    strSql += "VALUES";
                    strSql += "(@MenuID,@MenuName0,@MenuName1,@QueryID,@MenuImage,@ClassID,@UnitID,@SPrice,@CPrice,@MPrice,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn,@Stock)";
                    try
                    {
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParams);
                    }
                    catch
                    {
                        // A failed header insert resets the ID to "0", so a retry takes the
                        // new-set path again.
                        menuID_ = "0";
                        throw;
                    }
                    // Components are inserted one statement per dtSub row after the header row. If
                    // one of these fails, menuID_ keeps the new ID, so a second save goes through
                    // the update branch.
                    for (int i = 0; i < dtSub.Rows.Count; i++)
                    {
                        strSql = "INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums)VALUES(@MenuID,@SubMenuID,@Nums)";
                        System.Data.SQLite.SQLiteParameter[] composeParams = new System.Data.SQLite.SQLiteParameter[]
                        {
                            new System.Data.SQLite.SQLiteParameter("@MenuID",menuID_),
                            new System.Data.SQLite.SQLiteParameter("@SubMenuID",dtSub.Rows[i]["SubMenuID"].ToString()),
                            new System.Data.SQLite.SQLiteParameter("@Nums",dtSub.Rows[i]["Nums"].ToString())};
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, composeParams);
                    }
                }
                else
                {
                    // Existing set. Only names, initials code and the three prices are updated,
                    // while ClassID, flags and image are left as they are.
                    System.Data.SQLite.SQLiteParameter[] sqlParams = new System.Data.SQLite.SQLiteParameter[]
                        {  
						    new System.Data.SQLite.SQLiteParameter("@MenuID",menuID_), 
                            new System.Data.SQLite.SQLiteParameter("@MenuName0",this.txtName0.Text),
                            new System.Data.SQLite.SQLiteParameter("@MenuName1",this.txtName1.Text),
                              new System.Data.SQLite.SQLiteParameter("@QueryID",this.GetPYString(this.txtName0.Text)),
                            new System.Data.SQLite.SQLiteParameter("@SPrice",txtSPrice.Text),
                            new System.Data.SQLite.SQLiteParameter("@CPrice",txtSPrice.Text),
                            new System.Data.SQLite.SQLiteParameter("@MPrice",txtSPrice.Text)};
                    strSql = "UPDATE TBMenuList SET MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,SPrice=@SPrice,CPrice=@CPrice,MPrice=@MPrice WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParams);
                    // The component list is replaced, not diffed: every old TBMenuCompose row for
                    // the set is deleted, then each dtSub row is inserted again.
                    strSql = "DELETE FROM TBMenuCompose WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@MenuID", menuID_) });
                    for (int i = 0; i < dtSub.Rows.Count; i++)
                    {
                        strSql = "INSERT INTO TBMenuCompose (MenuID,SubMenuID,Nums)VALUES(@MenuID,@SubMenuID,@Nums)";
                        System.Data.SQLite.SQLiteParameter[] composeParams = new System.Data.SQLite.SQLiteParameter[]
                        {
                            new System.Data.SQLite.SQLiteParameter("@MenuID",menuID_),
                            new System.Data.SQLite.SQLiteParameter("@SubMenuID",dtSub.Rows[i]["SubMenuID"].ToString()),
                            new System.Data.SQLite.SQLiteParameter("@Nums",dtSub.Rows[i]["Nums"].ToString())};
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, composeParams);
                    }
                }
                // The form closes only after every statement has succeeded. Any exception shows
                // the error box and leaves the form open.
                this.ShowMessge(6, "设定套餐成功！");
                this.Close();
            }
            catch (Exception errorInfo)
            {
                MessageBox.Show(errorInfo.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// 返回菜名的拼音码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetPYString(string str)
        {
            // Builds an initials code by converting each character separately. Printable ASCII
            // from 33 to 126 is kept as is. Fullwidth parentheses become ASCII parentheses, and a
            // space is kept. Every other character goes through GetPYChar. For example, "Tea（L）"
            // becomes "Tea(L)".
            string tempStr = "";
            foreach (char c in str)
            {
                if ((int)c < 33 || (int)c > 126)
                {
                    // 为全角字符（非英文）
                    if ((int)c != 32 && (int)c != '（' && (int)c != '）')
                    {
                        tempStr += GetPYChar(c.ToString());
                    }
                    else
                    {
                        // 65288 and 65289 are the code points of the fullwidth parentheses tested
                        // just above.
                        if ((int)c == 65288 || (int)c == 65289)
                        {
                            if ((int)c == 65288) tempStr += "(";
                            if ((int)c == 65289) tempStr += ")";
                        }
                        else
                            tempStr += c.ToString();
                    }
                }
                else
                {
                    // 为半角字符（包括英文）
                    tempStr += c.ToString();
                }
            }

            return tempStr;
        }
        /// <summary>
        /// 返回一个字的拼音码
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public string GetPYChar(string c)
        {
            // Code page 936 is Simplified Chinese. A character encoded to a single byte, such as a
            // control character, yields "*".
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            if (array.Length < 2) return "*";
            // The two bytes are combined big-endian. For example, 0xB0 and 0xA1 give 0xB0A1, which
            // is 45217.
            int i = array[0] * 256 + array[1];

            // These four exact values are checked before the range table and take priority over
            // it.
            if (i == 58557) return "H";
            if (i == 63182) return "X";
            if (i == 60105) return "S";
            if (i == 59627) return "H";

            // The ranges are checked in ascending order, and the first upper bound above the value
            // decides the letter. For example, 0xB0A1 is not below 0xB0A1 but is below 0xB0C5, so
            // it returns "A". No range returns I, U or V.
            if (i < 0xB0A1) return "*";
            if (i < 0xB0C5) return "A";
            if (i < 0xB2C1) return "B";
            if (i < 0xB4EE) return "C";
            if (i < 0xB6EA) return "D";
            if (i < 0xB7A2) return "E";
            if (i < 0xB8C1) return "F";
            if (i < 0xB9FE) return "G";
            if (i < 0xBBF7) return "H";
            if (i < 0xBFA6) return "J";
            if (i < 0xC0AC) return "K";
            if (i < 0xC2E8) return "L";
            if (i < 0xC4C3) return "M";
            if (i < 0xC5B6) return "N";

            if (i < 0xC5BE) return "O";
            if (i < 0xC6DA) return "P";
            if (i < 0xC8BB) return "Q";
            if (i < 0xC8F6) return "R";
            if (i < 0xCBFA) return "S";
            if (i < 0xCDDA) return "T";
            if (i < 0xCEF4) return "W";
            if (i < 0xD1B9) return "X";
            if (i < 0xD4D1) return "Y";
            if (i < 0xD7FA) return "Z";

            // Any value at or beyond 0xD7FA falls outside the table and yields "*".
            return "*";
        }
        #endregion

        /// <summary>
        /// Value txtName0 had after its last change, used to tell whether txtName1 still mirrors
        /// it.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // txtName1 follows txtName0 only while the user has not edited it. For example, with
            // both empty, typing "A" copies it across. Once txtName1 is changed to something else,
            // later edits to txtName0 leave it alone.
            if (this.txtName1.Text == lastName0_) this.txtName1.Text = this.txtName0.Text;
            lastName0_ = this.txtName0.Text;
        }
    }
}
