/*
 * Settles a bill, either one check-in or a group of joined check-ins, as one database transaction,
 * then prints the receipt. GetCheckOut first checks the payment and the discount memo. It then
 * collects each check-in to close as an "InputID,TableID,UserID,Service" string. It copies their
 * consumption rows to the end list and deletes the originals. For each check-in it then records a
 * waiter bonus, member card deduction and points, company credit and the TBCheckIn settlement
 * fields, and resets the table. After the commit it builds the receipt from the form fields,
 * prints ParamInfo.PRINTPAGE0 copies and closes the form. Any exception triggers
 * RollbackTransaction and is rethrown.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using Microsoft.Reporting.WinForms;

#endregion

namespace TortaVo.FrontDesk {
    public partial class CheckOutS : BaseForm {
        private void GetCheckOut(string type, decimal moneyDJ) {
            try {
                string strSql = "";
                SQLiteParameter[] prem;

                DataTable tatableTable;
                // Each entry is a comma-joined string "InputID,TableID,UserID,Service". Later
                // steps read the fields back by position after Split(','), so index 2 is the
                // waiter user ID ("0" when none) and index 3 is the service fee.
                var outConsumArrayList = new ArrayList();

                string strInputIDOutConsum = "";
                string strTableOutConsum = "";
                string strIDMenberCard = "";

                // strIDOridOutconsum holds the DELETE for the copied consumption rows. strIDOrid
                // holds the ID that marks which entry receives the real payment figures.
                string strIDOridOutconsum = "";
                string strIDOrid = "";
                // One server timestamp is used for every time field, order-number month prefix,
                // business day and shift in this settlement, so all records share the same
                // instant.
                DateTime dtMac = gf.GetServerTime();
                // A negative remaining amount blocks a type "0" settlement. Focus moves back to
                // the paid-amount box with its text selected for re-entry. This check and the memo
                // check both return before the transaction begins.
                if ((Convert.ToDecimal(txtPriceL.Text) < 0) && (type == "0")) {
                    ShowMessge(1, "付款金额不足，不能结帐！");
                    txtPriceF.Focus();
                    txtPriceF.Select(0, txtPriceF.Text.Length);
                    return;
                }

                #region 选择进行打折时，备注必须进行录入

                // Any positive txtSy amount needs a memo. An empty txtSy skips the check.
                if (txtSy.Text.Trim() != "") {
                    if (Convert.ToDecimal(txtSy.Text) > 0) {
                        if (txtMemo.Text.Trim() == "") {
                            ShowMessge(1, "请输入进行任意打折的备注信息！");
                            return;
                        }
                    }
                }

                #endregion

                #region 前台消费

                //结账的各步在同一事务中
                SqlHelper.BeginTransaction();
                SQLiteParameter[] parSel;
                DataTable dtxfmx;
                // In group mode this holds the service fee for the table currently being
                // processed, as text with one decimal.
                string BaseConsume = "";
                DataRow[] drs;
                // 结账的某个台面
                if (btnOK.Tag.ToString().Trim() == "") {
                    // Single check-in: the table's assigned UserID is read. A DBNull result is
                    // stored as "0" so the bonus step later skips it. The service fee comes from
                    // txtService.
                    strSql = "SELECT UserID FROM TBTableList WHERE TableID='" +
                             QuoteLiteral(txtTable.Text) + "'";
                    object o = SqlHelper.ExecuteScalar(CommandType.Text,
                                                       strSql);
                    if (o is DBNull) {
                        outConsumArrayList.Add(txtInputID.Text.Trim() + "," +
                                               txtTable.Text + ",0," +
                                               txtService.Text);
                    }
                    else {
                        outConsumArrayList.Add(txtInputID.Text.Trim() + "," +
                                               txtTable.Text + "," +
                                               o.ToString() + "," +
                                               txtService.Text);
                    }

                    // Builds both the SELECT and the matching DELETE for this bill's consumption
                    // rows. Setting strIDOrid to the bill number makes this entry take the
                    // paying-branch values in the loop below.
                    strSql = "SELECT * FROM TBConsumList WHERE InputID='" +
                             QuoteLiteral(txtInputID.Text.Trim()) + "'";
                    strIDOridOutconsum = "DELETE FROM TBConsumList WHERE InputID='" +
                                         QuoteLiteral(txtInputID.Text.Trim()) + "'";

                    strIDOrid = txtInputID.Text.Trim();
                }

                // 联合结账
                else {
                    // Group mode: btnOK.Tag holds the group ID. Every TBCheckIn row with that
                    // GroupID is read along with its table type's BaseConsume and Service rate,
                    // its table's UserID and its table's Amount.
                    strSql =
                        "SELECT InputID,TableID,(SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount FROM TBCheckIn WHERE GroupID='" +
                        QuoteLiteral(btnOK.Tag.ToString().Trim()) + "'";
                    tatableTable = SqlHelper.ExecuteTables(CommandType.Text,
                                                           strSql);
                    // The WHERE clauses are built as a chain of " InputID='x' OR " terms, one per
                    // check-in in the group, and the trailing OR is cut off after the loop.
                    strSql = "SELECT * FROM TBConsumList WHERE ";
                    strIDOridOutconsum = "DELETE FROM TBConsumList WHERE ";
                    BaseConsume = "0";
                    for (int j = 0; j < tatableTable.Rows.Count; j++) {
                        // Each table's service fee is the larger of Amount and BaseConsume, times
                        // Service, with one decimal; equal values use BaseConsume. For example,
                        // Amount 300, BaseConsume 200 and Service 0.1 give "30.0". Amount 150 with
                        // the same base gives 200 × 0.1 = "20.0".
                        if (
                            (Convert.ToDecimal(tatableTable.Rows[j][
                                "Amount"].ToString()) >
                             Convert.ToDecimal(
                                 tatableTable.Rows[j][
                                     "BaseConsume"].ToString()))) {
                            BaseConsume =
                                Convert.ToDecimal(
                                    Convert.ToDecimal(tatableTable.Rows
                                        [j][
                                            "Amount"].ToString()) *
                                    Convert.ToDecimal(
                                        tatableTable.Rows
                                            [j][
                                                "Service"].ToString()))
                                    .ToString(
                                        "0.0");
                        }
                        else {
                            BaseConsume =
                                Convert.ToDecimal(
                                    Convert.ToDecimal(tatableTable.Rows
                                        [j][
                                            "BaseConsume"].ToString()) *
                                    Convert.ToDecimal(
                                        tatableTable.Rows
                                            [j][
                                                "Service"].ToString()))
                                    .ToString(
                                        "0.0");
                        }

                        // An empty UserID is stored as "0", the same marker the single-table
                        // branch uses for DBNull.
                        if (tatableTable.Rows[j]["UserID"].ToString().Trim() == "") {
                            outConsumArrayList.Add(
                                tatableTable.Rows
                                    [
                                        j][
                                        "InputID"].ToString() + "," +
                                tatableTable.Rows
                                    [
                                        j][
                                        "TableID"].ToString() + ",0," +
                                BaseConsume);
                        }
                        else {
                            outConsumArrayList.Add(
                                tatableTable.Rows
                                    [
                                        j][
                                        "InputID"].ToString() + "," +
                                tatableTable.Rows
                                    [
                                        j][
                                        "TableID"].ToString() + "," +
                                tatableTable.Rows
                                    [
                                        j][
                                        "UserID"].ToString() + "," +
                                BaseConsume);
                        }
                        strSql = strSql + " InputID='" +
                                 QuoteLiteral(tatableTable.Rows[j][
                                     "InputID"].ToString()) + "' OR ";
                        strIDOridOutconsum = strIDOridOutconsum + " InputID='" +
                                             QuoteLiteral(tatableTable.Rows[
                                                 j]["InputID"]
                                                 .ToString()) + "' OR ";
                    }

                    // Removes the last three characters, "OR ", leaving a trailing space. For
                    // example, "WHERE  InputID='A' OR  InputID='B' OR " becomes "WHERE
                    // InputID='A' OR  InputID='B' ".
                    strSql = strSql.Substring(0, strSql.Length - 3);

                    strIDOridOutconsum = strIDOridOutconsum.Substring(0,
                                                                      strIDOridOutconsum.
                                                                          Length -
                                                                      3);

                    // In group mode strIDOrid is the group ID. In the loop below, an entry
                    // receives the paying-branch values only when its InputID equals this value;
                    // otherwise it takes the zero-amount branch.
                    strIDOrid = btnOK.Tag.ToString().Trim();
                }

                // Loads every consumption row to be archived, for one bill or the whole group.
                dtxfmx = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                DataTable dtmsg;

                #endregion

                #region 加一个获取当前已登记的详细消费记录

                // The grid's DataSource is used as a DataTable, so its rows can be searched for
                // the per-line price shown on screen.
                dtmsg = (DataTable) (gvConsum.DataSource);
                for (
                    int j = 0;
                    j < dtxfmx.Rows.Count;
                    j++) {
                    // Twenty-two parameters, one per column passed to the GetInsertTBEndConsumList
                    // statement. Most are copied unchanged from the live consumption row.
                    parSel = new SQLiteParameter[22];
                    parSel[0] = new SQLiteParameter("@InputID",
                                                    dtxfmx.Rows[j][
                                                        "InputID"].
                                                        ToString());
                    parSel[1] = new SQLiteParameter("@OrderNo",
                                                    dtxfmx.Rows[j][
                                                        "OrderNo"].
                                                        ToString());
                    parSel[2] = new SQLiteParameter("@MenuID",
                                                    dtxfmx.Rows[j][
                                                        "MenuID"].
                                                        ToString());
                    parSel[3] = new SQLiteParameter("@SPrice",
                                                    dtxfmx.Rows[j][
                                                        "SPrice"].
                                                        ToString());
                    // Finds the grid row with the same InputID and OrderNo. If one exists its
                    // ZPrice is archived; otherwise SPrice is used as ZPrice. Quotes in the values
                    // are doubled so the DataTable filter expression stays well-formed.
                    drs = dtmsg.Select("InputID='" +
                                       QuoteLiteral(dtxfmx.Rows[j]["InputID"].
                                           ToString()) +
                                       "' AND OrderNo='" +
                                       QuoteLiteral(dtxfmx.Rows[j]["OrderNo"].
                                           ToString()) + "'");
                    if (drs.Length > 0) {
                        parSel[4] = new SQLiteParameter("@ZPrice",
                                                        drs[0]["ZPrice"]
                                                            .ToString());
                    }
                    else {
                        parSel[4] = new SQLiteParameter("@ZPrice",
                                                        dtxfmx.Rows[j][
                                                            "SPrice"].
                                                            ToString());
                    }
                    parSel[5] = new SQLiteParameter("@CPrice",
                                                    dtxfmx.Rows[j][
                                                        "CPrice"].
                                                        ToString());
                    parSel[6] = new SQLiteParameter("@MPrice",
                                                    dtxfmx.Rows[j][
                                                        "MPrice"].
                                                        ToString());
                    parSel[7] = new SQLiteParameter("@Rate",
                                                    dtxfmx.Rows[j][
                                                        "Rate"].
                                                        ToString());
                    // BuyTime is parsed and rewritten in "yyyy-MM-dd HH:mm:ss" form, matching the
                    // other timestamps this method stores.
                    parSel[8] = new SQLiteParameter("@BuyTime",
                                                    Convert.ToDateTime(
                                                        dtxfmx.
                                                            Rows
                                                            [j][
                                                                "BuyTime"
                                                            ]
                                                            .
                                                            ToString
                                                            ())
                                                           .ToString(
                                                               "yyyy-MM-dd HH:mm:ss"));
                    parSel[9] = new SQLiteParameter("@BuyFlag",
                                                    dtxfmx.Rows[j][
                                                        "BuyFlag"].
                                                        ToString());
                    parSel[10] = new SQLiteParameter("@TargetID",
                                                     dtxfmx.Rows[j][
                                                         "TargetID"].
                                                         ToString());
                    parSel[11] = new SQLiteParameter("@BuyType",
                                                     dtxfmx.Rows[j][
                                                         "BuyType"].
                                                         ToString());
                    parSel[12] = new SQLiteParameter("@Counts",
                                                     dtxfmx.Rows[j][
                                                         "Counts"].
                                                         ToString());
                    parSel[13] = new SQLiteParameter("@CountFlag",
                                                     dtxfmx.Rows[j][
                                                         "CountFlag"].
                                                         ToString());
                    parSel[14] = new SQLiteParameter("@InUser",
                                                     dtxfmx.Rows[j][
                                                         "InUser"].
                                                         ToString());
                    parSel[15] = new SQLiteParameter("@TerminalID",
                                                     dtxfmx.Rows[j][
                                                         "TerminalID"].
                                                         ToString());
                    parSel[16] = new SQLiteParameter("@Memos",
                                                     dtxfmx.Rows[j][
                                                         "Memos"].
                                                         ToString());
                    parSel[17] = new SQLiteParameter("@PlaceID",
                                                     dtxfmx.Rows[j][
                                                         "PlaceID"].
                                                         ToString());
                    parSel[18] = new SQLiteParameter("@MenuType",
                                                     dtxfmx.Rows[j][
                                                         "MenuType"].
                                                         ToString());
                    parSel[19] = new SQLiteParameter("@UnitID",
                                                     dtxfmx.Rows[j][
                                                         "UnitID"].
                                                         ToString());
                    parSel[20] = new SQLiteParameter("@ClassID",
                                                     dtxfmx.Rows[j][
                                                         "ClassID"].
                                                         ToString());
                    // Every archived row is tagged with this settlement's type.
                    parSel[21] = new SQLiteParameter("@SettleType",
                                                     type);

                    SqlHelper.ExecuteNonQuery(CommandType.Text,
                                              GetInsertTBEndConsumList(),
                                              parSel);
                }
                // The originals are deleted only after all copies have been inserted, inside the
                // same transaction. A failure before commit therefore leaves both tables unchanged
                // once rolled back.
                SqlHelper.ExecuteNonQuery(CommandType.Text, strIDOridOutconsum);

                #endregion

                #region 服务员评比奖金入库

                DataTable dt;
                // Each check-in in the list is processed here: its bonus, payments and TBCheckIn
                // fields, and then its table state.
                for (int j = 0; j < outConsumArrayList.Count; j++) {
                    strInputIDOutConsum =
                        outConsumArrayList[j].ToString()
                                             .Split(
                                                 ',')[0];
                    strTableOutConsum =
                        outConsumArrayList[j].ToString()
                                             .Split(
                                                 ',')[1];
                    // Thirty-three parameters for GetUpdateTBCheckInQuery. Both branches below
                    // fill every slot from 1 to 32 before the update runs.
                    parSel = new SQLiteParameter[33];
                    parSel[0] = new SQLiteParameter("InputID",
                                                    strInputIDOutConsum);
                    // Only the entry whose InputID equals strIDOrid takes the form's real amounts
                    // and payments. Every other group member is written with zero amounts in the
                    // else branch.
                    if (strInputIDOutConsum == strIDOrid) {
                        parSel[1] = new SQLiteParameter("@ConsumPrice",
                                                        txtPrice.Text);
                        parSel[2] = new SQLiteParameter("@BaseConsume",
                                                        txtMin.Text);
                        parSel[3] = new SQLiteParameter("@Service",
                                                        outConsumArrayList[
                                                            j].ToString()
                                                           .Split(
                                                               ',')[
                                                           3]);
                        // A waiter bonus row is inserted only when the service fee is positive and
                        // a waiter is assigned (UserID not "0"). It stores that user, the check-in
                        // ID and the fee.
                        if (
                            (Convert.ToDecimal(
                                outConsumArrayList[j].ToString
                                    ()
                                    .Split(',')[3]) > 0)) {
                            if (
                                (outConsumArrayList[j].ToString().Split(
                                    ',')[2].Trim() != "0")) {
                                prem =
                                    new
                                        SQLiteParameter[3];
                                prem[0] = new SQLiteParameter
                                    ("@UserID",
                                        outConsumArrayList[j].ToString
                                            ()
                                                             .Split(
                                                                 ',')
                                            [
                                                2].Trim());
                                prem[1] = new SQLiteParameter
                                    ("@InputID",
                                     outConsumArrayList[j].
                                         ToString().
                                         Split(',')[0]);
                                prem[2] = new SQLiteParameter
                                    ("@Service",
                                     outConsumArrayList[j].
                                         ToString().
                                         Split(',')[3]);
                                strSql = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)" +
                                         "VALUES(@UserID,@InputID,@Service)";
                                SqlHelper.ExecuteNonQuery(
                                    CommandType.Text,
                                    strSql, prem);
                            }
                        }

                        // @SumShould is deposit + txtPriceY + txtSale, unrounded. For example, 50
                        // + 180 + 20 gives 250. It is also reused below as the consumption amount
                        // for card and credit records.
                        parSel[4] = new SQLiteParameter("@SumShould",
                                                        Convert.ToDecimal
                                                        (txtDeposit.Text) +
                                                        Convert.ToDecimal
                                                        (txtPriceY.Text) +
                                                        Convert.ToDecimal
                                                        (txtSale.Text));
                        parSel[5] = new SQLiteParameter("@CardDisCount",
                                                        txtSale.Text);

                        // @MenberID starts empty. It is overwritten by the discount card or the
                        // points card member (txtName.Tag), and then by the stored-value card
                        // member (txtCard.Tag) if one pays. The last assignment wins.
                        parSel[13] = new SQLiteParameter("@MenberID",
                                                        "");
                        parSel[8] = new SQLiteParameter("@PointCard", "");
                        parSel[9] = new SQLiteParameter("@PointNum",
                                                        "0");
                        // Discount type, discount card and points are only worked out when txtSale
                        // is positive. Otherwise the else branch clears discount type and card,
                        // and points keep the defaults set just above.
                        if (Convert.ToDecimal(txtSale.Text) > 0) {
                            #region 会员卡打折

                            // A selected discount value of "0" is stored as an empty discount
                            // type; any other value is stored as it stands.
                            if (
                                cmbDisCount.SelectedValue.ToString().Trim() ==
                                "0") {
                                parSel[6] = new SQLiteParameter(
                                    "@DisCountType", "");
                            }
                            else {
                                parSel[6] = new SQLiteParameter(
                                    "@DisCountType",
                                    cmbDisCount.SelectedValue.
                                        ToString());
                            }

                            // An empty btnFind.Tag means no card was looked up. Otherwise the card
                            // counts as a discount card only when txtDisCount.Tag is neither empty
                            // nor "0". In that case the card number comes from btnFind.Tag.
                            if (btnFind.Tag.ToString().Trim() == "") {
                                parSel[7] = new SQLiteParameter(
                                    "@DisCountCard", "");
                            }
                            else {
                                #region 是使用打折卡打折

                                if (
                                    (txtDisCount.Tag.ToString()
                                                .Trim() ==
                                     "" ||
                                     txtDisCount.Tag.ToString().Trim() ==
                                     "0")) {
                                    parSel[7] = new SQLiteParameter(
                                        "@DisCountCard", "");
                                }
                                else {
                                    parSel[7] = new SQLiteParameter(
                                        "@DisCountCard",
                                        btnFind.Tag.ToString
                                            ().Trim());
                                    parSel[13] = new SQLiteParameter("@MenberID",txtName.Tag);
                                }

                                #endregion

                                // Points are awarded only when txtPoint.Tag holds a non-zero
                                // value, read as the points rate.
                                if (
                                    (txtPoint.Tag.ToString().
                                                Trim() == "" ||
                                     txtPoint.Tag.ToString().Trim() ==
                                     "0")) {
                                    parSel[8] = new SQLiteParameter(
                                        "@PointCard", "");
                                    parSel[9] = new SQLiteParameter(
                                        "@PointNum", "0");
                                }
                                else {
                                    #region 积分卡积分

                                    parSel[13] = new SQLiteParameter("@MenberID", txtName.Tag);
                                    // Points earned are (txtPriceY − txtCoupon − txtSy) × rate.
                                    // For example, 200 − 20 − 10 = 170 at rate 0.5 gives 85. These
                                    // are added to the member's balance, with States set to 'U'.
                                    // The same figure is stored as @PointNum.
                                    prem = new SQLiteParameter[2];
                                    prem[0] = new SQLiteParameter(
                                        "@Point",
                                        (Convert.ToDecimal(
                                            txtPriceY.
                                                Text) -
                                         Convert.ToDecimal(
                                             txtCoupon.
                                                 Text) -
                                         Convert.ToDecimal(
                                             txtSy.Text)) *
                                        Convert.ToDecimal(
                                            txtPoint.Tag.ToString()
                                                    .Trim()));
                                    prem[1] = new SQLiteParameter(
                                        "@MenberID",
                                        txtName.Tag.
                                            ToString().Trim());
                                    strSql = "UPDATE TBMenberInfo SET Point=Point+@Point,States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(
                                        CommandType.Text,
                                        strSql, prem);
                                    parSel[8] = new SQLiteParameter(
                                        "@PointCard",
                                        txtName.Tag.ToString
                                            ().Trim());
                                    parSel[9] = new SQLiteParameter(
                                        "@PointNum",
                                        (Convert.ToDecimal(
                                            txtPriceY.
                                                Text) -
                                         Convert.ToDecimal(
                                             txtCoupon.
                                                 Text) -
                                         Convert.ToDecimal(
                                             txtSy.Text)) *
                                        Convert.ToDecimal(
                                            txtPoint.Tag.ToString
                                                ()));

                                    #endregion
                                }
                            }

                            #endregion
                        }
                        else {
                            parSel[6] = new SQLiteParameter("@DisCountType", "");
                            parSel[7] = new SQLiteParameter("@DisCountCard", "");
                        }
                        parSel[10] = new SQLiteParameter("@SuiyiDisCount",
                                                         txtSy.Text);
                        // A normal settlement has no @DJDisCount. Other types store deposit +
                        // (txtPriceF − txtPriceL) − moneyDJ, the amount left out of the cash
                        // taken.
                        if (type == "0") {
                            parSel[11] = new SQLiteParameter("@DJDisCount", "0");
                        }
                        else {
                            parSel[11] = new SQLiteParameter("@DJDisCount",
                                                             Convert.ToDecimal
                                                             (txtDeposit.
                                                                  Text) +
                                                             (Convert.ToDecimal(
                                                                 txtPriceF.
                                                                     Text) -
                                                              Convert.ToDecimal(
                                                                  txtPriceL.
                                                                      Text)) -
                                                             moneyDJ);
                        }

                        parSel[12] = new SQLiteParameter("@ReceivedCard",
                                                         txtCard.Text);
                        // A non-zero txtCard amount means part of the bill is paid from the
                        // member's stored-value card. The member balance is reduced, and a
                        // TBCardBusiness movement is written in the same transaction.
                        if (Convert.ToDecimal(txtCard.Text) == 0) {
                            parSel[14] = new SQLiteParameter("@CardID", "");
                        }
                        else {
                            #region 储存卡付款
                            parSel[13] = new SQLiteParameter("@MenberID", txtCard.Tag);
                            parSel[14] = new SQLiteParameter("@CardID",
                                                             chkCard.Tag);
                            prem =
                                new SQLiteParameter[2];
                            prem[0] =
                                new SQLiteParameter
                                    ("@MenberID",
                                     txtCard.Tag.ToString());
                            prem[1] =
                                new SQLiteParameter("@Amount",
                                                    txtCard.Text);
                            // Reduces the card balance by the amount paid, with States set to 'U'.
                            strSql =
                                "UPDATE TBMenberInfo SET Amount=Amount-@Amount,States='U' WHERE MenberID=@MenberID";
                            SqlHelper.ExecuteNonQuery(
                                CommandType.Text, strSql,
                                prem);

                            prem =
                                new SQLiteParameter[25];
                            // Order numbers are the shop ID, the month as yyyyMM and a four-digit
                            // sequence. The query finds this member's highest number for the
                            // current shop and month. With no match the scalar's text is empty and
                            // the sequence starts at "0001". Otherwise Substring(9) takes the part
                            // after the 3-character shop ID and the 6-digit month, and adds one: a
                            // maximum ending "0007" gives "0008".
                            strSql =
                                "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" +
                                QuoteLiteral(txtCard.Tag.ToString()) +
                                "' AND SUBSTR(OrderID,1,3)='" +
                                ParamInfo.SHOP_ID +
                                "' AND SUBSTR(OrderID,4,6)='" +
                                dtMac.ToString("yyyyMM") +
                                "'";
                            strIDMenberCard = SqlHelper.ExecuteScalar(
                                CommandType.Text,
                                strSql).ToString();
                            if (strIDMenberCard.Trim() == "") {
                                strIDMenberCard =
                                    ParamInfo.SHOP_ID +
                                    dtMac.
                                          ToString(
                                              "yyyyMM") +
                                    "0001";
                            }
                            else {
                                strIDMenberCard =
                                    ParamInfo.SHOP_ID +
                                    dtMac.
                                          ToString(
                                              "yyyyMM") +
                                    Convert.ToInt32(
                                        Convert.
                                            ToInt32
                                            (strIDMenberCard.
                                                 Substring(
                                                     9)) + 1).
                                                 ToString(
                                                     "0000");
                            }
                            // Twenty-five parameters for the TBCardBusiness insert. @AmountConsum
                            // reuses @SumShould from parSel[4], so that slot must already be set
                            // at this point.
                            prem[0] =
                                new SQLiteParameter
                                    ("@MenberID",
                                     txtCard.Tag.ToString());
                            prem[1] =
                                new SQLiteParameter("@OrderID",
                                                    strIDMenberCard);
                            prem[2] =
                                new SQLiteParameter("@CardID",
                                                    chkCard.Tag);
                            prem[3] =
                                new
                                    SQLiteParameter
                                    ("@ShopName",
                                     ParamInfo.SHOP_NM);
                            prem[4] =
                                new SQLiteParameter("@Flag", "3");
                            prem[5] =
                                new
                                    SQLiteParameter
                                    ("@AmountInOut", "0");
                            prem[6] =
                                new
                                    SQLiteParameter
                                    ("@AmountService", "0");
                            prem[7] =
                                new
                                    SQLiteParameter
                                    ("@InputID",
                                     txtInputID.Text.Trim());
                            prem[8] =
                                new
                                    SQLiteParameter
                                    ("@AmountConsum",
                                     parSel[4].Value);
                            prem[9] =
                                new SQLiteParameter(
                                    "@AmountMoney",
                                    txtCard.Text);
                            prem[10] =
                                new
                                    SQLiteParameter
                                    ("@AmountPoint", "0");
                            prem[11] =
                                new SQLiteParameter("@GoodsID",
                                                    "");
                            prem[12] =
                                new SQLiteParameter(
                                    "@GoodsNum", "0");
                            prem[13] =
                                new SQLiteParameter(
                                    "@MinusPoint", "0");
                            prem[14] =
                                new
                                    SQLiteParameter
                                    ("@MenberIDMobile", "");
                            prem[15] =
                                new
                                    SQLiteParameter
                                    ("@CardIDMobile", "");
                            prem[16] =
                                new
                                    SQLiteParameter
                                    ("@AmountMobile", "0");
                            // The balances stored on the movement are read after the deduction
                            // above, inside the transaction, so they show the post-payment values.
                            // A missing member gives "0" for both.
                            strSql =
                                "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" +
                                QuoteLiteral(txtCard.Tag.ToString()) + "'";
                            dt =
                                SqlHelper.ExecuteTables(
                                    CommandType.Text,
                                    strSql);
                            if (dt.Rows.Count == 0) {
                                prem[17] =
                                    new
                                        SQLiteParameter
                                        ("@AmountBalance",
                                         "0");
                                prem[18] =
                                    new
                                        SQLiteParameter
                                        ("@PointBalance",
                                         "0");
                            }
                            else {
                                prem[17] =
                                    new
                                        SQLiteParameter
                                        ("@AmountBalance",
                                         dt.Rows[0]["Amount"].
                                             ToString());
                                prem[18] =
                                    new
                                        SQLiteParameter
                                        ("@PointBalance",
                                         dt.Rows[0]["Point"].
                                             ToString());
                            }
                            prem[19] =
                                new SQLiteParameter("@NewCardID",
                                                    "");
                            prem[20] =
                                new
                                    SQLiteParameter
                                    ("@InDate",
                                     dtMac.ToString(
                                         "yyyy-MM-dd HH:mm:ss"));
                            prem[21] =
                                new
                                    SQLiteParameter
                                    ("@InUser",
                                     ParamInfo.USER_ID);
                            prem[22] =
                                new
                                    SQLiteParameter
                                    ("@UserName0",
                                     ParamInfo.USER_NAME);
                            prem[23] =
                                new
                                    SQLiteParameter
                                    ("@UserName1",
                                     ParamInfo.USER_NAME);
                            prem[24] =
                                new SQLiteParameter("@DownDate",
                                                    dtMac.ToString(
                                                        "yyyyMMddHHmmss"));

                            // The column list and the value list are joined with no space before
                            // VALUES; the statement is parsed correctly as written.
                            strSql =
                                "INSERT INTO TBCardBusiness ";
                            strSql =
                                strSql +
                                "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                            strSql = strSql + "VALUES";
                            strSql =
                                strSql +
                                "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                            SqlHelper.ExecuteNonQuery(
                                CommandType.Text, strSql,
                                prem);

                            #endregion
                        }

                        parSel[15] = new SQLiteParameter(
                            "@ReceivedTicket", txtCoupon.Text);

                        // Bank card amount and the card number held in txtBank.Tag go straight
                        // into the TBCheckIn fields; no separate record is written for them.
                        parSel[16] = new SQLiteParameter("@ReceivedIC",
                                                         txtBank.Text);
                        parSel[17] = new SQLiteParameter("@ICCardNO",
                                                         txtBank.Tag.
                                                             ToString().
                                                             Trim());
                        parSel[18] = new SQLiteParameter("@ReceivedCredit",
                                                         txtGua.Text);
                        parSel[19] = new SQLiteParameter("@CompanyID",
                                                         txtGua.Tag.ToString()
                                                               .
                                                               Trim());
                        // A non-empty txtGua.Tag names a credit company. A TBCreditList entry is
                        // written and the company totals are updated, using the same
                        // shop+month+sequence numbering as the card movement but counted per
                        // company.
                        if (txtGua.Tag.ToString().Trim() != "") {
                            #region 单位挂账金额保存

                            strSql =
                                "SELECT MAX(OrderID) OrderID FROM TBCreditList WHERE CompanyID='" +
                                QuoteLiteral(txtGua.Tag.ToString()) +
                                "' AND SUBSTR(OrderID,1,3)='" +
                                ParamInfo.SHOP_ID +
                                "' AND SUBSTR(OrderID,4,6)='" +
                                dtMac.ToString("yyyyMM") +
                                "'";
                            strIDMenberCard = SqlHelper.ExecuteScalar(
                                CommandType.Text,
                                strSql).ToString();
                            if (strIDMenberCard.Trim() == "") {
                                strIDMenberCard =
                                    ParamInfo.SHOP_ID +
                                    dtMac.
                                          ToString(
                                              "yyyyMM") +
                                    "0001";
                            }
                            else {
                                strIDMenberCard =
                                    ParamInfo.SHOP_ID +
                                    dtMac.
                                          ToString(
                                              "yyyyMM") +
                                    Convert.ToInt32(
                                        Convert.
                                            ToInt32
                                            (strIDMenberCard.
                                                 Substring(
                                                     9)) + 1).
                                                 ToString(
                                                     "0000");
                            }

                            prem =
                                new
                                    SQLiteParameter
                                    [11];
                            prem[0] =
                                new
                                    SQLiteParameter
                                    ("@CompanyID",
                                     txtGua.Tag.
                                         ToString().
                                         Trim());
                            prem[1] =
                                new SQLiteParameter(
                                    "@OrderID",
                                    strIDMenberCard);
                            prem[2] =
                                new
                                    SQLiteParameter
                                    ("@InputID",
                                     txtInputID.Text.
                                         Trim());
                            prem[3] =
                                new
                                    SQLiteParameter
                                    ("@Amount",
                                     parSel[4].Value);
                            prem[4] =
                                new
                                    SQLiteParameter
                                    ("@CreditAmount",
                                     txtGua.Text);
                            // @BalanceAmount is the value held in chkGua.Tag plus this bill's
                            // credit amount. The same sum becomes TBCreditCompany.CreditAmount
                            // below, while that table's Amount column accumulates @SumShould.
                            prem[5] =
                                new
                                    SQLiteParameter
                                    ("@BalanceAmount",
                                     Convert.ToDecimal(
                                         chkGua.Tag) +
                                     Convert.ToDecimal(
                                         txtGua.Text));
                            prem[6] =
                                new
                                    SQLiteParameter
                                    ("@InDate",
                                     dtMac.ToString(
                                         "yyyy-MM-dd HH:mm:ss"));
                            prem[7] =
                                new
                                    SQLiteParameter
                                    ("@InUser",
                                     ParamInfo.USER_ID);
                            prem[8] =
                                new
                                    SQLiteParameter
                                    ("@UserName0",
                                     ParamInfo.USER_NAME);
                            prem[9] =
                                new
                                    SQLiteParameter
                                    ("@UserName1",
                                     ParamInfo.USER_NAME);
                            prem[10] =
                                new
                                    SQLiteParameter
                                    ("@DownDate",
                                     dtMac.ToString(
                                         "yyyyMMddHHmmss"));

                            strSql =
                                "INSERT INTO TBCreditList (CompanyID,OrderID,InputID,Amount,CreditAmount,BalanceAmount,InDate,InUser,UserName0,UserName1,DownDate)" +
                                "VALUES(@CompanyID,@OrderID,@InputID,@Amount,@CreditAmount,@BalanceAmount,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                            SqlHelper.ExecuteNonQuery(
                                CommandType.Text, strSql,
                                prem);

                            prem = new SQLiteParameter[3];
                            prem[0] =
                                new SQLiteParameter("@Amount",
                                                    parSel[4].Value);
                            prem[1] =
                                new SQLiteParameter(
                                    "@CreditAmount",
                                    Convert.ToDecimal(
                                        Convert.ToDecimal(
                                            chkGua.Tag) +
                                        Convert.ToDecimal(
                                            txtGua.Text)));
                            prem[2] =
                                new SQLiteParameter("@CompanyID",
                                                    txtGua.Tag.ToString().
                                                        Trim());
                            // Amount adds this bill's total to the company, and CreditAmount is
                            // replaced with the balance worked out above rather than incremented.
                            strSql =
                                "UPDATE TBCreditCompany SET Amount=Amount+@Amount,CreditAmount=@CreditAmount WHERE CompanyID=@CompanyID";
                            SqlHelper.ExecuteNonQuery(
                                CommandType.Text,
                                strSql, prem);

                            #endregion
                        }

                        parSel[20] = new SQLiteParameter("@IsSettle", "1");
                        parSel[21] = new SQLiteParameter("@SettleType", type);
                        // Cash received is deposit + (txtPriceF − txtPriceL) for a normal
                        // settlement, or moneyDJ for other types. A value whose integer conversion
                        // is negative is then replaced with "0".
                        if (type == "0") {
                            parSel[22] = new SQLiteParameter("@ReceivedCash",
                                                             Convert.ToDecimal(
                                                                 txtDeposit.
                                                                     Text) +
                                                             (Convert.ToDecimal
                                                              (
                                                                  txtPriceF.
                                                                      Text) -
                                                              Convert.ToDecimal
                                                              (
                                                                  txtPriceL.
                                                                      Text)));
                        }
                        else {
                            parSel[22] = new SQLiteParameter("@ReceivedCash",
                                                             moneyDJ);
                        }

                        if (Convert.ToInt32(parSel[22].Value) < 0) {
                            parSel[22].Value = "0";
                        }

                        // Cost and the MPrice total are summed over every grid row, whatever its
                        // BuyFlag, as CPrice × Counts and MPrice × Counts. For example, rows 3 × 2
                        // and 5 × 1 give a cost of 11.
                        decimal dacprice = 0;
                        decimal dampprice = 0;
                        for (int i = 0;
                             i < gvConsum.Rows.Count;
                             i++) {
                            dacprice =
                                dacprice +
                                (Convert.ToDecimal(
                                    gvConsum.Rows[i]
                                            .Cells[
                                                "CPrice"]
                                            .Value) *
                                 Convert.ToDecimal(
                                     gvConsum.Rows[i]
                                            .Cells[
                                                "Counts"]
                                            .Value));
                            dampprice =
                                dampprice +
                                (Convert.ToDecimal(
                                    gvConsum.Rows[i]
                                            .Cells[
                                                "MPrice"]
                                            .Value) *
                                 Convert.ToDecimal(
                                     gvConsum.Rows[i]
                                            .Cells[
                                                "Counts"]
                                            .Value));
                        }

                        parSel[23] = new SQLiteParameter("@SumCost",
                                                         dacprice);
                        parSel[24] = new SQLiteParameter("@MPrice", dampprice);
                        parSel[25] = new SQLiteParameter("@Memos",
                                                         txtMemo.Text);
                        parSel[26] = new SQLiteParameter("@EndTime",
                                                         dtMac.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The business day is set by the earliest shift start in TBOrderList,
                        // stored as HHmm. If the settlement time's HHmm is earlier, the bill
                        // belongs to the previous day. For example, an earliest start of "0600"
                        // and a time of 02:30 give 230 < 600, so yesterday's date is used. An
                        // empty table uses today.
                        strSql = "SELECT MIN(StartTime) FROM TBOrderList";
                        string strCountTime =
                            SqlHelper.ExecuteScalar(CommandType.Text,
                                                    strSql).ToString();
                        if (strCountTime.Trim() == "") {
                            parSel[27] =
                                new SQLiteParameter("@EndWorkTime",
                                                    dtMac.ToString("yyyyMMdd"));
                        }
                        else {
                            if (Convert.ToInt32(dtMac.ToString("HHmm")) <
                                Convert.ToInt32(strCountTime)) {
                                parSel[27] =
                                    new SQLiteParameter(
                                        "@EndWorkTime",
                                        dtMac.AddDays(-1).ToString(
                                            "yyyyMMdd"));
                            }
                            else {
                                parSel[27] =
                                    new SQLiteParameter("@EndWorkTime",
                                                        dtMac.ToString("yyyyMMdd"));
                            }
                        }
                        parSel[28] =
                            new SQLiteParameter("@EndUserID",
                                                ParamInfo.USER_ID);
                        parSel[29] =
                            new SQLiteParameter("@EndPlaceID",
                                                ParamInfo.
                                                          PLACE_ID);
                        parSel[30] =
                            new SQLiteParameter("@EndCounterID",
                                                ParamInfo.
                                                          COUNTER_ID);

                        // The shift is found from the list of shift starts sorted by StartTime.
                        // With none, "1" is used; with one, that shift. Otherwise shift i matches
                        // when today's start_i ≤ now < today's start_{i+1}, and the last shift
                        // runs to the first shift's start on the next day. StartTime must be at
                        // least four characters in HHmm form for the Substring calls.
                        strSql =
                            "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        dtxfmx = SqlHelper.ExecuteTables(CommandType.Text,
                                                         strSql);
                        if (dtxfmx.Rows.Count == 0) {
                            parSel[31] =
                                new SQLiteParameter("@EndOrderID", "1");
                        }
                        else if (dtxfmx.Rows.Count == 1) {
                            parSel[31] =
                                new SQLiteParameter("@EndOrderID",
                                                    dtxfmx.Rows[0][
                                                        "OrderID"].
                                                        ToString());
                        }
                        else {
                            for (int i = 0;
                                 i < dtxfmx.Rows.Count;
                                 i++) {
                                // Last shift: its window wraps past midnight to the first row's
                                // start time on the following day. For example, starts "0800" and
                                // "1600" with now at 17:00 give the second shift.
                                if (i == (dtxfmx.Rows.Count - 1)) {
                                    if (
                                        Convert.ToDateTime(
                                            dtMac.ToString("yyyy-MM-dd ") +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(2,
                                                          2) +
                                            ":00") <= dtMac &&
                                        dtMac <
                                        Convert.ToDateTime(
                                            dtMac.AddDays(1).ToString(
                                                "yyyy-MM-dd ") +
                                            dtxfmx.Rows[0][
                                                "StartTime"
                                            ].ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[0][
                                                "StartTime"
                                            ].ToString().
                                                Substring(2,
                                                          2) +
                                            ":00")) {
                                        parSel[31] =
                                            new SQLiteParameter(
                                                "@EndOrderID",
                                                dtxfmx.Rows[i][
                                                    "OrderID"
                                                ].ToString());
                                    }
                                }
                                else {
                                    if (
                                        Convert.ToDateTime(
                                            dtMac.ToString("yyyy-MM-dd ") +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(2,
                                                          2) +
                                            ":00") <= dtMac &&
                                        dtMac <
                                        Convert.ToDateTime(
                                            dtMac.
                                                  ToString(
                                                      "yyyy-MM-dd ") +
                                            dtxfmx.Rows[i + 1][
                                                "StartTime"
                                            ].ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[i + 1][
                                                "StartTime"
                                            ].ToString().
                                                Substring(2,
                                                          2) +
                                            ":00")) {
                                        parSel[31] =
                                            new SQLiteParameter(
                                                "@EndOrderID",
                                                dtxfmx.Rows[i][
                                                    "OrderID"
                                                ].ToString());
                                    }
                                }
                            }
                        }

                        // When no window matched, the last shift is used. This happens, for
                        // example, at 07:00 with the first start at "0800", because before the
                        // first start today falls in no window.
                        if (parSel[31] == null) {
                            parSel[31] =
                                new SQLiteParameter("@EndOrderID",
                                                    dtxfmx.Rows[dtxfmx.Rows.Count - 1][
                                                        "OrderID"].ToString());
                        }

                        // An empty invoice box is stored as "0". The parameter name has no "@"
                        // prefix, as does slot 0's "InputID".
                        if (txtInvoice.Text.Trim() == "") {
                            parSel[32] =
                                new SQLiteParameter("Invoice", "0");
                        }
                        else {
                            parSel[32] =
                                new SQLiteParameter("Invoice", txtInvoice.Text);
                        }
                    }
                    else {
                        // A non-paying group member is closed with zero amounts and no payment
                        // details. Its own service fee and waiter bonus are still recorded, and
                        // its memo names the paying bill number.
                        parSel[1] = new SQLiteParameter("@ConsumPrice",
                                                        "0");
                        parSel[2] = new SQLiteParameter("@BaseConsume",
                                                        "0");
                        parSel[3] = new SQLiteParameter("@Service",
                                                        outConsumArrayList[
                                                            j].ToString()
                                                           .Split(
                                                               ',')[
                                                           3]);
                        if (
                            (Convert.ToDecimal(
                                outConsumArrayList[j].ToString
                                    ()
                                    .Split(',')[3]) > 0)) {
                            if (
                                (outConsumArrayList[j].ToString().Split(
                                    ',')[2].Trim() != "0")) {
                                prem =
                                    new
                                        SQLiteParameter[3];
                                prem[0] = new SQLiteParameter
                                    ("@UserID",
                                        outConsumArrayList[j].ToString
                                            ()
                                                             .Split(
                                                                 ',')
                                            [
                                                2].Trim());
                                prem[1] = new SQLiteParameter
                                    ("@InputID",
                                     outConsumArrayList[j].
                                         ToString().
                                         Split(',')[0]);
                                prem[2] = new SQLiteParameter
                                    ("@Service",
                                     outConsumArrayList[j].
                                         ToString().
                                         Split(',')[3]);
                                strSql = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)" +
                                         "VALUES(@UserID,@InputID,@Service)";
                                SqlHelper.ExecuteNonQuery(
                                    CommandType.Text,
                                    strSql, prem);
                            }
                        }

                        parSel[4] = new SQLiteParameter("@SumShould", "0");
                        parSel[5] = new SQLiteParameter("@CardDisCount",
                                                        "0");
                        parSel[6] = new SQLiteParameter(
                            "@DisCountType", "0");
                        parSel[7] = new SQLiteParameter("@DisCountCard",
                                                        "");
                        parSel[8] = new SQLiteParameter("@PointCard", "");
                        parSel[9] = new SQLiteParameter("@PointNum",
                                                        "0");
                        parSel[10] = new SQLiteParameter("@SuiyiDisCount",
                                                         "0");
                        parSel[11] = new SQLiteParameter("@DJDisCount",
                                                         "0");
                        parSel[12] = new SQLiteParameter("@ReceivedCard",
                                                         "0");
                        parSel[13] = new SQLiteParameter("@MenberID", "");
                        parSel[14] = new SQLiteParameter("@CardID", "");
                        parSel[15] = new SQLiteParameter(
                            "@ReceivedTicket", "0");
                        parSel[16] = new SQLiteParameter("@ReceivedIC",
                                                         "0");
                        parSel[17] = new SQLiteParameter("@ICCardNO", "");
                        parSel[18] = new SQLiteParameter("@ReceivedCredit",
                                                         "0");
                        parSel[19] = new SQLiteParameter("@CompanyID", "");
                        parSel[20] = new SQLiteParameter("@IsSettle", "1");
                        parSel[21] = new SQLiteParameter("@SettleType",
                                                         type);
                        parSel[22] = new SQLiteParameter("@ReceivedCash",
                                                         "0");
                        parSel[23] = new SQLiteParameter("@SumCost","0");
                        parSel[24] = new SQLiteParameter("@MPrice", "0");
                        // The memo text stays untranslated in the database and is followed by the
                        // paying bill's number.
                        parSel[25] = new SQLiteParameter("@Memos",
                                                         "联合结账，结账账单号：" +
                                                         txtInputID.Text);
                        parSel[26] = new SQLiteParameter("@EndTime",
                                                         dtMac.ToString("yyyy-MM-dd HH:mm:ss"));
                        // Business day and shift for this member are worked out exactly as in the
                        // paying branch above, from a fresh read of TBOrderList.
                        strSql = "SELECT MIN(StartTime) FROM TBOrderList";
                        string strCountTime =
                            SqlHelper.ExecuteScalar(CommandType.Text,
                                                    strSql).ToString();
                        if (strCountTime.Trim() == "") {
                            parSel[27] =
                                new SQLiteParameter("@EndWorkTime",
                                                    dtMac.ToString("yyyyMMdd"));
                        }
                        else {
                            if (Convert.ToInt32(dtMac.ToString("HHmm")) <
                                Convert.ToInt32(strCountTime)) {
                                parSel[27] =
                                    new SQLiteParameter(
                                        "@EndWorkTime",
                                        dtMac.AddDays(-1).ToString(
                                            "yyyyMMdd"));
                            }
                            else {
                                parSel[27] =
                                    new SQLiteParameter("@EndWorkTime",
                                                        dtMac.ToString("yyyyMMdd"));
                            }
                        }
                        parSel[28] =
                            new SQLiteParameter("@EndUserID",
                                                ParamInfo.USER_ID);
                        parSel[29] =
                            new SQLiteParameter("@EndPlaceID",
                                                ParamInfo.
                                                          PLACE_ID);
                        parSel[30] =
                            new SQLiteParameter("@EndCounterID",
                                                ParamInfo.
                                                          COUNTER_ID);

                        strSql =
                            "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        dtxfmx = SqlHelper.ExecuteTables(CommandType.Text,
                                                         strSql);
                        if (dtxfmx.Rows.Count == 0) {
                            parSel[31] =
                                new SQLiteParameter("@EndOrderID", "1");
                        }
                        else if (dtxfmx.Rows.Count == 1) {
                            parSel[31] =
                                new SQLiteParameter("@EndOrderID",
                                                    dtxfmx.Rows[0][
                                                        "OrderID"].
                                                        ToString());
                        }
                        else {
                            for (int i = 0;
                                 i < dtxfmx.Rows.Count;
                                 i++) {
                                if (i == (dtxfmx.Rows.Count - 1)) {
                                    if (
                                        Convert.ToDateTime(
                                            dtMac.ToString("yyyy-MM-dd ") +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(2,
                                                          2) +
                                            ":00") <= dtMac &&
                                        dtMac <
                                        Convert.ToDateTime(
                                            dtMac.AddDays(1).ToString(
                                                "yyyy-MM-dd ") +
                                            dtxfmx.Rows[0][
                                                "StartTime"
                                            ].ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[0][
                                                "StartTime"
                                            ].ToString().
                                                Substring(2,
                                                          2) +
                                            ":00")) {
                                        parSel[31] =
                                            new SQLiteParameter(
                                                "@EndOrderID",
                                                dtxfmx.Rows[i][
                                                    "OrderID"
                                                ].ToString());
                                    }
                                }
                                else {
                                    if (
                                        Convert.ToDateTime(
                                            dtMac.ToString("yyyy-MM-dd ") +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[i][
                                                "StartTime"].
                                                ToString().
                                                Substring(2,
                                                          2) +
                                            ":00") <= dtMac &&
                                        dtMac <
                                        Convert.ToDateTime(
                                            dtMac.
                                                  ToString(
                                                      "yyyy-MM-dd ") +
                                            dtxfmx.Rows[i + 1][
                                                "StartTime"
                                            ].ToString().
                                                Substring(0,
                                                          2) +
                                            ":" +
                                            dtxfmx.Rows[i + 1][
                                                "StartTime"
                                            ].ToString().
                                                Substring(2,
                                                          2) +
                                            ":00")) {
                                        parSel[31] =
                                            new SQLiteParameter(
                                                "@EndOrderID",
                                                dtxfmx.Rows[i][
                                                    "OrderID"
                                                ].ToString());
                                    }
                                }
                            }
                        }

                        if (parSel[31] == null) {
                            parSel[31] =
                                new SQLiteParameter("@EndOrderID",
                                                    dtxfmx.Rows[dtxfmx.Rows.Count - 1][
                                                        "OrderID"].ToString());
                        }

                        if (txtInvoice.Text.Trim() == "") {
                            parSel[32] =
                                new SQLiteParameter("Invoice", "0");
                        }
                        else {
                            parSel[32] =
                                new SQLiteParameter("Invoice", txtInvoice.Text);
                        }
                    }
                    // Writes all thirty-three settlement fields for this check-in with the
                    // statement from GetUpdateTBCheckInQuery.
                    SqlHelper.ExecuteNonQuery(CommandType.Text,
                                              GetUpdateTBCheckInQuery(),
                                              parSel);

                    #endregion

                    #region 更新台面状态

                    // Each table is reset, with InputID, Amount and Deposit cleared and
                    // CheckInTime set to the settlement time. State 1 is set when the table has no
                    // BookingID; otherwise state 3 is set.
                    strSql = "SELECT BookingID FROM TBTableList WHERE TableID='" +
                             QuoteLiteral(strTableOutConsum) + "'";
                    if ((SqlHelper.ExecuteScalar(CommandType.Text, strSql).
                                   ToString().
                                   Trim() == ""))
                    {
                        parSel =
                            new SQLiteParameter[6];
                        parSel[0] = new SQLiteParameter("@TableID",
                                                        strTableOutConsum);
                        parSel[1] = new SQLiteParameter("@TableState", 1);
                        parSel[2] = new SQLiteParameter("@InputID", "");
                        parSel[3] = new SQLiteParameter("@Amount", "0");
                        parSel[4] = new SQLiteParameter("@CheckInTime",
                                                        dtMac.ToString("yyyy-MM-dd HH:mm:ss"));
                        parSel[5] = new SQLiteParameter("@Deposit", "0");
                        strSql =
                            "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text,
                                                  strSql, parSel);
                    }
                    else {
                        parSel =
                            new SQLiteParameter[6];
                        parSel[0] = new SQLiteParameter("@TableID",
                                                        strTableOutConsum);
                        parSel[1] = new SQLiteParameter("@TableState", 3);
                        parSel[2] = new SQLiteParameter("@InputID", "");
                        parSel[3] = new SQLiteParameter("@Amount", "0");
                        parSel[4] = new SQLiteParameter("@CheckInTime",
                                                        dtMac.ToString("yyyy-MM-dd HH:mm:ss"));
                        parSel[5] = new SQLiteParameter("@Deposit", "0");
                        strSql =
                            "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text,
                                                  strSql, parSel);
                    }

                    #endregion
                }
                // Everything before this point is committed as one unit. Everything after only
                // builds and prints the receipt.
                SqlHelper.CommitTransaction();

                #region 结帐
                // Receipt parameters in the order the report expects, as in PrintTag, but headed
                // with the cashier and settlement time.
                var parPrint = new ReportParameter[7];
                parPrint[0] = new ReportParameter(
                    "InputID", "账单号：" + txtInputID.Text.Trim());

                // The receipt table list starts with the form's table and appends every other
                // table from the settled entries. For example, "A1" with entries A1, A2 and A3
                // prints "A1,A2,A3".
                strTableOutConsum = txtTable.Text;
                
                for (int i = 0;i < outConsumArrayList.Count;i++) {
                    if (
                        (txtTable.Text.Trim() !=outConsumArrayList[i].ToString().Split(',')[1].Trim())) {
                        strTableOutConsum = strTableOutConsum + "," +
                                            outConsumArrayList[i].ToString().
                                                                  Split(',')[
                                                                      1];
                    }
                }
                parPrint[1] = new ReportParameter(
                    "TableID",
                    "餐台号：" + strTableOutConsum + "   [" + txtGuestCount.Text +"位]");

                parPrint[2] = new ReportParameter("PriceA",
                                                  "消费 总 额：" + txtPrice.Text);
                // The summary begins with the minimum, service and payable lines, built and
                // rounded the same way as PrintTag's, before the payment lines are added.
                string _priceL = "";
                if (
                    (Convert.ToDecimal(txtPrice.Text) <
                     Convert.ToDecimal(
                         Convert.ToDecimal(txtMin.Text))))
                {
                    _priceL = "最低 消 费：" + txtMin.Text + "\r\n";
                }
                if (Convert.ToDecimal(txtService.Text) > 0)
                {
                    _priceL = _priceL + "服  务  费：" + txtService.Text +
                              "\r\n";
                }
                if (ParamInfo.ISROUNDING == "0")
                {
                    _priceL = _priceL + "应付 金 额：" +
                              Convert.ToDecimal(Convert.ToDecimal(txtDeposit.Text) +
                                                  Convert.ToDecimal(
                                                      txtPriceY.Text) +
                                                  Convert.ToDecimal(
                                                      txtSale.Text)).
                                        ToString("0.0") + "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "1")
                {
                    _priceL = _priceL + "应付 金 额：" +
                              Decimal.Ceiling(
                                  Convert.ToDecimal(txtDeposit.Text) +
                                  Convert.ToDecimal(txtPriceY.Text) +
                                  Convert.ToDecimal(txtSale.Text)).
                                  ToString("0.0") +
                              "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    _priceL = _priceL + "应付 金 额：" +
                              Decimal.Floor(
                                  Convert.ToDecimal(txtDeposit.Text) +
                                  Convert.ToDecimal(txtPriceY.Text) +
                                  Convert.ToDecimal(txtSale.Text)).
                                  ToString("0.0") +
                              "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    _priceL = _priceL + "应付 金 额：" +
                              Decimal.Round(
                                  Convert.ToDecimal(txtDeposit.Text) +
                                  Convert.ToDecimal(txtPriceY.Text) +
                                  Convert.ToDecimal(txtSale.Text), MidpointRounding.AwayFromZero).
                                  ToString("0.0") +
                              "\r\n";
                }


                // With a positive txtSale the discount line's label depends on the discount
                // selection: value "0" gets one label, and any other value gets a second or third
                // label depending on whether a member is set in txtName.Tag.
                if (Convert.ToDecimal(txtSale.Text) > 0)
                {
                    if (cmbDisCount.SelectedValue.ToString() == "0")
                    {
                        _priceL = _priceL + "会员卡打折：" +
                                  txtSale.Text +
                                  "\r\n";
                    }
                    else
                    {
                        if (txtName.Tag.ToString().Trim() == "")
                        {
                            _priceL = _priceL + "方案 打 折：" +
                                      txtSale.Text +
                                      "\r\n";
                        }
                        else
                        {
                            _priceL = _priceL + "打折方案/会员卡打折：" +
                                      txtSale.Text +
                                      "\r\n";
                        }
                    }
                }
                // Each payment method adds a line only when its amount is positive, so unused
                // methods never appear on the receipt.
                if (Convert.ToDecimal(txtCard.Text) > 0)
                {
                    _priceL = _priceL + "存储卡支付：" +
                              txtCard.Text +
                              "\r\n";
                }
                if (Convert.ToDecimal(txtCoupon.Text) > 0)
                {
                    _priceL = _priceL + "代金卷卡支付：" +
                              txtCoupon.Text +
                              "\r\n";
                }
                if (Convert.ToDecimal(txtBank.Text) > 0)
                {
                    _priceL = _priceL + "银行卡支付：" +
                              txtBank.Text +
                              "\r\n";
                }
                if (Convert.ToDecimal(txtGua.Text) > 0)
                {
                    _priceL = _priceL + "单位 挂 账：" +
                              txtGua.Text +
                              "\r\n";
                }
                if (Convert.ToDecimal(txtSy.Text) > 0)
                {
                    _priceL = _priceL + "任意 打 折：" +
                              txtSy.Text + "\r\n";
                }
                // A normal settlement prints the cash as deposit + (txtPriceF − txtPriceL), or 0.0
                // when that is negative. Other types print the amount left out (the same figure as
                // @DJDisCount) and then moneyDJ as cash, or 0.0 if negative. The cash line has no
                // trailing "\r\n".
                if (type == "0")
                {
                    if ((Convert.ToDecimal(Convert.ToDecimal(txtDeposit.Text) +
                                (Convert.ToDecimal(txtPriceF.Text) -
                                    Convert.ToDecimal(txtPriceL.Text))) < 0))
                    {
                        _priceL += "实收 现 金：0.0";
                    }
                    else
                    {
                        _priceL = _priceL + "实收 现 金：" +
                                  Convert.ToDecimal
                                      (
                                          Convert.ToDecimal(txtDeposit.Text) +
                                          (Convert.ToDecimal(txtPriceF.Text) -
                                              Convert.ToDecimal(txtPriceL.Text))
                                          ).
                                      ToString("0.0");
                    }
                }
                else
                {
                    _priceL = _priceL + "抹零 金 额：" +
                              Convert.ToDecimal(
                                  Convert.ToDecimal(txtDeposit.Text) +
                                  (Convert.ToDecimal(txtPriceF.Text) -
                                      Convert.ToDecimal(txtPriceL.Text)) -
                                  moneyDJ).
                                  ToString("0.0") +
                              "\r\n";
                    if (moneyDJ < 0)
                    {
                        _priceL += "实收 现 金：0.0";
                    }
                    else
                    {
                        _priceL = _priceL + "实收 现 金：" +
                                  moneyDJ.ToString("0.0");
                    }
                }
                parPrint[3] = new ReportParameter("InType", _priceL);

                parPrint[4] = new ReportParameter(
                    "InUser", "收银员：" + ParamInfo.USER_NAME);
                parPrint[5] = new ReportParameter(
                    "InTime", "收银时间：" + dtMac.ToString());
                parPrint[6] = new ReportParameter(
                    "Msg",
                    "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" +
                    ParamInfo.PHONE + ")");

                // Receipt rows use the same BuyFlag mapping as PrintTag: normal lines with their
                // amount, and marked lines with 0.0, where returned and transferred lines depend
                // on PRINTBACK.
                DsReport.CheckOutDataTable dsReport = new DsReport.CheckOutDataTable();
                DataRow dr;
                for (int i = 0; i < gvConsum.Rows.Count; i++) {
                    if (
                        (gvConsum.Rows[i].Cells[
                            "BuyFlag"].Value.ToString() ==
                         "1" ||
                         gvConsum.Rows[i].Cells[
                             "BuyFlag"].Value.ToString() == "5")) {
                        dr = dsReport.NewRow();
                        dr["NM"] =
                            gvConsum.Rows[i].Cells[
                                "MenuName"].Value.ToString();
                        dr["NUM"] =
                            Convert.ToDecimal(
                                gvConsum.Rows[i].Cells[
                                    "SPrice"].Value).ToString(
                                "0") + "×" +
                            Convert.ToDecimal(
                                gvConsum.Rows[i].Cells[
                                    "Counts"].Value).ToString(
                                "0");
                        dr["PC"] = Convert.ToDecimal(
                            Convert.ToDecimal(
                                gvConsum.Rows[i].Cells[
                                    "SPrice"].Value) *
                            Convert.ToDecimal(
                                gvConsum.Rows[i].Cells[
                                    "Counts"].Value)).
                            ToString("0.0");
                        dsReport.Rows.Add(dr);
                    }
                    else if (
                        gvConsum.Rows[i].Cells[
                            "BuyFlag"].Value.ToString() ==
                        "2") {
                        if (ParamInfo.PRINTBACK == "0") {
                            dr = dsReport.NewRow();
                            dr["NM"] =
                                gvConsum.Rows[i].Cells[
                                    "MenuName"].Value.ToString()
                                + "(退)";
                            dr["NUM"] =
                                Convert.ToDecimal(
                                    gvConsum.Rows[i].Cells[
                                        "SPrice"]
                                        .Value).ToString(
                                    "0") + "×" +
                                Convert.ToDecimal(
                                    gvConsum.Rows[i].Cells[
                                        "Counts"]
                                        .Value).ToString(
                                    "0");
                            dr["PC"] = "0.0";
                            dsReport.Rows.Add(dr);
                        }
                    }
                    else if (
                        gvConsum.Rows[i].Cells[
                            "BuyFlag"].Value.ToString() ==
                        "4") {
                        if (ParamInfo.PRINTBACK == "0") {
                            dr = dsReport.NewRow();
                            dr["NM"] =
                                gvConsum.Rows[i].Cells[
                                    "MenuName"].Value.ToString()
                                + "(转)";
                            dr["NUM"] =
                                Convert.ToDecimal(
                                    gvConsum.Rows[i].Cells[
                                        "SPrice"]
                                        .Value).ToString(
                                    "0") + "×" +
                                Convert.ToDecimal(
                                    gvConsum.Rows[i].Cells[
                                        "Counts"]
                                        .Value).ToString(
                                    "0");
                            dr["PC"] = "0.0";
                            dsReport.Rows.Add(dr);
                        }
                    }
                    else if (
                        gvConsum.Rows[i].Cells[
                            "BuyFlag"].Value.ToString() ==
                        "3") {
                        dr = dsReport.NewRow();
                        dr["NM"] =
                            gvConsum.Rows[i].Cells[
                                "MenuName"].Value.ToString()
                            + "(增)";
                        dr["NUM"] =
                            Convert.ToDecimal(
                                gvConsum.Rows[i].Cells[
                                    "SPrice"].Value).ToString(
                                "0") +
                            "×" +
                            Convert.ToDecimal(
                                gvConsum.Rows[i].Cells[
                                    "Counts"].Value).ToString(
                                "0");
                        dr["PC"] = "0.0";
                        dsReport.Rows.Add(dr);
                    }
                }
                // PRINTPAGE0 sets how many copies are printed. Zero or a negative value prints
                // none, though the settlement is already committed.
                for (int i = 0;
                     i <
                     Convert.ToInt32(ParamInfo.PRINTPAGE0);
                     i++) {
                    PrintCheckOutTag(dsReport, parPrint);
                }
                #endregion

                // The form closes only after printing; the early-return checks above leave it
                // open.
                Close();
            }
            catch (Exception ex) {
                // Rolls back the transaction and rethrows, so the caller decides how to report the
                // error.
                SqlHelper.RollbackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL or filter literal, and
        /// turns null into "". For example, a'b becomes a''b.
        /// </summary>
        private static string QuoteLiteral(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
