namespace TortaVo.FrontDesk
{
    partial class TakeAway
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakeAway));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbMenu = new System.Windows.Forms.Label();
            this.txtMenu = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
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
            this.IsDiscount0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.lbNum = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.States = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.IsDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlNum = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNumP = new TortaVo.Common.Controls.NumTextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbNumP = new System.Windows.Forms.Label();
            this.chkFP = new System.Windows.Forms.CheckBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.txtPriceF = new TortaVo.Common.Controls.NumTextBox();
            this.lbPriceF = new System.Windows.Forms.Label();
            this.txtPriceY = new System.Windows.Forms.Label();
            this.lbPriceY = new System.Windows.Forms.Label();
            this.cmbDisCount = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.txtAdd = new System.Windows.Forms.TextBox();
            this.lbAdd = new System.Windows.Forms.Label();
            this.lbTel = new System.Windows.Forms.Label();
            this.btnAddConsum = new TortaVo.Common.Controls.ImageButton();
            this.lbMemo = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtPriceS = new TortaVo.Common.Controls.NumTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.pnlNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMenu
            // 
            this.lbMenu.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMenu.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMenu.Location = new System.Drawing.Point(7, 14);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(127, 23);
            this.lbMenu.TabIndex = 1;
            this.lbMenu.Text = "当前菜品：";
            this.lbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtMenu
            // 
            this.txtMenu.AutoSize = true;
            this.txtMenu.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMenu.ForeColor = System.Drawing.Color.Red;
            this.txtMenu.Location = new System.Drawing.Point(125, 17);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new System.Drawing.Size(62, 16);
            this.txtMenu.TabIndex = 2;
            this.txtMenu.Text = "label1";
            this.txtMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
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
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new System.EventHandler(this.groupBox1_Click);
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.IsDiscount0,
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
            this.gvList.TabIndex = 15;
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
            this.IsGuqing0.Visible = false;
            // 
            // IsStock0
            // 
            this.IsStock0.DataPropertyName = "IsStock0";
            this.IsStock0.HeaderText = "IsStock";
            this.IsStock0.Name = "IsStock0";
            this.IsStock0.ReadOnly = true;
            this.IsStock0.Visible = false;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice0";
            this.CPrice0.HeaderText = "CPrice";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.Visible = false;
            // 
            // MPrice0
            // 
            this.MPrice0.DataPropertyName = "MPrice0";
            this.MPrice0.HeaderText = "MPrice";
            this.MPrice0.Name = "MPrice0";
            this.MPrice0.ReadOnly = true;
            this.MPrice0.Visible = false;
            // 
            // Rate0
            // 
            this.Rate0.DataPropertyName = "Rate0";
            this.Rate0.HeaderText = "Rate";
            this.Rate0.Name = "Rate0";
            this.Rate0.ReadOnly = true;
            this.Rate0.Visible = false;
            // 
            // MenuType0
            // 
            this.MenuType0.DataPropertyName = "MenuType0";
            this.MenuType0.HeaderText = "MenuType";
            this.MenuType0.Name = "MenuType0";
            this.MenuType0.ReadOnly = true;
            this.MenuType0.Visible = false;
            // 
            // PlaceID0
            // 
            this.PlaceID0.DataPropertyName = "PlaceID0";
            this.PlaceID0.HeaderText = "PlaceID";
            this.PlaceID0.Name = "PlaceID0";
            this.PlaceID0.ReadOnly = true;
            this.PlaceID0.Visible = false;
            // 
            // UnitID0
            // 
            this.UnitID0.DataPropertyName = "UnitID0";
            this.UnitID0.HeaderText = "UnitID";
            this.UnitID0.Name = "UnitID0";
            this.UnitID0.ReadOnly = true;
            this.UnitID0.Visible = false;
            // 
            // ClassID0
            // 
            this.ClassID0.DataPropertyName = "ClassID0";
            this.ClassID0.HeaderText = "ClassID0";
            this.ClassID0.Name = "ClassID0";
            this.ClassID0.ReadOnly = true;
            this.ClassID0.Visible = false;
            // 
            // ClassName0
            // 
            this.ClassName0.DataPropertyName = "ClassName0";
            this.ClassName0.HeaderText = "ClassName0";
            this.ClassName0.Name = "ClassName0";
            this.ClassName0.ReadOnly = true;
            this.ClassName0.Visible = false;
            // 
            // IsCompo0
            // 
            this.IsCompo0.DataPropertyName = "IsCompo0";
            this.IsCompo0.HeaderText = "IsCompo0";
            this.IsCompo0.Name = "IsCompo0";
            this.IsCompo0.ReadOnly = true;
            this.IsCompo0.Visible = false;
            // 
            // IsDiscount0
            // 
            this.IsDiscount0.DataPropertyName = "IsDiscount0";
            this.IsDiscount0.HeaderText = "IsDiscount0";
            this.IsDiscount0.Name = "IsDiscount0";
            this.IsDiscount0.ReadOnly = true;
            this.IsDiscount0.Visible = false;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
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
            this.tvClass.TabIndex = 2;
            this.tvClass.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvClass_NodeMouseDoubleClick);
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "page.png");
            this.imageList1.Images.SetKeyName(2, "page1.png");
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(243, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 29);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "增加(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(10, 46);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(100, 23);
            this.lbID.TabIndex = 3;
            this.lbID.Text = "简拼/编码(F2)";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.States,
            this.MenuID,
            this.MenuName,
            this.SPrice,
            this.Zprice,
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
            this.MenuType,
            this.IsDiscount});
            this.gvConsum.ContextMenuStrip = this.cMenu;
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(390, 71);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(471, 305);
            this.gvConsum.TabIndex = 16;
            this.gvConsum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseMove);
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDown);
            this.gvConsum.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseMove);
            this.gvConsum.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.gvConsum_RowContextMenuStripNeeded);
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N1";
            dataGridViewCellStyle7.NullValue = "0";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.SPrice.HeaderText = "销售价格";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 70;
            // 
            // Zprice
            // 
            this.Zprice.DataPropertyName = "Zprice";
            this.Zprice.HeaderText = "折后价格";
            this.Zprice.Name = "Zprice";
            this.Zprice.ReadOnly = true;
            this.Zprice.Width = 70;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N1";
            dataGridViewCellStyle8.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle8;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 50;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N1";
            dataGridViewCellStyle9.NullValue = "0";
            this.Price.DefaultCellStyle = dataGridViewCellStyle9;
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
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle10;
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
            this.UnitName.Width = 80;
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
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "IsDiscount0";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Visible = false;
            // 
            // cMenu
            // 
            this.cMenu.BackColor = System.Drawing.Color.Azure;
            this.cMenu.Name = "cMenu";
            this.cMenu.ShowImageMargin = false;
            this.cMenu.ShowItemToolTips = false;
            this.cMenu.Size = new System.Drawing.Size(36, 4);
            this.cMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMenu_ItemClicked);
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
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
            this.pnlNum.TabIndex = 101;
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
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseMove);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtNumP
            // 
            this.txtNumP.Location = new System.Drawing.Point(64, 12);
            this.txtNumP.Name = "txtNumP";
            this.txtNumP.Size = new System.Drawing.Size(70, 21);
            this.txtNumP.TabIndex = 25;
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
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbNumP
            // 
            this.lbNumP.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNumP.Location = new System.Drawing.Point(3, 18);
            this.lbNumP.Name = "lbNumP";
            this.lbNumP.Size = new System.Drawing.Size(57, 12);
            this.lbNumP.TabIndex = 1;
            this.lbNumP.Text = "数量";
            this.lbNumP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkFP
            // 
            this.chkFP.AutoSize = true;
            this.chkFP.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFP.ForeColor = System.Drawing.Color.DarkGreen;
            this.chkFP.Location = new System.Drawing.Point(666, 510);
            this.chkFP.Name = "chkFP";
            this.chkFP.Size = new System.Drawing.Size(75, 20);
            this.chkFP.TabIndex = 162;
            this.chkFP.Text = "开发票";
            this.chkFP.UseVisualStyleBackColor = true;
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(429, 510);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(231, 22);
            this.txtMemo.TabIndex = 161;
            // 
            // txtPriceF
            // 
            this.txtPriceF.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceF.ForeColor = System.Drawing.Color.Black;
            this.txtPriceF.Location = new System.Drawing.Point(748, 458);
            this.txtPriceF.Name = "txtPriceF";
            this.txtPriceF.Size = new System.Drawing.Size(113, 34);
            this.txtPriceF.TabIndex = 159;
            this.txtPriceF.Text = "32232";
            // 
            // lbPriceF
            // 
            this.lbPriceF.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceF.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceF.Location = new System.Drawing.Point(624, 465);
            this.lbPriceF.Name = "lbPriceF";
            this.lbPriceF.Size = new System.Drawing.Size(128, 23);
            this.lbPriceF.TabIndex = 160;
            this.lbPriceF.Text = "宾客支付(F7)";
            this.lbPriceF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPriceY
            // 
            this.txtPriceY.AutoSize = true;
            this.txtPriceY.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceY.ForeColor = System.Drawing.Color.Red;
            this.txtPriceY.Location = new System.Drawing.Point(754, 426);
            this.txtPriceY.Name = "txtPriceY";
            this.txtPriceY.Size = new System.Drawing.Size(70, 27);
            this.txtPriceY.TabIndex = 158;
            this.txtPriceY.Text = "300.0";
            // 
            // lbPriceY
            // 
            this.lbPriceY.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceY.Location = new System.Drawing.Point(669, 430);
            this.lbPriceY.Name = "lbPriceY";
            this.lbPriceY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceY.TabIndex = 157;
            this.lbPriceY.Text = "应收金额：";
            this.lbPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDisCount
            // 
            this.cmbDisCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisCount.FormattingEnabled = true;
            this.cmbDisCount.Location = new System.Drawing.Point(502, 392);
            this.cmbDisCount.Name = "cmbDisCount";
            this.cmbDisCount.Size = new System.Drawing.Size(351, 20);
            this.cmbDisCount.TabIndex = 156;
            this.cmbDisCount.SelectedIndexChanged += new System.EventHandler(this.cmbDisCount_SelectedIndexChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.AutoSize = true;
            this.txtPrice.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.ForeColor = System.Drawing.Color.Red;
            this.txtPrice.Location = new System.Drawing.Point(497, 426);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 27);
            this.txtPrice.TabIndex = 154;
            this.txtPrice.Text = "347.0";
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.Location = new System.Drawing.Point(412, 428);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(102, 23);
            this.lbPrice.TabIndex = 153;
            this.lbPrice.Text = "消费总额：";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdd
            // 
            this.txtAdd.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAdd.ForeColor = System.Drawing.Color.Red;
            this.txtAdd.Location = new System.Drawing.Point(526, 39);
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Size = new System.Drawing.Size(328, 26);
            this.txtAdd.TabIndex = 152;
            // 
            // lbAdd
            // 
            this.lbAdd.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAdd.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbAdd.Location = new System.Drawing.Point(396, 42);
            this.lbAdd.Name = "lbAdd";
            this.lbAdd.Size = new System.Drawing.Size(124, 23);
            this.lbAdd.TabIndex = 151;
            this.lbAdd.Text = "送餐地址(F6)：";
            this.lbAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTel
            // 
            this.lbTel.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTel.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTel.Location = new System.Drawing.Point(426, 8);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(102, 23);
            this.lbTel.TabIndex = 149;
            this.lbTel.Text = "来电号码：";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddConsum
            // 
            this.btnAddConsum.BackColor = System.Drawing.Color.Transparent;
            this.btnAddConsum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddConsum.BackgroundImage")));
            this.btnAddConsum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddConsum.FlatAppearance.BorderSize = 0;
            this.btnAddConsum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddConsum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddConsum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddConsum.ForeColor = System.Drawing.Color.White;
            this.btnAddConsum.Location = new System.Drawing.Point(747, 498);
            this.btnAddConsum.Name = "btnAddConsum";
            this.btnAddConsum.Size = new System.Drawing.Size(113, 39);
            this.btnAddConsum.TabIndex = 148;
            this.btnAddConsum.Text = "确认落单(F8)";
            this.btnAddConsum.UseVisualStyleBackColor = true;
            this.btnAddConsum.Click += new System.EventHandler(this.btnAddConsum_Click);
            // 
            // lbMemo
            // 
            this.lbMemo.AutoSize = true;
            this.lbMemo.Location = new System.Drawing.Point(397, 515);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(29, 12);
            this.lbMemo.TabIndex = 163;
            this.lbMemo.Text = "备注";
            // 
            // txtTel
            // 
            this.txtTel.AcceptsReturn = true;
            this.txtTel.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTel.ForeColor = System.Drawing.Color.Red;
            this.txtTel.Location = new System.Drawing.Point(526, 5);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(275, 26);
            this.txtTel.TabIndex = 164;
            // 
            // button1
            // 
            this.button1.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.DarkGreen;
            this.button1.Location = new System.Drawing.Point(804, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 30);
            this.button1.TabIndex = 165;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtPriceS
            // 
            this.txtPriceS.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceS.ForeColor = System.Drawing.Color.Black;
            this.txtPriceS.Location = new System.Drawing.Point(502, 458);
            this.txtPriceS.Name = "txtPriceS";
            this.txtPriceS.Size = new System.Drawing.Size(113, 34);
            this.txtPriceS.TabIndex = 166;
            this.txtPriceS.Text = "32232";
            this.txtPriceS.TextChanged += new System.EventHandler(this.txtPriceS_TextChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(433, 462);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 23);
            this.label1.TabIndex = 167;
            this.label1.Text = "送餐费：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(412, 392);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 23);
            this.label2.TabIndex = 168;
            this.label2.Text = "打折方案：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TakeAway
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 544);
            this.Controls.Add(this.cmbDisCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPriceS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.chkFP);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lbMemo);
            this.Controls.Add(this.txtPriceF);
            this.Controls.Add(this.txtPriceY);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lbPriceY);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.txtAdd);
            this.Controls.Add(this.lbAdd);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.btnAddConsum);
            this.Controls.Add(this.pnlNum);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbPriceF);
            this.MinimizeBox = true;
            this.Name = "TakeAway";
            this.ShowInTaskbar = true;
            this.Text = "外卖消费";
            this.Load += new System.EventHandler(this.TakeAway_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AddConsumS_MouseClick);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.pnlNum.ResumeLayout(false);
            this.pnlNum.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbMenu;
        private System.Windows.Forms.Label txtMenu;
        private System.Windows.Forms.GroupBox groupBox1;
        private TortaVo.Common.Controls.NumTextBox txtNum;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lbID;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private System.Windows.Forms.TabControl tabMenu;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView gvList;
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView tvClass;
        private System.Windows.Forms.Panel pnlNum;
        private System.Windows.Forms.Button btnCancel;
        private TortaVo.Common.Controls.NumTextBox txtNumP;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbNumP;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.CheckBox chkFP;
        private System.Windows.Forms.TextBox txtMemo;
        private TortaVo.Common.Controls.NumTextBox txtPriceF;
        private System.Windows.Forms.Label lbPriceF;
        private System.Windows.Forms.Label txtPriceY;
        private System.Windows.Forms.Label lbPriceY;
        private System.Windows.Forms.ComboBox cmbDisCount;
        private System.Windows.Forms.Label txtPrice;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.TextBox txtAdd;
        private System.Windows.Forms.Label lbAdd;
        private System.Windows.Forms.Label lbTel;
        private TortaVo.Common.Controls.ImageButton btnAddConsum;
        private System.Windows.Forms.Label lbMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsGuqing0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsStock0;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuType0;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsCompo0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount0;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn States;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn InFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn Memos;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Button button1;
        private TortaVo.Common.Controls.NumTextBox txtPriceS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Data.DataTable dtConsum;
    }
}
