// Stand-in for the recipe XML attribute writer (AT.Products.Recipes).
using System;
using System.Globalization;
using System.Xml;

namespace AT.Products.Recipes
{
    public static partial class XmlAttributeWriter
    {
        /// <summary>Writes name = value (invariant culture); a null value writes nothing.</summary>
        public static void Write(XmlWriter writer, string name, object value)
        {
            if (value == null) return;
            writer.WriteAttributeString(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
