/*
 * Loads and saves an exposure image set as one element. Its attributes give the reference frame, a
 * compressed flag, a format version and an overlay flag. Its child elements carry an optional
 * alignment, a region, extend parameters, and stepper, line and scanning items. Items are kept in
 * a SortedList keyed by each item's Index, so ReadXml places them by Index, and WriteXml and
 * GetExposureItems hand them out in ascending Index order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using AT.Misc;
using AT.Products.Recipes;
using BRASAREN.Globalization;

namespace AT.Workflow.Data
{
    [XmlRoot("images")]
    public class ExposureImages : IXmlSerializable
    {
        /// <summary>
        /// Keyed by Index. Adding a second item with an Index already present throws
        /// ArgumentException, which aborts ReadXml.
        /// </summary>
        private readonly SortedList<int, ExposureItem> items
            = new SortedList<int, ExposureItem>();
        private ExtendParameters extendParameters = new ExtendParameters();
        private ExposureAlignment alignment;
        private ExposureRegion region = new ExposureRegion();
        private bool compressed;
        /// <summary>
        /// Defaults to 1.1, the lowest version ReadXml accepts. After a read it holds the file's
        /// value, which WriteXml then writes back.
        /// </summary>
        private double version = 1.1;
        private bool overlay;
        private ReferenceFrame reference;
        private string imagePath;

        public Queue<ExposureItem> GetExposureItems()
        {
            // Builds a fresh queue on each call, so dequeuing from it leaves Items intact, though
            // the items themselves are shared. For keys 3, 1 and 2, the queue yields the items
            // with Index 1, 2, 3.
            Queue<ExposureItem> queue = new Queue<ExposureItem>();
            foreach (KeyValuePair<int, ExposureItem> keyValuePair in items)
            {
                queue.Enqueue(keyValuePair.Value);
            }
            return queue;
        }
        public bool Compressed
        {
            get { return compressed; }
            set { compressed = value; }
        }

        public SortedList<int, ExposureItem> Items
        {
            get { return items; }
        }

        public ExposureAlignment Alignment
        {
            get { return alignment; }
            set { alignment = value; }
        }

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }

        public ReferenceFrame Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        public ExposureRegion Region
        {
            get { return region; }
            set { region = value; }
        }

        public ExtendParameters ExtendParameters
        {
            get { return extendParameters; }
            set { extendParameters = value; }
        }

        public bool Overlay
        {
            get { return overlay; }
            set { overlay = value; }
        }

        public bool ReferenceField
        {
            get { return reference == ReferenceFrame.Field; }
        }

        #region IXmlSerializable 成员
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Only the items are cleared; region, alignment and extend parameters keep their old
            // values unless the file holds those children.
            items.Clear();
            // The reference attribute is required, since a missing one makes Enum.Parse throw.
            // Case is ignored, which lets the lower-case name written by WriteXml read back.
            reference = (ReferenceFrame)Enum.Parse(typeof(ReferenceFrame), reader.GetAttribute("reference"), true);
            try
            {
                // compressed is optional. When the text is not a boolean, TryParse sets the flag
                // to false; when the attribute is absent, the previous value stays.
                String compressedValue = reader.GetAttribute("compressed");
                if (!string.IsNullOrEmpty(compressedValue))
                {
                    Boolean.TryParse(compressedValue, out compressed);
                }
            }
            catch (Exception) { }

            String attribute = reader.GetAttribute("version");
            // A missing version, or one below 1.1, rejects the file with a localized message: 1.0
            // fails, while 1.1 or 2 passes. The value is parsed with the current culture.
            if (attribute == null || (Double.Parse(attribute) < 1.1))
            {
                throw new Exception(RX.GetString("AT.Workflow.Data.ExposureImages.FormatExceptions"));
            }
            version = Double.Parse(attribute);
            string str = reader.GetAttribute("overlay");
            // overlay is optional and false when absent, matching WriteXml, which writes it only
            // when true.
            overlay = (str != null) && Boolean.Parse(str);

            // Item serializers are built once and reused for every child. Region, extends and
            // alignment get a new serializer each time they appear.
            XmlSerializer stepperSerializer = new XmlSerializer(typeof(ExposureStepper));
            XmlSerializer lineSerializer = new XmlSerializer(typeof(ExposureLine));
            XmlSerializer scanningSerializer = new XmlSerializer(typeof(ExposureScanning));

            reader.Read();
            // Each branch must move the reader past its child, or the loop would see the same node
            // again. The loop stops at this element's end tag and leaves it for the caller.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.Name == "region")
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ExposureRegion));
                    Region = serializer.Deserialize(reader) as ExposureRegion;
                    // Deserialize already moves past the child element; MoveToContent then skips
                    // any whitespace after it.
                    reader.MoveToContent();
                }
                else if (reader.Name == "extends")
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ExtendParameters));
                    extendParameters = serializer.Deserialize(reader) as ExtendParameters;
                    reader.Read();
                }
                else if (reader.Name == "alignment")
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ExposureAlignment));
                    Alignment = serializer.Deserialize(reader) as ExposureAlignment;
                    reader.MoveToContent();
                }
                else if (reader.Name == "stepper")
                {
                    ExposureStepper stepper = (ExposureStepper)stepperSerializer.Deserialize(reader);
                    items.Add(stepper.Index, stepper);
                }
                else if (reader.Name == "line")
                {
                    ExposureLine line = (ExposureLine)lineSerializer.Deserialize(reader);
                    items.Add(line.Index, line);
                }
                else if (reader.Name == "scanning")
                {
                    ExposureScanning scanning = (ExposureScanning)scanningSerializer.Deserialize(reader);
                    items.Add(scanning.Index, scanning);
                }
                else
                {
                    // Any node whose name matches none of the branches is stepped over with a
                    // single Read.
                    reader.Read();
                }
            }
        }
        public void WriteXml(XmlWriter writer)
        {
            // ReferenceFrame.Field goes out as field; ReadXml parses it case-insensitively.
            XmlAttributeWriter.Write(writer, "reference", reference.ToString().ToLower());
            XmlAttributeWriter.Write(writer, "compressed", Compressed.ToString().ToLower());
            XmlAttributeWriter.Write(writer, "version", version);
           
            if (overlay)
            {
                XmlAttributeWriter.Write(writer, "overlay", overlay);
            }

            // Alignment is written only when set, and ReadXml leaves it unchanged when the child
            // is missing; the region is always written.
            if (alignment != null)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ExposureAlignment));
                serializer.Serialize(writer, alignment);
            }
            XmlSerializer regionSerializer = new XmlSerializer(typeof(ExposureRegion));
            regionSerializer.Serialize(writer, region);

            if (extendParameters != null)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ExtendParameters));
                serializer.Serialize(writer, extendParameters);
            }

            XmlSerializer stepperSerializer = new XmlSerializer(typeof(ExposureStepper));
            XmlSerializer lineSerializer = new XmlSerializer(typeof(ExposureLine));
            XmlSerializer scanningSerializer = new XmlSerializer(typeof(ExposureScanning));
            // Items go out in Index order: stepper, line and scanning items, as ReadXml reads them.
            foreach (ExposureItem item in items.Values)
            {
                // Only these three subclasses are written; an item of any other ExposureItem
                // subclass produces no element.
                if (item is ExposureStepper)
                {
                    stepperSerializer.Serialize(writer, item);
                }
                else if (item is ExposureLine)
                {
                    lineSerializer.Serialize(writer, item);
                }
                else if (item is ExposureScanning)
                {
                    scanningSerializer.Serialize(writer, item);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds only an image path, kept in a protected field so subclasses can reach it.
    /// </summary>
    public class ExposureImageAttachments
    {
        protected string imagePath;

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }
    }
}
