/*
 * Maintains the TBOrderList table through a grid: the load handler and every change path call
 * GetOrderInfo, which reloads the rows sorted by StartTime and turns the edit and delete buttons
 * on or off. Adding and editing both open an OrderS dialog. Adding passes an empty string, editing
 * passes the selected row's OrderID, and both reload the grid unless the dialog returns No.
 * Deleting asks for Yes/No confirmation, then runs a DELETE keyed by that OrderID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;


namespace TortaVo.BackOffice.BaseInfo
{
    public class OrderM : BaseForm
    {
        /// <summary>
        /// Scratch holder for SQL text; the delete and load paths each overwrite it before running,
        /// so no value carries between calls.
        /// </summary>
        private string Sql = "";
        public OrderM()
        {
            InitializeComponent();
        }

        #region 事件

        private void OrderM_Load(object sender, EventArgs e)
        {
            try
            {
                GetOrderInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (OrderS frmOrder = new OrderS(""))
                {
                    // Any result other than No, including Cancel from the close box, triggers a
                    // reload.
                    if (frmOrder.ShowDialog() != DialogResult.No)
                    {
                        GetOrderInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when nothing is selected, for example when the grid has no
                // rows.
                if (this.gvOrder.CurrentRow == null)
                {
                    ShowMessge(4, "请选择要进行修改的市别信息！");
                    return;
                }
                // The OrderID column is hidden but still bound, so its cell supplies the record
                // key passed to the dialog.
                using (OrderS frmOrder = new OrderS(this.gvOrder.CurrentRow.Cells["OrderID"].Value.ToString()))
                {
                    if (frmOrder.ShowDialog() != DialogResult.No)
                    {
                        GetOrderInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the same as the edit button, but disabling btnEdit does not block this path, so the
        /// null-row check here still matters.
        /// </summary>
        private void gvOrder_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvOrder.CurrentRow == null)
                {
                    ShowMessge(4, "请选择要进行修改的市别信息！");
                    return;
                }
                using (OrderS frmOrder = new OrderS(this.gvOrder.CurrentRow.Cells["OrderID"].Value.ToString()))
                {
                    if (frmOrder.ShowDialog() != DialogResult.No)
                    {
                        GetOrderInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvOrder.CurrentRow == null)
                {
                    ShowMessge(1, "请选择要进行删除的市别信息！");
                    return;
                }
                if (ShowMessge(2, "您确定要删除当前市别信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    // The cell value is parsed as a long before it is concatenated, so a cell
                    // holding 3 yields "DELETE FROM TBOrderList WHERE OrderID=3"; an empty or
                    // non-numeric value throws and is shown by the catch below.
                    long orderId = Convert.ToInt64(this.gvOrder.CurrentRow.Cells["OrderID"].Value);
                    Sql = "DELETE FROM TBOrderList WHERE OrderID=" + orderId.ToString();
                    SqlHelper.ExecuteNonQuery(CommandType.Text, Sql);
                    ShowMessge(3, "市别信息删除成功！");
                    GetOrderInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取市别信息
        /// </summary>
        private void GetOrderInfo()
        {
            try
            {
                // With this off, binding shows only the designer columns, matched to query fields
                // through DataPropertyName, instead of one generated column per field.
                this.gvOrder.AutoGenerateColumns = false;
                Sql = "SELECT OrderName0,OrderName1,StartTime,OrderID"
                    + " FROM TBOrderList ORDER BY StartTime";
                this.gvOrder.DataSource = SqlHelper.ExecuteTables(System.Data.CommandType.Text, Sql);
                // An empty result leaves nothing to edit or delete, so both buttons are disabled;
                // otherwise the first row, the one with the earliest StartTime, is selected.
                if (this.gvOrder.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
                else
                {
                    this.gvOrder.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
            }
            catch
            {
                // Rethrows so that the calling handler's catch shows the error to the user.
                throw;
            }
        }

        #endregion

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;

        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvOrder;
        private DataGridViewTextBoxColumn OrderName0;
        private DataGridViewTextBoxColumn OrderName1;
        private DataGridViewTextBoxColumn StartTime;
        private DataGridViewTextBoxColumn OrderID;
        /// <summary>
        /// Unbound column that fills whatever width the other columns leave.
        /// </summary>
        private DataGridViewTextBoxColumn colAuto;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and the read-only, single-row-select grid; the grid's hidden OrderID
        /// column is what every handler reads as the record key.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle startTimeCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderM));
            this.tsBtn0 = new ToolStrip();
            this.gvOrder = new DataGridView();
            this.OrderName0 = new DataGridViewTextBoxColumn();
            this.OrderName1 = new DataGridViewTextBoxColumn();
            this.StartTime = new DataGridViewTextBoxColumn();
            this.OrderID = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 45);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] {
                this.btnAdd,
                this.btnEdit,
                this.btnDel});
            this.tsBtn0.Location = new Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(200, 70);
            this.tsBtn0.TabIndex = 2;
            // 
            // gvOrder
            // 
            this.gvOrder.AllowUserToAddRows = false;
            this.gvOrder.AllowUserToDeleteRows = false;
            this.gvOrder.AllowUserToOrderColumns = true;
            this.gvOrder.BackgroundColor = Color.AliceBlue;
            this.gvOrder.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = Color.WhiteSmoke;
            headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvOrder.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gvOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvOrder.Columns.AddRange(new DataGridViewColumn[] {
                this.OrderName0,
                this.OrderName1,
                this.StartTime,
                this.OrderID,
                this.colAuto});
            this.gvOrder.EnableHeadersVisualStyles = false;
            this.gvOrder.Location = new Point(2, 60);
            this.gvOrder.MultiSelect = false;
            this.gvOrder.Name = "gvOrder";
            this.gvOrder.ReadOnly = true;
            this.gvOrder.RowHeadersVisible = false;
            rowsCellStyle.SelectionBackColor = Color.Honeydew;
            rowsCellStyle.SelectionForeColor = Color.Black;
            this.gvOrder.RowsDefaultCellStyle = rowsCellStyle;
            this.gvOrder.RowTemplate.Height = 23;
            this.gvOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvOrder.Size = new Size(427, 302);
            this.gvOrder.TabIndex = 13;
            this.gvOrder.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvOrder_CellMouseDoubleClick);
            // 
            // OrderName0
            // 
            this.OrderName0.DataPropertyName = "OrderName0";
            this.OrderName0.HeaderText = "市别名称(中)";
            this.OrderName0.Name = "OrderName0";
            this.OrderName0.ReadOnly = true;
            this.OrderName0.Width = 150;
            // 
            // OrderName1
            // 
            this.OrderName1.DataPropertyName = "OrderName1";
            this.OrderName1.HeaderText = "市别名称(外)";
            this.OrderName1.Name = "OrderName1";
            this.OrderName1.ReadOnly = true;
            this.OrderName1.Width = 150;
            // 
            // StartTime
            // 
            this.StartTime.DataPropertyName = "StartTime";
            startTimeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.StartTime.DefaultCellStyle = startTimeCellStyle;
            this.StartTime.HeaderText = "开市时间";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            // 
            // OrderID
            // 
            this.OrderID.DataPropertyName = "OrderID";
            this.OrderID.HeaderText = "OrderID";
            this.OrderID.Name = "OrderID";
            this.OrderID.ReadOnly = true;
            this.OrderID.Visible = false;
            this.OrderID.Width = 5;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new Font("宋体", 1F);
            this.btnAdd.Image = ((Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = Color.Yellow;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(54, 49);
            this.btnAdd.Text = "新建商品类";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Margin = new Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(54, 49);
            this.btnEdit.Text = "修改商品类";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = Color.Magenta;
            this.btnDel.Margin = new Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(54, 49);
            this.btnDel.Text = "删除商品类";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // OrderM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(432, 365);
            this.Controls.Add(this.gvOrder);
            this.Controls.Add(this.tsBtn0);
            this.Name = "OrderM";
            this.Text = "OrderM";
            this.Load += new EventHandler(this.OrderM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrder)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


    }
}
