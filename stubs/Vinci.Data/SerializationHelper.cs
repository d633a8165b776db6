// Stand-in for the maker's Vinci.Data.SerializationHelper (framework): an object to and from XML text (XmlSerializer).
using System.IO;
using System.Xml.Serialization;

namespace Vinci.Data
{
    public partial class SerializationHelper
    {
        public static string SerializeToXML(object value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T DeserializeFromXML<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
