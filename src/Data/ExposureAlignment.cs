using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using BRASAREN.Globalization;
using AT.Misc;
using AT.Products.Recipes;
namespace AT.Workflow.Data
{
    /// <summary>
    /// Alignment marks for an image set: the points to align on and the pattern image file they
    /// refer to.
    /// </summary>
    [XmlRoot("alignment")]
    public class ExposureAlignment: IXmlSerializable
    {
        private string patternImage;
        private readonly List<PointD> alignmentPoints = new List<PointD>();

        public string PatternImage
        {
            get { return patternImage; }
            set { patternImage = value; }
        }

        /// <summary>
        /// The list instance is fixed; callers change its contents instead of replacing it.
        /// </summary>
        public List<PointD> AlignmentPoints
        {
            get { return alignmentPoints; }
        }

        #region IXmlSerializable 成员

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Replaces the point list with the one read and moves the reader past this element.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            String points = reader.GetAttribute("points");
            alignmentPoints.Clear();
            alignmentPoints.AddRange(PointD.ParsePoints(points));
            patternImage = reader.GetAttribute("pattern");
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
            String points = PointD.ToString(alignmentPoints.ToArray());
            XmlAttributeWriter.Write(writer, "points", points);
            XmlAttributeWriter.Write(writer, "pattern", patternImage);
        }

        /// <summary>
        /// Joins the folder and the pattern name with the path separator, so for reference path
        /// C:\sets and pattern mark.bmp the recipe uses C:\sets\mark.bmp.
        /// </summary>
        public IAlignmentRecipe GetAlignmentRecipe(String referencePath)
        {
             // The recipe copies each point, so later changes to AlignmentPoints do not reach it.
             return new RuntimeAlignmentRecipe(
                 System.IO.Path.Combine(referencePath, patternImage), alignmentPoints);
        }
        #endregion

        public override string ToString()
        {
            return string.Format("(points={0},pattern={1})", PointD.ToString(alignmentPoints.ToArray()), patternImage);
        }
    }
}
