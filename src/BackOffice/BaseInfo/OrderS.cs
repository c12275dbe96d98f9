/*
 * Edits one shift record in TBOrderList: a Chinese name, a second name and a start time stored as
 * a four-digit HHmm string. The constructor keeps the record id, and the Load handler calls
 * GetOrderInfo to fill the fields, or defaults when the id is blank. The save button inserts a new
 * row or updates the row with that id, after refusing a start time another row already holds.
 * Enter moves focus from name to second name to time to save, and typing in the first name is
 * mirrored into the second while the two still match.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class OrderS : TortaVo.Common.Controls.BaseForm
    {
         /// <summary>
         /// A blank id opens the form for a new record; any other value is used as the OrderID to
         /// load and later update.
         /// </summary>
         public OrderS (string id)
        {
            InitializeComponent();
            // The form's texts go through GetLanguage only when the language flag is "1";
            // otherwise the designer captions stay.
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
            // id_ is read later by Load and by save, and decides insert versus update there.
            id_ = id;
        }

        private void OrderS_Load(object sender, EventArgs e)
        {
            // Any exception from loading is shown in a message box, and the form still opens.
            try
            {
                GetOrderInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载市别信息
        /// </summary>
        private void GetOrderInfo()
        {
            try
            {
                // Blank id: clear both names and default the start time to today at 09:30.
                if (id_.Trim() == "")
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                    dtpStrTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 09:30"));
                }
                else
                {
                    // Loads the row whose OrderID equals id_; only the first returned row is used.
                    base.SQL = "SELECT * FROM TBOrderList WHERE OrderID=" + id_;
                    using (DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, SQL))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            txtName0.Text = dt.Rows[0]["OrderName0"].ToString();
                            txtName1.Text = dt.Rows[0]["OrderName1"].ToString();
                            // StartTime holds four digits HHmm; e.g. "1730" is split into "17" and
                            // "30" and becomes today at 17:30. Any other length falls back to
                            // 09:30.
                            if (dt.Rows[0]["StartTime"].ToString().Trim().Length == 4)
                            {
                                dtpStrTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd " +
                                                                                            dt.Rows[0]["StartTime"].ToString().Trim().Substring(0, 2) +
                                                                                            ":" +
                                                                                            dt.Rows[0]["StartTime"].ToString().Trim().Substring(2, 2)));
                            }
                            else
                                dtpStrTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 09:30"));
                            
                            btnSave.Enabled = true;
                        }
                        else
                        {
                            // No row matches the id, so the fields reset and saving is disabled
                            // for this form.
                            txtName0.Text = "";
                            txtName1.Text = "";
                            dtpStrTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 09:30"));
                            btnSave.Enabled = false;
                        }
                    }
                }
                // Focus goes to the first name on every path, ready for input.
                txtName0.Focus();
            }
            catch 
            {
                // Rethrows to the Load handler, which shows the message.
                throw;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The first name is required; an empty second name is filled from it below.
                if (txtName0.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入市别中文名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                System.Data.SQLite.SQLiteParameter[] sp ;

                // A blank id means insert; otherwise the row with that id is updated.
                if (id_.Trim() == "")
                {
                    // Rejects a start time already used by any row; the time is compared as the
                    // same HHmm string that gets stored.
                    base.SQL = "SELECT COUNT(*) FROM TBOrderList WHERE StartTime='" + dtpStrTime.Value.ToString("HHmm") + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, SQL).ToString()) > 0)
                    {
                        ShowMessge(26, "当前设定的开始时间已经使用！");
                        return;
                    }

                    // EndTime is always written as "0000"; only the start time comes from the
                    // picker.
                    sp = new System.Data.SQLite.SQLiteParameter[] 
                    {
                        new System.Data.SQLite.SQLiteParameter("@OrderName0",txtName0.Text),
                        new System.Data.SQLite.SQLiteParameter("@OrderName1",txtName1.Text),
                        new System.Data.SQLite.SQLiteParameter("@StartTime",dtpStrTime.Value.ToString("HHmm")),
                        new System.Data.SQLite.SQLiteParameter("@EndTime","0000"),
                    };
                    base.SQL = "INSERT INTO TBOrderList (OrderName0,OrderName1,StartTime,EndTime)VALUES(@OrderName0,@OrderName1,@StartTime,@EndTime)"; 
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL,sp);
                }
                else
                {
                    // Same duplicate check, but excluding the row being edited, so it may keep its
                    // own start time.
                    SQL = "SELECT COUNT(*) FROM TBOrderList WHERE OrderID<>'" +
                          id_ +
                          "' AND StartTime='" +
                          dtpStrTime.Value.ToString("HHmm") +
                          "'";

                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, SQL).ToString()) > 0)
                    {
                        ShowMessge(26, "当前设定的开始时间已经使用！");
                        return;
                    }
                    sp = new System.Data.SQLite.SQLiteParameter[]
                    {
                        new System.Data.SQLite.SQLiteParameter("@OrderID",id_),
                        new System.Data.SQLite.SQLiteParameter("@OrderName0",txtName0.Text),
                        new System.Data.SQLite.SQLiteParameter("@OrderName1",txtName1.Text),
                        new System.Data.SQLite.SQLiteParameter("@StartTime",dtpStrTime.Value.ToString("HHmm")),
                        new System.Data.SQLite.SQLiteParameter("@EndTime","0000"),
                    };
                    base.SQL = "UPDATE TBOrderList SET OrderName0=@OrderName0,OrderName1=@OrderName1,StartTime=@StartTime,EndTime=@EndTime WHERE OrderID=@OrderID";  
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL,sp);
                    // Only the update path returns OK and closes the form; the insert path leaves
                    // it open.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

                // Reached by both the insert and the update paths.
                ShowMessge(6, "市别信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key; it moves focus to the next field in the chain.
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dtpStrTime.Select();
            }
        }

        private void dtpStrTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }

        /// <summary>
        /// Holds the first name's previous text, so TextChanged can tell whether the second name
        /// was still following it.
        /// </summary>
        private string lastName0_ = "";

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Example: with both boxes empty, typing "A" sets the second name to "A"; once the
            // user enters a different second name, the two no longer match and mirroring stops.
            if (txtName1.Text == lastName0_) txtName1.Text = txtName0.Text;
            lastName0_ = txtName0.Text;
        }
    }
}
