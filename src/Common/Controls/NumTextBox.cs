/*
 * Rejects any typed character other than control keys, digits, a single decimal point and one
 * minus sign at the start, by marking the key press handled before the base class runs.
 */
using System.Windows.Forms;

namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 只能输入数字的文本框(可带前导负号)
    /// </summary>
    public class NumTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '.' && !this.Text.Contains("."))
                && !(e.KeyChar == '-' && this.SelectionStart == 0 && !this.Text.Contains("-")))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
