/*
 * A WinForms dialog for creating or editing one dining-table row in the SQLite table TBTableList.
 * On load it binds the area and type combo boxes from TBTableArea and TBTableType. It then either
 * clears the fields for a new record (empty id_) or loads the existing row and locks the ID box.
 * Save validates the input, then inserts a new row after a duplicate-ID check, or updates the
 * editable columns and closes the form. Enter keys move focus down the fields in a fixed chain,
 * and edits to the ID or first-name box are copied into the name boxes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    public class TableS : BaseForm
    {
        /// <summary>
        /// Shared scratch buffer that each query method overwrites before use; its value is never
        /// read across calls.
        /// </summary>
        private string sql = "";
        #region ---- designer created code ----

        private System.Windows.Forms.Button btnArea;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Label lbArea;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lbID;
        private ImageButton btnSave;
        private NumTextBox txtOrderID;
        private System.Windows.Forms.Label lbOrderID;
        private ToolTip toolTip1;
        /// <summary>
        /// Empty for a new table, otherwise the TableID being edited; it selects the insert or
        /// update branch in both GetTableInfo and btnSave_Click.
        /// </summary>
        private string id_ = "";
        private System.ComponentModel.IContainer components = null;

        #endregion

        public TableS(string id)
        {
            InitializeComponent();
            // Only flag "1" passes the form to GetLanguage; id_ is stored afterwards and first
            // read in the Load handler.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }

            id_ = id;
        }

        /// <summary>
        /// 窗体加载..
        /// </summary>
        private void TableS_Load(object sender, EventArgs e)
        {
            // The combo boxes must be bound before GetTableInfo so that its SelectedValue
            // assignments can match items. Any exception from the three calls is shown in a
            // message box and the form stays open.
            try
            {
                //获取区域信息
                GetAreaInfo();
                GetTypeInfo();
                //获取餐台信息
                GetTableInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取餐台信息
        /// </summary>
        private void GetTableInfo()
        {
            try
            {
                // Save is re-enabled on each call, then disabled for a new record when either list
                // is empty, because the insert reads SelectedValue from both combo boxes.
                btnSave.Enabled = true;
                //判断操作类型
                if (id_ == "")
                {
                    if (cmbArea.Items.Count == 0)
                    {
                        btnSave.Enabled = false;
                    }
                    if (cmbType.Items.Count == 0)
                    {
                        btnSave.Enabled = false;
                    }
                    // Clearing txtID fires txtID_TextChanged, which also blanks both name boxes
                    // before they are set explicitly.
                    txtID.Text = "";
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtOrderID.Text = "1";
                    txtID.Enabled = true;
                    txtID.Select();
                }
                else
                {
                    //查询餐台信息
                    sql = "SELECT * FROM TBTableList WHERE TableID='" + id_.Replace("'", "''") + "'";
                    // Single quotes are doubled so the literal stays closed, e.g. A'1 becomes
                    // 'A''1' in the query.
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    // When no row matches, the fields keep whatever they held.
                    if (dt.Rows.Count > 0)
                    {
                        cmbArea.SelectedValue = dt.Rows[0]["AreaID"];
                        cmbType.SelectedValue = dt.Rows[0]["TableType"];
                        // txtID is filled before the names because its TextChanged handler
                        // overwrites both name boxes with the ID; the next two lines then restore
                        // the stored names.
                        txtID.Text = dt.Rows[0]["TableID"].ToString();
                        txtName0.Text = dt.Rows[0]["TableName0"].ToString();
                        txtName1.Text = dt.Rows[0]["TableName1"].ToString();
                        txtOrderID.Text = dt.Rows[0]["OrderID"].ToString();
                        // The ID is locked because the update uses it as the WHERE key.
                        txtID.Enabled = false;
                        txtName0.Select();
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 获取区域信息
        /// </summary>
        private void GetAreaInfo()
        {
            try
            {
                // The name column is chosen by appending the language flag, so flag "1" reads
                // AreaName1 and aliases it to AreaName for binding.
                sql = "SELECT AreaID,AreaName" + ParamInfo.LANGUAGE_FLAG + " AreaName FROM TBTableArea ORDER BY OrderID";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // Rebinding replaces the whole item list, so a refresh can change which area is
                // selected.
                cmbArea.DataSource = dt;
                cmbArea.DisplayMember = "AreaName";
                cmbArea.ValueMember = "AreaID";
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 获取餐台类型信息
        /// </summary>
        private void GetTypeInfo()
        {
            try
            {
                // Same column-suffix scheme as the area query; with no ORDER BY, types appear in
                // whatever order the database returns.
                sql = "SELECT TypeID,TypeName" + ParamInfo.LANGUAGE_FLAG + " TypeName FROM TBTableType ";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                cmbType.DataSource = dt;
                cmbType.DisplayMember = "TypeName";
                cmbType.ValueMember = "TypeID";
            }
            catch
            {
                throw;
            }
        }

       
        /// <summary>
        /// 区域管理按钮
        /// </summary>
        private void btnArea_Click(object sender, EventArgs e)
        {
            using (AreaM areaM = new AreaM())
            {
                // Any dialog result except No reloads the area list, so a cancelled dialog also
                // triggers a refresh.
                if(areaM.ShowDialog() != DialogResult.No)
                {
                    //刷新区域列表
                    GetAreaInfo();
                }
            }
        }

        /// <summary>
        /// 鼠标离开区域管理图片切换
        /// </summary>
        private void btnArea_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image that the MouseMove handler swapped out.
            btnArea.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }
         /// <summary>
        /// 鼠标经过区域管理图片切换
        /// </summary>
        private void btnArea_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move over the button, setting the hover image each time.
            btnArea.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }

        /// <summary>
        /// 添加/保存按钮单击事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region----判断数据是否正确----

                // Checks run in order, and the first failure focuses its field and stops the save.
                if (txtID.Text.Trim() == "")
                {
                    ShowMessge(8, "请输入餐台编号！");
                    txtID.Focus();
                    return;
                }
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入中文餐台名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    // A blank foreign-language name falls back to the Chinese name.
                    txtName1.Text =  txtName0.Text;
                }
                //判断流水号
                if (gf.IsNnumeric(txtOrderID.Text) == false)
                {
                    txtOrderID.Text = "1";
                    MessageBox.Show("顺序号必须为数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtOrderID.Focus();
                    return;
                }
                #endregion

                #region----保存餐台信息----
                if (id_ == "")
                {
                    //查询餐台号是否存在
                    sql = "SELECT * FROM TBTableList WHERE TableID='" + txtID.Text.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);

                    if (dt.Rows.Count > 0)
                    {
                        ShowMessge(9, "当前餐台编号已经使用，请设定其他餐台编号！");
                        txtID.Select();
                        return;
                    }
                    //插入餐台信息
                    SQLiteParameter[] parms = new SQLiteParameter[]{
								new SQLiteParameter("@TableID",txtID.Text),
								new SQLiteParameter("@TableName0",txtName0.Text),
								new SQLiteParameter("@TableName1",txtName1.Text),
                        new SQLiteParameter("@AreaID",cmbArea.SelectedValue.ToString()),
                        new SQLiteParameter("@TableType",cmbType.SelectedValue.ToString()),
                        new SQLiteParameter("@TableState","1"),
                        new SQLiteParameter("@InputID",""),
                        new SQLiteParameter("@BookingID",""),
                        new SQLiteParameter("@Amount","0"),
                        new SQLiteParameter("@Deposit","0"),
                        new SQLiteParameter("@OrderID",txtOrderID.Text),
                        new SQLiteParameter("@CheckInTime",Convert.ToDateTime("1900-01-01").ToString("yyyy-MM-dd HH:mm:ss")),
                        new SQLiteParameter("@UserID","0")
                            };
                    sql = "INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID)VALUES(@TableID,@TableName0,@TableName1,@AreaID,@TableType,@TableState,@InputID,@BookingID,@Amount,@Deposit,@OrderID,@CheckInTime,@UserID)";
                    //执行语句
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);
                    ShowMessge(6, "餐台信息新建成功！");
                    // id_ is still empty here, so GetTableInfo clears the form for another new
                    // table instead of closing it.
                    GetTableInfo();
                }
                else
                {
                    //更新餐台信息
                    SQLiteParameter[] parms = new SQLiteParameter[]{
								new SQLiteParameter("@TableID",txtID.Text),
                        new SQLiteParameter("@TableName0",txtName0.Text),
                        new SQLiteParameter("@TableName1",txtName1.Text),
                        new SQLiteParameter("@AreaID",cmbArea.SelectedValue.ToString()),
                        new SQLiteParameter("@TableType",cmbType.SelectedValue.ToString()),
                        new SQLiteParameter("@OrderID",txtOrderID.Text)
                            };

                    // TableID appears only in the WHERE clause, so the key of an existing table is
                    // never changed.
                    sql = "UPDATE TBTableList SET TableName0=@TableName0,TableName1=@TableName1,AreaID=@AreaID,TableType=@TableType,OrderID=@OrderID WHERE TableID=@TableID";
                    //执行语句
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);
                    ShowMessge(6, "餐台信息修改成功！");
                    // The form closes only after an update; inserts keep it open.
                    this.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void cmbArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in each field moves focus to the next one: area, type, ID, name, foreign name,
            // order, then the Save button.
            if (e.KeyChar == '\r')
            {
                cmbType.Select();
            }
        }

        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtID.Select();
            }
        }
       
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtOrderID.Select();
            }
        }

        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }

        /// <summary>
        /// Every change to the ID, typed or assigned in code, overwrites both names. Setting
        /// txtName0 here also fires its own TextChanged handler before txtName1 is set.
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            txtName0.Text = txtID.Text;
            txtName1.Text = txtID.Text;
        }

        /// <summary>
        /// Holds txtName0's previous text so that txtName1 follows txtName0 only while the two
        /// still match.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Example: both boxes hold "A1"; typing makes txtName0 "A12", and because txtName1
            // equals lastName0_ "A1" it becomes "A12". If the user had typed "B" into txtName1, it
            // stays "B".
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal; the base class disposes the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableS));
            this.btnArea = new System.Windows.Forms.Button();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.lbArea = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtOrderID = new TortaVo.Common.Controls.NumTextBox();
            this.lbOrderID = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnArea
            // 
            this.btnArea.BackColor = System.Drawing.Color.Transparent;
            this.btnArea.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
            this.btnArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnArea.FlatAppearance.BorderSize = 0;
            this.btnArea.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArea.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArea.Location = new System.Drawing.Point(317, 16);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new System.Drawing.Size(15, 15);
            this.btnArea.TabIndex = 113;
            this.btnArea.Tag = "添加打印机";
            this.toolTip1.SetToolTip(this.btnArea, "添加计量\r\n阿阿阿阿阿阿阿阿阿阿阿阿阿阿阿阿\r\n对弹道弹道弹道导弹福非凡非凡非凡方法");
            this.btnArea.UseVisualStyleBackColor = false;
            this.btnArea.MouseLeave += new System.EventHandler(this.btnArea_MouseLeave);
            this.btnArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnArea_MouseMove);
            this.btnArea.Click += new System.EventHandler(this.btnArea_Click);
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(153, 12);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(158, 20);
            this.cmbArea.TabIndex = 111;
            this.cmbArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbArea_KeyPress);
            // 
            // lbArea
            // 
            this.lbArea.Location = new System.Drawing.Point(2, 17);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(145, 15);
            this.lbArea.TabIndex = 112;
            this.lbArea.Text = "所属区域";
            this.lbArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(153, 40);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(158, 20);
            this.cmbType.TabIndex = 114;
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(2, 45);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(145, 15);
            this.lbType.TabIndex = 115;
            this.lbType.Text = "餐台类型";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(153, 124);
            this.txtName1.MaxLength = 4;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(158, 21);
            this.txtName1.TabIndex = 118;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(2, 130);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 120;
            this.lbName1.Text = "餐台名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(153, 95);
            this.txtName0.MaxLength = 4;
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(158, 21);
            this.txtName0.TabIndex = 117;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(2, 101);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 119;
            this.lbName0.Text = "餐台名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(153, 67);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(158, 21);
            this.txtID.TabIndex = 121;
            this.txtID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(2, 73);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(145, 15);
            this.lbID.TabIndex = 123;
            this.lbID.Text = "餐台编号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(224, 193);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 125;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(153, 152);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(158, 21);
            this.txtOrderID.TabIndex = 124;
            this.txtOrderID.Text = "1";
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
            // 
            // lbOrderID
            // 
            this.lbOrderID.Location = new System.Drawing.Point(2, 155);
            this.lbOrderID.Name = "lbOrderID";
            this.lbOrderID.Size = new System.Drawing.Size(145, 15);
            this.lbOrderID.TabIndex = 126;
            this.lbOrderID.Text = "顺序号";
            this.lbOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolTip1
            // 
            this.toolTip1.ForeColor = System.Drawing.Color.Teal;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipTitle = "餐台管理";
            // 
            // TableS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 241);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.lbOrderID);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.btnArea);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.lbArea);
            this.Name = "TableS";
            this.Text = "餐台信息管理";
            this.Load += new System.EventHandler(this.TableS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        
       
    }
}
