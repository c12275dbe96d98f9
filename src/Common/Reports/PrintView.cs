/*
 * Loads an embedded RDLC report into the ReportViewer when the form opens, binding one table of
 * the given DataSet and the name/value parameter pairs; the constructor only stores its arguments,
 * so nothing is read until Load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TortaVo.Common.Reports
{
    /// <summary>
    /// 打印预览：显示报表 TortaVo.Common.Reports.{reportName}.rdlc，数据源为 ds 中同名的表
    /// (名为 dsReport_reportName)，参数取 parameters 每行的 [名称, 值]。
    /// </summary>
    public partial class PrintView : Form
    {
        private string reportName;
        private DataSet ds;
        private string[,] parameters;

        public PrintView(string reportName, DataSet ds, string[,] parameters)
        {
            InitializeComponent();
            this.reportName = reportName;
            this.ds = ds;
            this.parameters = parameters;
        }

        private void PrintView_Load(object sender, EventArgs e)
        {
            LocalReport lr = this.reportViewer1.LocalReport;
            lr.ReportEmbeddedResource = "TortaVo.Common.Reports." + reportName + ".rdlc";
            lr.DataSources.Add(new ReportDataSource("dsReport_" + reportName, ds.Tables[reportName]));
            // GetLength(0) is the row count of the n-by-2 array, so {{"A","1"},{"B","2"}} yields
            // two parameters, A=1 and B=2.
            ReportParameter[] rp = new ReportParameter[parameters.GetLength(0)];
            for (int i = 0; i < rp.Length; i++)
            {
                rp[i] = new ReportParameter(parameters[i, 0], parameters[i, 1]);
            }
            lr.SetParameters(rp);
            this.reportViewer1.RefreshReport();
        }
    }
}
