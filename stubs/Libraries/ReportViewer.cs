// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer renderer, which cannot run here).
// A plain control that keeps the data sources it is given and, on RefreshReport, shows their rows
// as text, one row a line.
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }
    public enum PageCountMode { Estimate, Actual }
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public void Refresh() { }
    }

    public class ReportViewer : UserControl
    {
        readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        PageSettings pageSettings = new PageSettings();

        public ReportViewer() { Controls.Add(view); }

        public LocalReport LocalReport { get; } = new LocalReport();
        public PageCountMode PageCountMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public DisplayMode DisplayMode { get; private set; }

        public PageSettings GetPageSettings() => pageSettings;
        public void SetPageSettings(PageSettings pageSettings) { this.pageSettings = pageSettings; }
        public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; }

        public void RefreshReport()
        {
            // Only the rows of the data sources are shown as text. The report definition in
            // ReportPath or ReportEmbeddedResource is never read, unlike the library, which
            // renders the report from it.
            view.Lines = LocalReport.DataSources.Select(s => s.Value).OfType<DataTable>()
                .SelectMany(t => t.Rows.Cast<DataRow>())
                .Select(r => string.Join("  ", r.ItemArray.Select(v => v is byte[] b ? "[" + b.Length + " bytes]" : v.ToString())))
                .ToArray();
        }
    }
}
