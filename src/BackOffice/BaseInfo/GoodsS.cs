/*
 * Edits one goods (menu item) record in SQLite. An empty number passed to the constructor means
 * create mode; any other number loads that TBMenuList row and saves back with an UPDATE. Load
 * binds the class and unit combos first and then LoadControls fills the fields. While code is
 * filling controls the isFist flag is 1, which makes the change handlers return early. The chosen
 * departments live as a comma-separated PlaceID string in lbPlace0.Tag: GetPlaceInfo turns it into
 * an available list (lbPlace0) and a chosen list (lbPlace1), and btnSave_Click writes it to
 * TBMenuList.PlaceID and to one TBPlaceGoods row per place.
 */
using TortaVo.Common.Function;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TortaVo.BackOffice.BaseInfo
{
    /// <summary>
    /// 【基础信息管理】商品信息管理
    /// </summary>
    public partial class GoodsS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Scratch SQL text shared by every query-building method in the form; each method
        /// overwrites it before use, so nothing carries over between calls.
        /// </summary>
        private string sql = "";
        //商品编号
        string id_ = "";
        //判定是否是程序的初始化
        int isFist = 0;

        /// <summary>
        /// 商品信息管理
        /// </summary>
        /// <param name="id">商品编号</param>
        public GoodsS(string id)
        {
            // Runs first so every control exists before GetLanguage is handed the form and before
            // id_ is used on Load.
            InitializeComponent();

            // GetLanguage is called only when the language flag is exactly "1"; with any other
            // value the form stays as InitializeComponent built it.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }

            // An empty or all-blank id_ selects create mode in both LoadControls and
            // btnSave_Click. Any other value must parse as a 64-bit integer, or LoadControls ends
            // in a FormatException shown in a message box.
            id_ = id;
        }

        /// <summary>
        /// 窗口初始化事件
        /// </summary>
        private void GoodsS_Load(object sender, EventArgs e)
        {
            // The order matters: LoadControls selects values inside cmbClass1, cmbClass2 and
            // cmbUnitID, so those combos have to be bound before it runs.
            try
            {
                GetClassInfo();

                GetUnitInfo();

                LoadControls();
            }
            catch (Exception ex)
            {
                // Errors that reach this handler are shown to the user and the form stays open,
                // possibly half filled.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 加载控件内容
        /// </summary>
        private void LoadControls()
        {
            try
            {
                // Raising isFist makes cmbClass1_SelectedIndexChanged and the three check box
                // handlers return early. Without it, setting chkIsSale.Checked below would zero
                // the sale price and clear the department Tag while they are being loaded.
                isFist = 1;

                // Create mode: every field gets a default and the number box stays editable.
                if (id_.Trim() == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtQueryID.Text = "";
                    if (cmbClass1.Items.Count > 0)
                    {
                        // Picks the first major and first minor class. cmbClass2 was filled by
                        // GetClassInfo for the first major, so the two indexes match.
                        cmbClass1.SelectedIndex = 0;
                        cmbClass2.SelectedIndex = 0;
                    }
                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                    txtMPrice.Text = "0";
                    txtMPrice.Enabled = true;
                    txtSPrice.Text = "0";
                    txtSPrice.Enabled = true;
                    chkIsSale.Checked = true;
                    chkIsSale.Enabled = true;
                    txtRate.Text = "0";
                    // Rate and alarm stock start disabled because their check boxes start
                    // unchecked. After loading, the CheckedChanged handlers keep each field
                    // enabled only while its box is checked.
                    txtRate.Enabled = false;
                    chkIsService.Checked = false;
                    chkIsService.Enabled = true;
                    txtAlarmStock.Text = "0";
                    txtAlarmStock.Enabled = false;
                    chkIsStock.Checked = false;
                    chkIsStock.Enabled = true;
                    txtRemark.Enabled = true;
                    txtRemark.Text = "";
                    btnRemark.Enabled = true;
                    chkIsDiscount.Checked = true;
                    chkIsDiscount.Enabled = true;
                    chkIsShowClient.Checked = true;
                    chkIsShowClient.Enabled = true;
                    chkIsStop.Checked = false;
                    chkIsStop.Enabled = true;
                    if (cmbUnitID.Items.Count > 0)
                    {
                        cmbUnitID.SelectedIndex = 0;
                    }
                    // Setting CPrice fires txtCPrice_TextChanged, which copies the value into
                    // MPrice. The next line then sets MPrice to "0" again.
                    txtCPrice.Text = "0";
                    txtMPrice.Text = "0";
                    txtSPrice.Text = "0";

                    txtOrderID.Text = "1";

                    // An empty Tag means no department is chosen yet. GetPlaceInfo then lists
                    // every selectable place in lbPlace0 and leaves lbPlace1 empty.
                    lbPlace0.Tag = "";

                    GetPlaceInfo();
                }
                else
                {
                    // The number is parsed to Int64 and printed back with the invariant culture,
                    // so only a plain integer reaches the SQL text; for example " 0123 " becomes
                    // 123. Text that is not a number throws here and the catch below shows it.
                    sql = "SELECT * FROM TBMenuList WHERE MenuID=" + Convert.ToInt64(id_.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + "";
                    DataTable dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                    if (dt.Rows.Count == 0)
                    {
                        // When no row exists, a message is shown, the number is displayed
                        // read-only and the remaining fields are left untouched.
                        ShowMessge(7, "当前商品信息有误！");
                        txtID.Text = id_.Trim();
                        txtID.Enabled = false;
                        return;
                    }

                    txtID.Text = id_.Trim();
                    txtID.Enabled = false;
                    txtName0.Text = dt.Rows[0]["MenuName0"].ToString();
                    txtName1.Text = dt.Rows[0]["MenuName1"].ToString();
                    txtQueryID.Text = dt.Rows[0]["QueryID"].ToString();

                    // Looks up the item's major class. The inner SELECT gets the ParentID of the
                    // stored ClassID, and the outer SELECT returns that parent row, whose ClassID
                    // is then selected in cmbClass1.
                    sql = "SELECT * FROM TBMenuClass WHERE ClassID IN (SELECT ParentID FROM TBMenuClass WHERE ClassID=" + dt.Rows[0]["ClassID"].ToString() + ")";
                    DataTable dtTemp = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                    if (dtTemp.Rows.Count > 0)
                    {
                        cmbClass1.SelectedValue = dtTemp.Rows[0]["ClassID"];
                    }
                    else
                    {
                        // No parent row was found, so the first major class is shown instead.
                        cmbClass1.SelectedIndex = 0;
                    }

                    // cmbClass2 is refilled here by hand because isFist keeps
                    // cmbClass1_SelectedIndexChanged from doing it. Unlike GetClassInfo, this
                    // query does not exclude ClassIDs 1 and 2.
                    sql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID=" + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 ORDER BY OrderID";
                    dtTemp = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                    cmbClass2.DataSource = dtTemp;
                    cmbClass2.DisplayMember = "ClassName";
                    cmbClass2.ValueMember = "ClassID";

                    // Order matters: this assignment fires txtCPrice_TextChanged, which copies the
                    // cost into MPrice. The stored MPrice is set on the next line and overwrites
                    // the copy; swapping the two lines would show the cost price as MPrice.
                    txtCPrice.Text = dt.Rows[0]["CPrice"].ToString();
                    txtMPrice.Text = dt.Rows[0]["MPrice"].ToString();

                    txtAlarmStock.Text = dt.Rows[0]["AlarmStock"].ToString();
                    // The IsStock flag both checks the box and enables the alarm field, because
                    // the handler that would normally keep them in step is muted.
                    txtAlarmStock.Enabled = Convert.ToBoolean(dt.Rows[0]["IsStock"]);
                    chkIsStock.Checked = Convert.ToBoolean(dt.Rows[0]["IsStock"]);

                    txtOrderID.Text = dt.Rows[0]["OrderID"].ToString();

                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                    // Selects the stored minor class among the minors just bound for the parent
                    // found above.
                    cmbClass2.SelectedValue = dt.Rows[0]["ClassID"];
                    txtSPrice.Text = dt.Rows[0]["SPrice"].ToString();
                    // Convert.ToBoolean(string) accepts only "True" or "False" text, ignoring case
                    // and outer whitespace. The object overload used for IsStock and IsDiscount
                    // also converts numbers, so these flag columns must come back as text the
                    // string overload can parse.
                    txtSPrice.Enabled = Convert.ToBoolean(dt.Rows[0]["IsSale"].ToString());
                    chkIsSale.Checked = Convert.ToBoolean(dt.Rows[0]["IsSale"].ToString());
                    txtRate.Text = dt.Rows[0]["Rate"].ToString();
                    txtRate.Enabled = Convert.ToBoolean(dt.Rows[0]["IsService"].ToString());
                    chkIsService.Checked = Convert.ToBoolean(dt.Rows[0]["IsService"].ToString());
                    // The remark column follows the language flag: with flag "1" this reads
                    // RemarkName1, otherwise the column named by that suffix.
                    txtRemark.Text = dt.Rows[0]["RemarkName" + ParamInfo.LANGUAGE_FLAG].ToString();

                    chkIsShowClient.Checked = Convert.ToBoolean(dt.Rows[0]["IsShowClient"].ToString());

                    chkIsStop.Checked = Convert.ToBoolean(dt.Rows[0]["IsStop"].ToString());

                    chkIsDiscount.Checked = Convert.ToBoolean(dt.Rows[0]["IsDiscount"]);

                    if (cmbUnitID.Items.Count > 0)
                    {
                        // Selects the stored unit by its UnitID, the ValueMember set in
                        // GetUnitInfo.
                        cmbUnitID.SelectedValue = dt.Rows[0]["UnitID"].ToString();
                    }

                    // A null MenuImage shows the NoPic placeholder; otherwise the stored bytes are
                    // turned back into an image by convertImg.
                    if (dt.Rows[0]["MenuImage"] is DBNull)
                    {
                        pbMenuPic.Image = Properties.Resources.NoPic;
                    }
                    else
                    {
                        pbMenuPic.Image = convertImg((byte[])dt.Rows[0]["MenuImage"]);
                    }

                    //部门栏目
                    lbPlace0.Tag = dt.Rows[0]["PlaceID"].ToString();

                    // The Tag now holds the stored PlaceID list, such as "3,5". GetPlaceInfo
                    // splits it into the chosen and available lists.
                    GetPlaceInfo();
                }

                // Clears the flag so the user's own edits reach the change handlers again.
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 显示单位信息
        /// </summary>
        private void GetUnitInfo()
        {
            try
            {
                // Only units with UseYn=0 are listed. The displayed column follows the language
                // flag, for example UnitName1 when the flag is "1".
                sql = "SELECT * FROM TBUnit WHERE UseYn=0";
                cmbUnitID.DataSource = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                cmbUnitID.DisplayMember = "UnitName" + ParamInfo.LANGUAGE_FLAG;
                cmbUnitID.ValueMember = "UnitID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 显示分类信息
        /// </summary>
        private void GetClassInfo()
        {
            try
            {
                // Binding cmbClass1 raises its SelectedIndexChanged. The flag mutes that handler,
                // because this method fills cmbClass2 itself a few lines below.
                isFist = 1;

                // Major classes are the rows whose ClassID equals their own ParentID, and ClassIDs
                // 1 and 2 are left out. The language column is aliased to ClassName, so the same
                // DisplayMember works for every language.
                sql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ClassID=ParentID AND UseYn=0 AND ClassID<>1 AND  ClassID<>2 ORDER BY OrderID";
                DataTable d_t = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                cmbClass1.DataSource = d_t;
                cmbClass1.DisplayMember = "ClassName";
                cmbClass1.ValueMember = "ClassID";

                //大类
                if (cmbClass1.Items.Count > 0)
                {
                    //小类
                    sql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID=" + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 AND ClassID<>1 AND  ClassID<>2 ORDER BY OrderID";
                    // Loads the minor classes of whichever major the binding selected, which is
                    // the first row in OrderID order.
                    d_t = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                    cmbClass2.DataSource = d_t;
                    cmbClass2.DisplayMember = "ClassName";
                    cmbClass2.ValueMember = "ClassID";
                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                }
                else
                {
                    // With no major class there is nothing to assign as ClassID, so saving is
                    // turned off.
                    btnSave.Enabled = false;
                }

                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 大类联动小类
        /// </summary>
        private void cmbClass1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the reload while LoadControls or GetClassInfo is filling the combos.
                if (isFist == 1)
                {
                    return;
                }

                // Reloads the minors of the newly chosen major. Rebinding replaces the list, so
                // the previous minor selection is lost.
                sql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID=" + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 ORDER BY OrderID";
                DataTable d_t = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                cmbClass2.DataSource = d_t;
                cmbClass2.DisplayMember = "ClassName";
                cmbClass2.ValueMember = "ClassID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 新建大类
        /// </summary>
        private void btnClass1_Click(object sender, EventArgs e)
        {
            // Opens ClassM with an empty argument. Any result other than No reloads both class
            // lists, and rebinding resets cmbClass1 to its first entry.
            using (ClassM cmS = new ClassM(""))
            if (cmS.ShowDialog() != DialogResult.No)
            {
                GetClassInfo();
            }
        }

        /// <summary>
        /// Keyboard focus that lands on the small add button is moved on to the major class combo.
        /// </summary>
        private void btnClass1_Enter(object sender, EventArgs e)
        {
            cmbClass1.Focus();
        }

        /// <summary>
        /// 新建小类
        /// </summary>
        private void btnClass2_Click(object sender, EventArgs e)
        {
            // Passes the selected major's ClassID to ClassM. Afterwards the minors of that same
            // major are reloaded unless the dialog answered No.
            using (ClassM cmS = new ClassM(cmbClass1.SelectedValue.ToString()))
            if (cmS.ShowDialog() != DialogResult.No)
            {
                // Leaves the minor list alone while code-driven loading is in progress.
                if (isFist == 1)
                {
                    return;
                }

                sql = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID=" + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 ORDER BY OrderID";
                DataTable d_t = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                cmbClass2.DataSource = d_t;
                cmbClass2.DisplayMember = "ClassName";
                cmbClass2.ValueMember = "ClassID";
                btnClass2.Enabled = true;
                cmbClass2.Enabled = true;
            }
        }

        private void btnClass2_Enter(object sender, EventArgs e)
        {
            cmbClass2.Focus();
        }

        /// <summary>
        /// 口味备注
        /// </summary>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows AddMoreS modally with this form as its owner; the using block disposes it
                // once it closes. Nothing from the dialog is read back in this handler.
                using (AddMoreS am_s = new AddMoreS())
                am_s.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs in screen order: number, Chinese name, unit, departments. Each
                // failure shows a message, focuses the field and returns before any database
                // write.
                if (txtID.Text.Trim() == "")
                {
                    ShowMessge(8, "请输入商品编号(只能输入数字)！");
                    txtID.Focus();
                    return;
                }

                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入商品中文名称！");
                    txtName0.Focus();
                    return;
                }

                // A blank foreign name takes the Chinese name, so both name columns are always
                // filled.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                // Checks only that units exist; the first unit is preselected by LoadControls.
                if (cmbUnitID.Items.Count == 0)
                {
                    ShowMessge(24, "请选择计量单位！");
                    cmbUnitID.Focus();
                    return;
                }

                // At least one department must sit in the chosen list, lbPlace1, before the item
                // can be saved.
                if (lbPlace1.Items.Count == 0)
                {
                    ShowMessge(25, "请选择商品所属的部门信息！");
                    lbPlace0.Focus();
                    return;
                }

                // Blank numeric boxes become "0", and a blank order number becomes "1", so no
                // parameter below carries empty text.
                if (txtCPrice.Text.Trim() == "")
                {
                    txtCPrice.Text = "0";
                }

                if (txtMPrice.Text.Trim() == "")
                {
                    txtMPrice.Text = "0";
                }

                if (txtSPrice.Text.Trim() == "")
                {
                    txtSPrice.Text = "0";
                }

                if (txtRate.Text.Trim() == "")
                {
                    txtRate.Text = "0";
                }

                if (txtAlarmStock.Text.Trim() == "")
                {
                    txtAlarmStock.Text = "0";
                }

                if (txtOrderID.Text.Trim() == "")
                {
                    txtOrderID.Text = "1";
                }

                SQLiteParameter[] _p;

                // Create mode, chosen by the same empty id_ test used in LoadControls.
                if (id_.Trim() == "")
                {
                    // The typed number is normalised through Int64 in the same way as on load,
                    // then counted in TBMenuList to refuse a duplicate.
                    sql = "SELECT COUNT(*) FROM TBMenuList WHERE MenuID=" + Convert.ToInt64(txtID.Text.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + "";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(System.Data.CommandType.Text, sql)) > 0)
                    {
                        ShowMessge(9, "当前商品代码已经使用，请设定其它商品代码！");
                        txtID.Select();
                        return;
                    }
                    else
                    {
                        // Numbers below 100 are refused with the same message as a duplicate.
                        // Together with txtID's five-character limit, new numbers therefore run
                        // from 100 to 99999.
                        if (Convert.ToInt32(txtID.Text) < 100)
                        {
                            ShowMessge(9, "当前商品代码已经使用，请设定其它商品代码！");
                            txtID.Select();
                            return;
                        }
                    }

                    // The 27 parameters are matched by name to the placeholders of the INSERT
                    // built below, so their order in the array does not matter.
                    _p = new SQLiteParameter[27];
                    _p[0] = new SQLiteParameter("@MenuID", txtID.Text);
                    _p[1] = new SQLiteParameter("@MenuName0", txtName0.Text);
                    _p[2] = new SQLiteParameter("@MenuName1", txtName1.Text);
                    _p[3] = new SQLiteParameter("@QueryID", txtQueryID.Text);
                    // The picture is shrunk to fit 300×270 before storing. When no file was
                    // chosen, the NoPic placeholder is what gets stored.
                    _p[4] = new SQLiteParameter("@MenuImage", MakeThumbnailImage(pbMenuPic.Image));
                    // Only the minor class is stored; the major class is implied through that
                    // class's ParentID.
                    _p[5] = new SQLiteParameter("@ClassID", cmbClass2.SelectedValue.ToString());
                    _p[6] = new SQLiteParameter("@UnitID", cmbUnitID.SelectedValue.ToString());
                    _p[7] = new SQLiteParameter("@SPrice", txtSPrice.Text);
                    _p[8] = new SQLiteParameter("@CPrice", txtCPrice.Text);
                    _p[9] = new SQLiteParameter("@MPrice", txtMPrice.Text);
                    _p[10] = new SQLiteParameter("@Rate", txtRate.Text);
                    _p[11] = new SQLiteParameter("@OrderID", txtOrderID.Text);
                    // The remark text is split on '/' and each part is looked up in TBRemark, so
                    // both language columns are stored, not only the typed language.
                    if (txtRemark.Text.Trim() == "")
                    {
                        _p[12] = new SQLiteParameter("@RemarkName0", "");
                        _p[13] = new SQLiteParameter("@RemarkName1", "");
                    }
                    else
                    {
                        // For example "A/B" with flag "0" produces a WHERE clause of
                        // RemarkName0='A' OR RemarkName0='B'. Single quotes inside a part are
                        // doubled.
                        string[] remark = txtRemark.Text.Split('/');
                        if (remark.Length > 0)
                        {
                            sql = "SELECT * FROM TBRemark WHERE ";
                            for (int i = 0; i < remark.Length; i++)
                            {
                                sql += " RemarkName" + ParamInfo.LANGUAGE_FLAG + "='" + remark[i].ToString().Replace("'", "''") + "' OR ";
                            }

                            // Cuts the final "OR " and leaves a harmless trailing space.
                            sql = sql.Substring(0, sql.Length - 3);
                            string r0 = "";
                            string r1 = "";
                            // Rows are joined in the order the query returns them, not the typed
                            // order. Parts with no matching row drop out, so "A/X" with only A
                            // known stores just "A0" and "A1".
                            using (DataTable dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql))
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    r0 = r0 + dt.Rows[i]["RemarkName0"].ToString() + "/";
                                    r1 = r1 + dt.Rows[i]["RemarkName1"].ToString() + "/";
                                }
                            }

                            _p[12] = new SQLiteParameter("@RemarkName0", r0.TrimEnd('/'));
                            _p[13] = new SQLiteParameter("@RemarkName1", r1.TrimEnd('/'));
                        }
                        else
                        {
                            _p[12] = new SQLiteParameter("@RemarkName0", txtRemark.Text);
                            _p[13] = new SQLiteParameter("@RemarkName1", txtRemark.Text);
                        }
                    }

                    _p[14] = new SQLiteParameter("@IsSale", chkIsSale.Checked);

                    // Each chosen place is read by moving lbPlace1's selection onto it and taking
                    // SelectedValue. Items 3 and 5 give "3,5" once the trailing comma is cut.
                    string pl = "";
                    for (int i = 0; i < lbPlace1.Items.Count; i++)
                    {
                        lbPlace1.SelectedIndex = i;
                        pl += lbPlace1.SelectedValue.ToString() + ",";
                    }
                    if (pl.Length > 0)
                    {
                        pl = pl.Substring(0, pl.Length - 1);
                    }

                    _p[15] = new SQLiteParameter("@PlaceID", pl);

                    // IsCompo, useYn and Stock are fixed at "0" for new items. IsSeason takes the
                    // stop-sale box and IsMCount the sale box, the same boxes as IsStop and
                    // IsSale.
                    _p[16] = new SQLiteParameter("@IsCompo", "0");
                    _p[17] = new SQLiteParameter("@IsStock", chkIsStock.Checked);
                    _p[18] = new SQLiteParameter("@AlarmStock", txtAlarmStock.Text);
                    _p[19] = new SQLiteParameter("@IsDiscount", chkIsDiscount.Checked);
                    _p[20] = new SQLiteParameter("@IsStop", chkIsStop.Checked);
                    _p[21] = new SQLiteParameter("@IsSeason", chkIsStop.Checked);
                    _p[22] = new SQLiteParameter("@IsService", chkIsService.Checked);
                    _p[23] = new SQLiteParameter("@IsMCount", chkIsSale.Checked);
                    _p[24] = new SQLiteParameter("@IsShowClient", chkIsShowClient.Checked);
                    _p[25] = new SQLiteParameter("@useYn", "0");
                    _p[26] = new SQLiteParameter("@Stock", "0");

                    sql = "INSERT INTO TBMenuList ";
                    sql = sql + "(MenuID,MenuName0,MenuName1,QueryID,MenuImage,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,Stock)";
                    sql = sql + "VALUES";
                    sql = sql + "(@MenuID,@MenuName0,@MenuName1,@QueryID,@MenuImage,@ClassID,@UnitID,@SPrice,@CPrice,@MPrice,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn,@Stock)";

                    // Writes the main row first; the TBPlaceGoods rows that follow reference the
                    // same MenuID.
                    SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql, _p);

                    //插入关系表数据
                    for (int i = 0; i < lbPlace1.Items.Count; i++)
                    {
                        // Adds one TBPlaceGoods row per chosen place, with IsSale false, Stock 0,
                        // OrderID 1 and the form's alarm stock.
                        lbPlace1.SelectedIndex = i;

                        _p = new SQLiteParameter[6];
                        _p[0] = new SQLiteParameter("@PlaceID", lbPlace1.SelectedValue.ToString());
                        _p[1] = new SQLiteParameter("@MenuID", txtID.Text);
                        _p[2] = new SQLiteParameter("@IsSale", false);
                        _p[3] = new SQLiteParameter("@Stock", "0");
                        _p[4] = new SQLiteParameter("@AlarmStock", txtAlarmStock.Text);

                        _p[5] = new SQLiteParameter("@OrderID", "1");

                        sql = "INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID)VALUES(@PlaceID,@MenuID,@IsSale,@Stock,@AlarmStock,@OrderID)";
                        SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql, _p);
                    }

                    // After a create the form stays open for the next entry. Only the picture is
                    // reset; the other fields keep their values.
                    pbMenuPic.Image = Properties.Resources.NoPic;
                    ShowMessge(6, "商品信息新建成功！");
                    txtID.Select();
                }
                else
                {
                    // Update mode: the same fields minus useYn and Stock, which keeps the stored
                    // stock untouched. MenuID serves only in the WHERE clause, since txtID is
                    // disabled in this mode.
                    _p = new SQLiteParameter[25];
                    _p[0] = new SQLiteParameter("@MenuID", txtID.Text);
                    _p[1] = new SQLiteParameter("@MenuName0", txtName0.Text);
                    _p[2] = new SQLiteParameter("@MenuName1", txtName1.Text);
                    _p[3] = new SQLiteParameter("@QueryID", txtQueryID.Text);
                    _p[4] = new SQLiteParameter("@MenuImage", MakeThumbnailImage(pbMenuPic.Image));
                    _p[5] = new SQLiteParameter("@ClassID", cmbClass2.SelectedValue.ToString());
                    _p[6] = new SQLiteParameter("@UnitID", cmbUnitID.SelectedValue.ToString());
                    _p[7] = new SQLiteParameter("@SPrice", txtSPrice.Text);
                    _p[8] = new SQLiteParameter("@CPrice", txtCPrice.Text);
                    _p[9] = new SQLiteParameter("@MPrice", txtMPrice.Text);
                    _p[10] = new SQLiteParameter("@Rate", txtRate.Text);
                    _p[11] = new SQLiteParameter("@OrderID", txtOrderID.Text);
                    if (txtRemark.Text.Trim() == "")
                    {
                        _p[12] = new SQLiteParameter("@RemarkName0", "");
                        _p[13] = new SQLiteParameter("@RemarkName1", "");
                    }
                    else
                    {
                        // The remark lookup matches the create branch: typed parts are replaced by
                        // the matching TBRemark rows in both languages.
                        string[] remark = txtRemark.Text.Split('/');
                        if (remark.Length > 0)
                        {
                            sql = "SELECT * FROM TBRemark WHERE ";
                            for (int i = 0; i < remark.Length; i++)
                            {
                                sql += " RemarkName" + ParamInfo.LANGUAGE_FLAG + "='" + remark[i].ToString().Replace("'", "''") + "' OR ";
                            }

                            sql = sql.Substring(0, sql.Length - 3);
                            string r0 = "";
                            string r1 = "";
                            using (DataTable dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql))
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    r0 = r0 + dt.Rows[i]["RemarkName0"].ToString() + "/";
                                    r1 = r1 + dt.Rows[i]["RemarkName1"].ToString() + "/";
                                }
                            }

                            _p[12] = new SQLiteParameter("@RemarkName0", r0.TrimEnd('/'));
                            _p[13] = new SQLiteParameter("@RemarkName1", r1.TrimEnd('/'));
                        }
                        else
                        {
                            _p[12] = new SQLiteParameter("@RemarkName0", txtRemark.Text);
                            _p[13] = new SQLiteParameter("@RemarkName1", txtRemark.Text);
                        }
                    }

                    _p[14] = new SQLiteParameter("@IsSale", chkIsSale.Checked);

                    // Rebuilds the comma-joined PlaceID list from lbPlace1 in the same way as the
                    // create branch.
                    string pl = "";
                    for (int i = 0; i < lbPlace1.Items.Count; i++)
                    {
                        lbPlace1.SelectedIndex = i;
                        pl += lbPlace1.SelectedValue.ToString() + ",";
                    }
                    if (pl.Length > 0)
                    {
                        pl = pl.Substring(0, pl.Length - 1);
                    }

                    _p[15] = new SQLiteParameter("@PlaceID", pl);

                    _p[16] = new SQLiteParameter("@IsCompo", "0");
                    _p[17] = new SQLiteParameter("@IsStock", chkIsStock.Checked);
                    _p[18] = new SQLiteParameter("@AlarmStock", txtAlarmStock.Text);
                    _p[19] = new SQLiteParameter("@IsDiscount", chkIsDiscount.Checked);
                    _p[20] = new SQLiteParameter("@IsStop", chkIsStop.Checked);
                    _p[21] = new SQLiteParameter("@IsSeason", chkIsStop.Checked);
                    _p[22] = new SQLiteParameter("@IsService", chkIsService.Checked);
                    _p[23] = new SQLiteParameter("@IsMCount", chkIsSale.Checked);
                    _p[24] = new SQLiteParameter("@IsShowClient", chkIsShowClient.Checked);

                    sql = "UPDATE TBMenuList SET ";
                    sql = sql + "MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,MenuImage=@MenuImage,ClassID=@ClassID,UnitID=@UnitID,SPrice=@SPrice,CPrice=@CPrice,MPrice=@MPrice,Rate=@Rate,OrderID=@OrderID,RemarkName0=@RemarkName0,RemarkName1=@RemarkName1,IsSale=@IsSale,PlaceID=@PlaceID,IsCompo=@IsCompo,IsStock=@IsStock,AlarmStock=@AlarmStock,IsDiscount=@IsDiscount,IsStop=@IsStop,IsSeason=@IsSeason,IsService=@IsService,IsMCount=@IsMCount,IsShowClient=@IsShowClient ";
                    sql = sql + "WHERE MenuID=@MenuID";

                    // The main row is rewritten before its department links are replaced.
                    SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql, _p);

                    // Removes every existing link for this item. It reuses the update parameter
                    // array so that @MenuID is bound; the rows are then re-inserted from the
                    // current chosen list.
                    sql = "DELETE FROM TBPlaceGoods WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql, _p);

                    //插入关系表数据
                    for (int i = 0; i < lbPlace1.Items.Count; i++)
                    {
                        // One TBPlaceGoods row per chosen place, with the same fixed values as in
                        // create mode.
                        lbPlace1.SelectedIndex = i;

                        _p = new SQLiteParameter[6];
                        _p[0] = new SQLiteParameter("@PlaceID", lbPlace1.SelectedValue.ToString());
                        _p[1] = new SQLiteParameter("@MenuID", txtID.Text);
                        _p[2] = new SQLiteParameter("@IsSale", false);
                        _p[3] = new SQLiteParameter("@Stock", "0");
                        _p[4] = new SQLiteParameter("@AlarmStock", txtAlarmStock.Text);

                        _p[5] = new SQLiteParameter("@OrderID", "1");

                        sql = "INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID)VALUES(@PlaceID,@MenuID,@IsSale,@Stock,@AlarmStock,@OrderID)";
                        SqlHelper.ExecuteNonQuery(System.Data.CommandType.Text, sql, _p);
                    }

                    // Unlike create mode, a successful update closes the form.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                ;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 照片存储
        /// </summary>
        private void pbMenuPic_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog filter allows jpg, gif and bmp files. Cancelling leaves the current
                // picture in place.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // convertImg1 loads the chosen file; the image is shrunk only later, at save
                    // time.
                    pbMenuPic.Image = convertImg1(ofd.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 显示部门信息
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {
                DataTable dt;
                // An empty Tag means nothing is chosen. The available pool then depends on the
                // sale box: only places with IsConsume=1 when it is checked, every place
                // otherwise.
                if (lbPlace0.Tag.ToString().Trim() == "")
                {
                    if (chkIsSale.Checked)
                    {
                        // Unbinds the chosen list so it shows nothing while no place is selected.
                        lbPlace1.DataSource = null;
                        sql = "SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName,PlaceID FROM TBPlace WHERE IsConsume=1 ORDER BY OrderID";
                        dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                        lbPlace0.DataSource = dt;
                        lbPlace0.DisplayMember = "PlaceName";
                        lbPlace0.ValueMember = "PlaceID";
                    }
                    else
                    {
                        lbPlace1.DataSource = null;
                        sql = "SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName,PlaceID FROM TBPlace ORDER BY OrderID";
                        dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                        lbPlace0.DataSource = dt;
                        lbPlace0.DisplayMember = "PlaceName";
                        lbPlace0.ValueMember = "PlaceID";
                    }
                }
                else
                {

                    // Both lists are unbound first. Any branch below that does not rebind lbPlace0
                    // therefore leaves it empty.
                    lbPlace0.DataSource = null;
                    lbPlace1.DataSource = null;
                    // IsFront and IsConsume are selected so the DataView filters below can test
                    // them.
                    sql = "SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName,PlaceID,IsFront,IsConsume FROM TBPlace ORDER BY OrderID";
                    dt = SqlHelper.ExecuteTables(System.Data.CommandType.Text, sql);
                    // The Tag is split on commas, e.g. "3,5" gives {"3","5"}; each entry is
                    // trimmed before use.
                    string[] arr = lbPlace0.Tag.ToString().Trim().Split(',');

                    DataView dvv;
                    string cd;
                    if (chkIsSale.Checked)
                    {
                        // Several chosen places while the item is for sale.
                        if (arr.Length > 1)
                        {
                            cd = "";
                            for (int j = 0; j < arr.Length; j++)
                            {
                                // For {"3","5"} this builds "PlaceID='3' OR PlaceID='5' " once the
                                // final "OR " is cut.
                                cd = cd + "PlaceID='" + arr[j].Trim() + "' OR ";
                            }
                            cd = cd.Substring(0, cd.Length - 3);
                            dvv = new DataView(dt, cd, "", DataViewRowState.CurrentRows);
                            lbPlace1.DataSource = dvv;
                            lbPlace1.DisplayMember = "PlaceName";
                            lbPlace1.ValueMember = "PlaceID";

                            // The available places are the front places (IsFront=1) not already
                            // chosen, e.g. "IsFront=1 AND PlaceID<>'3' AND PlaceID<>'5' ".
                            // IsConsume is not tested in this branch.
                            cd = "IsFront=1 AND ";
                            for (int j = 0; j < arr.Length; j++)
                            {
                                cd = cd + "PlaceID<>'" + arr[j].Trim() + "' AND ";
                            }
                            cd = cd.Substring(0, cd.Length - 4);
                            dvv = new DataView(dt, cd, "", DataViewRowState.CurrentRows);
                            lbPlace0.DataSource = dvv;
                            lbPlace0.DisplayMember = "PlaceName";
                            lbPlace0.ValueMember = "PlaceID";
                        }
                        else
                        {
                            // Exactly one chosen place while the item is for sale; the chosen list
                            // shows just that place.
                            dvv = new DataView(dt, "PlaceID='" + arr[0].Trim() + "'", "", DataViewRowState.CurrentRows);
                            lbPlace1.DataSource = dvv;
                            lbPlace1.DisplayMember = "PlaceName";
                            lbPlace1.ValueMember = "PlaceID";

                            // If the chosen place exists and is a front place, the other front
                            // places with IsConsume=1 are offered. If it exists but is not a front
                            // place, lbPlace0 stays empty and btnPlaceAdd is disabled.
                            if (dvv.Count > 0)
                            {
                                if (dvv[0]["IsFront"].ToString().Trim() == "1")
                                {
                                    dvv = new DataView(dt, "IsFront=1 AND IsConsume=1 AND PlaceID<>'" + arr[0].Trim() + "'", "", DataViewRowState.CurrentRows);
                                    lbPlace0.DataSource = dvv;
                                    lbPlace0.DisplayMember = "PlaceName";
                                    lbPlace0.ValueMember = "PlaceID";
                                }
                            }
                            else
                            {
                                // The chosen PlaceID matched no row, so the other front places
                                // with IsConsume=1 are offered.
                                dvv = new DataView(dt, "IsFront=1 AND IsConsume=1 AND PlaceID<>'" + arr[0].Trim() + "'", "", DataViewRowState.CurrentRows);
                                lbPlace0.DataSource = dvv;
                                lbPlace0.DisplayMember = "PlaceName";
                                lbPlace0.ValueMember = "PlaceID";
                            }
                        }
                    }
                    else
                    {
                        // Not for sale: the chosen list is exactly the Tag's places, and every
                        // other place is available, with no IsFront or IsConsume filter.
                        cd = "";
                        for (int j = 0; j < arr.Length; j++)
                        {
                            cd = cd + "PlaceID='" + arr[j].Trim() + "' OR ";
                        }
                        cd = cd.Substring(0, cd.Length - 3);
                        dvv = new DataView(dt, cd, "", DataViewRowState.CurrentRows);
                        lbPlace1.DataSource = dvv;
                        lbPlace1.DisplayMember = "PlaceName";
                        lbPlace1.ValueMember = "PlaceID";

                        cd = "";
                        for (int j = 0; j < arr.Length; j++)
                        {
                            cd = cd + "PlaceID<>'" + arr[j].Trim() + "' AND ";
                        }
                        cd = cd.Substring(0, cd.Length - 4);
                        dvv = new DataView(dt, cd, "", DataViewRowState.CurrentRows);
                        lbPlace0.DataSource = dvv;
                        lbPlace0.DisplayMember = "PlaceName";
                        lbPlace0.ValueMember = "PlaceID";
                    }
                }

                // Add and delete are enabled only when their source list has items, so neither
                // handler runs on an empty list.
                if (lbPlace0.Items.Count > 0)
                {
                    btnPlaceAdd.Enabled = true;
                }
                else
                {
                    btnPlaceAdd.Enabled = false;
                }

                if (lbPlace1.Items.Count > 0)
                {
                    btnPlaceDel.Enabled = true;
                }
                else
                {
                    btnPlaceDel.Enabled = false;
                }
            }
            catch
            {
                // Rethrows so the calling handler reports the error in its own message box.
                throw;
            }
        }

        private void btnPlaceAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends the place selected in lbPlace0, e.g. Tag "3" plus place 5 gives "3,5".
                // GetPlaceInfo then moves that place from the available list to the chosen one.
                if (lbPlace0.Tag.ToString().Trim().Length > 0)
                {
                    lbPlace0.Tag = lbPlace0.Tag + "," + lbPlace0.SelectedValue.ToString();
                }
                else
                {
                    lbPlace0.Tag = lbPlace0.SelectedValue.ToString();
                }

                GetPlaceInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnPlaceDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the Tag without every entry equal to the place selected in lbPlace1;
                // for example "3,5,7" with 5 selected becomes "3,7".
                string[] arr = lbPlace0.Tag.ToString().Split(',');
                string x = "";
                for (int j = 0; j < arr.Length; j++)
                {
                    if (arr[j].Trim() == lbPlace1.SelectedValue.ToString().Trim())
                    {
                        continue;
                    }

                    x = x + arr[j].Trim() + ",";
                }

                // Cuts the trailing comma. When the last place is removed, x stays empty and the
                // lists return to the nothing-chosen state.
                if (x.Length > 0)
                {
                    x = x.Substring(0, x.Length - 1);
                }

                lbPlace0.Tag = x;

                GetPlaceInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 压缩图片
        /// </summary>
        private byte[] MakeThumbnailImage(Image oldImg)
        {
            // Scales the image to fit within 300×270 while keeping its aspect ratio, draws it with
            // high-quality interpolation and returns the encoded bytes for the MenuImage column.
            Image img = oldImg;
            Size size = ResizeImage(img.Width, img.Height, 300, 270);
            Bitmap ftImage = new Bitmap(size.Width, size.Height);
            try
            {
                Graphics g = System.Drawing.Graphics.FromImage(ftImage);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.Clear(Color.Transparent);
                g.DrawImage(img, new Rectangle(0, 0, size.Width, size.Height));

                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // Encodes the scaled bitmap using the format recorded on the source image, not a
                // fixed format.
                ftImage.Save(ms, oldImg.RawFormat);
                // Copies the whole stream into a byte array sized to the stream's length after
                // rewinding to the start.
                byte[] bt = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(bt, 0, Convert.ToInt32(ms.Length));
                ms.Close();

                return bt;
            }
            finally
            {
                // The scaled bitmap is disposed on both success and failure; the returned array
                // does not depend on it.
                ftImage.Dispose();
            }
        }

        /// <summary>
        /// Returns the size for fitting width×height into maxWidth×maxHeight. Images that already
        /// fit keep their size, so small pictures are never enlarged.
        /// </summary>
        private Size ResizeImage(int width, int height, int maxWidth, int maxHeight)
        {
            int newWidth;
            int newHeight;
            decimal MaxWidth = maxWidth;
            decimal MaxHeight = maxHeight;
            decimal max = MaxWidth / MaxHeight;

            decimal picWidth = width;
            decimal picHeight = height;

            if (picWidth > MaxWidth || picHeight > MaxHeight)
            {
                decimal q;
                // Compares aspect ratios to pick the limiting side. 600×300 has ratio 2 > 300/270,
                // so q=2 gives 300×150; 270×540 has ratio 0.5, so q=540/270=2 gives 135×270.
                if (picWidth / picHeight > max)
                {
                    q = picWidth / MaxWidth;
                    // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves
                    // going to the even neighbour.
                    newWidth = Convert.ToInt32(picWidth / q);
                    newHeight = Convert.ToInt32(picHeight / q);
                }
                else
                {
                    q = picHeight / MaxHeight;
                    newWidth = Convert.ToInt32(picWidth / q);
                    newHeight = Convert.ToInt32(picHeight / q);
                }
            }
            else
            {
                newWidth = width;
                newHeight = height;
            }

            Size size = new Size(newWidth, newHeight);
            return size;
        }

        #region 按键事件

        /// <summary>
        /// Hover feedback: the button shows subAdd1 while the mouse is over it and subAdd0 after it
        /// leaves.
        /// </summary>
        private void btnClass2_MouseMove(object sender, MouseEventArgs e)
        {
            btnClass2.BackgroundImage = Properties.Resources.subAdd1;
        }

        private void btnClass2_MouseLeave(object sender, EventArgs e)
        {
            btnClass2.BackgroundImage = Properties.Resources.subAdd0;
        }

        /// <summary>
        /// Keyboard focus that lands on the remark button is sent to txtRemark1.
        /// </summary>
        private void btnRemark_Enter(object sender, EventArgs e)
        {
            txtRemark1.Focus();
        }

        private void btnRemark_MouseMove(object sender, MouseEventArgs e)
        {
            btnRemark.BackgroundImage = Properties.Resources.subAdd1;
        }

        private void btnRemark_MouseLeave(object sender, EventArgs e)
        {
            btnRemark.BackgroundImage = Properties.Resources.subAdd0;
        }

        private void btnClass1_MouseMove(object sender, MouseEventArgs e)
        {
            btnClass1.BackgroundImage = Properties.Resources.subAdd1;
        }

        private void btnClass1_MouseLeave(object sender, EventArgs e)
        {
            btnClass1.BackgroundImage = Properties.Resources.subAdd0;
        }

        /// <summary>
        /// Focus that tabs onto the save button is sent back to the number box, which starts the
        /// Enter-key chain again.
        /// </summary>
        private void btnSave_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }

        /// <summary>
        /// Toggling sale zeroes the sale price and enables it only when checked. It also empties
        /// the department Tag, because the available pool differs between sale and non-sale items,
        /// so chosen places must be picked again.
        /// </summary>
        private void chkIsSale_CheckedChanged(object sender, EventArgs e)
        {
            if (isFist == 1)
            {
                return;
            }
            txtSPrice.Text = "0";
            txtSPrice.Enabled = chkIsSale.Checked;
            lbPlace0.Tag = "";
            GetPlaceInfo();
        }

        /// <summary>
        /// Toggling the service box zeroes the rate and enables the rate field only when the box is
        /// checked.
        /// </summary>
        private void chkIsService_CheckedChanged(object sender, EventArgs e)
        {
            if (isFist == 1)
            {
                return;
            }
            txtRate.Text = "0";
            txtRate.Enabled = chkIsService.Checked;
        }

        /// <summary>
        /// Toggling stock management zeroes the alarm stock and enables that field only when the
        /// box is checked.
        /// </summary>
        private void chkIsStock_CheckedChanged(object sender, EventArgs e)
        {
            if (isFist == 1)
            {
                return;
            }
            txtAlarmStock.Text = "0";
            txtAlarmStock.Enabled = chkIsStock.Checked;
        }

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus down the form in entry order: number, names, query
            // code, classes, unit, then the prices.
            if (e.KeyChar == 13)
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtQueryID.Select();
            }
        }

        private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbClass1.Select();
            }
        }

        private void cmbClass1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Skips the minor class combo when it is disabled and goes straight to the unit.
                if (cmbClass2.Enabled == true)
                {
                    cmbClass2.Select();
                }
                else
                {
                    cmbUnitID.Select();
                }
            }
        }

        private void cmbClass2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbUnitID.Select();
            }
        }

        private void cmbUnitID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtCPrice.Select();
            }
        }

        private void txtCPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtMPrice.Select();
            }
        }

        private void txtMPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Walks past disabled fields in order: sale price, rate, alarm stock, and finally
                // the order number.
                if (txtSPrice.Enabled == true)
                {
                    txtSPrice.Select();
                }
                else
                {
                    if (txtRate.Enabled == true)
                    {
                        txtRate.Select();
                    }
                    else
                    {
                        if (txtAlarmStock.Enabled == true)
                        {
                            txtAlarmStock.Select();
                        }
                        else
                        {
                            txtOrderID.Select();
                        }
                    }
                }
            }
        }

        private void txtSPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Same skip rule as above, starting after the sale price.
                if (txtRate.Enabled == true)
                {
                    txtRate.Select();
                }
                else
                {
                    if (txtAlarmStock.Enabled == true)
                    {
                        txtAlarmStock.Select();
                    }
                    else
                    {
                        txtOrderID.Select();
                    }
                }
            }
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (txtAlarmStock.Enabled == true)
                {
                    txtAlarmStock.Select();
                }
                else
                {
                    txtOrderID.Select();
                }
            }
        }

        private void txtAlarmStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtOrderID.Select();
            }
        }

        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The Chinese name as it stood before the latest edit, used to tell whether the foreign
        /// name is still following it.
        /// </summary>
        private string lastName0_ = "";

        /// <summary>
        /// 商品名称输入拼音码
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // The foreign name copies the Chinese name only while it still equals the previous
            // Chinese text. Typing "a" into an empty form sets both to "a"; once the user changes
            // the foreign name to "b", it is no longer overwritten.
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
            // The query code is regenerated on every change and overwrites anything typed into
            // txtQueryID by hand.
            txtQueryID.Text = GetPYString(txtName0.Text);
        }

        /// <summary>
        /// 成本价输入和二次加工价输入相同
        /// </summary>
        private void txtCPrice_TextChanged(object sender, EventArgs e)
        {
            // Every change to the cost price is copied into the secondary-processing price,
            // replacing whatever was entered there.
            txtMPrice.Text = txtCPrice.Text;
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form's CancelButton is this button, so pressing Esc also reaches this handler.
            Close();
        }

        /// <summary>
        /// Focus landing on the add or delete button is sent to the available list.
        /// </summary>
        private void btnPlaceAdd_Enter(object sender, EventArgs e)
        {
            lbPlace0.Focus();
        }

        private void btnPlaceAdd_MouseLeave(object sender, EventArgs e)
        {
            btnPlaceAdd.BackgroundImage = Properties.Resources.btnAdd0;
        }

        private void btnPlaceAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnPlaceAdd.BackgroundImage = Properties.Resources.btnAdd1;
        }

        private void btnPlaceDel_Enter(object sender, EventArgs e)
        {
            lbPlace0.Focus();
        }

        private void btnPlaceDel_MouseLeave(object sender, EventArgs e)
        {
            btnPlaceDel.BackgroundImage = Properties.Resources.btnDel0;
        }

        private void btnPlaceDel_MouseMove(object sender, MouseEventArgs e)
        {
            btnPlaceDel.BackgroundImage = Properties.Resources.btnDel1;
        }

        // 获取一个汉字的拼音第一个字母，无法识别时返回*
        public string GetPYChar(string c)
        {
            // Encodes c with code page 936 and combines the first two bytes as first×256+second.
            // The result is then matched against the checks below.
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            int i = array[0] * 256 + array[1];

            // Four exact codes are checked first and override the range table that follows.
            if (i == 58557)
                return "H";

            if (i == 63182)
                return "X";
            if (i == 60105)
                return "S";
            if (i == 59627)
                return "H";

            // Ascending thresholds: the first threshold the code falls below gives the letter.
            // Codes below the lowest threshold, or at or above the highest, give "*".
            if (i < 0xB0A1) return "*";
            if (i < 0xB0C5) return "A";
            if (i < 0xB2C1) return "B";
            if (i < 0xB4EE) return "C";
            if (i < 0xB6EA) return "D";
            if (i < 0xB7A2) return "E";
            if (i < 0xB8C1) return "F";
            if (i < 0xB9FE) return "G";
            if (i < 0xBBF7) return "H";
            if (i < 0xBFA6) return "J";
            if (i < 0xC0AC) return "K";
            if (i < 0xC2E8) return "L";
            if (i < 0xC4C3) return "M";
            if (i < 0xC5B6) return "N";
            if (i < 0xC5BE) return "O";
            if (i < 0xC6DA) return "P";
            if (i < 0xC8BB) return "Q";
            if (i < 0xC8F6) return "R";
            if (i < 0xCBFA) return "S";
            if (i < 0xCDDA) return "T";
            if (i < 0xCEF4) return "W";
            if (i < 0xD1B9) return "X";
            if (i < 0xD4D1) return "Y";
            if (i < 0xD7FA) return "Z";

            return "*";
        }

        /// <summary>
        /// 获取文字的拼音码
        /// </summary>
        public string GetPYString(string str)
        {
            // Builds the query code one character at a time and passes plain ASCII through. For
            // example "A1 （x）" becomes "A1 (x)".
            string tempStr = "";
            try
            {
                foreach (char c in str)
                {
                    // Printable ASCII (33–126), the space and the full-width parentheses are kept;
                    // every other character goes to GetPYChar.
                    if ((int)c >= 33 && (int)c <= 126 || c == ' ' || c == '）' || (int)c == 65288)
                    {
                        // Full-width parentheses 65288 and 65289 are replaced by their ASCII
                        // forms.
                        if ((int)c == 65288 || (int)c == 65289)
                        {
                            if ((int)c == 65288)
                                tempStr += "(";
                            if ((int)c == 65289)
                                tempStr += ")";
                        }
                        else
                            tempStr += c.ToString();
                    }
                    else
                    {
                        // A non-ASCII character contributes one letter, or "*" when its code falls
                        // outside the table.
                        tempStr += GetPYChar(c.ToString());
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Any exception inside the loop is swallowed, so the caller gets the code built up to
            // the failing character.
            return tempStr;
        }
        #endregion
    }
}
