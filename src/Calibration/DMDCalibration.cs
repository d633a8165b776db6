/*
 * Holds the calibration items for one lens plus two interval sizes, and reads and writes them as
 * XML through IXmlSerializable. The items list is the stored data. The four quadrant lists are
 * derived from it by Group, which ReadXml calls after loading, so a calibration built in code must
 * call Group itself before Quadrant is read. WriteXml emits only the attributes and the items,
 * never the quadrant lists. FromFile reaches ReadXml because XmlSerializer defers to
 * IXmlSerializable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using AT.Products.Recipes;
using AT.Workflow.Tools;
using Vinci.Data;

namespace AT.Workflow.Calibration
{
    [Serializable]
    [XmlRoot("DMDCalibration")]
    public class DMDCalibration : IXmlSerializable
    {
        private string lens;
        /// <summary>
        /// Indexed 0 to 3 for quadrants 1 to 4; the entries stay null until Group or ReadXml fills
        /// them.
        /// </summary>
        private List<DMDCalibrationItem>[] quadrant = new List<DMDCalibrationItem>[4];
        private List<DMDCalibrationItem> items = new List<DMDCalibrationItem>();
        private int intervalWidth;
        private int intervalHeight;

        public string Lens
        {
            get { return lens; }
            set { lens = value; }
        }

        public List<DMDCalibrationItem>[] Quadrant
        {
            get { return quadrant; }
            set { quadrant = value; }
        }

        public override string ToString()
        {
            // A null or empty lens falls back to a fixed label, so the calibration still shows a
            // readable name.
            if (string.IsNullOrEmpty(lens))
                return "Calibration";
            else
                return Lens;
        }

        public List<DMDCalibrationItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        public int IntervalWidth
        {
            get { return intervalWidth; }
            set { intervalWidth = value; }
        }

        public int IntervalHeight
        {
            get { return intervalHeight; }
            set { intervalHeight = value; }
        }

        /// <summary>
        /// Replaces all four lists before bucketing, so repeated calls don't duplicate items. Each
        /// item's Quadrant text must parse to 1–4: "3" lands at index 2, "0" or "5" throws
        /// ArgumentOutOfRangeException, and non-numeric text throws FormatException.
        /// </summary>
        public void Group()
        {
            for (var i = 0; i < 4; i++)
                Quadrant[i] = new List<DMDCalibrationItem>();
            foreach (var item in items)
            {
                var q = Convert.ToInt32(item.Quadrant);
                Quadrant[q - 1].Add(item);
            }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Attributes are read before Read moves off the start element; a missing or malformed
            // interval leaves 0.
            lens = reader.GetAttribute("Lens");
            int.TryParse(reader.GetAttribute("IntervalWidth"), out intervalWidth);
            int.TryParse(reader.GetAttribute("IntervalHeight"), out intervalHeight);
            for (var i = 0; i < 4; i++)
                quadrant[i] = new List<DMDCalibrationItem>();

            // Captured before Read, because afterwards the reader no longer sits on this element;
            // an empty element has no end tag to consume, hence the early return.
            var isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
            {
                Group();
                return;
            }

            while (!(reader.NodeType == XmlNodeType.EndElement))
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (reader.Name == "DMDCalibrationItem")
                    {
                        var s = new XmlSerializer(typeof(DMDCalibrationItem));

                        var item = s.Deserialize(reader) as DMDCalibrationItem;
                        // Appends to whatever the list already holds; it is not cleared first.
                        items.Add(item);
                    }
                }

                reader.Read();
            }

            // Consumes this element's closing tag so the enclosing reader continues at the next
            // sibling.
            reader.ReadEndElement();

            Group();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlAttributeWriter.Write(writer, "Lens", lens);
            XmlAttributeWriter.Write(writer, "IntervalWidth", IntervalWidth);
            XmlAttributeWriter.Write(writer, "IntervalHeight", IntervalHeight);

            // The caller has already written the DMDCalibration start element, so only attributes
            // and one child element per item are written here.
            var f = new XmlSerializer(typeof(DMDCalibrationItem));

            foreach (var item in items)
            {
                f.Serialize(writer, item);
            }
        }

        public string WriteToXML()
        {
            return SerializationHelper.SerializeToXML(this);
        }

        public static DMDCalibration DeserializeFromXML(string xml)
        {
            return SerializationHelper.DeserializeFromXML<DMDCalibration>(xml);
        }

        public static DMDCalibration FromFile(string path)
        {
            using (var sr = new StreamReader(path))
            {
                var xs = new XmlSerializer(typeof(DMDCalibration));
                return xs.Deserialize(sr) as DMDCalibration;
            }
        }
    }
}
