/*
 * Finds the four edges of a mask with the camera and the stage, and computes its centre from them.
 * DoPreAlignment opens a run log and moves the stage. It then scans the right, left, bottom and
 * top sides in turn. For each side, MoveAndCapture steps the stage across the expected edge
 * position in steps of 0.75 field-of-view widths and grabs a frame, and GetMiddlePoint runs the
 * native dark-border and dividing-line search on that frame and turns the pixel hit into a stage
 * coordinate. The side coordinates give middlePoint, and finishPreAlignment runs after every
 * started run to switch the lamp off, send the stage to zero and close the log. The logging
 * helpers write to the log that DoPreAlignment opens, so the other methods need a run in progress.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


using AT.Kernel;
using AT.Exposure;
using ATX.Globalization;
using AT.Logging;
using AT.Products.Arithmetic;
using AT.Products.Devices;

using AT.Misc;
using AT.Settings;
using AT.MachineVision;
using System.Threading;
using System.Windows.Forms;

namespace AT.Workflow.PreAlignment
{
	/// <summary>
	/// Keeps all per-run state in fields: images, side points, statuses and the log writer. The
	/// preAlignmenting flag refuses a second run while one is in progress.
	/// </summary>
	public class PreAlignmentMv:IPreAlignment
	{
        /// <summary>
        /// Frame buffers for each side. MoveAndCapture fills them, and the scan loops dispose each
        /// one after GetMiddlePoint has read it.
        /// </summary>
        Image leftImage, rightImage, topImage,bottomImage;
        /// <summary>
        /// Expected edge positions, half of MaskSize away from homePoint; the scan offsets are
        /// applied around them.
        /// </summary>
        PointD leftImagePoint, rightImagePoint, topImagePoint, bottomImagePoint;
          
        /// <summary>
        /// Edge coordinates found per side. Left and right carry a useful X and top and bottom a
        /// useful Y; the other coordinate is 0, because the callers pass it as 0.
        /// </summary>
        PointD leftMiddlePoint, rightMiddlePoint, topMiddlePoint, bottomMiddlePoint;
        double  leftMiddleAngle, rightMiddleAngle, topMiddleAngle, bottomMiddleAngle;
        /// <summary>
        /// Results of the confirming frame taken 0.75 views after the first hit; when that search
        /// succeeds, these replace the first result.
        /// </summary>
        PointD nextViewLeftMiddlePoint, nextViewRightMiddlePoint, nextViewTopMiddlePoint, nextViewBottomMiddlePoint;
        double nextViewLeftMiddleAngle, nextViewRightMiddleAngle, nextViewTopMiddleAngle, nextViewBottomMiddleAngle;
        PointD middlePoint;
        double angleH, angleV, angleAver;
        
		private IPassiveFocus autoFocus;
        private IHardwareFocus autoFocusHardware;
        /// <summary>
        /// Chooses the focus path in MoveAndCapture: true uses the passive focus plugin, false the
        /// hardware one.
        /// </summary>
        private bool preAlignmentFocusPassive;
        private IAlarm alarm;
		private IWaferStage stage;
		private ICamera camera;
        private IluminationLamp lamp530;
        private System.IO.StreamWriter logWriter;
        /// <summary>
        /// Re-entry guard, set by DoPreAlignment and cleared by finishPreAlignment.
        /// </summary>
        private bool preAlignmenting = false;
        /// <summary>
        /// Gates the lamp, grab and save part of MoveAndCapture; when it is false, the stage still
        /// moves and focuses but imageBitmap is left as it was.
        /// </summary>
        private bool captureImage=true ;
		/// <summary>
		/// Origin that the four image points are placed around: the first argument of
		/// DoPreAlignment, or PointD.Empty when there is none.
		/// </summary>
		PointD homePoint = new PointD();
		public PointD MiddlePoint 
		{
			get{return this.middlePoint;}
			private set{this.middlePoint = value;}
		}

        /// <summary>
        /// Raised by GetMiddlePoint on every edge hit, including the confirming frame, with the
        /// direction code and the computed stage coordinate.
        /// </summary>
        public event PreAlignmentMatchedEventHandler EdgeMatched;

        /// <summary>
        /// When true, MoveAndCapture saves each grabbed frame under workPath/subPath, named with
        /// the first unused number.
        /// </summary>
        private bool needSaveImageToFolder = true;
        public bool NeedSaveImageToFolder
        {
            get
            {
                return needSaveImageToFolder;
            }

            set
            {
                needSaveImageToFolder = value;
            }
        }

        /// <summary>
        /// Edge-to-edge size that the image points are placed from. DoPreAlignment asserts in debug
        /// builds that it exceeds 25.4, and the Acos tilt estimate compares it with the measured
        /// spacing.
        /// </summary>
        private double maskSize = 0;
        public double MaskSize
        {
            set { maskSize = value; }
            get { return maskSize; }
        }



        /// <summary>

        /// 构造函数中初始化相关配置信息

        /// </summary>

		private const int MAX_LOG_LENGTH = 1024 * 1024 * 2;

		/// <summary>
		/// Looks up the plugins and reads the current lens ratios and the camera pixel size;
		/// together these give the pixel-to-stage scale that MoveAndCapture and GetMiddlePoint use.
		/// </summary>
		public PreAlignmentMv()
		{
			alarm = (IAlarm)PluginProvider.QueryPlugin(typeof(IAlarm));
			stage = (IWaferStage)PluginProvider.QueryPlugin(typeof(IWaferStage));
			camera = (ICamera)PluginProvider.QueryPlugin(typeof(ICamera));
            lamp530 = (IluminationLamp)PluginProvider.QueryPlugin(typeof(IluminationLamp), true);   //关联
            autoFocus = (IPassiveFocus)PluginProvider.QueryPlugin(typeof(IPassiveFocus));
            autoFocusHardware = (IHardwareFocus)PluginProvider.QueryPlugin(typeof(IHardwareFocus));
           

            CustomSetting systemLensCustomSetting = SystemSettingsProvider.Query("System Lens");
			SystemLensSetting systemLensSetting = new SystemLensSettings(systemLensCustomSetting)[SystemLensSetting.CurrentLens];
			pixelX_Ratio = systemLensSetting.RatioX;
			pixelY_Ratio = systemLensSetting.RatioY;
			
			// camera is dereferenced here, so construction needs an ICamera plugin to be present.
			CCD_Pixel_X = camera.PixelSize.Width;
            CCD_Pixel_Y = camera.PixelSize.Height;
            // Assigns the field, not the WorkPath property, so no directory is created here.
            workPath = Global.StartupPath;
	
			//预对准功能
			WorkflowSetting workflowSetting = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
			CustomSetting scanningSetting = SystemSettingsProvider.Query("Scanning Setting");
			ScanningSetting ss = new ScanningSetting(scanningSetting);
			// Values outside 20..80 are ignored and the defaults 40 and 60 stay. Inside that
			// range, the top/bottom count is 1.5 times the value, truncated; for example, 45 gives
			// 67.
			if (ss.PreAlignmentScanNum >= 20 && ss.PreAlignmentScanNum <= 80)
			{
				this.scanNum = ss.PreAlignmentScanNum;
                scanNumH = (int)(ss.PreAlignmentScanNum*1.5);
			}
            preAlignmentFocusPassive = ss.PreAlignmentFocusPassive;
		}

        public enum ResolutionType
        {
            Mode_2048_1536 = 0,
            Mode_1280_1024,
            Mode_1024_768,
            Mode_640_480,
            Mode_512_384,
            Minmium,
            Maxinum

        }
        #region 解析数据
        double CCD_Pixel_X, CCD_Pixel_Y;
        float fPointDensityLimit = 0.75f;//点密度阈值

        /// <summary>
        /// CCD长宽
        /// </summary>
        private PointD CCD_Resolution = new PointD(1280, 1024);

        /// <summary>
        /// Lens ratios, replaced by the constructor. Camera pixel size divided by these gives the
        /// stage distance per image pixel.
        /// </summary>
        double pixelX_Ratio = 20;
        double pixelY_Ratio = 20;

        /// <summary>
        /// 单向扫描次数
        /// </summary>
        int scanNum = 40;
        /// <summary>
        /// Same as scanNum, used for the top and bottom sides.
        /// </summary>
        int scanNumH = 60;
        /// <summary>
        /// 每次扫描偏移量，保持向左、右偏移量为0.75，保证边缘搜到几率
        /// </summary>
        double scanOffset = 0.75;
        
        #endregion

		#region 事件
		/// <summary>
		/// Handle of the stage move currently being waited on; it is reused for each move.
		/// </summary>
		PluginResetEvent stageDoneEvent = null;
		#endregion

        /// <summary>
        /// Status of the latest first-frame search, and the value DoPreAlignment returns.
        /// </summary>
        private PreAlignmentStatusCode foundStatus;
        private PreAlignmentStatusCode nextViewfoundStatus;
        #region 图像错误

        /// <summary>
        /// The saved images and logs go to the folder subPath inside it.
        /// </summary>
        public string workPath;
        /// <summary>
        /// Folder under workPath for saved frames and run logs.
        /// </summary>
        private string subPath = @"PreAlignmentSave";
        /// <summary>
        /// Counter added to each log name, so runs in the same second get distinct files; it
        /// increases once per DoPreAlignment.
        /// </summary>
        private int logWriterIndex;
        private string shortFileName;
		public string WorkPath
        {
            get
            {
                return workPath;
            }
            // Setting the path also creates the directory; Directory.CreateDirectory does nothing
            // when the directory already exists.
            set
            {
                this.workPath = value;
                //工作目录不存在，则需创建
                if (!System.IO.File.Exists(this.workPath))
                {
                    System.IO.Directory.CreateDirectory(this.workPath);
                }
            }
        }

        public string SubPath
        {
            get
            {
                return subPath;
            }
            set
            {
                subPath = value;
            }
        }
		
		#endregion

        #region 逐层掩膜、滴水法、MARK查找
        /// <summary>
        /// Finds one edge in a frame taken at point and converts it to a stage coordinate. The
        /// result is PREALIGNMENT_OK only when FindDarkBorder returns 1..4 and GetDividingLine
        /// returns 1; otherwise it is NOT_FOUND. An exception inside leaves both results at 0, so
        /// it too gives NOT_FOUND. angle and middlePoint are written only on success.
        /// </summary>
        private unsafe PreAlignmentStatusCode GetMiddlePoint(PointD point, Image image, EdgeDirection direction,ref PointD middlePoint,ref double angle)
        {
            //1, 找黑边
            int blackSide = 0;
            //2, 找分割线
            int point_dis = 0;
            int dis_x = -1;
            int dis_y = -1;

            // Maps the direction to the native code 1..4; any other direction stays -1.
            int Direction = -1;
            if (direction == EdgeDirection.Top)
                Direction = 1;
            if (direction == EdgeDirection.Bottom)
                Direction = 2;
            if (direction == EdgeDirection.Left)
                Direction = 3;
            if (direction == EdgeDirection.Right)
                Direction = 4;

            bool breturn = true;

            // The native search reads this grey 8bpp copy; the original bitmap is only locked.
            byte[] nativeBinary = NativeImageUtil.ConvertTo8bppQuick((Bitmap)image, image.Size, 0);
            // The image stays locked until the finally block, so the native calls can run while
            // the bitmap is in use. The native calls read the 8bpp copy, so its own row length is
            // the stride they get.
            System.Drawing.Imaging.BitmapData nativeImage = ((Bitmap)image).LockBits(new System.Drawing.Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, image.PixelFormat);
            // Bytes per row of the 8bpp copy. For example, 1,310,720 bytes for a frame 1024 rows
            // high gives a stride of 1280.
            int nativeStride = nativeBinary.Length / image.Height;
            // Pinned so the array cannot move while the native code reads it through ptr; it is
            // freed in finally.
            GCHandle binaryHandle = GCHandle.Alloc(nativeBinary, GCHandleType.Pinned);
            try
            {
                byte* ptr = (byte*)Marshal.UnsafeAddrOfPinnedArrayElement(nativeBinary, 0).ToPointer();
                // 比较与白色的差异值(0-255)，比如值为10，图像某位置值207，则差异值为255-207=48,大于10 , 则为黑边 ; 如值为 16，像素值为226，则差异值为255-226=29，大于16，判定为黑边;区分黑白 根据白色差异值 ---48  29 
                blackSide = MachineVisionAPI.FindDarkBorder(ptr, image.Width, image.Height, nativeStride, 100, 50, Direction);                         
                // Writes through logWriter, so this method needs the log that a running
                // DoPreAlignment has opened.
                LogSuccessInfo("FindDarkBorder "+blackSide.ToString()+"  OK\n");
                // The dividing line is searched for only when a border side was found.
                if ((blackSide >= 1) && (blackSide <= 4))
                {
                    //2, 找分割线                              
                    //点黑密度==10，shu--底部轮廓上本身黑点个数， 0.6--黑点个数除以大轮廓矩形区域 
                    point_dis = MachineVisionAPI.GetDividingLine(ptr, image.Width, image.Height, nativeStride, 0.8f, 10, Direction, ref dis_x, ref dis_y, breturn);  
                    LogSuccessInfo("MiddlePoint:"+dis_x.ToString()+","+dis_y.ToString()+ " OK\n"); 
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Exception ex)
            {
                // Errors are shown and logged but not rethrown; the checks below then decide the
                // status from whatever the native calls had returned.
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
            finally
            {
                ((Bitmap)image).UnlockBits(nativeImage);
                binaryHandle.Free();
            }

            // Checked outside the try, so a failed search or an exception inside it ends here as
            // NOT_FOUND.
            if ((blackSide < 1) || (blackSide > 4))
            {
                LogErrorInfo("改进的方法没有找到黑边或参数错误！\n");
                return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
            }
            else
            {
                LogSuccessInfo("改进方法黑边查找成功，黑边方向为：" + blackSide.ToString());
                if (point_dis != 1)
                {
                    LogErrorInfo("改进方法失败，没有找到边缘或参数错误！\n");
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }
                else
                {
                    LogSuccessInfo("改进方法边缘查找成功！");
                    // Left/right: the pixel column becomes a stage X offset from the image centre.
                    // Example: width 1280, dis_x 740, CCD_Pixel_X 4 and ratio 20 give dx =
                    // 100*4/20 = 20, so X = point.X - 20. Y stays point.Y, which the callers pass
                    // as 0.
                    if ((direction == EdgeDirection.Right) || (direction == EdgeDirection.Left))
                    {
                        angle = 90;
                        double dx = (dis_x - image.Width / 2) * CCD_Pixel_X / (double)this.pixelX_Ratio;
                        middlePoint = new PointD(point.X - dx, point.Y);
                    }
                    // Top/bottom: the row is measured as centre minus dis_y. Example: height 1024
                    // and dis_y 412 give 100 rows, so Y = point.Y - 100*CCD_Pixel_Y/pixelY_Ratio.
                    if ((direction == EdgeDirection.Top) || (direction == EdgeDirection.Bottom))
                    {
                        angle = 0;
                        double dy = (image.Height / 2 - dis_y) * CCD_Pixel_Y / (double)this.pixelY_Ratio;
                            middlePoint = new PointD(point.X, point.Y - dy);
                    }
                    // Raised with Direction, the native code 1..4, cast to EdgeDirection.
                    if (EdgeMatched != null)
                        this.EdgeMatched((EdgeDirection)Direction, middlePoint);
                    return PreAlignmentStatusCode.PREALIGNMENT_OK;
                }
            }
        }
        #endregion

        #region 获取图像

		/// <summary>
		/// Moves to the scan-offset position, focuses, and lights and grabs one frame there into
		/// imageBitmap, where the callers analyse it. Exceptions are shown and logged, not rethrown,
		/// so imageBitmap can keep its previous value.
		/// </summary>
		private void MoveAndCapture(PointD imagePoint, ref Image imageBitmap, EdgeDirection direction, double nowScanNum, bool doFocus)
        {
            // Order is move, optional focus, focus, move again, then lamp on, grab, lamp off and
            // save; callers read imageBitmap afterwards.
            try
            {
                // 做定位
                PointD p = new PointD(imagePoint.X, imagePoint.Y);

				// Shifts the point by nowScanNum field-of-view widths, where one width is
				// CCD_Pixel_X / pixelX_Ratio * 1280. With pixel size 4 and ratio 20 a width is
				// 256, so nowScanNum -20 moves a Left point by -5120 and a Right point by +5120.
				// Top subtracts and Bottom adds along Y in the same way.
				switch (direction)
                {
                    case EdgeDirection.Left:
                        {
                            p.X = p.X + CCD_Pixel_X / (double)this.pixelX_Ratio * CCD_Resolution.X * nowScanNum;
                            break;
                        }
                    case EdgeDirection.Right:
                        {
                            p.X = p.X - CCD_Pixel_X / (double)this.pixelX_Ratio * CCD_Resolution.X * nowScanNum;
                            break;
                        }
                    case EdgeDirection.Top:
                        {
                            p.Y = p.Y - CCD_Pixel_Y / (double)this.pixelY_Ratio * CCD_Resolution.Y * nowScanNum;
                            break;
                        }
                    case EdgeDirection.Bottom:
                        {
                            p.Y = p.Y + CCD_Pixel_Y / (double)this.pixelY_Ratio * CCD_Resolution.Y * nowScanNum;
                            break;
                        }
                    default:
                        {
                            System.Diagnostics.Debug.Assert(false);
                            break;
                        }
                }
				
				// 移动到预对准位置
                stageDoneEvent = stage.BeginMoveA("XY", new double[2] { p.X, p.Y });
                // Blocks until the stage has reached p.
                stage.WaitDone(stageDoneEvent);

                if (autoFocus.CurrentParameter == null) MessageBox.Show("CurrentParameter出错！ NULL");

                // Focus runs only when the caller asks, which DoPreAlignment does for the first
                // frame of each side.
                if (doFocus)
                {
                    if (preAlignmentFocusPassive && autoFocus != null)
                    {
                        autoFocus.Focus();
                        LogSuccessInfo("Passive autoFocus OK\n");
                    }
                    else if (!preAlignmentFocusPassive && autoFocusHardware != null)
                    {
                        autoFocusHardware.ActiveFocus();                        
                        LogSuccessInfo("Hardware autoFocus OK\n");
                    }
                    else
                    {
                        System.Diagnostics.Debug.Assert(false);
                    }
                }
                   
                // After the optional focus, the passive Focus() runs on every frame, and its
                // return replaces the value read from initialPlane.
                double initialPlane = (double)autoFocus.GetProperty("initialPlane");
                initialPlane = autoFocus.Focus();
                // 复位
				stageDoneEvent = stage.BeginMoveA("XY", new double[2] {p.X, p.Y });  
                stage.WaitDone(stageDoneEvent);
				stageDoneEvent = null;
				if (captureImage == true)
				{
                    // The lamp is on only for the grab and switched off after it;
                    // finishPreAlignment also switches it off.
                    if (lamp530 != null)
					{
						lamp530.WaitDone(lamp530.OpenLamp());
					}
                    
                    // 200 ms pause between lamp on and reading the frame.
                    System.Threading.Thread.Sleep(200);
                    // With no camera or no frame, a stored bitmap for the direction is loaded
                    // instead, and the method returns before the lamp close, save and success log
                    // below.
                    if (camera == null || camera.CurrentNativeImage == null)
                    {
                        LogErrorInfo("camera ERROR!\n");
                        if (direction == EdgeDirection.Left)
                        {
                            imageBitmap = Image.FromFile(@"D:\preAlignmentFile\left.bmp");
                        }
                        else if (direction == EdgeDirection.Right)
                        {
                            imageBitmap = Image.FromFile(@"D:\preAlignmentFile\right.bmp");
                        }
                        else if (direction == EdgeDirection.Top)
                        {
                            imageBitmap = Image.FromFile(@"D:\preAlignmentFile\top.bmp");
                        }
                        else if (direction == EdgeDirection.Bottom)
                        {
                            imageBitmap = Image.FromFile(@"D:\preAlignmentFile\bottom.bmp");
                        }
                        else {
                            System.Diagnostics.Debug.Assert(false);
                        }
                       
                        return;
                    }
					// The callers analyse this bitmap and then dispose it.
					imageBitmap = camera.CurrentNativeImage.ToBitmap();


					if (lamp530 != null)
					{
						lamp530.WaitDone(lamp530.CloseLamp());
					}
					#region SaveImage
					if (NeedSaveImageToFolder)
                    {
                        // Picks the first free name (0.bmp, 1.bmp, ...), so earlier frames are not
                        // overwritten.
                        int index = 0;
                        string saveFileName = "";
                        saveFileName = Path.Combine(this.workPath, subPath, index + ".bmp");

                        //目标不存在
                        while (File.Exists(saveFileName))
                        {
                            index++;

                            saveFileName = Path.Combine(this.workPath, subPath, index + ".bmp");
                        }

                        // The save folder is created on demand.
                        if (!System.IO.Directory.Exists(Path.GetDirectoryName(saveFileName)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                        }
                        imageBitmap.Save(saveFileName);

                    }
					#endregion
                    LogSuccessInfo("imageBitmap" + p.X.ToString("N6") + "  " + p.Y.ToString("N6") + " OK\n");


				}
			}
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
				Log.Error(this, ex);
			}
		}
        #endregion

        #region 预对准开始
        /// <summary>
        /// Runs the full pre-alignment: right, left, bottom, then top. Any side that is not found
        /// ends the run early with NOT_FOUND. finishPreAlignment runs after every started run,
        /// switching the lamp off and sending the stage to zero.
        /// </summary>
        public PreAlignmentStatusCode DoPreAlignment(bool noWarn, params PointD[] homes)
		{
			// The move warning and the re-entry guard come before the try, so a cancel or a refused
			// second run does not reach finishPreAlignment (lamp off, stage home, flag cleared).
			if (noWarn == false)
			{
				if (MessageBox.Show(RX.GetString("AT.Workflow.MoveStageWarning"), RX.GetString("AT.Workflow.MoveStageWarning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
				{
					return PreAlignmentStatusCode.PREALIGNMENT_CANCEL;
				}
			}
			#region 重复调用
			if (preAlignmenting==true)
			{
				MessageBox.Show("preAlignmenting");
				return PreAlignmentStatusCode.PREALIGNMENT_ERROR;
			}
			preAlignmenting = true;
			#endregion
			try
			{
				// With no home argument, the image points are placed around PointD.Empty.
				if (homes.Length == 0)
					homePoint = PointD.Empty;
				else
					homePoint = homes[0];

				this.shortFileName = "PreAlignment";
				// Each character that is not allowed in a file name becomes '_'.
				char[] invalids = Path.GetInvalidFileNameChars();

				foreach (char c in invalids)
				{
					shortFileName = shortFileName.Replace(c, '_');
				}

				// Base path of the log; its folder is created before the writer opens.
				string savePath = Path.Combine(this.workPath, this.subPath, this.shortFileName);

				// 创建日志
				if (!System.IO.Directory.Exists(Path.GetDirectoryName(savePath)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(savePath));
				}

				// The log name is savePath plus the time of day and the run counter, such as
				// PreAlignment.HH_mm_ss.003.LOG; false overwrites a file of the same name.
				this.logWriter = new StreamWriter(string.Format("{0}.{1}.{2}.LOG", savePath, System.DateTime.Now.ToString("HH_mm_ss"), logWriterIndex++.ToString("000")), false, System.Text.Encoding.Default);
				// AutoFlush sends each line to the file as it is logged.
				logWriter.AutoFlush = true;

                WorkflowSetting WSSetting = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
                #region 移动到预对准位置
                // A failed move to the enclosed position is shown and logged, and the scan still
                // goes on.
                try
				{
                    PointV vAppUnload = WSSetting.EnclosedPosition;
                    stageDoneEvent = stage.BeginMoveA("XY", vAppUnload.X,vAppUnload.Y);
					stage.WaitDone(stageDoneEvent);
					stageDoneEvent = null;
                    LogSuccessInfo("stage OK\n");
				}
				catch (System.Exception ex)
				{

					MessageBox.Show(ex.Message);
					Log.Error(this, ex);
				}
				#endregion
				#region 获取图像
				// Debug-only check; release builds go on with any size.
				System.Diagnostics.Debug.Assert(this.maskSize > 25.4);
				// The right point is half the size toward negative X and the left one toward
				// positive X; bottom is at +Y and top at -Y. With MaskSize 100 and home (0,0),
				// right is (-50,0) and left is (50,0).
				this.rightImagePoint = new PointD(-0.5 * this.maskSize, 0).Offset(homePoint);
				this.leftImagePoint = new PointD(0.5 * this.maskSize, 0).Offset(homePoint);
				this.bottomImagePoint = new PointD(0, 0.5 * this.maskSize).Offset(homePoint);
				this.topImagePoint = new PointD(0, -0.5 * this.maskSize).Offset(homePoint);

				// Scan position in view widths, starting at -scanNum/2 and rising by scanOffset.
				// With scanNum 40 the side is tried at -20, -19.25, ... 19.75: at most 54 frames
				// before a hit.
				double nowScanNum = -1d * scanNum / 2;
				// Only the first frame of each side is focused.
				bool firstScan = true;
				do
                {
                    MoveAndCapture(this.rightImagePoint, ref rightImage, EdgeDirection.Right, nowScanNum, firstScan);
                    firstScan = false;
                    #region 计算拟合中点坐标
                    // The point passed is the same shifted X the frame was taken at, with Y 0, so
                    // GetMiddlePoint's offset is taken from the real frame centre.
                    foundStatus = GetMiddlePoint(new PointD(rightImagePoint.X - CCD_Pixel_X / this.pixelX_Ratio * CCD_Resolution.X * nowScanNum, 0), rightImage, EdgeDirection.Right, ref rightMiddlePoint, ref rightMiddleAngle);
                    // Disposed at once; MoveAndCapture assigns a new image for the next frame.
                    rightImage.Dispose();
                    #endregion
                    // On a hit, one more frame is taken 0.75 views further on. If it also finds
                    // the edge, its result replaces the first one; otherwise the first result
                    // stays.
                    if (foundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                    {
                        // 偏置0.75个pixcel的采集一次，作为下一个观察点的采集值，解决边缘容易找不准的问题
                        // 如果找边缘就失败，代表扫描范围内，一次都没找到，前面已经判断，那就先不采集下一个值。
                        nowScanNum += scanOffset;
                        // firstScan is false here, so the confirming frame is not focused.
                        MoveAndCapture(this.rightImagePoint, ref rightImage, EdgeDirection.Right, nowScanNum, firstScan);
                        nextViewfoundStatus = GetMiddlePoint(new PointD(rightImagePoint.X - CCD_Pixel_X / this.pixelX_Ratio * CCD_Resolution.X * nowScanNum, 0), rightImage, EdgeDirection.Right, ref nextViewRightMiddlePoint, ref nextViewRightMiddleAngle);
                        rightImage.Dispose();
                        if (nextViewfoundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                        {
                            rightMiddlePoint.X = nextViewRightMiddlePoint.X;
                            rightMiddlePoint.Y = nextViewRightMiddlePoint.Y;
                            rightMiddleAngle = nextViewRightMiddleAngle;
                        }
                    }
                    // After a hit this step is followed by the loop ending, since foundStatus is
                    // OK; otherwise it moves to the next position.
                    nowScanNum += scanOffset;
                } while (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK && nowScanNum <= scanNum / 2d);

                // No hit anywhere in the range ends the run with NOT_FOUND, and finishPreAlignment
                // still runs in finally.
                if (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }
				
                nowScanNum = -1d * scanNum / 2;
                firstScan = true;
                do
                {
                    MoveAndCapture(leftImagePoint, ref leftImage, EdgeDirection.Left, nowScanNum, firstScan);
                    firstScan = false;
                    #region 计算拟合直线交点
                    // Left frames were taken at +X shifts, so the same sign is used here.
                    foundStatus = GetMiddlePoint(new PointD(leftImagePoint.X + CCD_Pixel_X / this.pixelX_Ratio * CCD_Resolution.X * nowScanNum, 0), leftImage, EdgeDirection.Left, ref leftMiddlePoint, ref leftMiddleAngle);
                    leftImage.Dispose();
                    #endregion
                    if (foundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                    {
                        nowScanNum += scanOffset;
                        MoveAndCapture(this.leftImagePoint, ref leftImage, EdgeDirection.Left, nowScanNum, firstScan);
                        nextViewfoundStatus = GetMiddlePoint(new PointD(leftImagePoint.X + CCD_Pixel_X / this.pixelX_Ratio * CCD_Resolution.X * nowScanNum, 0), leftImage, EdgeDirection.Left, ref nextViewLeftMiddlePoint, ref nextViewLeftMiddleAngle);
                        leftImage.Dispose();
                        if (nextViewfoundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                        {
                            leftMiddlePoint.X = nextViewLeftMiddlePoint.X;
                            leftMiddlePoint.Y = nextViewLeftMiddlePoint.Y;
                            leftMiddleAngle = nextViewLeftMiddleAngle;
                        }
                    }
                    nowScanNum += scanOffset;
                } while (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK && nowScanNum <= scanNum / 2d);

                if (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }
                // Top and bottom use scanNumH; with 60 the range is -30..30, up to 81 frames.
                nowScanNum = -1d * scanNumH / 2;
                firstScan = true;
                do
                {
                    MoveAndCapture(bottomImagePoint, ref bottomImage, EdgeDirection.Bottom, nowScanNum, firstScan);
                    firstScan = false;
                    #region 计算拟合直线交点
                    // Bottom was shifted toward +Y, and X is passed as 0.
                    foundStatus = GetMiddlePoint(new PointD(0, bottomImagePoint.Y + CCD_Pixel_Y / this.pixelY_Ratio * CCD_Resolution.Y * nowScanNum), bottomImage, EdgeDirection.Bottom, ref bottomMiddlePoint, ref bottomMiddleAngle);
                    bottomImage.Dispose();
                    #endregion
                    if (foundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                    {
                        nowScanNum += scanOffset;
                        MoveAndCapture(bottomImagePoint, ref bottomImage, EdgeDirection.Bottom, nowScanNum, firstScan);
                        nextViewfoundStatus = GetMiddlePoint(new PointD(0, bottomImagePoint.Y + CCD_Pixel_Y / this.pixelY_Ratio * CCD_Resolution.Y * nowScanNum), bottomImage, EdgeDirection.Bottom, ref nextViewBottomMiddlePoint, ref nextViewBottomMiddleAngle);
                        bottomImage.Dispose();
                        if (nextViewfoundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                        {
                            bottomMiddlePoint.X = nextViewBottomMiddlePoint.X;
                            bottomMiddlePoint.Y = nextViewBottomMiddlePoint.Y;
                            bottomMiddleAngle = nextViewBottomMiddleAngle;
                        }
                    }
                    nowScanNum += scanOffset;
                } while (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK && nowScanNum <= scanNumH / 2d);
                if (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }

                nowScanNum = -1d * scanNumH / 2;
                firstScan = true;
                do
                {
                    MoveAndCapture(topImagePoint, ref topImage, EdgeDirection.Top, nowScanNum, firstScan);
                    firstScan = false;
                    #region 计算拟合直线交点
                    // Top was shifted toward -Y, so the sign is negative.
                    foundStatus = GetMiddlePoint(new PointD(0, topImagePoint.Y - CCD_Pixel_Y / this.pixelY_Ratio * CCD_Resolution.Y * nowScanNum), topImage, EdgeDirection.Top, ref topMiddlePoint, ref topMiddleAngle);
                    topImage.Dispose();
                    #endregion
                    if (foundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                    {
                        nowScanNum += scanOffset;
                        MoveAndCapture(topImagePoint, ref topImage, EdgeDirection.Top, nowScanNum, firstScan);
                        nextViewfoundStatus = GetMiddlePoint(new PointD(0, topImagePoint.Y - CCD_Pixel_Y / this.pixelY_Ratio * CCD_Resolution.Y * nowScanNum), topImage, EdgeDirection.Top, ref nextViewTopMiddlePoint, ref nextViewTopMiddleAngle);
                        topImage.Dispose();
                        if (nextViewfoundStatus == PreAlignmentStatusCode.PREALIGNMENT_OK)
                        {
                            topMiddlePoint.X = nextViewTopMiddlePoint.X;
                            topMiddlePoint.Y = nextViewTopMiddlePoint.Y;
                            topMiddleAngle = nextViewTopMiddleAngle;
                        }
                    }
                    nowScanNum += scanOffset;
                } while (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK && nowScanNum <= scanNumH / 2d);
                if (foundStatus != PreAlignmentStatusCode.PREALIGNMENT_OK)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }  
                #endregion
                // 计算中心点
                middlePoint = new PointD((leftMiddlePoint.X + rightMiddlePoint.X) / 2, (topMiddlePoint.Y + bottomMiddlePoint.Y) / 2);

                // 根据计算点的位置估算角度
                angleH = Math.Acos(this.maskSize / Math.Abs(leftMiddlePoint.X - rightMiddlePoint.X));
                angleH = angleH * 180 / Math.PI;

                angleV = Math.Acos(this.maskSize / Math.Abs(topMiddlePoint.Y - bottomMiddlePoint.Y));
                angleV = angleV * 180 / Math.PI;
                
                // 左右两侧的点计算出为左侧夹角
                angleH = (leftMiddleAngle + rightMiddleAngle) / 2;
                // 上下两侧的点计算出为下侧夹角
                angleV = (topMiddleAngle + bottomMiddleAngle) / 2;

                angleAver = (leftMiddleAngle + rightMiddleAngle + topMiddleAngle + bottomMiddleAngle) / 4;

                LogSuccessInfo("middlePoint" + middlePoint.X.ToString() + "  " + middlePoint.Y.ToString() + " FIND OK\n");
                LogSuccessInfo("angleH:" + angleH.ToString() + " angleV:" + angleV.ToString() + "  " + angleAver.ToString() + " FIND OK\n");
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
				Log.Error(this, ex);
			}
			finally
			{
				// Runs on success, on NOT_FOUND returns and on caught exceptions alike.
				finishPreAlignment();
			}
			// Returns the field as last set; after a caught exception, that is whatever the last
			// search left.
			return foundStatus;
		}
        #endregion

		/// <summary>
		/// Clears the guard, turns the lamp off, commands the stage to the zero vector and closes
		/// the run log.
		/// </summary>
		private void finishPreAlignment()
		{
            preAlignmenting = false;

			// 结束对准，关闭光源
			if (lamp530 != null)
			{
				lamp530.WaitDone(lamp530.CloseLamp());
			}

			// 承片台回复归零位置
			if (stage != null)
			{
                stage.VectorA(new PointD());
			}
			if (logWriter != null)
			{
				logWriter.Close();
			}
		}


		/// <summary>
		/// Both helpers write through logWriter, so they need the writer that DoPreAlignment
		/// opened; each line gets a millisecond time stamp and SUCCESSED or ERROR.
		/// </summary>
		private void LogSuccessInfo(string str)
		{
            logWriter.WriteLine("{0} SUCCESSED {1} \r\n", DTime.Now.ToString("HH:mm:ss.fff"), str);
		}
		private void LogErrorInfo(string str)
		{
			logWriter.WriteLine("{0} ERROR {1} \r\n", DTime.Now.ToString("HH:mm:ss.fff"), str);
		}
	}
}
