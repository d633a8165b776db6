// Stand-in for the maker's AT.Misc.ObjectSerializer (framework): binary (de)serialization of [Serializable] objects and deep copies.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AT.Misc
{
    public partial class ObjectSerializer
    {
        public static void Serialize(string fileName, object value)
        {
            using (FileStream fs = File.Create(fileName))
                new BinaryFormatter().Serialize(fs, value);
        }

        public static object Deserialize(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
                return new BinaryFormatter().Deserialize(fs);
        }

        public static object Clone(object value)
        {
            if (value == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, value);
                ms.Position = 0;
                return formatter.Deserialize(ms);
            }
        }
    }
}
