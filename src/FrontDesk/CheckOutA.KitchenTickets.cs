/*
 * Prints kitchen tickets for the current order. PrintCookTag loads the order's dishes by input ID
 * and replaces each set meal with its component dishes. It then prints each consuming place's
 * order tickets. Last, it prints runner tickets, batched by the printer of each place's delivery
 * group. Both passes fill DsReport.AddConsumDataTable rows (NM, NUM, MSG) and hand them to
 * PrintAddConsmumTag with a title and a printer string in strPrint0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.FrontDesk
{
    public partial class CheckOutA : BaseForm
    {
        private string strCommand = "";
        /// <summary>
        /// Reads txtInputID, txtTable and the ParamInfo print settings. Any exception is rethrown
        /// to the caller, and tickets sent before the failure stay sent.
        /// </summary>
        private void PrintCookTag()
        {
            DateTime datetime = gf.GetServerTime();

            // dtOrder is rebuilt for each place or printer group. dsRt holds a one-dish copy when
            // dishes print separately.
            DsReport.AddConsumDataTable dtOrder = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable dsRt = new DsReport.AddConsumDataTable();
            DataRow[] dr;
            DataRow dr1;

            // An empty string and "不打印" are the two special values the ticket branches below test
            // for.
            string strPrint0 = "";

            try
            {
                // The LEFT JOIN keeps dishes with no unit, giving an empty UnitName. Quotes in the
                // input ID are doubled before being embedded.
                strCommand = "SELECT A.MenuID MenuID,B.MenuName0 MenuName, B.PlaceID PlaceID,A.BuyFlag BuyFlag,A.Memos Memos,C.UnitName0 UnitName,A.Counts Counts,A.ClassID ClassID " +
                             "FROM TBConsumList A INNER JOIN TBMenuList AS B ON A.MenuID = B.MenuID LEFT JOIN TBUnit AS C ON B.UnitID = C.UnitID  " +
                             "WHERE A.InputID='" + txtInputID.Text.Replace("'", "''") + "'";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strCommand);

                // ClassID 2 marks set meals. This snapshot is taken before expansion, so component
                // rows appended below are not looped over here.
                DataRow[] dr1s = dt.Select("ClassID=2");
                DataTable dt1 = new DataTable();
                int intIndex1;
                int intIndex2;
                
                if (dr1s.Length > 0)
                {
                    for (intIndex1 = 0; intIndex1 < dr1s.Length; intIndex1++)
                    {
                        // Fetches this set's composition: each component dish and how many of it
                        // one set contains.
                        strCommand = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,C.UnitName0 UnitName " +
                                     "FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID LEFT JOIN TBUnit AS C ON B.UnitID = C.UnitID  " +
                                     "WHERE A.MenuID=" + dr1s[intIndex1]["MenuID"].ToString();
                        dt1 = SqlHelper.ExecuteTables(CommandType.Text, strCommand);
                        for (intIndex2 = 0; intIndex2 < dt1.Rows.Count; intIndex2++)
                        {
                            dr1 = dt.NewRow();
                            dr1["MenuID"] = dt1.Rows[intIndex2]["SubMenuID"].ToString();
                            dr1["MenuName"] = dt1.Rows[intIndex2]["MenuName"].ToString();
                            dr1["PlaceID"] = dt1.Rows[intIndex2]["PlaceID"].ToString();
                            // Components inherit the set's BuyFlag and Memos, so a complimentary
                            // set prints complimentary parts.
                            dr1["BuyFlag"] = dr1s[intIndex1]["BuyFlag"].ToString();
                            dr1["Memos"] = dr1s[intIndex1]["Memos"].ToString();
                            dr1["UnitName"] = dt1.Rows[intIndex2]["UnitName"].ToString();
                            // Component quantity is per-set count times sets ordered. For example,
                            // Nums 3 with Counts 2 gives 6.
                            dr1["Counts"] = Convert.ToDecimal(dt1.Rows[intIndex2]["Nums"].ToString()) * Convert.ToDecimal(dr1s[intIndex1]["Counts"].ToString());
                            dt.Rows.Add(dr1);
                        }
                        // The set row itself is dropped, so only its parts reach any ticket.
                        dt.Rows.Remove(dr1s[intIndex1]);
                    }

                }

                //打印分单
                strCommand = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                // Each consuming place gets its own order ticket from the rows whose PlaceID
                // matches.
                DataTable tb = SqlHelper.ExecuteTables(CommandType.Text, strCommand);

                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    // A fresh table per place keeps rows from the previous place off this place's
                    // ticket.
                    dtOrder = new DsReport.AddConsumDataTable();
                    dr = dt.Select("PlaceID='" + tb.Rows[i]["PlaceID"].ToString() + "'");

                    for (int m = 0; m < dr.Length; m++)
                    {
                        dr1 = dtOrder.NewRow();
                        // BuyFlag "1" is a normal purchase. Any other value appends "<赠送>" to the
                        // name.
                        if (dr[m]["BuyFlag"].ToString().Trim() == "1")
                        {
                            dr1["NM"] = dr[m]["MenuName"].ToString();
                        }
                        else
                        {
                            dr1["NM"] = dr[m]["MenuName"].ToString() + "<赠送>";
                        }
                        // Quantity is formatted with no decimals, so 1.5 prints as "2" before the
                        // unit name.
                        dr1["NUM"] = Convert.ToDecimal(dr[m]["Counts"].ToString()).ToString("0") + "/" + dr[m]["UnitName"].ToString();
                        dr1["MSG"] = dr[m]["Memos"].ToString();
                        dtOrder.Rows.Add(dr1);
                    }

                    // Places with no dishes in this order print nothing.
                    if (dr.Length > 0)
                    {
                        // A PlaceID containing a comma ignores Print0 and always uses an empty
                        // printer string.
                        if (tb.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strPrint0 = "";
                        }
                        else
                        {
                            // A blank Print0 and "不打印" both skip the place. "本地打印" becomes an
                            // empty string, and any other value is passed through as the printer.
                            if (tb.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                strPrint0 = "不打印";
                            }
                            else if (tb.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                strPrint0 = "不打印";
                            }
                            else if (tb.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                strPrint0 = "";
                            }
                            else
                            {
                                strPrint0 = tb.Rows[i]["Print0"].ToString().Trim();
                            }
                        }
                        if (strPrint0 != "不打印")
                        {
                            // PRINTTYPE1 "0" prints the whole place on one ticket. Otherwise each
                            // dish gets its own ticket.
                            if (ParamInfo.PRINTTYPE1 == "0")
                            {
                                // PRINTPAGE1 is the number of copies of each ticket.
                                for (int m = 0; m < Convert.ToInt32(ParamInfo.PRINTPAGE1); m++)
                                {
                                    
                                    // PRINTNUMTYPE "0" titles the ticket with the table text.
                                    // Otherwise it uses the input ID after its first eight
                                    // characters, so that ID must be longer than eight characters.
                                    if (ParamInfo.PRINTNUMTYPE == "0")
                                    {
                                        PrintAddConsmumTag("点菜单 (" + txtTable.Text.Trim() + ")", "即起", "", strPrint0, dtOrder);
                                    }
                                    else
                                    {
                                        PrintAddConsmumTag("点菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", strPrint0, dtOrder);
                                    }
                                }
                            }
                            else
                            {
                                // Each dish is copied column by column into a one-row table. For
                                // example, 3 dishes with PRINTPAGE1 "2" give 6 tickets.
                                for (int j = 0; j < dtOrder.Rows.Count; j++)
                                {
                                    dsRt = new DsReport.AddConsumDataTable();
                                    dr1 = dsRt.NewRow();
                                    for (int o = 0; o < dtOrder.Columns.Count; o++)
                                    {
                                        dr1[o] = dtOrder.Rows[j][o];
                                    }
                                    dsRt.Rows.Add(dr1);

                                    for (int m = 0; m < Convert.ToInt32(ParamInfo.PRINTPAGE1); m++)
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("点菜单 (" + txtTable.Text.Trim() + ")", "即起", "", strPrint0, dsRt);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTag("点菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", strPrint0, dsRt);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //打印传菜单

                strCommand = "";
                // Rows are ordered by printer so places sharing a printer are adjacent. The
                // batching loop below depends on that order.
                strCommand = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID " +
                             "WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                tb = SqlHelper.ExecuteTables(CommandType.Text, strCommand);
                strPrint0 = "";
                dtOrder = new DsReport.AddConsumDataTable();
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    // A row joins the open batch when it has the same printer, or when no printer
                    // has been set yet. Blank-printer rows at the start therefore merge into the
                    // first named printer's batch.
                    if (strPrint0 == tb.Rows[i]["Print0"].ToString().Trim() || strPrint0 == "")
                    {
                        strPrint0 = tb.Rows[i]["Print0"].ToString().Trim();
                        dr = dt.Select("PlaceID='" + tb.Rows[i]["PlaceID"].ToString() + "'");
                        for (int m = 0; m < dr.Length; m++)
                        {
                            dr1 = dtOrder.NewRow();
                            if (dr[m]["BuyFlag"].ToString().Trim() == "1")
                            {
                                dr1["NM"] = dr[m]["MenuName"].ToString();
                            }
                            else
                            {
                                dr1["NM"] = dr[m]["MenuName"].ToString() + "<赠送>";
                            }
                            dr1["NUM"] = Convert.ToDecimal(dr[m]["Counts"].ToString()).ToString("0") + "/" + dr[m]["UnitName"].ToString();
                            dr1["MSG"] = dr[m]["Memos"].ToString();
                            dtOrder.Rows.Add(dr1);
                        }
                    }
                    else
                    {
                        // When the printer changes, the finished batch for the previous printer is
                        // printed once, if it has any dishes.
                        if (dtOrder.Rows.Count > 0)
                        {
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "即起", "", strPrint0, dtOrder);
                            }
                            else
                            {
                                PrintAddConsmumTag("传菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", strPrint0, dtOrder);
                            }
                        }
                        // A new batch starts with this row's printer and dishes.
                        dtOrder = new DsReport.AddConsumDataTable();
                        strPrint0 = tb.Rows[i]["Print0"].ToString().Trim();
                        dr = dt.Select("PlaceID='" + tb.Rows[i]["PlaceID"].ToString() + "'");
                        for (int m = 0; m < dr.Length; m++)
                        {
                            dr1 = dtOrder.NewRow();
                            if (dr[m]["BuyFlag"].ToString().Trim() == "1")
                            {
                                dr1["NM"] = dr[m]["MenuName"].ToString();
                            }
                            else
                            {
                                dr1["NM"] = dr[m]["MenuName"].ToString() + "<赠送>";
                            }
                            dr1["NUM"] = Convert.ToDecimal(dr[m]["Counts"].ToString()).ToString("0") + "/" + dr[m]["UnitName"].ToString();
                            dr1["MSG"] = dr[m]["Memos"].ToString();
                            dtOrder.Rows.Add(dr1);
                        }


                    }

                }
                // The last batch is never followed by a printer change inside the loop, so it is
                // flushed here.
                if (dtOrder.Rows.Count > 0)
                {
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        PrintAddConsmumTag("传菜单 (" + txtTable.Text.Trim() + ")", "即起", "", strPrint0, dtOrder);
                    }
                    else
                    {
                        PrintAddConsmumTag("传菜单 (" + txtInputID.Text.Substring(8) + ")", "即起", "", strPrint0, dtOrder);
                    }
                }

            }
            catch (Exception ex)
            {
                // Rethrown so the caller sees the failure.
                throw ex;
            }


        }

        /// <summary>
        /// Closes the checkout form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
