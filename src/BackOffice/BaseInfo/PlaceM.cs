/*
 * Lists place records from TBPlace in a read-only grid and lets the user add, edit or delete them.
 * GetPalceInfo reloads the grid in several cases: when the form loads, after a confirmed delete,
 * and after an add or edit dialog that does not return DialogResult.No. It also turns the edit and
 * delete buttons off when the table is empty. Edit and delete act on the grid's current row, keyed
 * by its PlaceID cell. Add and edit open the same PlaceS dialog, and add passes an empty ID.
 */
namespace TortaVo.BackOffice.BaseInfo
{
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class PlaceM : BaseForm
    {
        private IContainer components = null;
        /// <summary>
        /// Columns bind by DataPropertyName to the query result. Single full-row selection makes
        /// CurrentRow the one place that the edit and delete handlers act on.
        /// </summary>
        private DataGridView gvPlace;
        private DataGridViewCheckBoxColumn IsConsume;
        private DataGridViewCheckBoxColumn IsFront;
        private DataGridViewCheckBoxColumn IsStock;
        private ToolStripButton btnAdd;
        private ToolStripButton btnDel;
        private ToolStripButton btnEdit;
        /// <summary>
        /// Unbound filler column set to Fill, so it takes whatever width is left after the
        /// fixed-width columns.
        /// </summary>
        private DataGridViewTextBoxColumn colAuto;
        private DataGridViewTextBoxColumn Print0;
        private DataGridViewTextBoxColumn Print1;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn PlaceName0;
        private DataGridViewTextBoxColumn PlaceName1;
        private ToolStrip tsBtn0;

        public PlaceM()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any result other than No counts as a possible change, so OK and Cancel both trigger a
        /// reload.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (PlaceS _S = new PlaceS(""))
                if (_S.ShowDialog() != DialogResult.No)
                {
                    this.GetPalceInfo();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvPlace.CurrentRow == null)
                {
                    base.ShowMessge(1, "请选择要进行删除的部门信息！");
                }
                else if (base.ShowMessge(2, "您确定要删除当前部门信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Single quotes in the ID are doubled before it goes into the SQL literal, so
                    // an ID of O'K becomes 'O''K'.
                    this.b = "DELETE FROM TBPlace WHERE PlaceID='" + this.gvPlace.CurrentRow.Cells["PlaceID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.b);
                    base.ShowMessge(3, "部门信息删除成功！");
                    // Reloading also disables edit and delete if this removed the last row.
                    this.GetPalceInfo();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvPlace.CurrentRow == null)
                {
                    base.ShowMessge(6, "请选择要进行修改的部门信息！");
                }
                else
                {
                    // The existing ID tells the dialog which record to open. The add path passes
                    // an empty string instead.
                    using (PlaceS _S = new PlaceS(this.gvPlace.CurrentRow.Cells["PlaceID"].Value.ToString()))
                    if (_S.ShowDialog() != DialogResult.No)
                    {
                        this.GetPalceInfo();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Errors are rethrown, so each caller's own catch shows them in a message box.
        /// </summary>
        private void GetPalceInfo()
        {
            try
            {
                // Print1 is computed. A DeliveryID of '0' yields a fixed label. Any other value is
                // looked up in TBDelivery, reading the column named Name followed by
                // ParamInfo.LANGUAGE_FLAG.
                this.b = "SELECT PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,CASE DeliveryID WHEN '0' THEN '没有传菜部' ELSE (SELECT Name" + ParamInfo.LANGUAGE_FLAG + " FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace ORDER BY OrderID";
                this.gvPlace.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.b);
                // With AllowUserToAddRows off there is no placeholder new row, so a count of zero
                // means the query returned nothing.
                if (this.gvPlace.Rows.Count == 0)
                {
                    this.btnEdit.Enabled = false;
                    this.btnDel.Enabled = false;
                }
                else
                {
                    this.btnEdit.Enabled = true;
                    this.btnDel.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes the same path as the edit button and opens the grid's current row.
        /// </summary>
        private void gvPlace_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvPlace.CurrentRow == null)
                {
                    base.ShowMessge(6, "请选择要进行修改的部门信息！");
                }
                else
                {
                    using (PlaceS _S = new PlaceS(this.gvPlace.CurrentRow.Cells["PlaceID"].Value.ToString()))
                    if (_S.ShowDialog() != DialogResult.No)
                    {
                        this.GetPalceInfo();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The first fill happens on Load rather than in the constructor, and its errors surface in
        /// a message box.
        /// </summary>
        private void PlaceM_Load(object sender, EventArgs e)
        {
            try
            {
                this.GetPalceInfo();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The order of the AddRange call sets the display order of the columns. Each data column's
        /// DataPropertyName must match a column alias in the GetPalceInfo query, or that column
        /// stays empty.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PlaceM));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.gvPlace = new DataGridView();
            this.PlaceID = new DataGridViewTextBoxColumn();
            this.PlaceName0 = new DataGridViewTextBoxColumn();
            this.PlaceName1 = new DataGridViewTextBoxColumn();
            this.IsFront = new DataGridViewCheckBoxColumn();
            this.IsStock = new DataGridViewCheckBoxColumn();
            this.IsConsume = new DataGridViewCheckBoxColumn();
            this.Print0 = new DataGridViewTextBoxColumn();
            this.Print1 = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize) this.gvPlace).BeginInit();
            base.SuspendLayout();
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 0x2d);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnDel });
            this.tsBtn0.Location = new Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(200, 70);
            this.tsBtn0.TabIndex = 15;
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new Font("宋体", 1f);
            this.btnAdd.Image = (Image) manager.GetObject("btnAdd.Image");
            this.btnAdd.ImageTransparentColor = Color.Yellow;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x36, 0x31);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = (Image) manager.GetObject("btnEdit.Image");
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Margin = new Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x36, 0x31);
            this.btnEdit.Text = "修改备注";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = (Image) manager.GetObject("btnDel.Image");
            this.btnDel.ImageTransparentColor = Color.Magenta;
            this.btnDel.Margin = new Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(0x36, 0x31);
            this.btnDel.Text = "删除备注";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.gvPlace.AllowUserToAddRows = false;
            this.gvPlace.AllowUserToDeleteRows = false;
            this.gvPlace.AllowUserToOrderColumns = true;
            this.gvPlace.BackgroundColor = Color.AliceBlue;
            this.gvPlace.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.WhiteSmoke;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.gvPlace.ColumnHeadersDefaultCellStyle = style;
            this.gvPlace.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPlace.Columns.AddRange(new DataGridViewColumn[] { this.PlaceID, this.PlaceName0, this.PlaceName1, this.IsFront, this.IsStock, this.IsConsume, this.Print0, this.Print1, this.colAuto });
            this.gvPlace.EnableHeadersVisualStyles = false;
            this.gvPlace.Location = new Point(5, 60);
            this.gvPlace.MultiSelect = false;
            this.gvPlace.Name = "gvPlace";
            this.gvPlace.ReadOnly = true;
            this.gvPlace.RowHeadersVisible = false;
            style2.SelectionBackColor = Color.Honeydew;
            style2.SelectionForeColor = Color.Black;
            this.gvPlace.RowsDefaultCellStyle = style2;
            this.gvPlace.RowTemplate.Height = 0x17;
            this.gvPlace.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvPlace.Size = new Size(0x34c, 0x175);
            this.gvPlace.TabIndex = 0x10;
            this.gvPlace.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvPlace_CellMouseDoubleClick);
            this.PlaceID.DataPropertyName = "PlaceID";
            style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.PlaceID.DefaultCellStyle = style3;
            this.PlaceID.HeaderText = "部门代码";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Width = 70;
            this.PlaceName0.DataPropertyName = "PlaceName0";
            this.PlaceName0.HeaderText = "部门名称(中)";
            this.PlaceName0.Name = "PlaceName0";
            this.PlaceName0.ReadOnly = true;
            this.PlaceName0.Width = 150;
            this.PlaceName1.DataPropertyName = "PlaceName1";
            this.PlaceName1.HeaderText = "部门名称(外)";
            this.PlaceName1.Name = "PlaceName1";
            this.PlaceName1.ReadOnly = true;
            this.PlaceName1.Width = 150;
            this.IsFront.DataPropertyName = "IsFront";
            this.IsFront.HeaderText = "是否收银台";
            this.IsFront.Name = "IsFront";
            this.IsFront.ReadOnly = true;
            this.IsFront.Width = 70;
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "是否仓库";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Width = 70;
            this.IsConsume.DataPropertyName = "IsConsume";
            this.IsConsume.HeaderText = "是否出品";
            this.IsConsume.Name = "IsConsume";
            this.IsConsume.ReadOnly = true;
            this.IsConsume.Width = 70;
            this.Print0.DataPropertyName = "Print0";
            this.Print0.HeaderText = "出品打印机";
            this.Print0.Name = "Print0";
            this.Print0.ReadOnly = true;
            this.Print0.Width = 120;
            this.Print1.DataPropertyName = "Print1";
            this.Print1.HeaderText = "所属传菜部";
            this.Print1.Name = "Print1";
            this.Print1.ReadOnly = true;
            this.Print1.Width = 120;
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x355, 0x1b6);
            base.Controls.Add(this.gvPlace);
            base.Controls.Add(this.tsBtn0);
            base.Name = "PlaceM";
            this.Text = "部门管理";
            base.Load += new EventHandler(this.PlaceM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize) this.gvPlace).EndInit();
            base.ResumeLayout(false);
        }
    }
}
