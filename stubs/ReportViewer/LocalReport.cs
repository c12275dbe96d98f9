// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Microsoft ReportViewer), which can't be had here.
// It renders no page: Render writes the report's name, each parameter and each data row to standard output,
// one line each, and creates no stream. Like the real one it reads the report definition (.rdlc) from the
// assembly that sets ReportEmbeddedResource, and fails when it is missing, when a parameter set is not declared
// in it, or when a data set it declares gets no data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();
        private string reportEmbeddedResource;
        private Assembly resourceAssembly;
        private XmlDocument definition;

        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                resourceAssembly = Assembly.GetCallingAssembly();
                definition = null;
            }
        }

        public Collection<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declared = Declared("ReportParameter");
            foreach (ReportParameter p in parameters)
            {
                if (p == null) continue;
                if (!declared.Contains(p.Name))
                    throw new LocalProcessingException("An attempt was made to set a report parameter '" + p.Name + "' that is not defined in this report.");
                this.parameters.RemoveAll(q => q.Name == p.Name);
                this.parameters.Add(p);
            }
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            foreach (string name in Declared("DataSet"))
                if (!dataSources.Any(ds => ds.Name == name))
                    throw new LocalProcessingException("A data source instance has not been supplied for the data source '" + name + "'.");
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

        // The Name of each element of that kind (ReportParameter, DataSet) in the definition.
        private List<string> Declared(string element)
        {
            if (definition == null)
            {
                Stream stream = resourceAssembly == null || reportEmbeddedResource == null ? null : resourceAssembly.GetManifestResourceStream(reportEmbeddedResource);
                if (stream == null)
                    throw new LocalProcessingException("The report definition for report '" + reportEmbeddedResource + "' has not been specified");
                XmlDocument doc = new XmlDocument();
                using (stream) doc.Load(stream);
                definition = doc;
            }
            return definition.GetElementsByTagName(element, definition.DocumentElement.NamespaceURI)
                .Cast<XmlElement>().Select(e => e.GetAttribute("Name")).ToList();
        }
    }
}
