/*
 * Dialog that shows one dining table's name and lets the user set its TableState to one of the
 * 'TableState' list entries with ItemValue '1' or '4'. The constructor keeps the table id. Load
 * fills the list and preselects the current state. Save writes the chosen value back and closes
 * with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public class ChangeStateS : TortaVo.Common.Controls.BaseForm
    {
        #region Dispose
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
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTable = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.TextBox();
            this.lbState = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lbTable
            // 
            this.lbTable.Location = new System.Drawing.Point(3, 25);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(90, 15);
            this.lbTable.TabIndex = 0;
            this.lbTable.Text = "餐台";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTable
            // 
            this.txtTable.Location = new System.Drawing.Point(100, 23);
            this.txtTable.Name = "txtTable";
            this.txtTable.ReadOnly = true;
            this.txtTable.Size = new System.Drawing.Size(160, 21);
            this.txtTable.TabIndex = 1;
            // 
            // lbState
            // 
            this.lbState.Location = new System.Drawing.Point(3, 60);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(90, 15);
            this.lbState.TabIndex = 2;
            this.lbState.Text = "餐台状态";
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new System.Drawing.Point(100, 58);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(160, 20);
            this.cmbState.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(173, 100);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保  存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ChangeStateS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 150);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.txtTable);
            this.Controls.Add(this.lbTable);
            this.Name = "ChangeStateS";
            this.Text = "餐台状态修改";
            this.Load += new System.EventHandler(this.ChangeStateS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbTable;
        private System.Windows.Forms.TextBox txtTable;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.ComboBox cmbState;
        private TortaVo.Common.Controls.ImageButton btnSave;

        /// <summary>
        /// The TableID used both by the select in Load and by the update in btnSave_Click.
        /// </summary>
        private string id_ = "";

        public ChangeStateS(string id)
        {
            InitializeComponent();

            //加载语言
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }

            id_ = id;

        }

        /// <summary>
        /// 加载餐台及其当前状态
        /// </summary>
        private void ChangeStateS_Load(object sender, EventArgs e)
        {
            try
            {
                this.cmbState.DataSource = SqlHelper.ExecuteTables(CommandType.Text, "SELECT ItemValue,ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='TableState' AND ItemValue IN ('1','4') ORDER BY ItemSort");
                this.cmbState.DisplayMember = "ItemText";
                this.cmbState.ValueMember = "ItemValue";

                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, "SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,TableState FROM TBTableList WHERE TableID=@TableID",
                    new SQLiteParameter("@TableID", id_));
                // With no matching table, saving is disabled so no update runs against that id.
                if (dt.Rows.Count == 0)
                {
                    this.btnSave.Enabled = false;
                    return;
                }
                this.txtTable.Text = dt.Rows[0]["TableName"].ToString();
                // Trimmed so that padded stored values still match an ItemValue. If the current
                // state is neither '1' nor '4', no item matches and the box is left with no
                // selection, so Save does nothing until the user picks one.
                this.cmbState.SelectedValue = dt.Rows[0]["TableState"].ToString().Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存餐台状态
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, nothing is written and the dialog stays open.
                if (this.cmbState.SelectedValue == null)
                {
                    return;
                }
                SqlHelper.ExecuteNonQuery(CommandType.Text, "UPDATE TBTableList SET TableState=@TableState WHERE TableID=@TableID",
                    new SQLiteParameter("@TableState", this.cmbState.SelectedValue.ToString()),
                    new SQLiteParameter("@TableID", id_));
                // Set only after the update succeeds; on an exception the message is shown and the
                // dialog stays open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
