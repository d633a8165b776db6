// Stand-in for the maker's ATX.Globalization.RXDescriptionAttribute (framework): a property grid description taken from RX.
using System;
using System.ComponentModel;

namespace ATX.Globalization
{
    [AttributeUsage(AttributeTargets.All)]
    public partial class RXDescriptionAttribute : DescriptionAttribute
    {
        public RXDescriptionAttribute(string key)
            : base(RX.GetString(key))
        {
        }
    }
}
