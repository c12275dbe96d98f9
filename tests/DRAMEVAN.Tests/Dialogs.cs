using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Runs an action on the test thread while a timer answers every modal dialog it opens
    /// (message boxes and forms shown with ShowDialog), so nothing blocks under Xvfb.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Runs action; each dialog that opens is handed to answer (or closed with its default) and its text recorded.
        /// </summary>
        public static List<string> Run(Action action, Func<Form, DialogResult> answer = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Visible || !f.Modal)
                    {
                        continue;
                    }
                    seen.Add(TextOf(f));
                    DialogResult result = answer != null ? answer(f) : DialogResult.Cancel;
                    f.DialogResult = result == DialogResult.None ? DialogResult.Cancel : result;
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// The caption and all texts shown on a dialog, one string.
        /// </summary>
        public static string TextOf(Control c)
        {
            string s = c.Text;
            // Mono's message box draws its message itself instead of in a child control.
            System.Reflection.FieldInfo message = c.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (message != null)
            {
                s += "\n" + message.GetValue(c);
            }
            foreach (Control child in c.Controls)
            {
                s += "\n" + TextOf(child);
            }
            return s;
        }
    }
}
