/*
 * Provides a dialog for creating or editing one consumable row in TBMenuList. The constructor
 * stores the ID, and the Load handler fills the unit combo box before it loads the record, so a
 * stored UnitID can select a loaded item. Save validates the inputs. An empty id_ inserts a full
 * row with fixed defaults and resets the form. Any other id_ updates five columns and closes the
 * dialog. Both paths store a QueryID that GetPYString builds from the first name.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using System.Data;
using System.Data.SQLite;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    public class ConsumablesS : BaseForm
    {
        /// <summary>
        /// Scratch SQL text shared by every query method; each method overwrites it before use.
        /// </summary>
        private string sql = "";
        #region Windows Form Designer generated code///

        private NumTextBox txtID;
        private Label lbMenuID;
        private Label lbName0;
        private Label lbName1;
        private TextBox txtName0;
        private TextBox txtName1;
        private NumTextBox txtCPrice;
        private Label lbCPrice;
        private Label lbUnitID;
        private ComboBox cmbUnitID;
        private ImageButton btnSave;

        /// <summary>
        /// An empty value means create mode, and any other value is the MenuID being edited; it is
        /// set once in the constructor.
        /// </summary>
        private string id_ = "";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConsumablesS(string id)
        {
            InitializeComponent();

            // Relabels the controls only when the flag is "1"; otherwise the designer texts stay.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }

            id_ = id;
        }

        private void ConsumablesS_Load(object sender, EventArgs e)
        {
            try
            {
                // Units load first because GetConsumables sets cmbUnitID.SelectedValue, which
                // needs the DataSource already bound.
                GetUnitInfo();
                GetConsumables();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //消耗品信息
        private void GetConsumables()
        {
            try
            {
                // Create mode leaves the ID editable so the user can type a new code.
                if (id_ == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtCPrice.Text = "0";
                }
                else
                {
                    sql = "SELECT MenuName0,MenuName1,UnitID,CPrice FROM TBMenuList WHERE MenuID=@MenuID";
                    DataTable data = SqlHelper.ExecuteTables(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", id_) });

                    // A missing row leaves the unit selection at its default and clears the other
                    // fields, but the ID still shows id_.
                    if (data.Rows.Count > 0)
                    {
                        // Setting txtName0 fires txtName0_TextChanged, which may copy it into
                        // txtName1; the next line then overwrites txtName1 with the stored value.
                        txtName0.Text = data.Rows[0]["MenuName0"].ToString();
                        txtName1.Text = data.Rows[0]["MenuName1"].ToString();
                        cmbUnitID.SelectedValue = data.Rows[0]["UnitID"].ToString();
                        txtCPrice.Text = data.Rows[0]["CPrice"].ToString();
                    }
                    else
                    {
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtCPrice.Text = "0";
                    }

                    txtID.Text = id_;
                    // The key is locked in edit mode because the UPDATE matches on MenuID.
                    txtID.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //计量单位
        private void GetUnitInfo()
        {
            try
            {
                // Only rows with UseYn=0 are offered as units.
                sql = "SELECT * FROM TBUnit WHERE UseYn=0";
                cmbUnitID.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // The display column follows the language flag; for example, flag "1" shows column
                // UnitName1.
                cmbUnitID.DisplayMember = "UnitName" + ParamInfo.LANGUAGE_FLAG;
                cmbUnitID.ValueMember = "UnitID";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, then takes the insert or the
        /// update path depending on whether id_ is empty.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtID.Text.Trim() == "")
                {
                    ShowMessge(8, "请输入消耗品代码！");
                    txtID.Focus();
                    return;
                }

                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入消耗品中文名称！");
                    txtName0.Focus();
                    return;
                }

                // An empty second name defaults to the first, so both name columns are always
                // filled.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                if (id_.Trim() == "")
                {
                    //判断此编号是否已经存在
                    sql = "SELECT COUNT(*) FROM TBMenuList WHERE MenuID=@MenuID";
                    // A matching MenuID count above zero rejects the insert before any write.
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", txtID.Text.Trim()) }).ToString()) > 0)
                    {
                        ShowMessge(9, "此编号已经使用，请设定其它编号！");
                        return;
                    }


                    // The 27 parameter names must match the 27 placeholders in the INSERT below.
                    // Only the ID, names, QueryID, unit and CPrice come from the form; the rest
                    // are fixed values.
                    SQLiteParameter[] parameters = new SQLiteParameter[27];
                    parameters[0] = new SQLiteParameter("@MenuID", txtID.Text.Trim());
                    parameters[1] = new SQLiteParameter("@MenuName0", txtName0.Text);
                    parameters[2] = new SQLiteParameter("@MenuName1", txtName1.Text);
                    parameters[3] = new SQLiteParameter("@QueryID", GetPYString(txtName0.Text));
                    //以下内容为硬编码，保证在创建消耗品时能够正确插入到数据库中
                    parameters[4] = new SQLiteParameter("@MenuImage", convertByte(TortaVo.Properties.Resources.NoPic));
                    parameters[5] = new SQLiteParameter("@ClassID", "1");
                    // SelectedValue is null if no unit is selected, for example when TBUnit
                    // returned no rows.
                    parameters[6] = new SQLiteParameter("@UnitID", cmbUnitID.SelectedValue);
                    parameters[7] = new SQLiteParameter("@SPrice", "0");
                    parameters[8] = new SQLiteParameter("@CPrice", txtCPrice.Text);
                    parameters[9] = new SQLiteParameter("@MPrice", "0");
                    parameters[10] = new SQLiteParameter("@Rate", "0");
                    parameters[11] = new SQLiteParameter("@OrderID", "1");
                    parameters[12] = new SQLiteParameter("@RemarkName0", "");
                    parameters[13] = new SQLiteParameter("@RemarkName1", "");
                    parameters[14] = new SQLiteParameter("@IsSale", "0");
                    parameters[15] = new SQLiteParameter("@PlaceID", "");
                    parameters[16] = new SQLiteParameter("@IsCompo", "0");
                    parameters[17] = new SQLiteParameter("@IsStock", "1");
                    parameters[18] = new SQLiteParameter("@AlarmStock", "0");
                    parameters[19] = new SQLiteParameter("@IsDiscount", "0");
                    parameters[20] = new SQLiteParameter("@IsStop", "0");
                    parameters[21] = new SQLiteParameter("@IsSeason", "0");
                    parameters[22] = new SQLiteParameter("@IsService", "0");
                    parameters[23] = new SQLiteParameter("@IsMCount", "0");
                    parameters[24] = new SQLiteParameter("@IsShowClient", "0");
                    parameters[25] = new SQLiteParameter("@useYn", "0");
                    parameters[26] = new SQLiteParameter("@Stock", "0");

                    sql = "INSERT INTO TBMenuList ";
                    sql += "(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,Stock)";
                    sql += "VALUES";
                    sql += "(@MenuID,@MenuName0,@MenuName1,@QueryID,@MenuImage,@ClassID,@UnitID,@SPrice,@CPrice,@MPrice,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn,@Stock)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);

                    ShowMessge(6, "消耗品信息新建成功！");
                    // id_ is still empty, so this reload clears the form for another new entry
                    // rather than showing the saved row.
                    GetConsumables();
                }
                else
                {
                    // Only the names, QueryID, CPrice and UnitID change; the other columns written
                    // at insert stay as they were.
                    SQLiteParameter[] parameters = new SQLiteParameter[6];
                    parameters[0] = new SQLiteParameter("@MenuID", txtID.Text.Trim());
                    parameters[1] = new SQLiteParameter("@MenuName0", txtName0.Text);
                    parameters[2] = new SQLiteParameter("@MenuName1", txtName1.Text);
                    parameters[3] = new SQLiteParameter("@QueryID", GetPYString(txtName0.Text));
                    parameters[4] = new SQLiteParameter("@CPrice", txtCPrice.Text);
                    parameters[5] = new SQLiteParameter("@UnitID", cmbUnitID.SelectedValue);
                    sql = "UPDATE TBMenuList SET MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,CPrice=@CPrice,UnitID=@UnitID WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);

                    ShowMessge(6, "消耗品信息修改成功！");
                    // Unlike the insert path, a successful update closes the dialog.
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Holds the txtName0 value from before the latest edit, so the handler can tell whether
        /// txtName1 is still mirroring it.
        /// </summary>
        private string lastName0_ = "";

        /// <summary>
        /// Mirrors the first name into the second while they match. Example: both empty, typing "A"
        /// makes txtName1 "A"; after txtName1 is edited to "X", later changes to txtName0 leave it
        /// alone.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }

        /// <summary> 
        /// 取中文字符串的拼音首字母
        /// </summary> 
        /// <param name="str">传入中文字符串</param> 
        /// <returns>拼音首字母</returns> 
        public string GetPYString(string str)
        {
            // Builds the result one character at a time. Printable ASCII and space are copied,
            // full-width parentheses become ASCII ones, and anything else becomes one letter from
            // GetPYChar. Example: "A（1）" gives "A(1)".
            string strResult = "";
            foreach (char c in str)
            {
                if ((c >= '!' && c <= '~') || c == ' ' || c == '（' || c == '）')
                {
                    if (c == '（' || c == '）')
                    {
                        if (c == '（') strResult += "(";
                        if (c == '）') strResult += ")";
                    }
                    else
                        strResult += c.ToString();
                }
                else
                    strResult += GetPYChar(c.ToString());
            }

            return strResult;
        }

        /// <summary>
        /// Encodes the character with code page 936 and maps the two-byte value to a letter through
        /// ascending thresholds; the first threshold above the value decides the result.
        /// </summary>
        public string GetPYChar(string c)
        {
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            // Joins the first and second byte into one number; for example, bytes 200 and 100 give
            // 51300.
            int i = array[0] * 256 + array[1];
            // These four exact values are tested before the ranges, so they override the letter
            // their range would give.
            if (i == 58557)
                return "H";
            if (i == 63182)
                return "X";
            if (i == 60105)
                return "S";
            if (i == 59627)
                return "H";
            // Values below the lowest threshold get "*"; the same happens at the end for values of
            // 55290 and above.
            if (i < 45217)
                return "*";
            if (i < 45253)
                return "A";
            if (i < 45761)
                return "B";
            if (i < 46318)
                return "C";
            if (i < 46826)
                return "D";
            if (i < 47010)
                return "E";
            if (i < 47297)
                return "F";
            if (i < 47614)
                return "G";
            if (i < 48119)
                return "H";
            if (i < 49062)
                return "J";
            if (i < 49324)
                return "K";
            if (i < 49896)
                return "L";
            if (i < 50371)
                return "M";
            if (i < 50614)
                return "N";
            if (i < 50622)
                return "O";
            if (i < 50906)
                return "P";
            // Example: 51300 is not below 50906 but is below 51387, so it returns "Q".
            if (i < 51387)
                return "Q";
            if (i < 51446)
                return "R";
            if (i < 52218)
                return "S";
            if (i < 52698)
                return "T";
            if (i < 52980)
                return "W";
            if (i < 53689)
                return "X";
            if (i < 54481)
                return "Y";
            if (i < 55290)
                return "Z";
            return "*";
        }

        /// <summary>
        /// Enter moves focus through the fields in the same order as their tab indices: ID, name,
        /// second name, unit, price, and then the save button.
        /// </summary>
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
                cmbUnitID.Select();
            }
        }

        private void cmbUnitID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtCPrice.Select();
            }
        }

        private void txtCPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }

        /// <summary>
        /// Disposes the designer container first, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and sets their layout and tab order. It also wires the Load, Click,
        /// TextChanged and KeyPress handlers used above. txtID accepts at most 5 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsumablesS));
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.lbMenuID = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtCPrice = new TortaVo.Common.Controls.NumTextBox();
            this.lbCPrice = new System.Windows.Forms.Label();
            this.lbUnitID = new System.Windows.Forms.Label();
            this.cmbUnitID = new System.Windows.Forms.ComboBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(108, 7);
            this.txtID.MaxLength = 5;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(174, 21);
            this.txtID.TabIndex = 75;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // lbMenuID
            // 
            this.lbMenuID.Location = new System.Drawing.Point(3, 14);
            this.lbMenuID.Name = "lbMenuID";
            this.lbMenuID.Size = new System.Drawing.Size(100, 14);
            this.lbMenuID.TabIndex = 78;
            this.lbMenuID.Text = "消耗品编号";
            this.lbMenuID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 41);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 79;
            this.lbName0.Text = "消耗品名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(3, 67);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(100, 14);
            this.lbName1.TabIndex = 80;
            this.lbName1.Text = "消耗品名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(108, 34);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(174, 21);
            this.txtName0.TabIndex = 76;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(108, 61);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(174, 21);
            this.txtName1.TabIndex = 77;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtCPrice
            // 
            this.txtCPrice.Location = new System.Drawing.Point(108, 114);
            this.txtCPrice.Name = "txtCPrice";
            this.txtCPrice.Size = new System.Drawing.Size(174, 21);
            this.txtCPrice.TabIndex = 82;
            this.txtCPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCPrice_KeyPress);
            // 
            // lbCPrice
            // 
            this.lbCPrice.Location = new System.Drawing.Point(3, 120);
            this.lbCPrice.Name = "lbCPrice";
            this.lbCPrice.Size = new System.Drawing.Size(100, 14);
            this.lbCPrice.TabIndex = 84;
            this.lbCPrice.Text = "采购成本价";
            this.lbCPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnitID
            // 
            this.lbUnitID.Location = new System.Drawing.Point(3, 91);
            this.lbUnitID.Name = "lbUnitID";
            this.lbUnitID.Size = new System.Drawing.Size(100, 14);
            this.lbUnitID.TabIndex = 83;
            this.lbUnitID.Text = "计量单位";
            this.lbUnitID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUnitID
            // 
            this.cmbUnitID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitID.FormattingEnabled = true;
            this.cmbUnitID.Location = new System.Drawing.Point(108, 88);
            this.cmbUnitID.Name = "cmbUnitID";
            this.cmbUnitID.Size = new System.Drawing.Size(174, 20);
            this.cmbUnitID.TabIndex = 81;
            this.cmbUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUnitID_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(195, 157);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 126;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ConsumablesS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 220);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCPrice);
            this.Controls.Add(this.lbCPrice);
            this.Controls.Add(this.lbUnitID);
            this.Controls.Add(this.cmbUnitID);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbMenuID);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Name = "ConsumablesS";
            this.Text = "消耗品管理";
            this.Load += new System.EventHandler(this.ConsumablesS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code///
    }
}
