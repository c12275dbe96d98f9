// Stand-in for Microsoft.Reporting.WinForms.ReportParameter (Microsoft ReportViewer), which can't be had here.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Keeps a parameter's name and the single value it was given.
    /// </summary>
    public class ReportParameter
    {
        private readonly StringCollection values = new StringCollection();

        public ReportParameter(string name, string value)
        {
            Name = name;
            values.Add(value);
        }

        public string Name { get; set; }

        public StringCollection Values
        {
            get { return values; }
        }
    }
}
