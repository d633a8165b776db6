// Stand-in for Microsoft.Reporting.WinForms.LocalReport: the report definition path, its data sets and parameters,
// kept readable. The definition file (.rdlc) is read as the real one reads it: a missing file is refused, and so is a
// parameter or data set that it does not declare (the stand-in renders no template).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml;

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
            HashSet<string> declared = Declared("ReportParameter");
            foreach (ReportParameter parameter in parameters)
            {
                if (!declared.Contains(parameter.Name))
                    throw new ArgumentException("The report parameter '" + parameter.Name + "' is not declared in " + ReportPath);
                Parameters[parameter.Name] = parameter.Values.Count > 0 ? parameter.Values[0] : null;
            }
        }

        /// <summary>The names of the elements of the kind (ReportParameter, DataSet) that the definition at ReportPath declares.</summary>
        internal HashSet<string> Declared(string kind)
        {
            if (string.IsNullOrEmpty(ReportPath) || !File.Exists(ReportPath))
                throw new FileNotFoundException("The report definition has not been found.", ReportPath);
            XmlDocument definition = new XmlDocument();
            definition.Load(ReportPath);
            return new HashSet<string>(definition.GetElementsByTagName(kind).Cast<XmlElement>().Select(e => e.GetAttribute("Name")));
        }
    }
}
