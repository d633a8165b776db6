// Stand-in for Microsoft.Reporting.WinForms.ReportParameter: one named report parameter.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public partial class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new StringCollection();
            Values.Add(value);
        }

        public string Name { get; set; }
        public StringCollection Values { get; private set; }
    }
}
