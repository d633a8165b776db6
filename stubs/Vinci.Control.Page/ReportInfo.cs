// Stand-in for the maker's Vinci.Control.Page.ReportInfo (framework): what a report page shows: the report
// definition (template file), the report's name, its data sets and extra named values (report parameters).
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace Vinci.Control.Page
{
    public partial class ReportInfo
    {
        public string TemplateName;

        public string ReportName;

        public ReportDataSource[] dataSource;

        public readonly Dictionary<string, object> ExtraParmeters = new Dictionary<string, object>();
    }
}
