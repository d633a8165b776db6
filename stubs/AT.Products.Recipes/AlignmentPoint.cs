// Stand-in for an alignment point (AT.Products.Recipes): a stage position, its name and the pattern seen there.
using System;
using System.Drawing;
using AT.Misc;

namespace AT.Products.Recipes
{
    public partial class AlignmentPoint : IAlignmentPoint
    {
        public AlignmentPoint(PointD point, string name, Image pattern)
        {
            Point = point;
            Name = name;
            Pattern = pattern;
        }

        public PointD Point { get; set; }

        public string Name { get; set; }

        public Image Pattern { get; set; }

        /// <summary>The focus plane (Z) the point was taught at.</summary>
        public double RoughPlane { get; set; }
    }
}
