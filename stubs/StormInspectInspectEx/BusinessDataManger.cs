// Stand-in for the maker's StormInspectInspectEx.BusinessDataManger: the result source of the AA inspection craft.
// A plain stand-in: no results reach it.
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
    }
}
