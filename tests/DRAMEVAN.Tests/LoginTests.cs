/*
 * Drives the Login form without a user. SignIn shows the form, picks TableScreen.UserID in
 * cmbName, types the password, runs the OK handler and returns the texts of any dialogs that
 * Dialogs.Run caught. Each test first clears ParamInfo.USER_ID, so an accepted sign-in shows as
 * that static being filled in and a refused one as it staying empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TortaVo;
using TortaVo.Common.Function;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The local sign-in (Login, opened again after a shift hand-over) against the shipped database (src/TortaVo.sql).
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Opens Login, enters the password for the shipped user and presses OK; returns the dialogs seen.
        /// </summary>
        private static List<string> SignIn(string password, out DialogResult result)
        {
            // The lambda fills this local because C# does not let a lambda assign an out
            // parameter; it is copied to result after Run returns.
            DialogResult r = DialogResult.None;
            List<string> seen = Dialogs.Run(() =>
            {
                using (Login f = new Login())
                {
                    f.Show();
                    Ui.Pump();
                    Ui.Get<ComboBox>(f, "cmbName").SelectedValue = TableScreen.UserID;
                    Ui.Get<TextBox>(f, "txtPW").Text = password;
                    Ui.Click(f, "btnOK_Click");
                    // This is read inside the using block, before the form is disposed.
                    r = f.DialogResult;
                }
            });
            result = r;
            return seen;
        }

        [Fact]
        public void RightPasswordSignsIn()
        {
            ParamInfo.USER_ID = "";
            DialogResult result;
            List<string> seen = SignIn(TableScreen.Password, out result);
            Assert.Empty(seen);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(TableScreen.UserID, ParamInfo.USER_ID);
            Assert.Equal("管理员", ParamInfo.USER_NAME);
            Assert.Equal("01", ParamInfo.PLACE_ID);
            Assert.Equal("01", ParamInfo.COUNTER_ID);
            Assert.Equal("0", ParamInfo.ISDIRECTLY);
        }

        [Fact]
        public void WrongAndEmptyPasswordsAreRefused()
        {
            // Each case pairs a password with text the dialog must contain; a lone space is
            // expected to get a different message than a wrong password.
            foreach (string[] c in new[] { new[] { "124", "密码错误！" }, new[] { " ", "请输入密码！" } })
            {
                // Cleared on every pass so an id left by an earlier case cannot hide a refusal.
                ParamInfo.USER_ID = "";
                DialogResult result;
                List<string> seen = SignIn(c[0], out result);
                Assert.NotEqual(DialogResult.OK, result);
                Assert.Contains(seen, s => s.Contains(c[1]));
                Assert.Equal("", ParamInfo.USER_ID);
            }
        }
    }
}
