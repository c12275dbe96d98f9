using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Chart_Library.Protocol;
using TortaVo.FrontDesk;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Opens the table screen from behind the licence check: the sign-in dialog (WebLogin) is
    /// answered as a user would, then Main gets its auth and runs succeedLogin(), as it does when
    /// the platform server accepts. Main's Load (which would show the sign-in again) is detached.
    /// </summary>
    public static class TableScreen
    {
        public const string UserID = "0001";
        public const string Password = "123";

        /// <summary>
        /// Answers WebLogin with the shipped user's password and returns the Auth it builds.
        /// </summary>
        public static Auth SignIn()
        {
            WebLogin w = new WebLogin();
            Dialogs.Run(() => w.ShowDialog(), f =>
            {
                if (f == w)
                {
                    Ui.Get<ComboBox>(w, "cmbName").SelectedValue = UserID;
                    Ui.Get<TextBox>(w, "txtPW").Text = Password;
                    Ui.Click(w, "btnOK_Click");
                }
                return f.DialogResult;
            });
            return w.auth;
        }

        public static Main Open()
        {
            Auth auth = SignIn();
            Main main = new Main();
            DetachLoad(main);
            Ui.Set(main, "auth", auth);
            Dialogs.Run(() => main.succeedLogin());
            Ui.Pump();
            return main;
        }

        /// <summary>
        /// Main_Load shows the sign-in dialog and waits for the platform server (whose Cancel ends the
        /// process); a test starts behind it.
        /// </summary>
        public static void DetachLoad(Form main)
        {
            FieldInfo key = typeof(Form).GetField("LoadEvent", BindingFlags.NonPublic | BindingFlags.Static)
                ?? typeof(Form).GetField("EVENT_LOAD", BindingFlags.NonPublic | BindingFlags.Static);
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main, null);
            events.RemoveHandler(key.GetValue(null), events[key.GetValue(null)]);
        }
    }
}
