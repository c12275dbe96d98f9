/*
 * Lets the user merge the bills of several tables into one group, or dissolve an existing group.
 * On load, GetTableInfo lists the queried tables (TableState=2, type with OpenType=0) by area in
 * tvTable1. If a table number was passed in, it seeds tvTable2 with that table or with every
 * member of its existing group. Double-clicks and the two arrow buttons move table nodes between
 * the trees; each node keeps its AreaID in Tag so it can go back under the matching area.
 * btnOK_Click writes the result by recording TBTableChange rows and giving every listed table's
 * TBCheckIn row the first table's InputID as GroupID. The fields id_, groupID and sqlText are
 * shared between GetTableInfo and btnOK_Click.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using TortaVo.Common.Function;

namespace TortaVo.FrontDesk
{
    public partial class MergerTable : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Scratch buffer for each SQL statement; every method assigns it before use, so no value
        /// carries over between calls.
        /// </summary>
        private string sqlText = "";
        #region 窗体变量
        /// <summary>
        /// Table number from the constructor, with "" meaning none. GetTableInfo may replace it
        /// with the head table of the group. btnOK_Click uses it to choose between "nothing to
        /// merge" and dissolving the group.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// 当前合并餐台的分组长ID
        /// </summary>
        private string groupID = "";
        #endregion

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        /// <param name="id">合并餐台需要显示在最前面餐台的餐台编号,注：当为""时显示全部</param>
        public MergerTable(string id)
        {
            InitializeComponent();
            // Stored after InitializeComponent but before the Load event fires, so GetTableInfo
            // sees it.
            id_ = id;
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value">原始值</param>
        private static string QuoteSql(string value)
        {
            // A null value becomes an empty string, so callers can concatenate the result
            // directly.
            if (value == null)
            {
                return "";
            }
            // Doubling single quotes keeps the value inside a SQL string literal, e.g. A'1 becomes
            // A''1.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 窗体装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MergerTable_Load(object sender, EventArgs e)
        {
            try
            {
                //加载信息
                GetTableInfo();
            }
            catch (Exception ex)
            {
                // Any exception from GetTableInfo ends up here, so the trees may be only partly
                // filled when the message appears.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取用餐餐台信息
        /// </summary>
        private void GetTableInfo()
        {
            try
            {
                //查询区域
                sqlText = "SELECT AreaName" + ParamInfo.LANGUAGE_FLAG + " AreaName,AreaID FROM TBTableArea ORDER BY OrderID";
                // LANGUAGE_FLAG is appended to the column name, so the column read depends on the
                // current language setting; the alias keeps the result column named AreaName for
                // the code below.
                DataTable dtTableArea = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                // 取得当前使用中的餐台信息
                sqlText = "SELECT TableID,AreaID,InputID,(SELECT RTRIM(LTRIM(GroupID)) FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID FROM TBTableList "
                     + " WHERE TableState=2 AND TableType IN "
                     + "(SELECT TypeID FROM TBTableType WHERE OpenType=0)";
                // The subquery adds each table's trimmed GroupID from its check-in row; the
                // GroupID='' filters below treat an empty value as not merged.
                DataTable dtTable = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                //加载数据
                if (id_.Trim() == "")
                {
                    //区域
                    for (int k = 0; k < dtTableArea.Rows.Count; k++)
                    {
                        // Area nodes use image index 0 and table nodes index 1. An area node's Tag
                        // holds the same AreaID as its children's Tags, and the tvTable2 handlers
                        // rely on this to put a table back under its area.
                        TreeNode nodeArea = new TreeNode(dtTableArea.Rows[k]["AreaName"].ToString(), 0, 0);
                        nodeArea.Tag = dtTableArea.Rows[k]["AreaID"].ToString();
                        // 餐台
                        DataRow[] drs = dtTable.Select("AreaID=" + dtTableArea.Rows[k]["AreaID"].ToString() + " AND GroupID=''");
                        for (int i = 0; i < drs.Length; i++)
                        {
                            TreeNode node = new TreeNode(drs[i]["TableID"].ToString(), 1, 1);
                            node.Tag = drs[i]["AreaID"].ToString();
                            nodeArea.Nodes.Add(node);
                        }
                        tvTable1.Nodes.Add(nodeArea);
                    }
                }
                else
                {
                    // Looks up the preselected table among the tables the query returned.
                    DataRow[] drsFlag = dtTable.Select("TableID='" + id_ + "'");
                    // If the table is not in that list, the form falls back to the plain area
                    // listing with tvTable2 left empty.
                    if (drsFlag.Length == 0)
                    {
                        //区域
                        for (int k = 0; k < dtTableArea.Rows.Count; k++)
                        {
                            TreeNode nodeArea = new TreeNode(dtTableArea.Rows[k]["AreaName"].ToString(), 0, 0);
                            nodeArea.Tag = dtTableArea.Rows[k]["AreaID"].ToString();
                            // 餐台
                            DataRow[] drs = dtTable.Select("AreaID=" + dtTableArea.Rows[k]["AreaID"].ToString() + " AND GroupID=''");
                            for (int i = 0; i < drs.Length; i++)
                            {
                                TreeNode node = new TreeNode(drs[i]["TableID"].ToString(), 1, 1);
                                node.Tag = drs[i]["AreaID"].ToString();
                                nodeArea.Nodes.Add(node);
                            }
                            tvTable1.Nodes.Add(nodeArea);
                        }
                        return;
                    }
                    // The table is not in a group yet, so it alone is seeded into tvTable2 as the
                    // first node.
                    if (drsFlag[0]["GroupID"].ToString().Trim() == "")
                    {
                        TreeNode nodeT = new TreeNode(drsFlag[0]["TableID"].ToString(), 1, 1);
                        nodeT.Tag = drsFlag[0]["AreaID"].ToString();
                        tvTable2.Nodes.Add(nodeT);
                        // The row is removed from dtTable before the tree is built, so the table
                        // does not also appear in tvTable1.
                        dtTable.Rows.Remove(drsFlag[0]);
                        for (int k = 0; k < dtTableArea.Rows.Count; k++)
                        {
                            TreeNode nodeArea = new TreeNode(dtTableArea.Rows[k]["AreaName"].ToString(), 0, 0);
                            nodeArea.Tag = dtTableArea.Rows[k]["AreaID"].ToString();
                            // 餐台
                            DataRow[] drs = dtTable.Select("AreaID=" + dtTableArea.Rows[k]["AreaID"].ToString() + " AND GroupID=''");
                            for (int i = 0; i < drs.Length; i++)
                            {
                                TreeNode node = new TreeNode(drs[i]["TableID"].ToString(), 1, 1);
                                node.Tag = drs[i]["AreaID"].ToString();
                                nodeArea.Nodes.Add(node);
                            }
                            tvTable1.Nodes.Add(nodeArea);
                        }
                    }
                    else
                    {
                        // Saved so that btnOK_Click can dissolve this old group before writing the
                        // new one.
                        groupID = drsFlag[0]["GroupID"].ToString().Trim();
                        //查询此组的所有
                        sqlText = "SELECT InputID,TableID,(SELECT AreaID FROM TBTableList WHERE TableID=TBCheckIn.TableID) AreaID FROM TBCheckIn WHERE GroupID='" + QuoteSql(groupID) + "'";
                        DataTable dtT = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                        for (int i = 0; i < dtT.Rows.Count; i++)
                        {
                            DataRow[] drs = dtTable.Select("TableID='" + dtT.Rows[i]["TableID"].ToString() + "'");
                            if (drs.Length > 0)
                            {
                                // Group members are dropped from dtTable so that the area listing
                                // below does not include them.
                                dtTable.Rows.Remove(drs[0]);
                            }
                        }
                        for (int k = 0; k < dtTableArea.Rows.Count; k++)
                        {
                            TreeNode nodeArea = new TreeNode(dtTableArea.Rows[k]["AreaName"].ToString(), 0, 0);
                            nodeArea.Tag = dtTableArea.Rows[k]["AreaID"].ToString();
                            // 餐台
                            DataRow[] drs = dtTable.Select("AreaID=" + dtTableArea.Rows[k]["AreaID"].ToString() + " AND GroupID=''");
                            for (int i = 0; i < drs.Length; i++)
                            {
                                TreeNode node = new TreeNode(drs[i]["TableID"].ToString(), 1, 1);
                                node.Tag = drs[i]["AreaID"].ToString();
                                nodeArea.Nodes.Add(node);
                            }
                            tvTable1.Nodes.Add(nodeArea);
                        }
                        // A group's ID is its head table's InputID, as btnOK_Click writes it, so
                        // this finds the head row. For example, with group A100 holding table 5
                        // (InputID A100) and table 8 (InputID A101), table 5 is placed first and
                        // id_ becomes 5.
                        drsFlag = dtT.Select("InputID='" + groupID + "'");
                        if (drsFlag.Length > 0)
                        {
                            id_ = drsFlag[0]["TableID"].ToString();
                            TreeNode nodeT = new TreeNode(drsFlag[0]["TableID"].ToString(), 1, 1);
                            nodeT.Tag = drsFlag[0]["AreaID"].ToString();
                            tvTable2.Nodes.Add(nodeT);
                            dtT.Rows.Remove(drsFlag[0]);
                        }
                        // The head row has already been removed, so the remaining members follow
                        // it in query order.
                        for (int i = 0; i < dtT.Rows.Count; i++)
                        {
                            TreeNode nodeT = new TreeNode(dtT.Rows[i]["TableID"].ToString(), 1, 1);
                            nodeT.Tag = dtT.Rows[i]["AreaID"].ToString();
                            tvTable2.Nodes.Add(nodeT);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the error up to MergerTable_Load, which shows it.
                throw ex;
            }
        }

        /// <summary>
        /// 可确结点选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTable1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Selecting an area node that has tables moves the selection to its first table;
                // an empty area stays selected.
                if (tvTable1.SelectedNode.Nodes.Count > 0)
                {
                    tvTable1.SelectedNode = tvTable1.SelectedNode.Nodes[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 展开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTable1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 双击树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTable1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tvTable1.SelectedNode == null)
            {
                return;
            }
            // Level 0 nodes are areas and cannot be moved, so only table nodes go to tvTable2.
            if (tvTable1.SelectedNode.Level == 0)
            {
                return;
            }
            // A new node carries over the text and Tag, and the original is then taken out of
            // tvTable1.
            TreeNode node = new TreeNode(tvTable1.SelectedNode.Text, 1, 1);
            node.Tag = tvTable1.SelectedNode.Tag;
            tvTable2.Nodes.Add(node);
            tvTable1.Nodes.Remove(tvTable1.SelectedNode);
        }

        /// <summary>
        /// 双击树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTable2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tvTable2.SelectedNode == null)
            {
                return;
            }
            TreeNode node = new TreeNode(tvTable2.SelectedNode.Text, 1, 1);
            node.Tag = tvTable2.SelectedNode.Tag;
            // Looks for the area node whose Tag equals the table's AreaID. If no area matches, the
            // node is still removed from tvTable2 and is not added anywhere.
            for (int k = 0; k < tvTable1.Nodes.Count; k++)
            {
                if (tvTable1.Nodes[k].Tag.ToString().Trim() == node.Tag.ToString().Trim())
                {
                    tvTable1.Nodes[k].Nodes.Add(node);
                    break;
                }
            }
            tvTable2.Nodes.Remove(tvTable2.SelectedNode);
        }

        #region  按钮事件
        /// <summary>
        /// The four mouse handlers swap between the normal (0) and hover (1) images of the two
        /// arrow buttons.
        /// </summary>
        private void btnTable1_MouseLeave(object sender, EventArgs e)
        {
            btnTable1.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
        }
        private void btnTable1_MouseMove(object sender, MouseEventArgs e)
        {
            btnTable1.BackgroundImage = TortaVo.Properties.Resources.btnAdd1;
        }
        private void btnTable2_MouseLeave(object sender, EventArgs e)
        {
            btnTable2.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
        }
        private void btnTable2_MouseMove(object sender, MouseEventArgs e)
        {
            btnTable2.BackgroundImage = TortaVo.Properties.Resources.btnDel1;
        }

        /// <summary>
        /// Does the same as a double-click in tvTable1, but any exception is shown in a message
        /// box.
        /// </summary>
        private void btnTable1_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvTable1.SelectedNode == null)
                {
                    return;
                }
                if (tvTable1.SelectedNode.Level == 0)
                {
                    return;
                }
                TreeNode node = new TreeNode(tvTable1.SelectedNode.Text, 1, 1);
                node.Tag = tvTable1.SelectedNode.Tag;
                tvTable2.Nodes.Add(node);
                tvTable1.Nodes.Remove(tvTable1.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does the same as a double-click in tvTable2, but any exception is shown in a message
        /// box.
        /// </summary>
        private void btnTable2_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvTable2.SelectedNode == null)
                {
                    return;
                }
                TreeNode node = new TreeNode(tvTable2.SelectedNode.Text, 1, 1);
                node.Tag = tvTable2.SelectedNode.Tag;
                for (int k = 0; k < tvTable1.Nodes.Count; k++)
                {
                    if (tvTable1.Nodes[k].Tag.ToString().Trim() == node.Tag.ToString().Trim())
                    {
                        tvTable1.Nodes[k].Nodes.Add(node);
                        break;
                    }
                }
                tvTable2.Nodes.Remove(tvTable2.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 按了确定合并按钮[注：保存合并]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With zero or one table there is nothing to merge, so this branch instead offers
                // to dissolve the group that id_ belongs to.
                if (tvTable2.Nodes.Count == 0 || tvTable2.Nodes.Count == 1)
                {
                    //判断当前餐台是否是已合并的餐台
                    if (id_ == "")
                    {
                        ShowMessge(1, "没有可合并的餐台！");
                    }
                    else
                    {
                        if (ShowMessge(1, "您确实要取消当前餐台合并信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The group ID equals the head table's InputID, and GetTableInfo sets
                            // id_ to that head, so this InputID selects the whole group.
                            sqlText = "SELECT  InputID FROM TBTableList WHERE TableID='" + QuoteSql(id_) + "'";
                            object objInputID = SqlHelper.ExecuteScalar(CommandType.Text, sqlText);
                            //清空餐台更换记录
                            sqlText = "SELECT InputID,TableID FROM TBCheckIn WHERE  GroupID='" + QuoteSql(objInputID.ToString().Trim()) + "'";
                            DataTable dtTableNoChange = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                            if (dtTableNoChange.Rows.Count > 0)
                            {
                                // Builds one (FromTable AND InputID) condition per member joined
                                // by OR. For two rows it gives "(FromTable='5' AND InputID='A100')
                                // OR (FromTable='8' AND InputID='A101') OR ", and the Substring
                                // then removes the final three characters "OR ".
                                sqlText = "DELETE FROM TBTableChange WHERE ";
                                for (int k = 0; k < dtTableNoChange.Rows.Count; k++)
                                {
                                    sqlText += "(FromTable='" + QuoteSql(dtTableNoChange.Rows[k]["TableID"].ToString()) + "' AND InputID='" +
                                        QuoteSql(dtTableNoChange.Rows[k]["InputID"].ToString()) + "') OR ";
                                }
                                sqlText = sqlText.Substring(0, sqlText.Length - 3);
                                SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                            }
                            // Clearing GroupID returns every member to the ungrouped state that
                            // GetTableInfo lists with the GroupID='' filter.
                            sqlText = "UPDATE TBCheckIn SET GroupID='' WHERE  GroupID='" + QuoteSql(objInputID.ToString().Trim()) + "'";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                            ShowMessge(1, "取消餐台合并信息成功！");
                            this.Close();
                        }
                    }
                    return;
                }
                //合并当前餐台
                //取得第一个分组餐台的InputID,其它的都变为此InputID
                string tmpWhere = "";
                // Joins the TableIDs in tvTable2 with OR and trims the trailing "OR " in the same
                // way.
                for (int k = 0; k < tvTable2.Nodes.Count; k++)
                {
                    tmpWhere += "TableID='" + QuoteSql(tvTable2.Nodes[k].Text) + "' OR ";
                }
                tmpWhere = tmpWhere.Substring(0, tmpWhere.Length - 3);
                // The CASE ordering puts the first node of tvTable2 at row 0, which makes it the
                // head whose InputID becomes the group ID; the order of the other rows is not set.
                sqlText = "SELECT  InputID,TableID FROM TBTableList WHERE " + tmpWhere
                    + " ORDER BY CASE WHEN TableID=@FirstTable THEN 0 ELSE 1 END";
                DataTable dtTableInputID = SqlHelper.ExecuteTables(CommandType.Text, sqlText, new SQLiteParameter("@FirstTable", tvTable2.Nodes[0].Text));
                // None of the listed tables matched a row in TBTableList, so nothing is written.
                if (dtTableInputID.Rows.Count == 0)
                {
                    ShowMessge(1, "合并餐台的开单信息发生错误！");
                    return;
                }
                //清空餐台
                if (groupID.Trim() != "")
                {
                    sqlText = "SELECT InputID,TableID FROM TBCheckIn WHERE  GroupID='" + QuoteSql(groupID.Trim()) + "'";
                    DataTable dtTableNo = SqlHelper.ExecuteTables(CommandType.Text, sqlText);
                    if (dtTableNo.Rows.Count > 0)
                    {
                        sqlText = "DELETE FROM TBTableChange WHERE ";
                        for (int k = 0; k < dtTableNo.Rows.Count; k++)
                        {
                            sqlText += "(FromTable='" + QuoteSql(dtTableNo.Rows[k]["TableID"].ToString()) + "' AND InputID='"
                                + QuoteSql(dtTableNo.Rows[k]["InputID"].ToString()) + "') OR ";
                        }
                        sqlText = sqlText.Substring(0, sqlText.Length - 3);
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                    }
                    sqlText = "UPDATE TBCheckIn SET GroupID='' WHERE  GroupID='" + QuoteSql(groupID.Trim()) + "'";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                }
                if (dtTableInputID.Rows.Count > 1)
                {
                    // Records one TBTableChange row per non-head table, pointing from that table
                    // to the head, with InDate stored as text in yyyy-MM-dd HH:mm:ss form.
                    for (int k = 1; k < dtTableInputID.Rows.Count; k++)
                    {
                        SQLiteParameter[] prms = new SQLiteParameter[]
                        {
                            new SQLiteParameter("@FromTable",dtTableInputID.Rows[k]["TableID"].ToString()),
                            new SQLiteParameter("@ToTable",dtTableInputID.Rows[0]["TableID"].ToString()),
                            new SQLiteParameter("@InputID",dtTableInputID.Rows[k]["InputID"].ToString()),
                            new SQLiteParameter("@UserID",ParamInfo.USER_ID),
                            new SQLiteParameter("@InDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                        };
                        sqlText = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText, prms);
                    }
                }
                tmpWhere = "";
                // Collects every listed table's InputID, including the head's.
                for (int k = 0; k < dtTableInputID.Rows.Count; k++)
                {
                    tmpWhere += "InputID='" + QuoteSql(dtTableInputID.Rows[k]["InputID"].ToString()) + "' OR ";
                }
                tmpWhere = tmpWhere.Substring(0, tmpWhere.Length - 3);
                // Every member, the head included, gets the head's InputID as GroupID;
                // GetTableInfo later finds the head through InputID = GroupID.
                sqlText = "UPDATE TBCheckIn SET GroupID='" + QuoteSql(dtTableInputID.Rows[0]["InputID"].ToString()) + "' WHERE " + tmpWhere;
                SqlHelper.ExecuteNonQuery(CommandType.Text, sqlText);
                ShowMessge(1, "餐台合并成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                // On any failure the form stays open, and statements that already ran before the
                // failure are not undone here.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
