/*
 * Records one money transaction on a member card; the member id comes from the constructor. On
 * load, CreateControls fills the flag list from TBComboList and shows the member's name and card;
 * an unknown member leaves saving disabled. SaveInfo validates the amounts, and for flag "2" also
 * checks the card password and the current balance. It then builds a 25-value record with a
 * per-month order number and the new balance. The record insert and the member balance update run
 * inside one SqlHelper transaction, which is rolled back if anything throws. The flag selection
 * decides which of the service and password fields accept input.
 */
namespace TortaVo.BackOffice.Menbers
{
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class CardMoneyS : BaseForm
    {
        private TortaVo.Common.Controls.ImageButton btnSave;
        private IContainer components;
        private ComboBox ddlFlag;
        /// <summary>
        /// Member id from the constructor; every member query in the form filters on it.
        /// </summary>
        private string menberID_;
        /// <summary>
        /// txtCardID, txtMenberID and txtName are Labels, so the card number, member id and name
        /// are display-only.
        /// </summary>
        private Label txtCardID;
        private TextBox txtPassWord;
        private TortaVo.Common.Controls.NumTextBox txtService;
        private Label txtMenberID;
        private Label txtName;


        private TortaVo.Common.Controls.NumTextBox txtAmount;

        private Label lbCardID, lbMenberID, lbPassWord, lbService, lbAmount, lbFlag, lbName;
        /// <summary>
        /// components and menberID_ are reset before InitializeComponent. Language relabeling runs
        /// only when LANGUAGE_FLAG is "1".
        /// </summary>
        public CardMoneyS(string menberID)
        {
            this.components = null;
            this.menberID_ = "";
            this.InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                base.GetLanguage(this);
            }
            this.menberID_ = menberID;
        }

        /// <summary>
        /// Doubles each single quote and turns null into an empty string, so a'b becomes a''b. It
        /// is used for values concatenated into SQL string literals rather than passed as
        /// parameters.
        /// </summary>
        private static string Quote(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveInfo();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CardMoneyS_Load(object sender, EventArgs e)
        {
            try
            {
                this.CreateControls();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CreateControls()
        {
            // SQL is inherited from BaseForm and reused as scratch text. The display column
            // follows the language flag, e.g. ItemText0 for flag "0".
            this.SQL = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='InOutFlag'";
            this.ddlFlag.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.SQL);
            this.ddlFlag.DisplayMember = "ItemText";
            this.ddlFlag.ValueMember = "ItemValue";
            // Starts on the first flag item; the rest of CreateControls reads its value to enable
            // or disable the password box.
            this.ddlFlag.SelectedIndex = 0;
            this.SQL = "SELECT MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,CardID FROM TBMenberInfo WHERE MenberID='" + Quote(this.menberID_) + "'";
            DataTable tables = SqlHelper.ExecuteTables(CommandType.Text, this.SQL);
            // No member row: saving is disabled and the member fields stay empty.
            if (tables.Rows.Count == 0)
            {
                this.btnSave.Enabled = false;
            }
            else
            {
                this.txtMenberID.Text = this.menberID_;
                this.txtName.Text = tables.Rows[0]["MenberName"].ToString();
                this.txtCardID.Text = tables.Rows[0]["CardID"].ToString();
                this.txtAmount.Text = "";
                // The service amount starts at 0 and is editable. The password box is enabled
                // unless the flag is "1".
                this.txtService.Enabled = true;
                this.txtService.Text = "0";
                this.txtPassWord.Text = "";
                if (this.ddlFlag.SelectedValue.ToString() == "1")
                {
                    this.txtPassWord.Enabled = false;
                }
                else
                {
                    this.txtPassWord.Enabled = true;
                }
                this.txtAmount.Focus();
            }
        }

        private void ddlFlag_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtAmount.Select();
            }
        }

        /// <summary>
        /// Switching the flag clears the service and password fields. Flag "1" accepts a service
        /// amount but no password, and any other flag accepts a password but no service amount.
        /// SaveInfo and the Enter-key handlers follow these Enabled states.
        /// </summary>
        private void ddlFlag_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtService.Text = "0";
            this.txtPassWord.Text = "";
            if (this.ddlFlag.SelectedValue.ToString() == "1")
            {
                this.txtPassWord.Enabled = false;
                this.txtService.Enabled = true;
            }
            else
            {
                this.txtPassWord.Enabled = true;
                this.txtService.Enabled = false;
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
        /// Lays out labels on the left and inputs on the right. By TabIndex, Tab visits ddlFlag,
        /// txtPassWord, txtAmount, txtService, then btnSave; the Enter handlers follow a different
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CardMoneyS));
            this.txtPassWord = new TextBox();
            this.lbPassWord = new Label();
            this.lbService = new Label();
            this.lbAmount = new Label();
            this.ddlFlag = new ComboBox();
            this.lbFlag = new Label();
            this.txtCardID = new Label();
            this.txtName = new Label();
            this.txtMenberID = new Label();
            this.lbMenberID = new Label();
            this.lbCardID = new Label();
            this.lbName = new Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtService = new NumTextBox();
            this.txtAmount = new NumTextBox();
            this.SuspendLayout();

            this.txtPassWord.Location = new Point(152, 189);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new Size(171, 21);
            this.txtPassWord.TabIndex = 0x90;
            this.txtPassWord.KeyPress += new KeyPressEventHandler(this.txtPassWord_KeyPress);
            this.lbPassWord.Location = new Point(1, 195);
            this.lbPassWord.Name = "lbPassWord";
            this.lbPassWord.Size = new Size(145, 15);
            this.lbPassWord.TabIndex = 0x8f;
            this.lbPassWord.Text = "会员卡密码";
            this.lbPassWord.TextAlign = ContentAlignment.MiddleRight;
            this.lbService.Location = new Point(1, 165);
            this.lbService.Name = "lbService";
            this.lbService.Size = new Size(145, 15);
            this.lbService.TabIndex = 0x8e;
            this.lbService.Text = "赠送金额";
            this.lbService.TextAlign = ContentAlignment.MiddleRight;
            this.lbAmount.Location = new Point(1, 135);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new Size(145, 15);
            this.lbAmount.TabIndex = 0x8d;
            this.lbAmount.Text = "发生金额";
            this.lbAmount.TextAlign = ContentAlignment.MiddleRight;
            this.ddlFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlFlag.FormattingEnabled = true;
            this.ddlFlag.Location = new Point(152, 100);
            this.ddlFlag.Name = "ddlFlag";
            this.ddlFlag.Size = new Size(172, 20);
            this.ddlFlag.TabIndex = 0x8c;
            this.ddlFlag.SelectedIndexChanged += new EventHandler(this.ddlFlag_SelectedIndexChanged);
            this.ddlFlag.KeyPress += new KeyPressEventHandler(this.ddlFlag_KeyPress);
            this.lbFlag.Location = new Point(1, 105);
            this.lbFlag.Name = "lbFlag";
            this.lbFlag.Size = new Size(145, 15);
            this.lbFlag.TabIndex = 0x8b;
            this.lbFlag.Text = "存取款区分";
            this.lbFlag.TextAlign = ContentAlignment.MiddleRight;

            this.txtCardID.BackColor = Color.White;
            this.txtCardID.BorderStyle = BorderStyle.FixedSingle;
            this.txtCardID.Location = new Point(152, 69);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new Size(172, 21);
            this.txtCardID.TabIndex = 0x8a;
            this.txtCardID.TextAlign = ContentAlignment.MiddleLeft;
            this.txtName.BackColor = Color.White;
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Location = new Point(152, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(172, 21);
            this.txtName.TabIndex = 0x89;
            this.txtName.TextAlign = ContentAlignment.MiddleLeft;
            this.txtMenberID.BackColor = Color.White;
            this.txtMenberID.BorderStyle = BorderStyle.FixedSingle;
            this.txtMenberID.Location = new Point(152, 9);
            this.txtMenberID.Name = "txtMenberID";
            this.txtMenberID.Size = new Size(172, 21);
            this.txtMenberID.TabIndex = 0x88;
            this.txtMenberID.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMenberID.Location = new Point(1, 15);
            this.lbMenberID.Name = "lbMenberID";
            this.lbMenberID.Size = new Size(145, 15);
            this.lbMenberID.TabIndex = 0x87;
            this.lbMenberID.Text = "会员编号";
            this.lbMenberID.TextAlign = ContentAlignment.MiddleRight;
            this.lbCardID.Location = new Point(1, 75);
            this.lbCardID.Name = "lbCardID";
            this.lbCardID.Size = new Size(145, 15);
            this.lbCardID.TabIndex = 0x86;
            this.lbCardID.Text = "会员卡号";
            this.lbCardID.TextAlign = ContentAlignment.MiddleRight;
            this.lbName.Location = new Point(1, 45);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(145, 15);
            this.lbName.TabIndex = 0x85;
            this.lbName.Text = "会员名称";
            this.lbName.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = (Image) manager.GetObject("btnSave.BackgroundImage");
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(0xec, 0xe1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x57, 0x1d);
            this.btnSave.TabIndex = 0x93;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.txtService.Location = new Point(152, 159);
            this.txtService.Name = "txtService";
            this.txtService.Size = new Size(171, 21);
            this.txtService.TabIndex = 0x92;
            this.txtService.KeyPress += new KeyPressEventHandler(this.txtService_KeyPress);
            this.txtAmount.Location = new Point(152, 129);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(171, 21);
            this.txtAmount.TabIndex = 0x91;
            this.txtAmount.Text = "0";

            this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x167, 0x112);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtService);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.lbPassWord);
            this.Controls.Add(this.lbService);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.ddlFlag);
            this.Controls.Add(this.lbFlag);
            this.Controls.Add(this.txtCardID);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtMenberID);
            this.Controls.Add(this.lbMenberID);
            this.Controls.Add(this.lbCardID);
            this.Controls.Add(this.lbName);
            this.Name = "CardMoneyS";
            this.Text = "CardMoneyS";
            this.Load += new EventHandler(this.CardMoneyS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each showing a message and focusing a
        /// field. A non-numeric entry makes Convert.ToDecimal throw into the catch below.
        /// </summary>
        private void SaveInfo()
        {
            try
            {
                if (this.txtAmount.Text.Trim() == "")
                {
                    ShowMessge(30, "请输入存取款金额！");
                    this.txtAmount.Focus();
                }
                else if (Convert.ToDecimal(this.txtAmount.Text) <= 0M)
                {
                    ShowMessge(0x1f, "存取款金额不能小于零！");
                    this.txtAmount.Focus();
                }
                else
                {
                    // The service amount is checked only while its field is enabled: a blank value
                    // is stored as 0 and a negative one is refused.
                    if (this.txtService.Enabled)
                    {
                        if (this.txtService.Text.Trim() == "")
                        {
                            this.txtService.Text = "0";
                        }
                        if (Convert.ToDecimal(this.txtService.Text) < 0)
                        {
                            ShowMessge(0x20, "赠送金额不能小于零！");
                            this.txtAmount.Focus();
                            return;
                        }
                    }
                    // Flag "2" requires the card password and a sufficient balance before anything
                    // is written.
                    if (this.ddlFlag.SelectedValue.ToString() == "2")
                    {
                        if (this.txtPassWord.Text.Trim() == "")
                        {
                            ShowMessge(10, "请输入会员卡密码！");
                            this.txtPassWord.Focus();
                            return;
                        }
                        this.SQL = "SELECT PassWord FROM TBMenberInfo WHERE MenberID='" + Quote(this.menberID_) + "'";
                        // Compares the trimmed input with the stored PassWord text.
                        if (this.txtPassWord.Text.Trim() != SqlHelper.ExecuteScalar(CommandType.Text, this.SQL).ToString())
                        {
                            ShowMessge(11, "会员卡密码不正确，请重新输入！");
                            this.txtPassWord.Focus();
                            return;
                        }
                        this.SQL = "SELECT Amount FROM TBMenberInfo WHERE MenberID='" + Quote(this.menberID_) + "'";
                        // Refuses when the stored Amount is below the requested sum. An equal
                        // amount passes, so a balance of 50 allows 50 but not 60.
                        if (Convert.ToDecimal(SqlHelper.ExecuteScalar(CommandType.Text, this.SQL)) < Convert.ToDecimal(this.txtAmount.Text))
                        {
                            ShowMessge(0x21, "因取款金额大于会员卡余额，不能进行取款！");
                            this.txtAmount.Select(0, this.txtAmount.Text.Length);
                            return;
                        }
                    }
                    // The shop id and name come from the first TBSystemConfig row; an empty table
                    // throws when Rows[0] is read.
                    this.SQL = "SELECT ShopID,ShopName FROM TBSystemConfig";
                    DataTable tables = SqlHelper.ExecuteTables(CommandType.Text, this.SQL);
                    string str = tables.Rows[0]["ShopID"].ToString();
                    string str2 = tables.Rows[0]["ShopName"].ToString();
                    // Finds this member's highest order number for this shop and month: characters
                    // 1–3 must equal ShopID and characters 4–9 must equal the current yyyyMM.
                    this.SQL = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + Quote(this.menberID_) + "' AND SUBSTR(OrderID,1,3)='" + Quote(str) + "' AND SUBSTR(OrderID,4,6)='" + DateTime.Now.ToString("yyyyMM") + "'";
                    string str3 = SqlHelper.ExecuteScalar(CommandType.Text, this.SQL).ToString();
                    // An order number is ShopID, then yyyyMM, then a 4-digit counter. An empty
                    // result starts the counter at 0001. Otherwise the digits from index 9 on are
                    // incremented, e.g. a maximum ending in 0007 gives 0008.
                    if (str3.Trim() == "")
                    {
                        str3 = str + DateTime.Now.ToString("yyyyMM") + "0001";
                    }
                    else
                    {
                        str3 = str + DateTime.Now.ToString("yyyyMM") + Convert.ToInt32((Convert.ToInt32(str3.Substring(9)) + 1)).ToString("0000");
                    }
                    // 0x19 gives 25 slots, one per column of the INSERT below, and every slot is
                    // filled before use. Slots this form does not use get blank or "0" values.
                    SQLiteParameter[] commandParameters = new SQLiteParameter[0x19];
                    commandParameters[0] = new SQLiteParameter("@MenberID", txtMenberID.Text);
                    commandParameters[1] = new SQLiteParameter("@OrderID", str3);
                    commandParameters[2] = new SQLiteParameter("@CardID", this.txtCardID.Text);
                    commandParameters[3] = new SQLiteParameter("@ShopName", str2);
                    commandParameters[4] = new SQLiteParameter("@Flag", this.ddlFlag.SelectedValue.ToString());
                    commandParameters[5] = new SQLiteParameter("@AmountInOut", this.txtAmount.Text);
                    commandParameters[6] = new SQLiteParameter("@AmountService", this.txtService.Text);
                    commandParameters[7] = new SQLiteParameter("@InputID", "");
                    commandParameters[8] = new SQLiteParameter("@AmountConsum", "0");
                    commandParameters[9] = new SQLiteParameter("@AmountMoney", "0");
                    commandParameters[10] = new SQLiteParameter("@AmountPoint", "0");
                    commandParameters[11] = new SQLiteParameter("@GoodsID", "");
                    commandParameters[12] = new SQLiteParameter("@GoodsNum", "0");
                    commandParameters[13] = new SQLiteParameter("@MinusPoint", "0");
                    commandParameters[14] = new SQLiteParameter("@MenberIDMobile", "");
                    commandParameters[15] = new SQLiteParameter("@CardIDMobile", "");
                    commandParameters[0x10] = new SQLiteParameter("@AmountMobile", "0");
                    // The member's current Point and Amount feed the balances written with the
                    // record.
                    this.SQL = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + Quote(this.menberID_) + "'";
                    tables = SqlHelper.ExecuteTables(CommandType.Text, this.SQL);
                    if (tables.Rows.Count == 0)
                    {
                        // No member row: both balances are recorded as 0.
                        commandParameters[0x11] = new SQLiteParameter("@AmountBalance", "0");
                        commandParameters[0x12] = new SQLiteParameter("@PointBalance", "0");
                    }
                    else
                    {
                        if (this.ddlFlag.SelectedValue.ToString() == "1")
                        {
                            // Flag "1" adds the amount and the service amount to the stored
                            // Amount: 100 + 50 + 10 gives 160.
                            commandParameters[0x11] = new SQLiteParameter("@AmountBalance", Convert.ToDecimal((Convert.ToDecimal(tables.Rows[0]["Amount"].ToString()) + Convert.ToDecimal(this.txtAmount.Text)) + Convert.ToDecimal(this.txtService.Text)).ToString());
                        }
                        else
                        {
                            // Any other flag subtracts only the amount: 100 − 30 gives 70.
                            commandParameters[0x11] = new SQLiteParameter("@AmountBalance", Convert.ToDecimal(Convert.ToDecimal(tables.Rows[0]["Amount"].ToString()) - Convert.ToDecimal(this.txtAmount.Text)).ToString());
                        }
                        // Points are copied unchanged.
                        commandParameters[0x12] = new SQLiteParameter("@PointBalance", tables.Rows[0]["Point"].ToString());
                    }
                    commandParameters[0x13] = new SQLiteParameter("@NewCardID", "");
                    // InDate is readable local time; DownDate below holds the same moment as
                    // yyyyMMddHHmmss digits.
                    commandParameters[20] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    commandParameters[0x15] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                    this.SQL = "SELECT UserName0,UserName1 FROM TBUserInfo WHERE UserID='" + Quote(ParamInfo.USER_ID) + "'";
                    tables = SqlHelper.ExecuteTables(CommandType.Text, this.SQL);
                    if (tables.Rows.Count == 0)
                    {
                        // If the logged-in user has no TBUserInfo row, both name columns hold the
                        // user id.
                        commandParameters[0x16] = new SQLiteParameter("@UserName0", ParamInfo.USER_ID);
                        commandParameters[0x17] = new SQLiteParameter("@UserName1", ParamInfo.USER_ID);
                    }
                    else
                    {
                        commandParameters[0x16] = new SQLiteParameter("@UserName0", tables.Rows[0]["UserName0"].ToString());
                        commandParameters[0x17] = new SQLiteParameter("@UserName1", tables.Rows[0]["UserName1"].ToString());
                    }
                    commandParameters[0x18] = new SQLiteParameter("@DownDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    //存取款记录与余额在同一事务中
                    SqlHelper.BeginTransaction();
                    this.SQL = "INSERT INTO TBCardBusiness ";
                    this.SQL = this.SQL + "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                    this.SQL = this.SQL + "VALUES";
                    this.SQL = this.SQL + "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.SQL, commandParameters);
                    // Writes the balance computed for slot 0x11 into the member row, so the record
                    // and the member's Amount agree, and sets States to 'U'.
                    this.SQL = "UPDATE TBMenberInfo SET Amount=" + commandParameters[0x11].Value.ToString() + ",States='U' WHERE MenberID='" + Quote(this.menberID_) + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.SQL);
                    SqlHelper.CommitTransaction();
                    ShowMessge(0x22, "存取款业务操作成功！");
                    // The form closes only after the commit; any failure keeps it open.
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                // Any exception lands here, including a failed amount conversion during
                // validation. The rollback covers the insert and update begun above.
                SqlHelper.RollbackTransaction();
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enter jumps to the next enabled input: the service field, otherwise the password,
        /// otherwise the save button.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.txtService.Enabled)
                {
                    this.txtService.Select();
                }
                else if (this.txtPassWord.Enabled)
                {
                    this.txtPassWord.Select();
                }
                else
                {
                    this.btnSave.Select();
                }
            }
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtPassWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnSave.Select();
            }
        }

        /// <summary>
        /// From the service field, Enter goes to the password if it is enabled, otherwise to the
        /// save button.
        /// </summary>
        private void txtService_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.txtPassWord.Enabled)
                {
                    this.txtPassWord.Select();
                }
                else
                {
                    this.btnSave.Select();
                }
            }
        }
    }
}
