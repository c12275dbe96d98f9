/*
 * Shows one dining area's tables either as coloured buttons in lpTable or as rows in lvTable,
 * depending on the view combo, and filters them with the state combo. CreateTableInfo rebuilds one
 * button per table. GetTableInfo then reloads the same rows, restyles those buttons by state or
 * fills the list view, counts tables per state and totals open bills into the summary boxes. Area
 * clicks, combo changes and a clock tick drive both methods, which share btnTime.Tag as the area
 * id and stateIdx as the filter. strIdx guards against re-entry while the paired combo boxes copy
 * each other.
 */
namespace TortaVo.FrontDesk
{
    using TortaVo.Common.Function;
    using TortaVo.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Main : Form
    {
        /// <summary>
        /// Discards the current buttons and builds a new one for every table of the area in
        /// btnTime.Tag, in OrderID order. It must run before GetTableInfo whenever the area, filter
        /// or view changes, because GetTableInfo only looks buttons up by name and never adds them.
        /// </summary>
        private void CreateTableInfo()
        {
            // Registers F2, F5, F8, Escape and F9 with no modifiers against this form's window
            // handle, under ids 200 to 600, so those keys reach this form. GetTableInfo repeats
            // the same registration.
            HotKey.RegisterHotKey(base.Handle, 200, HotKey.KeyModifiers.None, Keys.F2);
            HotKey.RegisterHotKey(base.Handle, 300, HotKey.KeyModifiers.None, Keys.F5);
            HotKey.RegisterHotKey(base.Handle, 400, HotKey.KeyModifiers.None, Keys.F8);
            HotKey.RegisterHotKey(base.Handle, 500, HotKey.KeyModifiers.None, Keys.Escape);
            HotKey.RegisterHotKey(base.Handle, 600, HotKey.KeyModifiers.None, Keys.F9);
            // The list view is emptied even though this method fills only the button panel; in
            // list mode GetTableInfo refills it.
            this.lvTable.Items.Clear();
            // stateIdx picks the filter. 0 shows every table; 1, 2 and 3 keep only TableState 1, 2
            // or 3; any other value falls to the last branch and keeps TableState 4. LANGUAGE_FLAG
            // is appended to TableName and ItemText, so a suffixed column is read under the plain
            // alias. The sub-selects add the open check-in's guest count, the state name and the
            // table type's OpenType.
            if (this.stateIdx == 0)
            {
                this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName, CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " ORDER BY OrderID";
            }
            else if (this.stateIdx == 1)
            {
                this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND TableState=1 ORDER BY OrderID";
            }
            else if (this.stateIdx == 2)
            {
                this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND  TableState=2 ORDER BY OrderID";
            }
            else if (this.stateIdx == 3)
            {
                this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND TableState=3 ORDER BY OrderID";
            }
            else
            {
                this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND TableState=4 ORDER BY OrderID";
            }
            // An area with no tables returns zero rows and leaves the panel empty.
            DataTable table = SqlHelper.ExecuteTables(CommandType.Text, this.strCom);
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            int num4 = 0;
            decimal num5 = 0M;
            // Button mode is forced here whatever the view combo says; GetTableInfo switches to
            // the list view afterwards when cmbType1 index 2 is chosen.
            this.lvTable.Visible = false;
            this.lpTable.Visible = true;
            // Clearing removes the previous area's buttons, so GetTableInfo's lookups by TableID
            // cannot find a stale one.
            for (int k = this.lpTable.Controls.Count - 1; k >= 0; k--)
            {
                this.lpTable.Controls[k].Dispose();
            }
            this.lpTable.Controls.Clear();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                Button item = new Button();
                // Every button shares one click handler and one context menu, so the only
                // per-table data a button carries is its Name and Tag.
                item.Click += new EventHandler(this.btn1_Click);
                // Name holds the TableID because GetTableInfo finds the button with Controls.Find
                // on that name.
                item.Name = table.Rows[i]["TableID"].ToString();
                item.ContextMenuStrip = this.contextMenuStrip1;
                // TableState is compared as trimmed text: 1 is white, 2 green with yellow text, 3
                // peach and 4 dark grey. A row with any other state still gets a button, but at
                // default size and with no text.
                if (table.Rows[i]["TableState"].ToString().Trim() == "1")
                {
                    num++;
                    item.BackColor = Color.White;
                    item.ForeColor = Color.Black;
                    // cmbType1 index 0 is the large card layout at 80 by 70 pixels; any other
                    // index uses compact 60 by 40 buttons.
                    if (this.cmbType1.SelectedIndex == 0)
                    {
                        item.Width = 80;
                        item.Height = 70;
                    }
                    else
                    {
                        item.Width = 60;
                        item.Height = 40;

                    }
                    item.Text = table.Rows[i]["TableID"].ToString();
                }
                else if (table.Rows[i]["TableState"].ToString().Trim() == "2")
                {
                    num2++;
                    // Only state-2 tables add their bill to the running total. Amount must convert
                    // to decimal, or the exception ends the rebuild and reaches the calling
                    // handler's message box.
                    num5 += Convert.ToDecimal(table.Rows[i]["Amount"].ToString());
                    item.BackColor = Color.Green;
                    item.ForeColor = Color.Yellow;
                    if (this.cmbType1.SelectedIndex == 0)
                    {
                        item.Width = 80;
                        item.Height = 70;
                        // An empty or zero guest count leaves out the head-count line. For
                        // example, TableID A05 with Amount 125.60 and 4 guests gives A05, a blank
                        // line, the yuan prefix with 126 (format 0 rounds), then 4 with the person
                        // suffix.
                        if ((table.Rows[i]["GuestCount"].ToString().Trim() == "") || (table.Rows[i]["GuestCount"].ToString().Trim() == "0"))
                        {
                            // In card mode this caption is short-lived: GetTableInfo runs right
                            // after and rewrites it with the amount followed by a yuan suffix
                            // instead of this prefix.
                            item.Text = table.Rows[i]["TableID"].ToString() + "\n\n" + "￥：" + Convert.ToDecimal(table.Rows[i]["Amount"].ToString()).ToString("0");
                        }
                        else
                        {
                            item.Text = table.Rows[i]["TableID"].ToString() + "\n\n" + "￥：" + Convert.ToDecimal(table.Rows[i]["Amount"].ToString()).ToString("0") + "\n" + table.Rows[i]["GuestCount"].ToString() + "人";
                        }
                    }
                    else
                    {
                        item.Width = 60;
                        item.Height = 40;
                        item.Text = table.Rows[i]["TableID"].ToString();
                    }
                }
                else if (table.Rows[i]["TableState"].ToString().Trim() == "3")
                {
                    num3++;
                    item.BackColor = Color.PeachPuff;
                    item.ForeColor = Color.White;
                    if (this.cmbType1.SelectedIndex == 0)
                    {
                        item.Width = 80;
                        item.Height = 70;
                        item.Text = table.Rows[i]["TableID"].ToString();
                    }
                    else
                    {
                        item.Width = 60;
                        item.Height = 40;
                        item.Text = table.Rows[i]["TableID"].ToString();
                    }
                }
                else if (table.Rows[i]["TableState"].ToString().Trim() == "4")
                {
                    num4++;
                    item.BackColor = Color.DarkGray;
                    item.ForeColor =Color.White;
                    if (this.cmbType1.SelectedIndex == 0)
                    {
                        item.Width = 80;
                        item.Height = 70;

                    }
                    else
                    {
                        item.Width = 60;
                        item.Height = 40;

                    }
                    item.Text = table.Rows[i]["TableID"].ToString();
                }
                // Tag packs six comma-separated fields in a fixed order: CheckInTime, TableState,
                // Amount, TableType, InputID, OpenType. GetTableInfo and the list items write the
                // same layout, so the positions are the same whichever view produced them. A comma
                // inside any field would shift every later position.
                item.Tag = table.Rows[i]["CheckInTime"].ToString() + "," + table.Rows[i]["TableState"].ToString() + "," + table.Rows[i]["Amount"].ToString() + "," + table.Rows[i]["TableType"].ToString() + "," + table.Rows[i]["InputID"].ToString() + "," + table.Rows[i]["OpenType"].ToString();
                this.lpTable.Controls.Add(item);
                // When the search box holds text, the button whose trimmed TableID matches it
                // exactly is focused and stored in selectButton. If several rows match, the last
                // one wins.
                if (this.txtKey1.Text.Trim() != "")
                {
                    if (this.txtKey1.Text.Trim() == table.Rows[i]["TableID"].ToString().Trim())
                    {
                        item.Focus();
                        this.selectButton = item;
                    }
                }

            }
        }


        /// <summary>
        /// 查找+状态过滤
        /// </summary>
        private void GetTableInfo()
        {
            // Reloads the area rows, now with the booking start time, and updates the view chosen
            // in cmbType1 without creating buttons. It is the only step the timer repeats, so
            // between area or filter changes it keeps colours, captions and totals current on the
            // buttons built earlier.
            try
            {
                HotKey.RegisterHotKey(base.Handle, 200, HotKey.KeyModifiers.None, Keys.F2);
                HotKey.RegisterHotKey(base.Handle, 300, HotKey.KeyModifiers.None, Keys.F5);
                HotKey.RegisterHotKey(base.Handle, 400, HotKey.KeyModifiers.None, Keys.F8);
                HotKey.RegisterHotKey(base.Handle, 500, HotKey.KeyModifiers.None, Keys.Escape);
                HotKey.RegisterHotKey(base.Handle, 600, HotKey.KeyModifiers.None, Keys.F9);
                if (this.stateIdx == 0)
                {
                    // Same query and filter as CreateTableInfo, plus a Booking column read from
                    // TBBookingMain.StrTime through the table's BookingID. Both filters must stay
                    // identical, because every row here needs a button made there.
                    this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName, CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " ORDER BY OrderID";
                }
                else if (this.stateIdx == 1)
                {
                    this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND TableState=1 ORDER BY OrderID";
                }
                else if (this.stateIdx == 2)
                {
                    this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND  TableState=2 ORDER BY OrderID";
                }
                else if (this.stateIdx == 3)
                {
                    this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND TableState=3 ORDER BY OrderID";
                }
                else
                {
                    this.strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID,Amount,(select GuestCount from TBCheckIn where InputID=TBTableList.InputID) GuestCount,(select StrTime from TBBookingMain where BookingID=TBTableList.BookingID) Booking,TableType,TableState,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='TableState' AND ItemValue=TableState) StateName,CheckInTime,(SELECT  OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE AreaID=" + this.btnTime.Tag + " AND TableState=4 ORDER BY OrderID";
                }
                DataTable table = SqlHelper.ExecuteTables(CommandType.Text, this.strCom);
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                int num4 = 0;
                // num to num4 count states 1 to 4 and num5 sums state-2 amounts; all start at zero
                // on each call.
                decimal num5 = 0M;

                // Index 0 (cards) and index 1 (compact) both restyle the existing buttons, and
                // index 2 switches to the detailed list. Any other index updates no view, leaves
                // the counters at zero and only fills txtAll with the row count.
                if (this.cmbType1.SelectedIndex == 0)
                {
                    this.lvTable.Visible = false;
                    this.lpTable.Visible = true;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // Controls.Find searches the panel recursively for the button named by
                        // this TableID. If a row was added to the table list since the last
                        // CreateTableInfo, the result is empty, indexing it with [0] throws, and
                        // the refresh ends.
                        Button btn = (Button)lpTable.Controls.Find(table.Rows[i]["TableID"].ToString(), true)[0];
                        if (table.Rows[i]["TableState"].ToString().Trim() == "1")
                        {
                            num++;
                            btn.BackColor = Color.White;
                            btn.ForeColor = Color.Black;
                            btn.Text = table.Rows[i]["TableID"].ToString();
                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "2")
                        {
                            num2++;
                            num5 += Convert.ToDecimal(table.Rows[i]["Amount"].ToString());
                            btn.BackColor = Color.Green;
                            btn.ForeColor = Color.Yellow;
                            if (this.cmbType1.SelectedIndex == 0)
                            {
                                if ((table.Rows[i]["GuestCount"].ToString().Trim() == "") || (table.Rows[i]["GuestCount"].ToString().Trim() == "0"))
                                {
                                    // Card caption for an in-use table: TableID, a blank line,
                                    // then Amount rounded by format 0 with the yuan suffix. For
                                    // example, 58.40 shows as 58, followed by a guest line when
                                    // the count is non-zero.
                                    btn.Text = table.Rows[i]["TableID"].ToString() + "\n\n" + Convert.ToDecimal(table.Rows[i]["Amount"].ToString()).ToString("0") + "元";
                                }
                                else
                                {
                                    btn.Text = table.Rows[i]["TableID"].ToString() + "\n\n" + Convert.ToDecimal(table.Rows[i]["Amount"].ToString()).ToString("0") + "元" + "\n" + table.Rows[i]["GuestCount"].ToString() + "人";
                                }
                            }
                            else
                            {
                                btn.Text = table.Rows[i]["TableID"].ToString();
                            }
                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "3")
                        {
                            num3++;
                            btn.BackColor = Color.PeachPuff;
                            // A booked table gets red text once its booking time is earlier than
                            // now, and black text otherwise. A booked row with no linked booking
                            // yields an empty string and is shown with black text and no time.
                            if (table.Rows[i]["Booking"].ToString().Trim() != "" && Convert.ToDateTime(table.Rows[i]["Booking"].ToString()) < DateTime.Now)
                            {
                                btn.ForeColor = Color.Red;
                            }
                            else
                            {
                                btn.ForeColor = Color.Black;
                            }
                            if (this.cmbType1.SelectedIndex == 0)
                            {
                                // Format d日 h:mm gives the day of month, the day character and a
                                // 12-hour time without AM or PM. For example, 19:30 on the 8th
                                // shows as 8日 7:30.
                                btn.Text = table.Rows[i]["TableID"].ToString() + (table.Rows[i]["Booking"].ToString().Trim() == "" ? "" : "\n\n" + Convert.ToDateTime(table.Rows[i]["Booking"].ToString()).ToString("d日 h:mm"));
                            }
                            else
                            {
                                btn.Text = table.Rows[i]["TableID"].ToString();
                            }
                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "4")
                        {
                            num4++;
                            btn.BackColor = Color.DarkGray;
                            btn.ForeColor = Color.White;
                            btn.Text = table.Rows[i]["TableID"].ToString();
                        }
                        // Tag is rewritten with the layout CreateTableInfo uses, so its fields
                        // always reflect the latest reload.
                        btn.Tag = table.Rows[i]["CheckInTime"].ToString() + "," + table.Rows[i]["TableState"].ToString() + "," + table.Rows[i]["Amount"].ToString() + "," + table.Rows[i]["TableType"].ToString() + "," + table.Rows[i]["InputID"].ToString()+","+table.Rows[i]["OpenType"].ToString();
                        if (this.txtKey1.Text.Trim() != "")
                        {
                            if (this.txtKey1.Text.Trim() == table.Rows[i]["TableID"].ToString().Trim())
                            {
                                btn.Focus();
                                this.selectButton = btn;
                            }
                        }

                    }

                }
                else if (this.cmbType1.SelectedIndex == 1)
                {

                    this.lvTable.Visible = false;
                    this.lpTable.Visible = true;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {

                        Button btn = (Button)lpTable.Controls.Find(table.Rows[i]["TableID"].ToString(), true)[0];
                        // Compact mode recolours the buttons but keeps the caption at the bare
                        // TableID, which is set for every row after the state branch.
                        if (table.Rows[i]["TableState"].ToString().Trim() == "1")
                        {
                            num++;
                            btn.BackColor = Color.White;
                            btn.ForeColor = Color.Black;


                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "2")
                        {
                            num2++;
                            num5 += Convert.ToDecimal(table.Rows[i]["Amount"].ToString());
                            btn.BackColor = Color.Green;
                            btn.ForeColor = Color.Yellow;



                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "3")
                        {
                            num3++;
                            btn.BackColor = Color.PeachPuff;
                            // This white is always replaced by the red or black chosen from the
                            // booking time just below.
                            btn.ForeColor = Color.White;
                            if (table.Rows[i]["Booking"].ToString().Trim() != "" && Convert.ToDateTime(table.Rows[i]["Booking"].ToString()) < DateTime.Now)
                            {
                                btn.ForeColor = Color.Red;
                            }
                            else
                            {
                                btn.ForeColor = Color.Black;
                            }


                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "4")
                        {
                            num4++;
                            btn.BackColor = Color.DarkGray;
                            btn.ForeColor = Color.White;
                            

                        }
                        btn.Tag = table.Rows[i]["CheckInTime"].ToString() + "," + table.Rows[i]["TableState"].ToString() + "," + table.Rows[i]["Amount"].ToString() + "," + table.Rows[i]["TableType"].ToString() + "," + table.Rows[i]["InputID"].ToString()+","+table.Rows[i]["OpenType"].ToString();
                        btn.Text = table.Rows[i]["TableID"].ToString();
                        if (this.txtKey1.Text.Trim() != "")
                        {
                            if (this.txtKey1.Text.Trim() == table.Rows[i]["TableID"].ToString().Trim())
                            {
                                btn.Focus();
                                this.selectButton = btn;
                            }
                        }
                    }
                }
                else if (this.cmbType1.SelectedIndex == 2)
                {

                    // 盘台显示

                    this.lvTable.Visible = true;
                    this.lpTable.Visible = false;
                    // num6 holds the row index of the searched table, or -1 when none matches, so
                    // that item can be selected once the list is filled.
                    int num6 = -1;

                    this.lvTable.View = View.Details;
                    // Details view draws icons from imageList3. Each item's image index is
                    // TableState minus 1, so state 1 uses image 0 and state 4 uses image 3; a
                    // non-numeric state makes Convert.ToInt32 throw.
                    this.lvTable.SmallImageList = this.imageList3;
                    ListViewItem[] itemArray = new ListViewItem[table.Rows.Count];
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i]["TableState"].ToString().Trim() == "1")
                        {
                            num++;
                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "2")
                        {
                            num2++;
                            num5 += Convert.ToDecimal(table.Rows[i]["Amount"].ToString());
                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "3")
                        {
                            num3++;
                        }
                        else if (table.Rows[i]["TableState"].ToString().Trim() == "4")
                        {
                            num4++;
                        }

                        // Unlike the counting above, this test is not trimmed. Only an exact 2
                        // gets the BlanchedAlmond row with amount and check-in time; other states
                        // show the id and state name with two blank columns.
                        if (table.Rows[i]["TableState"].ToString() == "2")
                        {
                            itemArray[i] = new ListViewItem(new string[] { table.Rows[i]["TableID"].ToString(), table.Rows[i]["StateName"].ToString(), table.Rows[i]["Amount"].ToString(), table.Rows[i]["CheckInTime"].ToString() }, (Convert.ToInt32(table.Rows[i]["TableState"].ToString()) - 1), Color.Black, Color.BlanchedAlmond, new Font("宋体", 10f));


                        }
                        else
                        {
                            itemArray[i] = new ListViewItem(new string[] { table.Rows[i]["TableID"].ToString(), table.Rows[i]["StateName"].ToString(), "", "" }, (Convert.ToInt32(table.Rows[i]["TableState"].ToString()) - 1), Color.Black, Color.White, new Font("宋体", 10f));

                        }
                        // Same six-field Tag layout as the buttons, and Name is the TableID, so
                        // list items and buttons carry identical keys.
                        itemArray[i].Tag = table.Rows[i]["CheckInTime"].ToString() + "," + table.Rows[i]["TableState"].ToString() + "," + table.Rows[i]["Amount"].ToString() + "," + table.Rows[i]["TableType"].ToString() + "," + table.Rows[i]["InputID"].ToString()+","+table.Rows[i]["OpenType"].ToString();
                        itemArray[i].Name = table.Rows[i]["TableID"].ToString();
                        if (this.txtKey1.Text.Trim() != "")
                        {
                            if (this.txtKey1.Text.Trim() == table.Rows[i]["TableID"].ToString().Trim())
                            {
                                num6 = i;
                            }
                        }

                    }
                    // Items are built into an array, then added with one AddRange right after
                    // clearing. num6 is an array position, and it equals the list index because
                    // the list was just emptied.
                    this.lvTable.Items.Clear();
                    this.lvTable.Items.AddRange(itemArray);
                    if (num6 != -1)
                    {
                        this.lvTable.Items[num6].Selected = true;
                    }
                }
                // txtAll is the row count under the current filter and the other boxes are
                // per-state counts. With a state filter active, only one of those counts can be
                // non-zero. The open-bill total uses one decimal: bills of 120.5 and 80 show as
                // 200.5.
                this.txtAll.Text = table.Rows.Count.ToString();
                this.txtUse.Text = num2.ToString();
                this.txtUnUse.Text = num.ToString();
                this.txtBooking.Text = num3.ToString();
                this.txtStop.Text = num4.ToString();
                this.txtAllAmount.Text = num5.ToString("0.0");
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Runs when an area button in tsArea is clicked. The item whose Name matches the sender
        /// gets the selected background, its Name becomes btnTime.Tag (the AreaID in both queries)
        /// and its text goes into the caption. Every other item gets the plain background.
        /// </summary>
        private void toolImage_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.tsArea.Items.Count; i++)
                {
                    if (this.tsArea.Items[i].Name == ((ToolStripButton)sender).Name)
                    {
                        this.tsArea.Items[i].BackgroundImage = Resources.btnArea2;
                        this.btnTime.Tag = this.tsArea.Items[i].Name;
                        this.lbCapion1.Text = this.tsArea.Items[i].Text;
                    }
                    else
                    {
                        this.tsArea.Items[i].BackgroundImage = Resources.btnArea1;
                    }
                }
                // The search key is cleared before the rebuild, so no table id from the previous
                // area stays highlighted in the new one.
                this.txtKey1.Text = "";
                // touchInfo.CheckState runs before the rebuild, as it does on the timer's periodic
                // refresh.
                this.touchInfo.CheckState();

                CreateTableInfo();
                GetTableInfo();
                this.DoubleBuffered = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Handles a filter change on the first state combo: it copies the index to cmbState2 and
        /// stateIdx, then rebuilds. strIdx stays at 2 during the work, so any paired-combo handler
        /// that fires meanwhile returns at once; a value of 1 blocks them too. It is set back to 0
        /// after the rebuild.
        /// </summary>
        private void cmbState1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if ((this.strIdx == 1) || (this.strIdx == 2))
                {
                    return;
                }
                this.strIdx = 2;
                // SelectionChangeCommitted fires only for user changes, not for setting
                // SelectedIndex in code, so this copy does not re-enter the paired handler.
                this.cmbState2.SelectedIndex = this.cmbState1.SelectedIndex;
                // stateIdx is the combo index itself, so the combo item order must follow the
                // filter numbers: 0 all, 1 to 3 those states, then state 4.
                this.stateIdx = this.cmbState1.SelectedIndex;
                this.CreateTableInfo();
                this.GetTableInfo();
                this.strIdx = 0;
            }
            catch (Exception ex)
            {
                this.strIdx = 0;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of cmbState1's handler for the second state combo, using the same strIdx guard
        /// and the same rebuild order.
        /// </summary>
        private void cmbState2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if ((this.strIdx == 1) || (this.strIdx == 2))
                {
                    return;
                }
                this.strIdx = 2;
                this.cmbState1.SelectedIndex = this.cmbState2.SelectedIndex;
                this.stateIdx = this.cmbState1.SelectedIndex;
                this.CreateTableInfo();
                this.GetTableInfo();
                this.strIdx = 0;
            }
            catch (Exception ex)
            {
                this.strIdx = 0;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles a view change on cmbType2. SelectedIndexChanged also fires when the index is set
        /// in code, so copying into cmbType1 raises that combo's handler. It returns at once
        /// because strIdx is already 2, and the rebuild then reads cmbType1.
        /// </summary>
        private void cmbType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.strIdx == 1) || (this.strIdx == 2))
                {
                    return;
                }
                this.strIdx = 2;
                this.cmbType1.SelectedIndex = this.cmbType2.SelectedIndex;
                this.CreateTableInfo();
                this.GetTableInfo();
                this.strIdx = 0;
            }
            catch (Exception ex)
            {
                this.strIdx = 0;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of cmbType2's handler; here the copy into cmbType2 is the event that the strIdx
        /// guard swallows.
        /// </summary>
        private void cmbType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.strIdx == 1) || (this.strIdx == 2))
                {
                    return;
                }
                this.strIdx = 2;
                this.cmbType2.SelectedIndex = this.cmbType1.SelectedIndex;
                this.CreateTableInfo();
                this.GetTableInfo();
                this.strIdx = 0;
            }
            catch (Exception ex)
            {
                this.strIdx = 0;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Every 22nd tick does a refresh: refreshTicks counts up, and the tick that finds it at 21 refreshes
        /// and resets it to 0. The refresh reruns GetTableInfo only, restyling the existing buttons
        /// or refilling the list without rebuilding.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.refreshTicks > 20)
            {
                this.touchInfo.CheckState();

               
                try
                {
                    this.GetTableInfo();
                }
                catch (Exception)
                {
                    // A failed periodic refresh is skipped; a later tick tries again.
                }
                this.refreshTicks = 0;
            }
            else
            {
                this.refreshTicks++;
            }

            // adTicks counts ticks and wraps to 0 on the tick after it reaches 6001.
            if (adTicks > 6000)
            {
                adTicks = 0;
            }
            else
            {
                adTicks++;
            }
            // Every tick writes the current date and time into btnTime; its Tag, the area id, is
            // unaffected.
            this.btnTime.Text = DateTime.Now.ToString("<< yyyy-MM-dd HH:mm:ss <<");
        }

        /// <summary>
        /// Collapses scMain's first panel and shows btnShow to bring it back. Focus goes to txtKey2
        /// when pnlShow is visible, which pnlHide_Click arranges when scSub's second panel is
        /// collapsed; otherwise it goes to txtKey1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.scMain.Panel1Collapsed = true;
            this.btnShow.Visible = true;
            if (this.pnlShow.Visible)
            {
                this.txtKey2.Focus();
            }
            else
            {
                this.txtKey1.Focus();
            }
        }

        /// <summary>
        /// Reverses button1_Click: it restores scMain's first panel, hides btnShow and focuses the
        /// search box that is in use.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            this.scMain.Panel1Collapsed = false;
            this.btnShow.Visible = false;
            if (this.pnlShow.Visible)
            {
                this.txtKey2.Focus();
            }
            else
            {
                this.txtKey1.Focus();
            }
        }

        /// <summary>
        /// Expands scSub's second panel, hides pnlShow (the handle for reopening it) and moves
        /// focus to txtKey1. Both handles return to the idle colour.
        /// </summary>
        private void pnlShow_Click(object sender, EventArgs e)
        {
            this.pnlHide.BackColor = Color.LightSeaGreen;
            this.pnlShow.BackColor = Color.LightSeaGreen;
            this.scSub.Panel2Collapsed = false;
            this.pnlShow.Visible = false;
            this.txtKey1.Focus();
        }

        /// <summary>
        /// Leaves scSub's second panel collapsed, since the later assignment wins. It then shows
        /// pnlShow for reopening it and focuses txtKey2.
        /// </summary>
        private void pnlHide_Click(object sender, EventArgs e)
        {

            this.pnlHide.BackColor = Color.LightSeaGreen;
            this.pnlShow.BackColor = Color.LightSeaGreen;
            this.scSub.Panel2Collapsed = false;
            this.scSub.Panel2Collapsed = true;
            this.pnlShow.Visible = true;
            this.txtKey2.Focus();
        }

        /// <summary>
        /// Restores the idle colour on both handles when the mouse leaves, matching what the click
        /// handlers set.
        /// </summary>
        private void pnlHide_MouseLeave(object sender, EventArgs e)
        {
            this.pnlHide.BackColor = Color.LightSeaGreen;
            this.pnlShow.BackColor = Color.LightSeaGreen;
        }

        /// <summary>
        /// Both handles darken together while the mouse moves over pnlHide, so they read as one
        /// control.
        /// </summary>
        private void pnlHide_MouseMove(object sender, MouseEventArgs e)
        {
            this.pnlHide.BackColor = Color.DarkCyan;
            this.pnlShow.BackColor = Color.DarkCyan;
        }
    }
}
