/*
 * Moves an open bill from one table to another in the SQLite data. On OK, the form checks three
 * things: the source table has TableState 2, the destination has TableState 1, and both tables'
 * types share the same OpenType. It then repoints check-in rows to the new table, writes a
 * TBTableChange record, copies the source table's bill fields onto the destination, and resets the
 * source to state 1. The source table number can be passed to the constructor and is put in the
 * box when the form loads. Pressing Enter in each box moves focus on toward the OK button.
 */
namespace TortaVo.FrontDesk
{
    using TortaVo.Common.Controls;
    using TortaVo.Common.Function;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Windows.Forms;

    public class ChangeTable : BaseForm
    {
        private ImageButton btnOK;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Table number passed by the caller; it is copied into the source box on load when it is
        /// not blank.
        /// </summary>
        private string id_ = "";
        private Label lbTable1;
        private Label lbTable2;
        private CheckBox chkPrint;
        private TextBox txtTable1;
        private TextBox txtTable2;

        /// <summary>
        /// The id argument is only stored here; it reaches the text box in ChangeTable_Load, after
        /// the controls exist.
        /// </summary>
        public ChangeTable(string id)
        {
            this.InitializeComponent();
            this.id_ = id;
        }

        /// <summary>
        /// Validates both table numbers and performs the move only when every check passes; each
        /// failed check shows a message and leaves the database untouched.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                // Blank or whitespace-only input is rejected before any query runs.
                if (this.txtTable1.Text.Trim() == "")
                {
                    this.ShowMessge(1, "请输入原餐台号！");
                    this.txtTable1.Focus();
                }
                else if (this.txtTable2.Text.Trim() == "")
                {
                    this.ShowMessge(1, "请输入新餐台号！");
                    this.txtTable2.Focus();
                }
                else
                {
                    // Reads the source table's bill fields plus the OpenType of its table type,
                    // looked up by subquery; a row comes back only while the table's TableState is
                    // 2. Row 0 of this result supplies every value later copied to the new table
                    // and logged.
                    this.b = "SELECT InputID,UserID,BookingID,Amount,CheckInTime,Deposit,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID=@TableID AND TableState=2";
                    DataTable table = SqlHelper.ExecuteTables(CommandType.Text, this.b, new SQLiteParameter[] { new SQLiteParameter("@TableID", this.txtTable1.Text.Trim()) });
                    if (table.Rows.Count == 0)
                    {
                        this.ShowMessge(1, "原餐台状态必须为使用中！");
                        this.txtTable1.Focus();
                    }
                    else
                    {
                        // The destination must exist with TableState 1; only its OpenType is read,
                        // for the comparison below.
                        this.b = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID=@TableID AND TableState=1";
                        DataTable table2 = SqlHelper.ExecuteTables(CommandType.Text, this.b, new SQLiteParameter[] { new SQLiteParameter("@TableID", this.txtTable2.Text.Trim()) });
                        if (table2.Rows.Count == 0)
                        {
                            this.ShowMessge(1, "新餐台状态必须为可用中！");
                            this.txtTable1.Focus();
                        }
                        else if (table2.Rows[0]["OpenType"].ToString().Trim() != table.Rows[0]["OpenType"].ToString().Trim())
                        {
                            this.ShowMessge(1, "因2个餐台的付款方式不一致，不能进学转台！");
                            this.txtTable1.Focus();
                        }
                        else
                        {
                            // With OpenType "0", only the single check-in named by the source
                            // table's InputID is moved. Any other OpenType moves every check-in on
                            // the source table whose IsSettle is not 1. For example, two unsettled
                            // check-ins on the source table both get the new TableID in the loop.
                            string checkInTime = Convert.ToDateTime(table.Rows[0]["CheckInTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            if (table2.Rows[0]["OpenType"].ToString().Trim() == "0")
                            {
                                this.b = "UPDATE TBCheckIn SET TableID=@TableID WHERE InputID=@InputID";
                                SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, new SQLiteParameter[] { new SQLiteParameter("@TableID", this.txtTable2.Text.Trim()), new SQLiteParameter("@InputID", table.Rows[0]["InputID"].ToString()) });
                                str = "SELECT PlaceID";
                            }
                            else
                            {
                                this.b = "SELECT InputID FROM TBCheckIn WHERE TableID=@TableID AND IsSettle<>1";
                                DataTable table3 = SqlHelper.ExecuteTables(CommandType.Text, this.b, new SQLiteParameter[] { new SQLiteParameter("@TableID", this.txtTable1.Text.Trim()) });
                                for (int i = 0; i < table3.Rows.Count; i++)
                                {
                                    this.b = "UPDATE TBCheckIn SET TableID=@TableID WHERE InputID=@InputID";
                                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, new SQLiteParameter[] { new SQLiteParameter("@TableID", this.txtTable2.Text.Trim()), new SQLiteParameter("@InputID", table3.Rows[i]["InputID"].ToString()) });
                                }
                            }
                            // Logs the move with the source table's InputID and UserID and the
                            // current local time as text.
                            SQLiteParameter[] parameters = new SQLiteParameter[5];
                            parameters[0] = new SQLiteParameter("@FromTable", this.txtTable1.Text.Trim());
                            parameters[1] = new SQLiteParameter("@ToTable", this.txtTable2.Text.Trim());
                            parameters[2] = new SQLiteParameter("@InputID", table.Rows[0]["InputID"].ToString());
                            parameters[3] = new SQLiteParameter("@UserID", table.Rows[0]["UserID"].ToString());
                            parameters[4] = new SQLiteParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            this.b = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, parameters);
                            // Copies the bill onto the destination and sets it to state 2. This
                            // can run before the source is cleared because the values come from
                            // the earlier source query, not from a fresh read of the table.
                            parameters = new SQLiteParameter[8];
                            parameters[0] = new SQLiteParameter("@InputID", table.Rows[0]["InputID"].ToString());
                            parameters[1] = new SQLiteParameter("@BookingID", table.Rows[0]["BookingID"].ToString());
                            parameters[2] = new SQLiteParameter("@Amount", table.Rows[0]["Amount"].ToString());
                            // CheckInTime was parsed and rewritten in the same yyyy-MM-dd HH:mm:ss
                            // layout used for InDate before any write; a value that cannot be
                            // parsed throws there and is handled by the catch below.
                            parameters[3] = new SQLiteParameter("@CheckInTime", checkInTime);
                            parameters[4] = new SQLiteParameter("@UserID", table.Rows[0]["UserID"].ToString());
                            parameters[5] = new SQLiteParameter("@TableState", "2");
                            parameters[6] = new SQLiteParameter("@TableID", this.txtTable2.Text.Trim());
                            parameters[7] = new SQLiteParameter("@Deposit", table.Rows[0]["Deposit"].ToString());
                            this.b = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID,Deposit=@Deposit WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, parameters);
                            // Frees the source table: state 1, empty InputID and BookingID, zero
                            // Amount and Deposit. CheckInTime and UserID are left as they were.
                            parameters = new SQLiteParameter[6];
                            parameters[0] = new SQLiteParameter("@InputID", "");
                            parameters[1] = new SQLiteParameter("@BookingID", "");
                            parameters[2] = new SQLiteParameter("@Amount", "0");
                            parameters[3] = new SQLiteParameter("@TableState", "1");
                            parameters[4] = new SQLiteParameter("@TableID", this.txtTable1.Text.Trim());
                            parameters[5] = new SQLiteParameter("@Deposit", "0");
                            this.b = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(CommandType.Text, this.b, parameters);
                            if (this.chkPrint.Checked)
                            {
                            }
                            // The form closes only after all writes have completed.
                            this.ShowMessge(1, "餐台更换成功！");
                            base.Close();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from parsing or SQL is shown as its raw message, and the form
                // stays open.
                MessageBox.Show(exception.Message);
            }
        }

        private void ChangeTable_Load(object sender, EventArgs e)
        {
            try
            {
                // A blank id leaves the source box empty for the user to fill in.
                if (this.id_.Trim() != "")
                {
                    this.txtTable1.Text = this.id_;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Enter in the source box moves focus to the destination box, and Enter there moves it to
        /// OK, so both numbers can be typed without a mouse.
        /// </summary>
        private void txtTable1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtTable2.Select();
            }
        }

        private void txtTable2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Selecting only focuses the button; the user still has to press it to run the
                // move.
                this.btnOK.Select();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeTable));
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.txtTable2 = new System.Windows.Forms.TextBox();
            this.lbTable2 = new System.Windows.Forms.Label();
            this.txtTable1 = new System.Windows.Forms.TextBox();
            this.lbTable1 = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(162, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 29);
            this.btnOK.TabIndex = 163;
            this.btnOK.Text = "确  定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtTable2
            // 
            this.txtTable2.Location = new System.Drawing.Point(95, 59);
            this.txtTable2.Name = "txtTable2";
            this.txtTable2.Size = new System.Drawing.Size(155, 21);
            this.txtTable2.TabIndex = 161;
            this.txtTable2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTable2_KeyPress);
            // 
            // lbTable2
            // 
            this.lbTable2.BackColor = System.Drawing.Color.Transparent;
            this.lbTable2.Location = new System.Drawing.Point(9, 56);
            this.lbTable2.Name = "lbTable2";
            this.lbTable2.Size = new System.Drawing.Size(80, 24);
            this.lbTable2.TabIndex = 162;
            this.lbTable2.Text = "新餐台";
            this.lbTable2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTable1
            // 
            this.txtTable1.Location = new System.Drawing.Point(95, 17);
            this.txtTable1.Name = "txtTable1";
            this.txtTable1.Size = new System.Drawing.Size(155, 21);
            this.txtTable1.TabIndex = 159;
            this.txtTable1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTable1_KeyPress);
            // 
            // lbTable1
            // 
            this.lbTable1.BackColor = System.Drawing.Color.Transparent;
            this.lbTable1.Location = new System.Drawing.Point(9, 14);
            this.lbTable1.Name = "lbTable1";
            this.lbTable1.Size = new System.Drawing.Size(80, 24);
            this.lbTable1.TabIndex = 160;
            this.lbTable1.Text = "原餐台";
            this.lbTable1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new System.Drawing.Point(11, 118);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(96, 16);
            this.chkPrint.TabIndex = 164;
            this.chkPrint.Text = "打印通知后台";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkPrint.Visible = false;
            // 
            // ChangeTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 155);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtTable2);
            this.Controls.Add(this.lbTable2);
            this.Controls.Add(this.txtTable1);
            this.Controls.Add(this.lbTable1);
            this.Name = "ChangeTable";
            this.Text = "更换餐台";
            this.Load += new System.EventHandler(this.ChangeTable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
