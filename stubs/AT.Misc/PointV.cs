// Stand-in for the maker's AT.Misc.PointV (framework): a stage position X, Y, Z, written "x,y,z".
using System;
using System.ComponentModel;
using System.Globalization;

namespace AT.Misc
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class PointV
    {
        public PointV()
        {
        }

        public PointV(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public override string ToString()
        {
            return string.Join(",", X.ToString(CultureInfo.InvariantCulture), Y.ToString(CultureInfo.InvariantCulture), Z.ToString(CultureInfo.InvariantCulture));
        }

        public static PointV Parse(string s)
        {
            string[] parts = s.Split(',');
            return new PointV(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture),
                parts.Length > 2 ? double.Parse(parts[2], CultureInfo.InvariantCulture) : 0);
        }
    }
}
