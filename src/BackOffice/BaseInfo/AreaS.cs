/*
 * A dialog that creates or edits one row of TBTableArea: two area names, an order number and a
 * comma-joined list of place IDs picked in a checked list. An empty id passed to the constructor
 * means a new area; any other id is looked up by AreaID when the form loads. On load, GetPlaceInfo
 * binds the checked list to TBPlace rows with IsFront='1'. The stored PlaceID string is split to
 * re-check items, and on save the checked items are joined back into that string and written with
 * a parameterised INSERT or UPDATE. Every query is built in the shared strSql field just before it
 * runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.BackOffice.BaseInfo
{
    public class AreaS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Holds the statement about to be run; each method overwrites it right before use, so no
        /// value carries over between calls.
        /// </summary>
        private string strSql = "";
        private System.Windows.Forms.Label lbOrder;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbName0;
        private TortaVo.Common.Controls.NumTextBox txtOrder;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.Button btnPlace;
        private System.Windows.Forms.Label lbPlace;
        private System.Windows.Forms.CheckedListBox cmbPlace;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// AreaID of the row being edited; "" selects insert mode in both AreaS_Load and
        /// btnSave_Click.
        /// </summary>
        private string id_ = "";

        public AreaS(string id)
        {
            this.InitializeComponent();

            //加载语言
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                this.GetLanguage(this);
            }

            // Stored after InitializeComponent; it is first read in AreaS_Load, which runs only
            // when the form is shown.
            this.id_ = id;
        }

        #region 操作区域信息

        /*============================================
         *                 打开窗口
         *============================================*/

        #region 打开窗口
        private void AreaS_Load(object sender, EventArgs e)
        {
            try
            {
                int i = 0;

                // Clears any checks before the list is rebound, so an edit starts from an
                // unchecked list.
                for (i = 0; i < this.cmbPlace.Items.Count; i++)
                {
                    this.cmbPlace.SetItemChecked(i, false);
                }

                this.GetPlaceInfo();

                // With no front place rows there is nothing to assign, so save is disabled and the
                // name and order fields are not filled.
                if (this.cmbPlace.Items.Count == 0)
                {
                    this.btnSave.Enabled = false;
                    return;
                }

                if (this.id_ == "")
                {
                    this.txtName0.Text = "";
                    this.txtName1.Text = "";
                    this.txtOrder.Text = "1";
                }
                else
                {
                    // The id is embedded as a literal with quotes doubled, so O'x becomes 'O''x'.
                    this.strSql = "SELECT * FROM TBTableArea WHERE AreaID='" + this.id_.Replace("'", "''") + "'";

                    DataTable dataTemp = SqlHelper.ExecuteTables(CommandType.Text, this.strSql);
                    if (dataTemp.Rows.Count > 0)
                    {
                        // Setting txtName0 fires txtName0_TextChanged, which may copy the name
                        // into txtName1; the next line then overwrites it with the stored value.
                        this.txtName0.Text = dataTemp.Rows[0]["AreaName0"].ToString();

                        this.txtName1.Text = dataTemp.Rows[0]["AreaName1"].ToString();

                        this.txtOrder.Text = dataTemp.Rows[0]["OrderID"].ToString();

                        string strPlaceID = dataTemp.Rows[0]["PlaceID"].ToString();
                        // PlaceID is stored as e.g. "2,5", which gives ["2","5"]; Split always
                        // returns at least one entry.
                        string[] strID = strPlaceID.Split(',');
                        if (strID.Length > 0)
                        {
                            for (i = 0; i < strID.Length; i++)
                            {
                                // Setting SelectedValue moves the selection to the item with that
                                // PlaceID; an ID with no matching item leaves SelectedIndex below
                                // zero and is skipped. The selection ends on the last matched
                                // item.
                                this.cmbPlace.SelectedValue = strID[i];
                                if (this.cmbPlace.SelectedIndex >= 0)
                                {
                                    this.cmbPlace.SetItemChecked(this.cmbPlace.SelectedIndex, true);
                                }
                            }
                        }
                    }
                }

                this.txtName0.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// 加载收银台信息
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {
                // The display column depends on the language flag; with flag "1" this reads
                // PlaceName1 aliased as PlaceName, so DisplayMember stays the same for both
                // languages.
                this.strSql = "SELECT PlaceID,PlaceName" +
                              ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace WHERE IsFront='1'";

                this.cmbPlace.DataSource = SqlHelper.ExecuteTables(CommandType.Text, this.strSql);
                this.cmbPlace.DisplayMember = "PlaceName";
                this.cmbPlace.ValueMember = "PlaceID";
            }
            catch
            {
                // Rethrows so the failure is shown by AreaS_Load's catch.
                throw;
            }
        }

        #endregion

        /*============================================
         *                 保存区域信息
         *============================================*/

        #region 保存区域信息
        /// <summary>
        /// 保存区域信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The first name is the only required field; the other fields are filled in or
                // reset below.
                if (this.txtName0.Text.Trim() == "")
                {
                    this.ShowMessge(5, "请输入中文区域名称！");
                    this.txtName0.Focus();
                    return;
                }

                if (this.txtName1.Text.Trim() == "")
                {
                    // A blank second name is saved as a copy of the first.
                    this.txtName1.Text = this.txtName0.Text;
                }

                // If the order text fails this check, it is reset to "1" and nothing is saved.
                if (!this.gf.IsNnumeric(this.txtOrder.Text))
                {
                    this.txtOrder.Text = "1";
                    MessageBox.Show("顺序号必须为数字！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtOrder.Focus();
                    return;
                }

                string strPlaces = "";

                int i = 0;
                for (i = 0; i < this.cmbPlace.Items.Count; i++)
                {
                    if (this.cmbPlace.GetItemChecked(i))
                    {
                        // Selecting item i makes SelectedValue its PlaceID; with items 2 and 5
                        // checked, the loop builds "2,5,".
                        this.cmbPlace.SelectedIndex = i;

                        strPlaces += this.cmbPlace.SelectedValue.ToString() + ",";
                    }
                }

                // Stops when no item is checked, so a saved area always has at least one place.
                if (strPlaces.Trim() == "")
                {
                    this.ShowMessge(20, "请选择吧台信息！");
                    return;
                }

                // Drops the trailing comma, giving "2,5", which is the form that AreaS_Load
                // splits.
                strPlaces = strPlaces.Substring(0, strPlaces.Length - 1);

                if (this.id_ == "")
                {
                    SQLiteParameter[] parameters = 
                    {
                       new SQLiteParameter("@AreaName0", this.txtName0.Text),                            
                       new SQLiteParameter("@AreaName1", this.txtName1.Text),
                       new SQLiteParameter("@OrderID", this.txtOrder.Text),
                       new SQLiteParameter("@PlaceID", strPlaces)                  
                    };

                    this.strSql = "INSERT INTO TBTableArea (AreaName0,AreaName1,OrderID,PlaceID)" +
                        "VALUES(@AreaName0,@AreaName1,@OrderID,@PlaceID)";
                    
                    // After an insert the form stays open for the next area: the names are cleared
                    // and the order number is advanced, e.g. "3" becomes "4".
                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.strSql, parameters);

                    this.ShowMessge(6, "区域信息新建成功！");

                    this.txtName0.Text = "";
                    this.txtName1.Text = "";
                    this.txtOrder.Text = Convert.ToInt32(Convert.ToInt32(this.txtOrder.Text) + 1).ToString();
                    this.txtName0.Focus();

                    return;
                }
                else
                {
                    // Updates the row keyed by id_; all four editable columns are rewritten.
                    SQLiteParameter[] parameters = 
                   {
                       new SQLiteParameter("@AreaID", this.id_),
                       new SQLiteParameter("@AreaName0", this.txtName0.Text),
                       new SQLiteParameter("@AreaName1", this.txtName1.Text),
                       new SQLiteParameter("@OrderID", this.txtOrder.Text),
                       new SQLiteParameter("@PlaceID", strPlaces)
                   };

                    this.strSql = "UPDATE TBTableArea SET " +
                        "AreaName0=@AreaName0," +
                        "AreaName1=@AreaName1," +
                        "OrderID=@OrderID," +
                        "PlaceID=@PlaceID" +
                        " WHERE AreaID=@AreaID";

                    SqlHelper.ExecuteNonQuery(CommandType.Text, this.strSql, parameters);

                    // The form is closed before the confirmation message is shown.
                    this.Close();

                    this.ShowMessge(6, "区域信息修改成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region 内部函数

        /*============================================
         *               切换文本框
         *============================================*/

        #region 切换文本框
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus through the fields in the order first name, second name,
            // order, save.
            if (e.KeyChar == 13)
            {
                this.txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtOrder.Select();
            }
        }

        private void txtOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSave.Select();
            }
        }
        #endregion

        /*============================================
         *        改变中文名称，则英文名称自动变
         *============================================*/

        #region 改变中文名称，则英文名称自动变
        private string lastName0_ = "";

        /// <summary>
        /// Keeps txtName1 following txtName0 while the two still match. With both empty, typing
        /// "Hall" fills both; once the user types a different second name, the comparison fails and
        /// the mirroring stops.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            if (this.txtName1.Text == lastName0_) this.txtName1.Text = this.txtName0.Text;
            lastName0_ = this.txtName0.Text;
        }
        #endregion

        /*============================================
         *        增加打印机
         *============================================*/

        #region 增加打印机
        private void btnPlace_Click(object sender, EventArgs e)
        {
            // Opens PlaceS in new-record mode; any result other than No reloads the place list, so
            // a newly added place appears.
            using (PlaceS placeAdd = new PlaceS(""))
            if (placeAdd.ShowDialog() != DialogResult.No)
            {
                this.GetPlaceInfo();
            }
        }

        /// <summary>
        /// Swaps the background image on hover and restores it when the pointer leaves.
        /// </summary>
        private void btnPlace_MouseLeave(object sender, EventArgs e)
        {
            this.btnPlace.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }

        private void btnPlace_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnPlace.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and attaches every handler, including Load. btnPlace is
        /// created hidden, so its click handler is reached only if it is made visible elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaS));
            this.lbOrder = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtOrder = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnPlace = new System.Windows.Forms.Button();
            this.lbPlace = new System.Windows.Forms.Label();
            this.cmbPlace = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();

            this.lbOrder.Location = new System.Drawing.Point(3, 75);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new System.Drawing.Size(145, 15);
            this.lbOrder.TabIndex = 32;
            this.lbOrder.Text = "顺序号";
            this.lbOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.txtName1.Location = new System.Drawing.Point(161, 43);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(173, 21);
            this.txtName1.TabIndex = 31;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);

            this.txtName0.Location = new System.Drawing.Point(161, 13);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 30;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);

            this.lbName1.Location = new System.Drawing.Point(3, 45);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 29;
            this.lbName1.Text = "区域名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lbName0.Location = new System.Drawing.Point(3, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 28;
            this.lbName0.Text = "区域名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.txtOrder.Location = new System.Drawing.Point(161, 73);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(173, 21);
            this.txtOrder.TabIndex = 34;
            this.txtOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrder_KeyPress);

            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(247, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.btnPlace.BackColor = System.Drawing.Color.Transparent;
            this.btnPlace.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
            this.btnPlace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlace.FlatAppearance.BorderSize = 0;
            this.btnPlace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlace.Location = new System.Drawing.Point(340, 109);
            this.btnPlace.Name = "btnPlace";
            this.btnPlace.Size = new System.Drawing.Size(15, 15);
            this.btnPlace.TabIndex = 116;
            this.btnPlace.Tag = "添加打印机";
            this.btnPlace.UseVisualStyleBackColor = false;
            this.btnPlace.Visible = false;
            this.btnPlace.MouseLeave += new System.EventHandler(this.btnPlace_MouseLeave);
            this.btnPlace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPlace_MouseMove);
            this.btnPlace.Click += new System.EventHandler(this.btnPlace_Click);

            this.lbPlace.Location = new System.Drawing.Point(10, 109);
            this.lbPlace.Name = "lbPlace";
            this.lbPlace.Size = new System.Drawing.Size(145, 15);
            this.lbPlace.TabIndex = 115;
            this.lbPlace.Text = "所属收银台";
            this.lbPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.Location = new System.Drawing.Point(161, 106);
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Size = new System.Drawing.Size(173, 148);
            this.cmbPlace.TabIndex = 117;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 312);
            this.Controls.Add(this.cmbPlace);
            this.Controls.Add(this.btnPlace);
            this.Controls.Add(this.lbPlace);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "AreaS";
            this.Text = "房台区域管理";
            this.Load += new System.EventHandler(this.AreaS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
