/*
 * Runs a purchase-return form. The left grid lists stocked goods that can be returned from the
 * chosen depot, and the right grid holds the lines of the return manifest. Saving writes the
 * manifest header and its lines to the database and lowers stock. ReturnsS_Load first binds the
 * depot and supplier lists, then either numbers a new manifest or loads the existing one named by
 * id_, and only after that fills the left grid. GetGoodsInfo is the only code that binds the left
 * grid, and it leaves out goods already in the right grid; deleting, searching, changing depot and
 * saving rerun it, while adding removes the row from the left grid directly. The flag field keeps
 * the depot-change and cell-validation handlers idle while Load fills the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Data.SQLite;
using TortaVo.Common.Controls;

namespace TortaVo.BackOffice.StockInfo
{
    /// <summary>
    /// 商品退货界面
    /// </summary>
    public partial class ReturnsS : BaseForm
    {
        /// <summary>
        /// Scratch SQL text shared by every method. Each query overwrites it just before running,
        /// so its value between calls carries no meaning.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Container released in Dispose, which only disposes it when it is not null.
        /// </summary>
        private IContainer components = null;
        //定义一个需要传入的货单编号参数,为空则在该窗体下 初始化新的货单编号
        private string id_ = "";
        /// <summary>
        /// Set to 1 during ReturnsS_Load and back to 0 at its end. While it is 1,
        /// cmbOutDepot_SelectedIndexChanged and gvGoods1_CellValidating do nothing, so preselecting
        /// combo values during load cannot wipe the right grid or the totals.
        /// </summary>
        private int flag = 0;

        /// <summary>
        /// 商品退货构造函数
        /// </summary>
        /// <param name="id">货单编码</param>
        public ReturnsS(string id)
        {
            InitializeComponent();
            // GetLanguage runs only when ParamInfo.LANGUAGE_FLAG is exactly "1"; for any other
            // value the texts set by InitializeComponent stay.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            // Only stored here. CreateManifestID and btnSave_Click test id_.Trim() against the
            // empty string to choose between creating a new return and editing the manifest with
            // this number.
            id_ = id;
        }

        /// <summary>
        /// 加载时间处理程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnsS_Load(object sender, EventArgs e)
        {
            try
            {
                flag = 1;
                // Order matters. DefultControl clears the fields, then GetPlaceInfo binds both
                // combos so that CreateManifestID can set their SelectedValue from a saved
                // manifest. GetGoodsInfo runs last because it reads the selected depot and
                // excludes the right-grid lines that CreateManifestID may have loaded.
                DefultControl();
                GetPlaceInfo();
                CreateManifestID();
                GetGoodsInfo();
                // Reached only if every step succeeds. When one throws, control jumps to the catch
                // and flag stays 1, which leaves both flag-guarded handlers idle.
                flag = 0;
            }
            catch (Exception ex)
            {
                // A failure during loading is shown as a message, and the form stays open with
                // whatever was filled before the error.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 初始化信息
        /// </summary>
        private void DefultControl()
        {
            // Resets the entry fields to their starting values: amount 1, unit price and both
            // money totals 0, and the text fields empty.
            this.txtManifestID.Text = "";
            this.txtAmount.Text = "1";
            this.txtSPrice.Text = "0";
            this.txtRemark.Text = "";
            this.txtQueryID.Text = "";
            this.txtReceivables.Text = "0";
            this.txtReceiving.Text = "0";
        }

        /// <summary>
        /// 创建面货单编号
        /// </summary>
        private void CreateManifestID()
        {
            try
            {
                string msdsq;
                // An empty or blank id_ means a new return, which is numbered here; otherwise the
                // saved manifest is loaded for editing.
                if (id_.Trim() == "")
                {
                    // A return number is "TH" plus the eight-digit current date, which together
                    // make the first ten characters, followed by a three-digit sequence for the
                    // day. The query takes the highest number that has today's ten-character
                    // prefix.
                    sql = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='TH" + DateTime.Now.ToString("yyyyMMdd") + "'";
                    msdsq = SqlHelper.ExecuteScalar(CommandType.Text, sql).ToString();
                    // An empty result means no return has been numbered today, so the sequence
                    // starts at 001. Otherwise the text after character ten is parsed and
                    // incremented; for example, a maximum ending in 007 gives a new number ending
                    // in 008.
                    if (msdsq.Trim() == "")
                        this.txtManifestID.Text = "TH" + DateTime.Now.ToString("yyyyMMdd") + "001";
                    else
                        this.txtManifestID.Text = "TH" + DateTime.Now.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(msdsq.Substring(10)) + 1).ToString("000"));
                    // A new return may pick any depot; edit mode disables this combo below.
                    this.cmbOutDepot.Enabled = true;
                }
                else
                {
                    this.txtManifestID.Text = id_;
                    // Quotes in id_ are doubled so that the value stays inside the SQL string
                    // literal.
                    sql = "SELECT SupplierID,Receivables,Receiving,OutDepot,Remark FROM TBManifest WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    DataTable Tbl = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    // If no header row matches, the combos and totals keep the values set by
                    // GetPlaceInfo and DefultControl, but the line query below still runs.
                    if (Tbl.Rows.Count > 0)
                    {
                        // These assignments need the data sources bound in GetPlaceInfo. Setting
                        // cmbOutDepot.SelectedValue can fire its change handler, which would zero
                        // the totals set just above if flag were not 1.
                        this.cmbSupplier.SelectedValue = Tbl.Rows[0]["SupplierID"];
                        this.txtReceivables.Text = Tbl.Rows[0]["Receivables"].ToString();
                        this.txtReceiving.Text = Tbl.Rows[0]["Receiving"].ToString();
                        this.cmbOutDepot.SelectedValue = Tbl.Rows[0]["OutDepot"].ToString();
                        this.txtRemark.Text = Tbl.Rows[0]["Remark"].ToString();
                    }
                    // The right grid is emptied before the saved lines are added, so reloading
                    // does not duplicate them.
                    this.gvGoods1.Rows.Clear();
                    // Each line's display name comes from TBMenuList through a subquery on MenuID,
                    // using the name column picked by the ParamInfo.LANGUAGE_FLAG suffix. SPrice
                    // fills the CPrice0 column, and MenuID fills the hidden GoodsID column that
                    // later queries and the save read back.
                    sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,SPrice,Amount,Price FROM TBManifestList WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    Tbl = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    for (int i = 0; i < Tbl.Rows.Count; i++)
                    {
                        int row_index = this.gvGoods1.Rows.Add();
                        this.gvGoods1.Rows[row_index].Cells["GoodsName"].Value = Tbl.Rows[i]["MenuName"].ToString();
                        this.gvGoods1.Rows[row_index].Cells["CPrice0"].Value = Tbl.Rows[i]["SPrice"].ToString();
                        this.gvGoods1.Rows[row_index].Cells["Amount"].Value = Tbl.Rows[i]["Amount"].ToString();
                        this.gvGoods1.Rows[row_index].Cells["Price"].Value = Tbl.Rows[i]["Price"].ToString();
                        this.gvGoods1.Rows[row_index].Cells["GoodsID"].Value = Tbl.Rows[i]["MenuID"].ToString();
                    }
                    // Delete is enabled only when the loaded manifest has at least one line.
                    if (Tbl.Rows.Count > 0)
                        this.btnDel.Enabled = true;
                    else
                        this.btnDel.Enabled = false;
                    // Saving adjusts stock in whichever depot is selected, so the depot cannot be
                    // changed for an existing manifest whose stock was already lowered there.
                    this.cmbOutDepot.Enabled = false;
                }
            }
            catch (Exception myEx)
            {
                // Rethrows to ReturnsS_Load, whose catch shows the message.
                throw myEx;
            }
        }

        /// <summary>
        /// 获取仓库信息
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {
                // Only places with IsStock=1 are listed. The name column is chosen by appending
                // ParamInfo.LANGUAGE_FLAG to PlaceName and is aliased back to PlaceName for
                // DisplayMember.
                sql = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace WHERE IsStock=1";
                DataTable Tbl = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // A row with id "00", labelled as the main depot, is put first; its values are set
                // by column position, PlaceID then PlaceName. Everywhere else in this form, "00"
                // selects stock held in TBMenuList, while any other id selects the TBPlaceGoods
                // rows for that place.
                DataRow r = Tbl.NewRow();
                r[0] = "00";
                r[1] = "总仓库";
                Tbl.Rows.InsertAt(r, 0);
                this.cmbOutDepot.DataSource = Tbl;
                this.cmbOutDepot.DisplayMember = "PlaceName";
                this.cmbOutDepot.ValueMember = "PlaceID";

                // Suppliers are not filtered. The same suffix pattern picks the name column,
                // aliased back to SupplierName.
                sql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName FROM TBSupplier";
                this.cmbSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                this.cmbSupplier.DisplayMember = "SupplierName";
                this.cmbSupplier.ValueMember = "SupplierID";
            }
            catch (Exception myEx)
            {
                throw myEx;
            }
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        private void GetGoodsInfo()
        {
            try
            {
                // Every refresh puts the return amount back to 1.
                this.txtAmount.Text = "1";
                // With no depot entries there is no selected value to query by. Any table already
                // bound to the left grid is emptied, and nothing else changes, Add included.
                if (this.cmbOutDepot.Items.Count == 0)
                {
                    if (gvGoods0.DataSource != null)
                    {
                        DataTable Tbl0 = (DataTable)gvGoods0.DataSource;
                        Tbl0.Rows.Clear();
                    }
                    return;
                }
                // The search text has its quotes doubled once and is then used as a substring
                // pattern against both MenuID and QueryID in every query below. An empty box gives
                // '%%', which matches any non-null value.
                string queryText = this.txtQueryID.Text.Replace("'", "''");
                if (this.cmbOutDepot.SelectedValue.ToString() == "00")
                {
                    // Main depot: items from TBMenuList that are stock-tracked (IsStock '1') and
                    // that either have stock above zero or have an empty PlaceID.
                    sql = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,CPrice,Stock FROM TBMenuList WHERE (Stock>0 OR PlaceID='') AND IsStock='1' AND (MenuID LIKE '%" + queryText + "%' OR QueryID LIKE '%" + queryText + "%')";
                }
                else
                {
                    // Other depot: TBPlaceGoods stock rows for that place with stock above zero,
                    // limited to stock-tracked items that match the search. The name and CPrice
                    // are looked up in TBMenuList for each MenuID.
                    sql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) MenuName,(SELECT CPrice FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) CPrice,Stock FROM TBPlaceGoods WHERE  Stock>0 AND PlaceID='" + this.cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "' ";
                    sql += " AND MenuID IN (SELECT MenuID FROM  TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryText + "%' OR QueryID LIKE '%" + queryText + "%'))";
                }
                // Lines already in the right grid are excluded. With GoodsIDs a and b, the loop
                // builds " AND NOT (MenuID ='a' OR MenuID ='b' OR ". Cutting the last three
                // characters drops the trailing "OR " before the bracket is closed.
                if (this.gvGoods1.Rows.Count > 0)
                {
                    sql += " AND NOT (";
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        sql += "MenuID ='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' OR ";
                    }
                    sql = sql.Substring(0, sql.Length - 3) + ")";
                }
                DataTable Tbl = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // For a depot other than "00", TBMenuList items with an empty PlaceID that match
                // the search are added to the place's stock rows. The same exclusion of right-grid
                // lines applies, and these items are not filtered on stock.
                if (this.cmbOutDepot.SelectedValue.ToString() != "00")
                {
                    sql = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,CPrice,Stock FROM TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryText + "%' OR QueryID LIKE '%" + queryText + "%') AND PlaceID='' ";
                    if (this.gvGoods1.Rows.Count > 0)
                    {
                        sql += " AND NOT (";
                        for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                        {
                            sql += "MenuID ='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' OR ";
                        }
                        sql = sql.Substring(0, sql.Length - 3) + ")";
                    }
                    // Merge adds the second result's rows to Tbl, so one table feeds the grid.
                    Tbl.Merge(SqlHelper.ExecuteTables(CommandType.Text, sql));
                }
                // Rebinding replaces the previous list. The first row is selected, and its CPrice
                // becomes the default unit price for the next add.
                this.gvGoods0.DataSource = Tbl;
                if (this.gvGoods0.Rows.Count > 0)
                {
                    this.gvGoods0.Rows[0].Selected = true;
                    this.txtSPrice.Text = gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                    this.btnAdd.Enabled = true;
                }
                else
                {
                    // When the query returns no rows, Add is disabled and the price is reset to 0.
                    this.txtSPrice.Text = "0";
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception myEx)
            {
                throw myEx;
            }
        }

        /// <summary>
        /// 仓库改变事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOutDepot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a depot change made after loading clears the return. The right-grid lines
                // were checked against the old depot's stock, so they, the search text and both
                // totals are reset before the left grid is reloaded for the new depot.
                if (flag == 0)
                {
                    this.gvGoods1.Rows.Clear();
                    this.txtAmount.Text = "1";
                    this.txtSPrice.Text = "0";
                    this.txtQueryID.Text = "";
                    this.txtReceivables.Text = "0";
                    this.txtReceiving.Text = "0";
                    GetGoodsInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvGoods0_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click when no row is current does nothing.
                if (gvGoods0.CurrentRow == null) 
                    return;
                // Clicking a left-grid row copies its CPrice into the unit-price box. btnAdd_Click
                // uses that box as the return price, so the user can overwrite it before adding.
                this.txtSPrice.Text = gvGoods0.CurrentRow.Cells["CPrice"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The empty and "0" string tests run first, so Convert.ToDecimal is not reached
                // for an empty box. Text that is not a number makes Convert throw, and the catch
                // below shows the message.
                if (this.txtAmount.Text == "" || this.txtAmount.Text == "0" || Convert.ToDecimal(this.txtAmount.Text) <= 0)
                {
                    ShowMessge(61, "请正确输入退货数量！");
                    this.txtAmount.Focus();
                    return;
                }
                // Only the exact texts "" and "0" are rejected here. Any other price is taken as
                // typed and parsed later, when the line total is computed.
                if (this.txtSPrice.Text == "" || this.txtSPrice.Text == "0")
                {
                    ShowMessge(65, "请输入退货商品单价！");
                    this.txtSPrice.Focus();
                    return;
                }
                // The item's IsSale flag decides whether the amount is capped by the Stock shown
                // in the left grid; it comes from TBMenuList for the main depot, or from
                // TBPlaceGoods for another place. For example, with Stock 5, an amount of 6 is
                // refused when IsSale is true and accepted when it is false.
                if (this.cmbOutDepot.SelectedValue.ToString() == "00")
                {
                    sql = "SELECT IsSale FROM TBMenuList WHERE MenuID='" + this.gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString().Replace("'", "''") + "'";
                    bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                    if (bl)
                    {
                        if (Convert.ToDecimal(this.txtAmount.Text) > Convert.ToDecimal(this.gvGoods0.CurrentRow.Cells["Stock"].Value.ToString()))
                        {
                            ShowMessge(61, "退货数量不能大于现库存数量！");
                            this.txtAmount.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    sql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID='" + this.gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString().Replace("'", "''") + "' AND PlaceID='" + this.cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "'";
                    bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                    if (bl)
                    {
                        if (Convert.ToDecimal(this.txtAmount.Text) > Convert.ToDecimal(this.gvGoods0.CurrentRow.Cells["Stock"].Value.ToString()))
                        {
                            ShowMessge(61, "退货数量不能大于现库存数量！");
                            this.txtAmount.Focus();
                            return;
                        }
                    }
                }
                // The new right-grid line carries the name, the entered unit price and amount, the
                // line total, and the MenuID in the hidden GoodsID column.
                int row_index = this.gvGoods1.Rows.Add();
                this.gvGoods1.Rows[row_index].Cells["GoodsName"].Value = this.gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                this.gvGoods1.Rows[row_index].Cells["CPrice0"].Value = this.txtSPrice.Text;
                this.gvGoods1.Rows[row_index].Cells["Amount"].Value = this.txtAmount.Text;
                // The line total is unit price times amount, shown with one decimal; for example,
                // 1.23 times 2 is 2.46, which goes into the cell as "2.5".
                this.gvGoods1.Rows[row_index].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(this.txtSPrice.Text) * Convert.ToDecimal(this.txtAmount.Text)).ToString("0.0");
                this.gvGoods1.Rows[row_index].Cells["GoodsID"].Value = this.gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString();
                // Removing the row from the left grid stops the same item from being added twice.
                // It returns only after it is deleted from the right grid and GetGoodsInfo reloads
                // the list.
                this.gvGoods0.Rows.Remove(this.gvGoods0.CurrentRow);
                if (this.gvGoods0.Rows.Count == 0)
                {
                    this.btnAdd.Enabled = false;
                }
                else
                {
                    // The first remaining row is selected, and its CPrice replaces the price just
                    // used.
                    this.gvGoods0.Rows[0].Selected = true;
                    this.txtSPrice.Text = this.gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                }
                this.btnDel.Enabled = true;
                // The amount due is the sum of the right grid's one-decimal Price texts, so it
                // adds up the rounded line totals; for example, lines "2.5" and "3.0" give "5.5".
                decimal rec = 0;
                for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                {
                    rec += Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Price"].Value);
                }
                this.txtReceivables.Text = rec.ToString("0.0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no right-grid row is current.
                if (this.gvGoods1.CurrentRow == null)
                    return;
                this.gvGoods1.Rows.Remove(this.gvGoods1.CurrentRow);
                // Rerunning the query with one fewer exclusion brings the removed item back into
                // the left grid, subject to the stock filter for the selected depot.
                GetGoodsInfo();
                if (this.gvGoods0.Rows.Count > 0)
                {
                    this.btnAdd.Enabled = true;
                }
                // With no lines left, the amount due is set to 0 and Delete is disabled. Otherwise
                // the total is recomputed from the remaining rounded Price texts, the same way
                // btnAdd_Click does it.
                if (this.gvGoods1.Rows.Count == 0)
                {
                    this.txtReceivables.Text = "0";
                    this.btnDel.Enabled = false;
                }
                else
                {
                    decimal rec = 0;
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        rec += Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Price"].Value);
                    }
                    this.txtReceivables.Text = rec.ToString("0.0");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty combos or an empty right grid stop the save with a message before anything
                // is written.
                if (this.cmbSupplier.Items.Count == 0)
                {
                    ShowMessge(66, "请选择供货商信息！");
                    return;
                }
                if (this.cmbOutDepot.Items.Count == 0)
                {
                    ShowMessge(63, "请选择退货仓库信息！");
                    return;
                }
                if (this.gvGoods1.Rows.Count == 0)
                {
                    ShowMessge(64, "请设定要进行退货的商品信息！");
                    return;
                }

                
                // New return: the header and every line are inserted under the number shown in
                // txtManifestID.
                if (id_.Trim() == "")
                {
                    // All header values are passed as parameters. Payables and Paid are written as
                    // "0" and InDepot as "00", while OutDepot is the selected depot and InDate is
                    // the current local time as text.
                    SQLiteParameter[] sp = { new SQLiteParameter("@ManifestID", this.txtManifestID.Text),
                                             new SQLiteParameter("@SupplierID", this.cmbSupplier.SelectedValue.ToString()),
                                             new SQLiteParameter("@Receivables", this.txtReceivables.Text),
                                             new SQLiteParameter("@Receiving", this.txtReceiving.Text),
                                             new SQLiteParameter("@Payables", "0"),
                                             new SQLiteParameter("@Paid", "0"),
                                             new SQLiteParameter("@InDepot", "00"),
                                             new SQLiteParameter("@OutDepot", this.cmbOutDepot.SelectedValue.ToString()),
                                             new SQLiteParameter("@Remark", this.txtRemark.Text),
                                             new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                                             new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                    sql = "INSERT INTO TBManifest(ManifestID,SupplierID,Receivables,Receiving,Payables,Paid,InDepot,OutDepot,Remark,InUser,InDate)VALUES(@ManifestID,@SupplierID,@Receivables,@Receiving,@Payables,@Paid,@InDepot,@OutDepot,@Remark,@InUser,@InDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);

                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        // @Price is recomputed at full precision from the CPrice0 and Amount cells
                        // rather than taken from the one-decimal Price cell; for example, 1.23
                        // times 2 is stored as 2.46 while the grid showed 2.5.
                        sp = (new SQLiteParameter[] {new SQLiteParameter("@ManifestID", this.txtManifestID.Text),
                                                     new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                                     new SQLiteParameter("@SPrice", this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()),
                                                     new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                                     new SQLiteParameter("@Price", Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString())),
                                                     new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                                                     new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))});
                        sql = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                        // After each line is inserted, that item's stock is lowered by the
                        // returned amount, but only when its IsSale flag is true. For depot "00"
                        // the change goes to TBMenuList; otherwise it goes to the TBPlaceGoods row
                        // for the selected place.
                        if (this.cmbOutDepot.SelectedValue.ToString() == "00")
                        {
                            sql = "SELECT IsSale FROM TBMenuList WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'";
                            bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                            if (bl)
                            {
                                sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                                             new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                                sql = "UPDATE TBMenuList SET Stock=Stock-@Amount WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                            }
                        }
                        else
                        {
                            sql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' AND PlaceID='" + this.cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "'";
                            bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                            if (bl)
                            {
                                sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                                             new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                                             new SQLiteParameter("@PlaceID", this.cmbOutDepot.SelectedValue.ToString())});
                                sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                            }
                        }
                    }
                    // The form then moves to the next number locally, without querying the
                    // database again. The first ten characters are kept and the three-digit suffix
                    // is raised by one; for example, a number ending in 007 becomes one ending in
                    // 008.
                    this.txtManifestID.Text = this.txtManifestID.Text.Substring(0, 10) + (Convert.ToInt32(Convert.ToInt32(this.txtManifestID.Text.Substring(10, 3)) + 1).ToString("000"));
                    // The form is cleared for the next return and the left grid is reloaded with
                    // the lowered stock. id_ stays empty, so the next save inserts again.
                    this.gvGoods1.Rows.Clear();
                    this.txtAmount.Text = "1";
                    this.txtSPrice.Text = "0";
                    this.txtReceiving.Text = "0";
                    this.txtReceivables.Text = "0";
                    this.txtRemark.Text = "";
                    this.GetGoodsInfo();
                }
                else
                {
                    // Edit mode: the header row is overwritten with the current values, InUser and
                    // InDate included.
                    SQLiteParameter[] sp = { new SQLiteParameter("@ManifestID", this.txtManifestID.Text),
                                             new SQLiteParameter("@SupplierID", this.cmbSupplier.SelectedValue.ToString()),
                                             new SQLiteParameter("@Receivables", this.txtReceivables.Text),
                                             new SQLiteParameter("@Receiving", this.txtReceiving.Text),
                                             new SQLiteParameter("@Payables", "0"),
                                             new SQLiteParameter("@Paid", "0"),
                                             new SQLiteParameter("@InDepot", "00"),
                                             new SQLiteParameter("@OutDepot", this.cmbOutDepot.SelectedValue.ToString()),
                                             new SQLiteParameter("@Remark", this.txtRemark.Text),
                                             new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                                             new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) };
                    sql = "UPDATE TBManifest SET SupplierID=@SupplierID,Receivables=@Receivables,Receiving=@Receiving,Payables=@Payables,Paid=@Paid,InDepot=@InDepot,OutDepot=@OutDepot,Remark=@Remark,InUser=@InUser,InDate=@InDate WHERE ManifestID=@ManifestID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);

                    // The saved lines are read into dt, and each right-grid line is then matched
                    // by MenuID. Matched rows are removed from dt, so afterwards dt holds only the
                    // lines that were deleted from the grid.
                    sql = "SELECT * FROM TBManifestList WHERE ManifestID='" + this.txtManifestID.Text.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, sql);
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        // DataTable.Select filters dt in memory with a quoted MenuID, and only the
                        // first match is used.
                        DataRow[] r = dt.Select("MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'");
                        if (r.Length > 0)
                        {
                            // A matched line is rewritten only when its unit price, amount or
                            // full-precision total differs from the saved values.
                            if (Convert.ToDecimal(r[0]["SPrice"].ToString()) != Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) ||
                                Convert.ToDecimal(r[0]["Amount"].ToString()) != Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) ||
                                 Convert.ToDecimal(r[0]["Price"].ToString()) != Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()))
                            {
                                sp = (new SQLiteParameter[] {new SQLiteParameter("@ManifestID", this.txtManifestID.Text),
                                                     new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                                     new SQLiteParameter("@SPrice", this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()),
                                                     new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                                     new SQLiteParameter("@Price", Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString())),
                                                     new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                                                     new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))});
                                // Only SPrice, Amount and Price change, on the row keyed by
                                // manifest number and MenuID.
                                sql = "UPDATE TBManifestList SET SPrice=@SPrice,Amount=@Amount,Price=@Price WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);

                                // Stock changes by the difference only. AmountD is the new amount
                                // minus the saved one, and Stock-@Amount subtracts it; for
                                // example, saved 5 and now 3 gives AmountD -2, so stock rises by
                                // 2. As elsewhere, this happens only when IsSale is true.
                                decimal AmountD = Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) - Convert.ToDecimal(r[0]["Amount"].ToString());
                                if (this.cmbOutDepot.SelectedValue.ToString() == "00")
                                {
                                    sql = "SELECT IsSale FROM TBMenuList WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'";
                                    bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                                    if (bl)
                                    {
                                        sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", AmountD),
                                                                     new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                                        sql = "UPDATE TBMenuList SET Stock=Stock-@Amount WHERE MenuID=@MenuID";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                                    }
                                }
                                else
                                {
                                    sql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' AND PlaceID='" + this.cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "'";
                                    bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                                    if (bl)
                                    {
                                        sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", AmountD),
                                                                     new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                                                     new SQLiteParameter("@PlaceID", this.cmbOutDepot.SelectedValue.ToString())});
                                        sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                                    }
                                }
                            }
                            // The row is removed whether or not the line changed, so unchanged
                            // lines are not treated as deleted in the loop below.
                            dt.Rows.Remove(r[0]);
                        }
                        else
                        {
                            // A grid line with no saved counterpart is inserted and lowers stock
                            // by its full amount, gated by IsSale as for a new return.
                            sp = (new SQLiteParameter[] {new SQLiteParameter("@ManifestID", this.txtManifestID.Text),
                                                     new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                                     new SQLiteParameter("@SPrice", this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()),
                                                     new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                                     new SQLiteParameter("@Price", Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString())),
                                                     new SQLiteParameter("@InUser", ParamInfo.USER_ID),
                                                     new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))});
                            sql = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                            if (this.cmbOutDepot.SelectedValue.ToString() == "00")
                            {
                                sql = "SELECT IsSale FROM TBMenuList WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'";
                                bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                                if (bl)
                                {
                                    sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                                                 new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())});
                                    sql = "UPDATE TBMenuList SET Stock=Stock-@Amount WHERE MenuID=@MenuID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                                }
                            }
                            else
                            {
                                sql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' AND PlaceID='" + this.cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "'";
                                bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                                if (bl)
                                {
                                    sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()),
                                                                 new SQLiteParameter("@MenuID", this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()),
                                                                 new SQLiteParameter("@PlaceID", this.cmbOutDepot.SelectedValue.ToString())});
                                    sql = "UPDATE TBPlaceGoods SET Stock=Stock-@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                                }
                            }
                        }
                    }
                    // Each saved line that no longer appears in the grid is deleted. When IsSale
                    // is true, its saved amount is added back to stock in the selected depot.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sp = (new SQLiteParameter[] {new SQLiteParameter("@ManifestID", dt.Rows[i]["ManifestID"].ToString()),
                                                     new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString())});
                        sql = "DELETE FROM TBManifestList WHERE ManifestID=@ManifestID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                        if (this.cmbOutDepot.SelectedValue.ToString() == "00")
                        {
                            sql = "SELECT IsSale FROM TBMenuList WHERE MenuID='" + dt.Rows[i]["MenuID"].ToString().Replace("'", "''") + "'";
                            bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                            if (bl)
                            {
                                sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString()),
                                                             new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString())});
                                sql = "UPDATE TBMenuList SET Stock=Stock+@Amount WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                            }
                        }
                        else
                        {
                            sql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID='" + dt.Rows[i]["MenuID"].ToString().Replace("'", "''") + "' AND PlaceID='" + this.cmbOutDepot.SelectedValue.ToString().Replace("'", "''") + "'";
                            bool bl = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, sql));
                            if (bl)
                            {
                                sp = (new SQLiteParameter[] {new SQLiteParameter("@Amount", dt.Rows[i]["Amount"].ToString()),
                                                             new SQLiteParameter("@MenuID", dt.Rows[i]["MenuID"].ToString()),
                                                             new SQLiteParameter("@PlaceID", this.cmbOutDepot.SelectedValue.ToString())});
                                sql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sql, sp);
                            }
                        }
                    }
                }
                // The confirmation appears only when every statement above ran without throwing;
                // any exception skips it and shows the error instead.
                ShowMessge(6, "采购退货信息保存成功！");
            }
            catch (Exception myEx)
            {
                MessageBox.Show(myEx.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查询文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                GetGoodsInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvGoods1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 值校验事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvGoods1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Skipped while loading. Otherwise any earlier error text on the row is cleared before
            // this cell is checked.
            if (flag == 0)
            {
                this.gvGoods1.Rows[e.RowIndex].ErrorText = "";
                decimal val;
                // The unit price must parse as a decimal and be zero or more, and the amount must
                // parse and be above zero. Setting e.Cancel keeps the user in the cell, and the
                // row shows the error text until a valid value is entered.
                if (gvGoods1.Columns[e.ColumnIndex].Name == "CPrice0")
                {
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out val) || val < 0)
                    {
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "价格不能小于0！";
                        return;
                    }
                }
                else if (gvGoods1.Columns[e.ColumnIndex].Name == "Amount")
                {
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out val) || val <= 0)
                    {
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "数量必须要大于0！";
                        return;
                    }
                }
            }
        }
    }
}
