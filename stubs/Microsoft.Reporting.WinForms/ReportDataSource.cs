// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource: one named data set of a report.
namespace Microsoft.Reporting.WinForms
{
    public partial class ReportDataSource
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
