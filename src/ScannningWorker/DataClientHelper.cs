/*
 * Acts as a TCP client for a data server, sending each command as comma-separated text encoded
 * with Encoding.Unicode and, for most commands, reading one reply of up to 255 bytes. All request
 * methods share one client and stream: each calls Connect if the client reports it is
 * disconnected, then writes, flushes and, except FinishCurrentStripe, blocks on a single Read.
 * IPAddress, and Port if needed, must be set and Connect called before any request, because the
 * request methods read client.Connected and the stream directly. StartPrepareCurrentStripe runs
 * the stripe-preparation request on a background thread, using currentStripe and frameIndexOffset,
 * and StopPrepareCurrentStripe waits for that thread to end.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Globalization;

namespace AT.Workflow.ScannningWorker
{
    public class DataClientHelper
    {
        /// <summary>
        /// Default server port, read by Connect, so a change takes effect only on the next Connect.
        /// </summary>
        int port = 5803;
        /// <summary>
        /// Read by ThreadProc when the worker thread runs, so it must be set before
        /// StartPrepareCurrentStripe.
        /// </summary>
        int currentStripe = 0;
        /// <summary>
        /// Sent as the pass index in four-pass preparation, through PrepareCurrentPassesStrip.
        /// </summary>
        int frameIndexOffset = 0;
        string ipAddress;
        /// <summary>
        /// Shared by every request method and replaced on each Connect.
        /// </summary>
        TcpClient client;
        NetworkStream stream;

        Thread _thread;
        /// <summary>
        /// Stops a second worker thread from starting until StopPrepareCurrentStripe clears it.
        /// </summary>
        bool _isStarted;

        public int CurrentStripe
        {
            get { return currentStripe; }
            set { currentStripe = value; }
        }

        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public int FrameIndexOffset
        {
            get { return frameIndexOffset; }
            set { frameIndexOffset = value; }
        }

        /// <summary>
        /// Returns at once if a worker is already started. The worker uses the same stream as the
        /// request methods, so other requests made before StopPrepareCurrentStripe would mix their
        /// bytes and replies with its exchange on that one connection.
        /// </summary>
        public void StartPrepareCurrentStripe(ScanType scanType)
        {
            if (_isStarted)
                return;

            _thread = new Thread(new ParameterizedThreadStart(ThreadProc));
            _thread.IsBackground = true;
            _thread.Priority = ThreadPriority.AboveNormal;
            _thread.Start(scanType);
            // Polls every millisecond until the thread has left the Unstarted state, so the thread
            // is already running when this method returns.
            while ((_thread.ThreadState & ThreadState.Unstarted) != 0)
            {
                Thread.Sleep(1);
            }
            _isStarted = true;
        }

        /// <summary>
        /// Join has no timeout, so this blocks until the worker's request has sent its command and
        /// received its reply. The flag is cleared even when no thread was running, which allows
        /// the next start.
        /// </summary>
        public void StopPrepareCurrentStripe()
        {
            if(_thread!=null && _thread.IsAlive)
            {
                _thread.Join();
                _thread = null;
            }
            _isStarted = false;
        }

        /// <summary>
        /// OnePass prepares currentStripe alone, FourPass sends currentStripe with
        /// frameIndexOffset, and any other ScanType value makes the thread end without sending
        /// anything.
        /// </summary>
        void ThreadProc(object o)
        {
            ScanType scanType = (ScanType)o;
            switch(scanType)
            {
                case ScanType.OnePass:
                    PrepareStrip(currentStripe);
                    break;

                case ScanType.FourPass:
                    PrepareCurrentPassesStrip();
                    break;
            }

        }

        public void PrepareCurrentPassesStrip()
        {
            PreparePassesStrip(currentStripe, frameIndexOffset);
        }

        /// <summary>
        /// Closes any earlier client and stream first, so a reconnect never leaves two sockets
        /// open. The address must be a literal IP, since no host-name lookup is done. A parse
        /// failure returns false before a new client is made. A refused or unreachable connection
        /// throws SocketException from TcpClient.Connect, and this method does not catch it.
        /// </summary>
        public bool Connect()
        {
            if (client != null && client.Connected)
                client.Close();

            if (stream != null)
                stream.Close();

            System.Net.IPAddress ip;
            if (!System.Net.IPAddress.TryParse(ipAddress, out ip))
            {
                return false;
            }
            client = new TcpClient();
            client.Connect(ip, port);

            // The stream is fetched only when the connection is up, so the returned bool and the
            // stream's state stay in step.
            if (client.Connected)
                stream = client.GetStream();

            return client.Connected;
        }

        /// <summary>
        /// The fields are kept after closing, so a later request sees client.Connected as false and
        /// calls Connect again.
        /// </summary>
        public void Disconnect()
        {
            if (client != null && client.Connected)
                client.Close();

            if (stream != null)
                stream.Close();
        }

        public bool OpenFile(string filePath)
        {
            // Opens the file in one-pass mode.
            return OpenFile(filePath, ScanType.OnePass);
        }

        /// <summary>
        /// Sends a message such as "OpenFile,D:\scan.dat,FourPass", using the enum name that
        /// ToString gives. Returns true only when the reply decodes to exactly "Finished". A
        /// SocketException is logged and any other exception is swallowed, and both lead to false.
        /// </summary>
        public bool OpenFile(string filePath, ScanType type)
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                //Open File
                string strSendData = string.Format("OpenFile,{0},{1}", filePath, type.ToString());
                
                //Send prepare
                Byte[] data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                // Encoding.Unicode is UTF-16 little-endian with two bytes per character, so
                // "OpenFile" alone takes 16 bytes on the wire. The server must decode the same
                // way.
                stream.Write(data, 0, data.Length);
                stream.Flush();

                //Get feedback message
                byte[] stByte = new byte[255];
                string str;
                int bytes = 0;
                // The reply is whatever this single Read returns, at most 255 bytes, and it is
                // compared only after decoding.
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);
                if (str == "Finished")
                    return true;

            }
            catch (SocketException e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        public void FinishCurrentStripe()
        {
            FinishCurrentStripe(true);
        }

        /// <summary>
        /// Sends the command and returns without reading a reply. There is no reconnect check, so
        /// the stream must already be open.
        /// </summary>
        public void FinishCurrentStripe(bool waitToReturn)
        {
            Byte[] data = null;
            byte[] stByte = new byte[255];
            string strSendData = "FinishCurrentStrip";

            data = System.Text.Encoding.Unicode.GetBytes(strSendData);
            stream.Write(data, 0, data.Length);
            stream.Flush();
            if (waitToReturn)
            {
            }
        }

        /// <summary>
        /// The reply is expected as "x,y" with a dot as the decimal separator, because parsing uses
        /// the invariant culture. For example, "12.5,3.25" gives x = 12.5 and y = 3.25. A malformed
        /// reply or a missing field sets both to 0. A SocketException is only logged, which leaves
        /// x and y as the caller passed them.
        /// </summary>
        public void GetStripPosition(int stripe, ref double x, ref double y)
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                byte[] stByte = new byte[255];
                string strSendData = string.Format("GetStripPositon,{0}", stripe);
                //Prepare
                Byte[] data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                //Get feedback message
                string str;
                int bytes = 0;
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

                string[] values = str.Split(',');
                x = Convert.ToDouble(values[0], CultureInfo.InvariantCulture);
                y = Convert.ToDouble(values[1], CultureInfo.InvariantCulture);
            }
            catch (SocketException e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
            catch (Exception)
            {
                x = 0;
                y = 0;
            }
        }

        /// <summary>
        /// Works as GetStripPosition does, but also sends the pass index, so
        /// "GetPassesStripPosition,3,1" asks for stripe 3 at pass index 1.
        /// </summary>
        public void GetPassesStripPosition(int stripe, int index, ref double x, ref double y)
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                byte[] stByte = new byte[255];
                string strSendData = string.Format("GetPassesStripPosition,{0},{1}", stripe, index);
                //Prepare
                Byte[] data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                //Get feedback message
                string str;
                int bytes = 0;
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

                string[] values = str.Split(',');
                x = Convert.ToDouble(values[0], CultureInfo.InvariantCulture);
                y = Convert.ToDouble(values[1], CultureInfo.InvariantCulture);
            }
            catch (SocketException e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
            catch (Exception)
            {
                x = 0;
                y = 0;
            }
        }

        /// <summary>
        /// The reply is expected as "rows,cols,stripeHeight,pixelSizeX,pixelSizeY", so
        /// "2048,4096,1.5,0.35,0.35" gives 2048 rows, 4096 columns and 0.35 for both pixel sizes.
        /// On a parse error, only rows and cols are reset to 0. The doubles keep any values already
        /// assigned before the failure, or the caller's values.
        /// </summary>
        public void GetDataInfo(ref int rows, ref int cols, ref double stripeHeight, ref double pixelSizeX, ref double pixelSizeY)
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                //Prepare
                Byte[] data = null;
                byte[] stByte = new byte[255];
                string strSendData = "GetDataInfo";

                data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                //Get feedback message
                string str;
                int bytes = 0;
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

                string[] values = str.Split(',');
                // The integers are parsed with the current culture, while the doubles below use
                // the invariant culture.
                rows = Convert.ToInt32(values[0]);
                cols = Convert.ToInt32(values[1]);
                stripeHeight = Convert.ToDouble(values[2], CultureInfo.InvariantCulture);
                pixelSizeX = Convert.ToDouble(values[3], CultureInfo.InvariantCulture);
                pixelSizeY = Convert.ToDouble(values[4], CultureInfo.InvariantCulture);
            }
            catch (SocketException e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
            catch (Exception)
            {
                rows = 0;
                cols = 0;
            }
        }

        /// <summary>
        /// Reads the reply only to wait for the server's acknowledgement and ignores its content.
        /// Only SocketException is caught, so other exceptions reach the caller.
        /// </summary>
        public void ResetExposure(int illuminateTime)
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                //Prepare
                Byte[] data = null;
                byte[] stByte = new byte[255];
                string strSendData = string.Format("ResetExposure,{0}", illuminateTime);

                data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                //Get feedback message
                string str;
                int bytes = 0;
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

            }
            catch (SocketException e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
        }

        /// <summary>
        /// Catches every exception type, which keeps a failure on the worker thread from ending the
        /// process. The reply is read only to block until the server has finished.
        /// </summary>
        public void PrepareStrip(int stripe)
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                //Prepare
                Byte[] data = null;
                byte[] stByte = new byte[255];
                string strSendData = string.Format("PrepareStripe,{0}", stripe);

                data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                //Get feedback message
                string str;
                int bytes = 0;
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
        }
        /// <summary>
        /// Works as PrepareStrip does for the four-pass mode, sending the stripe and pass index,
        /// for example "PreparePassesStrip,5,2".
        /// </summary>
        public void PreparePassesStrip(int stripe, int index)
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                //Prepare
                Byte[] data = null;
                byte[] stByte = new byte[255];
                string strSendData = string.Format("PreparePassesStrip,{0},{1}", stripe, index);

                data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                //Get feedback message
                string str;
                int bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
        }

        /// <summary>
        /// Sends the command and blocks until one reply arrives, then ignores its content. Only
        /// SocketException is caught.
        /// </summary>
        public void StartPrepare()
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                //Start Prepare
                Byte[] data = null;
                byte[] stByte = new byte[255];
                string strSendData = "StartPrepare";

                data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();

                //Get feedback message
                string str;
                int bytes = 0;
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

            }
            catch (SocketException e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
        }

        /// <summary>
        /// Closes the preparation phase begun by StartPrepare. The wait-for-reply and exception
        /// handling are the same as in StartPrepare.
        /// </summary>
        public void EndPrepare()
        {
            try
            {
                if (!client.Connected)
                {
                    Connect();
                }
                //End Prepare
                Byte[] data = null;
                byte[] stByte = new byte[255];
                string strSendData = "EndPrepare";

                data = System.Text.Encoding.Unicode.GetBytes(strSendData);
                stream.Write(data, 0, data.Length);
                stream.Flush();

                //Get feedback message
                string str;
                int bytes = 0;
                bytes = stream.Read(stByte, 0, stByte.Length);
                str = System.Text.Encoding.Unicode.GetString(stByte, 0, bytes);

            }
            catch (SocketException e)
            {
                Console.WriteLine(e.Message + "\n" + e.TargetSite);
            }
        }
    }
}
