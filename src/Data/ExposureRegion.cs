using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AT.Workflow.Data
{
    /// <summary>
    /// The exposure region of an image set. Like the alignment, it moves the reader past its
    /// element.
    /// </summary>
    [XmlRoot("region")]
    public class ExposureRegion : IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
        }
    }
}
