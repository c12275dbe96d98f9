/*
 * Adds or edits one TBMenuClass row. The constructor's id0 is the parent, empty for a top-level
 * category, and id1 is the category to edit, empty to add. Load reads the row in edit mode and
 * locks the inputs when its Flag is 0. SaveData checks the names, parses the order number, then
 * inserts or updates. After an add the dialog clears itself and stays open for the next entry;
 * after an edit it closes. While the second name still equals the previous first name, typing in
 * the first name copies into the second.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class ClassS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Scratch SQL text, assigned before each query.
        /// </summary>
        private string sql_ = "";
        // 父分类ID
        private string id0_ = "";
        // 分类ID
        private string id1_ = "";

        /// <summary>
        /// id0 is the parent ID (empty means top level); id1 is the category being edited (empty
        /// means add).
        /// </summary>
        public ClassS(string id0, string id1)
        {
            InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            id0_ = id0;
            id1_ = id1;
        }

        private void ClassS_Load(object sender, EventArgs e)
        {
            try
            {
                // 显示当前分类信息
                GetClassInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Picks one of four cases from id0_ and id1_: top-level add, top-level edit, child add or
        /// child edit. Adds reset the inputs; edits read a single row.
        /// </summary>
        private void GetClassInfo()
        {
            try
            {
                if (id0_.Trim() == "")
                {
                    //当前为大类
                    if (id1_.Trim() == "")
                    {
                        //第一次增加大类商品
                        txtClassName0.Text = "";
                        // Name0 is cleared first, so its TextChanged handler runs before Name1 and
                        // the order are reset.
                        txtClassName1.Text = "";
                        txtOrderID.Text = "1";
                    }
                    else
                    {
                        //修改商品大类
                        sql_ = "SELECT ClassName0,ClassName1,Flag,OrderID FROM TBMenuClass WHERE ClassID=" + id1_.Trim() + " AND ParentID=" + id1_.Trim();
                        // Columns come back as 0 ClassName0, 1 ClassName1, 2 Flag and 3 OrderID;
                        // the query's ClassID=ParentID test matches only a top-level row.
                        using (SQLiteDataReader sdr = SqlHelper.ExecuteReader(CommandType.Text, sql_))
                        {
                            while (sdr.Read())
                            {
                                // Setting Name0 fires TextChanged, which may copy it into Name1.
                                // Name1 is then overwritten with the stored value, and lastName0_
                                // now holds the stored Name0, so copying continues only if the two
                                // stored names are equal.
                                txtClassName0.Text = sdr.GetString(0);
                                txtClassName1.Text = sdr.GetString(1);
                                txtOrderID.Text = sdr.GetInt32(3).ToString();
                                // Flag is read as an integer and compared as text: "0" locks all
                                // three inputs, and any other value unlocks them.
                                if (sdr.GetInt32(2).ToString() == "0")
                                {
                                    //禁止修改基础商品大分类
                                    txtClassName0.Enabled = false;
                                    txtClassName1.Enabled = false;
                                    txtOrderID.Enabled = false;
                                }
                                else
                                {
                                    //允许修改
                                    txtClassName0.Enabled = true;
                                    txtClassName1.Enabled = true;
                                    txtOrderID.Enabled = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //当前为小类
                    if (id1_.Trim() == "")
                    {
                        //增加小类商品
                        txtClassName0.Text = "";
                        txtClassName1.Text = "";
                        txtOrderID.Text = "1";
                    }
                    else
                    {
                        //修改商品类别
                        sql_ = "SELECT ClassName0,ClassName1,Flag,OrderID FROM TBMenuClass WHERE ClassID=" + id1_.Trim() + " AND ParentID=" + id0_.Trim();
                        // Also requires ParentID to equal id0_, so an ID that belongs to another
                        // parent reads nothing and the inputs keep their designer values.
                        using (SQLiteDataReader sdr = SqlHelper.ExecuteReader(CommandType.Text, sql_))
                        {
                            while (sdr.Read())
                            {
                                txtClassName0.Text = sdr.GetString(0);
                                txtClassName1.Text = sdr.GetString(1);
                                txtOrderID.Text = sdr.GetInt32(3).ToString();
                                if (sdr.GetInt32(2).ToString() == "0")
                                {
                                    //禁止修改基础商品分类
                                    txtClassName0.Enabled = false;
                                    txtClassName1.Enabled = false;
                                    txtOrderID.Enabled = false;
                                }
                                else
                                {
                                    //允许修改
                                    txtClassName0.Enabled = true;
                                    txtClassName1.Enabled = true;
                                    txtOrderID.Enabled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Whenever the save button receives focus, focus jumps back to the first name box.
        /// </summary>
        private void btnSave_Enter(object sender, EventArgs e)
        {
            txtClassName0.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveData catches its own errors, so this handler only sees what escapes that.
                SaveData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveData()
        {
            try
            {
                // Only Name0 is required; validation stops at the first failure and puts focus on
                // that box.
                if (txtClassName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入中文分类名称！");
                    txtClassName0.Focus();
                    return;
                }
                if (txtClassName1.Text.Trim() == "")
                {
                    // A blank second name falls back to the first; "Tea" with a blank second name
                    // saves "Tea" for both.
                    txtClassName1.Text = txtClassName0.Text;
                }
                int order = 1;
                // TryParse leaves order at 0 on failure, so it is reset to 1: "abc" becomes 1,
                // while "-3" parses to -3 and is kept.
                if (!Int32.TryParse(txtOrderID.Text, out order))
                {
                    order = 1;
                }

                if (id1_.Trim() == "")
                {
                    //增加商品类别
                    SQLiteParameter[] p = new SQLiteParameter[6];
                    p[0] = new SQLiteParameter("@ClassName0", txtClassName0.Text);
                    p[1] = new SQLiteParameter("@ClassName1", txtClassName1.Text);
                    // A top-level add first binds ParentID as an empty string, which is replaced
                    // just below; Flag "1" keeps the new row editable in both forms.
                    p[2] = new SQLiteParameter("@ParentID", id0_.Trim());
                    p[3] = new SQLiteParameter("@Flag", "1");
                    p[4] = new SQLiteParameter("@OrderID", order.ToString());
                    p[5] = new SQLiteParameter("@UseYn", "0");
                    if (id0_.Trim() == "")
                    {
                        //增加大类商品
                        sql_ = "INSERT INTO TBMenuClass (ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)VALUES(@ClassName0,@ClassName1,@ParentID,@Flag,@OrderID,@UseYn); ";
                        // The insert and the select run as one command; the largest ClassID it
                        // returns is taken as the new row's ID.
                        sql_ += "select ClassID from [TBMenuClass] order by ClassID desc limit 1;";
                        string clsID = SqlHelper.ExecuteScalar(CommandType.Text, sql_, p).ToString();
                        // Pointing ParentID at the row's own ClassID is what marks it as
                        // top-level, which is the ClassID=ParentID test used by both forms.
                        sql_ = " UPDATE TBMenuClass SET ParentID=@ClassID WHERE ClassID=@ClassID";
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, new SQLiteParameter[] { new SQLiteParameter("@ClassID", clsID) });
                    }
                    else
                    {
                        //增加小类商品
                        sql_ = "INSERT INTO TBMenuClass (ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)VALUES(@ClassName0,@ClassName1,@ParentID,@Flag,@OrderID,@UseYn) ";
                        // A child row keeps ParentID=id0_, which is the value ClassM filters on.
                        SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, p);
                    }
                    ShowMessge(6, "商品分类信息新建成功！");
                    // Clearing Name0 first lets TextChanged empty a mirrored Name1, and lastName0_
                    // ends as "", so copying starts again for the next entry.
                    txtClassName0.Text = "";
                    txtClassName1.Text = "";
                    txtOrderID.Text = "1";
                    txtClassName0.Focus();
                }
                else
                {
                    //修改商品类别
                    SQLiteParameter[] p = new SQLiteParameter[4];
                    // An edit changes only the names and the order; Flag, ParentID and UseYn stay
                    // as stored.
                    p[0] = new SQLiteParameter("@ClassID", id1_.Trim());
                    p[1] = new SQLiteParameter("@ClassName0", txtClassName0.Text);
                    p[2] = new SQLiteParameter("@ClassName1", txtClassName1.Text);
                    p[3] = new SQLiteParameter("@OrderID", order.ToString());
                    sql_ = "UPDATE TBMenuClass SET ClassName0=@ClassName0,ClassName1=@ClassName1,OrderID=@OrderID WHERE ClassID=@ClassID";
                    SqlHelper.ExecuteNonQuery(CommandType.Text, sql_, p);
                    ShowMessge(6, "商品分类信息修改成功！");
                    // Closing without setting DialogResult makes ShowDialog return Cancel, which
                    // ClassM treats as a reason to reload.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtClassName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter; Enter moves focus from Name0 to Name1 to the order box, and there
            // it saves.
            if (e.KeyChar == (char)13)
            {
                txtClassName1.Focus();
            }
        }

        private void txtClassName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                txtOrderID.Focus();
            }
        }

        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter in the order box saves directly; SaveData catches its own errors, since no
                // outer try is present here.
                SaveData();
            }
        }

        /// <summary>
        /// Name0's text as of the previous TextChanged, used to tell whether Name1 is still a copy
        /// of it.
        /// </summary>
        private string lastName0_ = "";

        private void txtClassName0_TextChanged(object sender, EventArgs e)
        {
            // Copies only while Name1 equals the previous Name0: typing "T" then "Te" into Name0
            // with Name1 blank sets Name1 to "T", then "Te"; once the user changes Name1, it is
            // left alone.
            if (txtClassName1.Text == lastName0_) txtClassName1.Text = txtClassName0.Text;
            lastName0_ = txtClassName0.Text;
        }
    }
}
