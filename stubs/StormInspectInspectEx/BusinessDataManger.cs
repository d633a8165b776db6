// Stand-in for the maker's StormInspectInspectEx.BusinessDataManger: the result source of the AA inspection craft.
// A plain stand-in: it hands on the result lists given to it.
using Storm.Net;

namespace StormInspectInspectEx
{
    public partial class BusinessDataManger
    {
        private static readonly BusinessDataManger instance = new BusinessDataManger();

        public static BusinessDataManger GetInstance()
        {
            return instance;
        }

        public event ResultDataReceivedEventHandler OnResultDataReceived;

        public void ReportResults(object results)
        {
            ResultDataReceivedEventHandler handler = OnResultDataReceived;
            if (handler != null) handler(results);
        }
    }
}
