/*
 * Implements a WinForms stock-count (盘点) form that builds or edits one count manifest for a single
 * storage place and applies the counted amounts to stock. On load it fills the place combo, then
 * either generates a new manifest number or loads an existing manifest's lines, then fills the
 * left grid with candidate goods. The user moves goods from the left grid (gvGoods0) to the right
 * grid (gvGoods1) with an amount, and can move them back. The left grid's query always excludes
 * whatever is already in the right grid. Saving writes TBManifest and TBManifestList rows and adds
 * amounts to TBMenuList.Stock when place "00" is selected, or to TBPlaceGoods.Stock otherwise; in
 * edit mode only the differences are applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;



namespace TortaVo.BackOffice.StockInfo
{
    /// 盘点管理
    public class InventoryS : BaseForm
    {
        /// <summary>
        /// Shared scratch buffer for SQL text; every method overwrites it before executing, so its
        /// value only matters within a single method call.
        /// </summary>
        private string sql_ = "";
        #region 变量定义
        /// <summary>
        /// Manifest number passed in; empty means create a new manifest, non-empty means load and
        /// edit that manifest.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// Set to 1 during InventoryS_Load so that the SelectedIndexChanged events raised while the
        /// combo is bound and preselected do not clear the right grid or re-query goods.
        /// </summary>
        private int flag = 0;
        #endregion

        #region 构造函数
        /// 构造函数
        public InventoryS(string id)
        {
            // InitializeComponent must run before GetLanguage so that the controls it relabels
            // exist.
            InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            id_ = id;
        }
        #endregion

        #region 事件

        /// 界面初始化
        private void InventoryS_Load(object sender, EventArgs e)
        {
            try
            {
                // Binding cmbOutDepot's DataSource and setting SelectedValue both raise
                // SelectedIndexChanged; the flag makes that handler do nothing until loading
                // finishes.
                flag = 1;
                // The order of the next calls matters. The combo must be bound before
                // CreateManifestID sets SelectedValue. The right grid must be filled before
                // GetGoodsInfo, so that goods already on the manifest are excluded from the left
                // list.
                this.DefultControl();

                //取得盘库原位置
                this.GetPlaceInfo();

                //生成盘库单编号
                this.CreateManifestID();

                //取得商品信息
                this.GetGoodsInfo();

                // Only reached when every step succeeded; if a step throws, flag stays 1 and later
                // place changes are ignored by cmbOutDepot_SelectedIndexChanged.
                flag = 0;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// 界面恢复默认
        private void DefultControl()
        {
            // txtManifestID is a Label, so clearing it only resets the displayed number until
            // CreateManifestID fills it.
            txtManifestID.Text = "";
            txtAmount.Text = "1";
            txtRemark.Text = "";
            txtQueryID.Text = "";
        }

        /// 取得盘点仓库位置
        private void GetPlaceInfo()
        {
            try
            {
                // The language flag is appended to the column name and the result is aliased back
                // to PlaceName, so the DisplayMember binding below works for either language.
                sql_ = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace WHERE IsStock=1";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                DataRow dr = dt.NewRow();
                // A synthetic "00" row is prepended before binding, so it becomes the default
                // selection. GetGoodsInfo and btnSave_Click use "00" to switch from TBPlaceGoods
                // to TBMenuList.
                dr[0] = "00";
                dr[1] = "总仓库";
                dt.Rows.InsertAt(dr, 0);
                cmbOutDepot.DataSource = dt;
                cmbOutDepot.DisplayMember = "PlaceName";
                cmbOutDepot.ValueMember = "PlaceID";
            }
            catch (Exception e)
            {
                // Rethrown so the MessageBox in the calling event handler reports the failure.
                throw e;
            }
        }

        /// 生成盘库单编号
        private void CreateManifestID()
        {
            try
            {
                // New manifest: the number is "PD" plus today's yyyyMMdd (10 characters) followed
                // by a three-digit daily sequence.
                if (id_.Trim() == "")
                {
                    // Takes the highest existing number whose first 10 characters match today's
                    // prefix.
                    sql_ = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='PD" + DateTime.Now.ToString("yyyyMMdd") + "'"; ;
                    string maxid = SqlHelper.ExecuteScalar(CommandType.Text, sql_).ToString();
                    // An empty result means there is no manifest yet today, so the sequence starts
                    // at 001.
                    if (maxid.Trim() == "")
                    {
                        txtManifestID.Text = "PD" + DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                    else
                    {
                        // Worked example: a maximum of "PD" + yyyyMMdd + "007" gives Substring(10)
                        // = "007", which parses to 7; 7 + 1 = 8, formatted as "008".
                        txtManifestID.Text = "PD" + DateTime.Now.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(maxid.Substring(10)) + 1).ToString("000");
                    }
                    // The place can be chosen freely only for a new manifest.
                    cmbOutDepot.Enabled = true;
                }
                else
                {
                    // Edit mode: show the given number and restore the header's place and remark.
                    txtManifestID.Text = id_;
                    sql_ = "SELECT OutDepot,InDepot,Remark FROM TBManifest WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                    if (dt.Rows.Count > 0)
                    {
                        // Works because GetPlaceInfo already bound the combo with PlaceID as
                        // ValueMember.
                        cmbOutDepot.SelectedValue = dt.Rows[0]["OutDepot"].ToString();
                        txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                    }

                    #region 商品信息
                    // Clearing first keeps earlier rows from being duplicated if this runs again.
                    gvGoods1.Rows.Clear();
                    // Lines are loaded with their menu names, and each row gets the same three
                    // cells that btnAdd_Click fills, so save logic treats loaded and added rows
                    // alike.
                    sql_ = "SELECT MenuID,(SELECT MenuName"+ParamInfo.LANGUAGE_FLAG 
                                       + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,Amount FROM TBManifestList WHERE ManifestID='" 
                                       + id_.Replace("'", "''") + "'";
                    dt = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                    int total = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows.Add returns the index of the new row, which the next lines use to
                        // address its cells.
                        total = gvGoods1.Rows.Add();
                        gvGoods1.Rows[total].Cells["GoodsName"].Value = dt.Rows[i]["MenuName"].ToString();
                        gvGoods1.Rows[total].Cells["Amount"].Value = dt.Rows[i]["Amount"].ToString();
                        gvGoods1.Rows[total].Cells["GoodsID"].Value = dt.Rows[i]["MenuID"].ToString();
                    }
                    if (dt.Rows.Count > 0)
                    {
                        this.btnDel.Enabled = true;
                    }
                    else
                    {
                        this.btnDel.Enabled = false;
                    }

                    // Locked in edit mode so stock adjustments on save apply to the same place the
                    // manifest was first saved against.
                    cmbOutDepot.Enabled = false;
                    #endregion

                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// 取得商品信息
        private void GetGoodsInfo()
        {
            try
            {
                // The amount box is reset to 1 on every refresh of the candidate list.
                txtAmount.Text = "1";

                // With no places in the combo, the left grid is emptied and no query runs.
                if (cmbOutDepot.Items.Count == 0)
                {
                    if (this.gvGoods0.DataSource != null)
                    {
                        DataTable dt = (DataTable)this.gvGoods0.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                //盘点仓库
                if (cmbOutDepot.SelectedValue.ToString() == "00")
                {
                    sql_ = "SELECT MenuID,MenuName"+ParamInfo.LANGUAGE_FLAG+ "  MenuName,Stock FROM TBMenuList WHERE IsStock='1' AND PlaceID<>'' AND (MenuID LIKE '%" 
                        + this.txtQueryID.Text.Replace("'", "''") + "%' OR QueryID LIKE '%" 
                        + this.txtQueryID.Text.Replace("'", "''") + "%')";
                }
                else
                {

                    sql_ = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG 
                           + " FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) MenuName,Stock FROM TBPlaceGoods WHERE PlaceID='" 
                           + cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "' ";
                    // The search text is matched against TBMenuList in a subquery because
                    // TBPlaceGoods holds only MenuID and Stock here.
                    sql_ += " AND MenuID IN (SELECT MenuID FROM  TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + this.txtQueryID.Text.Replace("'", "''") + "%' OR QueryID LIKE '%" 
                             + this.txtQueryID.Text.Replace("'", "''") + "%'))";
                }
                // Excludes goods already in the right grid so the same item cannot be added twice.
                if (this.gvGoods1.Rows.Count > 0)
                {
                    sql_ += " AND NOT (";
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        sql_ += "MenuID ='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' OR ";
                    }
                    // Worked example: for IDs A and B the loop yields "AND NOT (MenuID ='A' OR
                    // MenuID ='B' OR "; cutting the last 3 characters ("OR ") and appending ")"
                    // leaves "... OR MenuID ='B' )".
                    sql_ = sql_.Substring(0, sql_.Length - 3) + ")";
                }

                // The left grid is rebound to a fresh table each time, discarding any rows removed
                // by btnAdd_Click.
                this.gvGoods0.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                if (this.gvGoods0.Rows.Count > 0)
                {
                    // Preselecting the first row gives btnAdd_Click a CurrentRow to move.
                    this.gvGoods0.Rows[0].Selected = true;
                    this.btnAdd.Enabled = true;
                }
                else
                {
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// 商品查询
        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so the left list re-queries as the search text changes.
            try
            {
                //查询商品信息
                this.GetGoodsInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// 盘点仓库选择改变
        private void cmbOutDepot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing place after loading discards the right grid, because its amounts belong
                // to the previous place.
                if (flag == 0)
                {
                    this.gvGoods1.Rows.Clear();
                    this.txtAmount.Text = "1";
                    // Clearing the search text may itself raise TextChanged and run GetGoodsInfo
                    // once before the explicit call below.
                    txtQueryID.Text = "";
                    this.GetGoodsInfo();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// 添加
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty or zero amounts are rejected. A non-numeric amount makes Convert.ToDecimal
                // throw, which the catch reports as a system error.
                if (txtAmount.Text == "" || txtAmount.Text == "0" || Convert.ToDecimal(txtAmount.Text) == 0)
                {
                    ShowMessge(60, "请正确输入盘点数量！");
                    txtAmount.Focus();
                    return;
                }
                // Copies the selected candidate's ID and name, with the typed amount, into a new
                // right-grid row.
                int total = this.gvGoods1.Rows.Add();
                this.gvGoods1.Rows[total].Cells["GoodsName"].Value = this.gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                this.gvGoods1.Rows[total].Cells["Amount"].Value = this.txtAmount.Text;
                this.gvGoods1.Rows[total].Cells["GoodsID"].Value = this.gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString();
                // Removing the row from the left grid keeps it from being offered again until it
                // is deleted from the right grid.
                this.gvGoods0.Rows.Remove(this.gvGoods0.CurrentRow);
                if (this.gvGoods0.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    this.gvGoods0.Rows[0].Selected = true;
                }

                // Enabled here because the right grid now has at least one row to delete or save.
                this.btnDel.Enabled = true;
                this.btnSave.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// 删除
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing to remove when no right-grid row is current.
                if (this.gvGoods1.CurrentRow == null)
                {
                    return;
                }
                this.gvGoods1.Rows.Remove(this.gvGoods1.CurrentRow);

                // Re-querying brings the removed item back into the left list, because it is no
                // longer in the NOT list built from the right grid.
                GetGoodsInfo();

                // With candidates left, Add is re-enabled.
                if (this.gvGoods0.Rows.Count > 0)
                {
                    this.btnAdd.Enabled = true;
                    this.btnSave.Enabled = true;
                }
                // Checked after the previous block, so an empty right grid disables Save even when
                // candidates exist.
                if (this.gvGoods1.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnSave.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// 保存
        private void btnSave_Click(object sender, EventArgs e)
        {

            try
            {
                // Stops the save when the combo has no places.
                if (cmbOutDepot.Items.Count == 0)
                {
                    ShowMessge(63, "请选择仓库信息！");
                    return;
                }

                // A manifest with no lines is not saved.
                if (this.gvGoods1.Rows.Count == 0)
                {
                    ShowMessge(64, "请设定要进行盘点的商品信息！");
                    return;
                }

                // Insert path: there is no existing manifest to compare against, so each line's
                // full amount is applied to stock.
                if (id_.Trim() == "")
                {
                    // Supplier and money fields are fixed at "0" and InDepot at "00"; the chosen
                    // place is stored as OutDepot, which CreateManifestID reads back in edit mode.
                    SQLiteParameter[] parm = new SQLiteParameter[11];
                    parm[0] = new SQLiteParameter("@ManifestID", this.txtManifestID.Text);
                    parm[1] = new SQLiteParameter("@SupplierID", "0");
                    parm[2] = new SQLiteParameter("@Receivables", "0");
                    parm[3] = new SQLiteParameter("@Receiving", "0");
                    parm[4] = new SQLiteParameter("@Payables", "0");
                    parm[5] = new SQLiteParameter("@Paid", "0");
                    parm[6] = new SQLiteParameter("@InDepot", "00");
                    parm[7] = new SQLiteParameter("@OutDepot", cmbOutDepot.SelectedValue.ToString());
                    parm[8] = new SQLiteParameter("@Remark", this.txtRemark.Text);
                    parm[9] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                    parm[10] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sql_ = "INSERT INTO TBManifest(ManifestID,SupplierID,Receivables,Receiving,Payables,Paid,InDepot,OutDepot,Remark,InUser,InDate)VALUES(@ManifestID,@SupplierID,@Receivables,@Receiving,@Payables,@Paid,@InDepot,@OutDepot,@Remark,@InUser,@InDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                    // Each right-grid row becomes one TBManifestList row followed by one stock
                    // update.
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        parm = new SQLiteParameter[7];
                        parm[0] = new SQLiteParameter("@ManifestID", this.txtManifestID.Text);
                        parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                        parm[2] = new SQLiteParameter("@SPrice", "0");
                        parm[3] = new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                        parm[4] = new SQLiteParameter("@Price", "0");
                        parm[5] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                        parm[6] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sql_ = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);

                        //更新盘点仓库库存
                        if (cmbOutDepot.SelectedValue.ToString() == "00")
                        {
                            // The counted amount is added to the current stock, not written over
                            // it. For example, stock 10 with amount 3 becomes 13.
                            parm = new SQLiteParameter[2];
                            parm[0] = new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            sql_ = "UPDATE TBMenuList SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);

                        }
                        else
                        {
                            // For a specific place, only that place's TBPlaceGoods row for the
                            // item changes.
                            parm = new SQLiteParameter[3];
                            parm[0] = new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            parm[2] = new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString());
                            sql_ = "UPDATE TBPlaceGoods SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                        }
                    }
                    // Prepares the next number locally by incrementing the last three digits, e.g.
                    // "...008" becomes "...009", without querying the database again; id_ stays
                    // empty, so the next save inserts again.
                    txtManifestID.Text = txtManifestID.Text.Substring(0, 10) + Convert.ToInt32(Convert.ToInt32(txtManifestID.Text.Substring(10, 3)) + 1).ToString("000");
                    // Clearing the right grid before GetGoodsInfo lets every item reappear in the
                    // left list for the next manifest.
                    this.gvGoods1.Rows.Clear();
                    this.txtAmount.Text = "1";
                    this.txtRemark.Text = "";
                    GetGoodsInfo();
                }
                else
                {
                    // Edit path: rewrites the header, then reconciles the saved lines with the
                    // right grid so stock changes only by the difference.
                    SQLiteParameter[] parm = new SQLiteParameter[11];
                    parm[0] = new SQLiteParameter("@ManifestID", this.txtManifestID.Text);
                    parm[1] = new SQLiteParameter("@SupplierID", "0");
                    parm[2] = new SQLiteParameter("@Receivables", "0");
                    parm[3] = new SQLiteParameter("@Receiving", "0");
                    parm[4] = new SQLiteParameter("@Payables", "0");
                    parm[5] = new SQLiteParameter("@Paid", "0");
                    parm[6] = new SQLiteParameter("@InDepot", "00");
                    parm[7] = new SQLiteParameter("@OutDepot", cmbOutDepot.SelectedValue.ToString());
                    parm[8] = new SQLiteParameter("@Remark", this.txtRemark.Text);
                    parm[9] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                    parm[10] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sql_ = "UPDATE TBManifest SET SupplierID=@SupplierID,Receivables=@Receivables,Receiving=@Receiving,Payables=@Payables,Paid=@Paid,InDepot=@InDepot,OutDepot=@OutDepot,Remark=@Remark,InUser=@InUser,InDate=@InDate WHERE ManifestID=@ManifestID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);

                    // Stored lines are loaded into dt. Each line matched to a right-grid row is
                    // removed from dt, so whatever is left afterwards was deleted by the user.
                    sql_ = "SELECT * FROM TBManifestList WHERE ManifestID='" + txtManifestID.Text.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql_);
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        // MenuID is quoted for DataTable.Select, with single quotes doubled.
                        DataRow[] dr = dt.Select("MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'");
                        if(dr.Length>0)
                        {
                            // Unchanged amount: no write is needed; the line is just marked as
                            // handled.
                            if (Convert.ToDecimal(dr[0]["Amount"].ToString()) == Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()))
                            {
                                dt.Rows.Remove(dr[0]);
                                continue;
                            }
                            parm = new SQLiteParameter[7];
                            parm[0] = new SQLiteParameter("@ManifestID", this.txtManifestID.Text);
                            parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            parm[2] = new SQLiteParameter("@SPrice", "0");
                            parm[3] = new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            parm[4] = new SQLiteParameter("@Price", "0");
                            parm[5] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                            parm[6] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            sql_ = "UPDATE TBManifestList SET SPrice=@SPrice,Amount=@Amount,Price=@Price WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                            // Delta applied to stock. For example, a stored amount of 5 changed to
                            // 8 gives +3; changed to 2 gives −3.
                            decimal stock = Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) - Convert.ToDecimal(dr[0]["Amount"].ToString());
                            //更新盘点仓库库存
                            if (cmbOutDepot.SelectedValue.ToString() == "00")
                            {
                                parm = new SQLiteParameter[2];
                                parm[0] = new SQLiteParameter("@Amount", stock.ToString());
                                parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                sql_ = "UPDATE TBMenuList SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);

                            }
                            else
                            {
                                parm = new SQLiteParameter[3];
                                parm[0] = new SQLiteParameter("@Amount", stock.ToString());
                                parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                parm[2] = new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString());
                                sql_ = "UPDATE TBPlaceGoods SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                            }
                            // Marks the line as handled so the deletion loop below skips it.
                            dt.Rows.Remove(dr[0]);
                        }
                        else
                        {
                            // An item not yet stored on this manifest is inserted, and its full
                            // amount is added to stock, as on the insert path.
                            parm = new SQLiteParameter[7];
                            parm[0] = new SQLiteParameter("@ManifestID", this.txtManifestID.Text);
                            parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            parm[2] = new SQLiteParameter("@SPrice", "0");
                            parm[3] = new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            parm[4] = new SQLiteParameter("@Price", "0");
                            parm[5] = new SQLiteParameter("@InUser", ParamInfo.USER_ID);
                            parm[6] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            sql_ = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);

                            //更新盘点仓库库存
                            if (cmbOutDepot.SelectedValue.ToString() == "00")
                            {
                                parm = new SQLiteParameter[2];
                                parm[0] = new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                                parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                sql_ = "UPDATE TBMenuList SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);

                            }
                            else
                            {
                                parm = new SQLiteParameter[3];
                                parm[0] = new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                                parm[1] = new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                parm[2] = new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString());
                                sql_ = "UPDATE TBPlaceGoods SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                            }
                        }

                    }
                    //记录删除的
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each remaining line is deleted, and its previously added amount is
                        // subtracted from stock, undoing its earlier effect.
                        parm = new SQLiteParameter[2];
                        parm[0] = new SQLiteParameter("@ManifestID", dt.Rows[i]["ManifestID"].ToString());
                        parm[1] = new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString());
                        sql_ = "DELETE FROM TBManifestList WHERE ManifestID=@ManifestID AND MenuID=@MenuID";

                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                        //更新盘点仓库库存
                        if (cmbOutDepot.SelectedValue.ToString() == "00")
                        {
                            parm = new SQLiteParameter[2];
                            parm[0] = new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString());
                            parm[1] = new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString());
                            // Subtracts the stored amount. For example, a removed line of 4 on
                            // stock 20 leaves 16.
                            sql_ = "UPDATE TBMenuList SET Stock=Stock-(@Amount) WHERE MenuID=@MenuID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);

                        }
                        else
                        {
                            parm = new SQLiteParameter[3];
                            parm[0] = new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString());
                            parm[1] = new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString());
                            parm[2] = new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString());
                            sql_ = "UPDATE TBPlaceGoods SET Stock=Stock-(@Amount) WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, parm);
                        }

                    }
                }
                // Reached only when no statement threw; any exception skips this message and shows
                // the error instead.
                ShowMessge(6, "商品盘点信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer container; Dispose releases it together with its components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A Label, not a TextBox, so the manifest number is shown but cannot be typed.
        /// </summary>
        private System.Windows.Forms.Label txtManifestID;
        private System.Windows.Forms.Label lbManifestID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.ComboBox cmbOutDepot;
        private System.Windows.Forms.Label lbOutDepot;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private TortaVo.Common.Controls.NumTextBox txtAmount;
        /// <summary>
        /// Right grid: goods on this manifest, with the GoodsID, GoodsName and Amount cells read by
        /// the save logic.
        /// </summary>
        private System.Windows.Forms.DataGridView gvGoods1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        /// <summary>
        /// Left grid: candidate goods, rebound by GetGoodsInfo. btnAdd_Click reads its MenuID and
        /// MenuName cells.
        /// </summary>
        private System.Windows.Forms.DataGridView gvGoods0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Label lbAmount;

        /// 清理所有正在使用的资源
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, and wires the Load, TextChanged, SelectedIndexChanged
        /// and button Click events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtManifestID = new System.Windows.Forms.Label();
            this.lbManifestID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.cmbOutDepot = new System.Windows.Forms.ComboBox();
            this.lbOutDepot = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.txtAmount = new TortaVo.Common.Controls.NumTextBox();
            this.gvGoods1 = new System.Windows.Forms.DataGridView();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvGoods0 = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbAmount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).BeginInit();
            this.SuspendLayout();
            // 
            // txtManifestID
            // 
            this.txtManifestID.Font = new System.Drawing.Font("宋体", 9F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtManifestID.ForeColor = System.Drawing.Color.Red;
            this.txtManifestID.Location = new System.Drawing.Point(683, 9);
            this.txtManifestID.Name = "txtManifestID";
            this.txtManifestID.Size = new System.Drawing.Size(101, 19);
            this.txtManifestID.TabIndex = 79;
            this.txtManifestID.Text = "TH20100919001";
            this.txtManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbManifestID
            // 
            this.lbManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbManifestID.ForeColor = System.Drawing.Color.Red;
            this.lbManifestID.Location = new System.Drawing.Point(597, 9);
            this.lbManifestID.Name = "lbManifestID";
            this.lbManifestID.Size = new System.Drawing.Size(87, 19);
            this.lbManifestID.TabIndex = 86;
            this.lbManifestID.Text = "盘点编号：";
            this.lbManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(273, 38);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(74, 21);
            this.txtQueryID.TabIndex = 85;
            this.txtQueryID.TextChanged += new System.EventHandler(this.txtQueryID_TextChanged);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(203, 39);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(64, 23);
            this.lbQueryID.TabIndex = 84;
            this.lbQueryID.Text = "编码/简拼";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(438, 38);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(250, 21);
            this.txtRemark.TabIndex = 83;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(391, 36);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(41, 23);
            this.lbRemark.TabIndex = 82;
            this.lbRemark.Text = "备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOutDepot
            // 
            this.cmbOutDepot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutDepot.FormattingEnabled = true;
            this.cmbOutDepot.Location = new System.Drawing.Point(78, 39);
            this.cmbOutDepot.Name = "cmbOutDepot";
            this.cmbOutDepot.Size = new System.Drawing.Size(119, 20);
            this.cmbOutDepot.TabIndex = 81;
            this.cmbOutDepot.SelectedIndexChanged += new System.EventHandler(this.cmbOutDepot_SelectedIndexChanged);
            // 
            // lbOutDepot
            // 
            this.lbOutDepot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOutDepot.Location = new System.Drawing.Point(7, 39);
            this.lbOutDepot.Name = "lbOutDepot";
            this.lbOutDepot.Size = new System.Drawing.Size(64, 23);
            this.lbOutDepot.TabIndex = 80;
            this.lbOutDepot.Text = "盘点仓库";
            this.lbOutDepot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(696, 33);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 113;
            this.btnSave.Text = "盘点确认";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.Red;
            this.btnDel.Location = new System.Drawing.Point(350, 270);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 120;
            this.btnDel.Text = "< 删除 <";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(350, 202);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 119;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(382, 165);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(47, 21);
            this.txtAmount.TabIndex = 118;
            this.txtAmount.Text = "1";
            // 
            // gvGoods1
            // 
            this.gvGoods1.AllowUserToAddRows = false;
            this.gvGoods1.AllowUserToDeleteRows = false;
            this.gvGoods1.AllowUserToOrderColumns = true;
            this.gvGoods1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsID,
            this.GoodsName,
            this.Amount,
            this.dataGridViewTextBoxColumn5});
            this.gvGoods1.EnableHeadersVisualStyles = false;
            this.gvGoods1.Location = new System.Drawing.Point(438, 71);
            this.gvGoods1.MultiSelect = false;
            this.gvGoods1.Name = "gvGoods1";
            this.gvGoods1.ReadOnly = true;
            this.gvGoods1.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods1.RowTemplate.Height = 23;
            this.gvGoods1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods1.Size = new System.Drawing.Size(346, 448);
            this.gvGoods1.TabIndex = 117;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Width = 70;
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 180;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 70;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // gvGoods0
            // 
            this.gvGoods0.AllowUserToAddRows = false;
            this.gvGoods0.AllowUserToDeleteRows = false;
            this.gvGoods0.AllowUserToOrderColumns = true;
            this.gvGoods0.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods0.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvGoods0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.Stock,
            this.dataGridViewTextBoxColumn6});
            this.gvGoods0.EnableHeadersVisualStyles = false;
            this.gvGoods0.Location = new System.Drawing.Point(9, 71);
            this.gvGoods0.MultiSelect = false;
            this.gvGoods0.Name = "gvGoods0";
            this.gvGoods0.ReadOnly = true;
            this.gvGoods0.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods0.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvGoods0.RowTemplate.Height = 23;
            this.gvGoods0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods0.Size = new System.Drawing.Size(337, 448);
            this.gvGoods0.TabIndex = 116;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID.DefaultCellStyle = dataGridViewCellStyle5;
            this.MenuID.HeaderText = "编码";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 70;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 160;
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            this.Stock.HeaderText = "库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 70;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(348, 168);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(33, 18);
            this.lbAmount.TabIndex = 115;
            this.lbAmount.Text = "数量";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InventoryS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 527);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.gvGoods1);
            this.Controls.Add(this.gvGoods0);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtManifestID);
            this.Controls.Add(this.lbManifestID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.cmbOutDepot);
            this.Controls.Add(this.lbOutDepot);
            this.Name = "InventoryS";
            this.Text = "盘点管理";
            this.Load += new System.EventHandler(this.InventoryS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
