namespace TortaVo.FrontDesk
{
    partial class MergerTable
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergerTable));
            this.btnTable2 = new System.Windows.Forms.Button();
            this.btnTable1 = new System.Windows.Forms.Button();
            this.tvTable2 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tvTable1 = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTable2
            // 
            this.btnTable2.BackColor = System.Drawing.Color.Transparent;
            this.btnTable2.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
            this.btnTable2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTable2.FlatAppearance.BorderSize = 0;
            this.btnTable2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTable2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTable2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTable2.ForeColor = System.Drawing.Color.Transparent;
            this.btnTable2.Location = new System.Drawing.Point(256, 181);
            this.btnTable2.Name = "btnTable2";
            this.btnTable2.Size = new System.Drawing.Size(50, 30);
            this.btnTable2.TabIndex = 169;
            this.btnTable2.UseVisualStyleBackColor = false;
            this.btnTable2.MouseLeave += new System.EventHandler(this.btnTable2_MouseLeave);
            this.btnTable2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnTable2_MouseMove);
            this.btnTable2.Click += new System.EventHandler(this.btnTable2_Click);
            // 
            // btnTable1
            // 
            this.btnTable1.BackColor = System.Drawing.Color.Transparent;
            this.btnTable1.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
            this.btnTable1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTable1.FlatAppearance.BorderSize = 0;
            this.btnTable1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTable1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTable1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTable1.ForeColor = System.Drawing.Color.Transparent;
            this.btnTable1.Location = new System.Drawing.Point(256, 99);
            this.btnTable1.Name = "btnTable1";
            this.btnTable1.Size = new System.Drawing.Size(50, 30);
            this.btnTable1.TabIndex = 168;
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
            this.tvTable2.Location = new System.Drawing.Point(6, 17);
            this.tvTable2.Name = "tvTable2";
            this.tvTable2.SelectedImageIndex = 0;
            this.tvTable2.Size = new System.Drawing.Size(234, 306);
            this.tvTable2.TabIndex = 167;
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
            this.tvTable1.Location = new System.Drawing.Point(8, 17);
            this.tvTable1.Name = "tvTable1";
            this.tvTable1.SelectedImageIndex = 0;
            this.tvTable1.Size = new System.Drawing.Size(227, 306);
            this.tvTable1.TabIndex = 166;
            this.tvTable1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvTable1_MouseDoubleClick);
            this.tvTable1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTable1_AfterSelect);
            this.tvTable1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvTable1_AfterExpand);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvTable1);
            this.groupBox1.Location = new System.Drawing.Point(4, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 329);
            this.groupBox1.TabIndex = 170;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "使用中的餐台信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tvTable2);
            this.groupBox2.Location = new System.Drawing.Point(314, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 329);
            this.groupBox2.TabIndex = 171;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "餐台合并信息";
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
            this.btnOK.Location = new System.Drawing.Point(447, 343);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 35);
            this.btnOK.TabIndex = 172;
            this.btnOK.Text = "确认合并";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MergerTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 388);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnTable2);
            this.Controls.Add(this.btnTable1);
            this.Name = "MergerTable";
            this.Text = "账单合并管理";
            this.Load += new System.EventHandler(this.MergerTable_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnTable2;
        private System.Windows.Forms.Button btnTable1;
        private System.Windows.Forms.TreeView tvTable2;
        private System.Windows.Forms.TreeView tvTable1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private System.Windows.Forms.ImageList imageList1;
    }
}
