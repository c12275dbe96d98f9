// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft ReportViewer), which can't be had here.
// It shows no page: RefreshReport only renders the LocalReport to standard output (see LocalReport.Render).
// As the real viewer shows a processing error in place of the page, it writes that error to standard error.
using System;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public void RefreshReport()
        {
            Warning[] warnings;
            try
            {
                localReport.Render("Image", null, null, out warnings);
            }
            catch (LocalProcessingException e)
            {
                Console.Error.WriteLine(e.Message + " " + e.InnerException.Message);
            }
        }
    }
}
