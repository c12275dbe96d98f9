/*
 * Lets the user tick remarks from TBRemark rows of type 0 and writes the choice back onto the
 * owner form. The load handler binds the rows to the checked list. The save handler joins the
 * checked names and IDs with "/" into the Text and Tag of the owner's "txtRemark" label, then
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.BackOffice.BaseInfo
{
    public partial class AddMoreS : TortaVo.Common.Controls.BaseForm
    {
        private string sql = "";

        public AddMoreS()
        {
            InitializeComponent();
            if (ParamInfo.LANGUAGE_FLAG == "1")
            {
                GetLanguage(this);
            }
        }

        private void AddMoreS_Load(object sender, EventArgs e)
        {
            try
            {
                sql = "SELECT * FROM TBRemark WHERE RemarkType=0 ORDER BY RemarkID";
                chkMore.DataSource = SqlHelper.ExecuteTables(CommandType.Text, sql);
                // The display column depends on the language flag, e.g. flag "1" shows column
                // RemarkName1.
                chkMore.DisplayMember = "RemarkName" + ParamInfo.LANGUAGE_FLAG;
                chkMore.ValueMember = "RemarkID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string TagStr = "";
            string MessageStr = "";
            try
            {
                for (int i = 0; i < chkMore.Items.Count; i++)
                {
                    if (chkMore.GetItemChecked(i))
                    {
                        // Selecting the checked row makes SelectedValue return that row's
                        // RemarkID.
                        chkMore.SetSelected(i, true);
                        TagStr = TagStr + chkMore.SelectedValue + "/";
                        MessageStr = MessageStr + chkMore.GetItemText(chkMore.Items[i]) + "/";
                    }
                }
                // Searches the owner's whole control tree, so Owner must be set or the exception
                // is shown and the form stays open; with no match the form closes without writing.
                Control[] lb = Owner.Controls.Find("txtRemark", true);
                if (lb.Length > 0)
                {
                    // Drops the trailing "/": checked IDs 3 and 7 build "3/7/" and store Tag
                    // "3/7"; with nothing checked both are cleared.
                    if (MessageStr.Length > 0)
                    {
                        ((Label)lb[0]).Text = MessageStr.Substring(0, MessageStr.Length - 1);
                        ((Label)lb[0]).Tag = TagStr.Substring(0, TagStr.Length - 1);
                    }
                    else
                    {
                        ((Label)lb[0]).Text = "";
                        ((Label)lb[0]).Tag = "";
                    }
                }
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
