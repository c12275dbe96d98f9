// Stand-in for Chart_Library.Global of the company library Chart_Library (not to be had).
// It shows the message in a message box.
using System.Windows.Forms;

namespace Chart_Library
{
    public static class Global
    {
        public static void MsgShow(string msg)
        {
            MessageBox.Show(msg);
        }
    }
}
