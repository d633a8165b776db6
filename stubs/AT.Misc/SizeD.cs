// Stand-in for the maker's AT.Misc.SizeD (framework): a size of doubles.
using System;
using System.ComponentModel;

namespace AT.Misc
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SizeD
    {
        public SizeD()
        {
        }

        public SizeD(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }

        public SizeD Clone()
        {
            return new SizeD(Width, Height);
        }

        public override string ToString()
        {
            return Width + "," + Height;
        }
    }
}
