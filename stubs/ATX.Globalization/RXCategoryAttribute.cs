// Stand-in for the maker's ATX.Globalization.RXCategoryAttribute (framework): a property grid category taken from RX.
using System;
using System.ComponentModel;

namespace ATX.Globalization
{
    [AttributeUsage(AttributeTargets.All)]
    public partial class RXCategoryAttribute : CategoryAttribute
    {
        public RXCategoryAttribute(string key)
            : base(key)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            return RX.GetString(value);
        }
    }
}
