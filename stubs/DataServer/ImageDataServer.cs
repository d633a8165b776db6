// Stands in for the image data server that the scanning data client (DataClientHelper) talks to:
// a small TCP server on 127.0.0.1 answering its UTF-16 commands from the data file named by OpenFile.
// Data file lines: "info,rows,cols,stripeHeight,pixelSizeX,pixelSizeY", "strip,n,x,y", "pass,n,i,x,y".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DataServer
{
    public partial class ImageDataServer
    {
        private readonly TcpListener listener;
        private Thread thread;
        private volatile bool running;
        private string info;
        private readonly Dictionary<string, string> positions = new Dictionary<string, string>();

        public ImageDataServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The port listened on (the one asked for, or the one given for port 0).</summary>
        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            running = true;
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
        }

        private void Serve()
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                new Thread(() => Talk(client)) { IsBackground = true }.Start();
            }
        }

        private void Talk(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] buffer = new byte[4096];
                int bytes;
                try
                {
                    while ((bytes = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        string text = Encoding.Unicode.GetString(buffer, 0, bytes);
                        // FinishCurrentStrip gets no reply, so the next command can arrive in the same read.
                        while (text.StartsWith("FinishCurrentStrip"))
                            text = text.Substring("FinishCurrentStrip".Length);
                        if (text.Length == 0)
                            continue;
                        byte[] reply = Encoding.Unicode.GetBytes(Answer(text));
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private string Answer(string command)
        {
            string[] args = command.Split(',');
            switch (args[0])
            {
                case "OpenFile":
                    return Open(args[1]) ? "Finished" : "Failed";
                case "GetDataInfo":
                    return info ?? "Failed";
                case "GetStripPositon":
                    return Position("strip," + args[1]);
                case "GetPassesStripPosition":
                    return Position("pass," + args[1] + "," + args[2]);
                case "PrepareStripe":
                case "PreparePassesStrip":
                case "ResetExposure":
                case "StartPrepare":
                case "EndPrepare":
                    return "Finished";
            }
            return "Unknown";
        }

        private string Position(string key)
        {
            string value;
            return positions.TryGetValue(key, out value) ? value : "Failed";
        }

        private bool Open(string path)
        {
            if (!File.Exists(path))
                return false;
            info = null;
            positions.Clear();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Trim().Split(',');
                if (f[0] == "info" && f.Length == 6)
                    info = string.Join(",", f, 1, 5);
                else if (f[0] == "strip" && f.Length == 4)
                    positions["strip," + f[1]] = f[2] + "," + f[3];
                else if (f[0] == "pass" && f.Length == 5)
                    positions["pass," + f[1] + "," + f[2]] = f[3] + "," + f[4];
            }
            return info != null;
        }
    }
}
