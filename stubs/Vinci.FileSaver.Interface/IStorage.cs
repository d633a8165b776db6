// Stand-in for the maker's Vinci.FileSaver.Interface.IStorage (framework): a place files are saved to and read from.
using System;
using System.IO;

namespace Vinci.FileSaver.Interface
{
    public partial interface IStorage : IDisposable
    {
        /// <summary>Saves the stream's content as path (relative to the storage root, or under directory) plus "." + extension.</summary>
        void SaveFile(Stream stream, string extension, DirectoryInfo directory, string path);

        /// <summary>The content of path ("path:" prefix allowed); kind is not used.</summary>
        Stream GetFile(string path, string kind);

        bool Exist(string path, string kind);
    }
}
