/*
 * Carries layout parameters as attributes of an "extends" XML element: DMD pixel and size values,
 * a rotate/flip name, a start position, X/Y magnification, and an integer top/left/width/height
 * rectangle. ReadXml and WriteXml use the same dotted attribute names, so a written element reads
 * back into the same properties. Unlike the calibration classes, reading is strict: every numeric
 * attribute must be present and well formed.
 */
using System.Xml;
using System.Xml.Serialization;
using AT.Products.Recipes;
using Vinci.Data;

namespace AT.Workflow.Data
{
    [XmlRoot("extends")]
    public class ExtendParameters : IXmlSerializable
    {
        /// <summary>
        /// These defaults hold only until ReadXml runs, which overwrites every field.
        /// </summary>
        private double dmdHeight = 768;
        private double dmdPixel = 13680;
        private double dmdWidth = 1024;
        private double firstx;
        private double firsty;
        private int height;
        private int left;
        private double magx;
        private double magy;
        /// <summary>
        /// Kept as free text; nothing here checks it against a known rotate/flip value.
        /// </summary>
        private string rotateFlipType;
        private int top;
        private int width;

        public int Top
        {
            get { return top; }
            set { top = value; }
        }

        public int Left
        {
            get { return left; }
            set { left = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public double DMDPixel
        {
            get { return dmdPixel; }
            set { dmdPixel = value; }
        }

        public string RotateFlipType
        {
            get { return rotateFlipType; }
            set { rotateFlipType = value; }
        }

        public double DMDWidth
        {
            get { return dmdWidth; }
            set { dmdWidth = value; }
        }

        public double DMDHeight
        {
            get { return dmdHeight; }
            set { dmdHeight = value; }
        }

        public double StartPositonX
        {
            get { return firstx; }
            set { firstx = value; }
        }

        public double StartPositonY
        {
            get { return firsty; }
            set { firsty = value; }
        }

        public double MagX
        {
            get { return magx; }
            set { magx = value; }
        }

        public double MagY
        {
            get { return magy; }
            set { magy = value; }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Parse is used rather than TryParse. A missing attribute throws ArgumentNullException
            // and bad text throws FormatException, which aborts the read partway with earlier
            // fields already changed. double.Parse uses the current culture, so how text like
            // "1.5" is read depends on the decimal separator in effect.
            dmdPixel = double.Parse(reader.GetAttribute("pixel.Size"));
            dmdWidth = double.Parse(reader.GetAttribute("size.Width"));
            dmdHeight = double.Parse(reader.GetAttribute("size.Height"));
            // This is the only attribute allowed to be absent; the field then becomes null.
            rotateFlipType = reader.GetAttribute("rotate.FlipType");
            firstx = double.Parse(reader.GetAttribute("location.X"));
            firsty = double.Parse(reader.GetAttribute("location.Y"));
            magx = double.Parse(reader.GetAttribute("mag.X"));
            magy = double.Parse(reader.GetAttribute("mag.Y"));
            top = int.Parse(reader.GetAttribute("top"));
            left = int.Parse(reader.GetAttribute("left"));
            width = int.Parse(reader.GetAttribute("width"));
            height = int.Parse(reader.GetAttribute("height"));
        }

        /// <summary>
        /// Each attribute name here matches its counterpart in ReadXml; for example, StartPositonX
        /// goes out to location.X and comes back from it.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlAttributeWriter.Write(writer, "pixel.Size", DMDPixel);
            XmlAttributeWriter.Write(writer, "size.Width", dmdWidth);
            XmlAttributeWriter.Write(writer, "size.Height", dmdHeight);
            XmlAttributeWriter.Write(writer, "rotate.FlipType", RotateFlipType);
            XmlAttributeWriter.Write(writer, "location.X", StartPositonX);
            XmlAttributeWriter.Write(writer, "location.Y", StartPositonY);
            XmlAttributeWriter.Write(writer, "mag.X", magx);
            XmlAttributeWriter.Write(writer, "mag.Y", magy);
            XmlAttributeWriter.Write(writer, "top", top);
            XmlAttributeWriter.Write(writer, "left", left);
            XmlAttributeWriter.Write(writer, "width", width);
            XmlAttributeWriter.Write(writer, "height", height);
        }
    }
}
