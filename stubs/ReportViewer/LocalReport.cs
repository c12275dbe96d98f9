// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Microsoft ReportViewer), which can't be had here.
// It renders no page: Render writes the report's name, each parameter and each data row to standard output,
// one line each, and creates no stream.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportEmbeddedResource { get; set; }

        public Collection<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                if (p == null) continue;
                this.parameters.RemoveAll(q => q.Name == p.Name);
                this.parameters.Add(p);
            }
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            Console.WriteLine("report " + ReportEmbeddedResource);
            foreach (ReportParameter p in parameters)
                Console.WriteLine(p.Name + "=" + string.Join(",", p.Values.Cast<string>()));
            foreach (ReportDataSource ds in dataSources)
            {
                IEnumerable rows = ds.Value as IEnumerable;
                DataTable table = ds.Value as DataTable;
                if (table != null) rows = table.Rows;
                if (rows == null) continue;
                foreach (object row in rows)
                {
                    DataRow dr = row as DataRow;
                    Console.WriteLine(ds.Name + ": " + (dr != null ? string.Join("\t", dr.ItemArray) : Convert.ToString(row)));
                }
            }
        }
    }
}
