/*
 * Stores one calibration point, serialized as attributes of a single XML element: a quadrant
 * label, an integer pixel point, start and end stage positions, and X/Y magnification.
 * DMDCalibration collects these items and buckets them by the Quadrant text, which it converts to
 * a number from 1 to 4.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using AT.Misc;
using AT.Products.Recipes;
using Vinci.Data;
using Point = System.Drawing.Point;

namespace AT.Workflow.Calibration
{
    [Serializable]
    [XmlRoot("DMDCalibrationItem")]
    public class DMDCalibrationItem : IXmlSerializable
    {
        private string quadrant;
        private Point point;
        private PointD startStage = new PointD();
        private PointD endstage = new PointD();
        private double magX;
        private double magY;

        public string Quadrant
        {
            get { return quadrant; }
            set { quadrant = value; }
        }

        public Point Point
        {
            get { return point; }
            set { point = value; }
        }

        public double MagX
        {
            get { return magX; }
            set { magX = value; }
        }

        public double MagY
        {
            get { return magY; }
            set { magY = value; }
        }

        public PointD StartStage
        {
            get { return startStage; }
            set { startStage = value; }
        }

        public PointD Endstage
        {
            get { return endstage; }
            set { endstage = value; }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads attributes only and does not move the reader. X, Y, MagX and MagY that are missing
        /// or malformed become 0.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            Quadrant = reader.GetAttribute("Quadrant");
            var x = 0;
            int.TryParse(reader.GetAttribute("X"), out x);
            var y = 0;
            int.TryParse(reader.GetAttribute("Y"), out y);
            point = new Point(x, y);
            double.TryParse(reader.GetAttribute("MagX"), out magX);
            double.TryParse(reader.GetAttribute("MagY"), out magY);
            // Any exception from reading or parsing Stage1 is swallowed, so StartStage keeps its
            // previous value, which is a new PointD on a fresh item.
            try
            {
                var stage1 = reader.GetAttribute("Stage1");
                startStage = PointD.Parse(stage1);
            }
            catch
            {
            }

            // The same applies to Stage2: on failure Endstage keeps its prior value.
            try
            {
                var stage2 = reader.GetAttribute("Stage2");
                endstage = PointD.Parse(stage2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The attribute order differs from ReadXml's, which does no harm because attributes are
        /// looked up by name. Stage1 and Stage2 hold PointD.ToString text that ReadXml feeds back
        /// to PointD.Parse.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlAttributeWriter.Write(writer, "Quadrant", Quadrant);
            XmlAttributeWriter.Write(writer, "X", point.X);
            XmlAttributeWriter.Write(writer, "Y", point.Y);
            XmlAttributeWriter.Write(writer, "Stage1", startStage.ToString());
            XmlAttributeWriter.Write(writer, "Stage2", endstage.ToString());
            XmlAttributeWriter.Write(writer, "MagX", MagX);
            XmlAttributeWriter.Write(writer, "MagY", MagY);
        }
    }
}
