namespace TortaVo.FrontDesk
{
    partial class AddConsumB
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbMenu = new System.Windows.Forms.Label();
            this.txtMenu = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbNum = new System.Windows.Forms.Label();
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.tabMenu = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gvList = new System.Windows.Forms.DataGridView();
            this.MenuID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsGuqing0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsStock0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuType0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsCompo0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lbTable = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMan = new TortaVo.Common.Controls.NumTextBox();
            this.lbYajin = new System.Windows.Forms.Label();
            this.txtYajin = new System.Windows.Forms.Label();
            this.gvMain = new System.Windows.Forms.DataGridView();
            this.IsSettle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DelMenu = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ConsumPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceivedCash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.auto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnMemo = new System.Windows.Forms.Button();
            this.btnDeposit = new System.Windows.Forms.Button();
            this.btnCardAdd = new TortaVo.Common.Controls.ImageButton();
            this.btnAddConsum = new TortaVo.Common.Controls.ImageButton();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.States = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Memos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lbPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.lbPriceY = new System.Windows.Forms.Label();
            this.txtPriceY = new System.Windows.Forms.Label();
            this.pnlNum = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNumP = new TortaVo.Common.Controls.NumTextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbNumP = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.pnlNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabMenu);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lbNum);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.lbID);
            this.groupBox1.Controls.Add(this.txtMenu);
            this.groupBox1.Controls.Add(this.lbMenu);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 542);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new System.EventHandler(this.groupBox1_Click);
            // 
            // lbMenu
            // 
            this.lbMenu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMenu.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMenu.Location = new System.Drawing.Point(7, 14);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(127, 23);
            this.lbMenu.TabIndex = 2;
            this.lbMenu.Text = "当前菜品：";
            this.lbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtMenu
            // 
            this.txtMenu.AutoSize = true;
            this.txtMenu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMenu.ForeColor = System.Drawing.Color.Red;
            this.txtMenu.Location = new System.Drawing.Point(125, 17);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new System.Drawing.Size(0, 16);
            this.txtMenu.TabIndex = 3;
            this.txtMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(10, 46);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(100, 23);
            this.lbID.TabIndex = 4;
            this.lbID.Text = "简拼/编码(F2)";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(116, 46);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 21);
            this.txtID.TabIndex = 0;
            this.txtID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            this.txtID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(10, 70);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(100, 23);
            this.lbNum.TabIndex = 5;
            this.lbNum.Text = "数量(F3)";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(116, 73);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(100, 21);
            this.txtNum.TabIndex = 1;
            this.txtNum.Text = "1";
            this.txtNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNum_KeyDown);
            this.txtNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(243, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 29);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "增加(F5)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabMenu
            // 
            this.tabMenu.Controls.Add(this.tabPage1);
            this.tabMenu.Controls.Add(this.tabPage2);
            this.tabMenu.Location = new System.Drawing.Point(0, 102);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new System.Drawing.Size(379, 440);
            this.tabMenu.TabIndex = 7;
            this.tabMenu.SelectedIndexChanged += new System.EventHandler(this.tabMenu_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gvList);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(371, 414);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "编号查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID0,
            this.MenuName0,
            this.UnitName0,
            this.SPrice0,
            this.Stock0,
            this.IsGuqing0,
            this.IsStock0,
            this.CPrice0,
            this.MPrice0,
            this.Rate0,
            this.MenuType0,
            this.PlaceID0,
            this.UnitID0,
            this.ClassID0,
            this.ClassName0,
            this.IsCompo0,
            this.AutoCol});
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(0, 0);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(371, 415);
            this.gvList.TabIndex = 8;
            this.gvList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseClick);
            this.gvList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvList_MouseClick);
            this.gvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseDoubleClick);
            this.gvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvList_KeyDown);
            // 
            // MenuID0
            // 
            this.MenuID0.DataPropertyName = "MenuID0";
            this.MenuID0.HeaderText = "编号";
            this.MenuID0.Name = "MenuID0";
            this.MenuID0.ReadOnly = true;
            this.MenuID0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MenuID0.Width = 60;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MenuName0.Width = 120;
            // 
            // UnitName0
            // 
            this.UnitName0.DataPropertyName = "UnitName0";
            this.UnitName0.HeaderText = "单位";
            this.UnitName0.Name = "UnitName0";
            this.UnitName0.ReadOnly = true;
            this.UnitName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitName0.Width = 55;
            // 
            // SPrice0
            // 
            this.SPrice0.DataPropertyName = "SPrice0";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = "0";
            this.SPrice0.DefaultCellStyle = dataGridViewCellStyle3;
            this.SPrice0.HeaderText = "单价";
            this.SPrice0.Name = "SPrice0";
            this.SPrice0.ReadOnly = true;
            this.SPrice0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPrice0.Width = 55;
            // 
            // Stock0
            // 
            this.Stock0.DataPropertyName = "Stock0";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N1";
            dataGridViewCellStyle4.NullValue = "0";
            this.Stock0.DefaultCellStyle = dataGridViewCellStyle4;
            this.Stock0.HeaderText = "库存";
            this.Stock0.Name = "Stock0";
            this.Stock0.ReadOnly = true;
            this.Stock0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Stock0.Width = 55;
            // 
            // IsGuqing0
            // 
            this.IsGuqing0.DataPropertyName = "IsGuqing0";
            this.IsGuqing0.HeaderText = "IsGuqing";
            this.IsGuqing0.Name = "IsGuqing0";
            this.IsGuqing0.ReadOnly = true;
            this.IsGuqing0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IsGuqing0.Visible = false;
            // 
            // IsStock0
            // 
            this.IsStock0.DataPropertyName = "IsStock0";
            this.IsStock0.HeaderText = "IsStock";
            this.IsStock0.Name = "IsStock0";
            this.IsStock0.ReadOnly = true;
            this.IsStock0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IsStock0.Visible = false;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice0";
            this.CPrice0.HeaderText = "CPrice";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CPrice0.Visible = false;
            // 
            // MPrice0
            // 
            this.MPrice0.DataPropertyName = "MPrice0";
            this.MPrice0.HeaderText = "MPrice";
            this.MPrice0.Name = "MPrice0";
            this.MPrice0.ReadOnly = true;
            this.MPrice0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MPrice0.Visible = false;
            // 
            // Rate0
            // 
            this.Rate0.DataPropertyName = "Rate0";
            this.Rate0.HeaderText = "Rate";
            this.Rate0.Name = "Rate0";
            this.Rate0.ReadOnly = true;
            this.Rate0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Rate0.Visible = false;
            // 
            // MenuType0
            // 
            this.MenuType0.DataPropertyName = "MenuType0";
            this.MenuType0.HeaderText = "MenuType";
            this.MenuType0.Name = "MenuType0";
            this.MenuType0.ReadOnly = true;
            this.MenuType0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MenuType0.Visible = false;
            // 
            // PlaceID0
            // 
            this.PlaceID0.DataPropertyName = "PlaceID0";
            this.PlaceID0.HeaderText = "PlaceID";
            this.PlaceID0.Name = "PlaceID0";
            this.PlaceID0.ReadOnly = true;
            this.PlaceID0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PlaceID0.Visible = false;
            // 
            // UnitID0
            // 
            this.UnitID0.DataPropertyName = "UnitID0";
            this.UnitID0.HeaderText = "UnitID";
            this.UnitID0.Name = "UnitID0";
            this.UnitID0.ReadOnly = true;
            this.UnitID0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitID0.Visible = false;
            // 
            // ClassID0
            // 
            this.ClassID0.DataPropertyName = "ClassID0";
            this.ClassID0.HeaderText = "ClassID0";
            this.ClassID0.Name = "ClassID0";
            this.ClassID0.ReadOnly = true;
            this.ClassID0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClassID0.Visible = false;
            // 
            // ClassName0
            // 
            this.ClassName0.DataPropertyName = "ClassName0";
            this.ClassName0.HeaderText = "ClassName0";
            this.ClassName0.Name = "ClassName0";
            this.ClassName0.ReadOnly = true;
            this.ClassName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClassName0.Visible = false;
            // 
            // IsCompo0
            // 
            this.IsCompo0.DataPropertyName = "IsCompo0";
            this.IsCompo0.HeaderText = "IsCompo0";
            this.IsCompo0.Name = "IsCompo0";
            this.IsCompo0.ReadOnly = true;
            this.IsCompo0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IsCompo0.Visible = false;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            this.AutoCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tvClass);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(371, 414);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "分类查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(0, 0);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new System.Drawing.Size(371, 415);
            this.tvClass.TabIndex = 9;
            this.tvClass.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterExpand);
            this.tvClass.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvClass_NodeMouseDoubleClick);
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbTable
            // 
            this.lbTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTable.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTable.Location = new System.Drawing.Point(390, 8);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(102, 23);
            this.lbTable.TabIndex = 10;
            this.lbTable.Text = "餐台号：";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtTable
            // 
            this.txtTable.AutoSize = true;
            this.txtTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTable.ForeColor = System.Drawing.Color.Red;
            this.txtTable.Location = new System.Drawing.Point(494, 11);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(14, 16);
            this.txtTable.TabIndex = 11;
            this.txtTable.Text = "";
            this.txtTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.DarkGreen;
            this.label3.Location = new System.Drawing.Point(580, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 12;
            this.label3.Text = "人数：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtMan
            // 
            this.txtMan.Location = new System.Drawing.Point(660, 9);
            this.txtMan.Name = "txtMan";
            this.txtMan.Size = new System.Drawing.Size(50, 21);
            this.txtMan.TabIndex = 13;
            // 
            // lbYajin
            // 
            this.lbYajin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYajin.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYajin.Location = new System.Drawing.Point(715, 8);
            this.lbYajin.Name = "lbYajin";
            this.lbYajin.Size = new System.Drawing.Size(70, 23);
            this.lbYajin.TabIndex = 14;
            this.lbYajin.Text = "押金：";
            this.lbYajin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbYajin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtYajin
            // 
            this.txtYajin.AutoSize = true;
            this.txtYajin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYajin.ForeColor = System.Drawing.Color.Red;
            this.txtYajin.Location = new System.Drawing.Point(789, 11);
            this.txtYajin.Name = "txtYajin";
            this.txtYajin.Size = new System.Drawing.Size(30, 16);
            this.txtYajin.TabIndex = 15;
            this.txtYajin.Text = "0.0";
            this.txtYajin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // gvMain
            // 
            this.gvMain.AllowUserToAddRows = false;
            this.gvMain.AllowUserToDeleteRows = false;
            this.gvMain.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsSettle,
            this.InputID,
            this.strTime,
            this.DelMenu,
            this.ConsumPrice,
            this.ReceivedCash,
            this.auto});
            this.gvMain.EnableHeadersVisualStyles = false;
            this.gvMain.Location = new System.Drawing.Point(390, 36);
            this.gvMain.MultiSelect = false;
            this.gvMain.Name = "gvMain";
            this.gvMain.ReadOnly = true;
            this.gvMain.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMain.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvMain.RowTemplate.Height = 23;
            this.gvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMain.Size = new System.Drawing.Size(471, 110);
            this.gvMain.TabIndex = 16;
            this.gvMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMain_CellMouseClick);
            // 
            // IsSettle
            // 
            this.IsSettle.DataPropertyName = "IsSettle";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IsSettle.DefaultCellStyle = dataGridViewCellStyle7;
            this.IsSettle.HeaderText = "状态";
            this.IsSettle.Name = "IsSettle";
            this.IsSettle.ReadOnly = true;
            this.IsSettle.Width = 70;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            this.InputID.HeaderText = "单号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Width = 110;
            // 
            // strTime
            // 
            this.strTime.DataPropertyName = "StrTime";
            this.strTime.HeaderText = "开单时间";
            this.strTime.Name = "strTime";
            this.strTime.ReadOnly = true;
            this.strTime.Width = 120;
            // 
            // DelMenu
            // 
            this.DelMenu.DataPropertyName = "DelMenu";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DelMenu.DefaultCellStyle = dataGridViewCellStyle8;
            this.DelMenu.HeaderText = "删除";
            this.DelMenu.Name = "DelMenu";
            this.DelMenu.ReadOnly = true;
            this.DelMenu.Width = 40;
            // 
            // ConsumPrice
            // 
            this.ConsumPrice.DataPropertyName = "ConsumPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N1";
            dataGridViewCellStyle9.NullValue = "0";
            this.ConsumPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.ConsumPrice.HeaderText = "消费金额";
            this.ConsumPrice.Name = "ConsumPrice";
            this.ConsumPrice.ReadOnly = true;
            this.ConsumPrice.Width = 65;
            // 
            // ReceivedCash
            // 
            this.ReceivedCash.DataPropertyName = "ReceivedCash";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N1";
            dataGridViewCellStyle10.NullValue = "0";
            this.ReceivedCash.DefaultCellStyle = dataGridViewCellStyle10;
            this.ReceivedCash.HeaderText = "已收金额";
            this.ReceivedCash.Name = "ReceivedCash";
            this.ReceivedCash.ReadOnly = true;
            this.ReceivedCash.Width = 65;
            // 
            // auto
            // 
            this.auto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.auto.HeaderText = "";
            this.auto.Name = "auto";
            this.auto.ReadOnly = true;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(390, 156);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(94, 22);
            this.cmbType.TabIndex = 17;
            // 
            // btnMemo
            // 
            this.btnMemo.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnMemo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemo.FlatAppearance.BorderSize = 0;
            this.btnMemo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMemo.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnMemo.Location = new System.Drawing.Point(490, 152);
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new System.Drawing.Size(71, 30);
            this.btnMemo.TabIndex = 18;
            this.btnMemo.Text = "整单备注";
            this.btnMemo.UseVisualStyleBackColor = true;
            this.btnMemo.Click += new System.EventHandler(this.btnMemo_Click);
            this.btnMemo.MouseLeave += new System.EventHandler(this.btnMemo_MouseLeave);
            this.btnMemo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMemo_MouseMove);
            // 
            // btnDeposit
            // 
            this.btnDeposit.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnDeposit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeposit.FlatAppearance.BorderSize = 0;
            this.btnDeposit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeposit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeposit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeposit.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnDeposit.Location = new System.Drawing.Point(567, 152);
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new System.Drawing.Size(75, 30);
            this.btnDeposit.TabIndex = 19;
            this.btnDeposit.Text = "添加押金";
            this.btnDeposit.UseVisualStyleBackColor = true;
            this.btnDeposit.Click += new System.EventHandler(this.btnDeposit_Click);
            this.btnDeposit.MouseLeave += new System.EventHandler(this.btnDeposit_MouseLeave);
            this.btnDeposit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDeposit_MouseMove);
            // 
            // btnCardAdd
            // 
            this.btnCardAdd.Location = new System.Drawing.Point(664, 150);
            this.btnCardAdd.Name = "btnCardAdd";
            this.btnCardAdd.Size = new System.Drawing.Size(95, 32);
            this.btnCardAdd.TabIndex = 20;
            this.btnCardAdd.Text = "落单收银";
            this.btnCardAdd.UseVisualStyleBackColor = false;
            this.btnCardAdd.Click += new System.EventHandler(this.btnCardAdd_Click);
            // 
            // btnAddConsum
            // 
            this.btnAddConsum.Location = new System.Drawing.Point(765, 150);
            this.btnAddConsum.Name = "btnAddConsum";
            this.btnAddConsum.Size = new System.Drawing.Size(95, 32);
            this.btnAddConsum.TabIndex = 21;
            this.btnAddConsum.Text = "确认落单(F8)";
            this.btnAddConsum.UseVisualStyleBackColor = false;
            this.btnAddConsum.Click += new System.EventHandler(this.btnAddConsum_Click);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.States,
            this.MenuID,
            this.MenuName,
            this.SPrice,
            this.Counts,
            this.Price,
            this.BuyFlag,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InDate,
            this.InUser,
            this.UnitID,
            this.ClassID,
            this.CPrice,
            this.MPrice,
            this.Rate,
            this.PlaceID,
            this.InFlag,
            this.Memos,
            this.TargetID,
            this.OrderNo,
            this.IsStock,
            this.MenuType});
            this.gvConsum.ContextMenuStrip = this.cMenu;
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(390, 188);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(471, 320);
            this.gvConsum.TabIndex = 22;
            this.gvConsum.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseMove);
            this.gvConsum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseMove);
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.gvConsum_RowContextMenuStripNeeded);
            this.gvConsum.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDown);
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.States.DefaultCellStyle = dataGridViewCellStyle13;
            this.States.HeaderText = "状态";
            this.States.Name = "States";
            this.States.ReadOnly = true;
            this.States.Width = 50;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            this.MenuID.Width = 5;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 120;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N1";
            dataGridViewCellStyle14.NullValue = "0";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle14;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 50;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N1";
            dataGridViewCellStyle15.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle15;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 50;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N1";
            dataGridViewCellStyle16.NullValue = "0";
            this.Price.DefaultCellStyle = dataGridViewCellStyle16;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 60;
            // 
            // BuyFlag
            // 
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "BuyFlag";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Visible = false;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle17;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 40;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 60;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 120;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // UnitID
            // 
            this.UnitID.DataPropertyName = "UnitID";
            this.UnitID.HeaderText = "UnitID";
            this.UnitID.Name = "UnitID";
            this.UnitID.ReadOnly = true;
            this.UnitID.Visible = false;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "CPrice";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Visible = false;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "MPrice";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Visible = false;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "Rate";
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Visible = false;
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "PlaceID";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Visible = false;
            // 
            // InFlag
            // 
            this.InFlag.DataPropertyName = "InFlag";
            this.InFlag.HeaderText = "InFlag";
            this.InFlag.Name = "InFlag";
            this.InFlag.ReadOnly = true;
            this.InFlag.Visible = false;
            // 
            // Memos
            // 
            this.Memos.DataPropertyName = "Memos";
            this.Memos.HeaderText = "Memos";
            this.Memos.Name = "Memos";
            this.Memos.ReadOnly = true;
            this.Memos.Visible = false;
            // 
            // TargetID
            // 
            this.TargetID.DataPropertyName = "TargetID";
            this.TargetID.HeaderText = "TargetID";
            this.TargetID.Name = "TargetID";
            this.TargetID.ReadOnly = true;
            this.TargetID.Visible = false;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            // 
            // IsStock
            // 
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "IsStock";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Visible = false;
            // 
            // MenuType
            // 
            this.MenuType.DataPropertyName = "MenuType";
            this.MenuType.HeaderText = "MenuType";
            this.MenuType.Name = "MenuType";
            this.MenuType.ReadOnly = true;
            this.MenuType.Visible = false;
            // 
            // cMenu
            // 
            this.cMenu.BackColor = System.Drawing.Color.Azure;
            this.cMenu.Name = "cMenu";
            this.cMenu.ShowImageMargin = false;
            this.cMenu.ShowItemToolTips = false;
            this.cMenu.Size = new System.Drawing.Size(36, 4);
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            this.cMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMenu_ItemClicked);
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.Location = new System.Drawing.Point(390, 514);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(102, 23);
            this.lbPrice.TabIndex = 23;
            this.lbPrice.Text = "合计金额：";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtPrice
            // 
            this.txtPrice.AutoSize = true;
            this.txtPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.ForeColor = System.Drawing.Color.Red;
            this.txtPrice.Location = new System.Drawing.Point(494, 517);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(30, 16);
            this.txtPrice.TabIndex = 24;
            this.txtPrice.Text = "0.0";
            this.txtPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbPriceY
            // 
            this.lbPriceY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceY.Location = new System.Drawing.Point(600, 514);
            this.lbPriceY.Name = "lbPriceY";
            this.lbPriceY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceY.TabIndex = 25;
            this.lbPriceY.Text = "应收金额：";
            this.lbPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtPriceY
            // 
            this.txtPriceY.AutoSize = true;
            this.txtPriceY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPriceY.ForeColor = System.Drawing.Color.Red;
            this.txtPriceY.Location = new System.Drawing.Point(704, 517);
            this.txtPriceY.Name = "txtPriceY";
            this.txtPriceY.Size = new System.Drawing.Size(30, 16);
            this.txtPriceY.TabIndex = 26;
            this.txtPriceY.Text = "0.0";
            this.txtPriceY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // pnlNum
            // 
            this.pnlNum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlNum.Controls.Add(this.btnCancel);
            this.pnlNum.Controls.Add(this.txtNumP);
            this.pnlNum.Controls.Add(this.btnAdd);
            this.pnlNum.Controls.Add(this.lbNumP);
            this.pnlNum.Location = new System.Drawing.Point(328, 251);
            this.pnlNum.Name = "pnlNum";
            this.pnlNum.Size = new System.Drawing.Size(269, 42);
            this.pnlNum.TabIndex = 27;
            this.pnlNum.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Red;
            this.btnCancel.Location = new System.Drawing.Point(206, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 30);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseMove);
            // 
            // txtNumP
            // 
            this.txtNumP.Location = new System.Drawing.Point(64, 12);
            this.txtNumP.Name = "txtNumP";
            this.txtNumP.Size = new System.Drawing.Size(70, 21);
            this.txtNumP.TabIndex = 29;
            this.txtNumP.Text = "1";
            this.txtNumP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumP_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnAdd.Location = new System.Drawing.Point(150, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 30);
            this.btnAdd.TabIndex = 30;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            // 
            // lbNumP
            // 
            this.lbNumP.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNumP.Location = new System.Drawing.Point(3, 18);
            this.lbNumP.Name = "lbNumP";
            this.lbNumP.Size = new System.Drawing.Size(57, 12);
            this.lbNumP.TabIndex = 31;
            this.lbNumP.Text = "数量";
            this.lbNumP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(454, 300);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(38, 23);
            this.button1.TabIndex = 32;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // AddConsumB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(865, 544);
            this.Controls.Add(this.pnlNum);
            this.Controls.Add(this.btnAddConsum);
            this.Controls.Add(this.btnCardAdd);
            this.Controls.Add(this.btnDeposit);
            this.Controls.Add(this.btnMemo);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.txtYajin);
            this.Controls.Add(this.lbYajin);
            this.Controls.Add(this.txtMan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTable);
            this.Controls.Add(this.lbTable);
            this.Controls.Add(this.txtPriceY);
            this.Controls.Add(this.lbPriceY);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Name = "AddConsumB";
            this.Text = "增加消费";
            this.Load += new System.EventHandler(this.AddConsumB_Load);
            this.Activated += new System.EventHandler(this.AddConsumB_Activated);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AddConsumB_MouseClick);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.pnlNum.ResumeLayout(false);
            this.pnlNum.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
