// Stand-in for the maker's ATX.Globalization.RXDisplayNameAttribute (framework): a property grid name taken from RX.
using System;
using System.ComponentModel;

namespace ATX.Globalization
{
    [AttributeUsage(AttributeTargets.All)]
    public partial class RXDisplayNameAttribute : DisplayNameAttribute
    {
        public RXDisplayNameAttribute(string key)
            : base(RX.GetString(key))
        {
        }
    }
}
