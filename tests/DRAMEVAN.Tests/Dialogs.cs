using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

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
        /// Opens a back-office form as the menu does (Main.ShowSubForm: the type "TortaVo.BackOffice." + MenuPath made by
        /// Activator.CreateInstance, then shown) and lets its Load run; no error box may appear.
        /// </summary>
        public static Form Open(string menuPath)
        {
            Form form = (Form)Activator.CreateInstance(typeof(TortaVo.Login).Assembly.GetType("TortaVo.BackOffice." + menuPath, true));
            NoError(Run(() =>
            {
                form.Show();
                Ui.Pump();
            }));
            return form;
        }

        /// <summary>
        /// Clicks a handler of a form; a program dialog it opens is handed to drive (the boxes opened meanwhile are answered
        /// with box), then closed with OK; message boxes are answered with box. Returns the texts of all boxes and dialogs seen.
        /// </summary>
        public static List<string> Click(Form form, string handler, Action<Form> drive = null, DialogResult box = DialogResult.Yes)
        {
            List<string> inner = new List<string>();
            List<string> seen = Run(() => Ui.Click(form, handler), f =>
            {
                if (drive != null && IsProgram(f))
                {
                    inner.AddRange(Run(() => drive(f), b => box));
                    return DialogResult.OK;
                }
                return box;
            });
            return seen.Concat(inner).ToList();
        }

        /// <summary>Answers a message box Yes (to a question) and cancels a dialog the test does not drive.</summary>
        public static DialogResult Other(Form f)
        {
            return IsProgram(f) ? DialogResult.Cancel : DialogResult.Yes;
        }

        /// <summary>No error box among the texts seen: caught exceptions are shown captioned "系统错误" (Main.ShowSubForm: "ERROR").</summary>
        public static void NoError(List<string> seen)
        {
            Assert.True(!seen.Any(s => s.StartsWith("系统错误") || s.StartsWith("ERROR")), string.Join("\n", seen));
        }

        static bool IsProgram(Form f)
        {
            return f.GetType().Assembly == typeof(TortaVo.Login).Assembly;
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
