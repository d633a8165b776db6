// Stand-in for Microsoft.Reporting.WinForms.ReportViewer: shows the report plainly, one tab with the parameters and
// one tab per data set, each in a grid (no template is rendered); a data set the report definition does not declare is refused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public partial class ReportViewer : UserControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(tabs);
        }

        public LocalReport LocalReport { get; private set; }

        public void RefreshReport()
        {
            // This throws at once, in the caller, for a missing definition or an undeclared data
            // set; the real WinForms viewer processes in the background and reports such errors in
            // its own area through ReportError.
            HashSet<string> declared = LocalReport.Declared("DataSet");
            foreach (ReportDataSource source in LocalReport.DataSources)
                if (!declared.Contains(source.Name))
                    throw new InvalidOperationException("The data set '" + source.Name + "' is not declared in " + LocalReport.ReportPath);
            tabs.TabPages.Clear();
            DataTable parameters = new DataTable("Parameters");
            parameters.Columns.Add("Name");
            parameters.Columns.Add("Value");
            foreach (var parameter in LocalReport.Parameters) parameters.Rows.Add(parameter.Key, parameter.Value);
            AddPage("Parameters", parameters);
            foreach (ReportDataSource source in LocalReport.DataSources) AddPage(source.Name, source.Value);
        }

        private void AddPage(string title, object data)
        {
            TabPage page = new TabPage(title);
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                DataSource = data
            };
            page.Controls.Add(grid);
            tabs.TabPages.Add(page);
        }
    }
}
