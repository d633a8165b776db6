// Stand-in for the maker's AT.Misc.ObjectXmlSerializer (framework): XML files of objects (XmlSerializer).
using System;
using System.IO;
using System.Xml.Serialization;

namespace AT.Misc
{
    public partial class ObjectXmlSerializer
    {
        public static void Serialize(string fileName, object value, Type type)
        {
            using (FileStream fs = File.Create(fileName))
                new XmlSerializer(type).Serialize(fs, value);
        }

        public static object Deserialize(string fileName, Type type)
        {
            using (FileStream fs = File.OpenRead(fileName))
                return new XmlSerializer(type).Deserialize(fs);
        }
    }
}
