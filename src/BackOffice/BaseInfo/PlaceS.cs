/*
 * A form that creates or edits one department row in the TBPlace table. The constructor takes a
 * department ID, where an empty ID means a new record. On load, the three yes/no combos are bound
 * first, then the printer and delivery lists are built, and then any existing row is read into the
 * controls. The printer and delivery lists depend on the yes/no selections, so GetPrintInfo
 * rebuilds them whenever those selections change after loading, and again after the printer or
 * delivery dialogs close. Saving inserts or updates the row with parameterised SQL.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class PlaceS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Shared scratch buffer for the statement currently being built; each method overwrites it
        /// before running its query.
        /// </summary>
        private string sqltext = "";
        /// <summary>
        /// 是否加载界面参数，用于绑定事件前过滤
        /// </summary>
        private int isF = 0;
        /// <summary>
        /// Empty means the form is creating a new department; otherwise it is the key of the row
        /// being edited, and the ID box is locked.
        /// </summary>
        private string id_ = "";//部门ID
        public PlaceS(string id)
        {
            InitializeComponent();
            // When the language flag is "1", GetLanguage is applied to the whole form after the
            // designer controls exist, so it must follow InitializeComponent.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            id_ = id;
        }


        /// <summary>
        /// The call order matters: GetPrintInfo reads cmbConsume and cmbFront indexes, so those
        /// combos must be bound first. isF is set last, so SelectedIndexChanged events raised while
        /// binding and filling do not trigger extra list rebuilds.
        /// </summary>
        private void PlaceS_Load(object sender, EventArgs e)
        {
            try
            {
                GetListInfo();//初始化列表项
                GetPrintInfo();//初始化打印信息项
                GetPlaceInfo();
                isF = 1;
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// In new mode the fields are cleared and the order defaults to "1". In edit mode the row
        /// is read and each 0/1 flag is mapped to a combo index: a stored "1" selects index 0, and
        /// anything else selects index 1.
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {
                if (id_ == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtOrder.Text = "1";
                }
                else
                {
                    // Single quotes in the ID are doubled so the value stays inside the SQL
                    // literal, e.g. a'b becomes 'a''b'.
                    sqltext = "SELECT * FROM TBPlace WHERE PlaceID='" + (id_ ?? "").Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sqltext.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        txtName0.Text = dt.Rows[0]["PlaceName0"].ToString();
                        txtName1.Text = dt.Rows[0]["PlaceName1"].ToString();
                        if (dt.Rows[0]["IsFront"].ToString() == "1")
                        {
                            cmbFront.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbFront.SelectedIndex = 1;
                        }
                        if (dt.Rows[0]["IsStock"].ToString() == "1")
                        {
                            cmbStock.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbStock.SelectedIndex = 1;
                        }
                        if (dt.Rows[0]["IsConsume"].ToString() == "1")
                        {
                            cmbConsume.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbConsume.SelectedIndex = 1;
                        }
                        // The lists are rebuilt here because the flag combos were just changed
                        // while isF was still 0. This must happen before the printer and delivery
                        // values are applied, because GetPrintInfo resets cmbPrint1 to "0".
                        GetPrintInfo();
                        // Print0 stores the printer's display text rather than its ID, so it is
                        // restored through Text. Save reads cmbPrint0.Text for the same reason.
                        cmbPrint0.Text = dt.Rows[0]["Print0"].ToString();
                        cmbPrint1.SelectedValue = dt.Rows[0]["DeliveryID"].ToString();
                        txtOrder.Text = dt.Rows[0]["OrderID"].ToString();
                        
                    }
                    else
                    {
                        // A missing row still leaves the ID shown and locked below, so a later
                        // save runs an UPDATE against that ID.
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtOrder.Text = "1";
                    }
                    txtID.Text = id_;
                    txtID.Enabled = false;
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills all three yes/no combos from the YesNo list, choosing the text column whose suffix
        /// is the current language flag. Setting DataSource replaces the placeholder items added in
        /// the designer.
        /// </summary>
        private void GetListInfo()
        {
            try
            {
                sqltext = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='YesNo'";
                DataTable dtCombo = SqlHelper.ExecuteTables(CommandType.Text, sqltext.ToString());
                // Each combo gets its own copy of the table, so selecting in one does not move the
                // others through a shared binding position.
                cmbStock.DataSource = dtCombo.Copy();
                cmbStock.DisplayMember = "ItemText";
                cmbStock.ValueMember = "ItemValue";
                cmbConsume.DataSource = dtCombo.Copy();
                cmbConsume.DisplayMember = "ItemText";
                cmbConsume.ValueMember = "ItemValue";
                cmbFront.DataSource = dtCombo.Copy();
                cmbFront.DisplayMember = "ItemText";
                cmbFront.ValueMember = "ItemValue";

            }
            catch (Exception e)
            {
                // Any failure is passed up to PlaceS_Load, which shows it and skips the remaining
                // setup, including setting isF to 1.
                throw e;
            }

        }







        /// <summary>
        /// Any dialog result other than No reloads the lists so newly added printers appear. The
        /// reload resets the current printer and delivery choices to the first item and "0".
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            using (PrintM frm_print = new PrintM())
            {
                if (frm_print.ShowDialog() != System.Windows.Forms.DialogResult.No)
                {
                    GetPrintInfo();
                }
            }
        }

        /// <summary>
        /// When consumption is off (index 1), the printer controls are hidden and the lists are
        /// left as they were. When it is on, the front flag chooses between the filtered queries
        /// (index 0) and the full printer and delivery tables.
        /// </summary>
        private void GetPrintInfo()
        {
            try
            {
                if (cmbConsume.SelectedIndex == 1)
                {
                    lbPrint0.Visible = false;
                    lbPrint1.Visible = false;
                    cmbPrint0.Visible = false;
                    cmbPrint1.Visible = false;
                    btnPrint.Visible = false;
                    return;
                }
                else
                {
                    lbPrint0.Visible = true;
                    lbPrint1.Visible = true;
                    cmbPrint0.Visible = true;
                    cmbPrint1.Visible = true;
                    btnPrint.Visible = true;
                }
                // In both branches a synthetic row with ID "0" is inserted at position 0, so
                // "local print" and "no delivery" are always the first choices whatever the query
                // returns.
                if (cmbFront.SelectedIndex == 0)
                {
                    sqltext = "SELECT PrintID,PrintName FROM TBPrint WHERE PrintID=''";
                    DataTable dtCombo = SqlHelper.ExecuteTables(CommandType.Text, sqltext.ToString());

                    DataRow drw = dtCombo.NewRow();
                    drw[0] = "0";
                    drw[1] = "本地打印";
                    dtCombo.Rows.InsertAt(drw, 0);
                    dtCombo.AcceptChanges();
                    cmbPrint0.DataSource = dtCombo;
                    cmbPrint0.DisplayMember = "PrintName";
                    cmbPrint0.ValueMember = "PrintID";

                    // The name column is aliased to Names and suffixed with the language flag,
                    // e.g. flag "1" reads Name1.
                    sqltext = "SELECT DeliveryID,Name" + ParamInfo.LANGUAGE_FLAG + " Names FROM TBDelivery WHERE DeliveryID='0'";
                    dtCombo = SqlHelper.ExecuteTables(CommandType.Text, sqltext.ToString());
                    drw = dtCombo.NewRow();
                    drw[0] = "0";
                    drw[1] = "没有传菜部";
                    dtCombo.Rows.InsertAt(drw, 0);
                    cmbPrint1.DataSource = dtCombo;
                    cmbPrint1.DisplayMember = "Names";
                    cmbPrint1.ValueMember = "DeliveryID";
                    // Selecting "0" makes the synthetic "no delivery" row the default after every
                    // rebuild.
                    cmbPrint1.SelectedValue = "0";
                }
                else
                {
                    sqltext = "SELECT PrintID,PrintName FROM TBPrint";
                    DataTable dtCombo = SqlHelper.ExecuteTables(CommandType.Text, sqltext.ToString());

                    DataRow drw = dtCombo.NewRow();
                    drw[0] = "0";
                    drw[1] = "本地打印";
                    dtCombo.Rows.InsertAt(drw, 0);
                    dtCombo.AcceptChanges();
                    cmbPrint0.DataSource = dtCombo.Copy();
                    cmbPrint0.DisplayMember = "PrintName";
                    cmbPrint0.ValueMember = "PrintID";

                    sqltext = "SELECT DeliveryID,Name" + ParamInfo.LANGUAGE_FLAG + " Names FROM TBDelivery";
                    dtCombo = SqlHelper.ExecuteTables(CommandType.Text, sqltext.ToString());
                    drw = dtCombo.NewRow();
                    drw[0] = "0";
                    drw[1] = "没有传菜部";
                    dtCombo.Rows.InsertAt(drw, 0);
                    cmbPrint1.DataSource = dtCombo;
                    cmbPrint1.DisplayMember = "Names";
                    cmbPrint1.ValueMember = "DeliveryID";
                    cmbPrint1.SelectedValue = "0";
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The isF check ignores index changes raised while the form is loading, when DataSource
        /// binding and GetPlaceInfo set indexes before the lists are ready.
        /// </summary>
        private void cmbFront_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isF == 1)
                {
                    GetPrintInfo();
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        private void cmbConsume_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isF == 1)
                {
                    GetPrintInfo();
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty ID or Chinese name stops the save and focuses the field. An empty foreign name
        /// copies the Chinese name, and an empty order becomes "1". The parameters are the same for
        /// insert and update except that PlaceID comes from the text box for a new record and from
        /// id_ for an edit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtID.Text.Trim() == "")
                {
                    ShowMessge(8, "请输入部门代码(只能输入2位的数字)！");
                    txtID.Focus();
                    return;
                }
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入部门中文名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                if (txtOrder.Text.Trim() == "")
                {
                    txtOrder.Text = "1";
                }
                SQLiteParameter[] sqlParameter = new SQLiteParameter[9];

                if (id_.Trim() == "")//新建
                {
                    sqlParameter[0] = new SQLiteParameter("PlaceID", txtID.Text);
                    sqlParameter[1] = new SQLiteParameter("PlaceName0", txtName0.Text);
                    sqlParameter[2] = new SQLiteParameter("PlaceName1", txtName1.Text);
                    // Index 0 is written as "1" and index 1 as "0", which is the reverse of the
                    // mapping used in GetPlaceInfo.
                    if (cmbFront.SelectedIndex == 0)
                    {
                        sqlParameter[3] = new SQLiteParameter("IsFront", "1");
                    }
                    else
                    {
                        sqlParameter[3] = new SQLiteParameter("IsFront", "0");
                    }
                    if (cmbStock.SelectedIndex == 0)
                    {
                        sqlParameter[4] = new SQLiteParameter("IsStock", "1");
                    }
                    else
                    {
                        sqlParameter[4] = new SQLiteParameter("IsStock", "0");
                    }
                    // With consumption off, the printer and delivery values are forced to "" and
                    // "0" whatever the hidden combos still show.
                    if (cmbConsume.SelectedIndex == 0)
                    {
                        sqlParameter[5] = new SQLiteParameter("IsConsume", "1");
                        sqlParameter[6] = new SQLiteParameter("Print0", cmbPrint0.Text);
                        // This is the bound DeliveryID of the selected row, which is "0" for the
                        // synthetic "no delivery" entry.
                        sqlParameter[7] = new SQLiteParameter("DeliveryID", cmbPrint1.SelectedValue);
                    }
                    else
                    {
                        sqlParameter[5] = new SQLiteParameter("IsConsume", "0");
                        sqlParameter[6] = new SQLiteParameter("Print0", "");
                        sqlParameter[7] = new SQLiteParameter("DeliveryID", "0");
                    }
                    sqlParameter[8] = new SQLiteParameter("OrderID", txtOrder.Text);
                    sqltext = "INSERT INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID)VALUES(@PlaceID,@PlaceName0,@PlaceName1,@IsFront,@IsStock,@IsConsume,@Print0,@DeliveryID,@OrderID)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqltext.ToString(), sqlParameter);
                    ShowMessge(6, "部门信息新建成功！");
                    // id_ is still empty here, so this resets the fields and keeps the ID box open
                    // for entering another department. The flag combos keep their current
                    // selections.
                    GetPlaceInfo();
                }
                else//修改
                {
                    sqlParameter[0] = new SQLiteParameter("PlaceID", id_);
                    sqlParameter[1] = new SQLiteParameter("PlaceName0", txtName0.Text);
                    sqlParameter[2] = new SQLiteParameter("PlaceName1", txtName1.Text);
                    if (cmbFront.SelectedIndex == 0)
                    {
                        sqlParameter[3] = new SQLiteParameter("IsFront", "1");
                    }
                    else
                    {
                        sqlParameter[3] = new SQLiteParameter("IsFront", "0");
                    }
                    if (cmbStock.SelectedIndex == 0)
                    {
                        sqlParameter[4] = new SQLiteParameter("IsStock", "1");
                    }
                    else
                    {
                        sqlParameter[4] = new SQLiteParameter("IsStock", "0");
                    }
                    if (cmbConsume.SelectedIndex == 0)
                    {
                        sqlParameter[5] = new SQLiteParameter("IsConsume", "1");
                        sqlParameter[6] = new SQLiteParameter("Print0", cmbPrint0.Text);
                        sqlParameter[7] = new SQLiteParameter("DeliveryID", cmbPrint1.SelectedValue);
                    }
                    else
                    {
                        sqlParameter[5] = new SQLiteParameter("IsConsume", "0");
                        sqlParameter[6] = new SQLiteParameter("Print0", "");
                        sqlParameter[7] = new SQLiteParameter("DeliveryID", "0");
                    }
                    sqlParameter[8] = new SQLiteParameter("OrderID", txtOrder.Text);
                    sqltext = "UPDATE TBPlace SET PlaceName0=@PlaceName0,PlaceName1=@PlaceName1,IsFront=@IsFront,IsStock=@IsStock,IsConsume=@IsConsume,Print0=@Print0,DeliveryID=@DeliveryID,OrderID=@OrderID WHERE PlaceID=@PlaceID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqltext.ToString(), sqlParameter);
                    ShowMessge(6, "部门信息修改成功！");
                    this.Close();
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                using (DeliveryM frm_dm = new DeliveryM())
                {
                    // After the delivery dialog closes, the combo lists are rebuilt so any
                    // delivery rows added there appear, with the delivery choice reset to "0".
                    if (frm_dm.ShowDialog().ToString().Trim() != "")
                    {
                        GetPrintInfo();
                    }
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 输入框回车操作
        /// <summary>
        /// Pressing Enter ('\r') moves focus along a fixed chain: ID, Chinese name, foreign name,
        /// stock, front, order, consume, printer, delivery, then Save.
        /// </summary>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbStock.Select();
            }
        }

        private void cmbStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbFront.Select();
            }
        }

        private void cmbFront_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtOrder.Select();
            }
        }

        private void txtOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbConsume.Select();
            }
        }

        private void cmbConsume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbPrint0.Select();
            }
        }

        private void cmbPrint0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbPrint1.Select();
            }
        }

        private void cmbPrint1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }
        #endregion
        /// <summary>
        /// The add button shows subAdd1 while the pointer is over it and returns to subAdd0 when
        /// the pointer leaves.
        /// </summary>
        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
        }
        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.subAdd1;
        }

        /// <summary>
        /// The Chinese name as it was before the latest edit, used to tell whether the foreign name
        /// is still tracking it.
        /// </summary>
        private string lastName0_ = "";

        /// <summary>
        /// The foreign name follows the Chinese name only while the two still match. For example,
        /// typing "A" into an empty form copies "A" into the foreign name, because both were "".
        /// Once the user types "B" into the foreign name, later Chinese-name edits no longer
        /// overwrite it.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }

        /// <summary>
        /// Same hover image swap as the printer button, applied to the delivery add button.
        /// </summary>
        private void btnDelivery_MouseLeave(object sender, EventArgs e)
        {
            btnDelivery.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
        }
        private void btnDelivery_MouseMove(object sender, MouseEventArgs e)
        {
            btnDelivery.BackgroundImage = global::TortaVo.Properties.Resources.subAdd1;
        }
    }
}
