/*
 * Provides a base Windows Forms window that derived forms use for localized captions, image byte
 * conversion, message boxes, SQL text for check-in and consumption records, and receipt printing.
 * GetLanguage reads rows for the form from TBLanguage and applies captions, toolbar images and
 * rebuilt grid columns. Each Print*Tag method fills a LocalReport, renders it through Export58 or
 * Export78 into one in-memory EMF stream per page, and prints those streams with a PrintDocument.
 * The streams and page index are shared fields, so a print method must export, reset the index,
 * print and dispose the streams in that order before the next job starts.
 */
using System;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using TortaVo.Common.Function;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace TortaVo.Common.Controls
{
    /// <summary>
    /// Inherits from Form so that every derived window gets the appearance set in
    /// InitializeComponent and the shared helpers below.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Holds the SQL text last built by the query builders; each builder overwrites it and
        /// returns it, so its value is only the most recent builder's output.
        /// </summary>
        protected string b = "";
        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region "变量定义"
        /// <summary>
        /// ShowMessge passes its flag to this object's GetMessageInfo when the language setting
        /// selects the stored message text.
        /// </summary>
        protected GlovalFunction gf = new GlovalFunction();
        protected string SQL = "";
        protected string SQLText = "";
        #endregion
        /// <summary>
        /// 提示信息编号 (TBMessageBox.ID)
        /// </summary>
        public class MsgState
        {
            /// <summary>
            /// Usable as the flag argument of ShowMessge.
            /// </summary>
            public const int Alert = 1;
        }
        /// <summary>
        /// Applies the shared designer settings before any derived constructor runs.
        /// </summary>
        public BaseForm()
        {
            InitializeComponent();
        }

        #region "语言"
        /// <summary>
        /// 读取语言设置
        /// </summary>
        /// <param name="frm"></param>
        public void GetLanguage(Form frm)
        {
            // Exceptions from the query, from a cast to the wrong control type or from parsing
            // Widths are rethrown to the caller.
            try
            {
                // Reset to null for each row so a stale lookup result from an earlier row is never
                // reused.
                Control[] c;
                // Apostrophes in the form name are doubled so a name containing one still forms a
                // valid string literal; sorting by ControlType then ControlName keeps all rows for
                // the same grid next to each other, which the grid case relies on.
                string sql = @"SELECT * FROM TBLanguage WHERE FormID='" + frm.Name.Replace("'", "''") + "' ORDER BY ControlType, ControlName";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);

                #region "语言"
                // Each row describes one caption, one toolbar image or one grid column; rows whose
                // ControlType matches no case are ignored.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    c = null;
                    switch (dt.Rows[i]["ControlType"].ToString().Trim())
                    {
                        //读取语言到窗体
                        case "Form":
                            // Sets the caption of this form, not of frm; the two are the same when
                            // a form passes itself.
                            this.Text = dt.Rows[i]["ControlText"].ToString().Trim();
                            break;
                        //读取语言到Label
                        case "Label":
                            // Searches all nested containers, so a label inside a panel or tab
                            // page is still found; if no control has that name the row is skipped.
                            c = frm.Controls.Find(dt.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (c.Length > 0)
                            {
                                ((Label)c[0]).Text = dt.Rows[i]["ControlText"].ToString().Trim(); 
                            }
                            // The cast above throws InvalidCastException if the found control is
                            // not a Label; the same holds for each typed case below.
                            break;
                        //读取语言到Button
                        case "Button":
                            c = frm.Controls.Find(dt.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (c.Length > 0)
                            {
                                ((Button)c[0]).Text = dt.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        //读取语言到ToolStripButton
                        case "ToolStripButton":
                            // For toolbar rows ColName holds the name of the ToolStrip control and
                            // ControlName the name of the item inside it.
                            c = frm.Controls.Find(dt.Rows[i]["ColName"].ToString().Trim(), true);
                            if (c.Length > 0)
                            {
                                // ToolStrip items are not in Controls, so the item is looked up in
                                // the strip's own Items collection.
                                ToolStripItem[] tsi = ((ToolStrip)c[0]).Items.Find(dt.Rows[i]["ControlName"].ToString().Trim(), true);
                                if (tsi.Length > 0)
                                {
                                    // The image is taken from the resources under ControlText plus
                                    // the suffix "01"; GetObject returns null for a missing key,
                                    // which clears the item's image.
                                    tsi[0].Image = (Image)TortaVo.Properties.Resources.ResourceManager.GetObject(dt.Rows[i]["ControlText"].ToString().Trim()+"01");
                                }
                            }
                            break;
                        case "RadioButton":
                            c = frm.Controls.Find(dt.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (c.Length > 0)
                            {
                                ((RadioButton)c[0]).Text = dt.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "GroupBox":
                            c = frm.Controls.Find(dt.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (c.Length > 0)
                            {
                                ((GroupBox)c[0]).Text = dt.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "TabPage":
                            c = frm.Controls.Find(dt.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (c.Length > 0)
                            {
                                ((TabPage)c[0]).Text = dt.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "CheckBox":
                            c = frm.Controls.Find(dt.Rows[i]["ControlName"].ToString().Trim(), true);
                            if (c.Length > 0)
                            {
                                ((CheckBox)c[0]).Text = dt.Rows[i]["ControlText"].ToString().Trim();
                            }
                            break;
                        case "DataGridView":
                            //前清空数据集
                            DataView dv = new DataView(dt);
                            // Collects every row for this grid from the whole table, not just from
                            // row i onward.
                            dv.RowFilter = "ControlType='DataGridView' AND ControlName='" + dt.Rows[i]["ControlName"] + "'";
                            // Indexs orders the columns, so a row's Indexs value decides where its
                            // column appears in the grid.
                            dv.Sort = "Indexs";
                            if (dv.Count > 0)
                            {
                                // The grid is looked up once per block of rows; the loop below
                                // builds all its columns at once.
                                c = frm.Controls.Find(dv[0]["ControlName"].ToString().Trim(), true);
                                if (c.Length > 0)
                                {
                                    ((DataGridView)c[0]).Columns.Clear();
                                    for (int p = 0; p < dv.Count; ++p)
                                    {
                                        DataGridViewColumn dcl;

                                        // ColType selects the column class: 1 button, 2 check box,
                                        // 3 combo box, 4 image, 5 link, and any other value a text
                                        // box.
                                        if (dv[p]["ColType"].ToString().Trim() == "1")
                                        {
                                            dcl = new DataGridViewButtonColumn();
                                        }
                                        else if (dv[p]["ColType"].ToString().Trim() == "2")
                                        {
                                            dcl = new DataGridViewCheckBoxColumn();
                                        }
                                        else if (dv[p]["ColType"].ToString().Trim() == "3")
                                        {
                                            dcl = new DataGridViewComboBoxColumn();
                                        }
                                        else if (dv[p]["ColType"].ToString().Trim() == "4")
                                        {
                                            dcl = new DataGridViewImageColumn();
                                        }
                                        else if (dv[p]["ColType"].ToString().Trim() == "5")
                                        {
                                            dcl = new DataGridViewLinkColumn();
                                        }
                                        else
                                        {
                                            dcl = new DataGridViewTextBoxColumn();
                                        }
                                        dcl.HeaderText = dv[p]["ControlText"].ToString().Trim();
                                        // Name and DataPropertyName both come from ColName, so
                                        // binding a DataTable to the grid fills the column whose
                                        // name matches a data column.
                                        dcl.Name = dv[p]["ColName"].ToString().Trim();
                                        dcl.DataPropertyName = dv[p]["ColName"].ToString().Trim();
                                        // A width of 0 hides the column instead of giving it zero
                                        // width; a non-numeric Widths value throws
                                        // FormatException.
                                        if (Convert.ToInt32(dv[p]["Widths"].ToString()) == 0)
                                        {
                                            dcl.Visible = false;
                                        }
                                        else
                                        {
                                            dcl.Width = Convert.ToInt32(dv[p]["Widths"].ToString());
                                        }

                                        // Alignment codes 0, 1 and 2 map to left, right and
                                        // centre; any other value keeps the default alignment.
                                        if (dv[p]["ControlText"].ToString().Trim() == "0")
                                        {
                                            dcl.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                        }
                                        else if (dv[p]["ControlText"].ToString().Trim() == "1")
                                        {
                                            dcl.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                        }
                                        else if (dv[p]["ControlText"].ToString().Trim() == "2")
                                        {
                                            dcl.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        }
                                        // Every generated column is read-only.
                                        dcl.ReadOnly = true;
                                        ((DataGridView)c[0]).Columns.Add(dcl);
                                    }
                                    // A final unnamed-header column with Fill mode takes up
                                    // whatever width the described columns leave, so the grid has
                                    // no empty gap on the right.
                                    DataGridViewTextBoxColumn dgc = new DataGridViewTextBoxColumn();
                                    dgc.Name = "colAuto";
                                    dgc.HeaderText = "";
                                    dgc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                    dgc.ReadOnly = true;
                                    ((DataGridView)c[0]).Columns.Add(dgc);
                                    // Skips the rows already consumed; with a grid's rows at
                                    // positions 3 to 7, dv.Count is 5 so i becomes 3 + 5 - 1 = 7
                                    // and the loop's increment moves to row 8. If the grid is not
                                    // found on the form, i is not advanced and each following row
                                    // for that grid repeats the lookup.
                                    i = i + dv.Count - 1;
                                }
                            }
                            break;
                    }
                }
                #endregion 
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region "转换"
        /// <summary>
        /// 转换图片一
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        protected byte[] convertByte(Image img)
        {
            // Saves the image in the format it was loaded with and copies the whole stream into a
            // new array.
            MemoryStream ms = new MemoryStream();
            img.Save(ms, img.RawFormat);
            byte[] bMap = new byte[ms.Length];
            // Saving leaves the position at the end, so it is rewound before reading.
            ms.Position = 0;
            ms.Read(bMap, 0, Convert.ToInt32(ms.Length));
            ms.Close();
            return bMap;
        }
        /// <summary>
        /// 转换图片二
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected Image convertImg(byte[] datas)
        {
            // The stream is left open because GDI+ may read from it for as long as the returned
            // Image is used.
            MemoryStream ms = new MemoryStream(datas);
            Image img = Image.FromStream(ms, true);
            return img;
        }
        protected Image convertImg1(string imgPath)
        {
            // The file is opened read-only and stays open while the Image exists, for the same
            // reason as in convertImg.
            FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read);
            Image img = Image.FromStream(fs, true);
            return img;
        }
        #endregion
        #region "消息"
        //显示普通消息框
        protected DialogResult ShowMessge(int flag, string msg)
        {
            // When LANGUAGE_FLAG is "1", the text is looked up from flag and msg is ignored;
            // otherwise msg is shown as given.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                return MessageBox.Show(gf.GetMessageInfo(flag), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                return MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //显示指定类型的消息框
        protected DialogResult ShowMessge(int flag, string msg, MessageBoxButtons btn, MessageBoxIcon icon)
        {
            // Same choice between looked-up text and msg as the overload above, but the caller
            // picks the buttons and icon and can test the DialogResult.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                return MessageBox.Show(gf.GetMessageInfo(flag), "提示", btn, icon);
            }
            else
            {
                return MessageBox.Show(msg, "提示", btn, icon);
            }
        }
        #endregion

        #region "取销售付款SQL"
        /// <summary>
        /// 取销售付款标志表插入语句
        /// </summary>
        /// <returns></returns>
        protected string GetInserTBCheckInQuery()
        {
            // Builds an insert whose parameter names match the column names with an @ prefix, so
            // the caller must add a parameter for each of the 45 columns before executing it.
            b = "INSERT INTO TBCheckIn (";
            b += "InputID,";
            b += "CheckInFlag,";
            b += "TableID,";
            b += "GuestCount,";
            b += "GuestName,";
            b += "StrTime,";
            b += "StrWorkTime,";
            b += "StrUserID,";
            b += "StrPlaceID,";
            b += "StrCounterID,";
            b += "StrOrderID,";
            b += "GroupID,";
            b += "ConsumPrice,";
            b += "BaseConsume,";
            b += "Service,";
            b += "Rate,";
            b += "SumShould,";
            b += "CardDisCount,";
            b += "DisCountType,";
            b += "DisCountCard,";
            b += "PointCard,";
            b += "PointNum,";
            b += "SuiyiDisCount,";
            b += "DJDisCount,";
            b += "ReceivedCard,";
            b += "MenberID,";
            b += "CardID,";
            b += "ReceivedTicket,";
            b += "ReceivedIC,";
            b += "ICCardNO,";
            b += "ReceivedCredit,";
            b += "CompanyID,";
            b += "IsSettle,";
            b += "SettleType,";
            b += "ReceivedCash,";
            b += "SumCost,";
            b += "MPrice,";
            b += "Memos,";
            b += "EndTime,";
            b += "EndWorkTime,";
            b += "EndUserID,";
            b += "EndPlaceID,";
            b += "EndCounterID,";
            b += "EndOrderID,";
            b += "Invoice)";
            b += "VALUES";
            b += "(@InputID,";
            b += "@CheckInFlag,";
            b += "@TableID,";
            b += "@GuestCount,";
            b += "@GuestName,";
            b += "@StrTime,";
            b += "@StrWorkTime,";
            b += "@StrUserID,";
            b += "@StrPlaceID,";
            b += "@StrCounterID,";
            b += "@StrOrderID,";
            b += "@GroupID,";
            b += "@ConsumPrice,";
            b += "@BaseConsume,";
            b += "@Service,";
            b += "@Rate,";
            b += "@SumShould,";
            b += "@CardDisCount,";
            b += "@DisCountType,";
            b += "@DisCountCard,";
            b += "@PointCard,";
            b += "@PointNum,";
            b += "@SuiyiDisCount,";
            b += "@DJDisCount,";
            b += "@ReceivedCard,";
            b += "@MenberID,";
            b += "@CardID,";
            b += "@ReceivedTicket,";
            b += "@ReceivedIC,";
            b += "@ICCardNO,";
            b += "@ReceivedCredit,";
            b += "@CompanyID,";
            b += "@IsSettle,";
            b += "@SettleType,";
            b += "@ReceivedCash,";
            b += "@SumCost,";
            b += "@MPrice,";
            b += "@Memos,";
            b += "@EndTime,";
            b += "@EndWorkTime,";
            b += "@EndUserID,";
            b += "@EndPlaceID,";
            b += "@EndCounterID,";
            b += "@EndOrderID,";
            b += "@Invoice)";
            return b;
        }
        /// <summary>
        /// 更新销售付款标志表
        /// </summary>
        /// <returns></returns>
        protected string GetUpdateTBCheckInQuery()
        {
            // Updates the payment and closing columns of one row keyed by InputID, leaving
            // CheckInFlag, TableID, GuestCount, GuestName, Rate, GroupID and the Str* opening
            // columns as they were at check-in.
            b = "UPDATE TBCheckIn SET ";
            b += "ConsumPrice=@ConsumPrice,";
            b += "BaseConsume=@BaseConsume,";
            b += "Service=@Service,";
            b += "SumShould=@SumShould,";
            b += "CardDisCount=@CardDisCount,";
            b += "DisCountType=@DisCountType,";
            b += "DisCountCard=@DisCountCard,";
            b += "PointCard=@PointCard,";
            b += "PointNum=@PointNum,";
            b += "SuiyiDisCount=@SuiyiDisCount,";
            b += "DJDisCount=@DJDisCount,";
            b += "ReceivedCard=@ReceivedCard,";
            b += "MenberID=@MenberID,";
            b += "CardID=@CardID,";
            b += "ReceivedTicket=@ReceivedTicket,";
            b += "ReceivedIC=@ReceivedIC,";
            b += "ICCardNO=@ICCardNO,";
            b += "ReceivedCredit=@ReceivedCredit,";
            b += "CompanyID=@CompanyID,";
            b += "IsSettle=@IsSettle,";
            b += "SettleType=@SettleType,";
            b += "ReceivedCash=@ReceivedCash,";
            b += "SumCost=@SumCost,";
            b += "MPrice=@MPrice,";
            b += "Memos=@Memos,";
            b += "EndTime=@EndTime,";
            b += "EndWorkTime=@EndWorkTime,";
            b += "EndUserID=@EndUserID,";
            b += "EndPlaceID=@EndPlaceID,";
            b += "EndCounterID=@EndCounterID,";
            b += "EndOrderID=@EndOrderID,";
            b += "Invoice=@Invoice";
            b += " WHERE ";
            b += "InputID=@InputID";
            return b;
        }
        /// <summary>
        /// 取结账明细插入语句
        /// </summary>
        /// <returns></returns>
        protected string GetInsertTBEndConsumList()
        {
            // Unlike the TBConsumList insert, this one also writes ZPrice and SettleType and has
            // no States column; the caller supplies one parameter per column.
            b = "INSERT INTO TBEndConsumList ";
            b += "(InputID,";
            b += "OrderNo,";
            b += "MenuID,";
            b += "SPrice,";
            b += "ZPrice,";
            b += "CPrice,";
            b += "MPrice,";
            b += "Rate,";
            b += "BuyTime,";
            b += "BuyFlag,";
            b += "TargetID,";
            b += "BuyType,";
            b += "Counts,";
            b += "CountFlag,";
            b += "InUser,";
            b += "TerminalID,";
            b += "Memos,";
            b += "PlaceID,";
            b += "MenuType,";
            b += "UnitID,";
            b += "ClassID,";
            b += "SettleType)";
            b += "VALUES";
            b += "(@InputID,";
            b += "@OrderNo,";
            b += "@MenuID,";
            b += "@SPrice,";
            b += "@ZPrice,";
            b += "@CPrice,";
            b += "@MPrice,";
            b += "@Rate,";
            b += "@BuyTime,";
            b += "@BuyFlag,";
            b += "@TargetID,";
            b += "@BuyType,";
            b += "@Counts,";
            b += "@CountFlag,";
            b += "@InUser,";
            b += "@TerminalID,";
            b += "@Memos,";
            b += "@PlaceID,";
            b += "@MenuType,";
            b += "@UnitID,";
            b += "@ClassID,";
            b += "@SettleType)";
            return b;
        }
        /// <summary>
        /// 取销售明细插入语句
        /// </summary>
        /// <returns></returns>
        protected string GetInsertTBConsumList()
        {
            // Unlike the TBEndConsumList insert, this one writes States and has no ZPrice or
            // SettleType column.
            b = "INSERT INTO TBConsumList ";
            b += "(InputID,";
            b += "OrderNo,";
            b += "MenuID,";
            b += "SPrice,";
            b += "CPrice,";
            b += "MPrice,";
            b += "Rate,";
            b += "BuyTime,";
            b += "BuyFlag,";
            b += "TargetID,";
            b += "BuyType,";
            b += "Counts,";
            b += "CountFlag,";
            b += "States,";
            b += "InUser,";
            b += "TerminalID,";
            b += "Memos,";
            b += "PlaceID,";
            b += "MenuType,";
            b += "UnitID,";
            b += "ClassID)";
            b += "VALUES";
            b += "(@InputID,";
            b += "@OrderNo,";
            b += "@MenuID,";
            b += "@SPrice,";
            b += "@CPrice,";
            b += "@MPrice,";
            b += "@Rate,";
            b += "@BuyTime,";
            b += "@BuyFlag,";
            b += "@TargetID,";
            b += "@BuyType,";
            b += "@Counts,";
            b += "@CountFlag,";
            b += "@States,";
            b += "@InUser,";
            b += "@TerminalID,";
            b += "@Memos,";
            b += "@PlaceID,";
            b += "@MenuType,";
            b += "@UnitID,";
            b += "@ClassID)";
            return b;
        }
        #endregion

        #region "打印小票"
        /// <summary>
        /// Index of the next stream to draw; callers reset it to 0 before each Print so a job
        /// starts at its first page.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// One stream per rendered page, filled by CreateStream during rendering and disposed by
        /// the calling print method when the job ends.
        /// </summary>
        private IList<Stream> m_streams;
        #region "IsBy6"
        /// <summary>
        /// Rendering callback that gives the renderer a fresh MemoryStream for each page and
        /// records it, so the page count equals m_streams.Count after rendering.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }
        private void Export58(LocalReport report)
        {
            // Asks the renderer for EMF pages 6 cm wide and 19 cm high with no margins.
            string deviceInfo =
                "<DeviceInfo>" +
                "  <OutputFormat>EMF</OutputFormat>" +
                "  <PageWidth>6CM</PageWidth>" +
                "  <PageHeight>19CM</PageHeight>" +
                "  <MarginTop>0CM</MarginTop>" +
                "  <MarginLeft>0CM</MarginLeft>" +
                "  <MarginRight>0CM</MarginRight>" +
                "  <MarginBottom>0CM</MarginBottom></DeviceInfo>";

            // A new list is created on each export, so pages from an earlier job are never printed
            // again.
            m_streams = new List<Stream>();

            try
            {
                Warning[] warnings;
                report.Render("Image", deviceInfo, CreateStream, out warnings);
            }
            catch (Exception ex)
            {
                // Only the messages of inner exceptions are shown; the outer exception's own
                // message is not, and after a failure the streams rendered so far are still
                // printed.
                for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                {
                    MessageBox.Show(inner.Message);
                }
            }

            // Each stream is rewound so Metafile reads its page from the beginning.
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }
        /// <summary>
        /// 输出到流
        /// </summary>
        /// <param name="report"></param>
        private void Export78(LocalReport report)
        {
            // Same steps as Export58, but with pages 8 cm wide.
            string deviceInfo =
                "<DeviceInfo>" +
                "  <OutputFormat>EMF</OutputFormat>" +
                "  <PageWidth>8CM</PageWidth>" +
                "  <PageHeight>19CM</PageHeight>" +
                "  <MarginTop>0CM</MarginTop>" +
                "  <MarginLeft>0CM</MarginLeft>" +
                "  <MarginRight>0CM</MarginRight>" +
                "  <MarginBottom>0CM</MarginBottom></DeviceInfo>";

            m_streams = new List<Stream>();

            try
            {
                Warning[] warnings;
                report.Render("Image", deviceInfo, CreateStream, out warnings);
            }
            catch (Exception ex)
            {
                for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                {
                    MessageBox.Show(inner.Message);
                }
            }

            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }
        /// <summary>
        /// Draws the current page scaled to 200 by 650 units, advances the index and asks for
        /// another page while unprinted streams remain.
        /// </summary>
        private void PrintPage58(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage =
               new Metafile(m_streams[m_currentPageIndex]);
            ev.Graphics.DrawImage(pageImage, 0, 0, 200, 650);
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }
        /// <summary>
        /// Same as PrintPage58 but with a width of 260 units to match the wider page.
        /// </summary>
        private void PrintPage78(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage =
               new Metafile(m_streams[m_currentPageIndex]);
            ev.Graphics.DrawImage(pageImage, 0, 0, 260, 650);
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }
        private void Print(string printerName,string flag)
        {
            // With no rendered pages, nothing is printed.
            if (m_streams == null || m_streams.Count == 0)
                return;
            PrintDocument printDoc = new PrintDocument();
            // StandardPrintController prints without the progress dialog that PrintDocument shows
            // by default.
            printDoc.PrintController = new StandardPrintController();
            // A blank name leaves the system default printer selected.
            if (printerName.Trim() != "")
            {
                printDoc.PrinterSettings.PrinterName = printerName;
            }
            // If the named printer does not exist, the settings are not valid and the method
            // returns without printing or reporting it.
            if (printDoc.PrinterSettings.IsValid)
            {
                //PrintPage 
                if (flag == "0")
                {
                    // Flag "0" selects the narrower drawing; any other value uses the wider one.
                    printDoc.PrintPage += new PrintPageEventHandler(this.PrintPage58);
                }
                else
                {
                    printDoc.PrintPage += new PrintPageEventHandler(this.PrintPage78);
                }
                printDoc.Print();
            }
        }
        #endregion
        /// <summary>
        /// 打印加菜标签
        /// </summary>
        /// <param name="dt"></param>
        protected void PrintAddConsmumTag(string t1,string t2,string memo, string printName,DsReport.AddConsumDataTable dt)
        {
            try
            {
                LocalReport lr = new LocalReport();
                // COOKPRINTWIDTH selects both the report layout here and the export and drawing
                // width below, so all three steps use the same size.
                if (ParamInfo.COOKPRINTWIDTH == "0")
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.AddConsum58.rdlc";
                }
                else
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.AddConsum78.rdlc";
                }
                lr.DataSources.Add(new ReportDataSource("DsReport_AddConsum", dt));
                ReportParameter[] rp = new ReportParameter[2];
                rp[0] = new ReportParameter("T1", t1);
                // T2 is printed in brackets, followed by the memo when one is given; with t2 "A3"
                // and memo "no ice" it becomes "[A3]no ice".
                if (memo.Trim() == "")
                {
                    rp[1] = new ReportParameter("T2", "[" + t2 + "]");
                }
                else
                {
                    rp[1] = new ReportParameter("T2", "[" + t2 + "]" + memo);
                }
                lr.SetParameters(rp);

                if (ParamInfo.COOKPRINTWIDTH == "0")
                {
                    Export58(lr);
                }
                else
                {
                    Export78(lr);
                }
                m_currentPageIndex = 0;
                // Prints to the named printer, or to the default printer when printName is blank.
                Print(printName, ParamInfo.COOKPRINTWIDTH);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposes the page streams whether or not printing threw; the exception is then
                // rethrown to the caller.
                foreach (Stream stream in m_streams)
                {
                    stream.Dispose();
                }
            }

        }
        /// <summary>
        /// 打印交班标签
        /// </summary>
        /// <param name="arr"></param>
        protected void PrintEndWorkTag(string[] arr)
        {
            try
            {
                LocalReport lr = new LocalReport();
                // COUNTERPRINTWIDTH decides the layout, export and drawing width for this counter
                // receipt.
                if (ParamInfo.COUNTERPRINTWIDTH == "0")
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.EndWork58.rdlc";
                }
                else
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.EndWork78.rdlc";
                }
                // arr must hold at least 17 values in the order of the parameters below; a shorter
                // array throws IndexOutOfRangeException, which is rethrown.
                ReportParameter[] rp = new ReportParameter[17];
                rp[0] = new ReportParameter("CounterID", arr[0]);
                rp[1] = new ReportParameter("StrTime", arr[1]);
                rp[2] = new ReportParameter("EndTime", arr[2]);
                rp[3] = new ReportParameter("ConsumPrice", arr[3]);
                rp[4] = new ReportParameter("ReceivedTicket", arr[4]);
                rp[5] = new ReportParameter("ReceivedCard", arr[5]);
                rp[6] = new ReportParameter("ReceivedIC", arr[6]);
                rp[7] = new ReportParameter("ReceivedCredit", arr[7]);
                rp[8] = new ReportParameter("CardDisCount", arr[8]);
                rp[9] = new ReportParameter("FreeMoney", arr[9]);
                rp[10] = new ReportParameter("ReceivedCash", arr[10]);
                rp[11] = new ReportParameter("MoneyU", arr[11]);
                rp[12] = new ReportParameter("MoneyB", arr[12]);
                rp[13] = new ReportParameter("MoneyD", arr[13]);
                rp[14] = new ReportParameter("Invoice", arr[14]);
                rp[15] = new ReportParameter("UserID", arr[15]);
                rp[16] = new ReportParameter("InDate", arr[16]);

                lr.SetParameters(rp);

                if (ParamInfo.COUNTERPRINTWIDTH == "0")
                {
                    Export58(lr);
                }
                else
                {
                    Export78(lr);
                }
                m_currentPageIndex = 0;
                // Counter receipts always go to the default printer.
                Print("", ParamInfo.COUNTERPRINTWIDTH);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Dispose();
                }
            }
        }
        /// <summary>
        /// 打印结账明细
        /// </summary>
        /// <param name="dtChk"></param>
        /// <param name="rp"></param>
        protected void PrintCheckOutTag(DsReport.CheckOutDataTable dtChk, ReportParameter[] rp)
        {
            // Errors from loading the report or setting parameters reach the caller, while errors
            // during Print are swallowed by the empty catch below.
            LocalReport lr = new LocalReport();
            if (ParamInfo.COUNTERPRINTWIDTH == "0")
            {
                lr.ReportEmbeddedResource = "TortaVo.FrontDesk.CheckOut58.rdlc";
            }
            else
            {
                lr.ReportEmbeddedResource = "TortaVo.FrontDesk.CheckOut78.rdlc";
            }
            // The data source name must match the dataset name inside the report layout for the
            // table rows to appear.
            lr.DataSources.Add(new ReportDataSource("DsReport_CheckOut", dtChk));
            lr.SetParameters(rp);
            if (ParamInfo.COUNTERPRINTWIDTH == "0")
            {
                Export58(lr);
            }
            else
            {
                Export78(lr);
            }
            // Reset before printing so PrintPage starts from the first rendered page.
            m_currentPageIndex = 0;
            try
            {
                Print("", ParamInfo.COUNTERPRINTWIDTH);
            }
            catch
            {
            }
            finally
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Dispose();
                }
            }
        }
        /// <summary>
        /// 打印点菜单
        /// </summary>
        /// <param name="dtChk"></param>
        /// <param name="rp"></param>
        protected void PrintConsumListTag(DsReport.CheckOutDataTable dtChk, ReportParameter[] rp)
        {
            // Uses the same CheckOut table type and data source name as PrintCheckOutTag but with
            // the ConsumList layouts.
            LocalReport lr = new LocalReport();
            if (ParamInfo.COUNTERPRINTWIDTH == "0")
            {
                lr.ReportEmbeddedResource = "TortaVo.FrontDesk.ConsumList58.rdlc";
            }
            else
            {
                lr.ReportEmbeddedResource = "TortaVo.FrontDesk.ConsumList78.rdlc";
            }
            lr.DataSources.Add(new ReportDataSource("DsReport_CheckOut", dtChk));
            lr.SetParameters(rp);
            if (ParamInfo.COUNTERPRINTWIDTH == "0")
            {
                Export58(lr);
            }
            else
            {
                Export78(lr);
            }
            m_currentPageIndex = 0;
            try
            {
                Print("", ParamInfo.COUNTERPRINTWIDTH);
            }
            catch
            {
            }
            finally
            {
                // Unlike the other print methods, this one checks for a null list before
                // disposing.
                if (m_streams != null)
                {
                    foreach (Stream stream in m_streams)
                    {
                        stream.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// 打印消息小票
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        protected void PrintMessageTag(string title, string message, string printName)
        {
            LocalReport lr = new LocalReport();
            // A blank printName sends the message to the default printer at the counter width; a
            // named printer uses the cook width.
            if (printName.Trim() == "")
            {
                if (ParamInfo.COUNTERPRINTWIDTH == "0")
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.Message58.rdlc";
                }
                else
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.Message78.rdlc";
                }
            }
            else
            {
                if (ParamInfo.COOKPRINTWIDTH == "0")
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.Message58.rdlc";
                }
                else
                {
                    lr.ReportEmbeddedResource = "TortaVo.FrontDesk.Message78.rdlc";
                }
            }
           
            // The layout must declare parameters named Titles and Msg.
            ReportParameter[] rp = new ReportParameter[2];
            rp[0] = new ReportParameter("Titles", title);
            rp[1] = new ReportParameter("Msg", message);
            lr.SetParameters(rp);
            if(printName.Trim()=="")
            {
                if (ParamInfo.COUNTERPRINTWIDTH == "0")
                {
                    Export58(lr);
                }
                else
                {
                    Export78(lr);
                }
            }
            else
            {
                if (ParamInfo.COOKPRINTWIDTH == "0")
                {
                    Export58(lr);
                }
                else
                {
                    Export78(lr);
                }
            }
            m_currentPageIndex = 0;
            try
            {
                // Passes the same width flag that chose the layout and export above, so drawing
                // matches the rendered page size.
                Print(printName, printName.Trim() == "" ? ParamInfo.COUNTERPRINTWIDTH : ParamInfo.COOKPRINTWIDTH);
            }
            catch
            {
            }
            finally
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Dispose();
                }
            }
        }
        /// <summary>
        /// 打印交班账单
        /// </summary>
        /// <param name="rp"></param>
        protected void PrintEndWordTag(ReportParameter[] rp)
        {
            // Prints an end-of-work receipt from caller-built parameters, unlike PrintEndWorkTag
            // which builds them from an array; print errors are swallowed here.
            LocalReport lr = new LocalReport();
          
            if (ParamInfo.COUNTERPRINTWIDTH == "0")
            {
                lr.ReportEmbeddedResource = "TortaVo.FrontDesk.EndWork58.rdlc";
            }
            else
            {
                lr.ReportEmbeddedResource = "TortaVo.FrontDesk.EndWork78.rdlc";
            }
            lr.SetParameters(rp);
            if (ParamInfo.COUNTERPRINTWIDTH == "0")
            {
                Export58(lr);
            }
            else
            {
                Export78(lr);
            }
            m_currentPageIndex = 0;
            try
            {
                Print("", ParamInfo.COUNTERPRINTWIDTH);
            }
            catch
            {
            }
            finally
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Dispose();
                }
            }
        }
        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Releases the designer container before the base Form cleanup.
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
        /// Gives every derived form a fixed border, no maximize or minimize box, no taskbar entry
        /// and a centred start position.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(319, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
