/*
 * Moves stock of goods from one depot to another and records each move as a manifest in SQLite
 * tables. Load fills both depot lists from TBPlace plus a "00" main-warehouse entry. It then
 * either numbers a new manifest or loads the one passed to the constructor, and lists the goods
 * the outgoing depot can supply. The left grid (gvGoods0) holds query results; the right grid
 * (gvGoods1) holds the lines chosen for the manifest, and its rows are excluded from every
 * re-query. Save inserts a new manifest with its stock moves, or for an existing manifest
 * reconciles stored lines against the grid and applies only the differences to stock.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Data.SQLite;
namespace TortaVo.BackOffice.StockInfo
{
    public partial class AllocationS : BaseForm
    {
        /// <summary>
        /// Scratch buffer that every query method overwrites before it runs; it carries no value
        /// from one method to another.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// ManifestID being edited. Empty or whitespace selects the new-manifest path in both
        /// CreateManifestID and btnSave_Click. It is set only in the constructor, so after a new
        /// manifest is saved the form stays on the insert path.
        /// </summary>
        String id_ = "";
        /// <summary>
        /// Set to 1 only while Load runs. The two depot handlers skip their work while it is 1,
        /// because binding the combo boxes and assigning SelectedValue raise SelectedIndexChanged,
        /// which would otherwise clear gvGoods1 and re-query on every assignment.
        /// </summary>
        int flag = 0;

        /// <summary>
        /// Pass an empty id to start a new manifest, or an existing ManifestID to edit it. Only the
        /// id is stored here; the database is first read in Load.
        /// </summary>
        public AllocationS(String id)
        {
            InitializeComponent();
            // LANGUAGE_FLAG is also appended to column names in the queries below, so with "1"
            // they read PlaceName1 and MenuName1 instead of PlaceName and MenuName.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }
            id_ = id;
        }

        /// <summary>
        /// The order matters. Depots must be bound before CreateManifestID sets SelectedValue and
        /// before GetGoodsInfo reads it. gvGoods1 must be filled before GetGoodsInfo so that goods
        /// already on the manifest are left out of the left grid.
        /// </summary>
        private void AllocationS_Load(object sender, EventArgs e)
        {
            try
            {
                // Suppresses the depot handlers during the binding and selection steps below.
                flag = 1;
                DefultControl();
                this.GetPlaceInfo();
                this.CreateManifestID();
                this.GetGoodsInfo();
                // Handlers react to user changes only after this point.
                flag = 0;
            }
            catch (Exception ex)
            {
                // The helper methods rethrow their errors, so any failure during loading ends up
                // in this message box.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        private void DefultControl()
        {
            // Replaces the designer's placeholder manifest number and restores the default
            // quantity of 1.
            txtManifestID.Text = "";
            txtAmount.Text = "1";
            txtRemark.Text = "";
            txtQueryID.Text = "";
        }

        /// <summary>
        /// 获取仓库信息
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {
                // Only places with IsStock=1 are offered. The alias keeps the column named
                // PlaceName whatever the language suffix, so DisplayMember below always matches.
                sql = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace WHERE IsStock=1";
                DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                //添加总仓
                DataRow dr = dt.NewRow();
                // A synthetic row with PlaceID "00" stands for the main warehouse. Its stock lives
                // in TBMenuList.Stock rather than in TBPlaceGoods, and every branch below tests
                // for "00" to pick the table. Index 0 is PlaceID and index 1 is PlaceName,
                // following the SELECT order.
                dr[0] = "00";
                dr[1] = "总仓库";
                // Inserting at index 0 puts the main warehouse first, so both lists start on "00".
                // GetGoodsInfo then disables Save until the two depots differ.
                dt.Rows.InsertAt(dr, 0);

                cmbOutDepot.DataSource = dt;
                cmbOutDepot.DisplayMember = "PlaceName";
                cmbOutDepot.ValueMember = "PlaceID";

                // A separate copy keeps the two combo boxes from sharing one currency manager. If
                // they shared it, choosing an outgoing depot would also move the incoming
                // selection.
                cmbInDepot.DataSource = dt.Copy();
                cmbInDepot.DisplayMember = "PlaceName";
                cmbInDepot.ValueMember = "PlaceID";
            }
            catch (Exception ex)
            {
                // Errors pass up to Load, which reports them.
                throw ex;
            }
        }

        /// <summary>
        /// 新建货单编号
        /// </summary>
        private void CreateManifestID()
        {
            try
            {
                // New-manifest path. Otherwise the stored manifest named by id_ is loaded for
                // editing.
                if (id_.Trim() == "")
                {
                    // New numbers are "DB" plus today's yyyyMMdd, which makes a 10-character
                    // prefix, followed by a 3-digit sequence. MAX over today's numbers finds the
                    // highest sequence used so far.
                    sql = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='DB" + System.DateTime.Now.ToString("yyyyMMdd") + "'";
                    String no = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    // An empty result means no manifest exists yet for today, so the sequence
                    // starts at 001.
                    if (no.Trim() == "")
                    {
                        txtManifestID.Text = "DB" + System.DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                    else
                    {
                        // The digits after the 10-character prefix are parsed and incremented. For
                        // example, a highest number of DByyyyMMdd007 gives 7+1=8, which is
                        // formatted as "008". The "000" format pads to at least three digits.
                        txtManifestID.Text = "DB" + System.DateTime.Now.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(no.Substring(10)) + 1).ToString("000");
                    }
                    cmbOutDepot.Enabled = true;
                    cmbInDepot.Enabled = true;
                }
                else
                {
                    // Edit path. The header and lines come from TBManifest and TBManifestList.
                    txtManifestID.Text = id_;
                    // Single quotes are doubled because the id is concatenated into SQL string
                    // literals below.
                    String manifestID = id_.Replace("'", "''");
                    sql = "SELECT OutDepot,InDepot,Remark FROM TBManifest WHERE ManifestID='" + manifestID + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    if (dt.Rows.Count > 0)
                    {
                        // These values are matched against the PlaceID members bound in
                        // GetPlaceInfo, which therefore has to run first.
                        cmbOutDepot.SelectedValue = dt.Rows[0]["OutDepot"].ToString();
                        cmbInDepot.SelectedValue = dt.Rows[0]["InDepot"].ToString();
                        txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                    }

                    // The right grid is rebuilt from the stored lines. The name comes from
                    // TBMenuList through a correlated subquery that uses the language suffix.
                    gvGoods1.Rows.Clear();
                    sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,Amount FROM TBManifestList WHERE ManifestID='" + manifestID + "'";
                    dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    int rows = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows.Add returns the new row's index, which the next lines use to fill
                        // its cells.
                        rows = gvGoods1.Rows.Add();
                        gvGoods1.Rows[rows].Cells["GoodsName"].Value = dt.Rows[i]["MenuName"].ToString();
                        gvGoods1.Rows[rows].Cells["Amount"].Value = dt.Rows[i]["Amount"].ToString();
                        gvGoods1.Rows[rows].Cells["GoodsID"].Value = dt.Rows[i]["MenuID"].ToString();
                    }
                    // Delete is enabled only when the manifest has at least one line.
                    if (dt.Rows.Count > 0)
                    {
                        btnDel.Enabled = true;
                    }
                    else
                    {
                        btnDel.Enabled = false;
                    }

                    // Depots are locked while editing. The save path applies amount differences to
                    // whichever depots are selected, so the stored lines must stay tied to the
                    // same pair of depots.
                    cmbInDepot.Enabled = false;
                    cmbOutDepot.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        private void GetGoodsInfo()
        {
            try
            {
                // Each re-query resets the quantity to 1.
                txtAmount.Text = "1";
                // With no depots to choose from, the left grid is emptied and nothing is queried.
                // The cast assumes the DataSource was set earlier by this method.
                if (cmbOutDepot.Items.Count == 0)
                {
                    if (gvGoods0.DataSource != null)
                    {
                        DataTable dt0 = (DataTable)gvGoods0.DataSource;
                        dt0.Rows.Clear();
                    }
                    return;
                }
                // The filter text is placed inside LIKE '%...%', so empty text matches every good.
                // Any % or _ the user types acts as a wildcard.
                String queryID = txtQueryID.Text.Replace("'", "''");
                // There are four cases, chosen by whether each depot is the main warehouse "00".
                // The outgoing depot decides which table supplies Stock, and a branch incoming
                // depot restricts the list to goods it already carries.
                if (cmbOutDepot.SelectedValue.ToString() == "00")
                {
                    //总仓
                    if (cmbInDepot.SelectedValue.ToString() == "00")
                    {
                        // Both depots are the main warehouse. Goods come from TBMenuList with
                        // positive stock, IsStock '1', a code or QueryID matching the filter, and
                        // a non-empty PlaceID.
                        sql = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,Stock FROM TBMenuList WHERE Stock>0 AND IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%') AND PlaceID<>''";
                    }
                    else
                    {
                        // Main warehouse to branch. Save only UPDATEs TBPlaceGoods and never
                        // inserts into it, so goods are limited to those already present in the
                        // incoming depot's TBPlaceGoods.
                        sql = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,Stock FROM TBMenuList WHERE Stock>0 AND IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%')";
                        sql += " AND MenuID IN (SELECT MenuID FROM  TBPlaceGoods WHERE PlaceID='" + cmbInDepot.SelectedValue.ToString().Replace("'", "''") + "')";
                    }
                }
                else
                {
                    //分仓
                    if (cmbInDepot.SelectedValue.ToString() == "00")
                    {
                        // Branch to main warehouse. Stock is the outgoing branch's TBPlaceGoods
                        // quantity, and TBMenuList supplies the name and the IsStock and filter
                        // checks.
                        sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) MenuName,Stock FROM TBPlaceGoods WHERE Stock>0 AND PlaceID='" + cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "' ";
                        sql += " AND MenuID IN (SELECT MenuID FROM  TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%'))";
                    }
                    else
                    {
                        // Branch to branch. A good must have positive stock in the outgoing branch
                        // and must already exist in the incoming branch's TBPlaceGoods.
                        sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) MenuName,Stock FROM TBPlaceGoods WHERE Stock>0 AND PlaceID='" + cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "' AND MenuID IN (SELECT MenuID FROM  TBPlaceGoods WHERE PlaceID='" + cmbInDepot.SelectedValue.ToString().Replace("'", "''") + "') ";
                        sql += " AND MenuID IN (SELECT MenuID FROM  TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%'))";
                    }
                }
                // Goods already in the right grid are excluded so they cannot be added twice. With
                // lines A and B this appends " AND NOT (MenuID ='A' OR MenuID ='B' OR ". The
                // Substring then drops the trailing "OR " and ")" closes the list.
                if (gvGoods1.Rows.Count > 0)
                {
                    sql += " AND NOT (";
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        sql += "MenuID ='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' OR ";

                    }
                    sql = sql.Substring(0, sql.Length - 3) + ")";
                }
                // Each call replaces the left grid's DataSource with a fresh table, which discards
                // any rows removed earlier by Add.
                gvGoods0.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                if (gvGoods0.Rows.Count > 0)
                {
                    // The first row is highlighted, and Add is enabled only when there is at least
                    // one candidate.
                    gvGoods0.Rows[0].Selected = true;
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }

                // Save is disabled whenever both depots are the same, which includes the initial
                // state where both are "00".
                if (cmbOutDepot.SelectedValue.ToString() == cmbInDepot.SelectedValue.ToString())
                {
                    btnSave.Enabled = false;
                }
                else
                {
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void cmbOutDepot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The chosen lines are cleared because availability and stock depend on the depot
                // pair. If the filter text was non-empty, clearing it raises
                // txtQueryID_TextChanged, which also runs GetGoodsInfo.
                if (flag == 0)
                {
                    gvGoods1.Rows.Clear();
                    txtAmount.Text = "1";
                    txtQueryID.Text = "";
                    this.GetGoodsInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmbInDepot_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Same reset as for the outgoing depot. Lines picked for one incoming depot may
                // not exist in another.
                if (flag == 0)
                {
                    gvGoods1.Rows.Clear();
                    txtAmount.Text = "1";
                    txtQueryID.Text = "";
                    this.GetGoodsInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The || checks short-circuit, so empty text never reaches Convert.ToDecimal. Text
                // that is not numeric makes Convert throw, and the catch below shows the error.
                if (txtAmount.Text == "" || txtAmount.Text == "0" || Convert.ToDecimal(txtAmount.Text) <= 0)
                {
                    this.ShowMessge(60, "请正确输入调拨数量！");
                    txtAmount.Focus();
                    return;
                }

                // The quantity is capped by current stock only when IsSale is true for the good.
                // For the main warehouse IsSale is read from TBMenuList, and for a branch from
                // TBPlaceGoods at the outgoing depot. For example, with stock 5 a quantity of 7 is
                // rejected when IsSale is true and accepted when it is false.
                bool isSale = false;
                if (cmbOutDepot.SelectedValue.ToString() == "00")
                {
                    //总仓
                    sql = "SELECT IsSale FROM TBMenuList WHERE MenuID='" + gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString().Replace("'", "''") + "'";
                    isSale = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                    if (isSale)
                    {
                        if (Convert.ToDecimal(txtAmount.Text) > Convert.ToDecimal(gvGoods0.CurrentRow.Cells["Stock"].Value.ToString()))
                        {
                            this.ShowMessge(61, "调拨数量不能大于现库存数量！");
                            txtAmount.Focus();
                            return;
                        }
                    }

                }
                else
                {
                    //分仓
                    sql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID='" + gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString().Replace("'", "''") + "' AND PlaceID='" + cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "'";
                    isSale = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                    if (isSale)
                    {
                        if (Convert.ToDecimal(txtAmount.Text) > Convert.ToDecimal(gvGoods0.CurrentRow.Cells["Stock"].Value.ToString()))
                        {
                            this.ShowMessge(61, "调拨数量不能大于现库存数量！");
                            txtAmount.Focus();
                            return;
                        }
                    }
                }

                // Copies the selected candidate into the right grid with the typed quantity, which
                // is kept as text.
                int rows = gvGoods1.Rows.Add();
                gvGoods1.Rows[rows].Cells["GoodsName"].Value = gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                gvGoods1.Rows[rows].Cells["Amount"].Value = txtAmount.Text;
                gvGoods1.Rows[rows].Cells["GoodsID"].Value = gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString();

                // Takes the row out of the left grid. Any later re-query leaves it out as well,
                // because it is now listed in gvGoods1.
                gvGoods0.Rows.Remove(gvGoods0.CurrentRow);
                if (gvGoods0.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    gvGoods0.Rows[0].Selected = true;
                }
                // Save is re-enabled here, but btnSave_Click checks the depot pair again itself.
                btnDel.Enabled = true;
                btnSave.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens if no line is selected.
                if (gvGoods1.CurrentRow == null)
                {
                    return;
                }

                // Removing the line first means the re-query no longer excludes it. The good then
                // reappears on the left if it still has stock and matches the filter. The re-query
                // also resets the quantity to 1 and recomputes Save.
                gvGoods1.Rows.Remove(gvGoods1.CurrentRow);
                this.GetGoodsInfo();

                if (gvGoods0.Rows.Count > 0)
                {
                    btnAdd.Enabled = true;
                    btnSave.Enabled = true;
                }

                // This check comes second, so when the grid becomes empty it overrides the enables
                // above and Save stays off.
                if (gvGoods1.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every keystroke in the filter box re-runs the goods query.
                this.GetGoodsInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked first: a transfer needs two different depots.
                if (cmbOutDepot.SelectedValue.ToString() == cmbInDepot.SelectedValue.ToString())
                {
                    this.ShowMessge(62, "调出仓库和调入仓库不能为同一个仓库！");
                    return;
                }

                if (cmbOutDepot.Items.Count == 0)
                {
                    this.ShowMessge(63, "请选择仓库信息！");
                    return;
                }

                if (gvGoods1.Rows.Count == 0)
                {
                    this.ShowMessge(64, "请设定要进行调拨的商品信息！");
                    return;
                }
                // With no id_ the manifest and all its lines are inserted. Otherwise the stored
                // manifest is reconciled with the grid.
                if (id_.Trim() == "")
                {
                    // Supplier and money columns are written as "0". Only the depots, remark, user
                    // and timestamp carry data for a transfer.
                    SQLiteParameter[] parameters = new SQLiteParameter[] {
                            new SQLiteParameter("@ManifestID", txtManifestID.Text),
                            new SQLiteParameter("@SupplierID", "0"),
                            new SQLiteParameter("@Receivables","0"),
                            new SQLiteParameter("@Receiving", "0"),
                            new SQLiteParameter("@Payables", "0"),
                            new SQLiteParameter("@Paid", "0"),
                            new SQLiteParameter("@InDepot", cmbInDepot.SelectedValue.ToString()),
                            new SQLiteParameter("@OutDepot", cmbOutDepot.SelectedValue.ToString()),
                            new SQLiteParameter("@Remark", txtRemark.Text),
                            new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                            new SQLiteParameter("@InDate",System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                    sql = "INSERT INTO TBManifest(ManifestID,SupplierID,Receivables,Receiving,Payables,Paid,InDepot,OutDepot,Remark,InUser,InDate)";
                    sql += "VALUES(@ManifestID,@SupplierID,@Receivables,@Receiving,@Payables,@Paid,@InDepot,@OutDepot,@Remark,@InUser,@InDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);

                    // For each line the code inserts a TBManifestList row, subtracts the quantity
                    // at the outgoing depot, and adds it at the incoming one. For example, 3 units
                    // from "00" to branch P give TBMenuList.Stock -3 and P's TBPlaceGoods.Stock
                    // +3.
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        parameters = new SQLiteParameter[] {
                        new SQLiteParameter("@ManifestID", txtManifestID.Text),
                        new SQLiteParameter("@MenuID",gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                        new SQLiteParameter("@SPrice", "0"),
                        new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                        new SQLiteParameter("@Price", "0"),
                        new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                        new SQLiteParameter("@InDate",System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                        sql = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)";
                        sql += "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
                        //修改库存

                        //调出数量
                        if (cmbOutDepot.SelectedValue.ToString() == "00")
                        {
                            // The main warehouse's stock is the Stock column of TBMenuList.
                            sql = "UPDATE TBMenuList SET Stock=Stock-@Amount WHERE MenuID=@MenuID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                        }
                        else
                        {
                            sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString())});
                        }

                        // The incoming side follows the same rule as the outgoing side: "00" uses
                        // TBMenuList, and any other id uses that place's TBPlaceGoods row.
                        if (cmbInDepot.SelectedValue.ToString() == "00")
                        {
                            sql = "UPDATE TBMenuList SET Stock=Stock+@Amount WHERE MenuID=@MenuID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                        }
                        else
                        {
                            sql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                new SQLiteParameter("@PlaceID", cmbInDepot.SelectedValue.ToString())});
                        }
                    }

                    // The next number is computed locally: the first 10 characters are kept and
                    // the 3 digits after them are incremented, so ...007 becomes ...008. The date
                    // part stays the one set when the form opened.
                    txtManifestID.Text = txtManifestID.Text.Substring(0, 10) + Convert.ToInt32(Convert.ToInt32(txtManifestID.Text.Substring(10, 3)) + 1).ToString("000");
                    // Clears the form for the next manifest. The re-query shows stock after the
                    // moves just saved.
                    gvGoods1.Rows.Clear();
                    txtAmount.Text = "1";
                    txtRemark.Text = "";
                    this.GetGoodsInfo();
                }
                else
                {
                    // Updating the header also overwrites InUser and InDate with the current user
                    // and time.
                    SQLiteParameter[] parameters = new SQLiteParameter[] {
                            new SQLiteParameter("@ManifestID", txtManifestID.Text),
                            new SQLiteParameter("@SupplierID", "0"),
                            new SQLiteParameter("@Receivables","0"),
                            new SQLiteParameter("@Receiving", "0"),
                            new SQLiteParameter("@Payables", "0"),
                            new SQLiteParameter("@Paid", "0"),
                            new SQLiteParameter("@InDepot", cmbInDepot.SelectedValue.ToString()),
                            new SQLiteParameter("@OutDepot", cmbOutDepot.SelectedValue.ToString()),
                            new SQLiteParameter("@Remark", txtRemark.Text),
                            new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                            new SQLiteParameter("@InDate",System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                    sql = "UPDATE TBManifest SET SupplierID=@SupplierID,Receivables=@Receivables,Receiving=@Receiving,";
                    sql += "Payables=@Payables,Paid=@Paid,InDepot=@InDepot,OutDepot=@OutDepot,Remark=@Remark,InUser=@InUser,InDate=@InDate ";
                    sql += "WHERE ManifestID=@ManifestID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);

                    //修改商品信息
                    sql = "SELECT * FROM TBManifestList WHERE ManifestID='" + txtManifestID.Text.Replace("'", "''") + "'";

                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);

                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        // Looks up the stored line for this good. The quote-doubling matters
                        // because DataTable.Select parses the filter as an expression.
                        DataRow[] dr = dt.Select("MenuID='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'");
                        if (dr.Length > 0)
                        {
                            // The grid is read-only, so a different amount can only arise when a
                            // line is deleted and added again with another quantity.
                            if (Convert.ToDecimal(dr[0]["Amount"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()))
                            {
                                //没有修改
                            }
                            else
                            {
                                parameters = new SQLiteParameter[]{
                                new SQLiteParameter("@ManifestID",txtManifestID.Text),
                                new SQLiteParameter("@MenuID",gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                new SQLiteParameter("@SPrice","0"),
                                new SQLiteParameter("@Amount",gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                new SQLiteParameter("@Price","0"),
                                new SQLiteParameter("@InUser",ParamInfo.USER_ID),
                                new SQLiteParameter("@InDate",System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            };
                                sql = "UPDATE TBManifestList SET SPrice=@SPrice,Amount=@Amount,Price=@Price WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);

                                // Only the difference is moved. Stored 5 and grid 8 give sa=3, so
                                // the outgoing depot gets -3 and the incoming +3. Stored 5 and
                                // grid 2 give sa=-3, so the outgoing depot gets 3 back and the
                                // incoming loses 3.
                                decimal sa = Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) - Convert.ToDecimal(dr[0]["Amount"].ToString());
                                //调出数量
                                if (cmbOutDepot.SelectedValue.ToString() == "00")
                                {
                                    sql = "UPDATE TBMenuList SET Stock=Stock-(@Amount) WHERE MenuID=@MenuID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                        new SQLiteParameter("@Amount", sa.ToString()),
                                        new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                                }
                                else
                                {
                                    sql = "UPDATE TBPlaceGoods SET Stock=Stock-(@Amount) WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                        new SQLiteParameter("@Amount", sa.ToString()),
                                        new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                        new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString())});
                                }

                                if (cmbInDepot.SelectedValue.ToString() == "00")
                                {
                                    sql = "UPDATE TBMenuList SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                        new SQLiteParameter("@Amount", sa.ToString()),
                                        new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                                }
                                else
                                {
                                    sql = "UPDATE TBPlaceGoods SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                        new SQLiteParameter("@Amount", sa.ToString()),
                                        new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                        new SQLiteParameter("@PlaceID", cmbInDepot.SelectedValue.ToString())});
                                }
                            }
                            // Matched rows are removed, so after the loop dt holds only the stored
                            // lines the user deleted.
                            dt.Rows.Remove(dr[0]);
                        }
                        else
                        {
                            //添加商品
                            parameters = new SQLiteParameter[] {
                            new SQLiteParameter("@ManifestID", txtManifestID.Text),
                            new SQLiteParameter("@MenuID",gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                            new SQLiteParameter("@SPrice", "0"),
                            new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                            new SQLiteParameter("@Price", "0"),
                            new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                            new SQLiteParameter("@InDate",System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                            // A good not stored before is handled exactly like a line on a new
                            // manifest: insert it, then move its full quantity.
                            sql = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)";
                            sql += "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);

                            //调出数量
                            if (cmbOutDepot.SelectedValue.ToString() == "00")
                            {
                                sql = "UPDATE TBMenuList SET Stock=Stock-@Amount WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                    new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                    new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                            }
                            else
                            {
                                sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                    new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                    new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                    new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString())});
                            }

                            if (cmbInDepot.SelectedValue.ToString() == "00")
                            {
                                sql = "UPDATE TBMenuList SET Stock=Stock+@Amount WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                    new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                    new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                            }
                            else
                            {
                                sql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                    new SQLiteParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                    new SQLiteParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                    new SQLiteParameter("@PlaceID", cmbInDepot.SelectedValue.ToString())});
                            }
                        }
                    }

                    //记录删除的商品
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each remaining stored line was deleted in the grid. Its row is removed
                        // and its move reversed: the outgoing depot gets the amount back and the
                        // incoming depot loses it.
                        sql = "DELETE FROM TBManifestList WHERE ManifestID=@ManifestID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                            new SQLiteParameter("@ManifestID", dt.Rows[i]["ManifestID"].ToString()),
                            new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString())});

                        //调出数量
                        if (cmbOutDepot.SelectedValue.ToString() == "00")
                        {
                            sql = "UPDATE TBMenuList SET Stock=Stock+@Amount WHERE MenuID=@MenuID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString()),
                                new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString())});
                        }
                        else
                        {
                            sql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString()),
                                new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString()),
                                new SQLiteParameter("@PlaceID", cmbOutDepot.SelectedValue.ToString())});
                        }

                        if (cmbInDepot.SelectedValue.ToString() == "00")
                        {
                            sql = "UPDATE TBMenuList SET Stock=Stock-@Amount WHERE MenuID=@MenuID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString()),
                                new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString())});
                        }
                        else
                        {
                            sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, new SQLiteParameter[] {
                                new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString()),
                                new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString()),
                                new SQLiteParameter("@PlaceID", cmbInDepot.SelectedValue.ToString())});
                        }
                    }
                }
                // The same confirmation is shown after both the insert and the update path.
                this.ShowMessge(6, "商品调拨信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
