/*
 * Runs the main form's table actions: opening a table, adding dishes, checking out and sending
 * kitchen orders. Every entry point (toolbar buttons, context-menu items, the function-key hotkeys
 * handled in WndProc, and a number typed into txtTable) first reads the table's TableState from
 * TBTableList. Opening needs state "1" and every other action needs "2". The target table comes
 * from lvTable's selected item when cmbType1 is at index 2 and from selectButton otherwise; when
 * neither applies, pnlTable is shown and the pending action code is stored in txtTable.Tag for
 * txtTable_KeyPress to finish. All five hotkeys are unregistered before the checkout dialog opens
 * and registered again in Main_Activated, and lvTable_MouseClick sets the toolbar buttons from the
 * state code kept in the table's Tag.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using TortaVo.Common.Function;
using TortaVo;

namespace TortaVo.FrontDesk
{
    public partial class Main : Form
    {
        #region 自定义函数
        /// <summary>
        /// Finishes the action queued in txtTable.Tag once a table number is typed: "1" opens the
        /// table, "2" adds consumption, "3" checks out and "4" opens the kitchen notice. Each
        /// branch checks TableState first and hides pnlTable only after the action runs, so after
        /// an error message the panel stays open for another try. A Tag value outside "1" to "4"
        /// does nothing.
        /// </summary>
        private void txtTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (character 13) starts the lookup; other keys are typed into the box as
            // usual.
            if (e.KeyChar == 13)
            {
                // Blank or whitespace-only input is ignored without any message.
                if(txtTable.Text.Trim()=="")
                {
                    return;
                }
                object obj;
                //开台
                if (txtTable.Tag.ToString() == "1")
                {
                    // Single quotes in the typed number are doubled to keep them inside the SQL
                    // string literal. A missing row or a NULL state gives the general table-error
                    // message, and any state other than "1" is refused, so only idle tables can be
                    // opened.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + txtTable.Text.Trim().Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "1")
                        {
                            MessageBox.Show("只能对待用中的餐台进行开台！");
                            return;
                        }
                    }
                    // SelectTable gets the same trimmed text the state query used.
                    SelectTable(txtTable.Text.Trim());
                    pnlTable.Visible = false;
                }
                //增加消费
                else if (txtTable.Tag.ToString() == "2")
                {
                    // Adding dishes needs state "2", the same in-use state that checkout and
                    // kitchen orders require.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + txtTable.Text.Trim().Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行增加消费！");
                            return;
                        }
                    }
                    SelectTable(txtTable.Text.Trim());
                    pnlTable.Visible = false;
                }
                //顾客结账
                else if (txtTable.Tag.ToString() == "3")
                {
                    // Checkout by typed number uses the same state "2" rule as the checkout button
                    // and the F8 hotkey.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + txtTable.Text.Trim().Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                            return;
                        }
                    }
                    // The hotkeys are registered system-wide to this window, so F2, F5, F8, Escape
                    // and F9 would otherwise be caught here while the modal checkout dialog has
                    // focus. Main_Activated registers them again when the main form becomes
                    // active.
                    HotKey.UnregisterHotKey(this.Handle, 200);
                    HotKey.UnregisterHotKey(this.Handle, 300);
                    HotKey.UnregisterHotKey(this.Handle, 400);//注销顾客结算快捷键盘
                    HotKey.UnregisterHotKey(this.Handle, 500);
                    HotKey.UnregisterHotKey(this.Handle, 600);
                    // GetTableInfo reloads the tables for every dialog result except No, so OK and
                    // Cancel both cause a reload. pnlTable is hidden afterwards whatever the
                    // result.
                    using (CheckOutS frm = new CheckOutS(txtTable.Text.Trim()))
                    if (frm.ShowDialog() != DialogResult.No)
                    {
                        GetTableInfo();
                    }
                    pnlTable.Visible = false;
                }
                //下单管理
                else if (txtTable.Tag.ToString() == "4")
                {
                    // Kitchen orders also need state "2"; a wrong state shows the general
                    // table-error text instead of a specific message.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + txtTable.Text.Trim().Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("餐台信息有误！");
                            return;
                        }
                    }
                    // The CookNotice result is not checked, and the table list is not reloaded
                    // here.
                    HotKey.UnregisterHotKey(this.Handle, 200);
                    HotKey.UnregisterHotKey(this.Handle, 300);
                    HotKey.UnregisterHotKey(this.Handle, 400);
                    HotKey.UnregisterHotKey(this.Handle, 500);
                    HotKey.UnregisterHotKey(this.Handle, 600);
                    using (CookNotice frm = new CookNotice(txtTable.Text.Trim()))
                    frm.ShowDialog();
                    pnlTable.Visible = false;
                }
            }
        }
        /// <summary>
        /// Finds the target table from the active view, requires state "2", then runs the same
        /// unregister-hotkeys and CheckOutS sequence as the F8 hotkey. Any exception, including one
        /// from the database call, is shown in a plain message box and does not propagate.
        /// </summary>
        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                object obj;
                // Index 2 of cmbType1 means the list view, whose items hold the table ID in Name;
                // any other index uses the button layout in lpTable and the current selectButton.
                if (cmbType1.SelectedIndex == 2)
                {
                    // With no row selected, the manual-entry panel opens with Tag "3", so the
                    // number typed next is checked out by txtTable_KeyPress.
                    if (lvTable.SelectedItems.Count == 0)
                    {
                        pnlTable.Visible = true;
                        txtTable.Tag = "3";
                        txtTable.Text = "";
                        txtTable.Focus();
                        return;
                    }
                    // The selected item's Name is the table ID, with quotes doubled like the typed
                    // path.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + lvTable.SelectedItems[0].Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                            return;
                        }
                    }
                    // Unregistering happens only after the state check passes, so a refused
                    // checkout leaves the hotkeys active.
                    HotKey.UnregisterHotKey(this.Handle, 200);
                    HotKey.UnregisterHotKey(this.Handle, 300);
                    HotKey.UnregisterHotKey(this.Handle, 400);//注销顾客结算快捷键盘
                    HotKey.UnregisterHotKey(this.Handle, 500);
                    HotKey.UnregisterHotKey(this.Handle, 600);
                    // CheckOutS receives the same item Name that the state query used.
                    using (CheckOutS frm = new CheckOutS(lvTable.SelectedItems[0].Name))
                    if (frm.ShowDialog() != DialogResult.No)
                    {
                        GetTableInfo();
                    }
                }
                else
                {
                    // In the button layout only an empty lpTable sends the user to manual entry;
                    // otherwise selectButton is taken as the target, so it must already be set
                    // when this runs.
                    if (lpTable.Controls.Count == 0)
                    {
                        pnlTable.Visible = true;
                        txtTable.Tag = "3";
                        txtTable.Text = "";
                        txtTable.Focus();
                        return;
                    }
                    // The button's Name is the table ID used for both the query and CheckOutS.
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                            return;
                        }
                    }
                    HotKey.UnregisterHotKey(this.Handle, 200);
                    HotKey.UnregisterHotKey(this.Handle, 300);
                    HotKey.UnregisterHotKey(this.Handle, 400);//注销顾客结算快捷键盘
                    HotKey.UnregisterHotKey(this.Handle, 500);
                    HotKey.UnregisterHotKey(this.Handle, 600);
                    using (CheckOutS frm = new CheckOutS(selectButton.Name))
                    if (frm.ShowDialog() != DialogResult.No)
                    {
                        GetTableInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown; the table list is not reloaded on this path.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Handles hotkey messages for the IDs registered in Main_Activated and passes messages on
        /// to base.WndProc at the end. The early returns inside the hotkey cases leave before that
        /// call, so those messages are not forwarded.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            int i = m.Msg;
            switch (i)
            {
                // Message 0x0011 only sets systemShutdown and still reaches base.WndProc.
                case 0x0011:
                    systemShutdown = true;
                    break;
                // For message 0x0312, WParam carries the ID given to RegisterHotKey. For example,
                // pressing F8 arrives as 400.
                case 0x0312:
                    i = m.WParam.ToInt32();
                    switch (i)
                    {
                        // F2 (ID 200) opens a table and needs state "1". With nothing selected it
                        // shows pnlTable with Tag "1" instead.
                        case 200:
                            //开台
                            if (cmbType1.SelectedIndex == 2)
                            {
                                if (lvTable.SelectedItems.Count == 0)
                                {
                                    pnlTable.Visible = true;
                                    txtTable.Tag = "1";
                                    txtTable.Text = "";
                                    txtTable.Focus();
                                    return;
                                }
                                // The same quote doubling and state lookup as the button handlers,
                                // applied to the selected list item.
                                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + lvTable.SelectedItems[0].Name.Replace("'", "''") + "'";
                                object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (obj == null || obj is DBNull)
                                {
                                    MessageBox.Show("餐台信息有误！");
                                    return;
                                }
                                else
                                {
                                    if (obj.ToString() != "1")
                                    {
                                        MessageBox.Show("只能对待用中的餐台进行开台！");
                                        return;
                                    }
                                }
                                // SelectTable gets the list item's Name, which is the table ID
                                // just checked.
                                SelectTable(lvTable.SelectedItems[0].Name.ToString());
                            }
                            else
                            {
                                // In the button layout an empty lpTable falls back to manual entry
                                // with Tag "1"; otherwise selectButton is used.
                                if (lpTable.Controls.Count == 0)
                                {
                                    pnlTable.Visible = true;
                                    txtTable.Tag = "1";
                                    txtTable.Text = "";
                                    txtTable.Focus();
                                    return;
                                }
                                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                                object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (obj == null || obj is DBNull)
                                {
                                    MessageBox.Show("餐台信息有误！");
                                    return;
                                }
                                else
                                {
                                    if (obj.ToString() != "1")
                                    {
                                        MessageBox.Show("只能对待用中的餐台进行开台！");
                                        return;
                                    }
                                }
                                SelectTable(selectButton.Name.ToString());
                            }
                            break;
                        // F5 (ID 300) adds consumption and needs state "2"; manual entry uses Tag
                        // "2".
                        case 300:
                            //增加消费
                            if (cmbType1.SelectedIndex == 2)
                            {
                                if (lvTable.SelectedItems.Count == 0)
                                {
                                    pnlTable.Visible = true;
                                    txtTable.Tag = "2";
                                    txtTable.Text = "";
                                    txtTable.Focus();
                                    return;
                                }
                                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + lvTable.SelectedItems[0].Name.Replace("'", "''") + "'";
                                object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (obj == null || obj is DBNull)
                                {
                                    MessageBox.Show("餐台信息有误！");
                                    return;
                                }
                                else
                                {
                                    if (obj.ToString() != "2")
                                    {
                                        MessageBox.Show("只能对使用中的餐台进行增加消费！");
                                        return;
                                    }
                                }
                                // After the state check passes, SelectTable receives the selected
                                // item's Name.
                                SelectTable(lvTable.SelectedItems[0].Name.ToString());
                            }
                            else
                            {
                                if (lpTable.Controls.Count == 0)
                                {
                                    pnlTable.Visible = true;
                                    txtTable.Tag = "2";
                                    txtTable.Text = "";
                                    txtTable.Focus();
                                    return;
                                }
                                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                                object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (obj == null || obj is DBNull)
                                {
                                    MessageBox.Show("餐台信息有误！");
                                    return;
                                }
                                else
                                {
                                    if (obj.ToString() != "2")
                                    {
                                        MessageBox.Show("只能对使用中的餐台进行增加消费！");
                                        return;
                                    }
                                }
                                SelectTable(selectButton.Name.ToString());
                            }
                            break;
                        // F8 (ID 400) checks out with the same sequence as btnCheckOut_Click but
                        // without its try/catch, so an exception from the database call is not
                        // caught in this method.
                        case 400:
                            //顾客结账
                            if (cmbType1.SelectedIndex == 2)
                            {
                                if (lvTable.SelectedItems.Count == 0)
                                {
                                    pnlTable.Visible = true;
                                    txtTable.Tag = "3";
                                    txtTable.Text = "";
                                    txtTable.Focus();
                                    return;
                                }
                                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + lvTable.SelectedItems[0].Name.Replace("'", "''") + "'";
                                object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (obj == null || obj is DBNull)
                                {
                                    MessageBox.Show("餐台信息有误！");
                                    return;
                                }
                                else
                                {
                                    if (obj.ToString() != "2")
                                    {
                                        MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                                        return;
                                    }
                                }
                                HotKey.UnregisterHotKey(this.Handle, 200);
                                HotKey.UnregisterHotKey(this.Handle, 300);
                                HotKey.UnregisterHotKey(this.Handle, 400);//注销顾客结算快捷键盘
                                HotKey.UnregisterHotKey(this.Handle, 500);
                                HotKey.UnregisterHotKey(this.Handle, 600);
                                // As in the button handler, any dialog result except No reloads
                                // the tables.
                                using (CheckOutS frm = new CheckOutS(lvTable.SelectedItems[0].Name.ToString()))
                                if (frm.ShowDialog() != DialogResult.No)
                                {
                                    GetTableInfo();
                                }
                            }
                            else
                            {
                                if (lpTable.Controls.Count == 0)
                                {
                                    pnlTable.Visible = true;
                                    txtTable.Tag = "3";
                                    txtTable.Text = "";
                                    txtTable.Focus();
                                    return;
                                }
                                strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                                object obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                                if (obj == null || obj is DBNull)
                                {
                                    MessageBox.Show("餐台信息有误！");
                                    return;
                                }
                                else
                                {
                                    if (obj.ToString() != "2")
                                    {
                                        MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                                        return;
                                    }
                                }
                                HotKey.UnregisterHotKey(this.Handle, 200);
                                HotKey.UnregisterHotKey(this.Handle, 300);
                                HotKey.UnregisterHotKey(this.Handle, 400);//注销顾客结算快捷键盘
                                HotKey.UnregisterHotKey(this.Handle, 500);
                                HotKey.UnregisterHotKey(this.Handle, 600);
                                using (CheckOutS frm = new CheckOutS(selectButton.Name))
                                if (frm.ShowDialog() != DialogResult.No)
                                {
                                    GetTableInfo();
                                }
                            }
                            break;
                        // Escape (ID 500) only hides the manual-entry panel; the pending
                        // txtTable.Tag value stays as it was.
                        case 500:
                            pnlTable.Visible = false;
                            break;
                        // F9 (ID 600) puts focus in txtKey2 when pnlShow is visible and in txtKey1
                        // otherwise, so a table number can be typed directly.
                        case 600:
                            if (pnlShow.Visible == true)
                            {
                                txtKey2.Focus();
                            }
                            else
                            {
                                txtKey1.Focus();
                            }
                            break;
                    }
                    break;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Registers the five hotkeys each time the form is activated, which restores them after a
        /// checkout path unregistered them. The return values of RegisterHotKey are ignored.
        /// </summary>
        private void Main_Activated(object sender, EventArgs e)
        {
            // ID 200 is F2, matching case 200 in WndProc; each ID here must match a case there.
            HotKey.RegisterHotKey(this.Handle, 200, HotKey.KeyModifiers.None, Keys.F2);//注册顾客开单快捷键盘
            HotKey.RegisterHotKey(this.Handle, 300, HotKey.KeyModifiers.None, Keys.F5);//注册增加消费快捷键盘
            HotKey.RegisterHotKey(this.Handle, 400, HotKey.KeyModifiers.None, Keys.F8);//注册顾客结算快捷键盘
            HotKey.RegisterHotKey(this.Handle, 500, HotKey.KeyModifiers.None, Keys.Escape);//注册离开
            HotKey.RegisterHotKey(this.Handle, 600, HotKey.KeyModifiers.None, Keys.F9);//注册手动选桌快捷键盘
        }
        /// <summary>
        /// Enter in txtKey2 passes the typed text straight to SelectTable, with no TableState check
        /// in this handler, unlike txtTable_KeyPress.
        /// </summary>
        private void txtKey2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SelectTable(((TextBox)sender).Text.Trim());
            }
        }

        /// <summary>
        /// 顾客结账
        /// </summary>
        private void 顾客结账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context-menu checkout uses the same checks and dialog as btnCheckOut_Click, except
            // that with nothing selected it returns instead of opening the manual-entry panel.
            try
            {
                object obj;
                if (cmbType1.SelectedIndex == 2)
                {
                    if (lvTable.SelectedItems.Count == 0)
                    {
                        // Unlike the button and the hotkey, the menu item does not fall back to
                        // pnlTable.
                        return;
                    }
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + lvTable.SelectedItems[0].Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                            return;
                        }
                    }
                    HotKey.UnregisterHotKey(this.Handle, 200);
                    HotKey.UnregisterHotKey(this.Handle, 300);
                    HotKey.UnregisterHotKey(this.Handle, 400);//注销顾客结算快捷键盘
                    HotKey.UnregisterHotKey(this.Handle, 500);
                    HotKey.UnregisterHotKey(this.Handle, 600);
                    using (CheckOutS frm = new CheckOutS(lvTable.SelectedItems[0].Name))
                    if (frm.ShowDialog() != DialogResult.No)
                    {
                        GetTableInfo();
                    }
                }
                else
                {
                    if (lpTable.Controls.Count == 0)
                    {
                        return;
                    }
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行顾客结账！");
                            return;
                        }
                    }
                    HotKey.UnregisterHotKey(this.Handle, 200);
                    HotKey.UnregisterHotKey(this.Handle, 300);
                    HotKey.UnregisterHotKey(this.Handle, 400);//注销顾客结算快捷键盘
                    HotKey.UnregisterHotKey(this.Handle, 500);
                    HotKey.UnregisterHotKey(this.Handle, 600);
                    using (CheckOutS frm = new CheckOutS(selectButton.Name))
                    if (frm.ShowDialog() != DialogResult.No)
                    {
                        GetTableInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 顾客开单
        /// </summary>
        private void 顾客开单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context-menu open-table requires state "1" and then calls SelectTable; with nothing
            // selected it does nothing.
            try
            {
                object obj;
                if (cmbType1.SelectedIndex == 2)
                {
                    if (lvTable.SelectedItems.Count == 0)
                    {
                        return;
                    }
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + lvTable.SelectedItems[0].Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "1")
                        {
                            MessageBox.Show("只能对待用中的餐台进行开台！");
                            return;
                        }
                    }
                    SelectTable(lvTable.SelectedItems[0].Name.ToString());
                }
                else
                {
                    if (lpTable.Controls.Count == 0)
                    {
                        return;
                    }
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "1")
                        {
                            MessageBox.Show("只能对待用中的餐台进行开台！");
                            return;
                        }
                    }
                    SelectTable(selectButton.Name.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 增加消费
        /// </summary>
        private void 增加消费ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context-menu add-consumption requires state "2" and is otherwise the same as the
            // open-table handler; exceptions are shown as message boxes.
            try
            {
                object obj;
                if (cmbType1.SelectedIndex == 2)
                {
                    if (lvTable.SelectedItems.Count == 0)
                    {
                        return;
                    }
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + lvTable.SelectedItems[0].Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行增加消费！");
                            return;
                        }
                    }
                    SelectTable(lvTable.SelectedItems[0].Name.ToString());
                }
                else
                {
                    if (lpTable.Controls.Count == 0)
                    {
                        return;
                    }
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + selectButton.Name.Replace("'", "''") + "'";
                    obj = SqlHelper.ExecuteScalar(CommandType.Text, strCom);
                    if (obj == null || obj is DBNull)
                    {
                        MessageBox.Show("餐台信息有误！");
                        return;
                    }
                    else
                    {
                        if (obj.ToString() != "2")
                        {
                            MessageBox.Show("只能对使用中的餐台进行增加消费！");
                            return;
                        }
                    }
                    SelectTable(selectButton.Name.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 打开孤清功能
        /// </summary>
        private void btnGuqing_Click(object sender, EventArgs e)
        {
            // Guqing is shown modally; the main form waits until it closes and reloads nothing
            // afterwards.
            using (Guqing frm = new Guqing())
            frm.ShowDialog();
        }

        /// <summary>
        /// When ParamInfo.LANGUAGE_FLAG is "1", the text comes from gf.GetMessageInfo(flag) and msg
        /// is ignored; any other value shows msg. The caption is always "提示", with an OK button and
        /// a warning icon.
        /// </summary>
        private DialogResult ShowMessge(int flag, string msg)
        {
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                return MessageBox.Show(gf.GetMessageInfo(flag), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                return MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Uses the same language switch as the two-argument overload, but the caller chooses the
        /// buttons and icon and gets the result back. For example, the exit prompt uses YesNo and
        /// compares the result with No.
        /// </summary>
        private DialogResult ShowMessge(int flag, string msg, MessageBoxButtons btn, MessageBoxIcon icon)
        {
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                return MessageBox.Show(gf.GetMessageInfo(flag), "提示", btn, icon);
            }
            else
            {
                return MessageBox.Show(msg, "提示", btn, icon);
            }
        }

        /// <summary>
        /// The exit prompt appears only when frmLogin is null; otherwise closing goes ahead without
        /// asking. Answering No cancels the close.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmLogin == null)
            {
                if (ShowMessge(1, "您确定要退出系统吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    // When ParamInfo.ISUSEPOS is "1", message 0x10 is posted to ToHandle, UnHook
                    // puts back the window procedure pointer held in this.Tag, and SYS_CLOSE is
                    // set to 1. this.Tag must hold an IntPtr at this point, or the cast throws.
                    if (ParamInfo.ISUSEPOS == "1")
                    {
                        PostMessage(ToHandle, 0x10, new IntPtr(0), new IntPtr(0));
                        UnHook(this.Handle, (IntPtr)this.Tag);
                        SYS_CLOSE = 1;
                    }
                }
            }
        }
        #region 卸载系统钩子
        /// <summary>
        /// Calls SetWindowLong with index -4, which sets the window procedure of hWnd to lpWndProc.
        /// The previous value returned into retval is not used.
        /// </summary>
        private void UnHook(IntPtr hWnd, IntPtr lpWndProc)
        {
            //微软关于SetWindowLong函数SDK解释：在一个来自不同于调用线程的进程的窗口上设置一个新的窗口例程是危险的。
            IntPtr retval = SetWindowLong(hWnd, -4, lpWndProc);
        }
        #endregion
        #endregion

        /// <summary>
        /// Enables or disables toolbar buttons from the selected table's Tag, a comma-separated
        /// string in which field 1 holds the state code and field 5 a flag. For example, field 5
        /// "0" with field 1 "2" enables checkout, add, sum, cook and table and disables open. The
        /// Tag needs at least six fields, or the index 5 lookup throws.
        /// </summary>
        private void lvTable_MouseClick(object sender, MouseEventArgs e)
        {
            // List view mode reads the selected item's Tag; the button layout below reads
            // selectButton's Tag.
            if (cmbType1.SelectedIndex == 2)
            {
                if (lvTable.SelectedItems.Count == 0)
                {
                    return;
                }
                // Field 5 equal to "0" applies the full state-based set, including btnBooking. Any
                // other value turns off open, checkout, add, sum and booking, and only cook and
                // table follow the state.
                if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[5]) == "0")
                {
                    // States "1" and "3" give the same set (only open enabled), "2" gives the
                    // in-use set, and "4" turns all six off. An unknown code leaves these six
                    // buttons as they were.
                    if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "1")
                    {
                        btnCheckIn.Enabled = true;
                        btnCheckOut.Enabled = false;
                        btnAdd.Enabled = false;
                        btnSum.Enabled = false;
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "2")
                    {
                        btnCheckIn.Enabled = false;
                        btnCheckOut.Enabled = true;
                        btnAdd.Enabled = true;
                        btnSum.Enabled = true;
                        btnCook.Enabled = true;
                        btnTable.Enabled = true;
                    }
                    else if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "3")
                    {
                        btnCheckIn.Enabled = true;
                        btnCheckOut.Enabled = false;
                        btnAdd.Enabled = false;
                        btnSum.Enabled = false;
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "4")
                    {
                        btnCheckIn.Enabled = false;
                        btnCheckOut.Enabled = false;
                        btnAdd.Enabled = false;
                        btnSum.Enabled = false;
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    // Booking is enabled for every state whenever field 5 is "0".
                    btnBooking.Enabled = true;
                }
                else
                {
                    // Only state "2" enables cook and table here; "1", "3" and "4" all disable
                    // them.
                    if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "1")
                    {
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "2")
                    {
                        btnCook.Enabled = true;
                        btnTable.Enabled = true;
                    }
                    else if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "3")
                    {
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((lvTable.SelectedItems[0].Tag.ToString().Split(',')[1]).Trim() == "4")
                    {
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    // These five are always disabled when field 5 is not "0", whatever the state.
                    btnSum.Enabled = false;
                    btnBooking.Enabled = false;
                    btnAdd.Enabled = false;
                    btnCheckIn.Enabled = false;
                    btnCheckOut.Enabled = false;
                }
            }
            else
            {
                // The button layout applies the same rules to selectButton's Tag; an empty lpTable
                // leaves every button unchanged.
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                // In this branch the click source is not used; selectButton alone decides the
                // buttons, so it must already point at the chosen table.
                if ((((string[])(selectButton.Tag.ToString().Split(',')))[5]) == "0")
                {
                    if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "1")
                    {
                        btnCheckIn.Enabled = true;
                        btnCheckOut.Enabled = false;
                        btnAdd.Enabled = false;
                        btnSum.Enabled = false;
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "2")
                    {
                        btnCheckIn.Enabled = false;
                        btnCheckOut.Enabled = true;
                        btnAdd.Enabled = true;
                        btnSum.Enabled = true;
                        btnCook.Enabled = true;
                        btnTable.Enabled = true;
                    }
                    else if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "3")
                    {
                        btnCheckIn.Enabled = true;
                        btnCheckOut.Enabled = false;
                        btnAdd.Enabled = false;
                        btnSum.Enabled = false;
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "4")
                    {
                        btnCheckIn.Enabled = false;
                        btnCheckOut.Enabled = false;
                        btnAdd.Enabled = false;
                        btnSum.Enabled = false;
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    // As in list mode, booking follows field 5, not the state.
                    btnBooking.Enabled = true;
                }
                else
                {
                    if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "1")
                    {
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "2")
                    {
                        btnCook.Enabled = true;
                        btnTable.Enabled = true;
                    }
                    else if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "3")
                    {
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    else if ((((string[])(selectButton.Tag.ToString().Split(',')))[1]).Trim() == "4")
                    {
                        btnCook.Enabled = false;
                        btnTable.Enabled = false;
                    }
                    // The same five buttons are turned off as in list mode when field 5 is not
                    // "0".
                    btnSum.Enabled = false;
                    btnBooking.Enabled = false;
                    btnAdd.Enabled = false;
                    btnCheckIn.Enabled = false;
                    btnCheckOut.Enabled = false;
                }
            }
        }
    }
}
