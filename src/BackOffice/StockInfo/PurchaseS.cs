/*
 * A purchase-receipt form. Stockable goods are listed in the left grid (gvGoods0) and moved with
 * Add and Delete into the right grid (gvGoods1), each with a unit price and a quantity. Saving
 * writes one TBManifest header plus TBManifestList lines, and adjusts stock and cost price in
 * TBMenuList or TBPlaceGoods. Load fills the two combos, then either numbers a new manifest or
 * reloads the manifest whose id was passed to the constructor, and only then lists candidate
 * goods, because that list leaves out whatever already sits in the right grid. The field flag is 1
 * while load fills controls, so the change and validation handlers do nothing; the shared strSql
 * is overwritten by every query. Saving a new manifest adds full quantities to stock; saving an
 * existing one compares with the stored lines and applies only the differences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Data.SQLite;

namespace TortaVo.BackOffice.StockInfo
{
    public class PurchaseS : BaseForm
    {
        /// <summary>
        /// Scratch SQL text shared by every method; each query builds it afresh before running, so
        /// after any call it holds only the last statement issued.
        /// </summary>
        private string strSql = "";
        /// <summary>
        /// Manifest being edited; an empty or whitespace-only value puts CreateManifestID and
        /// btnSave_Click into new-manifest mode.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// Set to 1 only inside PurchaseS_Load. While it is 1, cmbInDepot_SelectedIndexChanged,
        /// gvGoods1_CellValueChanged and gvGoods1_CellValidating skip their work, so binding the
        /// combos and filling the right grid during load neither clears nor recomputes anything.
        /// btnSave_Click declares a local bool of the same name that hides this field there.
        /// </summary>
        private int flag = 0;

        /// <summary>
        /// Only stores the id for PurchaseS_Load; nothing is read from the database here.
        /// </summary>
        public PurchaseS(string id)
        {
            InitializeComponent();
            // GetLanguage runs only when LANGUAGE_FLAG is "1". The same flag is also appended to
            // column names in the queries, so with "1" the form reads MenuName1, PlaceName1 and
            // SupplierName1.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }
            id_ = id;
        }

        //菜单加载
        private void PurchaseS_Load(object sender, EventArgs e)
        {
            try
            {
                flag = 1;//向进行控件初始化操作不触发事件
                this.DefultControl();
                // GetPlaceInfo must come before CreateManifestID, which sets SelectedValue on both
                // combos and so needs their data sources. CreateManifestID must come before
                // GetGoodsInfo, which excludes goods already loaded into gvGoods1.
                this.GetPlaceInfo();
                this.CreateManifestID();
                this.GetGoodsInfo();
                // Reset only when every step succeeds; if one throws, the catch shows the message
                // and flag stays 1, so the guarded handlers keep doing nothing.
                flag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message , "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //初始化控件
        private void DefultControl()
        {
            // Quantity starts at 1 and the money fields at 0; the manifest ID label is filled
            // afterwards by CreateManifestID.
            this.txtManifestID.Text = "";
            this.txtAmount.Text = "1";
            this.txtSPrice.Text = "0";
            this.txtRemark.Text = "";
            this.txtQueryID.Text = "";
            this.txtPayables.Text = "0";
            this.txtPaid.Text = "0";
        }

        //获取货单编号
        private void CreateManifestID()
        {
            try
            {
                string strTemp;
                DataTable dtTemp;
                int index, i;
                // New mode derives the next number from today's highest ID. IDs are "JH", the
                // eight digits of yyyyMMdd and a three-digit sequence, so SUBSTR(ManifestID,1,10)
                // compares exactly that ten-character prefix.
                if (id_.Trim() == "")
                {
                    strSql = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='JH" + DateTime.Now.ToString("yyyyMMdd") + "'";
                    strTemp = SqlHelper.ExecuteScalar(CommandType.Text, strSql).ToString();
                    // Blank scalar text means no manifest exists for today yet, so numbering
                    // starts at 001.
                    if (strTemp.Trim() == "")
                    {
                        this.txtManifestID.Text = "JH" + DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                    else
                    {
                        // Substring(10) is the sequence after the prefix: if today's highest ends
                        // in "007", 7+1=8 and the "000" format gives "008". The format only pads,
                        // so 999+1 prints as "1000".
                        this.txtManifestID.Text = "JH" + DateTime.Now.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(strTemp.Substring(10)) + 1).ToString("000");
                    }
                    // The receiving place can be chosen only while creating a manifest.
                    this.cmbInDepot.Enabled = true;
                }
                else
                {
                    // Edit mode reloads the header and lines of the given ID; if no header row is
                    // found, the combos and boxes keep the values load gave them.
                    this.txtManifestID.Text = id_;

                    strSql = "SELECT SupplierID,Payables,Paid,InDepot,Remark FROM TBManifest WHERE ManifestID=" + QuoteValue(id_);
                    dtTemp = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    if (dtTemp.Rows.Count > 0)
                    {
                        this.cmbSupplier.SelectedValue = dtTemp.Rows[0]["SupplierID"];
                        this.txtPayables.Text = dtTemp.Rows[0]["Payables"].ToString();
                        this.txtPaid.Text = dtTemp.Rows[0]["Paid"].ToString();
                        this.cmbInDepot.SelectedValue = dtTemp.Rows[0]["InDepot"].ToString();
                        this.txtRemark.Text = dtTemp.Rows[0]["Remark"].ToString();
                    }

                    //--目标商品列表

                    this.gvGoods1.Rows.Clear();
                    // Stored lines are added to gvGoods1 one by one, using the same column names
                    // btnAdd_Click fills. The goods name comes from TBMenuList in the language
                    // picked by LANGUAGE_FLAG.
                    strSql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,SPrice,Amount,Price FROM TBManifestList WHERE ManifestID=" + QuoteValue(id_);
                    dtTemp = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    index = 0;
                    for (i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        index = this.gvGoods1.Rows.Add();
                        this.gvGoods1.Rows[index].Cells["GoodsName"].Value = dtTemp.Rows[i]["MenuName"].ToString();
                        this.gvGoods1.Rows[index].Cells["CPrice0"].Value = dtTemp.Rows[i]["SPrice"].ToString();
                        this.gvGoods1.Rows[index].Cells["Amount"].Value = dtTemp.Rows[i]["Amount"].ToString();
                        this.gvGoods1.Rows[index].Cells["Price"].Value = dtTemp.Rows[i]["Price"].ToString();
                        this.gvGoods1.Rows[index].Cells["GoodsID"].Value = dtTemp.Rows[i]["MenuID"].ToString();
                    }

                    // Delete is offered only when at least one stored line was loaded.
                    if (dtTemp.Rows.Count > 0)
                    {
                        this.btnDel.Enabled = true;
                    }
                    else
                    {
                        this.btnDel.Enabled = false;
                    }

                    // Locked in edit mode; btnSave_Click applies the stock differences of an edit
                    // to whatever place is selected.
                    this.cmbInDepot.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //获取仓库信息
        private void GetPlaceInfo()
        {
            try
            {
                // Only places with IsStock=1 are offered. A row with PlaceID "00" and name 总仓库 is
                // inserted at index 0, so it is first and the default selection. Throughout the
                // form, "00" sends stock changes to TBMenuList.Stock, while any other PlaceID uses
                // TBPlaceGoods.
                strSql = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace WHERE IsStock=1";
                DataTable dtTemp = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                DataRow newRow = dtTemp.NewRow();
                newRow[0] = "00";
                newRow[1] = "总仓库";
                dtTemp.Rows.InsertAt(newRow, 0);
                // Setting DataSource raises SelectedIndexChanged; during load the flag field keeps
                // the handler from clearing the form.
                this.cmbInDepot.DataSource = dtTemp;
                this.cmbInDepot.DisplayMember = "PlaceName";
                this.cmbInDepot.ValueMember = "PlaceID";

                // Suppliers are not filtered; every TBSupplier row is listed.
                strSql = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName FROM TBSupplier";
                this.cmbSupplier.DataSource = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                this.cmbSupplier.DisplayMember = "SupplierName";
                this.cmbSupplier.ValueMember = "SupplierID";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //商品基本信息
        private void GetGoodsInfo()
        {
            try
            {
                // Rebuilds gvGoods0 from the database on every call: at load, on a place change,
                // on each search keystroke, after Delete and after a new save. The quantity box is
                // reset to 1 each time.
                this.txtAmount.Text = "1";
                // With no places there is nothing to query, so the rows of the table already bound
                // to gvGoods0 are cleared and the method returns.
                if (this.cmbInDepot.Items.Count == 0)
                {
                    if (this.gvGoods0.DataSource != null)
                    {
                        DataTable dtGoods = (DataTable)this.gvGoods0.DataSource;
                        dtGoods.Rows.Clear();
                    }
                    return;
                }
                // Single quotes in the search text are doubled so it stays inside the LIKE
                // literals; % and _ typed by the user still act as LIKE wildcards. An empty search
                // gives '%%', which matches every MenuID.
                string queryID = txtQueryID.Text.Replace("'", "''");
                // For place "00", stockable goods come straight from TBMenuList with its own Stock
                // column.
                if (this.cmbInDepot.SelectedValue.ToString() == "00")
                {
                    strSql = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,CPrice,Stock FROM TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%')";
                }
                else
                {
                    // For another place, goods held there come from TBPlaceGoods with that place's
                    // Stock, while name and CPrice are looked up in TBMenuList. The IN clause
                    // applies the same IsStock and search filter.
                    strSql = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) MenuName,(SELECT CPrice FROM TBMenuList WHERE MenuID=TBPlaceGoods.MenuID) CPrice,Stock FROM TBPlaceGoods WHERE PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString()) + " ";
                    strSql += " AND MenuID IN (SELECT MenuID FROM  TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%'))";
                }
                // Goods already in the right grid are left out. Each id appends "MenuID ='x' OR "
                // and the last three characters are then cut, so ids A and B end the query with
                // AND NOT (MenuID ='A' OR MenuID ='B' ).
                if (this.gvGoods1.Rows.Count > 0)
                {
                    //--满足条件且在目标列表中的商品
                    strSql += " AND NOT (";
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        strSql += "MenuID =" + QuoteValue(gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()) + " OR ";
                    }
                    strSql = strSql.Substring(0, strSql.Length - 3) + ")";
                }
                DataTable dtTemp = SqlHelper.ExecuteTables(CommandType.Text, strSql);

                // For a place other than "00", stockable goods whose TBMenuList.PlaceID is empty
                // are added too, with the same search and exclusion filters. Their Stock is shown
                // as 0 and the rows are appended to dtTemp by Merge.
                if (this.cmbInDepot.SelectedValue.ToString() != "00")
                {
                    //--不再该仓库的商品
                    strSql = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,CPrice,Stock FROM TBMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%') AND PlaceID='' ";
                    if (this.gvGoods1.Rows.Count > 0)
                    {
                        //--满足条件且在目标列表中的商品
                        strSql += " AND NOT (";
                        for (int i = 0; i < gvGoods1.Rows.Count; i++)
                        {
                            strSql += "MenuID =" + QuoteValue(gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()) + " OR ";
                        }
                        strSql = strSql.Substring(0, strSql.Length - 3) + ")";
                    }
                    DataTable dtGoods = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    for (int i = 0; i < dtGoods.Rows.Count; i++)
                    {
                        dtGoods.Rows[i]["Stock"] = "0";
                    }

                    dtTemp.Merge(dtGoods);
                }

                // Binding replaces the previous list. The first row is selected and its CPrice
                // copied into txtSPrice as the default price for Add; with an empty list Add is
                // disabled and the price reset to 0.
                gvGoods0.DataSource = dtTemp;
                if (gvGoods0.Rows.Count > 0)
                {
                    gvGoods0.Rows[0].Selected = true;
                    txtSPrice.Text = gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                    this.btnAdd.Enabled = true;
                }
                else
                {
                    this.txtSPrice.Text = "0";
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //仓库选择
        private void cmbInDepot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a user change of place reacts. Clearing the right grid and the totals first
                // means GetGoodsInfo excludes nothing and lists the new place's goods in full.
                if (flag == 0)
                {
                    this.gvGoods1.Rows.Clear();
                    this.txtAmount.Text = "1";
                    this.txtSPrice.Text = "0";
                    this.txtQueryID.Text = "";
                    this.txtPayables.Text = "0";
                    this.txtPaid.Text = "0";
                    this.GetGoodsInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //进货商品进入时显示进货价格
        private void gvGoods0_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows; otherwise the clicked row's CPrice
                // becomes the default unit price for Add.
                if (gvGoods0.CurrentRow == null)
                {
                    return;
                }
                this.txtSPrice.Text = gvGoods0.CurrentRow.Cells["CPrice"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //添加采购商品
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The empty and "0" tests run before Convert.ToDecimal; any other non-numeric text
                // makes ToDecimal throw, and the catch shows that as an error message.
                if (txtAmount.Text == "" || txtAmount.Text == "0" || Convert.ToDecimal(txtAmount.Text) <= 0)
                {
                    this.ShowMessge(60,"请正确输入入库数量！");
                    txtAmount.Focus();
                    return;
                }
                // Only the exact texts "" and "0" are refused here; other text goes on to the
                // decimal conversion when Price is computed.
                if (txtSPrice.Text == "" || txtSPrice.Text == "0")
                {
                    this.ShowMessge(65, "请输入入库商品单价！");
                    txtSPrice.Focus();
                    return;
                }
                // The new line takes name and MenuID from the selected left row, and price and
                // quantity from the two boxes; Price is their product, e.g. 2.5 × 4 = 10.0.
                int index = this.gvGoods1.Rows.Add();
                this.gvGoods1.Rows[index].Cells["GoodsName"].Value = this.gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                this.gvGoods1.Rows[index].Cells["CPrice0"].Value = this.txtSPrice.Text;
                this.gvGoods1.Rows[index].Cells["Amount"].Value = this.txtAmount.Text;
                this.gvGoods1.Rows[index].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(this.txtSPrice.Text) * Convert.ToDecimal(this.txtAmount.Text)).ToString();
                this.gvGoods1.Rows[index].Cells["GoodsID"].Value = this.gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString();
                // Removing the row from the left grid keeps the same goods from being added twice;
                // on later refreshes GetGoodsInfo excludes it through its GoodsID.
                this.gvGoods0.Rows.Remove(gvGoods0.CurrentRow);

                // When rows remain, the first is selected and its CPrice loaded, just as
                // GetGoodsInfo does after a refresh.
                if (this.gvGoods0.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    this.gvGoods0.Rows[0].Selected = true;
                    txtSPrice.Text = this.gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                }
                this.btnDel.Enabled = true;
                // Payables is re-summed from every Price cell and shown with one decimal, e.g.
                // 10.0 + 3.24 = 13.24 shown as "13.2".
                decimal price = 0;
                for (int i = 0; i < gvGoods1.Rows.Count; i++)
                {
                    price = price + Convert.ToDecimal(gvGoods1.Rows[i].Cells["Price"].Value);
                }
                this.txtPayables.Text = price.ToString("0.0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //删除采购商品
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // There is no current row when the right grid is empty.
                if (gvGoods1.CurrentRow == null)
                {
                    return;
                }
                gvGoods1.Rows.Remove(gvGoods1.CurrentRow);
                // Re-querying lists the removed goods on the left again, because it is no longer
                // in gvGoods1 and so no longer excluded.
                this.GetGoodsInfo();
                if (gvGoods0.Rows.Count > 0)
                {
                    this.btnAdd.Enabled = true;
                }
                // An empty right grid zeroes Payables and disables Delete; otherwise the total is
                // re-summed with the same one-decimal format as Add.
                if (gvGoods1.Rows.Count == 0)
                {
                    this.txtPayables.Text = "0";
                    this.btnDel.Enabled = false;
                }
                
                else
                {
                    decimal price = 0;
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        price = price + Convert.ToDecimal(gvGoods1.Rows[i].Cells["Price"].Value);
                    }
                    this.txtPayables.Text = price.ToString("0.0");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //确定采购进货
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Each check shows a message and returns before any database write: an empty
                // supplier list, an empty place list, or no lines stops the save.
                if (cmbSupplier.Items.Count == 0)
                {
                    this.ShowMessge(66, "请选择供货商信息！");
                    return;
                }
                if (this.cmbInDepot.Items.Count == 0)
                {
                    this.ShowMessge(63, "请选择入库仓库信息！");
                    return;
                }
                if (this.gvGoods1.Rows.Count == 0)
                {
                    this.ShowMessge(64, "请设定要进行入库的商品信息！");
                    return;
                }
                // The local flag declared below hides the form's flag field inside this method and
                // holds each IsSale result.
                SQLiteParameter[] parameters;
                int index;
                bool flag;
                DataTable dtTemp;
                DataRow[] drTemp;
                decimal num;

                // New manifest: one header row, then, for each line, a detail row followed by its
                // stock and price update.
                if (id_.Trim() == "")
                {
                    // Receivables and Receiving are always written as 0 and OutDepot as "00";
                    // Payables and Paid are passed as the label and box texts.
                    parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@ManifestID",this.txtManifestID.Text),
                    new SQLiteParameter("@SupplierID", this.cmbSupplier.SelectedValue.ToString()),
                    new SQLiteParameter("@Payables",this.txtPayables.Text),
                    new SQLiteParameter("@Paid",this.txtPaid.Text),
                    new SQLiteParameter("@Receivables","0"),
                    new SQLiteParameter("@Receiving","0"),
                    new SQLiteParameter("@OutDepot","00"),
                    new SQLiteParameter("@InDepot",this.cmbInDepot.SelectedValue.ToString()),
                    new SQLiteParameter("@Remark",this.txtRemark.Text),
                    new SQLiteParameter("@InUser",ParamInfo.USER_ID),
                    new SQLiteParameter("@InDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                    strSql = @"INSERT INTO TBManifest(ManifestID,SupplierID,Payables,Paid,Receivables,Receiving,OutDepot,InDepot,Remark,InUser,InDate)VALUES(@ManifestID,@SupplierID,@Payables,@Paid,@Receivables,@Receiving,@OutDepot,@InDepot,@Remark,@InUser,@InDate)";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                    for (index = 0; index < gvGoods1.Rows.Count; index++)
                    {
                        // Price is recomputed from the price and quantity cells rather than read
                        // from the Price cell, e.g. 2.5 and 4 give 10.0.
                        parameters = new SQLiteParameter[]{
                        new SQLiteParameter("@ManifestID",this.txtManifestID.Text),
                        new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                        new SQLiteParameter("@SPrice",gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString()),
                        new SQLiteParameter("@Amount",gvGoods1.Rows[index].Cells["Amount"].Value.ToString()),
                        new SQLiteParameter("@Price",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())*Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                        new SQLiteParameter("@InUser",ParamInfo.USER_ID),
                        new SQLiteParameter("@InDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                        strSql = @"INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                        // Four routes follow from the place and chkPrice. For "00", stock lives in
                        // TBMenuList; for any other place it lives in the TBPlaceGoods row of that
                        // place. With chkPrice checked, the purchase price also overwrites
                        // TBMenuList.CPrice, whatever the place.
                        if (this.cmbInDepot.SelectedValue.ToString() == "00")
                        {
                            if (chkPrice.Checked)
                            {
                                //--进货单价==实时单价:采购入库(总库库存+数量)
                                strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString());
                                // Stock is added only when IsSale converts to true; with chkPrice
                                // checked, a false IsSale still updates CPrice.
                                flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                if (flag)//判断是否限量商品[0:不限量1:限量]
                                {
                                    parameters = new SQLiteParameter[]{
                                    new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                    new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                    new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                    strSql = "UPDATE TBMenuList SET Stock=Stock+@Amount,CPrice=@CPrice WHERE MenuID=@MenuID";
                                }
                                else
                                {
                                    parameters = new SQLiteParameter[]{
                                    new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                    new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                    strSql = "UPDATE TBMenuList SET CPrice=@CPrice WHERE MenuID=@MenuID";
                                }
                                SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                            }
                            else
                            {
                                //--不存在实时进价：采购入库（总库只加数量）
                                strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString());
                                // Unchecked: only the quantity changes, and only for goods whose
                                // IsSale is true.
                                flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                if (flag)//判断是否限量商品[0:不限量1:限量]
                                {
                                    parameters = new SQLiteParameter[]{
                                    new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                    new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                    strSql = "UPDATE TBMenuList SET Stock=Stock+@Amount WHERE MenuID=@MenuID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                }
                            }
                        }
                        else
                        {
                            if (chkPrice.Checked)
                            {
                                parameters = new SQLiteParameter[]{
                                new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                strSql = "UPDATE TBMenuList SET CPrice=@CPrice WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                                // For another place, IsSale is read from this goods' TBPlaceGoods
                                // row at the selected place, and only that row's Stock changes.
                                strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()) + " AND PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString());
                                flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                if (flag)//判断是否限量商品[0:不限量1:限量]
                                {
                                    parameters = new SQLiteParameter[]{
                                    new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                    new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                                    new SQLiteParameter("@PlaceID",this.cmbInDepot.SelectedValue.ToString())};
                                    strSql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                }
                            }
                            else
                            {
                                strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()) + " AND PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString());
                                flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                if (flag)//判断是否限量商品[0:不限量1:限量]
                                {
                                    parameters = new SQLiteParameter[]{
                                    new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                    new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                                    new SQLiteParameter("@PlaceID",this.cmbInDepot.SelectedValue.ToString())};
                                    strSql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                }
                            }
                        }
                    }
                    // The next number for a further new manifest is derived locally from the one
                    // just saved: the first ten characters are kept and the three digits after
                    // them incremented, e.g. a sequence of 001 becomes 002. The form stays in new
                    // mode and keeps the date prefix it had at load.
                    this.txtManifestID.Text = this.txtManifestID.Text.Substring(0, 10) + Convert.ToInt32(Convert.ToInt32(this.txtManifestID.Text.Substring(10, 3)) + 1).ToString("000");
                    this.gvGoods1.Rows.Clear();
                    this.txtAmount.Text = "1";
                    this.txtSPrice.Text = "0";
                    this.txtPaid.Text = "0";
                    this.txtPayables.Text = "0";
                    this.txtRemark.Text = "";
                    // Clearing gvGoods1 first lets GetGoodsInfo list every goods again, now with
                    // the updated stock.
                    this.GetGoodsInfo();
                }
                else
                {
                    // Existing manifest: the header is overwritten with the current values,
                    // including a fresh InUser and InDate.
                    parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@ManifestID",this.txtManifestID.Text),
                    new SQLiteParameter("@SupplierID", this.cmbSupplier.SelectedValue.ToString()),
                    new SQLiteParameter("@Payables",this.txtPayables.Text),
                    new SQLiteParameter("@Paid",this.txtPaid.Text),
                    new SQLiteParameter("@Receivables","0"),
                    new SQLiteParameter("@Receiving","0"),
                    new SQLiteParameter("@OutDepot","00"),
                    new SQLiteParameter("@InDepot",this.cmbInDepot.SelectedValue.ToString()),
                    new SQLiteParameter("@Remark",this.txtRemark.Text),
                    new SQLiteParameter("@InUser",ParamInfo.USER_ID),
                    new SQLiteParameter("@InDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                    strSql = @"UPDATE TBManifest SET SupplierID=@SupplierID,Payables=@Payables,Paid=@Paid,Receivables=@Receivables,Receiving=@Receiving,OutDepot=@OutDepot,InDepot=@InDepot,Remark=@Remark,InUser=@InUser,InDate=@InDate WHERE ManifestID=@ManifestID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                    // dtTemp holds the stored lines. Each one matched by a grid row is removed
                    // below, so whatever remains afterwards is a line the user deleted.
                    strSql = "SELECT * FROM TBManifestList WHERE ManifestID=" + QuoteValue(this.txtManifestID.Text);
                    dtTemp = SqlHelper.ExecuteTables(CommandType.Text, strSql);
                    for (index = 0; index < gvGoods1.Rows.Count; index++)
                    {
                        // Stored lines are looked up by MenuID, and only the first match is used.
                        drTemp = dtTemp.Select("MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()));
                        if (drTemp.Length > 0)
                        {
                            // A stored line whose SPrice, Amount and Price all equal the grid
                            // values is left untouched, and so is its stock.
                            if (Convert.ToDecimal(drTemp[0]["SPrice"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString()) && Convert.ToDecimal(drTemp[0]["Amount"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString()) && Convert.ToDecimal(drTemp[0]["Price"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString()))
                            {
                                //--信息未作修改
                            }
                            else
                            {
                                parameters = new SQLiteParameter[]{
                                new SQLiteParameter("@ManifestID",this.txtManifestID.Text),
                                new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                                new SQLiteParameter("@SPrice",gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString()),
                                new SQLiteParameter("@Amount",gvGoods1.Rows[index].Cells["Amount"].Value.ToString()),
                                new SQLiteParameter("@Price",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())*Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                new SQLiteParameter("@InUser",ParamInfo.USER_ID),
                                new SQLiteParameter("@InDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                                strSql = @"UPDATE TBManifestList SET SPrice=@SPrice,Amount=@Amount,Price=@Price WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                                // Only the change in quantity reaches stock: stored 5 and new 8
                                // give +3; new 2 gives -3, which Stock+@Amount subtracts. With an
                                // unchanged quantity num is 0, so only CPrice may change.
                                num = Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString()) - Convert.ToDecimal(drTemp[0]["Amount"].ToString());//仓库库存更新的数量

                                // The same four routes as for a new manifest, with num in place of
                                // the full quantity.
                                if (this.cmbInDepot.SelectedValue.ToString() == "00")
                                {
                                    if (chkPrice.Checked)
                                    {
                                        //--进货单价==实时单价:采购入库(总库库存+数量)
                                        strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString());
                                        flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                        if (flag)//判断是否限量商品[0:不限量1:限量]
                                        {
                                            parameters = new SQLiteParameter[]{
                                            new SQLiteParameter("@Amount",num),
                                            new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                            new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                            strSql = "UPDATE TBMenuList SET Stock=Stock+@Amount,CPrice=@CPrice WHERE MenuID=@MenuID";
                                        }
                                        else
                                        {
                                            parameters = new SQLiteParameter[]{
                                            new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                            new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                            strSql = "UPDATE TBMenuList SET CPrice=@CPrice WHERE MenuID=@MenuID";
                                        }
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                    }
                                    else
                                    {
                                        //--不存在实时进价：采购入库（总库只加数量）
                                        strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString());
                                        flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                        if (flag)//判断是否限量商品[0:不限量1:限量]
                                        {
                                            parameters = new SQLiteParameter[]{
                                            new SQLiteParameter("@Amount",num),
                                            new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                            strSql = "UPDATE TBMenuList SET Stock=Stock+@Amount WHERE MenuID=@MenuID";
                                            SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                        }
                                    }
                                }
                                else
                                {
                                    if (chkPrice.Checked)
                                    {
                                        parameters = new SQLiteParameter[]{
                                        new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                        new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                        strSql = "UPDATE TBMenuList SET CPrice=@CPrice WHERE MenuID=@MenuID";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                                        strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()) + " AND PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString());
                                        flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                        if (flag)//判断是否限量商品[0:不限量1:限量]
                                        {
                                            parameters = new SQLiteParameter[]{
                                            new SQLiteParameter("@Amount",num),
                                            new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                                            new SQLiteParameter("@PlaceID",this.cmbInDepot.SelectedValue.ToString())};
                                            strSql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                            SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                        }
                                    }
                                    else
                                    {
                                        strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()) + " AND PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString());
                                        flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                        if (flag)//判断是否限量商品[0:不限量1:限量]
                                        {
                                            parameters = new SQLiteParameter[]{
                                            new SQLiteParameter("@Amount",num),
                                            new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                                            new SQLiteParameter("@PlaceID",this.cmbInDepot.SelectedValue.ToString())};
                                            strSql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                            SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                        }
                                    }
                                }
                            
                            }
                            // Removing the matched row marks it as kept, so the deletion pass
                            // below skips it.
                            dtTemp.Rows.Remove(drTemp[0]);
                        }
                        else
                        {
                            // A grid line with no stored counterpart is inserted and its full
                            // quantity added, exactly as in new mode.
                            parameters = new SQLiteParameter[]{
                            new SQLiteParameter("@ManifestID",this.txtManifestID.Text),
                            new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                            new SQLiteParameter("@SPrice",gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString()),
                            new SQLiteParameter("@Amount",gvGoods1.Rows[index].Cells["Amount"].Value.ToString()),
                            new SQLiteParameter("@Price",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())*Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                            new SQLiteParameter("@InUser",ParamInfo.USER_ID),
                            new SQLiteParameter("@InDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))};
                            strSql = @"INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);


                            if (this.cmbInDepot.SelectedValue.ToString() == "00")
                            {
                                if (chkPrice.Checked)
                                {
                                    //--进货单价==实时单价:采购入库(总库库存+数量)
                                    strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString());
                                    flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                    if (flag)//判断是否限量商品[0:不限量1:限量]
                                    {
                                        parameters = new SQLiteParameter[]{
                                        new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                        new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                        new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                        strSql = "UPDATE TBMenuList SET Stock=Stock+@Amount,CPrice=@CPrice WHERE MenuID=@MenuID";
                                    }
                                    else
                                    {
                                        parameters = new SQLiteParameter[]{
                                        new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                        new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                        strSql = "UPDATE TBMenuList SET CPrice=@CPrice WHERE MenuID=@MenuID";
                                    }
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                }
                                else
                                {
                                    //--不存在实时进价：采购入库（总库只加数量）
                                    strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString());
                                    flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                    if (flag)//判断是否限量商品[0:不限量1:限量]
                                    {
                                        parameters = new SQLiteParameter[]{
                                        new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                        new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                        strSql = "UPDATE TBMenuList SET Stock=Stock+@Amount WHERE MenuID=@MenuID";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                    }
                                }
                            }
                            else
                            {
                                if (chkPrice.Checked)
                                {
                                    parameters = new SQLiteParameter[]{
                                    new SQLiteParameter("@CPrice",Convert.ToDecimal(gvGoods1.Rows[index].Cells["CPrice0"].Value.ToString())),
                                    new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString())};
                                    strSql = "UPDATE TBMenuList SET CPrice=@CPrice WHERE MenuID=@MenuID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                                    strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()) + " AND PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString());
                                    flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                    if (flag)//判断是否限量商品[0:不限量1:限量]
                                    {
                                        parameters = new SQLiteParameter[]{
                                        new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                        new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                                        new SQLiteParameter("@PlaceID",this.cmbInDepot.SelectedValue.ToString())};
                                        strSql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                    }
                                }
                                else
                                {
                                    strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteValue(gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()) + " AND PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString());
                                    flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                                    if (flag)//判断是否限量商品[0:不限量1:限量]
                                    {
                                        parameters = new SQLiteParameter[]{
                                        new SQLiteParameter("@Amount",Convert.ToDecimal(gvGoods1.Rows[index].Cells["Amount"].Value.ToString())),
                                        new SQLiteParameter("@MenuID",gvGoods1.Rows[index].Cells["GoodsID"].Value.ToString()),
                                        new SQLiteParameter("@PlaceID",this.cmbInDepot.SelectedValue.ToString())};
                                        strSql = "UPDATE TBPlaceGoods SET Stock=Stock+@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                                    }
                                }
                            }
                        }
                    }

                    //原列表中信息未在新列表中出现的删除
                    for (index = 0; index < dtTemp.Rows.Count; index++)
                    {
                        // Each leftover stored line is deleted. When IsSale is true, its full
                        // stored Amount is taken off the selected place's stock; cost price is not
                        // touched here.
                        parameters = new SQLiteParameter[]{
                        new SQLiteParameter("@ManifestID",dtTemp.Rows[index]["ManifestID"].ToString()),
                        new SQLiteParameter("@MenuID",dtTemp.Rows[index]["MenuID"].ToString())};
                        strSql = "DELETE FROM TBManifestList WHERE ManifestID=@ManifestID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);

                        if (this.cmbInDepot.SelectedValue.ToString() == "00")
                        {
                            strSql = "SELECT IsSale FROM TBMenuList WHERE MenuID=" + QuoteValue(dtTemp.Rows[index]["MenuID"].ToString());
                            flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                            if (flag)//判断是否限量商品[0:不限量1:限量]
                            {
                                parameters = new SQLiteParameter[]{
                                new SQLiteParameter("@Amount",Convert.ToDecimal(dtTemp.Rows[index]["Amount"].ToString())),
                                new SQLiteParameter("@MenuID",dtTemp.Rows[index]["MenuID"].ToString())};
                                strSql = "UPDATE TBMenuList SET Stock=Stock-@Amount WHERE MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                            }
                        }
                        else
                        {
                            strSql = "SELECT IsSale FROM TBPlaceGoods WHERE MenuID=" + QuoteValue(dtTemp.Rows[index]["MenuID"].ToString()) + " AND PlaceID=" + QuoteValue(this.cmbInDepot.SelectedValue.ToString());
                            flag = Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
                            if (flag)//判断是否限量商品[0:不限量1:限量]
                            {
                                parameters = new SQLiteParameter[]{
                                new SQLiteParameter("@Amount",Convert.ToDecimal(dtTemp.Rows[index]["Amount"].ToString())),
                                new SQLiteParameter("@MenuID",dtTemp.Rows[index]["MenuID"].ToString()),
                                new SQLiteParameter("@PlaceID",this.cmbInDepot.SelectedValue.ToString())};
                                strSql = "UPDATE TBPlaceGoods SET Stock=Stock-@Amount WHERE MenuID=@MenuID AND PlaceID=@PlaceID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
                            }
                        }
                    }
                }
                // Reached after either branch; in edit mode the form keeps its contents.
                ShowMessge(6, "采购进货信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //SQL字符串常量
        private static string QuoteValue(string value)
        {
            // Wraps a value in single quotes with inner quotes doubled, e.g. a'b becomes 'a''b'; a
            // null value throws at Replace.
            return "'" + value.Replace("'", "''") + "'";
        }

        //控件数据查询
        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change to the search text re-runs the goods query with the new filter.
                this.GetGoodsInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--数据更新
        private void gvGoods1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                decimal price = 0;
                // Ignored while load fills the grid.
                if (flag == 0)
                {
                    if (gvGoods1.CurrentCell == null)
                    {
                        return;
                    }
                    // Column indexes 1 and 2 are CPrice0 and Amount in the column order set in
                    // InitializeComponent; only edits in those columns recompute the line.
                    if (gvGoods1.CurrentCell.ColumnIndex == 1 || gvGoods1.CurrentCell.ColumnIndex == 2)
                    {
                        // Price becomes price × quantity, then Payables is re-summed. Unlike Add
                        // and Delete, the total is shown without the one-decimal format, e.g.
                        // 13.24 stays "13.24".
                        this.gvGoods1.CurrentRow.Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(this.gvGoods1.CurrentRow.Cells["CPrice0"].Value) * Convert.ToDecimal(this.gvGoods1.CurrentRow.Cells["Amount"].Value)).ToString(); ;
                        for (int i = 0; i < gvGoods1.Rows.Count; i++)
                        {
                            price = price + Convert.ToDecimal(gvGoods1.Rows[i].Cells["Price"].Value);
                        }
                        this.txtPayables.Text = price.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--时时验证
        private void gvGoods1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (flag == 0)
            {
                // The row's error text is cleared first, so a valid value removes an earlier
                // message.
                gvGoods1.Rows[e.RowIndex].ErrorText = "";
                decimal a;
                if (gvGoods1.Columns[e.ColumnIndex].Name == "CPrice0")
                {
                    // The price must parse as a decimal and be 0 or more; the quantity must parse
                    // and be above 0. Setting e.Cancel keeps the cell in edit until the value
                    // passes.
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out a) || a < 0)
                    {
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "价格不能小于0！";
                    }
                }
                else if (gvGoods1.Columns[e.ColumnIndex].Name == "Amount")
                {
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out a) || a <= 0)
                    {
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "数量必须要大于0！";
                    }
                }
            }
        }

        /// <summary>
        /// Component container used by Dispose; it is disposed only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the Load, click, selection and grid
        /// handlers; both grids are set ReadOnly. The grid column Name values are the keys used by
        /// Cells[...] throughout the class, and gvGoods0's DataPropertyName values match the
        /// aliases MenuID, MenuName, CPrice and Stock in GetGoodsInfo's queries, so renaming either
        /// side breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chkPrice = new System.Windows.Forms.CheckBox();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lbSprice = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbPaid = new System.Windows.Forms.Label();
            this.txtPayables = new System.Windows.Forms.Label();
            this.lbPayables = new System.Windows.Forms.Label();
            this.lbManifestID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.cmbInDepot = new System.Windows.Forms.ComboBox();
            this.lbInDepot = new System.Windows.Forms.Label();
            this.lbSupplier = new System.Windows.Forms.Label();
            this.txtManifestID = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.gvGoods0 = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvGoods1 = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPaid = new TortaVo.Common.Controls.NumTextBox();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtAmount = new TortaVo.Common.Controls.NumTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.Location = new System.Drawing.Point(696, 45);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(84, 16);
            this.chkPrice.TabIndex = 89;
            this.chkPrice.Text = "调整成本价";
            this.chkPrice.UseVisualStyleBackColor = true;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.Location = new System.Drawing.Point(80, 39);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(269, 20);
            this.cmbSupplier.TabIndex = 88;
            // 
            // lbSprice
            // 
            this.lbSprice.Location = new System.Drawing.Point(351, 170);
            this.lbSprice.Name = "lbSprice";
            this.lbSprice.Size = new System.Drawing.Size(31, 18);
            this.lbSprice.TabIndex = 85;
            this.lbSprice.Text = "单价";
            this.lbSprice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(351, 206);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(33, 18);
            this.lbAmount.TabIndex = 84;
            this.lbAmount.Text = "数量";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPaid
            // 
            this.lbPaid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPaid.ForeColor = System.Drawing.Color.Red;
            this.lbPaid.Location = new System.Drawing.Point(500, 72);
            this.lbPaid.Name = "lbPaid";
            this.lbPaid.Size = new System.Drawing.Size(72, 23);
            this.lbPaid.TabIndex = 82;
            this.lbPaid.Text = "实付帐款";
            this.lbPaid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPayables
            // 
            this.txtPayables.BackColor = System.Drawing.Color.White;
            this.txtPayables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPayables.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayables.ForeColor = System.Drawing.Color.Blue;
            this.txtPayables.Location = new System.Drawing.Point(439, 73);
            this.txtPayables.Name = "txtPayables";
            this.txtPayables.Size = new System.Drawing.Size(60, 21);
            this.txtPayables.TabIndex = 81;
            this.txtPayables.Text = "0";
            this.txtPayables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPayables
            // 
            this.lbPayables.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPayables.ForeColor = System.Drawing.Color.Blue;
            this.lbPayables.Location = new System.Drawing.Point(361, 72);
            this.lbPayables.Name = "lbPayables";
            this.lbPayables.Size = new System.Drawing.Size(72, 23);
            this.lbPayables.TabIndex = 80;
            this.lbPayables.Text = "应付帐款";
            this.lbPayables.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbManifestID
            // 
            this.lbManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbManifestID.ForeColor = System.Drawing.Color.Red;
            this.lbManifestID.Location = new System.Drawing.Point(596, 6);
            this.lbManifestID.Name = "lbManifestID";
            this.lbManifestID.Size = new System.Drawing.Size(87, 19);
            this.lbManifestID.TabIndex = 79;
            this.lbManifestID.Text = "货单编号：";
            this.lbManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(275, 72);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(74, 21);
            this.txtQueryID.TabIndex = 78;
            this.txtQueryID.TextChanged += new System.EventHandler(this.txtQueryID_TextChanged);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(205, 73);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(64, 23);
            this.lbQueryID.TabIndex = 77;
            this.lbQueryID.Text = "编码/简拼";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(438, 41);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(250, 21);
            this.txtRemark.TabIndex = 76;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(391, 39);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(41, 23);
            this.lbRemark.TabIndex = 75;
            this.lbRemark.Text = "备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbInDepot
            // 
            this.cmbInDepot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInDepot.FormattingEnabled = true;
            this.cmbInDepot.Location = new System.Drawing.Point(80, 73);
            this.cmbInDepot.Name = "cmbInDepot";
            this.cmbInDepot.Size = new System.Drawing.Size(119, 20);
            this.cmbInDepot.TabIndex = 74;
            this.cmbInDepot.SelectedIndexChanged += new System.EventHandler(this.cmbInDepot_SelectedIndexChanged);
            // 
            // lbInDepot
            // 
            this.lbInDepot.Location = new System.Drawing.Point(9, 73);
            this.lbInDepot.Name = "lbInDepot";
            this.lbInDepot.Size = new System.Drawing.Size(64, 23);
            this.lbInDepot.TabIndex = 73;
            this.lbInDepot.Text = "进货仓库";
            this.lbInDepot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSupplier
            // 
            this.lbSupplier.Location = new System.Drawing.Point(9, 39);
            this.lbSupplier.Name = "lbSupplier";
            this.lbSupplier.Size = new System.Drawing.Size(64, 23);
            this.lbSupplier.TabIndex = 72;
            this.lbSupplier.Text = "供货商";
            this.lbSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManifestID
            // 
            this.txtManifestID.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtManifestID.ForeColor = System.Drawing.Color.Red;
            this.txtManifestID.Location = new System.Drawing.Point(682, 6);
            this.txtManifestID.Name = "txtManifestID";
            this.txtManifestID.Size = new System.Drawing.Size(101, 19);
            this.txtManifestID.TabIndex = 71;
            this.txtManifestID.Text = "JH20100919001";
            this.txtManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnSave.Location = new System.Drawing.Point(693, 64);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 90;
            this.btnSave.Text = "采购确认";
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
            this.btnDel.Location = new System.Drawing.Point(353, 297);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 92;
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
            this.btnAdd.Location = new System.Drawing.Point(353, 227);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 91;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gvGoods0
            // 
            this.gvGoods0.AllowUserToAddRows = false;
            this.gvGoods0.AllowUserToDeleteRows = false;
            this.gvGoods0.AllowUserToOrderColumns = true;
            this.gvGoods0.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods0.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.CPrice,
            this.Stock,
            this.dataGridViewTextBoxColumn6});
            this.gvGoods0.EnableHeadersVisualStyles = false;
            this.gvGoods0.Location = new System.Drawing.Point(12, 99);
            this.gvGoods0.MultiSelect = false;
            this.gvGoods0.Name = "gvGoods0";
            this.gvGoods0.ReadOnly = true;
            this.gvGoods0.RowHeadersVisible = false;
            this.gvGoods0.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods0.RowTemplate.Height = 23;
            this.gvGoods0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods0.Size = new System.Drawing.Size(337, 389);
            this.gvGoods0.TabIndex = 93;
            this.gvGoods0.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvGoods0_CellMouseClick);
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID.DefaultCellStyle = dataGridViewCellStyle2;
            this.MenuID.HeaderText = "编码";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 60;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 130;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "单价";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Width = 60;
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            this.Stock.HeaderText = "库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 60;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // gvGoods1
            // 
            this.gvGoods1.AllowUserToAddRows = false;
            this.gvGoods1.AllowUserToDeleteRows = false;
            this.gvGoods1.AllowUserToOrderColumns = true;
            this.gvGoods1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvGoods1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.CPrice0,
            this.Amount,
            this.Price,
            this.GoodsID,
            this.dataGridViewTextBoxColumn5});
            this.gvGoods1.EnableHeadersVisualStyles = false;
            this.gvGoods1.Location = new System.Drawing.Point(441, 97);
            this.gvGoods1.MultiSelect = false;
            this.gvGoods1.Name = "gvGoods1";
            this.gvGoods1.ReadOnly = true;
            this.gvGoods1.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvGoods1.RowTemplate.Height = 23;
            this.gvGoods1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods1.Size = new System.Drawing.Size(342, 389);
            this.gvGoods1.TabIndex = 94;
            this.gvGoods1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvGoods1_CellValueChanged);
            this.gvGoods1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gvGoods1_CellValidating);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 130;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice";
            this.CPrice0.HeaderText = "单价";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.Width = 60;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 70;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Visible = false;
            this.GoodsID.Width = 5;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // txtPaid
            // 
            this.txtPaid.Location = new System.Drawing.Point(579, 73);
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Size = new System.Drawing.Size(84, 21);
            this.txtPaid.TabIndex = 95;
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(385, 170);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(47, 21);
            this.txtSPrice.TabIndex = 96;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(385, 203);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(47, 21);
            this.txtAmount.TabIndex = 97;
            this.txtAmount.Text = "1";
            // 
            // PurchaseS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 500);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.txtPaid);
            this.Controls.Add(this.gvGoods1);
            this.Controls.Add(this.gvGoods0);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.cmbSupplier);
            this.Controls.Add(this.lbSprice);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.lbPaid);
            this.Controls.Add(this.txtPayables);
            this.Controls.Add(this.lbPayables);
            this.Controls.Add(this.lbManifestID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.cmbInDepot);
            this.Controls.Add(this.lbInDepot);
            this.Controls.Add(this.lbSupplier);
            this.Controls.Add(this.txtManifestID);
            this.Name = "PurchaseS";
            this.Text = "采购进货管理";
            this.Load += new System.EventHandler(this.PurchaseS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// When checked, saving also writes each line's unit price into TBMenuList.CPrice.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrice;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private System.Windows.Forms.Label lbSprice;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label lbPaid;
        /// <summary>
        /// A Label, so payables cannot be typed; the code keeps it equal to the sum of the Price
        /// cells.
        /// </summary>
        private System.Windows.Forms.Label txtPayables;
        private System.Windows.Forms.Label lbPayables;
        private System.Windows.Forms.Label lbManifestID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        /// <summary>
        /// Holds "00" or a PlaceID from TBPlace; this value decides which stock table every save
        /// statement touches.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbInDepot;
        private System.Windows.Forms.Label lbInDepot;
        private System.Windows.Forms.Label lbSupplier;
        /// <summary>
        /// Also a Label. Its text is the manifest ID written by save, so it must keep the
        /// ten-character prefix plus three digits that btnSave_Click slices.
        /// </summary>
        private System.Windows.Forms.Label txtManifestID;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        /// <summary>
        /// Candidate goods, bound to a DataTable by GetGoodsInfo.
        /// </summary>
        private System.Windows.Forms.DataGridView gvGoods0;
        /// <summary>
        /// Chosen lines, filled row by row without a data source.
        /// </summary>
        private System.Windows.Forms.DataGridView gvGoods1;
        /// <summary>
        /// Paid amount, written to TBManifest as entered; no total is computed from it.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtPaid;
        private TortaVo.Common.Controls.NumTextBox txtSPrice;
        private TortaVo.Common.Controls.NumTextBox txtAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        /// <summary>
        /// Hidden column carrying the MenuID, used for exclusion in GetGoodsInfo and by every save
        /// statement.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    }
}
