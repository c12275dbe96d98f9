/*
 * A dialog that assigns a terminal IP address to a table in TBClientList. GetTableInfo fills the
 * table combo with tables not yet in TBClientList. In edit mode the list also keeps the table
 * being edited, and GetClientInfo preselects and locks it. Saving inserts a new row with State "1"
 * and refreshes the list, or updates the IP of the existing row and closes with DialogResult.OK.
 * Both loader methods rethrow, so their errors reach the message box in ClientS_Load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public class ClientS : TortaVo.Common.Controls.BaseForm
    {
        private string strSql = "";
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.ComboBox cmbTable;
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Label lbIP;
        private System.Windows.Forms.Label lbTable;
        /// <summary>
        /// TableID of the TBClientList row being edited; "" means a new assignment.
        /// </summary>
        private string id_ = "";
        private System.ComponentModel.IContainer components = null;

        public ClientS(string id)
        {
            this.InitializeComponent();

            //加载语言
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }

            this.id_ = id;
        }


        /*===================================
         *     打开窗口
         *===================================*/

        #region 打开窗口
        private void ClientS_Load(object sender, EventArgs e)
        {
            try
            {
                this.GetTableInfo();
                // With no free table there is nothing to assign, so save stays disabled and the IP
                // field is not reset.
                if (this.cmbTable.Items.Count == 0)
                {
                    this.btnSave.Enabled = false;
                    return;
                }

                if (this.id_ == "")
                {
                    //选项卡中打开
                    this.cmbTable.SelectedIndex = 0;
                    // In new mode the user picks the table; edit mode locks the combo in
                    // GetClientInfo instead.
                    this.cmbTable.Enabled = true;

                    this.txtIp.Text = "";
                }
                else
                {
                    //更新
                    this.GetClientInfo();
                }

                this.txtIp.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        /*===================================
         *     操作顾客信息
         *===================================*/

        #region 操作顾客信息

        private void GetClientInfo()
        {
            try
            {
                // The id is embedded as a literal with quotes doubled.
                this.strSql = "SELECT TableID,IP FROM TBClientList WHERE  TableID='" + this.id_.Replace("'", "''") + "'";

                DataTable datatemp = SqlHelper.ExecuteTables(CommandType.Text, this.strSql);

                // If the row is missing, save is disabled and the combo keeps whatever was bound
                // by GetTableInfo.
                if (datatemp.Rows.Count == 0)
                {
                    this.btnSave.Enabled = false;
                    return;
                }

                // The table cannot be changed in edit mode, because the update is keyed by id_.
                this.cmbTable.SelectedValue = datatemp.Rows[0]["TableID"].ToString();
                this.cmbTable.Enabled = false;

                this.txtIp.Text = datatemp.Rows[0]["IP"].ToString();
            }
            catch (Exception ex)
            {
                // Rethrown to ClientS_Load, which shows the message.
                throw ex;
            }
        }
        #endregion

        #region 获取餐台列表
        /// <summary>
        /// 获取餐台列表
        /// </summary>
        private void GetTableInfo()
        {
            try
            {
                // New mode lists only tables with no terminal row. For example, with T1 and T2
                // already assigned, neither is listed.
                if (this.id_.Trim() == "")
                {
                    this.strSql = "SELECT TableID,TableName" +
                                  ParamInfo.LANGUAGE_FLAG + " TableName FROM TBTableList" +
                                  " WHERE TableID NOT IN(SELECT TableID FROM TBClientList)";
                }
                else
                {
                    // Edit mode excludes every assigned table except id_, so when editing T2 the
                    // list holds T2 and the free tables but not T1.
                    this.strSql = "SELECT TableID,TableName" +
                                  ParamInfo.LANGUAGE_FLAG + " TableName FROM TBTableList" +
                                  " WHERE TableID NOT IN(SELECT TableID FROM TBClientList" +
                                  " WHERE TableID<>'" + this.id_.Replace("'", "''") + "')";
                }

                this.cmbTable.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.strSql);
                this.cmbTable.DisplayMember = "TableName";
                this.cmbTable.ValueMember = "TableID";

                // Save is disabled here when no table is left; nothing in this class enables it
                // again.
                if (this.cmbTable.Items.Count == 0)
                {
                    this.btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 保存餐台信息
        /// <summary>
        /// 保存餐台信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty IP is rejected; its format is not checked.
                if (this.txtIp.Text.Trim() == "")
                {
                    this.ShowMessge(8, "请输入终端IP地址！");
                    this.txtIp.Focus();
                    return;
                }

                if (this.id_.Trim() == "")
                {
                    SQLiteParameter[] parameters = 
                    {
                       new SQLiteParameter("@TableID", this.cmbTable.SelectedValue.ToString()),
                       new SQLiteParameter("@IP", this.txtIp.Text),
                       new SQLiteParameter("@State", "1")
                    };

                    this.strSql = "INSERT INTO TBClientList (TableID,IP,State)" +
                        "VALUES(@TableID,@IP,@State)";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.strSql, parameters);

                    // Rebinding removes the table just assigned, so it cannot be inserted twice;
                    // when none remain, save becomes disabled.
                    this.GetTableInfo();

                    this.ShowMessge(6, "终端信息保存成功！");
                }
                else
                {
                    SQLiteParameter[] parameters = 
                    {
                       new SQLiteParameter("@TableID", this.id_),
                       new SQLiteParameter("@IP", this.txtIp.Text),
                       new SQLiteParameter("@State", "1")
                    };

                    this.strSql = "UPDATE TBClientList SET IP=@IP,State=@State" +
                        " WHERE TableID=@TableID";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.strSql, parameters);

                    // Reports the update to the caller before the form closes.
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                    this.ShowMessge(6, "终端信息保存成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and attaches the save and Load handlers; the combo is a
        /// drop-down list, so only listed tables can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientS));
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.cmbTable = new System.Windows.Forms.ComboBox();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.lbIP = new System.Windows.Forms.Label();
            this.lbTable = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(238, 76);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 49;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.cmbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTable.FormattingEnabled = true;
            this.cmbTable.Location = new System.Drawing.Point(152, 10);
            this.cmbTable.Name = "cmbTable";
            this.cmbTable.Size = new System.Drawing.Size(173, 20);
            this.cmbTable.TabIndex = 54;

            this.txtIp.AcceptsTab = true;
            this.txtIp.Location = new System.Drawing.Point(152, 39);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(173, 21);
            this.txtIp.TabIndex = 53;

            this.lbIP.Location = new System.Drawing.Point(1, 45);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new System.Drawing.Size(145, 15);
            this.lbIP.TabIndex = 52;
            this.lbIP.Text = "IP地址";
            this.lbIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lbTable.Location = new System.Drawing.Point(1, 15);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(145, 15);
            this.lbTable.TabIndex = 51;
            this.lbTable.Text = "餐台信息";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 123);
            this.Controls.Add(this.cmbTable);
            this.Controls.Add(this.txtIp);
            this.Controls.Add(this.lbIP);
            this.Controls.Add(this.lbTable);
            this.Controls.Add(this.btnSave);
            this.Name = "ClientS";
            this.Text = "终端信息管理";
            this.Load += new System.EventHandler(this.ClientS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
