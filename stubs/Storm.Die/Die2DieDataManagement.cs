// Stand-in for the maker's Storm.Die.Die2DieDataManagement: the image side of the die-to-die core (scan object,
// strip collection, image buffers). A plain stand-in: no camera images reach it, so each strip counts as collected
// as soon as it is started, and it reports that to its strip handler.
using System;
using System.Collections.Generic;
using System.Drawing;
using AT.Products.Devices;

namespace Storm.Die
{
    public partial class Die2DieDataManagement
    {
        private static readonly Die2DieDataManagement instance = new Die2DieDataManagement();

        private Die2DieDataManagement()
        {
            Grid = new ScanGrid();
            Grid2 = new ScanGrid();
            FocusResult = new Dictionary<string, Focusd_Result>();
            m_ImgBufferQueue4Rev = new Queue<NativeImage>();
            SmallPicWidth = 512;
            SmallPicHeight = 512;
            DieFactor = 1;
        }

        public static Die2DieDataManagement GetInstance()
        {
            return instance;
        }

        public ScanGrid Grid { get; private set; }
        public ScanGrid Grid2 { get; private set; }
        public EnumInspectMode InspectMode { get; set; }
        public InspectTaskStatus Task_status { get; set; }
        public Size Img_size { get; set; }
        public SquareD2DScanObject MScanObject { get; set; }
        public bool IsFront { get; set; }
        public ScanDirection ScanDirect { get; set; }
        public int SmallPicWidth { get; private set; }
        public int SmallPicHeight { get; private set; }
        public int DieFactor { get; private set; }
        public Dictionary<string, Focusd_Result> FocusResult { get; private set; }

        /// <summary>Images of the current strip expected (Current_strip_count) and received (Onstrip_pos).</summary>
        public int Current_strip_count { get; private set; }
        public int Onstrip_pos { get; private set; }

        /// <summary>Strips done in this task (set by the scanning side).</summary>
        public int Strip_count { get; set; }
        public StripStatus Cur_strip_status { get; private set; }

        public Queue<NativeImage> m_ImgBufferQueue4Rev;
        public NativeImage m_cur_imgbuffer;

        /// <summary>Raised when a strip has been collected.</summary>
        public event EventHandler _Strip_Finished_Handler;

        /// <summary>Camera images of a strip arrive here.</summary>
        public void OnSnapLineCAMCallback(object sender, NativeImage image)
        {
            lock (m_ImgBufferQueue4Rev)
                m_ImgBufferQueue4Rev.Enqueue(image);
            Onstrip_pos++;
        }

        public void InitialUIRes(int cellWidth, int cellHeight, int count)
        {
            Console.WriteLine("Die2DieDataManagement.InitialUIRes {0}x{1} Count={2}", cellWidth, cellHeight, count);
        }

        public int StartInspectTask()
        {
            Task_status = InspectTaskStatus.Run;
            Strip_count = 0;
            lock (m_ImgBufferQueue4Rev)
                m_ImgBufferQueue4Rev.Clear();
            m_cur_imgbuffer = null;
            Console.WriteLine("Die2DieDataManagement.StartInspectTask");
            return 0;
        }

        public void StopInspectTask()
        {
            Task_status = InspectTaskStatus.Stopped;
            Console.WriteLine("Die2DieDataManagement.StopInspectTask");
        }

        /// <summary>Takes one strip of Grid.Cols images as collected (no images reach the stand-in) and reports it finished.</summary>
        public int StartScanStrip()
        {
            Current_strip_count = Math.Max(1, Grid.Cols);
            Onstrip_pos = 0;
            Cur_strip_status = StripStatus.Collecting;
            Onstrip_pos = Current_strip_count;
            m_cur_imgbuffer = new NativeImage(new Bitmap(1, 1));
            Cur_strip_status = StripStatus.Finished;
            EventHandler handler = _Strip_Finished_Handler;
            if (handler != null) handler(this, EventArgs.Empty);
            return 0;
        }
    }
}
