/*
 * Loads one order into the checkout form and keeps its money fields consistent. The constructor
 * stores the input ID, and Load uses it to read the header from TBCheckIn and the dishes from
 * TBConsumList into gvConsum. Load also fills the discount list and computes service, discount
 * (txtSale), amount due (txtPriceY) and change (txtPriceL). After loading, a new discount choice
 * or member lookup goes through CheckDosCoutInfo, which resets every grid row and then reapplies
 * GetDiscoutInfo. strFlag keeps the discount handler idle while Load runs. Hotkeys registered on
 * activation are dispatched in WndProc, and the stored-card panel can be dragged with the mouse.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.Properties;

namespace TortaVo.FrontDesk
{
    public partial class CheckOutA : BaseForm
    {
        /// <summary>
        /// Container field of the designer pattern. No code here adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 加载标志（0:加载结束;1:加载中，折扣选择不触发计算）
        /// </summary>
        private int strFlag = 0;

        /// <summary>
        /// mouseDownPoint, rect and isDrag are shared by the three pnlCunCar mouse handlers and
        /// cleared together by reset.
        /// </summary>
        private Point mouseDownPoint = System.Drawing.Point.Empty;  //鼠标按下时的坐标
        private Rectangle rect = System.Drawing.Rectangle.Empty;    //面板区域  
        private bool isDrag = false;

        /// <summary>
        /// 挂账标志
        /// </summary>
        private int strGZ = 0;

        /// <summary>
        /// The ID must be in txtInputID before Load runs, because every query in Load filters on
        /// it.
        /// </summary>
        public CheckOutA(string id)
        {
            InitializeComponent();

            txtInputID.Text = id;
        }

        private void CheckOutA_Activated(object sender, EventArgs e)
        {
            // Puts the cursor in the paid-amount field with its text selected, so typing replaces
            // the amount.
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
            // The IDs 200, 500 and 800 must match the cases in WndProc, which uses the message's
            // WParam to tell the three keys apart.
            TortaVo.Common.Function.HotKey.RegisterHotKey(this.Handle, 200, HotKey.KeyModifiers.None, Keys.F2); //实收金额
            TortaVo.Common.Function.HotKey.RegisterHotKey(this.Handle, 500, HotKey.KeyModifiers.None, Keys.F5);  //打印账单
            TortaVo.Common.Function.HotKey.RegisterHotKey(this.Handle, 800, HotKey.KeyModifiers.None, Keys.F8);  //确认
        }

        private void CheckOutA_Load(object sender, EventArgs e)
        {
            try
            {
                //载入时设置初始值
                strFlag = 1;
                // Starts every money field at "0.0" before the queries run. If Load returns early
                // or throws, the later arithmetic still finds parseable text.
                FomartControl();
                #region 加载值

                //账单表头：台位号、总消费、起步消费金额、服务费
                SQL = "SELECT TableID,ConsumPrice,0 BaseConsume,Service,GuestCount FROM TBCheckIn WHERE InputID='" + txtInputID.Text.Replace("'", "''") + "'";
                // BaseConsume is selected as the literal 0, so txtMin always ends up "0.0".
                DataTable DT = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                // With no check-in row for this ID, the action buttons are disabled and Load
                // returns. strFlag then stays 1, so the discount handler keeps returning early.
                if (DT.Rows.Count == 0)
                {
                    btnOK.Enabled = false;
                    btnFind.Enabled = false;
                    btnPrint.Enabled = false;
                    return;
                }
                txtTable.Text = DT.Rows[0]["TableID"].ToString().Trim();
                txtPrice.Text = Convert.ToDecimal(DT.Rows[0]["ConsumPrice"].ToString()).ToString("0.0");
                txtGuestCount.Text = DT.Rows[0]["GuestCount"].ToString().Trim();
                txtMin.Text = Convert.ToDecimal(DT.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
                // Service is the larger of consumption and base consumption, times the Service
                // rate. For example, ConsumPrice 200 and Service 0.1 give "20.0".
                if (Convert.ToDecimal(DT.Rows[0]["ConsumPrice"].ToString()) > Convert.ToDecimal(DT.Rows[0]["BaseConsume"].ToString()))
                {
                    txtService.Text = Convert.ToDecimal(Convert.ToDecimal(DT.Rows[0]["ConsumPrice"].ToString()) * Convert.ToDecimal(DT.Rows[0]["Service"].ToString())).ToString("0.0");
                }
                else
                {
                    txtService.Text = Convert.ToDecimal(Convert.ToDecimal(DT.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(DT.Rows[0]["Service"].ToString())).ToString("0.0");
                }
                //加载消费明细
                SQL = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,SPrice ZPrice, Counts,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo " +
                          "FROM TBConsumList WHERE InputID='" + txtInputID.Text.Trim().Replace("'", "''") + "' ORDER BY OrderNo";
                DataTable viewDS = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                gvConsum.DataSource = viewDS;

                //折扣类型
                SQL = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0";
                DataTable DTD = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                // Adds a "普通消费" entry with DiscountID "0" at the top of the list. Everywhere
                // later, a selected value of "0" means no discount type applies.
                DataRow dr1 = DTD.NewRow();
                dr1["DiscountID"] = "0";
                dr1["DiscountName"] = "普通消费";
                dr1["IsDefault"] = "False";
                DTD.Rows.InsertAt(dr1, 0);
                cmbDisCount.DataSource = DTD;
                cmbDisCount.DisplayMember = "DiscountName";
                cmbDisCount.ValueMember = "DiscountID";
                // The first row flagged IsDefault 'True' becomes the selection, and the "0" entry
                // is the fallback. These assignments can raise SelectedIndexChanged, which returns
                // at once because strFlag is 1.
                DataRow[] dra = DTD.Select("IsDefault='True'");
                if (dra.Length > 0)
                {
                    cmbDisCount.SelectedValue = dra[0]["DiscountID"];
                }
                else
                {
                    cmbDisCount.SelectedValue = dr1["DiscountID"];
                }
                SQL = "SELECT Deposit FROM TBTableList WHERE TableID='" + txtTable.Text.Trim().Replace("'", "''") + "'";
                DataTable DTT = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                // A missing table row, or a deposit of zero or less, shows as "0.0". Only a
                // positive deposit is subtracted from the amount due.
                if (DTT.Rows.Count > 0)
                {
                    if (Convert.ToDecimal(DTT.Rows[0]["Deposit"].ToString()) > 0)
                    {
                        txtDeposit.Text = Convert.ToDecimal(DTT.Rows[0]["Deposit"].ToString()).ToString("0.0");
                    }
                    else
                    {
                        txtDeposit.Text = "0.0";
                    }
                }
                else
                {
                    txtDeposit.Text = "0.0";
                }
                // This block repeats the checks of GetDiscoutInfo inline, because the
                // SelectedIndexChanged path is blocked while strFlag is 1.
                if (cmbDisCount.SelectedValue.ToString() == "0")
                {
                    txtSale.Text = "0.0";
                }
                else
                {
                    //按参数禁用查找/代金券
                    if (ParamInfo.ISPOINT == "0")
                    {
                        this.btnFind.Enabled = false;
                    }
                    if (ParamInfo.ISCOUPON == "0")
                    {
                        this.chkCoupon.Enabled = false;
                    }
                    txtSale.Text = "0.0";
                    #region 获得折扣金额
                    dra = DTD.Select("DiscountID=" + cmbDisCount.SelectedValue.ToString());
                    if (dra.Length > 0)
                    {
                        bool isValid = true;
                        // DiscountFlag "0" is always valid. "1" tests the weekday column named by
                        // DayOfWeek, such as "Monday". "2" tests a MMdd range. Any other flag
                        // leaves no discount. The date comes from the local clock.
                        if (dra[0]["DiscountFlag"].ToString() == "0")
                        {
                        }
                        else if (dra[0]["DiscountFlag"].ToString() == "1")
                        {
                            if (dra[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                            {
                                txtSale.Text = "0.0";
                                isValid = false;
                            }
                        }
                        else if (dra[0]["DiscountFlag"].ToString() == "2")
                        {
                            // The date is compared as an integer. For example, 15 March gives 315,
                            // which passes a range of StrDate 0301 to EndDate 0331.
                            if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dra[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dra[0]["EndDate"].ToString()))
                            {
                                txtSale.Text = "0.0";
                                isValid = false;
                            }
                        }
                        else
                        {
                            txtSale.Text = "0.0";
                            isValid = false;
                        }
                        if (isValid)
                        {
                            SQL = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + cmbDisCount.SelectedValue.ToString();
                            DataTable DTZ = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                            txtSale.Text = "0.0";
                            // Only rows whose IsDiscount is "1" and whose ClassID has a
                            // TBDiscountRange row are changed. Other rows keep their undiscounted
                            // prices.
                            for (int i = 0; i < gvConsum.Rows.Count; i++)
                            {
                                if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                                {
                                    DataRow[] drX = DTZ.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                                    if (drX.Length > 0)
                                    {
                                        // For example, SPrice 50, Counts 2, CountFlag 1 and
                                        // DiscountValue 0.8 give ZPrice "40.0", Price "80.0" and
                                        // add 20.0 to txtSale. The running total is rounded to one
                                        // decimal at each step because it is stored as text.
                                        gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(drX[0]["DiscountValue"].ToString())).ToString("0.0");
                                        gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(drX[0]["DiscountValue"].ToString())).ToString("0.0");
                                        txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(drX[0]["DiscountValue"].ToString()))).ToString("0.0");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        txtSale.Text = "0.0";
                    }
                    #endregion 获得折扣金额
                }
                // Amount due is the larger of consumption and minimum, plus service, minus
                // discount and deposit. For example, 200 + 20 − 20 − 50 gives "150.0".
                if (Convert.ToDecimal(txtPrice.Text) > Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text)- Convert.ToDecimal(txtSale.Text)- Convert.ToDecimal(txtDeposit.Text)).ToString("0.0");
                }
                else
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - Convert.ToDecimal(txtDeposit.Text)).ToString("0.0");
                }
                // BuyFlag "1" or "5" shows black, "3" shows blue, and any other value shows red.
                // This relies on the grid listing rows in viewDS order.
                for (int i = 0; i < viewDS.Rows.Count; i++)
                {
                    //付款类型
                    if (viewDS.Rows[i]["BuyFlag"].ToString().Trim() == "1" || viewDS.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (viewDS.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                #endregion 加载值
                // txtPriceF is still "0.0" from FomartControl here, so the first change shown is
                // minus the amount due.
                ZhaoLing();
                //加载结束
                strFlag = 0;
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and the form stays open. strFlag is not reset
                // on this path.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void FomartControl()
        {
            txtPrice.Text = "0.0";
            #region 折扣
            txtDisCount.Text = "";
            // The member-card box can be typed into only when WRITECARDID is "1".
            if (ParamInfo.WRITECARDID == "1")
            {
                txtDisCount.Enabled = true;
            }
            else
            {
                txtDisCount.Enabled = false;
            }
            // btnFind.Tag, txtDisCount.Tag and txtName.Tag carry the found member's card number,
            // discount value and member ID to later handlers. They are set to "" so the Trim calls
            // in CheckDosCoutInfo find non-null tags.
            btnFind.Tag = "";
            txtDisCount.Tag = "";
            txtName.Text = "";
            txtName.Tag = "";
            txtPoint.Text = "0.0";
            #endregion 折扣
            txtMin.Text = "0.0";
            txtService.Text = "0.0";
            txtSale.Text = "0.0";
            txtDeposit.Text = "0.0";
            txtPriceY.Text = "0.0";
            txtPriceF.Text = "0.0";
            txtPriceL.Text = "0.0";
            #region 其他
            txtCard.Text = "0.0";
            txtCoupon.Text = "0.0";
            txtBank.Text = "0.0";
            txtBank.Tag = "";
            txtGua.Text = "0.0";
            txtGua.Tag = "";
            chkGua.Tag = "";
            txtSy.Text = "0.0";
            #endregion 其他
            txtMemo.Text = "";
        }

        /// <summary>
        /// 找零计算
        /// </summary>
        private void ZhaoLing()
        {
            // A blank or unparseable paid amount counts as 0, because TryParse leaves 0 on
            // failure.
            decimal porfit = 0;                   //实收金额
            if (txtPriceF.Text.Trim() != "")
            {
                decimal.TryParse(txtPriceF.Text, out porfit);
            }
            // Change is cash plus card, coupon, bank, txtGua and txtSy amounts, minus the amount
            // due. For example, due 150.0 and cash 200 give "50.0". Each of the other fields must
            // hold decimal text, or Convert throws.
            txtPriceL.Text = Convert.ToDecimal(porfit + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtBank.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text) - Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
        }


        /// <summary>
        /// 结算支付
        /// </summary>
        private string Zhifu()
        {
            decimal porfit = 0;                   //实收金额
            if (txtPriceF.Text.Trim() != "")
            {
                decimal.TryParse(txtPriceF.Text, out porfit);
            }
            // Returns what is still owed, which is the negative of ZhaoLing's result. For example,
            // due 150.0 and cash 100 give "50.0". The stored-card panel uses it to prefill its
            // amounts.
            return Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - (porfit + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtBank.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text))).ToString("0.0");
        }

        private void txtPriceF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter only moves focus to the OK button and does not press it.
                this.btnOK.Select();
            }
        }

        private void btnFind_MouseHover(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = Resources.btnFind2;
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = Resources.btnFind1;
        }

        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            this.btnPrint.BackgroundImage = Resources.btnPrint1;
        }

        /// <summary>
        /// The pressed image is set again on every mouse move over the button, and MouseLeave
        /// restores it.
        /// </summary>
        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnPrint.BackgroundImage = Resources.btnPrint2;
        }

        private void btnPrice_MouseHover(object sender, EventArgs e)
        {
            this.btnPrice.BackgroundImage = Resources.btnPrice2;
        }

        private void btnPrice_MouseLeave(object sender, EventArgs e)
        {
            this.btnPrice.BackgroundImage = Resources.btnPrice1;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Whenever btnFind gains focus, focus goes back to the paid-amount field with its text
            // selected.
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
        }

        private void txtPriceF_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the paid amount recomputes the change at once.
            ZhaoLing();
        }

        private void groupBox_Click(object sender, EventArgs e)
        {
            #region 隐藏所有PNL
            //存储卡
            pnlCC.Visible = false;
            // The tender checkboxes are unchecked only when their amount text is exactly "0.0".
            // Unchecking chkCard runs its handler, which clears the card fields and recomputes
            // change.
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            //代金卷
            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            //银行卡
            pnlYH.Visible = false;
            if (txtBank.Text == "0.0")
            {
                chkBank.Checked = false;
            }
            //挂账
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
            }
            //打折
            pnlDJ.Visible = false;
            //其他收入
            pnlSY.Visible = false;
            #endregion 隐藏所有PNL
        }

        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            #region 隐藏所有PNL
            //存储卡
            pnlCC.Visible = false;
            // Unlike the group-box handler, this one also clears txtBank.Tag and txtGua.Tag when
            // those amounts are "0.0".
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            //代金卷
            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            //银行卡
            pnlYH.Visible = false;
            if (txtBank.Text == "0.0")
            {
                chkBank.Checked = false;
                txtBank.Tag = "";
            }
            //挂账
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
                txtGua.Tag = "";
            }
            //其他收入
            pnlSY.Visible = false;
            //打折
            pnlDJ.Visible = false;
            #endregion 隐藏所有PNL
        }

        protected override void WndProc(ref Message m)
        {
            // 0x0312 is the Win32 WM_HOTKEY message. Its WParam is the ID given to RegisterHotKey
            // in the Activated handler.
            const int WM_HOTKEY = 0x0312;
            switch (m.Msg)
            {
                case WM_HOTKEY:
                    switch (m.WParam.ToInt32())
                    {
                        case 200:
                            this.txtPriceF.Focus();
                            this.txtPriceF.Select(0, txtPriceF.Text.Length);
                            break;
                        case 500:
                            PrintTag();
                            break;
                        case 800:
                            this.btnOK.Select();
                            break;
                    }
                    break;
            }
            // Every message, hotkeys included, still goes through the base form processing.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 折扣类型选择
        /// </summary>
        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the event while Load is running, because Load computes the discount
                // itself.
                if (strFlag == 1)
                {
                    return;
                }
                // When ISPOINT is "0", a real discount type and a member card exclude each other.
                // Choosing a type other than "0" clears the member fields and disables the lookup.
                if (ParamInfo.ISPOINT == "0")
                {
                    if (cmbDisCount.SelectedValue.ToString() != "0")
                    {
                        txtDisCount.Text = "";
                        txtDisCount.Tag = "";
                        txtPoint.Text = "0.0";
                        txtName.Text = "";
                        btnFind.Enabled = false;
                    }
                    else
                    {
                        btnFind.Enabled = true;
                    }
                }
                else
                {
                    btnFind.Enabled = true;
                }
                CheckDosCoutInfo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询会员信息
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty card number clears the found member, unlocks the discount list and
                // coupon, and recomputes without a member discount.
                if (txtDisCount.Text.Trim() == "")
                {
                    btnFind.Tag = "";
                    txtDisCount.Tag = "";
                    txtName.Text = "";
                    txtPoint.Text = "0.0";
                    txtPoint.Tag = "";
                    cmbDisCount.Enabled = true;
                    chkCoupon.Enabled = true;
                    CheckDosCoutInfo();
                    return;
                }
                // When ISPOINT is "0", a member lookup forces the "0" discount entry and locks the
                // list. If the selection changes, the combo's handler recomputes before the member
                // fields below are set.
                if (ParamInfo.ISPOINT == "0")
                {
                    cmbDisCount.SelectedValue = 0L;
                    cmbDisCount.Enabled = false;
                }
                else
                {
                    cmbDisCount.Enabled = true;
                }

                // Members in state 'D' are excluded. The display name is the member name followed
                // by the type name in parentheses, joined with the SQL || operator. IsPoint,
                // IsDiscount and IsDeposit come from the member type.
                SQL = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + "||'('||(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)||')' MenberName ,Point,(SELECT IsPoint FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsPoint,(SELECT IsDiscount FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDiscount,(SELECT IsDeposit FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDeposit FROM TBMenberInfo WHERE CardID='" + txtDisCount.Text.Replace("'", "''") + "' AND States<>'D'";
                DataTable DT = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                if (DT.Rows.Count == 0)
                {
                    ShowMessge(1, "会员卡号不正确！");
                    return;
                }
                // A card whose type is neither a points type nor a discount type is rejected, and
                // the previous member state stays.
                if (Convert.ToDecimal(DT.Rows[0]["IsPoint"].ToString()) == 0 && Convert.ToDecimal(DT.Rows[0]["IsDiscount"].ToString()) == 0)
                {
                    ShowMessge(1, "只有积分卡或打折卡才能使用！");
                    return;
                }
                //检查是否存在存储卡
                if (DT.Rows[0]["IsDeposit"].ToString().Trim() == "1")
                {
                    if (txtCard.Tag != null)
                    {
                        if (txtCard.Tag.ToString() != DT.Rows[0]["MenberID"].ToString())
                        {
                            chkCard.Checked = false;
                            txtCard.Text = "0.0";
                            txtCard.Tag = "";
                        }
                    }
                }
                else
                {
                    chkCard.Checked = false;
                    txtCard.Text = "0.0";
                    txtCard.Tag = "";
                }
                // The card number moves from the text box into btnFind.Tag, which later prefills
                // the stored-card panel. The member type's IsDiscount value goes into
                // txtDisCount.Tag, and CheckDosCoutInfo passes it to GetDiscoutInfo as a discount
                // ID.
                btnFind.Tag = txtDisCount.Text;
                txtDisCount.Tag = DT.Rows[0]["IsDiscount"].ToString();
                txtDisCount.Text = "";
                txtName.Text = DT.Rows[0]["MenberName"].ToString();
                txtName.Tag = DT.Rows[0]["MenberID"].ToString();
                txtPoint.Text = DT.Rows[0]["Point"].ToString();
                txtPoint.Tag = DT.Rows[0]["IsPoint"].ToString();
                CheckDosCoutInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void CheckDosCoutInfo()
        {
            try
            {
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
                // The coupon option is re-enabled first. It is disabled again below only if a
                // discount is applied and ISCOUPON is "0".
                chkCoupon.Enabled = true;
                #region 计算折扣金额
                txtSale.Text = "0.0";
                // Every row is reset to its undiscounted price so that discounts from an earlier
                // selection do not stack.
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString())).ToString("0.0");
                    gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                }
                // The selected discount type and the member's discount are each passed to
                // GetDiscoutInfo. Each call adds its saving to txtSale, while ZPrice and Price are
                // recomputed from SPrice each time.
                if (cmbDisCount.SelectedValue.ToString() != "0")
                {
                    GetDiscoutInfo(cmbDisCount.SelectedValue.ToString());
                    if (ParamInfo.ISCOUPON == "0")
                    {
                        txtCoupon.Text = "0.0";
                        chkCoupon.Checked = false;
                        chkCoupon.Enabled = false;
                    }
                }
                if (txtDisCount.Tag.ToString().Trim() != "")
                {
                    GetDiscoutInfo(txtDisCount.Tag.ToString().Trim());
                    if (ParamInfo.ISCOUPON == "0")
                    {
                        txtCoupon.Text = "0.0";
                        chkCoupon.Checked = false;
                        chkCoupon.Enabled = false;
                    }
                }
                if (txtPriceF.Text.Trim() == "")
                {
                    txtPriceF.Text = "0.0";
                }
                // Amount due uses the same formula as in Load, now with the new txtSale.
                if (Convert.ToDecimal(txtPrice.Text) > Convert.ToDecimal(txtMin.Text))
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - Convert.ToDecimal(txtDeposit.Text)).ToString("0.0");
                }
                else
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - Convert.ToDecimal(txtDeposit.Text)).ToString("0.0");
                }
                #endregion 计算折扣金额
                ZhaoLing();
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Does nothing when the ID has no TBDiscountType row with UseYn 0, or when the day or date
        /// check fails. The ID is put unquoted into the SQL, so it must be numeric text.
        /// </summary>
        private void GetDiscoutInfo(string discountID)
        {
            try
            {
                //折扣条件
                SQL = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + discountID;
                DataTable DTD = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                if (DTD.Rows.Count > 0)
                {
                    if (DTD.Rows[0]["DiscountFlag"].ToString() == "0")
                    {
                    }
                    else if (DTD.Rows[0]["DiscountFlag"].ToString() == "1")
                    {
                        if (DTD.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                        {
                            return;
                        }
                    }
                    else if (DTD.Rows[0]["DiscountFlag"].ToString() == "2")
                    {
                        if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(DTD.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(DTD.Rows[0]["EndDate"].ToString()))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // Adds to the current txtSale instead of resetting it, so callers must zero
                    // txtSale first, as CheckDosCoutInfo does.
                    SQL = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + discountID;
                    DataTable DTZ = SqlHelper.ExecuteTables(CommandType.Text, SQL);
                    for (int i = 0; i < gvConsum.Rows.Count; i++)
                    {
                        if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                        {
                            DataRow[] drX = DTZ.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                            if (drX.Length > 0)
                            {
                                // With DiscountValue 0.9 and SPrice 30, ZPrice becomes "27.0" and
                                // each unit adds 3.0 to txtSale.
                                gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(drX[0]["DiscountValue"].ToString())).ToString("0.0");
                                gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(drX[0]["DiscountValue"].ToString())).ToString("0.0");
                                txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(drX[0]["DiscountValue"].ToString()))).ToString("0.0");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

                    #region 拖动面板

        private void pnlCunCar_MouseDown(object sender, MouseEventArgs e)
        {
            // Records where the press fell inside the panel and the panel's bounds at that moment.
            if (e.Button == MouseButtons.Left)
            {
                this.mouseDownPoint = e.Location;
                this.rect = this.pnlCC.Bounds;
            }
        }

        private void pnlCunCar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isDrag = true;
                // The offset from the press point is in panel coordinates and is turned into a
                // form position through screen coordinates. For example, a press at (10,5) and a
                // move to (40,25) place the new top-left 30 right and 20 down. The panel itself
                // does not move until release.
                this.rect.Location = this.getPointToForm(new Point(e.Location.X - this.mouseDownPoint.X, e.Location.Y - this.mouseDownPoint.Y));
                this.Refresh();
            }
        }

        private void pnlCunCar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A click without movement leaves isDrag false, so the panel stays where it was.
                // reset runs in both cases.
                if (this.isDrag)
                {
                    this.isDrag = false;
                    this.pnlCC.Location = this.rect.Location;
                    this.Refresh();
                }
                reset();
            }
        }

        private void reset()
        {
            this.mouseDownPoint = System.Drawing.Point.Empty;
            this.rect = System.Drawing.Rectangle.Empty;
            this.isDrag = false;
        }

        private Point getPointToForm(Point p)
        {
            // Turns a point relative to pnlCC into form client coordinates by going through the
            // screen.
            return this.PointToClient(pnlCC.PointToScreen(p));
        }

        #endregion 拖动面板

        #region ====存储卡====

        private void chkCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Every toggle clears the panel's previous lookup and fills the amount fields from
                // Zhifu, the amount still owed.
                txtCardCC.Text = "";
                txtCardCC.Tag = "";
                txtPWCC.Text = "";
                txtNameCC.Text = "";
                txtTypeCC.Text = "";
                txtPointCC.Text = "0.0";
                txtMoneyCC.Text = "0.0";
                txtYSCC.Text = Zhifu();
                txtZFCC.Text = Zhifu();
                lbMsgCC.Text = "请输入存储卡号和密码后单击查询按钮";
                btnOKCC.Enabled = true;
                // A member card found earlier through btnFind prefills the stored-card number.
                if (btnFind.Tag != null)
                {
                    txtCardCC.Text = btnFind.Tag.ToString();
                }
                pnlCC.Visible = chkCard.Checked;
                if (chkCard.Checked)
                {
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                }
                else
                {
                    // Unchecking drops the card payment and its member ID and recomputes the
                    // change.
                    txtCard.Tag = "";
                    txtCard.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void txtCardCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter steps from card number to password, then to the query button. In the
                // amount field it steps to the panel's OK button.
                txtPWCC.Select();
            }
        }

        private void txtPWCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnCC.Select();
            }
        }

        private void txtZFCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnOKCC.Select();
            }
        }
        #endregion ====存储卡====
    }
}
