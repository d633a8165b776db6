using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AT.Workflow.Data
{
    /// <summary>
    /// The exposure region of an image set. Like the alignment, it leaves the reader on its
    /// element, which ExposureImages then moves past.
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
        }

        public void WriteXml(XmlWriter writer)
        {
        }
    }
}
