// Stand-in for the maker's Vinci.FileSaver.Storage.Local (framework): saves a stream as a file in a local folder.
using System.IO;

namespace Vinci.FileSaver.Storage
{
    public partial class Local
    {
        /// <summary>Writes the stream (from its start) to directory\name.extension.</summary>
        public static void SaveFile(Stream stream, string extension, DirectoryInfo directory, string name)
        {
            directory.Create();
            string file = Path.Combine(directory.FullName, string.IsNullOrEmpty(extension) ? name : name + "." + extension);
            if (stream.CanSeek) stream.Position = 0;
            using (FileStream fs = File.Create(file))
                stream.CopyTo(fs);
        }
    }
}
