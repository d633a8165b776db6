// Stand-in for Microsoft.Reporting.WinForms.LocalReport: the report definition path, its data sets and parameters,
// kept readable (the stand-in renders no template).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public partial class LocalReport
    {
        public LocalReport()
        {
            DataSources = new Collection<ReportDataSource>();
            Parameters = new Dictionary<string, string>();
        }

        public string ReportPath { get; set; }
        public Collection<ReportDataSource> DataSources { get; private set; }

        /// <summary>Parameter name to value, as set by SetParameters.</summary>
        public Dictionary<string, string> Parameters { get; private set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
                Parameters[parameter.Name] = parameter.Values.Count > 0 ? parameter.Values[0] : null;
        }
    }
}
