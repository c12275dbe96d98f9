namespace TortaVo.FrontDesk
{
    partial class BookingS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookingS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbBase = new System.Windows.Forms.GroupBox();
            this.txtCounts = new TortaVo.Common.Controls.NumTextBox();
            this.lbCounts = new System.Windows.Forms.Label();
            this.Times = new System.Windows.Forms.DateTimePicker();
            this.txtYajin = new TortaVo.Common.Controls.NumTextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbYajin = new System.Windows.Forms.Label();
            this.dates = new System.Windows.Forms.DateTimePicker();
            this.lbTime = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.lbTel = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.gbTable = new System.Windows.Forms.GroupBox();
            this.btnTable2 = new System.Windows.Forms.Button();
            this.btnTable1 = new System.Windows.Forms.Button();
            this.tvTable2 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tvTable1 = new System.Windows.Forms.TreeView();
            this.gbMenu = new System.Windows.Forms.GroupBox();
            this.gvMenu = new System.Windows.Forms.DataGridView();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.btnMenu2 = new System.Windows.Forms.Button();
            this.btnMenu1 = new System.Windows.Forms.Button();
            this.tvMenu = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.gbBase.SuspendLayout();
            this.gbTable.SuspendLayout();
            this.gbMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBase
            // 
            this.gbBase.Controls.Add(this.label1);
            this.gbBase.Controls.Add(this.txtCounts);
            this.gbBase.Controls.Add(this.lbCounts);
            this.gbBase.Controls.Add(this.Times);
            this.gbBase.Controls.Add(this.txtYajin);
            this.gbBase.Controls.Add(this.txtRemark);
            this.gbBase.Controls.Add(this.label4);
            this.gbBase.Controls.Add(this.lbYajin);
            this.gbBase.Controls.Add(this.dates);
            this.gbBase.Controls.Add(this.lbTime);
            this.gbBase.Controls.Add(this.txtTel);
            this.gbBase.Controls.Add(this.lbTel);
            this.gbBase.Controls.Add(this.txtName);
            this.gbBase.Controls.Add(this.lbName);
            this.gbBase.Location = new System.Drawing.Point(5, 5);
            this.gbBase.Name = "gbBase";
            this.gbBase.Size = new System.Drawing.Size(288, 230);
            this.gbBase.TabIndex = 159;
            this.gbBase.TabStop = false;
            this.gbBase.Text = "预订基本信息";
            // 
            // txtCounts
            // 
            this.txtCounts.Location = new System.Drawing.Point(93, 116);
            this.txtCounts.Name = "txtCounts";
            this.txtCounts.Size = new System.Drawing.Size(187, 21);
            this.txtCounts.TabIndex = 171;
            this.txtCounts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCounts_KeyPress);
            // 
            // lbCounts
            // 
            this.lbCounts.Location = new System.Drawing.Point(4, 116);
            this.lbCounts.Name = "lbCounts";
            this.lbCounts.Size = new System.Drawing.Size(82, 23);
            this.lbCounts.TabIndex = 170;
            this.lbCounts.Text = "客人人数";
            this.lbCounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Times
            // 
            this.Times.CustomFormat = "HH:mm";
            this.Times.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Times.Location = new System.Drawing.Point(215, 84);
            this.Times.Name = "Times";
            this.Times.ShowUpDown = true;
            this.Times.Size = new System.Drawing.Size(65, 21);
            this.Times.TabIndex = 169;
            this.Times.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Times_KeyPress);
            // 
            // txtYajin
            // 
            this.txtYajin.Location = new System.Drawing.Point(95, 148);
            this.txtYajin.Name = "txtYajin";
            this.txtYajin.Size = new System.Drawing.Size(120, 21);
            this.txtYajin.TabIndex = 165;
            this.txtYajin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYajin_KeyPress);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(94, 179);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(188, 44);
            this.txtRemark.TabIndex = 163;
            this.txtRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemark_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 23);
            this.label4.TabIndex = 164;
            this.label4.Text = "客户留言";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbYajin
            // 
            this.lbYajin.Location = new System.Drawing.Point(6, 148);
            this.lbYajin.Name = "lbYajin";
            this.lbYajin.Size = new System.Drawing.Size(82, 23);
            this.lbYajin.TabIndex = 162;
            this.lbYajin.Text = "预订押金";
            this.lbYajin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dates
            // 
            this.dates.CustomFormat = "yyyy-MM-dd";
            this.dates.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dates.Location = new System.Drawing.Point(94, 84);
            this.dates.Name = "dates";
            this.dates.Size = new System.Drawing.Size(121, 21);
            this.dates.TabIndex = 160;
            this.dates.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dates_KeyPress);
            // 
            // lbTime
            // 
            this.lbTime.Location = new System.Drawing.Point(6, 82);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(82, 23);
            this.lbTime.TabIndex = 9;
            this.lbTime.Text = "预抵时间";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(94, 51);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(188, 21);
            this.txtTel.TabIndex = 6;
            this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTel_KeyPress);
            // 
            // lbTel
            // 
            this.lbTel.Location = new System.Drawing.Point(6, 51);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(82, 23);
            this.lbTel.TabIndex = 7;
            this.lbTel.Text = "联系电话";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(94, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(188, 21);
            this.txtName.TabIndex = 4;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(6, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(82, 23);
            this.lbName.TabIndex = 5;
            this.lbName.Text = "客人名称";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbTable
            // 
            this.gbTable.Controls.Add(this.btnTable2);
            this.gbTable.Controls.Add(this.btnTable1);
            this.gbTable.Controls.Add(this.tvTable2);
            this.gbTable.Controls.Add(this.tvTable1);
            this.gbTable.Location = new System.Drawing.Point(299, 5);
            this.gbTable.Name = "gbTable";
            this.gbTable.Size = new System.Drawing.Size(538, 230);
            this.gbTable.TabIndex = 160;
            this.gbTable.TabStop = false;
            this.gbTable.Text = "餐台信息";
            // 
            // btnTable2
            // 
            this.btnTable2.BackColor = System.Drawing.Color.Transparent;
            this.btnTable2.BackgroundImage = global::TortaVo.Properties.Resources.btnDel0;
            this.btnTable2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTable2.FlatAppearance.BorderSize = 0;
            this.btnTable2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTable2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTable2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTable2.ForeColor = System.Drawing.Color.Transparent;
            this.btnTable2.Location = new System.Drawing.Point(240, 130);
            this.btnTable2.Name = "btnTable2";
            this.btnTable2.Size = new System.Drawing.Size(50, 30);
            this.btnTable2.TabIndex = 165;
            this.btnTable2.UseVisualStyleBackColor = false;
            this.btnTable2.MouseLeave += new System.EventHandler(this.btnTable2_MouseLeave);
            this.btnTable2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnTable2_MouseMove);
            this.btnTable2.Click += new System.EventHandler(this.btnTable2_Click);
            // 
            // btnTable1
            // 
            this.btnTable1.BackColor = System.Drawing.Color.Transparent;
            this.btnTable1.BackgroundImage = global::TortaVo.Properties.Resources.btnAdd0;
            this.btnTable1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTable1.FlatAppearance.BorderSize = 0;
            this.btnTable1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTable1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTable1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTable1.ForeColor = System.Drawing.Color.Transparent;
            this.btnTable1.Location = new System.Drawing.Point(240, 79);
            this.btnTable1.Name = "btnTable1";
            this.btnTable1.Size = new System.Drawing.Size(50, 30);
            this.btnTable1.TabIndex = 164;
            this.btnTable1.UseVisualStyleBackColor = false;
            this.btnTable1.MouseLeave += new System.EventHandler(this.btnTable1_MouseLeave);
            this.btnTable1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnTable1_MouseMove);
            this.btnTable1.Click += new System.EventHandler(this.btnTable1_Click);
            // 
            // tvTable2
            // 
            this.tvTable2.ImageIndex = 0;
            this.tvTable2.ImageList = this.imageList1;
            this.tvTable2.ItemHeight = 25;
            this.tvTable2.Location = new System.Drawing.Point(298, 14);
            this.tvTable2.Name = "tvTable2";
            this.tvTable2.SelectedImageIndex = 0;
            this.tvTable2.Size = new System.Drawing.Size(234, 210);
            this.tvTable2.TabIndex = 1;
            this.tvTable2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvTable2_MouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "cup.png");
            // 
            // tvTable1
            // 
            this.tvTable1.ImageIndex = 0;
            this.tvTable1.ImageList = this.imageList1;
            this.tvTable1.ItemHeight = 25;
            this.tvTable1.Location = new System.Drawing.Point(7, 14);
            this.tvTable1.Name = "tvTable1";
            this.tvTable1.SelectedImageIndex = 0;
            this.tvTable1.Size = new System.Drawing.Size(227, 210);
            this.tvTable1.TabIndex = 0;
            this.tvTable1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvTable1_MouseDoubleClick);
            this.tvTable1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTable1_AfterSelect);
            this.tvTable1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvTable1_AfterExpand);
            // 
            // gbMenu
            // 
            this.gbMenu.Controls.Add(this.gvMenu);
            this.gbMenu.Controls.Add(this.textBox1);
            this.gbMenu.Controls.Add(this.btnOK);
            this.gbMenu.Controls.Add(this.btnMenu2);
            this.gbMenu.Controls.Add(this.btnMenu1);
            this.gbMenu.Controls.Add(this.tvMenu);
            this.gbMenu.Location = new System.Drawing.Point(5, 241);
            this.gbMenu.Name = "gbMenu";
            this.gbMenu.Size = new System.Drawing.Size(833, 324);
            this.gbMenu.TabIndex = 161;
            this.gbMenu.TabStop = false;
            this.gbMenu.Text = "菜品信息";
            // 
            // gvMenu
            // 
            this.gvMenu.AllowUserToAddRows = false;
            this.gvMenu.AllowUserToDeleteRows = false;
            this.gvMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuName,
            this.Counts,
            this.Price,
            this.Remark,
            this.MenuID,
            this.ClassID,
            this.AutoCol});
            this.gvMenu.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvMenu.EnableHeadersVisualStyles = false;
            this.gvMenu.Location = new System.Drawing.Point(419, 13);
            this.gvMenu.MultiSelect = false;
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenu.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenu.RowTemplate.Height = 23;
            this.gvMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenu.Size = new System.Drawing.Size(408, 264);
            this.gvMenu.TabIndex = 18;
            this.gvMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseDoubleClick);
            this.gvMenu.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gvMenu_EditingControlShowing);
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 110;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.Counts.DefaultCellStyle = dataGridViewCellStyle3;
            this.Counts.HeaderText = "数量";
            this.Counts.MaxInputLength = 2;
            this.Counts.Name = "Counts";
            this.Counts.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle4.NullValue = null;
            this.Price.DefaultCellStyle = dataGridViewCellStyle4;
            this.Price.HeaderText = "单价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 60;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Remark.Width = 155;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(460, 233);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 168;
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
            this.btnOK.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(720, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 35);
            this.btnOK.TabIndex = 162;
            this.btnOK.Text = "确认预订";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnMenu2
            // 
            this.btnMenu2.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.BackgroundImage = global::TortaVo.Properties.Resources.btnDel0;
            this.btnMenu2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMenu2.FlatAppearance.BorderSize = 0;
            this.btnMenu2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu2.ForeColor = System.Drawing.Color.Transparent;
            this.btnMenu2.Location = new System.Drawing.Point(365, 139);
            this.btnMenu2.Name = "btnMenu2";
            this.btnMenu2.Size = new System.Drawing.Size(50, 30);
            this.btnMenu2.TabIndex = 167;
            this.btnMenu2.UseVisualStyleBackColor = false;
            this.btnMenu2.MouseLeave += new System.EventHandler(this.btnMenu2_MouseLeave);
            this.btnMenu2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMenu2_MouseMove);
            this.btnMenu2.Click += new System.EventHandler(this.btnMenu2_Click);
            // 
            // btnMenu1
            // 
            this.btnMenu1.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.BackgroundImage = global::TortaVo.Properties.Resources.btnAdd0;
            this.btnMenu1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMenu1.FlatAppearance.BorderSize = 0;
            this.btnMenu1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu1.ForeColor = System.Drawing.Color.Transparent;
            this.btnMenu1.Location = new System.Drawing.Point(365, 88);
            this.btnMenu1.Name = "btnMenu1";
            this.btnMenu1.Size = new System.Drawing.Size(50, 30);
            this.btnMenu1.TabIndex = 166;
            this.btnMenu1.UseVisualStyleBackColor = false;
            this.btnMenu1.MouseLeave += new System.EventHandler(this.btnMenu1_MouseLeave);
            this.btnMenu1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMenu1_MouseMove);
            this.btnMenu1.Click += new System.EventHandler(this.btnMenu1_Click);
            // 
            // tvMenu
            // 
            this.tvMenu.ImageIndex = 0;
            this.tvMenu.ImageList = this.imageList2;
            this.tvMenu.ItemHeight = 25;
            this.tvMenu.Location = new System.Drawing.Point(7, 13);
            this.tvMenu.Name = "tvMenu";
            this.tvMenu.SelectedImageIndex = 0;
            this.tvMenu.Size = new System.Drawing.Size(352, 311);
            this.tvMenu.TabIndex = 0;
            this.tvMenu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvMenu_MouseDoubleClick);
            this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
            this.tvMenu.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterExpand);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "folder.png");
            this.imageList2.Images.SetKeyName(1, "page.png");
            this.imageList2.Images.SetKeyName(2, "page1.png");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(219, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 172;
            this.label1.Text = "每餐台";
            // 
            // BookingS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 570);
            this.Controls.Add(this.gbMenu);
            this.Controls.Add(this.gbTable);
            this.Controls.Add(this.gbBase);
            this.Name = "BookingS";
            this.Text = "预约管理";
            this.Load += new System.EventHandler(this.BookingS_Load);
            this.gbBase.ResumeLayout(false);
            this.gbBase.PerformLayout();
            this.gbTable.ResumeLayout(false);
            this.gbMenu.ResumeLayout(false);
            this.gbMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbBase;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label lbTel;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbYajin;
        private System.Windows.Forms.DateTimePicker dates;
        private System.Windows.Forms.GroupBox gbTable;
        private System.Windows.Forms.TreeView tvTable2;
        private System.Windows.Forms.TreeView tvTable1;
        private System.Windows.Forms.GroupBox gbMenu;
        private System.Windows.Forms.TreeView tvMenu;
        private System.Windows.Forms.DataGridView gvMenu;
        private System.Windows.Forms.Button btnTable1;
        private System.Windows.Forms.Button btnTable2;
        private System.Windows.Forms.Button btnMenu2;
        private System.Windows.Forms.Button btnMenu1;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private TortaVo.Common.Controls.NumTextBox txtYajin;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewComboBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoCol;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DateTimePicker Times;
        private TortaVo.Common.Controls.NumTextBox txtCounts;
        private System.Windows.Forms.Label lbCounts;
        private System.Windows.Forms.Label label1;
    }
}
