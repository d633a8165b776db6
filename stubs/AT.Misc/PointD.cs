// Stand-in for the maker's AT.Misc.PointD (framework): a point of doubles, written "x,y" and lists "x,y;x,y".
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace AT.Misc
{
    [Serializable]
    [TypeConverter(typeof(PointDConverter))]
    public partial class PointD
    {
        public PointD()
        {
        }

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        [Browsable(false)]
        public bool IsEmpty
        {
            get { return X == 0 && Y == 0; }
        }

        /// <summary>This point moved by p.</summary>
        public PointD Offset(PointD p)
        {
            return new PointD(X + p.X, Y + p.Y);
        }

        public override string ToString()
        {
            return X.ToString(CultureInfo.InvariantCulture) + "," + Y.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A new point at 0,0.</summary>
        public static PointD Empty
        {
            get { return new PointD(); }
        }

        public override bool Equals(object obj)
        {
            PointD p = obj as PointD;
            return p != null && p.X == X && p.Y == Y;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode();
        }

        public static PointD Parse(string s)
        {
            string[] parts = s.Trim().Trim('(', ')', '{', '}').Split(',');
            return new PointD(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }

        public static string ToString(PointD[] points)
        {
            return string.Join(";", points.Select(p => p.ToString()));
        }

        public static PointD[] ParsePoints(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return new PointD[0];
            return s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(Parse).ToArray();
        }
    }

    /// <summary>Shows a PointD as "x,y" in a property grid, with X and Y below it.</summary>
    public partial class PointDConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            return s != null ? PointD.Parse(s) : base.ConvertFrom(context, culture, value);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary values)
        {
            return new PointD(Convert.ToDouble(values["X"]), Convert.ToDouble(values["Y"]));
        }
    }
}
