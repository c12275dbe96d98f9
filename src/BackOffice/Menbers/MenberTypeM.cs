/*
 * Shows the rows of TBMenberType in a read-only grid and lets the user add, edit or delete member
 * types. On load and after each change, GetMemberType runs one SELECT, rebinds the grid and
 * enables or disables the edit and delete buttons depending on whether any rows came back. Adding
 * and editing both go through the MenberTypeS dialog. Deleting asks for confirmation, runs a
 * DELETE for the selected ID and then reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.Menbers
{
    public class MenberTypeM : BaseForm
    {
        /// <summary>
        /// Holds the SQL text last built by GetMemberType or btnDel_Click; each one overwrites it
        /// before executing.
        /// </summary>
        private string sqlText = "";
        #region 声明组件
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvType;
        /// <summary>
        /// This column is hidden, but the edit, delete and double-click handlers read its cell by
        /// name to get the record key.
        /// </summary>
        private DataGridViewTextBoxColumn MenberTypeID;
        private DataGridViewTextBoxColumn MenberTypeName0;
        private DataGridViewTextBoxColumn MenberTypeName1;
        private DataGridViewTextBoxColumn IsPoint;
        private DataGridViewTextBoxColumn DefaultPoint;
        private DataGridViewTextBoxColumn IsDiscount;
        private DataGridViewCheckBoxColumn IsDeposit;
        /// <summary>
        /// Has no DataPropertyName and uses Fill sizing, so it takes up the remaining grid width
        /// and shows no data.
        /// </summary>
        private DataGridViewTextBoxColumn AoutoCol;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// 初始化控件大小及位置
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenberTypeM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.gvType = new System.Windows.Forms.DataGridView();
            this.MenberTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberTypeName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberTypeName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDeposit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AoutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvType)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new System.Drawing.Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(200, 70);
            this.tsBtn0.TabIndex = 14;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改备注";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除备注";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvType
            // 
            this.gvType.AllowUserToAddRows = false;
            this.gvType.AllowUserToDeleteRows = false;
            this.gvType.AllowUserToOrderColumns = true;
            this.gvType.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvType.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenberTypeID,
            this.MenberTypeName0,
            this.MenberTypeName1,
            this.IsPoint,
            this.DefaultPoint,
            this.IsDiscount,
            this.IsDeposit,
            this.AoutoCol});
            this.gvType.EnableHeadersVisualStyles = false;
            this.gvType.Location = new System.Drawing.Point(3, 60);
            this.gvType.MultiSelect = false;
            this.gvType.Name = "gvType";
            this.gvType.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvType.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvType.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvType.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvType.RowTemplate.Height = 23;
            this.gvType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvType.Size = new System.Drawing.Size(712, 352);
            this.gvType.TabIndex = 15;
            this.gvType.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvType_CellMouseDoubleClick);
            // 
            // MenberTypeID
            // 
            this.MenberTypeID.DataPropertyName = "MenberTypeID";
            this.MenberTypeID.HeaderText = "MenberTypeID";
            this.MenberTypeID.Name = "MenberTypeID";
            this.MenberTypeID.ReadOnly = true;
            this.MenberTypeID.Visible = false;
            this.MenberTypeID.Width = 5;
            // 
            // MenberTypeName0
            // 
            this.MenberTypeName0.DataPropertyName = "MenberTypeName0";
            this.MenberTypeName0.HeaderText = "会员类型名称(中文)";
            this.MenberTypeName0.Name = "MenberTypeName0";
            this.MenberTypeName0.ReadOnly = true;
            this.MenberTypeName0.Width = 120;
            // 
            // MenberTypeName1
            // 
            this.MenberTypeName1.DataPropertyName = "MenberTypeName1";
            this.MenberTypeName1.HeaderText = "会员类型名称(外文)";
            this.MenberTypeName1.Name = "MenberTypeName1";
            this.MenberTypeName1.ReadOnly = true;
            this.MenberTypeName1.Width = 120;
            // 
            // IsPoint
            // 
            this.IsPoint.DataPropertyName = "IsPoint";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.IsPoint.DefaultCellStyle = dataGridViewCellStyle4;
            this.IsPoint.HeaderText = "现金对积分比例";
            this.IsPoint.Name = "IsPoint";
            this.IsPoint.ReadOnly = true;
            this.IsPoint.Width = 120;
            // 
            // DefaultPoint
            // 
            this.DefaultPoint.DataPropertyName = "DefaultPoint";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DefaultPoint.DefaultCellStyle = dataGridViewCellStyle5;
            this.DefaultPoint.HeaderText = "初始积分";
            this.DefaultPoint.Name = "DefaultPoint";
            this.DefaultPoint.ReadOnly = true;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "打折方案";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Width = 120;
            // 
            // IsDeposit
            // 
            this.IsDeposit.DataPropertyName = "IsDeposit";
            this.IsDeposit.HeaderText = "是否存值卡";
            this.IsDeposit.Name = "IsDeposit";
            this.IsDeposit.ReadOnly = true;
            // 
            // AoutoCol
            // 
            this.AoutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AoutoCol.HeaderText = "";
            this.AoutoCol.Name = "AoutoCol";
            this.AoutoCol.ReadOnly = true;
            // 
            // MenberTypeM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 415);
            this.Controls.Add(this.gvType);
            this.Controls.Add(this.tsBtn0);
            this.Name = "MenberTypeM";
            this.Text = "MenberTypeM";
            this.Load += new System.EventHandler(this.MenberTypeM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvType)).EndInit();
            this.ResumeLayout(false);

        }
        private IContainer components = null;
        #endregion

        public MenberTypeM()
        {
            InitializeComponent();
        }

        #region 事件处理方法
        //窗体初始化加载
        private void MenberTypeM_Load(object sender, EventArgs e)
        {
            try
            {
                GetMemberType();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //获取会员类型信息
        private void GetMemberType()
        {
            try
            {
                // The CASE expressions turn raw values into display text. An IsPoint of '0.00' is
                // replaced by a label, and any other value is shown as text. An IsDiscount of 0 is
                // replaced by a label; any other value is looked up in TBDiscountType. That lookup
                // reads the column whose name is DiscountName followed by ParamInfo.LANGUAGE_FLAG.
                sqlText = @"SELECT MenberTypeID,MenberTypeName0,MenberTypeName1,CASE IsPoint WHEN '0.00' THEN '不是记分卡' ELSE IsPoint||'' END IsPoint,DefaultPoint,CASE IsDiscount WHEN 0 THEN '不是打折卡' ELSE (SELECT DiscountName" + ParamInfo.LANGUAGE_FLAG + @" FROM TBDiscountType WHERE DiscountID=IsDiscount) END IsDiscount,IsDeposit FROM TBMenberType";
                DataTable dtType = SqlHelper.ExecuteTables(CommandType.Text, sqlText);

                gvType.DataSource = dtType;

                // With an empty table there is nothing to edit or delete, so both buttons are
                // disabled until a later reload returns rows.
                if (dtType.Rows.Count > 0)
                {
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                }
                else
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                }            
            }
            catch (Exception err)
            {
                // Errors go back to the calling event handler, which shows them in a message box.
                throw err;
            }
        }

        //新建会员类型
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty ID opens the dialog for a new record. Any dialog result other than No,
                // including Cancel, triggers a reload.
                using (MenberTypeS form = new MenberTypeS(""))

                if (form.ShowDialog() != DialogResult.No)
                    GetMemberType();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //修改会员类型
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current row there is no ID cell to read, so the handler returns after
                // showing a message.
                if (gvType.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的会员类型信息！");
                    return;
                }

                // The hidden MenberTypeID value of the selected row tells the dialog which record
                // to edit.
                using (MenberTypeS form = new MenberTypeS(gvType.CurrentRow.Cells["MenberTypeID"].Value.ToString()))

                if (form.ShowDialog() != DialogResult.No)
                    GetMemberType();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //删除会员类型
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvType.CurrentRow == null)
                {
                    this.ShowMessge(1, "请选择要进行删除的会员类型信息！");
                    return;
                }

                if (this.ShowMessge(2, "您确定要删除当前会员类型信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    long typeId;
                    // If the ID cell does not parse as a long, the delete is dropped without a
                    // message. The SQL below is built from the parsed number, not from the raw
                    // cell text.
                    if (!long.TryParse(gvType.CurrentRow.Cells["MenberTypeID"].Value.ToString(), out typeId))
                        return;

                    sqlText = @"DELETE FROM TBMenberType WHERE MenberTypeID=" + typeId.ToString();
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);

                    this.ShowMessge(3, "会员类型信息删除成功！");

                    // Reloading refreshes the grid and also disables the edit and delete buttons
                    // if the last row was just removed.
                    GetMemberType();
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //双击行弹出修改会员类型信息对话框
        private void gvType_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvType.CurrentRow == null)
                {
                    this.ShowMessge(4, "请选择要进行修改的会员类型信息！");
                    return;
                }

                // Double-clicking a row follows the same path as the edit button, including the
                // reload unless the dialog returns No.
                using (MenberTypeS form = new MenberTypeS(gvType.CurrentRow.Cells["MenberTypeID"].Value.ToString()))

                if (form.ShowDialog() != DialogResult.No)
                    GetMemberType();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
