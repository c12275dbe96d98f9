// Stand-in for Microsoft.Reporting.WinForms.LocalProcessingException (Microsoft ReportViewer), which can't be had here.
// Like the real one it says only that local processing failed; the cause is its inner exception.
using System;

namespace Microsoft.Reporting.WinForms
{
    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string cause)
            : base("An error occurred during local report processing.", new Exception(cause))
        {
        }
    }
}
