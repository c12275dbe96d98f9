// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource (Microsoft ReportViewer), which can't be had here.
namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }
}
