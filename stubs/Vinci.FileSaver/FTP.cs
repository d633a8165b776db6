// Stand-in for the maker's Vinci.FileSaver.FTP (framework): an IStorage on an FTP server (System.Net FtpWebRequest).
using System;
using System.IO;
using System.Net;
using Vinci.FileSaver.Interface;

namespace Vinci.FileSaver
{
    public partial class FTP : IStorage
    {
        private readonly Uri root;
        private readonly NetworkCredential credential;

        private FTP(string url, string user, string password)
        {
            Uri uri = new Uri(url);
            root = new Uri(uri.GetLeftPart(UriPartial.Authority) + "/");
            credential = new NetworkCredential(user ?? "anonymous", password ?? "");
        }

        /// <summary>The storage on the server of url (ftp://host[:port]/...); paths are taken from the server root.</summary>
        public static IStorage Build(string url, string user, string password)
        {
            return new FTP(url, user, password);
        }

        private FtpWebRequest Request(string path, string method)
        {
            if (path.StartsWith("path:")) path = path.Substring(5);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(root, path.Replace('\\', '/').TrimStart('/')));
            request.Method = method;
            request.Credentials = credential;
            return request;
        }

        public void SaveFile(Stream stream, string extension, DirectoryInfo directory, string path)
        {
            FtpWebRequest request = Request(string.IsNullOrEmpty(extension) ? path : path + "." + extension, WebRequestMethods.Ftp.UploadFile);
            if (stream.CanSeek) stream.Position = 0;
            using (Stream upload = request.GetRequestStream())
                stream.CopyTo(upload);
            request.GetResponse().Close();
        }

        public Stream GetFile(string path, string kind)
        {
            MemoryStream content = new MemoryStream();
            using (WebResponse response = Request(path, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (Stream download = response.GetResponseStream())
                download.CopyTo(content);
            content.Position = 0;
            return content;
        }

        public bool Exist(string path, string kind)
        {
            try
            {
                Request(path, WebRequestMethods.Ftp.GetFileSize).GetResponse().Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void Dispose()
        {
        }
    }
}
