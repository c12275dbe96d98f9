/*
 * Prints the bill slip for the current check-in and adjusts place stock for a menu item and its
 * component goods. PrintTag reads the form's text boxes and the consumption grid. It fills seven
 * report parameters and a CheckOut report table, then passes both to the base form's
 * PrintCheckOutTag. btnPrint_Click shows any error through the base form's message box.
 * SetStockInfo changes stock through the partial class's shared sql field.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using Microsoft.Reporting.WinForms;
using TortaVo.Common.Controls;
using System.Drawing.Printing;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public partial class CheckOutS : BaseForm
    {
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock, string placeId)
        {
            try
            {
                SQLiteParameter[] publicPram;
                // Only the item's own row uses the caller's placeId, and only when isStock is 1.
                // Component rows further down work out their own place.
                if (isStock == 1)
                {
                    publicPram = new SQLiteParameter[3];
                    publicPram[0] = new SQLiteParameter("@PlaceID", placeId);
                    publicPram[1] = new SQLiteParameter("@MenuID", menuID);
                    publicPram[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));

                    sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql, publicPram);
                }
                // The two correlated subqueries read each component's IsStock and PlaceID from
                // TBMenuList, matching GoodsID against MenuID.
                sql = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=@MenuID";
                DataTable dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql, new SQLiteParameter[] { new SQLiteParameter("@MenuID", menuID) });

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["IsStock"].ToString() == "1")
                    {
                        // A component's PlaceID may be a comma-separated list. With more than one
                        // entry the terminal's own ParamInfo.PLACE_ID is used; otherwise the
                        // single entry is used. For example, "3,5" gives PLACE_ID and "3" gives
                        // "3". The placeId argument is overwritten here for the rest of the loop.
                        string[] deviceArr = dt.Rows[i]["PlaceID"].ToString().Split(',');
                        if (deviceArr.Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;
                        }
                        else
                        {
                            placeId = deviceArr[0];
                        }

                        publicPram = new SQLiteParameter[3];
                        publicPram[0] = new SQLiteParameter("@PlaceID", placeId);
                        publicPram[1] = new SQLiteParameter("@MenuID", dt.Rows[i]["GoodsID"].ToString());
                        // The component quantity is Nums × count × flag. For example, Nums 0.5,
                        // count 3 and flag 1 give "1.50" subtracted from that component's stock.
                        publicPram[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));

                        sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql, publicPram);
                    }
                }
            }
            catch (Exception s) { MessageBox.Show(s.Message); }
        }

        /// <summary>
        /// Calls PrintTag. Any exception, including the one PrintTag rethrows, is shown with
        /// ShowMessge type 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.PrintTag();
            }
            catch (Exception ex)
            {
                base.ShowMessge(1, ex.Message);
                return;
            }
        }

        private void PrintTag()
        {
            try
            {
                // Slot 3 is left null here and filled with the summary text once it has been built
                // below. The parameter names must match the report that PrintCheckOutTag renders.
                ReportParameter[] param = new ReportParameter[7] {
                    new ReportParameter("InputID", "账单号：" + this.txtInputID.Text.Trim()),
                    new ReportParameter("TableID", "餐台号：" + this.txtTable.Text + "   [" + this.txtGuestCount.Text + "位]"),
                    new ReportParameter("PriceA", "消费 总 额：" + this.txtPrice.Text),
                    null,
                    new ReportParameter("InUser", "操作员：" + ParamInfo.USER_NAME),
                    new ReportParameter("InTime", "打印时间：" + System.DateTime.Now.ToString()),
                    new ReportParameter("Msg", "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")")
                };
                string tag = "";
                // The minimum-charge line is added only when the total is below txtMin. Each line
                // of the summary ends with "\r\n".
                if (Convert.ToDecimal(this.txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
                {
                    tag = "最低 消 费：" + this.txtMin.Text + "\r\n";
                }
                if (Convert.ToDecimal(this.txtService.Text) > 0)
                {
                    tag += "服  务  费：" + this.txtService.Text + "\r\n";
                }
                // ISROUNDING picks how the payable sum (deposit + txtPriceY + txtSale) is rounded:
                // "0" none, "1" ceiling, "2" floor, "3" half away from zero. Any other value adds
                // no payable line. For a sum of 45.5 the four modes print 45.5, 46.0, 45.0 and
                // 46.0.
                if (ParamInfo.ISROUNDING == "0")
                {
                    tag += "应付 金 额：" + Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "1")
                {
                    tag += "应付 金 额：" + Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text))).ToString("0.0") + "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    tag += "应付 金 额：" + Math.Floor(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text)).ToString("0.0") + "\r\n";
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    tag += "应付 金 额：" + Math.Round(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtPriceY.Text) + Convert.ToDecimal(this.txtSale.Text), MidpointRounding.AwayFromZero).ToString("0.0") + "\r\n";
                }
                param[3] = new ReportParameter("InType", tag);
                DsReport.CheckOutDataTable dt = new DsReport.CheckOutDataTable();
                // Each grid row is mapped by BuyFlag. "1" and "5" print with their real amount.
                // "2" and "4" print with a suffix and amount 0.0, but only when PRINTBACK is "0".
                // "3" always prints with a suffix and 0.0. Rows with any other flag are left off
                // the slip.
                for (int i = 0; i < this.gvConsum.Rows.Count; i++)
                {
                    if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                    {
                        DataRow dr1 = dt.NewRow();
                        dr1["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                        // NUM shows price × count with no decimals, and PC shows their product
                        // with one decimal. A price of 12.5 and a count of 2 give "13×2" and
                        // "25.0", since the "0" format rounds.
                        dr1["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        dr1["PC"] = Convert.ToDecimal(Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                        dt.Rows.Add(dr1);
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                    {
                        if (ParamInfo.PRINTBACK == "0")
                        {
                            DataRow dr2 = dt.NewRow();
                            dr2["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            dr2["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            dr2["PC"] = "0.0";
                            dt.Rows.Add(dr2);
                        }
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        if (ParamInfo.PRINTBACK == "0")
                        {
                            DataRow dr2 = dt.NewRow();
                            dr2["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                            dr2["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                            dr2["PC"] = "0.0";
                            dt.Rows.Add(dr2);
                        }
                    }
                    else if (this.gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        DataRow dr2 = dt.NewRow();
                        dr2["NM"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(增)";
                        dr2["NUM"] = Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value).ToString("0") + "×" + Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value).ToString("0");
                        dr2["PC"] = "0.0";
                        dt.Rows.Add(dr2);
                    }
                }
                // The base form renders and prints the slip from the filled table and parameters.
                base.PrintCheckOutTag(dt, param);
            }
            catch (Exception s)
            {
                // Rethrows so that btnPrint_Click shows the message.
                throw s;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
