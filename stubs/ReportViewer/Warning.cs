// Stand-in for Microsoft.Reporting.WinForms.Warning and CreateStreamCallback (Microsoft ReportViewer), which can't be had here.
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
        public string Code { get; internal set; }

        public string Message { get; internal set; }
    }
}
