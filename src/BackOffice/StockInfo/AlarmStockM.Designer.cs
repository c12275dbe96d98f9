using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
namespace TortaVo.BackOffice.StockInfo
{
    public partial class AlarmStockM
    {
        /// <summary> 
        /// 必须的设计器变量。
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbPlace = new System.Windows.Forms.Label();
            this.gvGoods = new System.Windows.Forms.DataGridView();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlarmStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoutoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPlace
            // 
            this.lbPlace.Location = new System.Drawing.Point(4, 21);
            this.lbPlace.Name = "lbPlace";
            this.lbPlace.Size = new System.Drawing.Size(84, 18);
            this.lbPlace.TabIndex = 169;
            this.lbPlace.Text = "部门名称";
            this.lbPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gvGoods
            // 
            this.gvGoods.AllowUserToAddRows = false;
            this.gvGoods.AllowUserToDeleteRows = false;
            this.gvGoods.AllowUserToOrderColumns = true;
            this.gvGoods.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PlaceID,
            this.ClassName,
            this.MenuID,
            this.MenuName,
            this.UnitID,
            this.AlarmStock,
            this.Stock,
            this.aoutoColumn});
            this.gvGoods.EnableHeadersVisualStyles = false;
            this.gvGoods.Location = new System.Drawing.Point(6, 59);
            this.gvGoods.MultiSelect = false;
            this.gvGoods.Name = "gvGoods";
            this.gvGoods.ReadOnly = true;
            this.gvGoods.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods.RowTemplate.Height = 23;
            this.gvGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods.Size = new System.Drawing.Size(768, 443);
            this.gvGoods.TabIndex = 174;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(358, 19);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(163, 20);
            this.cmbType.TabIndex = 172;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(268, 21);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(84, 18);
            this.lbType.TabIndex = 171;
            this.lbType.Text = "商品类别";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPlace
            // 
            this.cmbPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.Location = new System.Drawing.Point(94, 19);
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Size = new System.Drawing.Size(163, 20);
            this.cmbPlace.TabIndex = 170;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(720, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 173;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "部门名称";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Width = 160;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 120;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "商品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 80;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "商品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 140;
            // 
            // UnitID
            // 
            this.UnitID.DataPropertyName = "UnitID";
            this.UnitID.HeaderText = "计量单位";
            this.UnitID.Name = "UnitID";
            this.UnitID.ReadOnly = true;
            this.UnitID.Width = 80;
            // 
            // AlarmStock
            // 
            this.AlarmStock.DataPropertyName = "AlarmStock";
            this.AlarmStock.HeaderText = "报警库存";
            this.AlarmStock.Name = "AlarmStock";
            this.AlarmStock.ReadOnly = true;
            this.AlarmStock.Width = 80;
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            this.Stock.HeaderText = "现库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 80;
            // 
            // aoutoColumn
            // 
            this.aoutoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.aoutoColumn.HeaderText = "";
            this.aoutoColumn.Name = "aoutoColumn";
            this.aoutoColumn.ReadOnly = true;
            // 
            // AlarmStockM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 506);
            this.Controls.Add(this.lbPlace);
            this.Controls.Add(this.gvGoods);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.cmbPlace);
            this.Name = "AlarmStockM";
            this.Text = "AlarmStockM";
            this.Load += new System.EventHandler(this.AlarmStockM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Label lbPlace;
        private DataGridView gvGoods;
        private Button btnFind;
        private ComboBox cmbType;
        private Label lbType;
        private ComboBox cmbPlace;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn UnitID;
        private DataGridViewTextBoxColumn AlarmStock;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn aoutoColumn;
    }
}
