// Stand-in for Chart_Library.Global of the company library Chart_Library (not to be had).
// It writes the message to standard error, so that nothing modal is left open.
using System;

namespace Chart_Library
{
    public static class Global
    {
        public static void MsgShow(string msg)
        {
            Console.Error.WriteLine(msg);
        }
    }
}
