/*
 * Edits one row of TBMenberType. The form opens blank for a new membership card type, or filled in
 * when it is given an id. On load it binds the yes/no list to the deposit combo and the active
 * discount schemes to the discount combo, then fills the fields from the stored row. strFlag is
 * held at 1 during that fill so the checkbox handlers cannot overwrite what was loaded. Afterwards
 * the point and discount checkboxes switch their inputs on and off, and Enter steps focus through
 * the enabled fields to Save. Saving checks the inputs, requires at least one of points, discount
 * or stored value, and then inserts or updates the row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.Properties;
using TortaVo.BackOffice.BaseInfo;

namespace TortaVo.BackOffice.Menbers
{
    public class MenberTypeS : TortaVo.Common.Controls.BaseForm
    {
        private string sql = "";
        /// <summary>
        /// Set to 1 only while MenberTypeS_Load fills the controls. The CheckedChanged handlers
        /// return at once while it is 1, so setting the checkboxes from code keeps the loaded ratio
        /// and starting points.
        /// </summary>
        private int strFlag = 0;
        /// <summary>
        /// Key of the TBMenberType row being edited. An empty or whitespace value means a new type,
        /// and this same test chooses between INSERT and UPDATE in btnSave_Click.
        /// </summary>
        private string id_ = "";
        private System.ComponentModel.IContainer components = null;

        public MenberTypeS(string id)
        {
            InitializeComponent();
            // GetLanguage is given the finished form, so it has to run after InitializeComponent
            // has created the controls.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            id_ = id;
        }


        private void MenberTypeS_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters. GetListInfo must bind the yes/no rows before GetMemberType
                // sets cmbIsDeposit.SelectedIndex, because setting index 0 or 1 on an empty combo
                // throws ArgumentOutOfRangeException.
                strFlag = 1;
                GetListInfo();
                GetDiscountInfo();
                GetMemberType();
                strFlag = 0;
            }
            catch (Exception exp)
            {
                // Exceptions rethrown by the three loaders end up here and are shown as a message
                // box. The form stays open.
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载会员类型信息
        /// </summary>
        private void GetMemberType()
        {
            try
            {
                // With no id, a new type gets these defaults: points and discount off with their
                // inputs disabled, and deposit on the second yes/no item, which btnSave_Click
                // stores as IsDeposit "0".
                if (id_.Trim() == "")
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtIsPoint.Text = "0";
                    txtIsPoint.Enabled = false;
                    txtDefaultPoint.Text = "1";
                    txtDefaultPoint.Enabled = false;
                    chkIsPoint.Checked = false;

                    cmbIsDiscount.Enabled = false;
                    chkIsDiscount.Checked = false;

                    btnIsDiscount.Enabled = false;

                    cmbIsDeposit.SelectedIndex = 1;
                }
                else
                {
                    // Reads the row for id_. Only the first returned row is used.
                    sql = "SELECT * FROM TBMenberType WHERE MenberTypeID=" + id_;
                    DataTable dtResult = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dtResult.Rows.Count > 0)
                    {
                        txtName0.Text = dtResult.Rows[0]["MenberTypeName0"].ToString();
                        txtName1.Text = dtResult.Rows[0]["MenberTypeName1"].ToString();

                        // A stored ratio of 0 means the type earns no points, so the ratio and starting points are locked.
                        // Any other value, for example "0.50", is shown with both fields editable
                        // and the box checked.
                        if (Convert.ToDecimal(dtResult.Rows[0]["IsPoint"]) == 0)
                        {
                            txtIsPoint.Text = "0";
                            txtIsPoint.Enabled = false;
                            txtDefaultPoint.Text = "1";
                            txtDefaultPoint.Enabled = false;
                            chkIsPoint.Checked = false;
                        }
                        else
                        {
                            txtIsPoint.Text = dtResult.Rows[0]["IsPoint"].ToString();
                            txtIsPoint.Enabled = true;
                            txtDefaultPoint.Text = dtResult.Rows[0]["DefaultPoint"].ToString();
                            txtDefaultPoint.Enabled = true;
                            chkIsPoint.Checked = true;
                        }

                        // IsDiscount holds the chosen DiscountID, or "0" when no scheme is used
                        // (as btnSave_Click writes it). So any value other than "0" switches the
                        // discount controls on.
                        if (dtResult.Rows[0]["IsDiscount"].ToString() == "0")
                        {
                            cmbIsDiscount.Enabled = false;
                            chkIsDiscount.Checked = false;
                            btnIsDiscount.Enabled = false;
                        }
                        else
                        {
                            cmbIsDiscount.Enabled = true;
                            chkIsDiscount.Checked = true;
                            btnIsDiscount.Enabled = true;
                            cmbIsDiscount.SelectedValue = dtResult.Rows[0]["IsDiscount"];
                        }
                        // IsDeposit "1" maps to the first yes/no item (index 0) and anything else
                        // to index 1. btnSave_Click applies the same mapping in reverse.
                        if (dtResult.Rows[0]["IsDeposit"].ToString() == "1")
                        {
                            cmbIsDeposit.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbIsDeposit.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        // If an id has no matching row, the fields fall back to blank, non-earning
                        // defaults. Because id_ is still non-empty, saving then runs the UPDATE
                        // branch, not the INSERT.
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtIsPoint.Text = "0";
                        txtIsPoint.Enabled = false;
                        txtDefaultPoint.Text = "1";
                        txtDefaultPoint.Enabled = false;
                        chkIsPoint.Checked = false;
                        cmbIsDiscount.Enabled = false;
                        chkIsDiscount.Checked = false;
                        cmbIsDeposit.SelectedIndex = 1;
                        btnIsDiscount.Enabled = false;
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 加载列表信息
        /// </summary>
        private void GetListInfo()
        {
            try
            {
                // The language-specific column, ItemText followed by LANGUAGE_FLAG, is aliased
                // back to ItemText. This keeps DisplayMember the same for every language.
                sql = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='YesNo'";
                DataTable dtResult = SqlHelper.ExecuteTables(CommandType.Text, sql);
                cmbIsDeposit.DataSource = dtResult;
                cmbIsDeposit.DisplayMember = "ItemText";
                cmbIsDeposit.ValueMember = "ItemValue";
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 读取打折方案
        /// </summary>
        private void GetDiscountInfo()
        {
            try
            {
                // Lists only schemes with DiscountFlag=0 and UseYn=0. The language-specific name
                // column is aliased to DiscountName, as in GetListInfo. btnIsDiscount_Click calls
                // this again after the scheme dialog closes.
                sql = "SELECT DiscountID, DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName FROM TBDiscountType WHERE DiscountFlag=0 AND UseYn=0";
                DataTable dtResult = SqlHelper.ExecuteTables(CommandType.Text, sql);
                cmbIsDiscount.DataSource = dtResult;
                cmbIsDiscount.DisplayMember = "DiscountName";
                cmbIsDiscount.ValueMember = "DiscountID";
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Hover feedback: subAdd1 shows while the pointer moves over the button, and
        /// btnIsDiscount_MouseLeave restores subAdd0.
        /// </summary>
        private void btnIsDiscount_MouseMove(object sender, MouseEventArgs e)
        {
            btnIsDiscount.BackgroundImage = global::TortaVo.Properties.Resources.subAdd1;
        }

        private void btnIsDiscount_MouseLeave(object sender, EventArgs e)
        {
            btnIsDiscount.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
        }

        /// <summary>
        /// When the small add button gets focus, focus is handed straight on to cmbIsDiscount, so
        /// keyboard navigation lands on the scheme list rather than the button.
        /// </summary>
        private void btnIsDiscount_Enter(object sender, EventArgs e)
        {
            cmbIsDiscount.Focus();
        }

        private void btnIsDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                DiscountM wndDiscount = new DiscountM();
                // Any dialog result other than No rebinds the scheme list, so schemes added in
                // DiscountM can be picked without reopening this form.
                if (wndDiscount.ShowDialog() != DialogResult.No)
                {
                    GetDiscountInfo();
                }
                wndDiscount.Dispose();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 卡允许积分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsPoint_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while the load fills the form; see strFlag.
            if (strFlag == 1)
                return;

            // Toggling either way resets the ratio to "0" and the starting points to "1". After
            // checking the box the user must enter a ratio, because btnSave_Click rejects "0".
            txtIsPoint.Text = "0";
            txtIsPoint.Enabled = chkIsPoint.Checked;
            txtDefaultPoint.Text = "1";
            txtDefaultPoint.Enabled = chkIsPoint.Checked;
        }

        /// <summary>
        /// 卡允许打折按扭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (strFlag == 1)
                return;

            // The add button and the scheme list both follow the checkbox. btnSave_Click reads
            // cmbIsDiscount.Enabled, not the checkbox, to decide whether a DiscountID is stored.
            btnIsDiscount.Enabled = chkIsDiscount.Checked;
            cmbIsDiscount.Enabled = chkIsDiscount.Checked;            
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // YN becomes 1 as soon as points, discount or stored value is in use. It stays 0
                // only when all three are off, and that case is rejected further down.
                int YN = 0;

                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入中文会员类型名称！");
                    txtName0.Focus();
                    return;
                }
                // A blank second name is filled from the first, which has just been required, so
                // neither name column is saved empty.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                if (chkIsPoint.Checked)
                {
                    // With points on, a 0 ratio stops the save. With points off, the
                    // ratio field's current text is still saved as IsPoint.
                    if (txtIsPoint.Value == 0)
                    {
                        ShowMessge(49, "请输入现金兑积分比例（0.9=每消费一元积0.9分）！");
                        txtIsPoint.Focus();
                        return;
                    }
                    YN = 1;
                }
                // Starting points default to "1" when left empty, whether or not points are on.
                if (txtDefaultPoint.Text == "")
                {
                    txtDefaultPoint.Text = "1";                    
                }

                if (chkIsDiscount.Checked)
                {
                    // An empty scheme list blocks saving a discount card, because there would be
                    // no DiscountID to store.
                    if (cmbIsDiscount.Items.Count == 0)
                    {
                        ShowMessge(50, "您还没有设定打折方案(会员打折只支持常规打折方案)！");
                        cmbIsDiscount.Focus();
                        return;
                    }
                    YN = 1;
                }
                // Deposit index 0 is the choice stored as IsDeposit "1", and it counts as the
                // third card feature.
                if (cmbIsDeposit.SelectedIndex == 0)
                {
                    YN = 1;
                }

                // Example: points unchecked, discount unchecked and deposit at index 1 leave YN at
                // 0, so the message is shown and nothing is written.
                if (YN == 0)
                {
                    ShowMessge(51, "在积分卡、打折卡、存值卡中必须至少要选择一项！");
                    return;
                }
                // New type: insert the row. The form stays open afterwards, whereas the update
                // branch closes it after its message.
                if (id_.Trim() == "")
                {
                    // Named parameters carry the typed text into the statement. Their names must
                    // match the @ placeholders in the INSERT.
                    SQLiteParameter[] parms = new SQLiteParameter[6];
                    parms[0] = new SQLiteParameter("MenberTypeName0", txtName0.Text);
                    parms[1] = new SQLiteParameter("MenberTypeName1", txtName1.Text);
                    parms[2] = new SQLiteParameter("IsPoint", txtIsPoint.Text);
                    parms[3] = new SQLiteParameter("DefaultPoint", txtDefaultPoint.Text);
                    // Stores the selected DiscountID when the scheme list is enabled, otherwise
                    // "0". GetMemberType reads "0" back as no discount.
                    if (cmbIsDiscount.Enabled)
                    {
                        parms[4] = new SQLiteParameter("IsDiscount", cmbIsDiscount.SelectedValue.ToString());
                    }
                    else
                    {
                        parms[4] = new SQLiteParameter("IsDiscount", "0");
                    }
                    if (cmbIsDeposit.SelectedIndex == 0)
                    {
                        parms[5] = new SQLiteParameter("IsDeposit", "1");
                    }
                    else
                    {
                        parms[5] = new SQLiteParameter("IsDeposit", "0");
                    }
                    sql = @"INSERT INTO TBMenberType (MenberTypeName0,MenberTypeName1,IsPoint,DefaultPoint,IsDiscount,IsDeposit)
                        VALUES(@MenberTypeName0,@MenberTypeName1,@IsPoint,@DefaultPoint,@IsDiscount,@IsDeposit)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);
                    ShowMessge(6, "会员类型信息保存成功！");
                }
                else
                {
                    // The same values as the insert, plus MenberTypeID. The WHERE clause uses it
                    // to limit the update to the row being edited.
                    SQLiteParameter[] parms = new SQLiteParameter[7];
                    parms[0] = new SQLiteParameter("MenberTypeID", id_);
                    parms[1] = new SQLiteParameter("MenberTypeName0", txtName0.Text);
                    parms[2] = new SQLiteParameter("MenberTypeName1", txtName1.Text);
                    parms[3] = new SQLiteParameter("IsPoint", txtIsPoint.Text);
                    parms[4] = new SQLiteParameter("DefaultPoint", txtDefaultPoint.Text);
                    if (cmbIsDiscount.Enabled)
                    {
                        parms[5] = new SQLiteParameter("IsDiscount", cmbIsDiscount.SelectedValue.ToString());
                    }
                    else
                    {
                        parms[5] = new SQLiteParameter("IsDiscount", "0");
                    }
                    if (cmbIsDeposit.SelectedIndex == 0)
                    {
                        parms[6] = new SQLiteParameter("IsDeposit", "1");
                    }
                    else
                    {
                        parms[6] = new SQLiteParameter("IsDeposit", "0");
                    }
                    sql = @"UPDATE TBMenberType SET MenberTypeName0=@MenberTypeName0,MenberTypeName1=@MenberTypeName1
                        ,IsPoint=@IsPoint,DefaultPoint=@DefaultPoint,IsDiscount=@IsDiscount,IsDeposit=@IsDeposit
                        WHERE MenberTypeID=@MenberTypeID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parms);
                    ShowMessge(6, "会员类型信息保存成功！");
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string lastName0_ = "";

        /// <summary>
        /// The second name follows the first name while the two are the same, so a second name that
        /// was typed or stored separately is kept.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus along the chain: the second name, then the first
            // enabled field of ratio, discount list and deposit list, and finally Save.
            if (e.KeyChar == 13)
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (txtIsPoint.Enabled)
                {
                    txtIsPoint.Select();
                }
                else
                {
                    if (cmbIsDiscount.Enabled)
                    {
                        cmbIsDiscount.Select();
                    }
                    else
                    {
                        cmbIsDeposit.Select();
                    }                    
                }
            }
        }

        private void txtIsPoint_KeyPress(object sender, KeyPressEventArgs e)
        {            
            txtDefaultPoint.Select();
        }

        private void txtDefaultPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the starting points skips the discount list when it is disabled and goes to
            // the deposit list.
            if (e.KeyChar == 13)
            {
                if (cmbIsDiscount.Enabled)
                {
                    cmbIsDiscount.Select();
                }
                else
                {
                    cmbIsDeposit.Select();
                }
            }
        }

        private void cmbIsDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbIsDeposit.Select();
            }
        }

        /// <summary>
        /// Enter on the deposit list ends the chain on the Save button.
        /// </summary>
        private void cmbIsDeposit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSave.Select();
            }
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when called through Dispose(), before the
            // base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenberTypeS));
            this.lbIsDeposit = new System.Windows.Forms.Label();
            this.lbDefaultPoint = new System.Windows.Forms.Label();            
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbIsPoint = new System.Windows.Forms.Label();
            this.lbIsDiscount = new System.Windows.Forms.Label();
            this.txtDefaultPoint = new TortaVo.Common.Controls.NumTextBox();
            this.cmbIsDiscount = new System.Windows.Forms.ComboBox();
            this.cmbIsDeposit = new System.Windows.Forms.ComboBox();
            this.chkIsPoint = new System.Windows.Forms.CheckBox();
            this.chkIsDiscount = new System.Windows.Forms.CheckBox();
            this.btnIsDiscount = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtIsPoint = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // lbIsDeposit
            // 
            this.lbIsDeposit.Location = new System.Drawing.Point(1, 165);
            this.lbIsDeposit.Name = "lbIsDeposit";
            this.lbIsDeposit.Size = new System.Drawing.Size(145, 15);
            this.lbIsDeposit.TabIndex = 23;
            this.lbIsDeposit.Text = "是否存值卡";
            this.lbIsDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDefaultPoint
            // 
            this.lbDefaultPoint.Location = new System.Drawing.Point(1, 105);
            this.lbDefaultPoint.Name = "lbDefaultPoint";
            this.lbDefaultPoint.Size = new System.Drawing.Size(145, 15);
            this.lbDefaultPoint.TabIndex = 22;
            this.lbDefaultPoint.Text = "初始积分";
            this.lbDefaultPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(152, 39);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(173, 21);
            this.txtName1.TabIndex = 21;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(152, 9);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 20;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(1, 45);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 19;
            this.lbName1.Text = "会员类型名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(1, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 18;
            this.lbName0.Text = "会员类型名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIsPoint
            // 
            this.lbIsPoint.Location = new System.Drawing.Point(1, 75);
            this.lbIsPoint.Name = "lbIsPoint";
            this.lbIsPoint.Size = new System.Drawing.Size(145, 15);
            this.lbIsPoint.TabIndex = 24;
            this.lbIsPoint.Text = "现金对积分比例";
            this.lbIsPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIsDiscount
            // 
            this.lbIsDiscount.Location = new System.Drawing.Point(1, 135);
            this.lbIsDiscount.Name = "lbIsDiscount";
            this.lbIsDiscount.Size = new System.Drawing.Size(145, 15);
            this.lbIsDiscount.TabIndex = 25;
            this.lbIsDiscount.Text = "打折方案选择";
            this.lbIsDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDefaultPoint
            // 
            this.txtDefaultPoint.Location = new System.Drawing.Point(153, 99);
            this.txtDefaultPoint.Name = "txtDefaultPoint";
            this.txtDefaultPoint.Size = new System.Drawing.Size(172, 21);
            this.txtDefaultPoint.TabIndex = 27;
            this.txtDefaultPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultPoint_KeyPress);
            // 
            // cmbIsDiscount
            // 
            this.cmbIsDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsDiscount.FormattingEnabled = true;
            this.cmbIsDiscount.Location = new System.Drawing.Point(153, 129);
            this.cmbIsDiscount.Name = "cmbIsDiscount";
            this.cmbIsDiscount.Size = new System.Drawing.Size(172, 20);
            this.cmbIsDiscount.TabIndex = 28;
            this.cmbIsDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIsDiscount_KeyPress);
            // 
            // cmbIsDeposit
            // 
            this.cmbIsDeposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsDeposit.FormattingEnabled = true;
            this.cmbIsDeposit.Location = new System.Drawing.Point(153, 160);
            this.cmbIsDeposit.Name = "cmbIsDeposit";
            this.cmbIsDeposit.Size = new System.Drawing.Size(172, 20);
            this.cmbIsDeposit.TabIndex = 29;
            this.cmbIsDeposit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIsDeposit_KeyPress);
            // 
            // chkIsPoint
            // 
            this.chkIsPoint.AutoSize = true;
            this.chkIsPoint.Location = new System.Drawing.Point(349, 73);
            this.chkIsPoint.Name = "chkIsPoint";
            this.chkIsPoint.Size = new System.Drawing.Size(84, 16);
            this.chkIsPoint.TabIndex = 30;
            this.chkIsPoint.Text = "是否积分卡";
            this.chkIsPoint.UseVisualStyleBackColor = true;
            this.chkIsPoint.CheckedChanged += new System.EventHandler(this.chkIsPoint_CheckedChanged);
            // 
            // chkIsDiscount
            // 
            this.chkIsDiscount.AutoSize = true;
            this.chkIsDiscount.Location = new System.Drawing.Point(349, 132);
            this.chkIsDiscount.Name = "chkIsDiscount";
            this.chkIsDiscount.Size = new System.Drawing.Size(84, 16);
            this.chkIsDiscount.TabIndex = 31;
            this.chkIsDiscount.Text = "是否打折卡";
            this.chkIsDiscount.UseVisualStyleBackColor = true;
            this.chkIsDiscount.CheckedChanged += new System.EventHandler(this.chkIsDiscount_CheckedChanged);
            // 
            // btnIsDiscount
            // 
            this.btnIsDiscount.BackColor = System.Drawing.Color.Transparent;
            this.btnIsDiscount.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnIsDiscount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIsDiscount.FlatAppearance.BorderSize = 0;
            this.btnIsDiscount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIsDiscount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIsDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIsDiscount.Location = new System.Drawing.Point(330, 133);
            this.btnIsDiscount.Name = "btnIsDiscount";
            this.btnIsDiscount.Size = new System.Drawing.Size(15, 15);
            this.btnIsDiscount.TabIndex = 111;
            this.btnIsDiscount.UseVisualStyleBackColor = false;
            this.btnIsDiscount.MouseLeave += new System.EventHandler(this.btnIsDiscount_MouseLeave);
            this.btnIsDiscount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnIsDiscount_MouseMove);
            this.btnIsDiscount.Click += new System.EventHandler(this.btnIsDiscount_Click);
            this.btnIsDiscount.Enter += new System.EventHandler(this.btnIsDiscount_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(331, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 112;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(331, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 113;
            this.label1.Text = "*";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(240, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 29);
            this.btnSave.TabIndex = 114;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtIsPoint
            // 
            this.txtIsPoint.DecimalPlaces = 2;
            this.txtIsPoint.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtIsPoint.Location = new System.Drawing.Point(152, 69);
            this.txtIsPoint.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtIsPoint.Name = "txtIsPoint";
            this.txtIsPoint.Size = new System.Drawing.Size(173, 21);
            this.txtIsPoint.TabIndex = 115;
            this.txtIsPoint.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MenberTypeS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 250);
            this.Controls.Add(this.txtIsPoint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnIsDiscount);
            this.Controls.Add(this.chkIsDiscount);
            this.Controls.Add(this.chkIsPoint);
            this.Controls.Add(this.cmbIsDeposit);
            this.Controls.Add(this.cmbIsDiscount);
            this.Controls.Add(this.txtDefaultPoint);
            this.Controls.Add(this.lbIsDiscount);
            this.Controls.Add(this.lbIsPoint);
            this.Controls.Add(this.lbIsDeposit);
            this.Controls.Add(this.lbDefaultPoint);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "MenberTypeS";
            this.Text = "会员类型管理";
            this.Load += new System.EventHandler(this.MenberTypeS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lbIsDeposit;
        private Label lbDefaultPoint;
        private TextBox txtName1;
        private TextBox txtName0;
        private Label lbName1;
        private Label lbName0;
        private Label lbIsPoint;
        private Label lbIsDiscount;
        /// <summary>
        /// Starting points input. Its text is saved as DefaultPoint and reset to "1" when points
        /// are toggled.
        /// </summary>
        private NumTextBox txtDefaultPoint;
        private ComboBox cmbIsDiscount;
        private ComboBox cmbIsDeposit;
        private CheckBox chkIsPoint;
        private CheckBox chkIsDiscount;
        private Button btnIsDiscount;
        private Label label2;
        private Label label1;
        private ImageButton btnSave;
        /// <summary>
        /// Cash-to-points ratio input: a NumericUpDown with two decimal places, steps of 0.05, a
        /// maximum of 1 and a starting value of 1. Its text is saved as IsPoint.
        /// </summary>
        private NumericUpDown txtIsPoint;
    }
}
