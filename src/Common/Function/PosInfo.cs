/*
 * Serves handheld ordering terminals through text files. StartIntepath reads a request file built
 * from a base path, the letter T and a numeric handle, and takes its first four characters as a
 * command code. It hands the text to one handler, which writes its answer through SeveData to the
 * file with R in place of T. Requests are fixed-width: most handlers read the terminal code from
 * columns 5–7 and a table number from columns 9–12, and every reply starts with the command padded
 * to five characters plus that code. Handlers read and change table, check-in, consumption and
 * stock rows through SqlHelper and print slips through methods such as PrintAddConsmumTag and
 * PrintMessageTag. SetLogin fills tbUser so that later requests can find the user behind a
 * terminal code; CheckLogin and DataDown are separate public entry points.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;

using Microsoft.Reporting.WinForms;
using System.Data.SQLite;
using TortaVo.Common.Controls;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// Handlers share the strCom field and the tbUser table. Most handlers catch their own errors
    /// and turn them into a failure reply. The helpers they call (DeleteConsum, InsertConsum,
    /// SetStockInfo, the print and insert helpers) rethrow, so the calling handler's catch decides
    /// what the terminal reads. Replies go to a separate file per handle, so a terminal polls the R
    /// file matching the T file it wrote.
    /// </summary>
    public class PosInfo : BaseForm
    {
        /// <summary>
        /// Scratch buffer for SQL text, assigned right before each execution. The reassignment
        /// matters because helpers such as SetStockInfo, InsertConsum and PrintBackMenuTag
        /// overwrite it in the middle of their callers' work. No method reads a value that another
        /// method left here.
        /// </summary>
        private string strCom = "";
        /// <summary>
        /// Maps a terminal code (PostID) to the user who logged in on it, with UserID and UserName
        /// columns. SetLogin keeps one row per code; BackMenu and ChangePassword query it with
        /// Select. The initializer creates a table without columns, so those three columns must
        /// exist before the first request that reads or writes it.
        /// </summary>
        public DataTable tbUser = new DataTable();
        /// <summary>
        /// Returns true whenever no exception escapes; the local flag is never changed. A command
        /// code not listed in the switch writes no reply file at all. With base path "base\" and
        /// handle 7, the request is read from "base\T7.TXT" and every handler answers in
        /// "base\R7.TXT".
        /// </summary>
        public bool StartIntepath(string sFileName, IntPtr lParam)
        {
            try
            {
                bool b = true;
                string strRead = "";
                String strFlag = "";
                // ReadData ends every line with a single \n, so the handlers below always see
                // LF-separated text whatever line endings the terminal wrote, and the text
                // normally ends with \n.
                strRead = ReadData(sFileName + "T" + lParam + ".TXT");
                // Two-letter codes are followed by spaces in the four-character field, and Trim
                // removes them so that "DL  " matches case "DL". A request shorter than four
                // characters makes Substring throw, and the catch below passes that to the caller.
                strFlag = strRead.Substring(0, 4).Trim();

                // Every case passes the full request text and the reply file name; only the
                // handler that matches writes a reply. Handlers never return a value, so success
                // or failure is visible only in the reply text.
                switch (strFlag)
                {
                    case "DL":
                        SetLogin(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "XGMM":
                        ChangePassword(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "KT":
                        CheckIn(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "HT":
                        ChangeTable(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "CT":
                        JinxingChetai(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "BT":
                        MergerTable(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "XGTT":
                        JinxingXiutai(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "DC":
                        AddConsum(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "ZZCC":
                        CuiCaiAll(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "CLCC":
                        CuiCaiType(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "CPCC":
                        CuiCaiMenu(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "DYDC":
                        PrintMenu(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "KHYQ":
                        PrintMemo(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "TC":
                        BackMenu(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "ZDCX":
                        QueryMenu(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "KXHZ":
                        QueryTableK(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "LBKX":
                        QueryTableK1(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "THKX":
                        QueryTableT(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "YDHZ":
                        QueryTableAY(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                    case "THYD":
                        QueryTableAY1(sFileName + "R" + lParam + ".TXT", strRead);
                        break;
                }


                // Reached after any handler returns, including handlers that wrote a failure
                // reply, so the caller cannot tell from the return value whether the request
                // succeeded.
                return b;

            }
            catch (Exception err)
            {
                // Rethrows to the caller. An unreadable or too-short request, or a handler that
                // throws outside its own try (the CuiCai handlers parse their fields before
                // entering it), therefore leaves no reply file for this handle.
                throw err;
            }
        }
        /// <summary>
        /// 被预定餐台查询
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="strReadData"></param>
        private void QueryTableAY1(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableList = "";
            string stateMsg = "";

            string strData = "";
            try
            {
                // The three-character terminal code at columns 5–7 is echoed in every reply
                // header, including the error reply. It is read first so the header can be built;
                // if this read itself fails, the error reply carries an empty code.
                strCode = strReadData.Substring(5, 3).Trim();

                // A table counts as booked when its BookingID is not blank after trimming both
                // sides. Ordering by area and then by table keeps the list in the same order
                // between calls.
                strCom = "SELECT TableID FROM TBTableList WHERE RTRIM(LTRIM(BookingID))<>'' ORDER BY  AreaID,TableID";
                DataTable dtAy = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                // With no booked tables a fixed notice is written and the method returns before
                // building the list.
                if (dtAy.Rows.Count == 0)
                {
                    strData = "THYD " + strCode + "\r\n";
                    strData += "目前没有被预定的餐台信息！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Each ID is followed by ", " including the last one, so booked tables 3 and 8
                // give "3, 8, " with the trailing separator kept in the reply.
                for (int i = 0; i < dtAy.Rows.Count; i++)
                {
                    tableList += dtAy.Rows[i]["TableID"].ToString() + ", ";
                }

                // This method and QueryTableAY write the same body; only the echoed command in the
                // header differs (THYD here, YDHZ there). Each terminal command therefore gets a
                // reply headed with its own code.
                strData = "THYD " + strCode + "\r\n";
                strData = strData + "被预定的餐台信息：\r\n" + tableList + "\r\n";
                SeveData(strData, sFileName);


            }
            catch (System.Exception)
            {
                // Any database or parsing failure ends here. The reply keeps the THYD header so
                // the terminal can match it to its request.
                strData = "THYD " + strCode + "\r\n";
                strData += "系统发生错误,餐台预定查询失败！\r\n";
                SeveData(strData, sFileName);
            }

        }
        /// <summary>
        /// 被预定餐台查询
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="strReadData"></param>
        private void QueryTableAY(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableList = "";
            string stateMsg = "";

            string strData = "";
            try
            {
                // Same field layout as QueryTableAY1: only the terminal code is read, and the
                // table list is independent of the request.
                strCode = strReadData.Substring(5, 3).Trim();

                // Booked means a non-blank BookingID, the same rule as QueryTableAY1.
                strCom = "SELECT TableID FROM TBTableList WHERE RTRIM(LTRIM(BookingID))<>'' ORDER BY  AreaID,TableID";
                DataTable dtAy = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtAy.Rows.Count == 0)
                {
                    // Without booked tables the fixed notice is written and the list-building
                    // steps are skipped.
                    strData = "YDHZ " + strCode + "\r\n";
                    strData += "目前没有被预定的餐台信息！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                for (int i = 0; i < dtAy.Rows.Count; i++)
                {
                    tableList += dtAy.Rows[i]["TableID"].ToString() + ", ";
                }

                // Same body as QueryTableAY1 under the YDHZ header.
                strData = "YDHZ " + strCode + "\r\n";
                strData = strData + "被预定的餐台信息：\r\n" + tableList + "\r\n";
                SeveData(strData, sFileName);


            }
            catch (System.Exception)
            {
                strData = "YDHZ " + strCode + "\r\n";
                strData += "系统发生错误,餐台预定查询失败！\r\n";
                SeveData(strData, sFileName);
            }

        }
        /// <summary>
        /// Reports how many free tables exist for each area and table type, answered under the LBKX
        /// code. QueryTableK produces the same report under KXHZ.
        /// </summary>
        private void QueryTableK1(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableList = "";

            string strData = "";
            try
            {
                strCode = strReadData.Substring(5, 3).Trim();

                // Counts tables in state 1 (free) per area and table type. The correlated
                // subqueries turn AreaID and TableType into display names, and a missing area or
                // type row gives an empty name in the reply.
                strCom = "SELECT  COUNT(*) counts,(SELECT AreaName0 FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName,(SELECT TypeName0 FROM TBTableType WHERE TypeID=TBTableList.TableType) TypeName FROM TBTableList WHERE TableState=1 GROUP BY AreaID,TableType ORDER BY  AreaID,TableType";
                DataTable dtKx = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                for (int i = 0; i < dtKx.Rows.Count; i++)
                {
                    // Each group becomes one line "Area[Type]  count". For example, five free
                    // tables of type Booth in area Hall give "Hall[Booth]  5".
                    tableList = tableList + dtKx.Rows[i]["AreaName"].ToString() + "[" + dtKx.Rows[i]["TypeName"].ToString() + "]  " + dtKx.Rows[i]["counts"].ToString() + "\r\n";
                }

                // With no free tables the reply still counts as a success and carries only the
                // heading line.
                strData = "LBKX " + strCode + "\r\n";
                strData = strData + "空闲餐台汇总：\r\n" + tableList;
                SeveData(strData, sFileName);


            }
            catch (System.Exception)
            {
                strData = "LBKX " + strCode + "\r\n";
                strData += "系统发生错误,餐台查询失败！\r\n";
                SeveData(strData, sFileName);
            }

        }
        /// <summary>
        /// Same free-table summary as QueryTableK1, answered under the KXHZ code. A terminal sends
        /// either command and receives its own code back in the header.
        /// </summary>
        private void QueryTableK(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableList = "";

            string strData = "";
            try
            {
                strCode = strReadData.Substring(5, 3).Trim();

                // Free means TableState 1; the grouping and ordering match QueryTableK1 line for
                // line.
                strCom = "SELECT  COUNT(*) counts,(SELECT AreaName0 FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName,(SELECT TypeName0 FROM TBTableType WHERE TypeID=TBTableList.TableType) TypeName FROM TBTableList WHERE TableState=1 GROUP BY AreaID,TableType ORDER BY  AreaID,TableType";
                DataTable dtKx = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                for (int i = 0; i < dtKx.Rows.Count; i++)
                {
                    tableList = tableList + dtKx.Rows[i]["AreaName"].ToString() + "[" + dtKx.Rows[i]["TypeName"].ToString() + "]  " + dtKx.Rows[i]["counts"].ToString() + "\r\n";
                }

                // The header carries KXHZ; the body is identical to the LBKX reply.
                strData = "KXHZ " + strCode + "\r\n";
                strData = strData + "空闲餐台汇总：\r\n" + tableList;
                SeveData(strData, sFileName);


            }
            catch (System.Exception)
            {
                strData = "KXHZ " + strCode + "\r\n";
                strData += "系统发生错误,餐台查询失败！\r\n";
                SeveData(strData, sFileName);
            }

        }

        /// <summary>
        /// Answers the state of one table given by number, under the THKX code.
        /// </summary>
        private void QueryTableT(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableList = "";
            string tableNum = "";

            string strData = "";

            try
            {
                strCode = strReadData.Substring(5, 3).Trim();
                // The table number at columns 9–12 is trimmed, and its quotes are doubled before
                // it is placed in the SQL text.
                tableNum = strReadData.Substring(9, 4).Trim();


                // The CASE turns state codes 1 to 5 into their display words for free, open,
                // booked, fault and pre-ordered, in that order. Any other code yields NULL, which
                // reaches the reply as an empty line under the heading.
                strCom = "SELECT CASE TableState WHEN 1 THEN '空闲' WHEN 2 THEN '开台'  WHEN 3 THEN '预定'  WHEN 4 THEN '故障'  WHEN 5 THEN '预点' END states FROM TBTableList WHERE TableID='" + tableNum.Replace("'", "''") + "' ORDER BY  AreaID,TableID";
                DataTable dtKx = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                // No row means the number matches no table. That case is reported with its own
                // message, separately from a database failure.
                if (dtKx.Rows.Count == 0)
                {
                    strData = "THKX " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台信息有误,餐台查询失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }
                strData = "THKX " + strCode + "\r\n";
                strData = strData + tableNum + "餐台目前状态：\r\n" + dtKx.Rows[0]["states"].ToString() + "\r\n";
                SeveData(strData, sFileName);


            }
            catch (System.Exception)
            {
                // Failures keep the THKX header; the table number is not repeated in this reply.
                strData = "THKX " + strCode + "\r\n";
                strData += "系统发生错误,餐台查询失败！\r\n";
                SeveData(strData, sFileName);
            }




        }

        /// <summary>
        /// 帐单查询
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="strReadData"></param>
        private void QueryMenu(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableNum = "";
            string menuList = "";

            string strData = "";

            try
            {
                // The table number sits at columns 9–12, after the terminal code at 5–7.
                strCode = strReadData.Substring(5, 3).Trim();
                tableNum = strReadData.Substring(9, 4).Trim();


                // Only a table in state 2 or 5 has a current bill. Its InputID links TBTableList
                // to the rows of TBConsumList. The same lookup starts PrintMenu, PrintMemo and the
                // three CuiCai handlers.
                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + tableNum.Replace("'", "''") + "' AND (TableState=2 OR TableState=5)";
                DataTable dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtInput.Rows.Count == 0)
                {
                    strData = "ZDCX " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台未开台\r\n帐单查询失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Lists every row of the bill ordered by MenuID, including rows already marked
                // returned and the return records that InsertDelConsum wrote. Those return records
                // show a positive count here because CountFlag is not applied in this query.
                strCom = "SELECT (SELECT MenuName0 FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,Counts,States FROM TBConsumList WHERE InputID='" + dtInput.Rows[0]["InputID"].ToString() + "' ORDER BY MenuID";
                dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                // An open bill without rows gets its own message rather than an empty list.
                if (dtInput.Rows.Count == 0)
                {
                    strData = "ZDCX " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台\r\n没有消费信息！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                for (int i = 0; i < dtInput.Rows.Count; i++)
                {
                    // Counts is formatted with "0", so a stored 2.00 prints as 2. The × sign
                    // separates the name from the quantity.
                    menuList = menuList + dtInput.Rows[i]["MenuName"].ToString() + "×" + Convert.ToDecimal(dtInput.Rows[i]["Counts"].ToString()).ToString("0");

                    // States 1 to 4 each append their own marker symbol and end the line. A row
                    // with any other States value, such as the 0 that InsertConsum writes, gets
                    // neither a marker nor a line break, so the next item continues on the same
                    // line.
                    if (dtInput.Rows[i]["States"].ToString().Trim() == "1")
                    {
                        menuList = menuList + "○\r\n";
                    }
                    else if (dtInput.Rows[i]["States"].ToString().Trim() == "2")
                    {
                        menuList = menuList + "△\r\n";
                    }
                    else if (dtInput.Rows[i]["States"].ToString().Trim() == "3")
                    {
                        menuList = menuList + "☆\r\n";
                    }
                    else if (dtInput.Rows[i]["States"].ToString().Trim() == "4")
                    {
                        menuList = menuList + "□\r\n";
                    }
                }
                strData = "ZDCX " + strCode + "\r\n";
                strData = strData + tableNum + "餐台帐单：\r\n" + menuList;
                SeveData(strData, sFileName);


            }
            catch (System.Exception)
            {
                // The failure reply names the table so the waiter can see which query failed.
                strData = "ZDCX " + strCode + "\r\n";
                strData = strData + "系统发生错误," + tableNum + "帐单查询失败！\r\n";
                SeveData(strData, sFileName);
            }
        }

        /// <summary>
        /// 打印菜单
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="strReadData"></param>
        private void PrintMenu(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableNum = "";
            string strPrintNum = "";

            string strData = "";

            try
            {
                // Layout: terminal code at 5–7, table at 9–12, and a three-character field at
                // 13–15.
                strCode = strReadData.Substring(5, 3).Trim();
                tableNum = strReadData.Substring(9, 4).Trim();
                strPrintNum = strReadData.Substring(13, 3).Trim();

                // The table must be open (state 2 or 5) to have a bill to print.
                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + tableNum.Replace("'", "''") + "' AND (TableState=2 OR TableState=5)";
                DataTable dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtInput.Rows.Count == 0)
                {
                    strData = "DYDC " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台未开台\r\n菜单打印失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Price is SPrice*Counts*CountFlag. Return records written by InsertDelConsum
                // carry CountFlag -1 and so subtract from the total. Ordering 2 at 15 and
                // returning both gives 30 + (-30) = 0 even though the original row remains on the
                // bill marked as returned.
                strCom = "SELECT InputID,(SELECT MenuName0 FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,Counts,SPrice,SPrice*Counts*CountFlag Price FROM TBConsumList WHERE InputID='" + dtInput.Rows[0]["InputID"].ToString() + "' ORDER BY MenuID";
                dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                // The success reply is written before the slip is built. SeveData replaces the
                // file on each call, so if anything after this throws, the catch overwrites this
                // reply with the failure text, and the terminal sees only the last reply written.
                strData = "DYDC " + strCode + "\r\n";
                strData = strData + tableNum + "餐台\r\n菜单打印成功！\r\n";
                SeveData(strData, sFileName);

                decimal moneyAmount = new decimal(0);

                // The slip rows use the check-out report layout: NM for the name, NUM for
                // quantity, PC for the line total.
                DsReport.CheckOutDataTable dt = new DsReport.CheckOutDataTable();


                // Each bill row becomes one slip line: name, unit price × count (both rounded to
                // whole numbers) and the signed line total. moneyAmount sums the unrounded Price
                // values, so return records lower it.
                for (int i = 0; i < dtInput.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["NM"] = dtInput.Rows[i]["MenuName"].ToString();
                    dr["NUM"] = Convert.ToDecimal(dtInput.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(dtInput.Rows[i]["Counts"]).ToString("0");
                    dr["PC"] = Convert.ToDecimal(dtInput.Rows[i]["Price"]).ToString("0");
                    dt.Rows.Add(dr);

                    moneyAmount += Convert.ToDecimal(dtInput.Rows[i]["Price"]);

                }

                ReportParameter[] prm = new ReportParameter[7];

                // A bill with no consumption rows fails here on Rows[0]; the exception turns into
                // the failure reply that replaces the success text.
                prm[0] = new ReportParameter("InputID", "账单号：" + dtInput.Rows[0]["InputID"].ToString());
                // PRINTNUMTYPE "0" labels the slip with the table number. Any other value shows
                // characters 8–11 of the InputID, which hold the four-digit daily counter that
                // CheckIn and AddConsum append to the yyyyMMdd prefix; an ID ending in 0007 prints
                // 0007.
                if (ParamInfo.PRINTNUMTYPE == "0")
                {
                    prm[1] = new ReportParameter("TableID", "餐台号：" + tableNum);
                }
                else
                {
                    prm[1] = new ReportParameter("TableID", "顺序号：" + dtInput.Rows[0]["InputID"].ToString().Substring(8, 4));
                }
                // The total is shown with one decimal. The payable amount and cashier captions are
                // printed without values on this slip.
                prm[2] = new ReportParameter("PriceA", "消费总额：" + moneyAmount.ToString("0.0"));
                prm[3] = new ReportParameter("InType", "应付金额：");
                prm[4] = new ReportParameter("InUser", "收银员：");
                prm[5] = new ReportParameter("InTime", "打印时间：" + DateTime.Now.ToString());
                prm[6] = new ReportParameter("Msg", "");


                // The seven report parameters must keep these names, because the check-out report
                // takes its values by name.
                PrintConsumListTag(dt, prm);
            }
            catch (System.Exception)
            {
                strData = "DYDC " + strCode + "\r\n";
                strData = strData + "系统发生错误," + tableNum + "菜单打印失败！\r\n";
                SeveData(strData, sFileName);
            }
        }

        /// <summary>
        /// 整单备注
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="strReadData"></param>
        private void PrintMemo(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableNum = "";
            string strMemo = "";

            string strData = "";

            try
            {
                strCode = strReadData.Substring(5, 3).Trim();
                tableNum = strReadData.Substring(9, 4).Trim();
                // The memo is the twelve characters at columns 17–28, trimmed. A shorter request
                // makes Substring throw, and the failure reply is written.
                strMemo = strReadData.Substring(17, 12).Trim();

                // The table must be open (state 2 or 5). The memo is printed only; it is not
                // stored anywhere.
                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + tableNum.Replace("'", "''") + "' AND (TableState=2 OR TableState=5)";
                DataTable dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtInput.Rows.Count == 0)
                {
                    strData = "KHYQ " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台未开台\r\n菜单打印失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }


                // As in PrintMenu, the success reply precedes printing, and a print failure
                // replaces it through the catch.
                strData = "KHYQ " + strCode + "\r\n";
                strData = strData + tableNum + "餐台\r\n整单备注打印成功！\r\n";
                SeveData(strData, sFileName);

                // An empty printer argument is passed; the slip methods use the empty value for
                // local printing, the same value they get when Print0 selects local printing.
                PrintMessageTag("整单备注打印(" + tableNum + ")", "备注：" + strMemo + "\r\n\r\n打印时间：" + DateTime.Now.ToString(), "");




            }
            catch (System.Exception)
            {
                strData = "KHYQ " + strCode + "\r\n";
                strData = strData + "系统发生错误," + tableNum + "整单备注打印失败！\r\n";
                SeveData(strData, sFileName);
            }



        }



        /// <summary>
        /// 退菜
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="strReadData"></param>
        private void BackMenu(string sFileName, string strReadData)
        {

            // The time from gf.GetServerTime is taken once. It is stamped on every row this return
            // writes, so the remainder row and the return record share one BuyTime.
            DateTime inTime = gf.GetServerTime();
            string[] arrData;
            string strFlag = "";
            string strCode = "";
            string strTableID = "";
            string strMenuId = ""; string strMenuCount = "";
            string marks = ""; string strUser = "";
            string strMemoSpan = "";

            string strData = "";
            string strInputID = "";
            int orderNum = 0;
            DataTable dt = null;
            try
            {
                // The request is copied and split on \n; element 0 is the header line, element 1
                // the return line.
                string strTmp = strReadData;
                //分割字符串
                arrData = strTmp.Split('\n');



                strFlag = arrData[0].Substring(0, 4);
                // Unlike most handlers, the code is not trimmed here, so replies and the tbUser
                // lookup use the three characters exactly as sent.
                strCode = arrData[0].Substring(5, 3);

                if (arrData.Length == 1)
                {
                    strData = "TC   " + strCode + "\r\n";
                    strData += "退菜信息无效！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Columns 0–6 of the second line hold the table number. Converting through Int32
                // removes leading zeros and surrounding spaces, so "0000012" becomes "12"; a
                // non-numeric value throws and ends in the failure reply.
                strTableID = arrData[1].Substring(0, 7);
                if (strTableID.Trim() != "")
                {
                    strTableID = Convert.ToInt32(strTableID).ToString();
                }

                // Menu ID at columns 8–12. The count at 19–22 is normalised through Int32 the same
                // way, so " 002" becomes "2".
                strMenuId = arrData[1].Substring(8, 5).Trim();

                strMenuCount = arrData[1].Substring(19, 4);
                if (strMenuCount.Trim() != "")
                {
                    strMenuCount = Convert.ToInt32(strMenuCount).ToString();
                }

                // Columns 28–31 hold a four-character user field, and 33–42 hold up to five
                // two-digit remark IDs. These match the two-digit IDs DataDown exports in its
                // return-reason file.
                strUser = arrData[1].Substring(28, 4).Trim();
                marks = arrData[1].Substring(33, 10).Trim();


                // The operator is the user SetLogin recorded for this terminal code. Without such
                // a login, the configured ParamInfo.USER_ID is written into the records instead.
                DataRow[] drUser = tbUser.Select("PostID='" + strCode.Replace("'", "''") + "'");
                string strOpUserID = ParamInfo.USER_ID;
                if (drUser.Length > 0)
                {
                    strOpUserID = drUser[0]["UserID"].ToString();
                }

                //检索台号是否存在

                strCom = "SELECT InputID,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + strTableID + "' AND (TableState=2 OR TableState=5)";
                // Looks up the open bill (state 2 or 5) together with the OpenType of the table's
                // type. Only tables whose OpenType is not "1" accept returns; the check below
                // refuses the rest.
                DataTable dtTable = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtTable.Rows.Count == 0)
                {
                    strData = "TC   " + strCode + "\r\n";
                    strData += "台号信息无效！\r\n退菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }
                else if (dtTable.Rows[0]["OpenType"].ToString().Trim() == "1")//如果是先付款，则不能退菜
                {
                    strData = "TC   " + strCode + "\r\n";
                    strData += "先付款餐台不能退菜！\r\n退菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Every later step works on this bill's InputID; the table number is used again
                // only to update Amount and for the slip title.
                strInputID = dtTable.Rows[0]["InputID"].ToString();


                //获取最大消费序列
                strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + strInputID + "'";
                // MAX(OrderNo) over the bill's rows. An empty bill gives DBNull, which is treated
                // as 0. New records take the next numbers, so a bill whose highest OrderNo is 7
                // gets its first new record as 8.
                object tmpOrderNum = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                orderNum = 0;
                if (tmpOrderNum is DBNull)
                {
                    orderNum = 0;
                }
                else
                {
                    orderNum = Convert.ToInt32(tmpOrderNum);
                }

                //查询退菜理由
                strCom = "SELECT RemarkID,RemarkName0 FROM TBRemark";
                // All remark names are loaded once and then matched in memory for each pair of the
                // remark field.
                DataTable dtRemark = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                // Only an even length from 2 to 10 is decoded; any other length skips the remarks
                // entirely. Each pair is one RemarkID, so "0305" yields the names of remarks 3 and
                // 5, joined as "a,b," with a trailing comma.
                if (marks.Trim().Length == 2 || marks.Trim().Length == 4 || marks.Trim().Length == 6 || marks.Trim().Length == 8 || marks.Trim().Length == 10)
                {
                    for (int i = 0; i < marks.Trim().Length; i = i + 2)
                    {
                        // A pair of spaces inside the field is skipped. A pair that is not a
                        // number makes Convert throw, and the reply then carries the exception
                        // message.
                        if (marks.Substring(i, 2).Trim() != "")
                        {
                            DataRow[] drRemark = dtRemark.Select("RemarkID=" + Convert.ToInt32(marks.Substring(i, 2)));
                            if (drRemark.Length > 0)
                            {
                                strMemoSpan = strMemoSpan + drRemark[0]["RemarkName0"].ToString() + ",";
                            }
                        }
                    }

                }

                //查询消费菜里是否有此菜品
                strCom = "SELECT InputID,OrderNo,MenuID,(SELECT MenuName0 FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,(SELECT UnitName0 FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,UnitID,ClassID,(SELECT IsStock FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) IsStock FROM TBConsumList WHERE InputID='" + strInputID + "' AND MenuID=" + Convert.ToInt32(strMenuId).ToString() + " AND (BuyFlag=1 OR BuyFlag=5)";
                // Candidates are this dish's rows on the bill that are still active (BuyFlag 1 or
                // 5). Rows already marked 12 or 52 by an earlier return fall outside the filter,
                // so their quantity is no longer available for returning.
                dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dt.Rows.Count == 0)
                {
                    strData = "TC   " + strCode + "\r\n";
                    strData += "菜品信息无效，\r\n退菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }


                // counts sums all candidate quantities. unClear remembers the last row whose
                // quantity exceeds the request; the split case below uses it.
                decimal counts = new decimal(0);
                int unClear = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    counts += Convert.ToDecimal(dt.Rows[i]["Counts"]);

                    // First choice: a single row with exactly the requested quantity is returned
                    // whole, and the method stops at the first such row it finds.
                    if (Convert.ToDecimal(dt.Rows[i]["Counts"]) == Convert.ToDecimal(strMenuCount))
                    {
                        //更新消费表
                        if (dt.Rows[i]["BuyFlag"].ToString().Trim() == "1")
                        {
                            // A row with BuyFlag 1 becomes 12 and a row with 5 becomes 52. Either
                            // value takes the row out of the candidate filter above.
                            strCom = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[i]["OrderNo"].ToString();
                        }
                        else
                        {
                            strCom = "UPDATE TBConsumList SET BuyFlag=52 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[i]["OrderNo"].ToString();
                        }
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                        //添加退菜信息
                        dt.Rows[i]["Memos"] = strMemoSpan;
                        // The return record copies the row's prices and carries its full count
                        // with CountFlag -1. In PrintMenu's SPrice*Counts*CountFlag the original
                        // and the return then cancel: 2 at 15 gives 30 - 30 = 0.
                        InsertDelConsum(dt.Rows[i], orderNum + 1, Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), inTime, strOpUserID);
                        //恢复库存
                        if (dt.Rows[i]["MenuType"].ToString() == "True")
                        {
                            // A composite dish restores stock to each component listed in
                            // TBMenuCompose, by Nums times the returned count. Flag -1 makes
                            // SetStockInfo add instead of subtract.
                            strCom = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID FROM TBMenuCompose WHERE MenuID=" + dt.Rows[i]["MenuID"].ToString();
                            DataTable dtCompo = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                            string strComPlaceId = "";
                            for (int j = 0; j < dtCompo.Rows.Count; j++)
                            {
                                if (dtCompo.Rows[j]["Nums"].ToString().Split(',').Length > 1)
                                {
                                    strComPlaceId = ParamInfo.PLACE_ID;
                                }
                                else
                                {
                                    strComPlaceId = dtCompo.Rows[j]["Nums"].ToString().Split(',')[0];
                                }
                                // IsStock "1" makes SetStockInfo also adjust the item's own
                                // TBPlaceGoods row; with any other value, only goods linked in
                                // TBMenuGoods are adjusted.
                                if (dtCompo.Rows[j]["IsStock"].ToString() == "1")
                                {
                                    SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 1, strComPlaceId);
                                }
                                else
                                {
                                    SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 0, strComPlaceId);

                                }
                            }
                        }
                        else
                        {
                            // A plain dish restores its own stock at the place stored on the
                            // consumption row.
                            if (dt.Rows[i]["IsStock"].ToString() == "1")
                            {
                                SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 1, dt.Rows[i]["PlaceID"].ToString());
                            }
                            else
                            {
                                SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 0, dt.Rows[i]["PlaceID"].ToString());

                            }
                        }

                        //更新餐台信息
                        strCom = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString())).ToString() + " WHERE TableID='" + strTableID + "'";
                        // Amount drops by SPrice × Counts, so 2 at 15 lowers it by 30. The price
                        // used is the one stored on the row, which already carries any discount
                        // InsertConsum applied.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                        // The reply is written before the slip prints. An exception from
                        // PrintBackMenuTag would replace it with the failure text while the
                        // database changes above stay in place.
                        strData = "TC   " + strCode + "\r\n";
                        strData += "退菜成功！\r\n";
                        SeveData(strData, sFileName);




                        // The slip uses the row's Memos, which now hold the joined remark names,
                        // and its own Counts.
                        PrintBackMenuTag(dt.Rows[i], strTableID, strMemoSpan);

                        return;
                    }
                    else if (Convert.ToDecimal(dt.Rows[i]["Counts"]) > Convert.ToDecimal(strMenuCount))
                    {
                        unClear = i;
                    }
                }



                // No single row matched exactly. A request above the total of all active rows is
                // refused before anything is changed.
                if (counts < Convert.ToDecimal(strMenuCount))
                {
                    strData = "TC   " + strCode + "\r\n";
                    strData += "退菜失败，退单数量不能大于点单数量！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }
                else if (counts == Convert.ToDecimal(strMenuCount))
                {
                    //更新消费表
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The request equals the total of several rows: every candidate row is
                        // marked returned, and one return record for the whole quantity is written
                        // from the first row's data.
                        if (dt.Rows[i]["BuyFlag"].ToString().Trim() == "1")
                        {
                            strCom = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[i]["OrderNo"].ToString();
                        }
                        else
                        {
                            strCom = "UPDATE TBConsumList SET BuyFlag=52 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[i]["OrderNo"].ToString();
                        }
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);
                    }

                    //添加退菜信息
                    dt.Rows[0]["Memos"] = strMemoSpan;
                    // One return record of the requested count, priced from row 0, offsets all
                    // marked rows when they share a price: rows of 1 and 2 at 15 give 45 - 45 = 0.
                    InsertDelConsum(dt.Rows[0], orderNum + 1, Convert.ToDecimal(strMenuCount), inTime, strOpUserID);
                    //恢复库存
                    if (dt.Rows[0]["MenuType"].ToString() == "True")
                    {
                        strCom = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID FROM TBMenuCompose WHERE MenuID=" + dt.Rows[0]["MenuID"].ToString();
                        DataTable dtCompo = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                        string strComPlaceId = "";
                        for (int j = 0; j < dtCompo.Rows.Count; j++)
                        {
                            if (dtCompo.Rows[j]["Nums"].ToString().Split(',').Length > 1)
                            {
                                strComPlaceId = ParamInfo.PLACE_ID;
                            }
                            else
                            {
                                strComPlaceId = dtCompo.Rows[j]["Nums"].ToString().Split(',')[0];
                            }
                            if (dtCompo.Rows[j]["IsStock"].ToString() == "1")
                            {
                                SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(strMenuCount), -1, 1, strComPlaceId);
                            }
                            else
                            {
                                SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(strMenuCount), -1, 0, strComPlaceId);

                            }
                        }
                    }
                    else
                    {
                        if (dt.Rows[0]["IsStock"].ToString() == "1")
                        {
                            SetStockInfo(dt.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(strMenuCount), -1, 1, dt.Rows[0]["PlaceID"].ToString());
                        }
                        else
                        {
                            SetStockInfo(dt.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(strMenuCount), -1, 0, dt.Rows[0]["PlaceID"].ToString());

                        }
                    }

                    //更新餐台信息
                    strCom = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(Convert.ToDecimal(dt.Rows[0]["SPrice"].ToString()) * Convert.ToDecimal(strMenuCount)).ToString() + " WHERE TableID='" + strTableID + "'";
                    // The table amount is reduced at row 0's price for the whole requested
                    // quantity.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                    strData = "TC   " + strCode + "\r\n";
                    strData += "退菜成功！\r\n";
                    SeveData(strData, sFileName);


                    // Counts is set to the requested quantity only so that the slip shows it; the
                    // in-memory row is never written back to the database.
                    dt.Rows[0]["Counts"] = strMenuCount;
                    PrintBackMenuTag(dt.Rows[0], strTableID, strMemoSpan);

                    return;


                }
                else if (unClear > -1)//有点菜数量大于退菜数量的
                {
                    //更新消费表
                    string strCounts = dt.Rows[unClear]["Counts"].ToString();
                    // Split case. A row larger than the request keeps its original count in
                    // strCounts, its in-memory Counts becomes the remainder, and DeleteConsum
                    // inserts that remainder as a new active row. A row of 5 with a request of 2
                    // gives a new row of 3.
                    dt.Rows[unClear]["Counts"] = Convert.ToDecimal(dt.Rows[unClear]["Counts"]) - Convert.ToDecimal(strMenuCount);
                    // orderNum rises once for the remainder row and once more for the return
                    // record, so both get fresh consecutive numbers after the bill's highest.
                    orderNum += 1;
                    DeleteConsum(dt.Rows[unClear], strInputID, orderNum, inTime, "0", strOpUserID);


                    // The original row is then marked returned. The return record below carries
                    // its full original count, so with CountFlag the bill nets 5 + 3 - 5 = 3, the
                    // quantity still being served.
                    if (dt.Rows[unClear]["BuyFlag"].ToString().Trim() == "1")
                    {
                        strCom = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[unClear]["OrderNo"].ToString();
                    }
                    else
                    {
                        strCom = "UPDATE TBConsumList SET BuyFlag=52 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[unClear]["OrderNo"].ToString();
                    }
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                    //添加退菜信息
                    dt.Rows[unClear]["Memos"] = strMemoSpan;
                    orderNum += 1;
                    // strCounts, not the request, is the return quantity, so that the return
                    // record cancels the whole original row.
                    InsertDelConsum(dt.Rows[unClear], orderNum, Convert.ToDecimal(strCounts), inTime, strOpUserID);
                    //恢复库存
                    if (dt.Rows[unClear]["MenuType"].ToString() == "True")
                    {
                        strCom = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID FROM TBMenuCompose WHERE MenuID=" + dt.Rows[unClear]["MenuID"].ToString();
                        DataTable dtCompo = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                        string strComPlaceId = "";
                        for (int j = 0; j < dtCompo.Rows.Count; j++)
                        {
                            if (dtCompo.Rows[j]["Nums"].ToString().Split(',').Length > 1)
                            {
                                strComPlaceId = ParamInfo.PLACE_ID;
                            }
                            else
                            {
                                strComPlaceId = dtCompo.Rows[j]["Nums"].ToString().Split(',')[0];
                            }
                            if (dtCompo.Rows[j]["IsStock"].ToString() == "1")
                            {
                                // Stock moves by the requested count only, not by the original row
                                // size, since the remainder row is still being served.
                                SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(strMenuCount), -1, 1, strComPlaceId);
                            }
                            else
                            {
                                SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(strMenuCount), -1, 0, strComPlaceId);

                            }
                        }
                    }
                    else
                    {
                        if (dt.Rows[unClear]["IsStock"].ToString() == "1")
                        {
                            SetStockInfo(dt.Rows[unClear]["MenuID"].ToString(), Convert.ToDecimal(strMenuCount), -1, 1, dt.Rows[unClear]["PlaceID"].ToString());
                        }
                        else
                        {
                            SetStockInfo(dt.Rows[unClear]["MenuID"].ToString(), Convert.ToDecimal(strMenuCount), -1, 0, dt.Rows[unClear]["PlaceID"].ToString());

                        }
                    }

                    //更新餐台信息
                    strCom = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(Convert.ToDecimal(dt.Rows[unClear]["SPrice"].ToString()) * Convert.ToDecimal(strMenuCount)).ToString() + " WHERE TableID='" + strTableID + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                    strData = "TC   " + strCode + "\r\n";
                    strData += "退菜成功！\r\n";
                    SeveData(strData, sFileName);


                    // Reset to the requested count so the slip shows how many were returned rather
                    // than the remainder.
                    dt.Rows[unClear]["Counts"] = strMenuCount;
                    PrintBackMenuTag(dt.Rows[unClear], strTableID, strMemoSpan);

                    return;
                }
                else
                {
                    // Last case: no single row covers the request but the total does. Rows are
                    // consumed in order until their running sum reaches or passes the request.
                    counts = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        counts += Convert.ToDecimal(dt.Rows[i]["Counts"]);
                        // Running sum equal to the request: rows 0 to i are all marked returned,
                        // and row i's data is used for one return record of the requested
                        // quantity.
                        if (counts == Convert.ToDecimal(strMenuCount))
                        {
                            //更新消费表
                            for (int j = 0; j < i + 1; j++)
                            {
                                if (dt.Rows[j]["BuyFlag"].ToString().Trim() == "1")
                                {
                                    strCom = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[j]["OrderNo"].ToString();
                                }
                                else
                                {
                                    strCom = "UPDATE TBConsumList SET BuyFlag=52 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[j]["OrderNo"].ToString();
                                }
                                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);
                            }

                            //添加退菜信息
                            dt.Rows[i]["Memos"] = strMemoSpan;
                            // Counts on row i is overwritten with the request before the stock and
                            // amount steps, which read it back. Both therefore move by the whole
                            // request at row i's price.
                            dt.Rows[i]["Counts"] = strMenuCount;
                            InsertDelConsum(dt.Rows[i], orderNum + 1, Convert.ToDecimal(strMenuCount), inTime, strOpUserID);

                            //恢复库存
                            if (dt.Rows[i]["MenuType"].ToString() == "True")
                            {
                                strCom = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID FROM TBMenuCompose WHERE MenuID=" + dt.Rows[i]["MenuID"].ToString();
                                DataTable dtCompo = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                                string strComPlaceId = "";
                                for (int j = 0; j < dtCompo.Rows.Count; j++)
                                {
                                    if (dtCompo.Rows[j]["Nums"].ToString().Split(',').Length > 1)
                                    {
                                        strComPlaceId = ParamInfo.PLACE_ID;
                                    }
                                    else
                                    {
                                        strComPlaceId = dtCompo.Rows[j]["Nums"].ToString().Split(',')[0];
                                    }
                                    if (dtCompo.Rows[j]["IsStock"].ToString() == "1")
                                    {
                                        SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 1, strComPlaceId);
                                    }
                                    else
                                    {
                                        SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 0, strComPlaceId);

                                    }
                                }
                            }
                            else
                            {
                                if (dt.Rows[i]["IsStock"].ToString() == "1")
                                {
                                    SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 1, dt.Rows[i]["PlaceID"].ToString());
                                }
                                else
                                {
                                    SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dt.Rows[i]["Counts"].ToString()), -1, 0, dt.Rows[i]["PlaceID"].ToString());

                                }
                            }

                            //更新餐台信息
                            strCom = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString())).ToString() + " WHERE TableID='" + strTableID + "'";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                            strData = "TC   " + strCode + "\r\n";
                            strData += "退菜成功！\r\n";
                            SeveData(strData, sFileName);



                            PrintBackMenuTag(dt.Rows[i], strTableID, strMemoSpan);

                            return;


                        }
                        else if (counts > Convert.ToDecimal(strMenuCount))
                        {
                            //更新消费表
                            string strCounts = dt.Rows[i]["Counts"].ToString();
                            // Running sum past the request: row i's in-memory count becomes the
                            // running sum minus the request. Rows of 2 and 3 with a request of 4
                            // give 5 - 4 = 1, and DeleteConsum inserts that 1 as a new active row.
                            dt.Rows[i]["Counts"] = counts - Convert.ToDecimal(strMenuCount);
                            orderNum += 1;
                            DeleteConsum(dt.Rows[i], strInputID, orderNum, inTime, "0", strOpUserID);

                            // Rows 0 to i, including the one just split, are all marked returned.
                            for (int j = 0; j < i + 1; j++)
                            {
                                if (dt.Rows[j]["BuyFlag"].ToString().Trim() == "1")
                                {
                                    strCom = "UPDATE TBConsumList SET BuyFlag=12 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[j]["OrderNo"].ToString();
                                }
                                else
                                {
                                    strCom = "UPDATE TBConsumList SET BuyFlag=52 WHERE InputID='" + strInputID + "' AND OrderNo=" + dt.Rows[j]["OrderNo"].ToString();
                                }
                                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);
                            }

                            //添加退菜信息
                            dt.Rows[i]["Memos"] = strMemoSpan;
                            // The request then replaces row i's count, so the return record, the
                            // stock change and the amount change all use it.
                            dt.Rows[i]["Counts"] = strMenuCount;
                            orderNum += 1;
                            InsertDelConsum(dt.Rows[i], orderNum, Convert.ToDecimal(strMenuCount), inTime, strOpUserID);

                            //恢复库存
                            if (dt.Rows[i]["MenuType"].ToString() == "True")
                            {
                                strCom = "SELECT SubMenuID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=SubMenuID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=SubMenuID) PlaceID FROM TBMenuCompose WHERE MenuID=" + dt.Rows[i]["MenuID"].ToString();
                                DataTable dtCompo = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                                string strComPlaceId = "";
                                for (int j = 0; j < dtCompo.Rows.Count; j++)
                                {
                                    if (dtCompo.Rows[j]["Nums"].ToString().Split(',').Length > 1)
                                    {
                                        strComPlaceId = ParamInfo.PLACE_ID;
                                    }
                                    else
                                    {
                                        strComPlaceId = dtCompo.Rows[j]["Nums"].ToString().Split(',')[0];
                                    }
                                    if (dtCompo.Rows[j]["IsStock"].ToString() == "1")
                                    {
                                        SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(strMenuCount), -1, 1, strComPlaceId);
                                    }
                                    else
                                    {
                                        SetStockInfo(dtCompo.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtCompo.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(strMenuCount), -1, 0, strComPlaceId);

                                    }
                                }
                            }
                            else
                            {
                                if (dt.Rows[i]["IsStock"].ToString() == "1")
                                {
                                    SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(strMenuCount), -1, 1, dt.Rows[i]["PlaceID"].ToString());
                                }
                                else
                                {
                                    SetStockInfo(dt.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(strMenuCount), -1, 0, dt.Rows[i]["PlaceID"].ToString());

                                }
                            }

                            //更新餐台信息
                            strCom = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(strMenuCount)).ToString() + " WHERE TableID='" + strTableID + "'";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                            strData = "TC   " + strCode + "\r\n";
                            strData += "退菜成功！\r\n";
                            SeveData(strData, sFileName);



                            PrintBackMenuTag(dt.Rows[i], strTableID, strMemoSpan);

                            return;
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                // Unlike most handlers, the failure reply includes the exception message, so
                // parsing and lookup errors reach the terminal as text.
                strData = "TC   " + strCode + "\r\n";
                strData = strData + ex.Message + "，退菜失败！\r\n";
                SeveData(strData, sFileName);
            }
        }

        /// <summary>
        /// Inserts a fresh active consumption row (BuyFlag 1, CountFlag 1, States 0, TerminalID 2).
        /// It copies prices, place, type, unit, class and memo from dr, takes its count from dr's
        /// current Counts, and uses callFlag as BuyType. BackMenu uses it to keep the unreturned
        /// remainder of a split row on the bill.
        /// </summary>
        private void DeleteConsum(DataRow dr, string inputID, int orderNum, DateTime inTime, string callFlag, string userID)
        {

            try
            {
                SQLiteParameter[] prm = new SQLiteParameter[21];

                prm[0] = new SQLiteParameter("@InputID", inputID);
                prm[1] = new SQLiteParameter("@OrderNo", orderNum);
                prm[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());
                prm[3] = new SQLiteParameter("@SPrice", dr["SPrice"].ToString());
                prm[4] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                prm[5] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                prm[6] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                // BuyTime is written as yyyy-MM-dd HH:mm:ss text, the same form every other insert
                // in this class uses.
                prm[7] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                prm[8] = new SQLiteParameter("@BuyFlag", "1");
                prm[9] = new SQLiteParameter("@TargetID", "");
                prm[10] = new SQLiteParameter("@BuyType", callFlag);
                // The caller sets dr's Counts to the remainder before calling, so this row carries
                // only what is left.
                prm[11] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                prm[12] = new SQLiteParameter("@CountFlag", "1");
                prm[13] = new SQLiteParameter("@States", "0");
                prm[14] = new SQLiteParameter("@InUser", userID);
                prm[15] = new SQLiteParameter("@TerminalID", "2");
                prm[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());
                prm[17] = new SQLiteParameter("@PlaceID", dr["PlaceID"].ToString());
                prm[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                prm[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                prm[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());

                strCom = "INSERT INTO TBConsumList ";
                strCom += "(InputID,";
                strCom += "OrderNo,";
                strCom += "MenuID,";
                strCom += "SPrice,";
                strCom += "CPrice,";
                strCom += "MPrice,";
                strCom += "Rate,";
                strCom += "BuyTime,";
                strCom += "BuyFlag,";
                strCom += "TargetID,";
                strCom += "BuyType,";
                strCom += "Counts,";
                strCom += "CountFlag,";
                strCom += "States,";
                strCom += "InUser,";
                strCom += "TerminalID,";
                strCom += "Memos,";
                strCom += "PlaceID,";
                strCom += "MenuType,";
                strCom += "UnitID,";
                strCom += "ClassID)";
                strCom += "VALUES";
                strCom += "(@InputID,";
                strCom += "@OrderNo,";
                strCom += "@MenuID,";
                strCom += "@SPrice,";
                strCom += "@CPrice,";
                strCom += "@MPrice,";
                strCom += "@Rate,";
                strCom += "@BuyTime,";
                strCom += "@BuyFlag,";
                strCom += "@TargetID,";
                strCom += "@BuyType,";
                strCom += "@Counts,";
                strCom += "@CountFlag,";
                strCom += "@States,";
                strCom += "@InUser,";
                strCom += "@TerminalID,";
                strCom += "@Memos,";
                strCom += "@PlaceID,";
                strCom += "@MenuType,";
                strCom += "@UnitID,";
                strCom += "@ClassID)";



                // Values are bound as named SQLite parameters, so only the column list and the
                // placeholder list must correspond; the order of the array does not matter.
                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
            }
            catch (Exception ex)
            {
                // Rethrows so BackMenu's catch writes the failure reply.
                throw ex;
            }
        }

        /// <summary>
        /// Writes BackMenu's return record: the same item data as the returned row, but BuyFlag 2,
        /// CountFlag -1 and the count the caller gives. The -1 is what makes
        /// SPrice*Counts*CountFlag in PrintMenu subtract the record.
        /// </summary>
        private void InsertDelConsum(DataRow dr, int orderNum, decimal counts, DateTime inTime, string userID)
        {

            try
            {
                SQLiteParameter[] prm = new SQLiteParameter[21];
                prm[0] = new SQLiteParameter("@InputID", dr["InputID"].ToString());
                prm[1] = new SQLiteParameter("@OrderNo", orderNum);
                prm[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());
                prm[3] = new SQLiteParameter("@SPrice", dr["SPrice"].ToString());
                prm[4] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                prm[5] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                prm[6] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                prm[7] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // BuyFlag 2 lies outside BackMenu's candidate filter (1 or 5), so return records
                // are never themselves returned.
                prm[8] = new SQLiteParameter("@BuyFlag", "2");
                prm[9] = new SQLiteParameter("@TargetID", "");
                prm[10] = new SQLiteParameter("@BuyType", "0");
                // The count comes from the parameter, not from the row, so BackMenu can record a
                // quantity different from the row's stored count.
                prm[11] = new SQLiteParameter("@Counts", counts.ToString());
                prm[12] = new SQLiteParameter("@CountFlag", "-1");
                prm[13] = new SQLiteParameter("@States", "0");
                prm[14] = new SQLiteParameter("@InUser", userID);
                prm[15] = new SQLiteParameter("@TerminalID", "2");
                // Memos carries the joined remark names that BackMenu placed on the row before
                // calling.
                prm[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());
                prm[17] = new SQLiteParameter("@PlaceID", dr["PlaceID"].ToString());
                prm[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                prm[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                prm[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());

                strCom = "INSERT INTO TBConsumList ";
                strCom += "(InputID,";
                strCom += "OrderNo,";
                strCom += "MenuID,";
                strCom += "SPrice,";
                strCom += "CPrice,";
                strCom += "MPrice,";
                strCom += "Rate,";
                strCom += "BuyTime,";
                strCom += "BuyFlag,";
                strCom += "TargetID,";
                strCom += "BuyType,";
                strCom += "Counts,";
                strCom += "CountFlag,";
                strCom += "States,";
                strCom += "InUser,";
                strCom += "TerminalID,";
                strCom += "Memos,";
                strCom += "PlaceID,";
                strCom += "MenuType,";
                strCom += "UnitID,";
                strCom += "ClassID)";
                strCom += "VALUES";
                strCom += "(@InputID,";
                strCom += "@OrderNo,";
                strCom += "@MenuID,";
                strCom += "@SPrice,";
                strCom += "@CPrice,";
                strCom += "@MPrice,";
                strCom += "@Rate,";
                strCom += "@BuyTime,";
                strCom += "@BuyFlag,";
                strCom += "@TargetID,";
                strCom += "@BuyType,";
                strCom += "@Counts,";
                strCom += "@CountFlag,";
                strCom += "@States,";
                strCom += "@InUser,";
                strCom += "@TerminalID,";
                strCom += "@Memos,";
                strCom += "@PlaceID,";
                strCom += "@MenuType,";
                strCom += "@UnitID,";
                strCom += "@ClassID)";



                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints a return slip for one consumption row at the printer configured for the row's
        /// place. It throws when the place is unknown, so the caller's catch reports the failure.
        /// </summary>
        private void PrintBackMenuTag(DataRow drConsum, string tableID, string tableMemo)
        {
            DsReport.AddConsumDataTable dt = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable dtTmp = new DsReport.AddConsumDataTable();

            DataRow dr;

            string strPrint1 = "";
            try
            {
                // Print0 is the place's kitchen printer setting; a place with DeliveryID 0 gets
                // the no-print text in the Print1 column.
                strCom = "SELECT Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1  FROM TBPlace WHERE PlaceID='" + drConsum["PlaceID"].ToString() + "'";
                DataTable tb = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (tb.Rows.Count == 0)
                {
                    // The message becomes the exception text that BackMenu puts into its failure
                    // reply.
                    throw new Exception("部门信息有误！");
                }


                dt = new DsReport.AddConsumDataTable();

                dr = dt.NewRow();
                dr["NM"] = drConsum["MenuName"].ToString();
                // NUM shows the count rounded to a whole number and the unit name, such as
                // "2/unit". Callers set Counts to the returned quantity beforehand.
                dr["NUM"] = Convert.ToDecimal(drConsum["Counts"].ToString()).ToString("0") + "/" + drConsum["UnitName"].ToString();
                dr["MSG"] = drConsum["Memos"].ToString();


                dt.Rows.Add(dr);




                // A blank Print0 and the no-print setting both suppress printing. The local-print
                // setting maps to an empty printer name, and any other value is used as the
                // printer name.
                if (tb.Rows[0]["Print0"].ToString().Trim() == "")
                {
                    strPrint1 = "不打印";
                }
                else if (tb.Rows[0]["Print0"].ToString().Trim() == "不打印")
                {
                    strPrint1 = "不打印";
                }
                else if (tb.Rows[0]["Print0"].ToString().Trim() == "本地打印")
                {
                    strPrint1 = "";
                }
                else
                {
                    strPrint1 = tb.Rows[0]["Print0"].ToString().Trim();
                }



                int i = 0;




                if (strPrint1 != "不打印")
                {
                    #region 同点单单

                    // PRINTTYPE1 "0" prints the whole table PRINTPAGE1 times; otherwise every row
                    // goes on its own slip, each printed PRINTPAGE1 times. With the single row
                    // built here, both modes print the same slip.
                    if (ParamInfo.PRINTTYPE1 == "0")
                    {
                        for (i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE1); i++)
                        {
                            PrintAddConsmumTag("退菜单 (" + tableID + ")", drConsum["Memos"].ToString(), "", strPrint1, dt);
                        }
                    }
                    else
                    {
                        // Each row is copied column by column into a new one-row table, which is
                        // then printed alone.
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            dtTmp = new DsReport.AddConsumDataTable();
                            DataRow tmp = dtTmp.NewRow();
                            for (int k = 0; k < dt.Columns.Count; k++)
                            {
                                tmp[k] = dt.Rows[j][k];
                            }
                            dtTmp.Rows.Add(tmp);

                            for (i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE1); i++)
                            {
                                PrintAddConsmumTag("退菜单 (" + tableID + ")", drConsum["Memos"].ToString(), "", strPrint1, dtTmp);
                            }

                        }

                    }
                    #endregion

                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a message for the whole table to every kitchen printer that prepared something on
        /// the bill.
        /// </summary>
        private void CuiCaiAll(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableNum = "";
            string strData = "";

            // Parsing happens before the try, so a too-short request throws out to StartIntepath,
            // which rethrows without writing a reply.
            strCode = strReadData.Substring(5, 3).Trim();
            tableNum = strReadData.Substring(9, 4).Trim();
            try
            {

                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + tableNum.Replace("'", "''") + "' AND (TableState=2 OR TableState=5)";
                DataTable dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtInput.Rows.Count == 0)
                {
                    strData = "ZZCC " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台未开台\r\n催菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Gives one row per place used on the bill, carrying that place's printer setting.
                // A place missing from TBPlace yields an empty value.
                strCom = "SELECT (SELECT Print0 FROM TBPlace WHERE PlaceID=TBConsumList.PlaceID) Print0 FROM TBConsumList WHERE InputID='" + dtInput.Rows[0]["InputID"].ToString() + "' GROUP BY PlaceID";
                dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);


                strData = "ZZCC " + strCode + "\r\n";
                strData = strData + tableNum + "餐台催菜成功！\r\n已经通知厨房\r\n";
                SeveData(strData, sFileName);


                // Sorting by Print0 puts equal printers next to each other. Comparing each value
                // with the previous one then sends one message per printer, even when several
                // places share it.
                DataView dv = new DataView(dtInput, "", "Print0", DataViewRowState.CurrentRows);
                string strPrint0 = "";

                for (int i = 0; i < dv.Count; i++)
                {
                    // strPrint0 starts empty, so a blank Print0 equals it and is never printed.
                    // The no-print setting is skipped by the check below.
                    if (strPrint0 != dv[i]["Print0"].ToString())
                    {
                        strPrint0 = dv[i]["Print0"].ToString();
                        if (strPrint0 != "不打印")
                        {
                            PrintMessageTag("整桌催菜单", tableNum + "餐台整桌催菜！\r\n打印时间：" + DateTime.Now.ToString(), strPrint0);
                        }
                    }
                }

            }
            catch (System.Exception)
            {
                strData = "ZZCC " + strCode + "\r\n";
                strData = strData + "系统发生错误," + tableNum + "餐台催菜失败！\r\n";
                SeveData(strData, sFileName);
            }


        }
        /// <summary>
        /// Sends messages for chosen dish classes of a table, one message per printer listing every
        /// chosen class that printer handles.
        /// </summary>
        private void CuiCaiType(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableNum = "";
            string strData = "";

            strCode = strReadData.Substring(5, 3).Trim();
            tableNum = strReadData.Substring(9, 4).Trim();
            // The class list runs from column 17 up to, but excluding, the last character, which
            // drops the \n ReadData appended: "0103\n" gives "0103".
            string classId = strReadData.Substring(17, strReadData.Length - 18).Trim();

            try
            {

                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + tableNum.Replace("'", "''") + "' AND (TableState=2 OR TableState=5)";
                DataTable dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtInput.Rows.Count == 0)
                {
                    strData = "CLCC " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台未开台\r\n催菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // An empty class list is answered with an error reply instead of building an empty
                // filter.
                if (classId.Trim() == "")
                {
                    strData = "CLCC " + strCode + "\r\n";
                    strData = strData + "因菜类信息不正确，\r\n" + tableNum + "餐台催菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                string strCl = "";
                // Each two-digit pair becomes one OR term, so "0103" builds " ClassID=1 OR
                // ClassID=3 OR ". An odd-length list makes the last Substring throw, which ends in
                // the failure reply.
                for (int i = 0; i < classId.Length; i = i + 2)
                {
                    strCl = strCl + " ClassID=" + Convert.ToInt32(classId.Substring(i, 2)).ToString() + " OR ";
                }

                // Cutting the last three characters removes the final "OR " and leaves a valid
                // condition.
                strCl = strCl.Substring(0, strCl.Length - 3);

                // One row per place and class on the bill, ordered by printer so that classes for
                // the same printer are adjacent.
                strCom = "SELECT (SELECT ClassName0 FROM TBMenuClass WHERE ClassID=TBConsumList.ClassID) ClassName,(SELECT Print0 FROM TBPlace WHERE PlaceID=TBConsumList.PlaceID) Print0 FROM TBConsumList WHERE InputID='" + dtInput.Rows[0]["InputID"].ToString() + "' AND (" + strCl + ")  GROUP BY PlaceID,ClassID ORDER BY  Print0,ClassID";
                dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);


                strData = "CLCC " + strCode + "\r\n";
                strData = strData + tableNum + "餐台催菜成功！\r\n已经通知厨房\r\n";
                SeveData(strData, sFileName);




                string prin0 = "";
                string strPrintData = "";
                // Consecutive rows with the same Print0 are collected into one message. When the
                // printer changes, the collected text is completed and printed unless its printer
                // is the no-print setting, and collection restarts with the current row.
                for (int i = 0; i < dtInput.Rows.Count; i++)
                {
                    // While prin0 is blank this branch runs again, so rows of a place with a blank
                    // Print0 replace the collected text instead of adding to it.
                    if (prin0.Trim() == "")
                    {
                        prin0 = dtInput.Rows[i]["Print0"].ToString();
                        strPrintData = "[" + dtInput.Rows[i]["ClassName"].ToString() + "]菜类催菜\r\n";
                    }
                    else if (prin0 == dtInput.Rows[i]["Print0"].ToString())
                    {
                        strPrintData = strPrintData + "[" + dtInput.Rows[i]["ClassName"].ToString() + "]菜类催菜\r\n";
                    }
                    else
                    {
                        // The finished message gets the table line on top and the print time at
                        // the bottom.
                        strPrintData = tableNum + "餐台\r\n" + strPrintData;
                        strPrintData = strPrintData + "打印时间：" + DateTime.Now.ToString();
                        if (prin0 != "不打印")
                        {
                            PrintMessageTag("菜类催菜单", strPrintData, prin0);
                        }
                        strPrintData = "[" + dtInput.Rows[i]["ClassName"].ToString() + "]菜类催菜\r\n";
                        prin0 = dtInput.Rows[i]["Print0"].ToString();
                    }


                }

                // The last group is still pending after the loop and is flushed here.
                if (strPrintData.Trim().Length > 0)
                {
                    strPrintData = tableNum + "餐台\r\n" + strPrintData;
                    strPrintData = strPrintData + "打印时间：" + DateTime.Now.ToString();
                    if (prin0 != "不打印")
                    {
                        PrintMessageTag("菜类催菜单", strPrintData, prin0);
                    }
                }



            }
            catch (System.Exception)
            {
                strData = "CLCC " + strCode + "\r\n";
                strData = strData + "系统发生错误," + tableNum + "餐台催菜失败！\r\n";
                SeveData(strData, sFileName);
            }
        }
        /// <summary>
        /// Sends a message for one dish of a table to the printer of the place that prepares it.
        /// </summary>
        private void CuiCaiMenu(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableNum = "";
            string strData = "";

            strCode = strReadData.Substring(5, 3).Trim();
            tableNum = strReadData.Substring(9, 4).Trim();
            // The menu ID at columns 17–21 is parsed as an integer before it is used in SQL, so a
            // non-numeric value ends in the failure reply.
            string menuId = strReadData.Substring(17, 5).Trim();

            try
            {

                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + tableNum.Replace("'", "''") + "' AND (TableState=2 OR TableState=5)";
                DataTable dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtInput.Rows.Count == 0)
                {
                    strData = "CPCC " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台未开台\r\n催菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // A blank ID is reported as bad dish data without touching the bill.
                if (menuId.Trim() == "")
                {
                    strData = "CPCC " + strCode + "\r\n";
                    strData = strData + "因菜品信息不正确，\r\n" + tableNum + "餐台催菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }




                // Groups by place and dish, so a dish prepared at several places yields one row
                // per place, ordered by printer.
                strCom = "SELECT (SELECT MenuName0 FROM TBMenuList WHERE MenuID=TBConsumList.MenuID) MenuName,(SELECT Print0 FROM TBPlace WHERE PlaceID=TBConsumList.PlaceID) Print0 FROM TBConsumList WHERE InputID='" + dtInput.Rows[0]["InputID"].ToString() + "' AND MenuID=" + Convert.ToInt32(menuId).ToString() + " GROUP BY PlaceID,MenuID ORDER BY  Print0,MenuID";
                dtInput = SqlHelper.ExecuteTables(CommandType.Text, strCom);


                // No row means the dish is not on this bill, which is reported like a bad ID.
                if (dtInput.Rows.Count > 0)
                {
                    strData = "CPCC " + strCode + "\r\n";
                    strData = strData + tableNum + "餐台催菜成功！\r\n已经通知厨房\r\n";
                    SeveData(strData, sFileName);

                    // Only the first row is printed, and its Print0 is passed as stored; the
                    // no-print setting is not filtered out here.
                    PrintMessageTag("菜品催菜单", tableNum + "餐台\r\n[" + dtInput.Rows[0]["MenuName"].ToString() + "]菜品催菜\r\n", dtInput.Rows[0]["Print0"].ToString());
                }
                else
                {
                    strData = "CPCC " + strCode + "\r\n";
                    strData = strData + "因菜品信息不正确，\r\n" + tableNum + "餐台催菜失败！\r\n";
                    SeveData(strData, sFileName);
                }
            }
            catch (System.Exception)
            {
                strData = "CPCC " + strCode + "\r\n";
                strData = strData + "系统发生错误," + tableNum + "餐台催菜失败！\r\n";
                SeveData(strData, sFileName);
            }
        }

        /// <summary>
        /// 点菜
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="strReadData"></param>
        private void AddConsum(string sFileName, string strReadData)
        {
            // Taken once; the same moment becomes the BuyTime of every inserted row and the date
            // part of a new InputID.
            DateTime inTime = gf.GetServerTime();
            string strInputID = "";
            int orderNum = 0;
            string[] arrData;
            string strFlag = "";
            string strCode = "";
            string strData = "";
            string strTmp = "";
            string strTmp1 = "";

            System.Collections.ArrayList arrTmp = new System.Collections.ArrayList();

            string strTableNum = ""; string strTableCustom = "";
            string strTmpMarks = "";
            try
            {
                string strTmp2 = strReadData;
                //分割字符串
                arrData = strTmp2.Split('\n');

                // The header line gives the command and terminal code, as in BackMenu.
                strFlag = arrData[0].Substring(0, 4);
                strCode = arrData[0].Substring(5, 3);

                // The reply header pads DC to five characters so the terminal code starts at the
                // same column as in every other reply.
                if (arrData.Length == 1)
                {
                    strData = "DC   " + strCode + "\r\n";
                    strData += "点菜信息无效！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Second line: table number at 0–3, a three-character field at 4–6 and a remark at
                // 19–30. Item lines follow from the third line on.
                strTableNum = arrData[1].Substring(0, 4).Trim();
                strTableCustom = arrData[1].Substring(4, 3);
                strTmpMarks = arrData[1].Substring(19, 12);//备注
                strTmpMarks = strTmpMarks.Trim();



                // Finds the table, its state and the OpenType of its type. OpenType "0" adds each
                // order to the table's running bill; any other value gives every order its own new
                // InputID and check-in.
                strTmp = "SELECT InputID,TableState,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + strTableNum.Replace("'", "''") + "'";
                DataTable dtTable = SqlHelper.ExecuteTables(CommandType.Text, strTmp);
                if (dtTable.Rows.Count == 0)
                {
                    strData = "DC   " + strCode + "\r\n";
                    strData += "点菜信息无效！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }



                // tbMenu collects the ordered items. The first three columns come from the
                // request, and the rest are filled from TBMenuList below. All columns are untyped,
                // so they hold strings.
                DataTable tbMenu = new DataTable();

                DataColumn dcol = new DataColumn("MenuID");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("Counts");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("Memos");
                tbMenu.Columns.Add(dcol);


                dcol = new DataColumn("MenuName");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("ClassID");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("PlaceID");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("UnitID");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("MenuType");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("SPrice");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("CPrice");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("Rate");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("MPrice");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("IsStock");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("UnitName");
                tbMenu.Columns.Add(dcol);

                dcol = new DataColumn("BuyType");
                tbMenu.Columns.Add(dcol);

                DataRow dr;
                // Item lines run from the third element to the one before last. The last element
                // is the empty string that follows ReadData's final \n.
                for (int j = 2; j < arrData.Length - 1; j++)
                {
                    dr = tbMenu.NewRow();

                    // Per item: menu ID at 8–12, count at 14–17, remark at 19–30, a two-character
                    // field at 32–33 and BuyType at 35. Each ID adds "A.MenuID=n OR " to the
                    // catalogue filter.
                    dr["MenuID"] = Convert.ToInt32(arrData[j].Substring(8, 5)).ToString();
                    strTmp1 = strTmp1 + "A.MenuID=" + dr["MenuID"] + " OR ";
                    dr["Counts"] = arrData[j].Substring(14, 4);
                    dr["Memos"] = arrData[j].Substring(19, 12);

                    arrTmp.Add(arrData[j].Substring(32, 2));
                    dr["BuyType"] = arrData[j].Substring(35, 1);

                    tbMenu.Rows.Add(dr);

                }

                // Any single item leaves more than ten trimmed characters ("A.MenuID=5 OR" is 13),
                // so this test rejects a request without items. Cutting three characters removes
                // the final "OR ".
                if (strTmp1.Trim().Length > 10)
                {
                    strTmp1 = strTmp1.Substring(0, strTmp1.Length - 3);
                }
                else
                {
                    strData = "DC   " + strCode + "\r\n";
                    strData += "菜品信息有误，点菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // IsCompo is read as MenuType, which the insert helpers later compare with "True"
                // and "False"; the unit name comes through a left join, so a missing unit leaves
                // it empty.
                strTmp = "SELECT A.MenuID MenuID,A.MenuName0 MenuName,A.ClassID ClassID,A.PlaceID PlaceID,A.UnitID UnitID,A.IsCompo MenuType,A.SPrice SPrice,A.CPrice CPrice,A.Rate Rate,A.MPrice MPrice,A.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuList A LEFT JOIN TBUnit B ON A.UnitID=B.UnitID WHERE " + strTmp1;

                DataTable dtTmpMenu = SqlHelper.ExecuteTables(CommandType.Text, strTmp);

                if (dtTmpMenu.Rows.Count == 0)
                {
                    strData = "DC   " + strCode + "\r\n";
                    strData += "菜品信息有误，点菜失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }



                // Catalogue values are copied into each request row by matching MenuID. An ID not
                // in the catalogue keeps empty catalogue columns, and the later decimal conversion
                // of its empty prices throws, ending in the failure reply.
                for (int i = 0; i < tbMenu.Rows.Count; i++)
                {
                    DataRow[] drMenu = dtTmpMenu.Select("MenuID='" + tbMenu.Rows[i]["MenuID"].ToString() + "'");
                    if (drMenu.Length > 0)
                    {
                        for (int j = 0; j < dtTmpMenu.Columns.Count; j++)
                        {
                            tbMenu.Rows[i][dtTmpMenu.Columns[j].ColumnName] = drMenu[0][dtTmpMenu.Columns[j].ColumnName].ToString();
                        }
                    }
                }

                // OpenType "0" appends to the table's current bill, so its InputID is reused.
                if (dtTable.Rows[0]["OpenType"].ToString() == "0")
                {

                    strInputID = dtTable.Rows[0]["InputID"].ToString();

                    //获取单号和顺序号
                    strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + strInputID + "'";
                    object tmpOrderNum = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (tmpOrderNum is DBNull)
                    {
                        orderNum = 0;
                    }
                    else
                    {
                        orderNum = Convert.ToInt32(tmpOrderNum);
                    }
                }
                else
                {
                    // Otherwise a new InputID is made from today's yyyyMMdd prefix plus the day's
                    // highest counter plus one, so counter 0041 leads to 0042. With none yet,
                    // DBNull turns into an empty string through ToString and the counter starts at
                    // 0001.
                    strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + inTime.ToString("yyyyMMdd") + "'";
                    strInputID = SqlHelper.ExecuteScalar(CommandType.Text, strCom).ToString();
                    if (strInputID == "")
                    {
                        strInputID = inTime.ToString("yyyyMMdd") + "0001";
                    }
                    else
                    {
                        strInputID = inTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(strInputID.Substring(8, 4)) + 1).ToString("0000");
                    }
                }

                //检索打印厨房打印
                strCom = "SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1";
                DataTable dtTmpPlace = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                string strUserIdTmp = ParamInfo.USER_ID;


                // State 1 (free) with OpenType "0" is refused, since such a table needs CheckIn
                // first. For other OpenTypes, the order itself creates the check-in (flag 1).
                if (dtTable.Rows[0]["TableState"].ToString() == "1")
                {
                    if (dtTable.Rows[0]["OpenType"].ToString() == "0")
                    {
                        strData = "DC   " + strCode + "\r\n";
                        strData += "因未开台，点菜失败！\r\n";
                        SeveData(strData, sFileName);
                        return;
                    }

                    // The first item's BuyType applies to the whole order, and the guest count is
                    // always "1".
                    AddConsum(1, strInputID, strTableNum, "1", tbMenu, inTime, tbMenu.Rows[0]["BuyType"].ToString());
                }
                else if (dtTable.Rows[0]["TableState"].ToString() == "2" || dtTable.Rows[0]["TableState"].ToString() == "5")//就餐
                {
                    // State 2 or 5: OpenType "0" adds to the open bill (flag 0), and other types
                    // again create a new check-in per order. Any other state is refused below.
                    if (dtTable.Rows[0]["OpenType"].ToString() == "0")
                    {
                        AddConsum(0, strInputID, strTableNum, "1", tbMenu, inTime, tbMenu.Rows[0]["BuyType"].ToString());
                    }
                    else
                    {
                        AddConsum(1, strInputID, strTableNum, "1", tbMenu, inTime, tbMenu.Rows[0]["BuyType"].ToString());
                    }

                }
                else
                {
                    strData = "DC   " + strCode + "\r\n";
                    strData += "点菜信息无效！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Success is written only after AddConsum returns; its exceptions land in the
                // catch below with the generic invalid-order message.
                strData = "DC   " + strCode + "\r\n";
                strData += "点菜成功！\r\n";
                SeveData(strData, sFileName);

            }
            catch (System.Exception)
            {
                // Every failure, whether parsing, lookup or insert, gets the same message, and
                // rows already inserted before the failure stay in the database.
                strData = "DC   " + strCode + "\r\n";
                strData += "点菜信息无效！\r\n";
                SeveData(strData, sFileName);
                return;
            }


        }



        /// <summary>
        /// Writes an order held in tbMenu. Flag 0 appends to the existing bill inputID. Flag 1
        /// creates a check-in for inputID, either settled on the spot (ParamInfo.ISDIRECTLY "0") or
        /// left open. An empty tbMenu does nothing.
        /// </summary>
        private void AddConsum(int flag, string inputID, string tableNo, string guestCount, DataTable tbMenu, DateTime inTime, string buyType)
        {

            try
            {
                SQLiteParameter[] prm;
                // Without rows nothing is written; the caller still answers success.
                if (tbMenu.Rows.Count == 0)
                {
                    return;
                }

                decimal moneyAmount = new decimal(0);//划菜金额
                decimal moneyCost = new decimal(0);//成本金额
                decimal moneyMenu = new decimal(0);//市场金额
                decimal tmp = new decimal(0);
                // Sums cost, market and sale value over the request rows. Two items at sale price
                // 15 plus one at 20 give moneyAmount 50.
                for (int i = 0; i < tbMenu.Rows.Count; i++)
                {
                    moneyCost = moneyCost + Convert.ToDecimal(tbMenu.Rows[i]["CPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]);
                    moneyMenu = moneyMenu + Convert.ToDecimal(tbMenu.Rows[i]["MPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]);
                    moneyAmount = moneyAmount + Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]);
                }



                // Flag 0 is the running-bill path for tables with OpenType "0".
                if (flag == 0)//满台
                {
                    // Highest existing OrderNo on the bill; the new rows are numbered from the
                    // next one.
                    strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + inputID + "'";
                    object tmpOrderNum = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    int orderNum = 0;
                    if (tmpOrderNum is DBNull)
                    {
                        orderNum = 0;
                    }
                    else
                    {
                        orderNum = Convert.ToInt32(tmpOrderNum);
                    }

                    //更新餐台信息
                    strCom = "UPDATE TBTableList SET Amount=Amount+" + moneyAmount + " WHERE TableID='" + tableNo.Replace("'", "''") + "'";
                    // Amount grows by the undiscounted sale total before the rows are inserted.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                    // isDisCount "1" tells InsertConsum not to apply a discount on this path.
                    InsertNewMenu(tbMenu, tableNo, inputID, orderNum, inTime, buyType, "1");



                }
                else//入账
                {


                    prm = new SQLiteParameter[45];

                    // ISDIRECTLY "0": the check-in is written as already settled, with payment
                    // equal to the total less the default discount. InsertNewMenu then gets "0",
                    // so each row's stored price is discounted too.
                    if (ParamInfo.ISDIRECTLY == "0")
                    {
                        tmp = new decimal(0);

                        prm[0] = new SQLiteParameter("@InputID", inputID);
                        prm[1] = new SQLiteParameter("@CheckInFlag", "0");
                        prm[2] = new SQLiteParameter("@TableID", tableNo);
                        prm[3] = new SQLiteParameter("@GuestCount", guestCount);
                        prm[4] = new SQLiteParameter("@GuestName", "");
                        prm[5] = new SQLiteParameter("@StrTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));

                        // Work date: an order placed before the earliest shift start (HHmm)
                        // belongs to the previous day. With an earliest start of 0600, an order at
                        // 02:30 (0230 < 0600) is booked on the day before.
                        strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                        string startTime = SqlHelper.ExecuteScalar(CommandType.Text, strCom).ToString();

                        if (startTime.Trim() == "")
                        {
                            prm[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            if (Convert.ToInt32(inTime.ToString("HHmm")) < Convert.ToInt32(startTime))
                            {
                                prm[6] = new SQLiteParameter("@StrWorkTime", inTime.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                prm[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                            }
                        }

                        prm[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                        prm[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                        prm[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);


                        // Shift choice: for each shift sorted by start time, the window runs from
                        // its start today to the next shift's start tomorrow, and the last shift
                        // wraps to the first. Later matches overwrite earlier ones, so the latest
                        // shift that has started today wins. With shifts 0600, 1100 and 1700,
                        // 13:00 selects 1100.
                        strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        DataTable dtOrder = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                        if (dtOrder.Rows.Count == 0)
                        {
                            prm[10] = new SQLiteParameter("@StrOrderID", "1");
                        }
                        else if (dtOrder.Rows.Count == 1)
                        {
                            prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            for (int i = 0; i < dtOrder.Rows.Count; i++)
                            {
                                if (i == dtOrder.Rows.Count - 1)
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                                    }
                                }
                            }
                        }


                        prm[11] = new SQLiteParameter("@GroupID", "");
                        prm[12] = new SQLiteParameter("@ConsumPrice", moneyAmount);
                        prm[13] = new SQLiteParameter("@BaseConsume", "0");
                        prm[14] = new SQLiteParameter("@Service", "0");
                        prm[15] = new SQLiteParameter("@Rate", "0");
                        prm[16] = new SQLiteParameter("@SumShould", moneyAmount);
                        // When no window matched, for example at 03:00 with the shifts above, the
                        // last shift by start time is used.
                        if (prm[10] == null)
                        {
                            prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[dtOrder.Rows.Count - 1]["OrderID"].ToString());
                        }




                        //折扣优惠          
                        strCom = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                        // Default discount type: DiscountFlag "0" always applies. "1" applies only
                        // when the column named after today's English weekday holds "1". Any other
                        // flag applies when the current yyMM lies between StrDate and EndDate,
                        // compared as integers.
                        DataTable dtDiscountType = SqlHelper.ExecuteTables(CommandType.Text, strCom);



                        decimal tmpDiscount = new decimal(0);



                        if (dtDiscountType.Rows.Count > 0)
                        {
                            // Every branch uses the same per-class ranges; they differ only in
                            // when the discount is in force.
                            if (dtDiscountType.Rows[0]["DiscountFlag"].ToString() == "0")
                            {
                                strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDiscountType.Rows[0]["DiscountID"].ToString();
                                DataTable dtDisRange = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                                for (int i = 0; i < dtDisRange.Rows.Count; i++)
                                {
                                    DataRow[] drTmp = tbMenu.Select("ClassID=" + dtDisRange.Rows[i]["ClassID"].ToString());
                                    for (int j = 0; j < drTmp.Length; j++)
                                    {
                                        // Each item whose class has a range entry contributes
                                        // SPrice × Counts × (1 - DiscountValue), so 2 × 50 at
                                        // DiscountValue 0.8 adds 20.
                                        tmpDiscount += Convert.ToDecimal(drTmp[j]["SPrice"]) * Convert.ToDecimal(drTmp[j]["Counts"]) * (1 - Convert.ToDecimal(dtDisRange.Rows[i]["DiscountValue"]));
                                    }
                                }
                            }
                            else if (dtDiscountType.Rows[0]["DiscountFlag"].ToString() == "1")
                            {
                                // DayOfWeek.ToString gives the English day name, so TBDiscountType
                                // needs a column with that exact name.
                                if (dtDiscountType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                                {
                                    strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDiscountType.Rows[0]["DiscountID"].ToString();
                                    DataTable dtDisRange = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                                    for (int i = 0; i < dtDisRange.Rows.Count; i++)
                                    {
                                        DataRow[] drTmp = tbMenu.Select("ClassID=" + dtDisRange.Rows[i]["ClassID"].ToString());
                                        for (int j = 0; j < drTmp.Length; j++)
                                        {
                                            tmpDiscount += Convert.ToDecimal(drTmp[j]["SPrice"]) * Convert.ToDecimal(drTmp[j]["Counts"]) * (1 - Convert.ToDecimal(dtDisRange.Rows[i]["DiscountValue"]));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The date check uses the local clock, not inTime.
                                if (Convert.ToInt32(dtDiscountType.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(dtDiscountType.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                                {
                                    strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDiscountType.Rows[0]["DiscountID"].ToString();
                                    DataTable dtDisRange = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                                    for (int i = 0; i < dtDisRange.Rows.Count; i++)
                                    {
                                        DataRow[] drTmp = tbMenu.Select("ClassID=" + dtDisRange.Rows[i]["ClassID"].ToString());
                                        for (int j = 0; j < drTmp.Length; j++)
                                        {
                                            tmpDiscount += Convert.ToDecimal(drTmp[j]["SPrice"]) * Convert.ToDecimal(drTmp[j]["Counts"]) * (1 - Convert.ToDecimal(dtDisRange.Rows[i]["DiscountValue"]));
                                        }
                                    }
                                }
                            }

                            prm[17] = new SQLiteParameter("@CardDisCount", tmpDiscount);

                            // The discount type is recorded only when it actually lowered the
                            // total.
                            if (tmpDiscount > 0)
                            {
                                prm[18] = new SQLiteParameter("@DisCountType", dtDiscountType.Rows[0]["DiscountID"].ToString());
                            }
                            else
                            {
                                prm[18] = new SQLiteParameter("@DisCountType", "");

                            }
                        }
                        else
                        {
                            prm[17] = new SQLiteParameter("@CardDisCount", "0");
                            prm[18] = new SQLiteParameter("@DisCountType", "");

                        }


                        prm[19] = new SQLiteParameter("@DisCountCard", "");
                        prm[20] = new SQLiteParameter("@PointCard", "");
                        prm[21] = new SQLiteParameter("@PointNum", "0");
                        prm[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                        prm[23] = new SQLiteParameter("@DJDisCount", "0");
                        prm[24] = new SQLiteParameter("@ReceivedCard", "0");
                        prm[25] = new SQLiteParameter("@MenberID", "");
                        prm[26] = new SQLiteParameter("@CardID", "");
                        prm[27] = new SQLiteParameter("@ReceivedTicket", "0");
                        prm[28] = new SQLiteParameter("@ReceivedIC", "0");
                        prm[29] = new SQLiteParameter("@ICCardNO", "");
                        // ISROUNDING sets how total minus discount becomes the cash amount: 1
                        // rounds up, 2 rounds down, 3 rounds to the nearest with halves away from
                        // zero, and anything else keeps it unrounded. 87.5 becomes 88, 87 and 88
                        // respectively.
                        if (ParamInfo.ISROUNDING == "1")
                        {
                            tmp = Math.Ceiling(Convert.ToDecimal(moneyAmount) - Convert.ToDecimal(prm[17].Value.ToString()));

                        }
                        else if (ParamInfo.ISROUNDING == "2")
                        {
                            tmp = Math.Floor(Convert.ToDecimal(moneyAmount) - Convert.ToDecimal(prm[17].Value.ToString()));

                        }
                        else if (ParamInfo.ISROUNDING == "3")
                        {
                            tmp = Math.Round(Convert.ToDecimal(moneyAmount) - Convert.ToDecimal(prm[17].Value.ToString()), 0, MidpointRounding.AwayFromZero);

                        }
                        else
                        {
                            tmp = Convert.ToDecimal(moneyAmount) - Convert.ToDecimal(prm[17].Value.ToString());

                        }


                        prm[30] = new SQLiteParameter("@ReceivedCredit", "0");
                        prm[31] = new SQLiteParameter("@CompanyID", "");
                        prm[32] = new SQLiteParameter("@IsSettle", "2");
                        prm[33] = new SQLiteParameter("@SettleType", "4");

                        // A discount larger than the total would give a negative amount, which is
                        // clamped to 0.
                        if (tmp < 0)
                        {
                            tmp = 0;
                        }

                        prm[34] = new SQLiteParameter("@ReceivedCash", tmp);//金额=总额-折扣

                        prm[35] = new SQLiteParameter("@SumCost", moneyCost);
                        prm[36] = new SQLiteParameter("@MPrice", moneyMenu);
                        prm[37] = new SQLiteParameter("@Memos", "先付款手动结账");
                        prm[38] = new SQLiteParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The end fields repeat the start work date and shift, since this check-in
                        // opens and settles in the same step.
                        prm[39] = new SQLiteParameter("@EndWorkTime", prm[6].Value.ToString());
                        prm[40] = new SQLiteParameter("@EndUserID", ParamInfo.USER_ID);
                        prm[41] = new SQLiteParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                        prm[42] = new SQLiteParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                        prm[43] = new SQLiteParameter("@EndOrderID", prm[10].Value.ToString());
                        prm[44] = new SQLiteParameter("Invoice", "0");



                        // The 45 parameters are bound by name to the statement that
                        // GetInserTBCheckInQuery returns.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), prm);




                        // The table's Deposit is reduced by the cash amount.
                        strCom = "UPDATE TBTableList SET Deposit=Deposit-" + prm[34].Value.ToString() + " WHERE TableID='" + tableNo.Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);


                        // Rows start after OrderNo 0 because the check-in is new.
                        InsertNewMenu(tbMenu, tableNo, inputID, 0, inTime, buyType, ParamInfo.ISDIRECTLY);

                        //更新当前账单金额
                        strCom = "UPDATE TBTableList SET TableState=2,Amount=Amount+" + moneyAmount + ",CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID='" + tableNo.Replace("'", "''") + "'";
                        // The table becomes open (state 2), Amount grows by the undiscounted
                        // total, and CheckInTime uses the local clock rather than inTime.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);


                        // PRINTPAGE0 is the number of bill copies; "0" prints none.
                        if (ParamInfo.PRINTPAGE0 != "0")
                        {
                            decimal moneyTmp = new decimal(0);
                            string msgBottom = "欢迎光临" + ParamInfo.SHOP_NM + "(Tel:" + ParamInfo.PHONE + ")";
                            DsReport.CheckOutDataTable dt = new DsReport.CheckOutDataTable();

                            for (int i = 0; i < tbMenu.Rows.Count; i++)
                            {
                                DataRow dr = dt.NewRow();
                                dr["NM"] = tbMenu.Rows[i]["MenuName"].ToString();
                                dr["NUM"] = Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]).ToString("0") + "×" + Convert.ToDecimal(tbMenu.Rows[i]["Counts"]).ToString("0");
                                // Each line total is rounded to one decimal before moneyTmp sums
                                // it, so moneyTmp can differ slightly from moneyAmount.
                                dr["PC"] = Convert.ToDecimal(Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"])).ToString("0.0");
                                dt.Rows.Add(dr);
                                moneyTmp += Convert.ToDecimal(dr["PC"]);
                            }

                            ReportParameter[] prmPriAll = new ReportParameter[7];

                            prmPriAll[0] = new ReportParameter("InputID", "账单号：" + inputID);
                            // Same label rule as PrintMenu: table number, or the four-digit
                            // counter of the InputID.
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                prmPriAll[1] = new ReportParameter("TableID", "餐台号：" + tableNo);
                            }
                            else
                            {
                                prmPriAll[1] = new ReportParameter("TableID", "顺序号：" + inputID.Trim().Substring(8, 4));
                            }
                            prmPriAll[2] = new ReportParameter("PriceA", "消费总额：" + moneyTmp.ToString("0.0"));
                            // When the payable tmp differs from the slip total, the difference is
                            // printed as the scheme discount, so it also contains any ISROUNDING
                            // effect: 87.5 rounded up to 88 shows -0.5.
                            if (moneyTmp != tmp)
                            {
                                string strMsg = "方案打折：" + Convert.ToDecimal(moneyTmp - tmp).ToString("0.0") + "\r\n";
                                strMsg += "应付金额：" + tmp.ToString("0.0");

                                prmPriAll[3] = new ReportParameter("InType", strMsg);
                            }
                            else
                            {
                                prmPriAll[3] = new ReportParameter("InType", "应付金额：" + moneyTmp.ToString("0.0"));
                            }

                            prmPriAll[4] = new ReportParameter("InUser", "收银员：" + ParamInfo.USER_NAME);
                            prmPriAll[5] = new ReportParameter("InTime", "收银时间：" + inTime.ToString());
                            prmPriAll[6] = new ReportParameter("Msg", msgBottom);

                            // Each copy is a separate call with the same table and parameters.
                            for (int i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); i++)
                            {
                                PrintCheckOutTag(dt, prmPriAll);
                            }
                        }




                    }
                    else
                    {
                        // Otherwise an open check-in is written: IsSettle "0", SettleType "5", and
                        // zero for the payable and settlement fields. The end fields stay blank
                        // until settlement.
                        prm = new SQLiteParameter[45];
                        prm[0] = new SQLiteParameter("@InputID", inputID);
                        prm[1] = new SQLiteParameter("@CheckInFlag", "0");
                        prm[2] = new SQLiteParameter("@TableID", tableNo);
                        prm[3] = new SQLiteParameter("@GuestCount", guestCount);
                        prm[4] = new SQLiteParameter("@GuestName", "");
                        prm[5] = new SQLiteParameter("@StrTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));

                        strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                        string startTime = SqlHelper.ExecuteScalar(CommandType.Text, strCom).ToString();

                        if (startTime.Trim() == "")
                        {
                            prm[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            if (Convert.ToInt32(inTime.ToString("HHmm")) < Convert.ToInt32(startTime))
                            {
                                prm[6] = new SQLiteParameter("@StrWorkTime", inTime.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                prm[6] = new SQLiteParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                            }
                        }

                        prm[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                        prm[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                        prm[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);


                        strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        DataTable dtOrder = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                        if (dtOrder.Rows.Count == 0)
                        {
                            prm[10] = new SQLiteParameter("@StrOrderID", "1");
                        }
                        else if (dtOrder.Rows.Count == 1)
                        {
                            prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            for (int i = 0; i < dtOrder.Rows.Count; i++)
                            {
                                if (i == dtOrder.Rows.Count - 1)
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                                    }
                                }
                            }
                        }



                        prm[11] = new SQLiteParameter("@GroupID", "");
                        prm[12] = new SQLiteParameter("@ConsumPrice", moneyAmount);
                        prm[13] = new SQLiteParameter("@BaseConsume", "0");
                        prm[14] = new SQLiteParameter("@Service", "0");
                        prm[15] = new SQLiteParameter("@Rate", "0");
                        // SumShould stays 0 here, unlike the settled branch, where it is the sale
                        // total.
                        prm[16] = new SQLiteParameter("@SumShould", "0");
                        if (prm[10] == null)
                        {
                            prm[10] = new SQLiteParameter("@StrOrderID", dtOrder.Rows[dtOrder.Rows.Count - 1]["OrderID"].ToString());
                        }
                        prm[17] = new SQLiteParameter("@CardDisCount", "0");
                        prm[18] = new SQLiteParameter("@DisCountType", "");
                        prm[19] = new SQLiteParameter("@DisCountCard", "");
                        prm[20] = new SQLiteParameter("@PointCard", "");
                        prm[21] = new SQLiteParameter("@PointNum", "0");
                        prm[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                        prm[23] = new SQLiteParameter("@DJDisCount", "0");
                        prm[24] = new SQLiteParameter("@ReceivedCard", "0");
                        prm[25] = new SQLiteParameter("@MenberID", "");
                        prm[26] = new SQLiteParameter("@CardID", "");
                        prm[27] = new SQLiteParameter("@ReceivedTicket", "0");
                        prm[28] = new SQLiteParameter("@ReceivedIC", "0");
                        prm[29] = new SQLiteParameter("@ICCardNO", "");
                        prm[30] = new SQLiteParameter("@ReceivedCredit", "0");
                        prm[31] = new SQLiteParameter("@CompanyID", "");
                        prm[32] = new SQLiteParameter("@IsSettle", "0");
                        prm[33] = new SQLiteParameter("@SettleType", "5");
                        prm[34] = new SQLiteParameter("@ReceivedCash", "0");
                        prm[35] = new SQLiteParameter("@SumCost", "0");
                        prm[36] = new SQLiteParameter("@MPrice", "0");
                        prm[37] = new SQLiteParameter("@Memos", "先付款手动结账");
                        prm[38] = new SQLiteParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        prm[39] = new SQLiteParameter("@EndWorkTime", "");
                        prm[40] = new SQLiteParameter("@EndUserID", "");
                        prm[41] = new SQLiteParameter("@EndPlaceID", "");
                        prm[42] = new SQLiteParameter("@EndCounterID", "0");
                        prm[43] = new SQLiteParameter("@EndOrderID", "0");
                        prm[44] = new SQLiteParameter("Invoice", "0");

                        SqlHelper.ExecuteNonQuery(CommandType.Text, GetInserTBCheckInQuery(), prm);





                        // InsertNewMenu1 inserts and prints the rows with the sale total in the
                        // slip title; the table's Amount is not changed on this path.
                        InsertNewMenu1(inputID, tbMenu, tableNo, 0, inTime, moneyAmount, buyType);

                        //更新餐台信息
                        strCom = "UPDATE TBTableList SET TableState=2,CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID='" + tableNo.Replace("'", "''") + "'";
                        // The table is marked open with a fresh CheckInTime from the local clock.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
                    }

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the order rows for a new open check-in, lowers stock, prints one pick-up slip of
        /// all items locally and returns the last OrderNo used. It changes tbMenu in place: set
        /// menus are replaced by their components.
        /// </summary>
        private int InsertNewMenu1(string inputID, DataTable tbMenu, string tableNum, int orderNum, DateTime inTime, decimal price, string buyType)
        {
            DsReport.AddConsumDataTable dt = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable dtTmp = new DsReport.AddConsumDataTable();
            try
            {
                DataRow dr;

                // Rows with ClassID 2 are handled as set menus: the set row is inserted itself,
                // one component row per TBMenuCompose entry is appended, and the set row is
                // removed.
                DataRow[] dr112 = tbMenu.Select("ClassID=2");
                DataTable tbTmp = new DataTable();
                if (dr112.Length > 0)
                {
                    for (int i = 0; i < dr112.Length; i++)
                    {
                        // Set rows are numbered first, before any normal item.
                        orderNum = orderNum + 1;
                        InsertConsum(dr112[i], inputID, orderNum, inTime, buyType, "1");
                        strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + dr112[i]["MenuID"].ToString();
                        tbTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom);


                        for (int j = 0; j < tbTmp.Rows.Count; j++)
                        {

                            dr = tbMenu.NewRow();
                            dr["MenuID"] = tbTmp.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = tbTmp.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = tbTmp.Rows[j]["PlaceID"].ToString();
                            dr["IsStock"] = tbTmp.Rows[j]["IsStock"].ToString();
                            dr["Memos"] = dr112[i]["Memos"].ToString();
                            dr["UnitName"] = tbTmp.Rows[j]["UnitName"].ToString();
                            // Components are marked "True", so the loop below lowers their stock
                            // and lists them on the slip without inserting consumption rows for
                            // them.
                            dr["MenuType"] = "True";
                            // Component count is Nums × set count, so 2 sets with Nums 0.5 give 1.
                            dr["Counts"] = Convert.ToDecimal(tbTmp.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dr112[i]["Counts"].ToString());
                            tbMenu.Rows.Add(dr);

                        }
                        // Removing the set row from tbMenu does not affect dr112, which was taken
                        // before the loop.
                        tbMenu.Rows.Remove(dr112[i]);
                    }
                }




                //处理普通菜
                for (int i = 0; i < tbMenu.Rows.Count; i++)
                {
                    //添加点单记录
                    if (tbMenu.Rows[i]["MenuType"].ToString().Trim() == "False")
                    {
                        // Only rows with MenuType "False" get a consumption record; their numbers
                        // continue after the set rows inserted above.
                        orderNum = orderNum + 1;
                        InsertConsum(tbMenu.Rows[i], inputID, orderNum, inTime, buyType, "1");
                    }


                    //减少库存
                    if (tbMenu.Rows[i]["IsStock"].ToString() == "1")
                    {
                        // Flag 1 subtracts stock, and IsStock "1" also updates the item's own
                        // stock row.
                        SetStockInfo(tbMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(tbMenu.Rows[i]["Counts"].ToString()), 1, 1, tbMenu.Rows[i]["PlaceID"].ToString());
                    }
                    else
                    {
                        SetStockInfo(tbMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(tbMenu.Rows[i]["Counts"].ToString()), 1, 0, tbMenu.Rows[i]["PlaceID"].ToString());
                    }



                    // Every remaining row, component or not, becomes one slip line with its remark
                    // text as stored.
                    dr = dt.NewRow();
                    dr["NM"] = tbMenu.Rows[i]["MenuName"].ToString();
                    dr["NUM"] = Convert.ToDecimal(tbMenu.Rows[i]["Counts"].ToString()).ToString("0") + "/" + tbMenu.Rows[i]["UnitName"].ToString();
                    dr["MSG"] = tbMenu.Rows[i]["Memos"].ToString();

                    dt.Rows.Add(dr);
                }

                // The title carries the total passed in as price, labelled by table number or by
                // InputID from character 8 on, following PRINTNUMTYPE.
                if (ParamInfo.PRINTNUMTYPE == "0")
                {
                    PrintAddConsmumTag("领菜单 (" + tableNum + ")" + "\r\n消费总额：" + price.ToString("0.0"), "", "", "", dt);
                }
                else
                {
                    PrintAddConsmumTag("领菜单 (" + inputID.Substring(8) + ")" + "\r\n消费总额：" + price.ToString("0.0"), "", "", "", dt);
                }

                // Callers can continue numbering from the returned value.
                return orderNum;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Inserts and prints an order for an existing bill or a newly settled check-in. It expands
        /// set menus, then for each consuming place inserts that place's items, lowers stock and
        /// prints a kitchen slip, and finally prints delivery slips grouped by delivery printer.
        /// </summary>
        private void InsertNewMenu(DataTable tbMenu1, string tableNum, string inputID, int orderNum, DateTime inTime, string buyType, string isDisCount)
        {
            DsReport.AddConsumDataTable dt = new DsReport.AddConsumDataTable();
            DsReport.AddConsumDataTable dtTmp = new DsReport.AddConsumDataTable();
            DataRow[] drTmp;
            DataRow dr;

            // Works on a copy, so the caller's table keeps its set-menu rows for the bill it
            // prints afterwards.
            DataTable tbMenu = tbMenu1.Copy();

            string strPrint0 = "";
            try
            {
                // Same set-menu expansion as InsertNewMenu1, with isDisCount passed on so set rows
                // can be discounted too.
                DataRow[] dr112 = tbMenu.Select("ClassID=2");
                DataTable tbTmp = new DataTable();
                if (dr112.Length > 0)
                {
                    for (int i = 0; i < dr112.Length; i++)
                    {
                        orderNum = orderNum + 1;
                        InsertConsum(dr112[i], inputID, orderNum, inTime, buyType, isDisCount);
                        strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN TBMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID=" + dr112[i]["MenuID"].ToString();
                        tbTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom);

                        for (int j = 0; j < tbTmp.Rows.Count; j++)
                        {

                            dr = tbMenu.NewRow();
                            dr["MenuID"] = tbTmp.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = tbTmp.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = tbTmp.Rows[j]["PlaceID"].ToString();
                            dr["IsStock"] = tbTmp.Rows[j]["IsStock"].ToString();
                            dr["Memos"] = dr112[i]["Memos"].ToString();
                            dr["UnitName"] = tbTmp.Rows[j]["UnitName"].ToString();
                            dr["MenuType"] = "True";
                            dr["Counts"] = Convert.ToDecimal(tbTmp.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dr112[i]["Counts"].ToString());
                            tbMenu.Rows.Add(dr);

                        }

                        tbMenu.Rows.Remove(dr112[i]);
                    }


                }

                // Only places with IsConsume=1 take part in inserting and printing.
                strCom = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                DataTable tbPlace = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                // Only items whose PlaceID equals the PlaceID of such a place are inserted and
                // printed here.
                for (int i = 0; i < tbPlace.Rows.Count; i++)
                {
                    dt = new DsReport.AddConsumDataTable();
                    // Each place gets a fresh slip table, so a slip lists only that place's items.
                    drTmp = tbMenu.Select("PlaceID='" + tbPlace.Rows[i]["PlaceID"].ToString() + "'");
                    for (int j = 0; j < drTmp.Length; j++)
                    {
                        if (drTmp[j]["MenuType"].ToString().Trim() == "False")
                        {
                            // OrderNo continues from the caller's value; a bill whose highest is 7
                            // gets 8, 9 and so on.
                            orderNum = orderNum + 1;
                            InsertConsum(drTmp[j], inputID, orderNum, inTime, buyType, isDisCount);
                        }
                        string strTmp = "";

                        // A PlaceID listing several places falls back to ParamInfo.PLACE_ID for
                        // the stock update.
                        if (drTmp[j]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strTmp = ParamInfo.PLACE_ID;


                        }
                        else
                        {
                            strTmp = drTmp[j]["PlaceID"].ToString();
                        }
                        //减少库存
                        if (drTmp[j]["IsStock"].ToString() == "1")
                        {
                            SetStockInfo(drTmp[j]["MenuID"].ToString(), Convert.ToDecimal(drTmp[j]["Counts"].ToString()), 1, 1, strTmp);
                        }
                        else
                        {
                            SetStockInfo(drTmp[j]["MenuID"].ToString(), Convert.ToDecimal(drTmp[j]["Counts"].ToString()), 1, 0, strTmp);
                        }






                        dr = dt.NewRow();
                        dr["NM"] = drTmp[j]["MenuName"].ToString();
                        dr["NUM"] = Convert.ToDecimal(drTmp[j]["Counts"].ToString()).ToString("0") + "/" + drTmp[j]["UnitName"].ToString();
                        // A Memos value of "0" or blank prints no remark. Otherwise the value is
                        // read as a RemarkID and its name printed, or left empty when no such
                        // remark exists; a non-numeric value throws and fails the whole order.
                        if (drTmp[j]["Memos"].ToString().Trim() == "0" || drTmp[j]["Memos"].ToString().Trim() == "")
                        {
                            dr["MSG"] = "";
                        }
                        else
                        {
                            strCom = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + Convert.ToInt64(drTmp[j]["Memos"].ToString().Trim()).ToString();
                            object objMemo = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                            if (objMemo != null)
                            {
                                dr["MSG"] = objMemo.ToString();
                            }
                            else
                            {
                                dr["MSG"] = "";
                            }
                        }


                        dt.Rows.Add(dr);









                    }

                    #region 执行厨房打印




                    // Slips are printed only for places that had items.
                    if (drTmp.Length > 0)
                    {
                        // A place with a PlaceID list prints locally through the empty printer
                        // name.
                        if (tbPlace.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strPrint0 = "";
                        }
                        else
                        {
                            if (tbPlace.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                strPrint0 = "不打印";
                            }
                            else if (tbPlace.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                strPrint0 = "不打印";
                            }
                            else if (tbPlace.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                strPrint0 = "";
                            }
                            else
                            {
                                strPrint0 = tbPlace.Rows[i]["Print0"].ToString().Trim();
                            }


                        }

                        string strTmp = "";
                        // BuyType 1, 2 and 3 map to a label word on the slip; 0 and other values
                        // print none.
                        if (buyType == "0")
                        {
                            strTmp = "";
                        }
                        else if (buyType == "1")
                        {
                            strTmp = "叫起";
                        }
                        else if (buyType == "2")
                        {
                            strTmp = "急起";
                        }
                        else if (buyType == "3")
                        {
                            strTmp = "起菜";
                        }
                        else
                        {
                            strTmp = "";
                        }

                        if (strPrint0 != "不打印")
                        {
                            #region 同点单单

                            // Same page modes as PrintBackMenuTag: PRINTTYPE1 "0" prints all items
                            // on each slip; otherwise one slip per item, each PRINTPAGE1 times.
                            if (ParamInfo.PRINTTYPE1 == "0")
                            {
                                for (int j = 0; j < Convert.ToInt32(ParamInfo.PRINTPAGE1); j++)
                                {
                                    if (ParamInfo.PRINTNUMTYPE == "0")
                                    {
                                        PrintAddConsmumTag("点菜单 (" + tableNum + ")", strTmp, "", strPrint0, dt);
                                    }
                                    else
                                    {
                                        PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", strTmp, "", strPrint0, dt);
                                    }
                                }

                            }
                            else
                            {
                                // Each item is copied into its own one-row table before printing.
                                for (int k = 0; k < dt.Rows.Count; k++)
                                {
                                    dtTmp = new DsReport.AddConsumDataTable();
                                    DataRow tmp = dtTmp.NewRow();
                                    for (int j = 0; j < dt.Columns.Count; j++)
                                    {
                                        tmp[j] = dt.Rows[k][j];
                                    }
                                    dtTmp.Rows.Add(tmp);

                                    for (int j = 0; j < Convert.ToInt32(ParamInfo.PRINTPAGE1); j++)
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTag("点菜单 (" + tableNum + ")", strTmp, "", strPrint0, dtTmp);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTag("点菜单 (" + inputID.Substring(8) + ")", strTmp, "", strPrint0, dtTmp);
                                        }
                                    }

                                }

                            }
                            #endregion

                        }                        
                    }


                    #endregion
                }

                #region 传菜



                strCom = "";
                // Delivery slips cover places with a delivery printer, ordered by that printer so
                // places sharing one are adjacent. Items of consecutive places with the same
                // printer go onto one slip; a change of printer prints the collected slip and
                // starts a new one.
                strCom = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                tbPlace = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                strPrint0 = "";
                dt = new DsReport.AddConsumDataTable();
                for (int i = 0; i < tbPlace.Rows.Count; i++)
                {
                    // The empty start value lets the first place join the group without printing
                    // anything.
                    if (strPrint0 == tbPlace.Rows[i]["Print0"].ToString().Trim() || strPrint0 == "")
                    {
                        strPrint0 = tbPlace.Rows[i]["Print0"].ToString().Trim();

                        drTmp = tbMenu.Select("PlaceID='" + tbPlace.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < drTmp.Length; j++)
                        {
                            dr = dt.NewRow();
                            dr["NM"] = drTmp[j]["MenuName"].ToString();
                            dr["NUM"] = Convert.ToDecimal(drTmp[j]["Counts"].ToString()).ToString("0") + "/" + drTmp[j]["UnitName"].ToString();
                            if (drTmp[j]["Memos"].ToString().Trim() == "0" || drTmp[j]["Memos"].ToString().Trim() == "")
                            {
                                dr["MSG"] = "";
                            }
                            else
                            {
                                strCom = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + Convert.ToInt64(drTmp[j]["Memos"].ToString().Trim()).ToString();
                                object objMemo = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (objMemo != null)
                                {
                                    dr["MSG"] = objMemo.ToString();
                                }
                                else
                                {
                                    dr["MSG"] = "";
                                }
                            }


                            dt.Rows.Add(dr);
                        }

                    }
                    else
                    {
                        // A group without items is not printed.
                        if (dt.Rows.Count > 0)
                        {
                            if (ParamInfo.PRINTNUMTYPE == "0")
                            {
                                PrintAddConsmumTag("传菜单 (" + tableNum + ")", "即起", "", strPrint0, dt);
                            }
                            else
                            {
                                PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", "", strPrint0, dt);
                            }
                        }

                        // A new slip table starts with the current place's items and printer.
                        dt = new DsReport.AddConsumDataTable();
                        strPrint0 = tbPlace.Rows[i]["Print0"].ToString().Trim();
                        drTmp = tbMenu.Select("PlaceID='" + tbPlace.Rows[i]["PlaceID"].ToString() + "'");
                        for (int j = 0; j < drTmp.Length; j++)
                        {
                            dr = dt.NewRow();
                            dr["NM"] = drTmp[j]["MenuName"].ToString();
                            dr["NUM"] = Convert.ToDecimal(drTmp[j]["Counts"].ToString()).ToString("0") + "/" + drTmp[j]["UnitName"].ToString();
                            if (drTmp[j]["Memos"].ToString().Trim() == "0" || drTmp[j]["Memos"].ToString().Trim() == "")
                            {
                                dr["MSG"] = "";
                            }
                            else
                            {
                                strCom = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + Convert.ToInt64(drTmp[j]["Memos"].ToString().Trim()).ToString();
                                object objMemo = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (objMemo != null)
                                {
                                    dr["MSG"] = objMemo.ToString();
                                }
                                else
                                {
                                    dr["MSG"] = "";
                                }
                            }


                            dt.Rows.Add(dr);
                        }

                    }

                }

                // Flushes the last group after the loop.
                if (dt.Rows.Count > 0)
                {
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        PrintAddConsmumTag("传菜单 (" + tableNum + ")", "即起", "", strPrint0, dt);
                    }
                    else
                    {
                        PrintAddConsmumTag("传菜单 (" + inputID.Substring(8) + ")", "即起", "", strPrint0, dt);
                    }
                }


                #endregion



            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Inserts one active consumption row (BuyFlag 1, CountFlag 1, States 0, TerminalID 0) for
        /// dr. When isDicount is "0", the default discount's rate for dr's class is applied to
        /// SPrice.
        /// </summary>
        private void InsertConsum(DataRow dr, string inputID, int orderNum, DateTime inTime, string buyType, string isDicount)
        {
            try
            {
                SQLiteParameter[] prm;

                prm = new SQLiteParameter[21];
                prm[0] = new SQLiteParameter("@InputID", inputID);
                prm[1] = new SQLiteParameter("@OrderNo", orderNum);
                prm[2] = new SQLiteParameter("@MenuID", dr["MenuID"].ToString());


                // Rate 1 leaves the price unchanged. The three discount modes match AddConsum, but
                // the range is looked up for this row's class only, and a class without an entry
                // keeps rate 1.
                decimal disRate = new decimal(1);
                // Callers pass "1" for the running-bill path and ParamInfo.ISDIRECTLY otherwise.
                if (isDicount == "0")
                {
                    strCom = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                    DataTable dtDiscountType = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                    if (dtDiscountType.Rows.Count > 0)
                    {

                        if (dtDiscountType.Rows[0]["DiscountFlag"].ToString() == "0")//部分折扣
                        {
                            strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDiscountType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                            DataTable dtTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                            if (dtTmp.Rows.Count > 0)
                            {
                                disRate = Convert.ToDecimal(dtTmp.Rows[0]["DiscountValue"]);
                            }
                        }
                        else if (dtDiscountType.Rows[0]["DiscountFlag"].ToString() == "1")//周未使用
                        {
                            if (dtDiscountType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                            {
                                strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDiscountType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                                DataTable dtTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                                if (dtTmp.Rows.Count > 0)
                                {
                                    disRate = Convert.ToDecimal(dtTmp.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(dtDiscountType.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && Convert.ToInt32(dtDiscountType.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                            {
                                strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + dtDiscountType.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString();
                                DataTable dtTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                                if (dtTmp.Rows.Count > 0)
                                {
                                    disRate = Convert.ToDecimal(dtTmp.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                    }
                }


                // SPrice 30 with DiscountValue 0.9 stores 27.
                prm[3] = new SQLiteParameter("@SPrice", Convert.ToDecimal(dr["SPrice"].ToString()) * disRate);
                prm[4] = new SQLiteParameter("@CPrice", dr["CPrice"].ToString());
                prm[5] = new SQLiteParameter("@MPrice", dr["MPrice"].ToString());
                prm[6] = new SQLiteParameter("@Rate", dr["Rate"].ToString());
                prm[7] = new SQLiteParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                prm[8] = new SQLiteParameter("@BuyFlag", "1");
                prm[9] = new SQLiteParameter("@TargetID", "");
                prm[10] = new SQLiteParameter("@BuyType", buyType);
                prm[11] = new SQLiteParameter("@Counts", dr["Counts"].ToString());
                prm[12] = new SQLiteParameter("@CountFlag", "1");
                prm[13] = new SQLiteParameter("@States", "0");
                prm[14] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                prm[15] = new SQLiteParameter("@TerminalID", "0");
                prm[16] = new SQLiteParameter("@Memos", dr["Memos"].ToString());


                // A PlaceID list with several entries is stored as ParamInfo.PLACE_ID.
                string[] strTmp = dr["PlaceID"].ToString().Split(',');
                string strPlaceId = "";
                if (strTmp.Length > 1)
                {
                    prm[17] = new SQLiteParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    prm[17] = new SQLiteParameter("@PlaceID", strTmp[0]);
                }

                strPlaceId = prm[17].Value.ToString();

                prm[18] = new SQLiteParameter("@MenuType", dr["MenuType"].ToString());
                prm[19] = new SQLiteParameter("@UnitID", dr["UnitID"].ToString());
                prm[20] = new SQLiteParameter("@ClassID", dr["ClassID"].ToString());

                strCom = "INSERT INTO TBConsumList ";
                strCom += "(InputID,";
                strCom += "OrderNo,";
                strCom += "MenuID,";
                strCom += "SPrice,";
                strCom += "CPrice,";
                strCom += "MPrice,";
                strCom += "Rate,";
                strCom += "BuyTime,";
                strCom += "BuyFlag,";
                strCom += "TargetID,";
                strCom += "BuyType,";
                strCom += "Counts,";
                strCom += "CountFlag,";
                strCom += "States,";
                strCom += "InUser,";
                strCom += "TerminalID,";
                strCom += "Memos,";
                strCom += "PlaceID,";
                strCom += "MenuType,";
                strCom += "UnitID,";
                strCom += "ClassID)";
                strCom += "VALUES";
                strCom += "(@InputID,";
                strCom += "@OrderNo,";
                strCom += "@MenuID,";
                strCom += "@SPrice,";
                strCom += "@CPrice,";
                strCom += "@MPrice,";
                strCom += "@Rate,";
                strCom += "@BuyTime,";
                strCom += "@BuyFlag,";
                strCom += "@TargetID,";
                strCom += "@BuyType,";
                strCom += "@Counts,";
                strCom += "@CountFlag,";
                strCom += "@States,";
                strCom += "@InUser,";
                strCom += "@TerminalID,";
                strCom += "@Memos,";
                strCom += "@PlaceID,";
                strCom += "@MenuType,";
                strCom += "@UnitID,";
                strCom += "@ClassID)";


                // Rethrows through the catch so the handler's catch writes the reply.
                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Links the bills of two open tables into one group through TBCheckIn.GroupID and logs the
        /// link in TBTableChange.
        /// </summary>
        private void MergerTable(string sFileName, string strReadData)
        {
            string strCode = "";
            string strTable1 = "";
            string strTable2 = "";
            string tmpNum = "";
            string tmpNum1 = "";
            string strData = "";

            SQLiteParameter[] prm;

            DataTable dtTable;
            DataTable dtTable1;

            try
            {
                // First table at 9–12 and second at 17–20; the three-character fields after each
                // table (13–15 and 21–23) are only echoed in the reply.
                strCode = strReadData.Substring(5, 3).Trim();
                strTable1 = strReadData.Substring(9, 4).Trim();
                strTable2 = strReadData.Substring(17, 4).Trim();
                tmpNum = strReadData.Substring(13, 3).Trim();
                tmpNum1 = strReadData.Substring(21, 3).Trim();

                // Both tables must be in state 2. GroupID comes from each table's current
                // check-in, trimmed.
                strCom = "SELECT  InputID,(SELECT RTRIM(LTRIM(GroupID)) FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE TableID='" + strTable1.Replace("'", "''") + "' AND TableState=2";
                dtTable = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtTable.Rows.Count == 0)
                {
                    strData = "BT   " + strCode + "\r\n";
                    strData += "并台失败！\r\n";
                    strData += strTable1 + "台号信息不正确！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                strCom = "SELECT  InputID,(SELECT RTRIM(LTRIM(GroupID)) FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE TableID='" + strTable2.Replace("'", "''") + "' AND TableState=2";
                dtTable1 = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtTable1.Rows.Count == 0)
                {
                    strData = "BT   " + strCode + "\r\n";
                    strData += "并台失败！\r\n";
                    strData += strTable2 + "台号信息不正确！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }


                // Groups join only tables whose OpenType is not "1"; either table with OpenType
                // "1" causes a refusal.
                if (dtTable1.Rows[0]["OpenType"].ToString().Trim() == "1" || dtTable.Rows[0]["OpenType"].ToString().Trim() == "1")//如果是先付款，则不能并台
                {
                    strData = "BT   " + strCode + "\r\n";
                    strData += "并台失败！\r\n";
                    strData += "先付款餐台不能进学并台！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Both already grouped: the same group means nothing needs to change.
                if (dtTable.Rows[0]["GroupID"].ToString().Trim() != "" && dtTable1.Rows[0]["GroupID"].ToString().Trim() != "")
                {
                    if (dtTable.Rows[0]["GroupID"].ToString().Trim() == dtTable1.Rows[0]["GroupID"].ToString().Trim())
                    {
                        strData = "BT   " + strCode + "\r\n";
                        strData = strData + strTable1 + tmpNum + "+" + strTable2 + tmpNum1 + "\r\n";
                        strData += "并台成功！\r\n";
                        // This reply is written again, identically, by the common success step
                        // below.
                        SeveData(strData, sFileName);
                    }
                    else
                    {
                        // Different groups: every check-in of the first table's group leaves it,
                        // then only the first table's check-in joins the second table's group.
                        strCom = "UPDATE TBCheckIn SET GroupID='' WHERE  GroupID='" + dtTable.Rows[0]["GroupID"].ToString().Trim() + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);


                        strCom = "UPDATE TBCheckIn SET GroupID='" + dtTable1.Rows[0]["GroupID"].ToString().Trim() + "' WHERE InputID='" + dtTable.Rows[0]["InputID"].ToString().Trim() + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);


                        // The log records first → second with the configured user and the local
                        // time.
                        prm = new SQLiteParameter[5];
                        prm[0] = new SQLiteParameter("@FromTable", strTable1);
                        prm[1] = new SQLiteParameter("@ToTable", strTable2);
                        prm[2] = new SQLiteParameter("@InputID", dtTable.Rows[0]["InputID"].ToString().Trim());
                        prm[3] = new SQLiteParameter("@UserID", ParamInfo.USER_ID);
                        prm[4] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);

                    }
                }
                else if (dtTable.Rows[0]["GroupID"].ToString().Trim() != "")
                {
                    // Only the first table is grouped: the second joins its group, and the log
                    // records second → first.
                    strCom = "UPDATE TBCheckIn SET GroupID='" + dtTable.Rows[0]["GroupID"].ToString().Trim() + "' WHERE InputID='" + dtTable1.Rows[0]["InputID"].ToString().Trim() + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                    prm = new SQLiteParameter[5];
                    prm[0] = new SQLiteParameter("@FromTable", strTable2);
                    prm[1] = new SQLiteParameter("@ToTable", strTable1);
                    prm[2] = new SQLiteParameter("@InputID", dtTable1.Rows[0]["InputID"].ToString().Trim());
                    prm[3] = new SQLiteParameter("@UserID", ParamInfo.USER_ID);
                    prm[4] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);

                }
                else if (dtTable1.Rows[0]["GroupID"].ToString().Trim() != "")
                {
                    // Only the second table is grouped: the first joins it, logged as first →
                    // second.
                    strCom = "UPDATE TBCheckIn SET GroupID='" + dtTable1.Rows[0]["GroupID"].ToString().Trim() + "' WHERE InputID='" + dtTable.Rows[0]["InputID"].ToString().Trim() + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                    prm = new SQLiteParameter[5];
                    prm[0] = new SQLiteParameter("@FromTable", strTable1);
                    prm[1] = new SQLiteParameter("@ToTable", strTable2);
                    prm[2] = new SQLiteParameter("@InputID", dtTable.Rows[0]["InputID"].ToString().Trim());
                    prm[3] = new SQLiteParameter("@UserID", ParamInfo.USER_ID);
                    prm[4] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
                }
                else
                {

                    // Neither is grouped: both check-ins get the second table's InputID as the new
                    // group ID.
                    strCom = "UPDATE TBCheckIn SET GroupID='" + dtTable1.Rows[0]["InputID"].ToString().Trim() + "' WHERE InputID='" + dtTable.Rows[0]["InputID"].ToString().Trim() + "' OR  InputID='" + dtTable1.Rows[0]["InputID"].ToString().Trim() + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);

                    prm = new SQLiteParameter[5];
                    prm[0] = new SQLiteParameter("@FromTable", strTable1);
                    prm[1] = new SQLiteParameter("@ToTable", strTable2);
                    prm[2] = new SQLiteParameter("@InputID", dtTable.Rows[0]["InputID"].ToString().Trim());
                    prm[3] = new SQLiteParameter("@UserID", ParamInfo.USER_ID);
                    prm[4] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
                }


                // All non-failing paths end with the same success reply echoing both tables and
                // their fields.
                strData = "BT   " + strCode + "\r\n";
                strData = strData + strTable1 + tmpNum + "+" + strTable2 + tmpNum1 + "\r\n";
                strData += "并台成功！\r\n";
                SeveData(strData, sFileName);
            }
            catch (Exception)
            {
                strData = "BT   " + strCode + "\r\n";
                strData = strData + strTable1 + tmpNum + "+" + strTable2 + tmpNum1 + "\r\n";
                strData += "系统发生错误！\r\n";
                SeveData(strData, sFileName);
            }


        }

        /// <summary>
        /// Moves the open bill of one table to a free table. It updates the check-ins, logs the
        /// move, copies the table's bill fields to the target and frees the source.
        /// </summary>
        private void ChangeTable(string sFileName, string strReadData)
        {
            string strCode = "";
            string strTable1 = "";
            string strTable2 = "";
            string tmpNum = "";
            string strData = "";

            SQLiteParameter[] prm;

            DataTable dtTable;
            DataTable dtTable1;

            try
            {

                // Source at 9–12, target at 17–20; the field at 13–15 is read but not part of the
                // reply.
                strCode = strReadData.Substring(5, 3).Trim();
                strTable1 = strReadData.Substring(9, 4).Trim();
                strTable2 = strReadData.Substring(17, 4).Trim();
                tmpNum = strReadData.Substring(13, 3).Trim();

                // The source must be open (state 2); its bill fields are read here so they can be
                // copied to the target.
                strCom = "SELECT InputID,UserID,BookingID,Amount,CheckInTime,Deposit,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + strTable1.Replace("'", "''") + "' AND TableState=2";
                dtTable = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtTable.Rows.Count == 0)
                {
                    strData = "HT   " + strCode + "\r\n";
                    strData += "换台失败！\r\n";
                    strData += strTable1 + "台号信息不正确！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // The target must be free (state 1).
                strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + strTable2.Replace("'", "''") + "' AND TableState=1";
                dtTable1 = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtTable1.Rows.Count == 0)
                {
                    strData = "HT   " + strCode + "\r\n";
                    strData += "换台失败！\r\n";
                    strData += strTable2 + "台号信息不正确！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Both tables must share an OpenType.
                if (dtTable1.Rows[0]["OpenType"].ToString().Trim() != dtTable.Rows[0]["OpenType"].ToString().Trim())
                {
                    strData = "HT   " + strCode + "\r\n";
                    strData += "换台失败！\r\n";
                    strData += "2个餐台的付款方式不一致，不能进学转台！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                string strTmp = "";
                // OpenType "0" has one check-in, the table's InputID.
                if (dtTable1.Rows[0]["OpenType"].ToString().Trim() == "0")
                {
                    strCom = "UPDATE TBCheckIn SET TableID='" + strTable2.Replace("'", "''") + "' WHERE InputID='" + dtTable.Rows[0]["InputID"].ToString() + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);
                    strTmp = "SELECT PlaceID";
                }
                else
                {
                    // Other types may hold several unsettled check-ins (IsSettle other than 1),
                    // and all of them move.
                    strCom = "SELECT InputID FROM TBCheckIn WHERE TableID='" + strTable1.Replace("'", "''") + "' AND IsSettle<>1";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        strCom = "UPDATE TBCheckIn SET TableID='" + strTable2.Replace("'", "''") + "' WHERE InputID='" + dt.Rows[i]["InputID"].ToString() + "'";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom);
                    }

                }


                // The log uses the source table's UserID rather than a terminal login.
                prm = new SQLiteParameter[5];
                prm[0] = new SQLiteParameter("@FromTable", strTable1);
                prm[1] = new SQLiteParameter("@ToTable", strTable2);
                prm[2] = new SQLiteParameter("@InputID", dtTable.Rows[0]["InputID"].ToString());
                prm[3] = new SQLiteParameter("@UserID", dtTable.Rows[0]["UserID"].ToString());
                prm[4] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);




                //更新账单金额
                prm = new SQLiteParameter[8];
                // The target receives the source's InputID, BookingID, Amount, CheckInTime, UserID
                // and Deposit and becomes open.
                prm[0] = new SQLiteParameter("@InputID", dtTable.Rows[0]["InputID"].ToString());
                prm[1] = new SQLiteParameter("@BookingID", dtTable.Rows[0]["BookingID"].ToString());
                prm[2] = new SQLiteParameter("@Amount", dtTable.Rows[0]["Amount"].ToString());
                // CheckInTime is parsed and rewritten as yyyy-MM-dd HH:mm:ss. An unparseable value
                // throws here, ending in the failure reply after the check-ins have already moved.
                prm[3] = new SQLiteParameter("@CheckInTime", Convert.ToDateTime(dtTable.Rows[0]["CheckInTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                prm[4] = new SQLiteParameter("@UserID", dtTable.Rows[0]["UserID"].ToString());
                prm[5] = new SQLiteParameter("@TableState", "2");
                prm[6] = new SQLiteParameter("@TableID", strTable2);
                prm[7] = new SQLiteParameter("@Deposit", dtTable.Rows[0]["Deposit"].ToString());
                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID,Deposit=@Deposit WHERE TableID=@TableID";

                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);



                // The source returns to free with empty IDs and zero amount and deposit; its
                // CheckInTime and UserID keep their old values.
                prm = new SQLiteParameter[6];
                prm[0] = new SQLiteParameter("@InputID", "");
                prm[1] = new SQLiteParameter("@BookingID", "");
                prm[2] = new SQLiteParameter("@Amount", "0");
                prm[3] = new SQLiteParameter("@TableState", "1");
                prm[4] = new SQLiteParameter("@TableID", strTable1);
                prm[5] = new SQLiteParameter("@Deposit", "0");

                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);




                strData = "HT   " + strCode + "\r\n";
                strData += "换台成功！\r\n";

                // Int32 conversion drops leading zeros, so "0012" shows as 12; a non-numeric table
                // number throws here after all updates are done.
                strData = strData + Convert.ToInt32(strTable1).ToString() + "台客人已经换到" + Convert.ToInt32(strTable2).ToString() + "台！\r\n";
                SeveData(strData, sFileName);
            }
            catch (Exception ex)
            {

                strData = "HT   " + strCode + "\r\n";
                strData += "换台失败！\r\n";
                strData += ex.Message + "\r\n";
                SeveData(strData, sFileName);
            }

        }

        /// <summary>
        /// Opens a table. For OpenType "0" it creates the bill's TBCheckIn row and links it to the
        /// table; for other types it only marks the table open.
        /// </summary>
        private void CheckIn(string sFileName, string strReadData)
        {
            string strCode = "";
            string strTableId = "";
            string strCheckCount = "";
            string strPPP = "";
            string strData = "";

            SQLiteParameter[] prm;
            DataTable dt;

            string strSql = "";

            try
            {
                strCode = strReadData.Substring(5, 3).Trim();
                strTableId = strReadData.Substring(9, 4).Trim();
                // Guest count at 14–15 defaults to 1.
                strCheckCount = strReadData.Substring(14, 2).Trim();
                if (strCheckCount.Trim() == "")
                {
                    strCheckCount = "1";
                }
                // The five characters at 17–21 must be blank or an integer; otherwise the failure
                // reply is sent.
                strPPP = strReadData.Substring(17, 5).Trim();
                if (strPPP.Trim() != "")
                {
                    strPPP = Convert.ToInt32(strPPP).ToString();
                }
                else
                {
                    strPPP = "0";
                }

                // An unknown table number gets its own message.
                strCom = "SELECT TableState,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + strTableId.Replace("'", "''") + "'";
                DataTable dtTable = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                if (dtTable.Rows.Count == 0)
                {

                    strData = "KT   " + strCode + "\r\n";
                    strData = strData + strTableId + "因台号不正确，开台失败！\r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                //检索是否可以开台
                DateTime cudTime = gf.GetServerTime();
                // OpenType is read again as a scalar. "0" creates a bill now; other types leave
                // bill creation to each order in AddConsum.
                strCom = "SELECT OpenType FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID='" + strTableId.Replace("'", "''") + "')";
                string strOpenType = SqlHelper.ExecuteScalar(CommandType.Text, strCom).ToString();

                if (strOpenType == "0")

                {
                    // States 2 (already open) and 4 (fault) are refused; states 1, 3 and 5 may be
                    // opened.
                    if (dtTable.Rows[0]["TableState"].ToString() == "2")
                    {
                        strData = "KT   " + strCode + "\r\n";
                        strData = strData + strTableId + "因此餐台已经开台，开台失败！\r\n";
                        SeveData(strData, sFileName);
                        return;
                    }
                    else if (dtTable.Rows[0]["TableState"].ToString() == "4")
                    {
                        strData = "KT   " + strCode + "\r\n";
                        strData = strData + strTableId + "因此餐台为故障，开台失败！\r\n";
                        SeveData(strData, sFileName);
                        return;
                    }

                    string tmpUserID;
                    //生成账单号
                    strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + cudTime.ToString("yyyyMMdd") + "'";
                    // Today's highest InputID, with the same counter rule as AddConsum: ...0041
                    // leads to ...0042, and none leads to 0001.
                    tmpUserID = SqlHelper.ExecuteScalar(CommandType.Text, strCom).ToString();
                    prm = new SQLiteParameter[45];
                    if (tmpUserID == "")
                    {
                        prm[0] = new SQLiteParameter("@InputID", cudTime.ToString("yyyyMMdd") + "0001");
                    }
                    else
                    {
                        // Characters 8–11 of the stored maximum must be digits, or Convert throws.
                        prm[0] = new SQLiteParameter("@InputID", cudTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(tmpUserID.Substring(8, 4)) + 1).ToString("0000"));
                    }

                    tmpUserID = prm[0].Value.ToString();

                    prm[1] = new SQLiteParameter("@CheckInFlag", "0");

                    prm[2] = new SQLiteParameter("@TableID", strTableId);
                    prm[3] = new SQLiteParameter("@GuestCount", strCheckCount);
                    prm[4] = new SQLiteParameter("@GuestName", "");

                    prm[5] = new SQLiteParameter("@StrTime", cudTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    // Work date and shift follow the same rules as in AddConsum.
                    strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                    string startTime = SqlHelper.ExecuteScalar(CommandType.Text, strCom).ToString();

                    if (startTime.Trim() == "")
                    {
                        prm[6] = new SQLiteParameter("@StrWorkTime", cudTime.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        if (Convert.ToInt32(cudTime.ToString("HHmm")) < Convert.ToInt32(startTime))
                        {
                            prm[6] = new SQLiteParameter("@StrWorkTime", cudTime.AddDays(-1).ToString("yyyyMMdd"));
                        }
                        else
                        {
                            prm[6] = new SQLiteParameter("@StrWorkTime", cudTime.ToString("yyyyMMdd"));
                        }
                    }

                    prm[7] = new SQLiteParameter("@StrUserID", ParamInfo.USER_ID);
                    prm[8] = new SQLiteParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                    prm[9] = new SQLiteParameter("@StrCounterID", ParamInfo.COUNTER_ID);


                    strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                    dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                    if (dt.Rows.Count == 0)
                    {
                        prm[10] = new SQLiteParameter("@StrOrderID", "1");
                    }
                    else if (dt.Rows.Count == 1)
                    {
                        prm[10] = new SQLiteParameter("@StrOrderID", dt.Rows[0]["OrderID"].ToString());
                    }
                    else
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (i == dt.Rows.Count - 1)
                            {
                                if (Convert.ToDateTime(cudTime.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= cudTime && cudTime < Convert.ToDateTime(cudTime.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                {
                                    prm[10] = new SQLiteParameter("@StrOrderID", dt.Rows[i]["OrderID"].ToString());
                                }
                            }
                            else
                            {
                                if (Convert.ToDateTime(cudTime.ToString("yyyy-MM-dd ") + dt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= cudTime && cudTime < Convert.ToDateTime(cudTime.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                {
                                    prm[10] = new SQLiteParameter("@StrOrderID", dt.Rows[i]["OrderID"].ToString());
                                }
                            }
                        }
                    }


                    // When no shift window matched, the last shift by start time is used.
                    if (prm[10] == null)
                    {
                        prm[10] = new SQLiteParameter("@StrOrderID", dt.Rows[dt.Rows.Count - 1]["OrderID"].ToString());
                    }
                    prm[11] = new SQLiteParameter("@GroupID", "");
                    prm[12] = new SQLiteParameter("@ConsumPrice", "0");
                    prm[13] = new SQLiteParameter("@BaseConsume", "0");
                    prm[14] = new SQLiteParameter("@Service", "0");
                    prm[15] = new SQLiteParameter("@Rate", "0");
                    prm[16] = new SQLiteParameter("@SumShould", "0");
                    prm[17] = new SQLiteParameter("@CardDisCount", "0");
                    prm[18] = new SQLiteParameter("@DisCountType", "");
                    prm[19] = new SQLiteParameter("@DisCountCard", "");
                    prm[20] = new SQLiteParameter("@PointCard", "");
                    prm[21] = new SQLiteParameter("@PointNum", "0");
                    prm[22] = new SQLiteParameter("@SuiyiDisCount", "0");
                    prm[23] = new SQLiteParameter("@DJDisCount", "0");
                    prm[24] = new SQLiteParameter("@ReceivedCard", "0");
                    prm[25] = new SQLiteParameter("@MenberID", "");
                    prm[26] = new SQLiteParameter("@CardID", "");
                    prm[27] = new SQLiteParameter("@ReceivedTicket", "0");
                    prm[28] = new SQLiteParameter("@ReceivedIC", "0");
                    prm[29] = new SQLiteParameter("@ICCardNO", "");
                    prm[30] = new SQLiteParameter("@ReceivedCredit", "0");
                    prm[31] = new SQLiteParameter("@CompanyID", "");
                    prm[32] = new SQLiteParameter("@IsSettle", "0");
                    prm[33] = new SQLiteParameter("@SettleType", "0");
                    prm[34] = new SQLiteParameter("@ReceivedCash", "0");
                    prm[35] = new SQLiteParameter("@SumCost", "0");
                    prm[36] = new SQLiteParameter("@MPrice", "0");
                    prm[37] = new SQLiteParameter("@Memos", "");
                    prm[38] = new SQLiteParameter("@EndTime", cudTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    prm[39] = new SQLiteParameter("@EndWorkTime", "");
                    prm[40] = new SQLiteParameter("@EndUserID", "");
                    prm[41] = new SQLiteParameter("@EndPlaceID", "");
                    prm[42] = new SQLiteParameter("@EndCounterID", "0");
                    prm[43] = new SQLiteParameter("@EndOrderID", "0");
                    prm[44] = new SQLiteParameter("Invoice", "0");


                    // The INSERT text comes from gf here, while AddConsum calls
                    // GetInserTBCheckInQuery; both bind the same 45 parameters.
                    SqlHelper.ExecuteNonQuery(CommandType.Text, gf.GetInserTBCheckInQuery(), prm);

                    // The table is marked open with the new InputID, Amount 0 and UserID "0".
                    prm = new SQLiteParameter[6];
                    prm[0] = new SQLiteParameter("@TableID", strTableId);
                    prm[1] = new SQLiteParameter("@TableState", 2);
                    prm[2] = new SQLiteParameter("@InputID", tmpUserID);
                    prm[3] = new SQLiteParameter("@Amount", "0");
                    prm[4] = new SQLiteParameter("@CheckInTime", cudTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    prm[5] = new SQLiteParameter("@UserID", "0");

                    strSql = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID WHERE TableID=@TableID";


                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, prm);

                }
                else
                {
                    // No state check is made on this branch, and InputID stays empty until an
                    // order arrives.
                    prm = new SQLiteParameter[6];
                    prm[0] = new SQLiteParameter("@TableID", strTableId);
                    prm[1] = new SQLiteParameter("@TableState", 2);
                    prm[2] = new SQLiteParameter("@InputID", "");
                    prm[3] = new SQLiteParameter("@Amount", "0");
                    prm[4] = new SQLiteParameter("@CheckInTime", cudTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    prm[5] = new SQLiteParameter("@UserID", "0");

                    strSql = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID WHERE TableID=@TableID";


                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, prm);
                }

                // Both branches end with the same success reply.
                strData = "KT   " + strCode + "\r\n";
                strData = strData + strTableId + "台开成功！\r\n";
                SeveData(strData, sFileName);

            }
            catch (Exception)
            {
                strData = "KT   " + strCode + "\r\n";
                strData = strData + strTableId + "发生系统错误，开台失败！\r\n";
                SeveData(strData, sFileName);
                return;
            }
        }

        /// <summary>
        /// Checks a user ID and password from the first line of strFileName and overwrites that
        /// same file with "1" on a match or "0" otherwise; an empty file also answers "0". Returns
        /// true unless an exception is rethrown.
        /// </summary>
        public bool CheckLogin(String strFileName)
        {
            bool b = true;
            string strRead = "";
            string strUserId = "";
            string strUserPwd = "";
            try
            {
                strRead = ReadData(strFileName);
                if (strRead.Length > 0)
                {
                    // Everything after the first \n is ignored.
                    strRead = strRead.Substring(0, strRead.IndexOf("\n"));
                    // The first four characters are the user ID and the rest of the line the
                    // password; both are trimmed and bound as parameters.
                    strUserId = strRead.Substring(0, 4);
                    strUserPwd = strRead.Substring(4);


                    SQLiteParameter[] prm = new SQLiteParameter[2];
                    prm[0] = new SQLiteParameter("@UserID", strUserId.Trim());
                    prm[1] = new SQLiteParameter("@PassWord", strUserPwd.Trim());
                    strCom = "SELECT UserName0 FROM TBUserInfo WHERE UserID=@UserID AND PassWord=@PassWord";
                    using (DataTable tb_user = SqlHelper.ExecuteTables(CommandType.Text, strCom, prm))
                    {
                        if (tb_user.Rows.Count > 0)
                        {
                            // The answer replaces the request text in the same file.
                            SeveData("1", strFileName);
                        }
                        else
                        {
                            SeveData("0", strFileName);
                        }
                    }
                }
                else
                {
                    SeveData("0", strFileName);
                }

                return b;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Verifies a terminal's login and records in tbUser which user is on which terminal code.
        /// </summary>
        private void SetLogin(string sFileName, string strReadData)
        {
            string strCode = ""; string strUserCode = ""; string strPwd = "";
            string InfoStr = "";

            try
            {
                // Layout: terminal code at 5–7, user ID at 20–23, password from 25.
                strCode = strReadData.Substring(5, 3).Trim();
                strUserCode = strReadData.Substring(20, 4).Trim();
                // Trim also removes the \n that ReadData appended.
                strPwd = strReadData.Substring(25).Trim();

                // Quotes in both values are doubled before they are placed in the SQL text.
                strCom = "SELECT UserName0 FROM TBUserInfo WHERE UserID='" + strUserCode.Trim().Replace("'", "''") + "' AND PassWord='" + strPwd.Replace("'", "''") + "'";
                using (DataTable tbUserInfo = SqlHelper.ExecuteTables(CommandType.Text, strCom))
                {
                    if (tbUserInfo.Rows.Count > 0)
                    {
                        // Any earlier login for this code is removed first, so tbUser keeps one
                        // row per code.
                        foreach (DataRow drOld in tbUser.Select("PostID='" + strCode.Replace("'", "''") + "'"))
                        {
                            tbUser.Rows.Remove(drOld);
                        }
                        DataRow drUser = tbUser.NewRow();

                        drUser["PostID"] = strCode;
                        drUser["UserID"] = strUserCode;
                        drUser["UserName"] = tbUserInfo.Rows[0]["UserName0"].ToString().Trim();
                        tbUser.Rows.Add(drUser);


                        InfoStr = "DL   " + strCode + "\r\n";
                        InfoStr = InfoStr + "1 ";

                        string s1 = "";
                        // The name is right-aligned in eight bytes of Encoding.Default: a 4-byte
                        // name gets 4 leading spaces, and one of 8 bytes or more gets none.
                        for (int i = 0; i < 8 - Encoding.Default.GetByteCount(tbUserInfo.Rows[0]["UserName0"].ToString().Trim()); i++)
                        {
                            s1 = s1 + " ";
                        }
                        InfoStr = InfoStr + s1 + tbUserInfo.Rows[0]["UserName0"].ToString().Trim() + "\r\n";
                        SeveData(InfoStr, sFileName);

                    }
                    else
                    {
                        // A wrong user or password answers "0 " followed by a message.
                        InfoStr = "DL   " + strCode + "\r\n";
                        InfoStr = InfoStr + "0 ";
                        InfoStr = InfoStr + "密码错误";
                        SeveData(InfoStr, sFileName);
                    }
                }
            }
            catch (Exception)
            {
                // Database or parsing failures answer "0 " with a different message, so the
                // terminal can tell the two apart.
                InfoStr = "DL   " + strCode + "\r\n";
                InfoStr = InfoStr + "0 ";
                InfoStr = InfoStr + "系统错误";
                SeveData(InfoStr, sFileName);
            }
        }

        /// <summary>
        /// Changes the password of the user logged in on the terminal.
        /// </summary>
        private void ChangePassword(string sFileName, string strReadData)
        {
            string strCode = "";
            string strNewPwd = ""; string strOldPwd = "";
            string strData = "";
            try
            {
                strCode = strReadData.Substring(5, 3).Trim();
                // Two eight-character fields sit at 9–16 and 18–25.
                strNewPwd = strReadData.Substring(9, 8).Trim();
                strOldPwd = strReadData.Substring(18, 8).Trim();

                // The two must be equal after trimming; otherwise "0" is answered without touching
                // the database.
                if (strNewPwd.Trim() != strOldPwd)
                {
                    strData = "XGMM " + strCode + "\r\n";
                    strData += "0     \r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                // Needs a prior SetLogin for this code; the user ID comes from tbUser, not from
                // the request.
                DataRow[] dr = tbUser.Select("PostID='" + strCode.Replace("'", "''") + "'");
                if (dr.Length == 0)
                {
                    strData = "XGMM " + strCode + "\r\n";
                    strData += "0     \r\n";
                    SeveData(strData, sFileName);
                    return;
                }

                SQLiteParameter[] prm = new SQLiteParameter[2];
                prm[0] = new SQLiteParameter("@PassWord", strNewPwd);
                prm[1] = new SQLiteParameter("@UserID", dr[0]["UserID"].ToString());
                strCom = "UPDATE TBUserInfo SET PassWord=@PassWord WHERE UserID=@UserID";
                // Only the password is changed, matched by user ID.
                SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
                strData = "XGMM " + strCode + "\r\n";
                strData = strData + "1 " + strNewPwd + "\r\n";
                SeveData(strData, sFileName);
            }
            catch (Exception)
            {
                strData = "XGMM " + strCode + "\r\n";
                strData += "0     \r\n";
                SeveData(strData, sFileName);
            }
        }

        /// <summary>
        /// 参数下载
        /// </summary>
        public bool DataDown(string sFileName)
        {
            bool b = true;
            string strRead = "";
            string sPath1 = "";
            string strTmp = "";
            string[] arrData;
            DataRow[] drRemarks;

            try
            {
                // Remarks are loaded once and serve three files: remark IDs inside the menu lines,
                // the RemarkType 0 list and the RemarkType 1 list.
                strCom = "SELECT RemarkID,RemarkType,RemarkName0,QueryID FROM TBRemark";
                DataTable tbRemark = SqlHelper.ExecuteTables(CommandType.Text, strCom);


                // sFileName is a prefix; each export is written to the prefix plus its own file
                // name through SeveData, replacing any earlier file.
                sPath1 = sFileName + "菜品表.TXT";
                // Exports only single dishes (IsCompo 0) that are on sale, not hot menu items and
                // in use, ordered by class and display order.
                strCom = "SELECT MenuID,ClassID,MenuName0,SPrice,(SELECT UnitName0 FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitID,RemarkName0,QueryID FROM TBMenuList WHERE IsCompo=0 AND IsSale='1' AND IsHotMenu=0 AND UseYn=0 ORDER BY ClassID,OrderID";
                DataTable tbTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                strRead = "";
                // Each menu line is fixed width: 5-digit menu ID, 2-digit class, name in 18 bytes,
                // price right-aligned, 24 spaces, unit in 4 bytes, 12 spaces, 30 characters of
                // remark IDs and a 4-byte query code.
                for (int i = 0; i < tbTmp.Rows.Count; i++)
                {
                    //菜品号
                    strRead += Convert.ToInt32(tbTmp.Rows[i]["MenuID"]).ToString("00000");
                    //菜类号
                    strRead += Convert.ToInt32(tbTmp.Rows[i]["ClassID"]).ToString("00");
                    //菜名
                    strTmp = "";
                    int bb = Encoding.Default.GetByteCount(tbTmp.Rows[i]["MenuName0"].ToString().Trim());
                    // A name over 18 bytes is cut to its first 9 characters before padding.
                    // Padding counts bytes in Encoding.Default, so a name already at 18 bytes gets
                    // none.
                    if (bb > 18)
                    {
                        tbTmp.Rows[i]["MenuName0"] = tbTmp.Rows[i]["MenuName0"].ToString().Substring(0, 9);
                    }
                    //菜名
                    for (int j = 0; j < 18 - Encoding.Default.GetByteCount(tbTmp.Rows[i]["MenuName0"].ToString().Trim()); j++)
                    {
                        strTmp = strTmp + " ";
                    }
                    strRead = strRead + tbTmp.Rows[i]["MenuName0"].ToString().Trim() + strTmp;
                    //单价
                    strTmp = "";
                    // The spaces depend on the length of the integer part, then the value is
                    // written with one decimal: 25 gives 6 spaces and "25.0", ten characters in
                    // all.
                    for (int j = 0; j < 8 - Convert.ToDecimal(tbTmp.Rows[i]["SPrice"]).ToString("0").Length; j++)
                    {
                        strTmp = strTmp + " ";
                    }
                    strRead = strRead + strTmp + Convert.ToDecimal(tbTmp.Rows[i]["SPrice"]).ToString("0.0");

                    // A fixed block of 24 spaces keeps the unit at its column.
                    for (int j = 0; j < 24; j++)
                    {
                        strRead = strRead + " ";
                    }

                    //单位
                    strTmp = "";
                    // The unit name is padded to four bytes.
                    for (int j = 0; j < 4 - Encoding.Default.GetByteCount(tbTmp.Rows[i]["UnitID"].ToString().Trim()); j++)
                    {
                        strTmp = strTmp + " ";
                    }
                    strRead = strRead + tbTmp.Rows[i]["UnitID"].ToString().Trim() + strTmp;

                    // Twelve more fixed spaces come before the remark block.
                    for (int j = 0; j < 12; j++)
                    {
                        strRead = strRead + " ";
                    }


                    // RemarkName0 lists names separated by "/". Each name becomes its 3-digit
                    // RemarkID, or three spaces when no remark has that name.
                    if (tbTmp.Rows[i]["RemarkName0"].ToString().Trim().Length > 0)
                    {
                        arrData = tbTmp.Rows[i]["RemarkName0"].ToString().Split('/');
                        for (int j = 0; j < arrData.Length; j++)
                        {
                            DataRow[] drRemark = tbRemark.Select("RemarkName0='" + arrData[j] + "'");
                            if (drRemark.Length > 0)
                            {
                                strRead = strRead + Convert.ToInt32(drRemark[0]["RemarkID"].ToString()).ToString("000");
                            }
                            else
                            {
                                strRead = strRead + "   ";
                            }
                        }
                        // The block is padded to 30 characters, room for ten IDs; more than ten
                        // names make the line longer.
                        for (int j = 0; j < 30 - arrData.Length * 3; j++)
                        {
                            strRead = strRead + " ";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < 30; j++)
                        {
                            strRead = strRead + " ";
                        }
                    }

                    // The query code is cut to four characters, upper-cased and padded to four
                    // bytes.
                    if (tbTmp.Rows[i]["QueryID"].ToString().Trim().Length > 4)
                    {
                        tbTmp.Rows[i]["QueryID"] = tbTmp.Rows[i]["QueryID"].ToString().Substring(0, 4);
                    }

                    strTmp = "";
                    for (int j = 0; j < 4 - Encoding.Default.GetByteCount(tbTmp.Rows[i]["QueryID"].ToString().Trim()); j++)
                    {
                        strTmp = strTmp + " ";
                    }
                    strRead = strRead + tbTmp.Rows[i]["QueryID"].ToString().Trim().ToUpper() + strTmp + "\r\n";
                }

                // The menu file is written before the other exports begin.
                this.SeveData(strRead, sPath1);

                sPath1 = sFileName + "菜品类别表.TXT";
                // Classes with Flag 1 are exported as a 2-digit class ID followed by the name.
                strCom = "SELECT ClassID,ClassName0 FROM TBMenuClass WHERE Flag=1 ORDER BY OrderID ";
                using (tbTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom))
                {
                    strRead = "";
                    for (int i = 0; i < tbTmp.Rows.Count; i++)
                    {
                        strRead += Convert.ToInt32(tbTmp.Rows[i]["ClassID"]).ToString("00");
                        strRead = strRead + tbTmp.Rows[i]["ClassName0"].ToString().Trim() + "\r\n";
                    }
                }
                this.SeveData(strRead, sPath1);

                sPath1 = sFileName + "菜品套餐表.TXT";
                // Set menus that are in use.
                strCom = "SELECT MenuID,MenuName0 FROM TBMenuList WHERE IsCompo='1' AND UseYn=0 ORDER BY OrderID";
                using (tbTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom))
                {
                    strRead = "";
                    for (int i = 0; i < tbTmp.Rows.Count; i++)
                    {
                        // ToString("00") pads to at least two digits and never cuts longer IDs, so
                        // set ID 123 is written with three.
                        strRead += Convert.ToInt32(tbTmp.Rows[i]["MenuID"]).ToString("00");
                        strRead = strRead + tbTmp.Rows[i]["MenuName0"].ToString().Trim() + "\r\n";
                    }
                }

                this.SeveData(strRead, sPath1);

                sPath1 = sFileName + "菜品套餐内容表.TXT";
                // Set contents: set ID, 5-digit component ID, Nums and component price each
                // right-aligned in nine characters with one decimal, unit padded to four bytes and
                // a fixed "101" ending.
                strCom = "SELECT A.MenuID MenuID,A.SubMenuID SubMenuID,A.Nums Nums,B.SPrice SPrice,C.UnitName0 UnitID FROM TBMenuCompose AS A LEFT JOIN TBMenuList AS B ON B.MenuID = A.SubMenuID LEFT JOIN TBUnit AS C ON B.UnitID=C.UnitID ORDER BY A.MenuID ";
                using (tbTmp = SqlHelper.ExecuteTables(CommandType.Text, strCom))
                {
                    strRead = "";
                    for (int i = 0; i < tbTmp.Rows.Count; i++)
                    {
                        strRead += Convert.ToInt32(tbTmp.Rows[i]["MenuID"]).ToString("00");
                        strRead += Convert.ToInt32(tbTmp.Rows[i]["SubMenuID"]).ToString("00000");

                        // Nums 0.5 prints as "0.5" after six spaces.
                        for (int j = 0; j < 9 - Convert.ToDecimal(tbTmp.Rows[i]["Nums"]).ToString("0.0").Length; j++)
                        {
                            strRead += " ";
                        }
                        strRead += Convert.ToDecimal(tbTmp.Rows[i]["Nums"]).ToString("0.0");

                        strTmp = "";
                        for (int j = 0; j < 9 - Convert.ToDecimal(tbTmp.Rows[i]["SPrice"]).ToString("0.0").Length; j++)
                        {
                            strTmp += " ";
                        }
                        strRead = strRead + strTmp + Convert.ToDecimal(tbTmp.Rows[i]["SPrice"]).ToString("0.0");

                        strTmp = "";
                        for (int j = 0; j < 4 - Encoding.Default.GetByteCount(tbTmp.Rows[i]["UnitID"].ToString().Trim()); j++)
                        {
                            strTmp += " ";
                        }
                        strRead = strRead + tbTmp.Rows[i]["UnitID"].ToString().Trim() + strTmp + "101\r\n";
                    }
                }
                this.SeveData(strRead, sPath1);

                //客户要求
                drRemarks = tbRemark.Select("RemarkType=0");
                strRead = "";
                sPath1 = sFileName + "客户要求表.TXT";

                // RemarkType 0 rows: 3-digit ID, name padded to 16 bytes, then QueryID.
                for (int i = 0; i < drRemarks.Length; i++)
                {
                    strRead += Convert.ToInt32(drRemarks[i]["RemarkID"]).ToString("000");

                    strTmp = "";
                    for (int j = 0; j < 16 - Encoding.Default.GetByteCount(drRemarks[i]["RemarkName0"].ToString().Trim()); j++)
                    {
                        strTmp = strTmp + " ";
                    }

                    strRead = strRead + drRemarks[i]["RemarkName0"].ToString().Trim() + strTmp + drRemarks[i]["QueryID"].ToString().Trim() + "\r\n";

                }
                this.SeveData(strRead, sPath1);

                //退菜理由
                sPath1 = sFileName + "退菜理由表.TXT";
                // RemarkType 1 rows use a 2-digit ID and a 20-byte name; BackMenu reads remark IDs
                // in the same two-digit pairs.
                drRemarks = tbRemark.Select("RemarkType=1");
                strRead = "";
                for (int i = 0; i < drRemarks.Length; i++)
                {
                    strRead += Convert.ToInt32(drRemarks[i]["RemarkID"]).ToString("00");
                    strTmp = "";
                    for (int j = 0; j < 20 - Encoding.Default.GetByteCount(drRemarks[i]["RemarkName0"].ToString().Trim()); j++)
                    {
                        strTmp = strTmp + " ";
                    }

                    strRead = strRead + drRemarks[i]["RemarkName0"].ToString().Trim() + strTmp + "\r\n";
                }
                // Returns true after all six files are written; any failure is rethrown, and files
                // written before it stay on disk.
                this.SeveData(strRead, sPath1);
                return b;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        private void JinxingChetai(string sFileName, string strReadData)
        {
            string strCode = "";
            string tableId = "";
            string inputId = "";

            string strData = "";

            try
            {
                // Fields are read only to echo them; the reply always says the function is not
                // supported.
                strCode = strReadData.Substring(5, 3).Trim();
                tableId = strReadData.Substring(9, 4).Trim();
                inputId = strReadData.Substring(13, 3).Trim();

                // The reply repeats the table and the three characters from 13–15.
                strData = "CT   " + strCode + "\r\n";
                strData = strData + tableId + "台" + inputId + "帐单\r\n";
                strData += "本系统暂不支持此功能！\r\n";
                SeveData(strData, sFileName);



            }
            catch (Exception)
            {
                strData = "CT   " + strCode + "\r\n";
                strData = strData + tableId + "台" + inputId + "帐单\r\n";
                strData += "系统发生错误！\r\n";
                SeveData(strData, sFileName);
            }
        }

        private void JinxingXiutai(string sFileName, string strReadData)
        {
            string strCode = ""; string strTableId = ""; string strCheckNum = ""; string strCustom = "";

            string strData = "";

            try
            {
                // Parses the table and two other fields and, like JinxingChetai, answers that the
                // function is not supported.
                strCode = strReadData.Substring(5, 3).Trim();
                strTableId = strReadData.Substring(9, 4).Trim();
                strCheckNum = strReadData.Substring(14, 2).Trim();
                strCustom = strReadData.Substring(17, 5).Trim();



                // Only the table number is echoed.
                strData = "XGTT " + strCode + "\r\n";
                strData = strData + strTableId + "本系统暂不支持此功能！\r\n";
                SeveData(strData, sFileName);
            }
            catch (Exception)
            {
                strData = "XGTT " + strCode + "\r\n";
                strData = strData + strTableId + "系统发生错误！\r\n";
                SeveData(strData, sFileName);
            }


        }

        /// <summary>
        /// Moves stock by count × flag: flag 1 subtracts and -1 adds back, since the SQL subtracts
        /// the signed amount. With isStock 1 the item's own TBPlaceGoods row at placeId changes;
        /// then every linked good in TBMenuGoods that keeps stock changes by Nums × count × flag.
        /// </summary>
        private void SetStockInfo(string menuID, decimal count, int flag, int isStock, string placeId)
        {
            try
            {
                SQLiteParameter[] prm;
                // With isStock 0 the item itself is left alone, but its linked goods are still
                // processed below.
                if (isStock == 1)
                {
                    prm = new SQLiteParameter[3];
                    prm[0] = new SQLiteParameter("@PlaceID", placeId);
                    prm[1] = new SQLiteParameter("@MenuID", menuID);
                    // Formatted with two decimals: count 2 with flag -1 gives "-2.00", and Stock -
                    // (-2.00) raises stock by 2.
                    prm[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));

                    strCom = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
                }

                // Linked goods are handled whatever isStock is.
                strCom = "SELECT GoodsID,Nums,(SELECT IsStock FROM TBMenuList WHERE MenuID=GoodsID) IsStock,(SELECT PlaceID FROM TBMenuList WHERE MenuID=GoodsID) PlaceID FROM TBMenuGoods WHERE MenuID=" + menuID;
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, strCom);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only goods whose own IsStock is "1" are adjusted.
                    if (dt.Rows[i]["IsStock"].ToString() == "1")
                    {
                        string[] strTmp = dt.Rows[i]["PlaceID"].ToString().Split(',');
                        // A good stocked at several places uses ParamInfo.PLACE_ID. This
                        // overwrites placeId for the goods that follow as well.
                        if (strTmp.Length > 1)
                        {
                            placeId = ParamInfo.PLACE_ID;

                        }
                        else
                        {
                            placeId = strTmp[0];
                        }


                        prm = new SQLiteParameter[3];
                        prm[0] = new SQLiteParameter("@PlaceID", placeId);
                        prm[1] = new SQLiteParameter("@MenuID", dt.Rows[i]["GoodsID"].ToString());
                        // Nums 0.25 with count 4 and flag 1 subtracts 1.00.
                        prm[2] = new SQLiteParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));

                        strCom = "UPDATE TBPlaceGoods SET Stock=Stock-@Stock WHERE PlaceID=@PlaceID AND MenuID=@MenuID";

                        SqlHelper.ExecuteNonQuery(CommandType.Text, strCom, prm);
                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public IntPtr SeveData(string strData, String strFileName)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // FileMode.Create empties an existing file, so each call replaces the whole reply,
                // and a handler that writes twice leaves only its last text.
                fs = new FileStream(strFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                // Replies are encoded as GB2312.
                sw = new StreamWriter(fs, Encoding.GetEncoding("gb2312"));



                sw.Flush();

                //设置写数据流的起始位置为0
                sw.BaseStream.Seek(0, SeekOrigin.Begin);




                //写入数据
                sw.Write(strData);


                // Always returns IntPtr.Zero.
                return IntPtr.Zero;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                //关闭此文件
                if (sw != null)
                {
                    // The writer is flushed before the stream closes, so buffered text reaches the
                    // file.
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the whole file as text, one \n per line.
        /// </summary>
        public string ReadData(string strFileName)
        {
            FileStream aFile = null;
            StreamReader sr = null;
            string strReadData = "";

            try
            {

                // The file must exist; FileMode.Open throws otherwise, and the IOException is
                // rethrown.
                aFile = new FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // StreamReader with its default UTF-8 decoding and byte-order-mark detection.
                sr = new StreamReader(aFile);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);


                // Each line is appended with a single \n, including the last, so a file of lines A
                // and B returns "A\nB\n", and Split('\n') gives a trailing empty element.
                string strLine = sr.ReadLine();
                while (strLine != null)
                {
                    strReadData = strReadData + strLine + "\n";
                    strLine = "";
                    strLine = sr.ReadLine();

                }


                return strReadData;
            }
            catch (System.IO.IOException err)
            {
                throw err;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    aFile.Close();
                }
            }
        }
    }
}
