/*
 * Maintains the TBPrint printer list in one form: a read-only grid shows the rows, and a single
 * text box holds the selected printer's name, with its PrintID kept in the box's Tag. GetPrintInfo
 * reloads the grid and reselects a row by id. The new, edit and delete buttons each change the
 * table and then call it, so the grid and box show the result. Clicking a grid row copies that row
 * into the box, and focus entering any of the three buttons is handed back to the text box.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class PrintM : TortaVo.Common.Controls.BaseForm
    {
        public PrintM()
        {
            InitializeComponent();
            // The form's texts go through GetLanguage only when the language flag is "1".
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
        }

        private void PrintM_Load(object sender, EventArgs e)
        {
            try
            {
                // With AutoGenerateColumns off, the grid keeps the designer's three columns, bound
                // by DataPropertyName.
                gvPrint.AutoGenerateColumns = false;
                GetPrintInfo("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取打印机列表
        /// </summary>
        /// <param name="id">当前选择的打印机ID</param>
        private void GetPrintInfo(string id)
        {
            // The Tag carries the selected PrintID; an empty Tag means nothing is selected, which
            // edit and delete check for.
            txtPrintName.Tag = "";
            txtPrintName.Text = "";

            base.SQL = "SELECT * FROM TBPrint";
            using (DataTable dt = SqlHelper.ExecuteTables(CommandType.Text, SQL))
            {
                gvPrint.DataSource = dt;
                // With no rows, edit and delete are disabled and the box stays blank.
                if (dt.Rows.Count == 0)
                {
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                }
                else
                {
                    //默认选择第一行数据
                    if (id.Trim() == "")
                    {
                        txtPrintName.Tag = gvPrint.Rows[0].Cells["PrintID"].Value.ToString();
                        txtPrintName.Text = gvPrint.Rows[0].Cells["PrintName"].Value.ToString();
                    }
                    else
                    {
                        // Reselect the row with the given id; if none matches, e.g. just deleted,
                        // the first row is used instead.
                        DataRow[] row = dt.Select("PrintID=" + id);
                        if (row.Length > 0)
                        {
                            txtPrintName.Tag = row[0]["PrintID"].ToString();
                            txtPrintName.Text = row[0]["PrintName"].ToString();
                        }
                        else
                        {
                            txtPrintName.Tag = gvPrint.Rows[0].Cells["PrintID"].Value.ToString();
                            txtPrintName.Text = gvPrint.Rows[0].Cells["PrintName"].Value.ToString();
                        }
                    }

                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 新增打印机信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            string id = "";
            try
            {
                if (txtPrintName.Text.Trim() == "")
                {
                    ShowMessge(5, "请输入打印机名称！");
                    txtPrintName.Focus();
                    return;
                }
                // The insert and a query for the highest printid run as one batch, so
                // ExecuteScalar returns the new row's id for reselection. Width and count start at
                // 0, and single quotes in the name are doubled.
                base.SQL = "INSERT INTO TBPrint (PrintName,PrintWidth,PrintCount)VALUES('" + txtPrintName.Text.Replace("'", "''") + "',0,0);select printid from [TBPrint] order by printid desc limit 1;";
                id = SqlHelper.ExecuteScalar(CommandType.Text, SQL).ToString();
                // Reloading with the new id selects the row just added.
                GetPrintInfo(id);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Whenever this button gains focus, focus is handed back to the name box.
        /// </summary>
        private void btnNew_Enter(object sender, EventArgs e)
        {
            txtPrintName.Focus();
        }

        private void btnEdit_Enter(object sender, EventArgs e)
        {
            txtPrintName.Focus();
        }

        private void btnDel_Enter(object sender, EventArgs e)
        {
            txtPrintName.Focus();
        }

        /// <summary>
        /// 删除打印机信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty Tag means no printer is selected.
                if (txtPrintName.Tag.ToString().Trim() == "")
                {
                    ShowMessge(1, "请选择要删除的打印机信息！");
                    txtPrintName.Focus();
                    return;
                }
                // The row is deleted only if the user answers Yes.
                if (ShowMessge(2, "您确实要删除当前打印机信息吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    base.SQL = "DELETE FROM TBPrint WHERE PrintID=" + txtPrintName.Tag.ToString();
                    SqlHelper.ExecuteNonQuery(CommandType.Text, SQL);

                    // Reloads with the deleted id; since it no longer matches, the first remaining
                    // row is selected, or the box clears if none are left.
                    GetPrintInfo(txtPrintName.Tag.ToString());
                    ShowMessge(3, "打印机删除成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtPrintName.Tag.ToString().Trim() == "")
                {
                    ShowMessge(4, "请选择要修改的打印机信息！");
                    txtPrintName.Focus();
                    return;
                }
                // Only the name changes; the row is matched by the id kept in the Tag.
                base.SQL = "UPDATE TBPrint SET PrintName='" + txtPrintName.Text.Replace("'", "''") + "' WHERE PrintID=" + txtPrintName.Tag.ToString();
                SqlHelper.ExecuteNonQuery(CommandType.Text, SQL);

                GetPrintInfo(txtPrintName.Tag.ToString());
                ShowMessge(6, "打印机修改成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvPrint_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Reads the grid's current row rather than the clicked row index, and copies its
                // name and id into the box.
                txtPrintName.Text = gvPrint.CurrentRow.Cells["PrintName"].Value.ToString();
                txtPrintName.Tag = gvPrint.CurrentRow.Cells["PrintID"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } 
        }
    }
}
