/*
 * A WinForms dialog that swaps a member's card number and records the swap as a row in
 * TBCardBusiness. An empty order ID opens it in new-change mode, which loads the member's name and
 * current card from TBMenberInfo. Otherwise it opens in edit mode, which also reads the old and
 * new card numbers of that order. Saving checks the new number, then either inserts a row with a
 * generated order ID or updates the existing one, and finally writes the new card onto the member
 * record through UpdateCarInfo. The shared sqlstring field is overwritten by every query step, so
 * no SQL text carries over between steps.
 */
using System;
using System.Windows.Forms;
using System.Data;

using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.Menbers
{
    // 会员换卡管理
    public class CardChangeS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Scratch buffer for SQL text; each step assigns it in full before running it, so an
        /// earlier value never leaks into a later query.
        /// </summary>
        private string sqlstring = "";
        private Label lbCardID1;
        private Label txtCardID0;
        private Label txtName;
        private TextBox txtCardID1;
        private Label txtMenberID;
        private Label lbMenberID;
        private Label lbCardID0;
        private Label lbName;

        /// <summary>
        /// Set once by the constructor; every query in this form is keyed by this member ID.
        /// </summary>
        private string menberID_ = "";
        /// <summary>
        /// An empty value selects new-change mode both in the Load handler and in the Save handler.
        /// </summary>
        private string orderID_ = "";
        private TortaVo.Common.Controls.ImageButton btnSave;
        //
        // 会员换卡管理
        //
        // 参数：MenberID：会员编号，OrderID：业务流水号
        public CardChangeS(string menberID, string orderID)
        {
            InitializeComponent();

            // The same flag is also spliced into the member-name column name in the lookups below.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }

            // Stored after InitializeComponent but before the form is shown, because the Load
            // handler is the first code that reads them.
            menberID_ = menberID;
            orderID_ = orderID;
        }
        //
        //会员换卡管理
        //
        private void CardChangeS_Load(object sender, EventArgs e)
        {
            try
            {
                // Load compares to an exact empty string, while the Save handler trims first.
                if (orderID_ == "")
                {
                    CreateControls();
                }
                else
                {
                    GetChangeInfo();
                }
                
                // Focus lands on the new-card box in both modes, including when the member was not
                // found.
                txtCardID1.Select();
            }
            catch (Exception ex)
            {
                // Any failure during loading is reported and the form stays open, possibly with
                // empty fields.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // SQL字符串常量中的单引号转义
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; for
            // example ab'c becomes ab''c, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        // 如果是新增调用传入的MenberID检索会员信息
        private void CreateControls()
        {
            // With LANGUAGE_FLAG "1" this reads column MenberName1 and aliases it back to
            // MenberName, so the Rows access below can use one fixed name.
            sqlstring = "SELECT MenberName"
                      + ParamInfo.LANGUAGE_FLAG 
                      + " MenberName,CardID FROM TBMenberInfo WHERE MenberID='"
                      + EscapeSql(menberID_)
                      + "'";
            DataTable listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
            // With no member row the labels stay blank and Save is disabled, so no change can be
            // written for an unknown member.
            if (listdt.Rows.Count == 0)
            {
                btnSave.Enabled = false;
            }
            else
            {
                txtMenberID.Text = menberID_;
                txtName.Text = listdt.Rows[0]["MenberName"].ToString();
                // The current card is shown in a read-only label and later becomes the old CardID
                // of the business row.
                txtCardID0.Text = listdt.Rows[0]["CardID"].ToString();
                txtCardID1.Text = "";
                txtCardID1.Select();
            }
        }
        // 如果是修改调用传入的OrderID检索会员信息
        private void GetChangeInfo()
        {
            // Same member lookup as in new-change mode, but only the name is used here; the card
            // numbers come from the order row instead.
            sqlstring = "SELECT MenberName"
                      + ParamInfo.LANGUAGE_FLAG 
                      + " MenberName,CardID FROM TBMenberInfo WHERE MenberID='"
                      + EscapeSql(menberID_)
                      + "'";
            DataTable listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
            if (listdt.Rows.Count == 0)
            {
                btnSave.Enabled = false;
            }
            else
            {
                txtMenberID.Text = menberID_;
                txtName.Text = listdt.Rows[0]["MenberName"].ToString();

                // The order row is matched on both member and order ID, so an order ID that
                // belongs to another member finds nothing.
                sqlstring = "SELECT CardID,NewCardID FROM TBCardBusiness WHERE MenberID='"
                          + EscapeSql(menberID_)
                          + "' AND OrderID='"
                          + EscapeSql(orderID_)
                          + "'";
                listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
                // If no order row exists, Rows[0] throws and the Load handler's catch shows the
                // error.
                txtCardID0.Text = listdt.Rows[0]["CardID"].ToString();
                txtCardID1.Text = listdt.Rows[0]["NewCardID"].ToString();
                txtCardID1.Select();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first configuration row is used; its ShopID becomes the prefix of new
                // order IDs, and ShopName is stored on the business row.
                sqlstring = "SELECT ShopID,ShopName FROM TBSystemConfig";
                DataTable listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
                string yid = listdt.Rows[0]["ShopID"].ToString();
                string yname = listdt.Rows[0]["ShopName"].ToString();

                // A blank or spaces-only entry stops the save before anything is written.
                if (txtCardID1.Text.Trim() == "")
                {
                    ShowMessge(8, "请输入新会员卡号码！");
                    txtCardID1.Focus();
                    return;
                }

                if (orderID_.Trim() == "")
                {
                    // In new-change mode a card held by any member, including this member, blocks
                    // the save.
                    sqlstring = "SELECT COUNT(*) FROM TBMenberInfo WHERE CardID='"
                              + EscapeSql(txtCardID1.Text.Trim())
                              + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstring)) > 0)
                    {
                        ShowMessge(9, "系统中已经存在当前的会员卡号，请输入其它卡号！");
                        txtCardID1.Focus();
                        return;
                    }

                    //1.保存交易资料TBCardBusiness
                    // 生成新的OrderID
                    sqlstring = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='"
                              + EscapeSql(menberID_) + "' AND SUBSTR(OrderID,1,3)='"
                              + EscapeSql(yid) + "' AND SUBSTR(OrderID,4,6)='"
                              + DateTime.Now.ToString("yyyyMM") + "'";
                    // Finds the highest order ID for this member whose first three characters are
                    // the shop ID and whose next six are the current yyyyMM, so numbering restarts
                    // each month and is counted per member.
                    string newOrderID = SqlHelper.ExecuteScalar(CommandType.Text, sqlstring).ToString();
                    // An empty result means this member has no order yet for this shop and month,
                    // so the sequence starts at 0001.
                    if (newOrderID.Trim() == "")
                    {
                        newOrderID = yid + DateTime.Now.ToString("yyyyMM") + "0001";
                    }
                    else
                    {
                        // Substring(9) skips the 3-character shop prefix and the 6-character
                        // month; for example a maximum of 001yyyyMM0007 yields 7 + 1 = 8 and the
                        // new ID 001yyyyMM0008.
                        newOrderID = yid + DateTime.Now.ToString("yyyyMM") + (Convert.ToInt32(newOrderID.Substring(9)) + 1).ToString("0000");
                    }

                    //基本信息取得
                    SQLiteParameter[] parms = new SQLiteParameter[25];
                    // The 25 parameters match the 25 columns of the INSERT below, one to one and
                    // by name.
                    parms[0] = new SQLiteParameter("@MenberID", txtMenberID.Text);
                    parms[1] = new SQLiteParameter("@OrderID", newOrderID);
                    parms[2] = new SQLiteParameter("@CardID", txtCardID0.Text);
                    parms[3] = new SQLiteParameter("@ShopName", yname);
                    // Card-change rows carry Flag "8" and zero for every amount, goods and mobile
                    // field.
                    parms[4] = new SQLiteParameter("@Flag", "8");
                    parms[5] = new SQLiteParameter("@AmountInOut", "0");
                    parms[6] = new SQLiteParameter("@AmountService", "0");
                    parms[7] = new SQLiteParameter("@InputID", "");
                    parms[8] = new SQLiteParameter("@AmountConsum", "0");
                    parms[9] = new SQLiteParameter("@AmountMoney", "0");
                    parms[10] = new SQLiteParameter("@AmountPoint", "0");

                    parms[11] = new SQLiteParameter("@GoodsID", "");
                    parms[12] = new SQLiteParameter("@GoodsNum", "0");
                    parms[13] = new SQLiteParameter("@MinusPoint", "0");
                    parms[14] = new SQLiteParameter("@MenberIDMobile", "");
                    parms[15] = new SQLiteParameter("@CardIDMobile", "");
                    parms[16] = new SQLiteParameter("@AmountMobile", "0");

                    // The member's current amount and point balances are copied onto the row as a
                    // snapshot; a missing member gives "0" for both.
                    sqlstring = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + EscapeSql(menberID_) + "'";
                    listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
                    if (listdt.Rows.Count == 0)
                    {
                        parms[17] = new SQLiteParameter("@AmountBalance", "0");
                        parms[18] = new SQLiteParameter("@PointBalance", "0");
                    }
                    else
                    {
                        parms[17] = new SQLiteParameter("@AmountBalance", listdt.Rows[0]["Amount"].ToString());
                        parms[18] = new SQLiteParameter("@PointBalance", listdt.Rows[0]["Point"].ToString());
                    }

                    parms[19] = new SQLiteParameter("@NewCardID", txtCardID1.Text);
                    // InDate uses a readable timestamp, while DownDate uses the compact
                    // yyyyMMddHHmmss form.
                    parms[20] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    parms[21] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                    sqlstring = "SELECT UserName0,UserName1 FROM TBUserInfo WHERE UserID='" + EscapeSql(ParamInfo.USER_ID) + "'";
                    listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
                    // When the logged-in user has no TBUserInfo row, the user ID stands in for
                    // both name columns.
                    if (listdt.Rows.Count == 0)
                    {
                        parms[22] = new SQLiteParameter("@UserName0", ParamInfo.USER_ID);
                        parms[23] = new SQLiteParameter("@UserName1", ParamInfo.USER_ID);
                    }
                    else
                    {
                        parms[22] = new SQLiteParameter("@UserName0", listdt.Rows[0]["UserName0"].ToString());
                        parms[23] = new SQLiteParameter("@UserName1", listdt.Rows[0]["UserName1"].ToString());
                    }
                    parms[24] = new SQLiteParameter("@DownDate", DateTime.Now.ToString("yyyyMMddHHmmss"));

                    sqlstring = "INSERT INTO TBCardBusiness ";
                    sqlstring += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                    sqlstring += "VALUES";
                    sqlstring += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                    // The business row is written first and the member's card second, as two
                    // separate calls.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstring, parms);

                    //插入交易资料


                    //2.保存到会员卡信息表TBMenberInfo
                    UpdateCarInfo(menberID_, txtCardID1.Text);

                    ShowMessge(6, "会员换卡成功！");
                }
                else
                {
                    // Edit mode excludes this member's own record, so re-saving the card the
                    // member already holds passes the check.
                    sqlstring = "SELECT COUNT(*) FROM TBMenberInfo WHERE CardID='"
                              + EscapeSql(txtCardID1.Text.Trim())
                              + "' AND MenberID<>'"
                              + EscapeSql(menberID_)
                              + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstring)) > 0)
                    {
                        ShowMessge(9, "系统中已经存在当前的会员卡号，请输入其它卡号！");
                        txtCardID1.Focus();
                        return;
                    }

                    //修改时更新交易记录表TBCardBusiness中的交易资料

                    SQLiteParameter[] parms = new SQLiteParameter[22];
                    // Only 22 parameters are built here: GoodsID, GoodsNum and MinusPoint are not
                    // in the UPDATE, so those columns keep their stored values.
                    parms[0] = new SQLiteParameter("@MenberID", txtMenberID.Text);
                    // The existing order ID is reused and, together with MenberID, selects the row
                    // to overwrite.
                    parms[1] = new SQLiteParameter("@OrderID", orderID_);
                    parms[2] = new SQLiteParameter("@CardID", txtCardID0.Text);
                    parms[3] = new SQLiteParameter("@ShopName", yname);
                    parms[4] = new SQLiteParameter("@Flag", "8");
                    parms[5] = new SQLiteParameter("@AmountInOut", "0");
                    parms[6] = new SQLiteParameter("@AmountService", "0");
                    parms[7] = new SQLiteParameter("@InputID", "");
                    parms[8] = new SQLiteParameter("@AmountConsum", "0");
                    parms[9] = new SQLiteParameter("@AmountMoney", "0");
                    parms[10] = new SQLiteParameter("@AmountPoint", "0");
                    
                    parms[11] = new SQLiteParameter("@MenberIDMobile", "");
                    parms[12] = new SQLiteParameter("@CardIDMobile", "");
                    parms[13] = new SQLiteParameter("@AmountMobile", "0");
                    
                    sqlstring = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + EscapeSql(menberID_) + "'";
                    listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
                    if (listdt.Rows.Count == 0)
                    {
                        parms[14] = new SQLiteParameter("@AmountBalance", "0");
                        parms[15] = new SQLiteParameter("@PointBalance", "0");
                    }
                    else
                    {
                        parms[14] = new SQLiteParameter("@AmountBalance", listdt.Rows[0]["Amount"].ToString());
                        parms[15] = new SQLiteParameter("@PointBalance", listdt.Rows[0]["Point"].ToString());
                    }
                    parms[16] = new SQLiteParameter("@NewCardID", txtCardID1.Text);
                    // InDate, InUser and the balance snapshot are refreshed to the time and user
                    // of this edit.
                    parms[17] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    parms[18] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);

                    sqlstring = "SELECT UserName0,UserName1 FROM TBUserInfo WHERE UserID='" + EscapeSql(ParamInfo.USER_ID) + "'";
                    listdt = SqlHelper.ExecuteTables(CommandType.Text, sqlstring);
                    if (listdt.Rows.Count == 0)
                    {
                        parms[19] = new SQLiteParameter("@UserName0", ParamInfo.USER_ID);
                        parms[20] = new SQLiteParameter("@UserName1", ParamInfo.USER_ID);
                    }
                    else
                    {
                        parms[19] = new SQLiteParameter("@UserName0", listdt.Rows[0]["UserName0"].ToString());
                        parms[20] = new SQLiteParameter("@UserName1", listdt.Rows[0]["UserName1"].ToString());
                    }
                    parms[21] = new SQLiteParameter("@DownDate", DateTime.Now.ToString("yyyyMMddHHmmss"));

                    sqlstring = "UPDATE TBCardBusiness SET ";
                    sqlstring += "CardID=@CardID,ShopName=@ShopName,Flag=@Flag,AmountInOut=@AmountInOut,AmountService=@AmountService,InputID=@InputID,AmountConsum=@AmountConsum,AmountMoney=@AmountMoney,AmountPoint=@AmountPoint,MenberIDMobile=@MenberIDMobile,CardIDMobile=@CardIDMobile,AmountMobile=@AmountMobile,AmountBalance=@AmountBalance,PointBalance=@PointBalance,NewCardID=@NewCardID,InDate=@InDate,InUser=@InUser,UserName0=@UserName0,UserName1=@UserName1,DownDate=@DownDate ";
                    // Only the row matching both keys is changed; if it no longer exists, the
                    // UPDATE changes nothing and the member's card is still updated.
                    sqlstring += "WHERE MenberID=@MenberID AND OrderID=@OrderID";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstring, parms);

                    //更新会员卡信息表
                    UpdateCarInfo(menberID_, txtCardID1.Text);


                    ShowMessge(6, "会员换卡成功！");
                }

                // Reached only after a successful save; the validation returns above keep the
                // dialog open for correction.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the new card onto every TBMenberInfo row with this member ID and sets States to
        /// 'U'; both values are bound as parameters.
        /// </summary>
        private void UpdateCarInfo(string menberID,string CardID)
        {
            SQLiteParameter[] parms = new SQLiteParameter[2];
            parms[0] = new SQLiteParameter("@CardID", CardID);
            parms[1] = new SQLiteParameter("@MenberID", menberID);
            sqlstring = "UPDATE TBMenberInfo SET CardID=@CardID,States='U' WHERE MenberID=@MenberID";
            SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstring, parms);
        }
        #region 代码自动生成控件的方法

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from the finalizer, and
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout; this method also wires the Load and Click handlers, so the loading and
        /// save logic runs only through these registrations.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardChangeS));
            this.lbCardID1 = new System.Windows.Forms.Label();
            this.txtCardID0 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.txtCardID1 = new System.Windows.Forms.TextBox();
            this.txtMenberID = new System.Windows.Forms.Label();
            this.lbMenberID = new System.Windows.Forms.Label();
            this.lbCardID0 = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lbCardID1
            // 
            this.lbCardID1.Location = new System.Drawing.Point(1, 105);
            this.lbCardID1.Name = "lbCardID1";
            this.lbCardID1.Size = new System.Drawing.Size(145, 15);
            this.lbCardID1.TabIndex = 103;
            this.lbCardID1.Text = "新会员卡号";
            this.lbCardID1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardID0
            // 
            this.txtCardID0.BackColor = System.Drawing.Color.White;
            this.txtCardID0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardID0.Location = new System.Drawing.Point(152, 69);
            this.txtCardID0.Name = "txtCardID0";
            this.txtCardID0.Size = new System.Drawing.Size(172, 21);
            this.txtCardID0.TabIndex = 102;
            this.txtCardID0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(152, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(172, 21);
            this.txtName.TabIndex = 101;
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCardID1
            // 
            this.txtCardID1.Location = new System.Drawing.Point(152, 99);
            this.txtCardID1.Name = "txtCardID1";
            this.txtCardID1.Size = new System.Drawing.Size(172, 21);
            this.txtCardID1.TabIndex = 100;
            // 
            // txtMenberID
            // 
            this.txtMenberID.BackColor = System.Drawing.Color.White;
            this.txtMenberID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMenberID.Location = new System.Drawing.Point(152, 9);
            this.txtMenberID.Name = "txtMenberID";
            this.txtMenberID.Size = new System.Drawing.Size(172, 21);
            this.txtMenberID.TabIndex = 99;
            this.txtMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMenberID
            // 
            this.lbMenberID.Location = new System.Drawing.Point(1, 15);
            this.lbMenberID.Name = "lbMenberID";
            this.lbMenberID.Size = new System.Drawing.Size(145, 15);
            this.lbMenberID.TabIndex = 98;
            this.lbMenberID.Text = "会员编号";
            this.lbMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCardID0
            // 
            this.lbCardID0.Location = new System.Drawing.Point(1, 75);
            this.lbCardID0.Name = "lbCardID0";
            this.lbCardID0.Size = new System.Drawing.Size(145, 15);
            this.lbCardID0.TabIndex = 97;
            this.lbCardID0.Text = "原会员卡号";
            this.lbCardID0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(1, 45);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(145, 15);
            this.lbName.TabIndex = 96;
            this.lbName.Text = "会员名称";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(237, 139);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 104;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CardChangeS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 188);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbCardID1);
            this.Controls.Add(this.txtCardID0);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCardID1);
            this.Controls.Add(this.txtMenberID);
            this.Controls.Add(this.lbMenberID);
            this.Controls.Add(this.lbCardID0);
            this.Controls.Add(this.lbName);
            this.Name = "CardChangeS";
            this.Text = "会员换卡管理";
            this.Load += new System.EventHandler(this.CardChangeS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
