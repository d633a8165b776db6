/*
 * Holds the settings for an exposure workflow step and the text formats for its coordinate lists.
 * ExposureArgs exposes its fields to a property grid, writes each one under a string key in
 * GetObjectData, and reads them back in a constructor that falls back to defaults for any key that
 * can't be read. Exposure points and scan points are parsed from parenthesized text: ParsePoints
 * normalizes separators with Trim, splits on "|", and parses each piece. A multi-dosage exposure
 * point hands each of its pieces to ExposureDosage.Parse. Two UITypeEditors open modal dialogs so
 * the grid can edit point values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using AT.Misc;
using AT.Products.Appearances;
using System.Drawing.Design;
using System.Xml.Serialization;
using ATX.Globalization;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using System.Text;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// Binary serialization goes through ISerializable: GetObjectData writes each field under a key
    /// and the (SerializationInfo, StreamingContext) constructor reads the same keys back, so a new
    /// field must be added to both with the same key string.
    /// </summary>
    [Serializable]
    public class ExposureArgs : ISerializable
    {
        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ExposureArgs(SerializationInfo info, StreamingContext context)
        {
            // Every read goes through SafeGetValue, so a key missing from older data yields the
            // fallback given here instead of failing the whole object. These fallbacks replace the
            // field initializers, which run first: a stream without repeatCount gives 0, not the
            // initializer's 1, and one without timerTicks gives 0, not 2000.
            this.repeatCount = (int)SafeGetValue(info, "repeatCount", typeof(int), 0);
            // If the stream holds null under this key, GetValue succeeds and null is stored; the
            // fallback is used only when the read throws.
            this.points = (List<ExposurePoint>)SafeGetValue(info, "points", typeof(List<ExposurePoint>), new List<ExposurePoint>());
            this.scanPoints = (List<ScanPoint>)SafeGetValue(info, "scanPoints", typeof(List<ScanPoint>), new List<ScanPoint>());
            this.focusOffset = (double)SafeGetValue(info, "focusOffset", typeof(double), 0.0);
            this.dosageControlMode = (DosageControlMode)SafeGetValue(info, "dosageControlMode", typeof(DosageControlMode), DosageControlMode.IntegralMode);
            // The fallback is cast to ulong before boxing; a plain 0 would box an int, and
            // unboxing that to ulong here would throw InvalidCastException outside SafeGetValue's
            // try.
            this.timerTicks = (ulong)SafeGetValue(info, "timerTicks", typeof(ulong), (ulong)0);
            this.dosageValue = (double)SafeGetValue(info, "dosageValue", typeof(double), 0.0);
            this.exposurePower = (double)SafeGetValue(info, "exposurePower", typeof(double), 0.0);

            this.enabledFocusTrace = (bool)SafeGetValue(info, "enabledFocusTrace", typeof(bool), false);
            this.traceLED = (bool)SafeGetValue(info, "traceLED", typeof(bool), false);
            this.ledTraceFile = (string)SafeGetValue(info, "ledTraceFile", typeof(string), "");
            this.focusTraceFile = (string)SafeGetValue(info, "focusTraceFile", typeof(string), "");
            this.imagePath = (string)SafeGetValue(info, "imagePath", typeof(string), "");
            this.open530Exped = (bool)SafeGetValue(info, "open530Exped", typeof(bool), false);
            this.exposureTime530 = (double)SafeGetValue(info, "exposureTime530", typeof(double), 0.0);
            this.exposureTime405 = (double)SafeGetValue(info, "exposureTime405", typeof(double), 0.0);
            this.return530Plane = (bool)SafeGetValue(info, "return530Plane", typeof(bool), default(bool));
            this.captureImage = (bool)SafeGetValue(info, "captureImage", typeof(bool), false);
            // scanPointsString and scanPoints are restored independently, not through the
            // ScanPointsString setter, so the list is taken as stored rather than re-parsed from
            // the text.
            this.scanPointsString = (string)SafeGetValue(info, "scanPointsString", typeof(string), "");
            this.brightness530 = (int)SafeGetValue(info, "brightness530", typeof(int), 2);
            this.logExposure = (bool)SafeGetValue(info, "logExposure", typeof(bool), false);
            this.skipFocus = (bool)SafeGetValue(info, "skipFocus", typeof(bool), false);
            this.activeFocusMove = (bool)SafeGetValue(info, "activeFocusMove", typeof(bool), false);
            this.alignmentPattern = (string)SafeGetValue(info, "alignmentPattern", typeof(string), "");
            // The 0.0003 fallback applies only on deserialization; the parameterless constructor
            // leaves alignmentResolution at 0.
            this.alignmentResolution = (double)SafeGetValue(info, "alignmentResolution", typeof(double), 0.0003);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExposureArgs()
        {
            // scanPoints has no initializer, so without this line it would stay null until
            // ScanPoints or the ScanPointsString setter creates it.
            this.points = new List<ExposurePoint>();
            this.scanPoints = new List<ScanPoint>();
            // brightness530 has no initializer, so 2 is set here to match the deserialization
            // fallback.
            this.brightness530 = 2;
        }

        /// <summary>
        /// Field initializers give the defaults for new instances only; the deserializing
        /// constructor overwrites every field with either the stored value or its own fallback.
        /// </summary>
        private int repeatCount = 1;
        private List<ExposurePoint> points = new List<ExposurePoint>();
        private List<ScanPoint> scanPoints;
        private double focusOffset;
        private DosageControlMode dosageControlMode = DosageControlMode.IntegralMode;
        private ulong timerTicks = 2000;
        private double dosageValue = 200;
        private double exposurePower = 1.0;
        private bool enabledFocusTrace = false;
        private bool traceLED = false;
        private string ledTraceFile;
        private string focusTraceFile;
        private string imagePath = string.Empty;
        private bool captureImage;
        private string scanPointsString;
        private bool open530Exped = true;
        private double exposureTime530 = 2.0;
        private double exposureTime405 = 4.0;

        private bool return530Plane = true;

        private int brightness530;
        private bool logExposure;
        private bool skipFocus;
        private bool activeFocusMove;
        private double alignmentResolution;
        private string alignmentPattern;

        /// <summary>
        /// Browsable(true) lets the property grid list this property; properties marked
        /// Browsable(false) are hidden from the grid but are still written by GetObjectData.
        /// </summary>
        [RXDisplayName("AT.Workflow.ExposureArgs.RepeatCount.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.RepeatCount.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.FocusingTest")]
        [Browsable(true)]
        public int RepeatCount
        {
            get { return repeatCount; }
            set { repeatCount = value; }
        }

        /// <summary>
        /// Exposed as Offset but backed by focusOffset and serialized under the key focusOffset.
        /// </summary>
        [RXDisplayName("AT.Workflow.ExposureArgs.FocusOffset.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.FocusOffset.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public double Offset
        {
            get { return focusOffset; }
            set { focusOffset = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.DosageControlMode.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.DosageControlMode.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public DosageControlMode DosageControlMode
        {
            get { return dosageControlMode; }
            set { dosageControlMode = value; }
        }

        [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        [RXDisplayName("AT.Workflow.ExposureArgs.ExposureImage.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.ExposureImage.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public string ExposureImage
        {
            // The setter keeps the old path unless the new one names an existing file; File.Exists
            // returns false for null or empty strings, so the path can't be cleared through this
            // property.
            get { return imagePath; }
            set
            {
                if (File.Exists(value))
                {
                    imagePath = value;
                }
            }
        }

        [Editor(typeof(TextEditor), typeof(UITypeEditor))]
        [RXDisplayName("AT.Workflow.ExposureArgs.ScanPoints.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.ScanPoints.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public string ScanPointsString
        {
            get { return scanPointsString; }
            set
            {
                // Assigning the same text again is a no-op, so the list is neither cleared nor
                // rebuilt.
                if (scanPointsString == value)
                {
                    return;
                }

                // Either way the same list instance is cleared and refilled below, so a caller
                // holding a reference from ScanPoints sees the new points.
                if (scanPoints == null)
                {
                    scanPoints = new List<ScanPoint>();
                }

                // ParsePoints drops entries it can't parse, so the text is stored as typed even
                // when the list ends up shorter. Example: "(0,0,1,1,0,5)(2,2)" trims to
                // "0,0,1,1,0,5|2,2"; the second piece has too few fields, its parse throws and is
                // skipped, leaving one point.
                ScanPoint[] pts = ScanPoint.ParsePoints(value);
                // Null or blank text gives an empty array, which just clears the list.
                if (pts.Length < 1)
                {
                    ScanPoints.Clear();
                    scanPointsString = value;
                }
                else
                {
                    ScanPoints.Clear();
                    ScanPoints.AddRange(pts);
                    scanPointsString = value;
                }
            }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.TimerTicks.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.TimerTicks.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public ulong TimerTicks
        {
            get { return timerTicks; }
            set { timerTicks = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.DosageValue.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.DosageValue.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public double DosageValue
        {
            get { return dosageValue; }
            set { dosageValue = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.ExposurePower.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.ExposurePower.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public double ExposurePower
        {
            get { return exposurePower; }
            set { exposurePower = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.IfTrace.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.IfTrace.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageTrace")]
        [Browsable(false)]
        public bool EnabledLEDTrace
        {
            // Backed by traceLED and serialized under that key.
            get { return traceLED; }
            set { traceLED = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.FileName.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.FileName.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageTrace")]
        [Browsable(false)]
        public string LEDTraceFile
        {
            get { return ledTraceFile; }
            set { ledTraceFile = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.IfTrace.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.IfTrace.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.FocusTrace")]
        [Browsable(false)]
        public bool EnabledFocusTrace
        {
            get { return enabledFocusTrace; }
            set { enabledFocusTrace = value; }
        }

        [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        [RXDisplayName("AT.Workflow.ExposureArgs.FileName.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.FileName.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.FocusTrace")]
        [Browsable(true)]
        public string FocusTraceFile
        {
            get { return focusTraceFile; }
            set { focusTraceFile = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.LogExposure.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.LogExposure.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.FocusTrace")]
        [Browsable(true)]
        public bool LogExposure
        {
            get { return logExposure; }
            set { logExposure = value; }
        }

        [Editor(typeof(ExposurePointsUITypeEditor), typeof(UITypeEditor))]
        [RXDisplayName("AT.Workflow.ExposureArgs.ExposurePoint.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.ExposurePoint.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.DosageControl")]
        [Browsable(true)]
        public List<ExposurePoint> Points
        {
            // The setter stores the given list reference as is, null included; the grid edits it
            // through ExposurePointsUITypeEditor.
            get { return points; }
            set { points = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.Open530AfterExposure.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.Open530AfterExposure.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.ActionControl")]
        [Browsable(true)]
        public bool Open530AfterExposure
        {
            get { return open530Exped; }
            set { open530Exped = value; }
        }

        /// <summary>
        /// ExposureTime405 and ExposureTime530 are hidden from the grid, so they are set only from
        /// code or restored by deserialization.
        /// </summary>
        [Browsable(false)]
        public double ExposureTime405
        {
            get { return exposureTime405; }
            set { exposureTime405 = value; }
        }

        [Browsable(false)]
        public double ExposureTime530
        {
            get { return exposureTime530; }
            set { exposureTime530 = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.Brightness530.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.Brightness530.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.BrightControl")]
        [Browsable(true)]
        public int Brightness530
        {
            get { return brightness530; }
            set { brightness530 = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.Return530Plane.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.Return530Plane.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.ActionControl")]
        [Browsable(true)]
        public bool Return530Plane
        {
            get { return return530Plane; }
            set { return530Plane = value; }
        }


        [RXDisplayName("AT.Workflow.ExposureArgs.CaptureImage.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.CaptureImage.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.ActionControl")]
        [Browsable(true)]
        public bool CaptureImage
        {
            get { return captureImage; }
            set { captureImage = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.SkipFocus.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.SkipFocus.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.ActionControl")]
        [Browsable(false)]
        public bool SkipFocus
        {
            get { return skipFocus; }
            set { skipFocus = value; }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.ActiveFocusOffsetMove.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.ActiveFocusOffsetMove.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.ActionControl")]
        [Browsable(false)]
        public bool ActiveFocusMoveStage
        {
            // Backed by activeFocusMove and serialized under that key, not under the property
            // name.
            get { return activeFocusMove; }
            set { activeFocusMove = value; }
        }

        [Browsable(false)]
        public List<ScanPoint> ScanPoints
        {
            // Creates the list on first read so callers never get null, even after deserialization
            // restored a null scanPoints; with no setter, the instance is replaced only by
            // deserialization.
            get
            {
                if (scanPoints == null)
                {
                    scanPoints = new List<ScanPoint>();
                }
                return scanPoints;
            }
        }

        [RXDisplayName("AT.Workflow.ExposureArgs.AlignmentResolution.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.AlignmentResolution.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.LocalAlignment")]
        [Browsable(true)]
        public double AlignmentResolution
        {
            get { return alignmentResolution; }
            set { alignmentResolution = value; }
        }

        [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        [RXDisplayName("AT.Workflow.ExposureArgs.AlignmentPattern.Name")]
        [RXDescription("AT.Workflow.ExposureArgs.AlignmentPattern.Desc")]
        [RXCategory("AT.Workflow.ExposureArgs.Category.LocalAlignment")]
        [Browsable(true)]
        public string AlignmentPattern
        {
            get { return alignmentPattern; }
            set
            {
                // As with ExposureImage, a value that is not an existing file is ignored and the
                // previous path kept.
                if (File.Exists(value))
                {
                    alignmentPattern = value;
                }
            }
        }

        private static object SafeGetValue(SerializationInfo info, string key, Type type, object @default)
        {
            try
            {
                return info.GetValue(key, type);
            }
            catch
            {
                return @default;
            }
        }

        /// <summary>
        /// Writes every field under the key the deserializing constructor reads. It is virtual so a
        /// derived class can add its own values after calling this one. Null lists and strings are
        /// written as null.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("repeatCount", this.repeatCount);
            info.AddValue("points", this.points);
            info.AddValue("scanPoints", this.scanPoints);
            info.AddValue("focusOffset", this.focusOffset);
            info.AddValue("dosageControlMode", this.dosageControlMode);
            info.AddValue("timerTicks", this.timerTicks);
            info.AddValue("dosageValue", this.dosageValue);
            info.AddValue("exposurePower", this.exposurePower);
            info.AddValue("enabledFocusTrace", this.enabledFocusTrace);
            info.AddValue("traceLED", this.traceLED);
            info.AddValue("ledTraceFile", this.ledTraceFile);
            info.AddValue("focusTraceFile", this.focusTraceFile);
            info.AddValue("imagePath", this.imagePath);
            info.AddValue("open530Exped", this.open530Exped);
            info.AddValue("exposureTime530", this.exposureTime530);
            info.AddValue("exposureTime405", this.exposureTime405);
            info.AddValue("return530Plane", this.return530Plane);
            info.AddValue("captureImage", this.captureImage);
            info.AddValue("scanPointsString", this.scanPointsString);
            info.AddValue("brightness530", this.brightness530);
            info.AddValue("logExposure", this.logExposure);
            info.AddValue("skipFocus", this.skipFocus);
            info.AddValue("activeFocusMove", this.activeFocusMove);
            info.AddValue("alignmentPattern", this.alignmentPattern);
            info.AddValue("alignmentResolution", this.alignmentResolution);
        }
    }

    /// <summary>
    /// 曝光坐标
    /// </summary>
    [Serializable]
    public class ExposurePoint
    {
        /// <summary>
        /// A bare coordinate gets mode InheritDosage plus one placeholder dosage of zeros with no
        /// image, so Dosages[0] exists even though ToString prints only X and Y for this mode.
        /// </summary>
        public ExposurePoint(double x, double y)
        {
            this.x = x;
            this.y = y;
            this.point = new PointD(x, y);

            dosageMode = DosageMode.InheritDosage;
            Dosages.Add(new ExposureDosage(0, 0, 0, null));
        }

        /// <summary>
        /// ToString for SingleDosage reads Dosages[0], which this constructor always adds.
        /// </summary>
        public ExposurePoint(double energy, double power, double offset, double x, double y)
        {
            this.x = x;
            this.y = y;
            this.point = new PointD(x, y);
            Dosages.Add(new ExposureDosage(energy, power, offset, null));
            dosageMode = DosageMode.SingleDosage;
        }

        /// <summary>
        /// Each string goes through ExposureDosage.Parse, and nulls from strings without exactly
        /// four comma fields are skipped. Parse passes its whole split here, whose first element is
        /// the "x,y" coordinate; having two fields, it returns null and is dropped. An image that
        /// does not exist makes the dosage constructor throw, which aborts this constructor.
        /// </summary>
        public ExposurePoint(double x, double y, IEnumerable<string> dosageValues)
        {
            this.x = x;
            this.y = y;
            this.point = new PointD(x, y);
            foreach (string doseValue in dosageValues)
            {
                ExposureDosage dose = ExposureDosage.Parse(doseValue);
                if (dose != null)
                {
                    Dosages.Add(dose);
                }
            }
            dosageMode = DosageMode.MutilDosages;
        }

        /// <summary>
        /// The caller's list becomes Dosages itself, replacing the initializer's list, so later
        /// changes through either reference are shared; a null list leaves Dosages null.
        /// </summary>
        public ExposurePoint(double x, double y, List<ExposureDosage> dosageList)
        {
            this.x = x;
            this.y = y;
            this.point = new PointD(x, y);
            this.dosages = dosageList;
            this.dosageMode = DosageMode.MutilDosages;
        }

        private readonly double x;
        private readonly double y;
        private readonly PointD point;
        /// <summary>
        /// All fields are readonly and set only in the constructors, so coordinates and mode change
        /// only by building a new point, though the Dosages list contents can still be modified.
        /// </summary>
        private readonly DosageMode dosageMode;

        /// <summary>
        /// 曝光剂量组合
        /// </summary>
        private readonly List<ExposureDosage> dosages = new List<ExposureDosage>();
        /// <summary>
        /// X坐标
        /// </summary>
        public double X
        {
            get { return x; }
        }

        /// <summary>
        /// Y坐标
        /// </summary>
        public double Y
        {
            get { return y; }
        }

        /// <summary>
        /// 坐标
        /// </summary>
        public PointD Point
        {
            get { return point; }
        }

        /// <summary>
        /// 模式
        /// </summary>
        public DosageMode DosageMode
        {
            // Set by whichever constructor was used, and selects the text format in ToString.
            get { return dosageMode; }
        }

        /// <summary>
        /// 剂量集合
        /// </summary>
        public List<ExposureDosage> Dosages
        {
            get { return dosages; }
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <param name="pts"></param>
        /// <returns></returns>
        public static string ToString(ExposurePoint[] pts)
        {
            // Concatenates each point's text with no separator; Trim later turns the ")("
            // boundaries into "|", so ParsePoints can read the result back.
            StringBuilder sb = new StringBuilder();
            foreach (ExposurePoint pt in pts)
            {
                sb.Append(pt.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Overriding the parent class ToString method, return the string representation of the current exposure point
        /// </summary>
        /// <returns>Returns the string representation of the current exposure point</returns>
        public override string ToString()
        {
            // Produces text that Parse accepts once Trim has removed the parentheses. Example:
            // dosage 100, power 0.5, offset 0.1 at (1,2) gives "(100,0.5,0.1,1,2)" as SingleDosage
            // and "(<1,2><100,0.5,0.1,>)" as MutilDosages with a null image, while InheritDosage
            // gives "(1,2)". Numbers use the current culture, as double.Parse does when reading
            // them.
            switch (dosageMode)
            {
                case DosageMode.SingleDosage:
                    return string.Format("({0},{1},{2},{3},{4})", Dosages[0].Dosage, Dosages[0].Power, Dosages[0].Offset, X, Y);

                case DosageMode.MutilDosages:
                    StringBuilder sb = new StringBuilder(string.Format("(<{0},{1}>", X, Y));
                    foreach (ExposureDosage dose in Dosages)
                    {
                        sb.AppendFormat("<{0},{1},{2},{3}>", dose.Dosage, dose.Power, dose.Offset, dose.Image);
                    }
                    sb.Append(")");
                    return sb.ToString();
            }
            return string.Format("({0},{1})", X, Y);
        }

        /// <summary>
        /// 解析坐标点串
        /// </summary>
        /// <param name="strings"></param>
        /// <returns></returns>
        public static ExposurePoint Parse(string strings)
        {
            // A leading "<" marks the multi-dosage form. Example: "<1,2><100,0.5,0.1,>" becomes
            // "1,2|100,0.5,0.1,"; the first piece gives X=1, Y=2 and the second a dosage with an
            // empty image, so no file check is made.
            if (strings.StartsWith("<"))
            {
                strings = TrimPoint(strings);
                string[] dosages = strings.Split("|".ToCharArray());
                string[] strPoint = dosages[0].Split(",".ToCharArray());
                var ep = new ExposurePoint(double.Parse(strPoint[0]), double.Parse(strPoint[1]), dosages);
                return ep;
            }
            else
            {
                // Five fields are dosage, power, offset, X, Y, in the order the SingleDosage
                // ToString writes them. Any other count takes the first two as X and Y and ignores
                // the rest, and fewer than two throws IndexOutOfRangeException.
                string[] dosages = strings.Split(",".ToCharArray());
                if (dosages.Length == 5)
                {
                    return new ExposurePoint(double.Parse(dosages[0]), double.Parse(dosages[1]), double.Parse(dosages[2]), double.Parse(dosages[3]), double.Parse(dosages[4]));
                }
                return new ExposurePoint(double.Parse(dosages[0]), double.Parse(dosages[1]));
            }
        }

        /// <summary>
        /// 解析出坐标点集合
        /// </summary>
        /// <param name="value"></param>
        /// <param name="energy"></param>
        /// <param name="power"></param>
        /// <param name="offset"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public static ExposurePoint[] ParsePoints(string value, double energy, double power, double offset, string image)
        {
            // Unlike ScanPoint.ParsePoints, a single bad entry is not skipped: its exception is
            // logged and rethrown, so the whole string fails.
            try
            {
                if (value == null)
                {
                    return new ExposurePoint[0];
                }
                string strPoints = Trim(value);
                if (strPoints == "")
                {
                    return new ExposurePoint[0];
                }
                String[] sPoints = strPoints.Split("|".ToCharArray());
                var epl = new List<ExposurePoint>();
                for (int i = 0; i < sPoints.Length; i++)
                {
                    // Empty pieces come from doubled separators that Trim's single "||" pass
                    // leaves behind. For example, three line breaks in a row give "|||", which
                    // collapses only to "||".
                    if (string.IsNullOrEmpty(sPoints[i]))
                    {
                        continue;
                    }

                    epl.Add(Parse(sPoints[i]));
                }
                return epl.ToArray();
            }
            catch (Exception ex)
            {
                Logging.Log.Error(typeof(ExposurePoint), ex);
                throw;
            }
        }

        /// <summary>
        /// 修剪坐标点串
        /// </summary>
        /// <param name="strPoints">坐标点串</param>
        /// <returns>修剪后的坐标点串</returns>
        private static string TrimPoint(string strPoints)
        {
            // Turns one multi-dosage point into "|"-separated pieces: each "><" boundary becomes
            // "|", the remaining angle brackets are dropped, and a doubled "|" is collapsed. It
            // runs on one point only, because ParsePoints splits the outer list before Parse calls
            // this.
            return strPoints.Replace("><", "|")
                .Replace("<", "")
                .Replace(">", "")
                .Replace("||", "|");
        }

        /// <summary>
        /// 修剪坐标点串
        /// </summary>
        /// <param name="strPoints">坐标点串</param>
        /// <returns>修剪后的坐标点串</returns>
        private static string Trim(string strPoints)
        {
            // Order matters: "\r\n" is replaced before "\n", so a Windows line break yields one
            // "|" rather than two, and ")(" becomes "|" before the parentheses are removed.
            // Example: "(1,2)\r\n(3,4)(5,6)" becomes "1,2|3,4|5,6". Trim() strips whitespace only
            // at the ends, and double.Parse accepts spaces around each number.
            return strPoints
                .Replace("\r\n", "|")
                .Replace("\n", "|")
                .Replace(")(", "|")
                .Replace("(", "")
                .Replace(")", "")
                .Replace("||", "|")
                .Trim();
        }
    }

    /// <summary>
    /// 扫描的坐标
    /// </summary>
    [Serializable]
    public class ScanPoint
    {
        /// <summary>
        /// Private, so scan points are created only through Parse and ParsePoints.
        /// </summary>
        private ScanPoint(double ax, double ay, double bx, double by, double offset, double velocity)
        {
            this.offset = offset;
            this.velocity = velocity;
            a = new PointD(ax, ay);
            b = new PointD(bx, by);
        }

        /// <summary>
        /// a and b hold the first and second coordinate pairs from the text; like offset and
        /// velocity, they are fixed after construction.
        /// </summary>
        private readonly PointD a;
        private readonly PointD b;
        private readonly double offset;
        private readonly double velocity;

        /// <summary>
        /// 坐标
        /// </summary>
        public PointD A
        {
            get { return a; }
        }

        public PointD B
        {
            get { return b; }
        }

        public double Offset
        {
            get { return offset; }
        }

        public double Velocity
        {
            get { return velocity; }
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <param name="pts"></param>
        /// <returns></returns>
        public static string ToString(ExposurePoint[] pts)
        {
            // Takes ExposurePoint values, not ScanPoint, and gives the same text as
            // ExposurePoint.ToString(ExposurePoint[]).
            StringBuilder sb = new StringBuilder();
            foreach (ExposurePoint pt in pts)
            {
                sb.Append(pt.ToString());
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            // Writes the six values in the order Parse reads them, so passing this text to
            // ParsePoints restores the point.
            return string.Format("({0},{1},{2},{3},{4},{5})", a.X, a.Y, b.X, b.Y, offset, velocity);
        }

        public static ScanPoint Parse(string strings)
        {
            // Needs at least six comma fields: any beyond six are ignored, fewer throw
            // IndexOutOfRangeException, and a non-number throws FormatException.
            string[] scanPoint = strings.Split(",".ToCharArray());

            return new ScanPoint(double.Parse(scanPoint[0]), double.Parse(scanPoint[1]),
                double.Parse(scanPoint[2]), double.Parse(scanPoint[3]),
                double.Parse(scanPoint[4]), double.Parse(scanPoint[5]));
        }

        /// <summary>
        /// 解析坐标点的扫描点
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ScanPoint[] ParsePoints(string value)
        {
            // Null or blank text gives an empty array.
            try
            {
                if (value == null)
                {
                    return new ScanPoint[0];
                }
                string strPoints = Trim(value);
                if (strPoints == "")
                {
                    return new ScanPoint[0];
                }
                String[] sPoints = strPoints.Split("|".ToCharArray());
                var epl = new List<ScanPoint>();
                for (int i = 0; i < sPoints.Length; i++)
                {
                    if (string.IsNullOrEmpty(sPoints[i]))
                    {
                        continue;
                    }

                    // Each entry is parsed on its own and any failure is dropped silently, so bad
                    // entries shorten the result instead of failing the call; the ScanPointsString
                    // setter relies on this.
                    try
                    {
                        epl.Add(Parse(sPoints[i]));
                    }
                    catch (Exception)
                    {

                    }
                }
                return epl.ToArray();
            }
            catch (Exception ex)
            {
                // Logged under the ExposurePoint type, then rethrown to the caller.
                Logging.Log.Error(typeof(ExposurePoint), ex);
                throw;
            }
        }

        /// <summary>
        /// 修剪坐标点串
        /// </summary>
        /// <param name="strPoints">坐标点串</param>
        /// <returns>修剪后的坐标点串</returns>
        private static string Trim(string strPoints)
        {
            // Same normalization as ExposurePoint's Trim, so both point lists accept one point per
            // line or back-to-back parenthesized groups.
            return strPoints
                .Replace("\r\n", "|")
                .Replace("\n", "|")
                .Replace(")(", "|")
                .Replace("(", "")
                .Replace(")", "")
                .Replace("||", "|")
                .Trim();
        }
    }

    /// <summary>
    /// 曝光剂量配方信息
    /// </summary>
    [Serializable]
    public class ExposureDosage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dosage">曝光剂量</param>
        /// <param name="power">曝光功率</param>
        /// <param name="offset">焦距值相对于机台当前值的偏移.(机台返回值)</param>
        /// <param name="image">失效图片</param>
        /// <exception cref="ApplicationException">指定的图片文件不存在。</exception>
        public ExposureDosage(double dosage, double power, double offset, string image)
        {
            // A null or empty image skips the file check, and a relative path is checked against
            // the current directory. A missing file throws ApplicationException, so no instance is
            // returned even though the fields were already assigned.
            this.dosage = dosage;
            this.image = image;
            this.offset = offset;
            this.power = power;
            if (!string.IsNullOrEmpty(image))
            {
                if (!File.Exists(image))
                {
                    throw new ApplicationException(string.Format("Image File {0} not found.", image));
                }
            }
        }

        /// <summary>
        /// All four values are readonly and set only by the constructor.
        /// </summary>
        private readonly double dosage;
        private readonly double power;
        private readonly double offset;
        private readonly string image;

        /// <summary>
        /// 曝光剂量
        /// </summary>
        public double Dosage
        {
            get { return dosage; }
        }

        // ReSharper disable once InconsistentNaming
        public double Power
        {
            get { return power; }
        }

        public double Offset
        {
            get { return offset; }
        }

        public string Image
        {
            get { return image; }
        }

        /// <summary>
        /// 解析剂量
        /// </summary>
        /// <param name="dosageString">剂量字符串</param>
        /// <returns>曝光剂量</returns>
        public static ExposureDosage Parse(string dosageString)
        {
            // Needs exactly four comma fields (dosage, power, offset, image); any other count
            // returns null, which the ExposurePoint constructor skips. An image path containing a
            // comma therefore yields too many fields and is dropped, while a blank image field
            // stays an empty string.
            string[] infs = dosageString.Split(",".ToCharArray());
            if (infs.Length != 4)
            {
                return null;
            }
            return new ExposureDosage(double.Parse(infs[0]), double.Parse(infs[1]), double.Parse(infs[2]), infs[3]);
        }
    }

    /// <summary>
    /// 扫描轨迹行编辑器
    /// </summary>
    public class ExposureLineEditor
    {

    }

    /// <summary>
    /// 曝光坐标点XML序列化数据。
    /// </summary>
    [Serializable]
    public class ExposurePointArgs : IXmlSerializable
    {
        private string format;
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
        }
    }

    /// <summary>
    /// 曝光坐标点可视化编辑类。
    /// </summary>
    public class ExposurePointEditor : UITypeEditor
    {
        /// <summary>
        /// Modal only when the grid supplies an instance being edited; otherwise it falls back to
        /// the base style, which for UITypeEditor is None.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// The builder dialog opens with Value null and every format allowed, not with the current
        /// value. On OK it returns whatever the dialog holds; any other result, or a missing
        /// context, provider or editor service, returns the value unchanged.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && context.Instance != null && provider != null)
            {
                var edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    var dlg = new FormExposurePointBuilder();
                    dlg.Formats = ExposurePointsFormat.All;
                    dlg.Value = null;

                    if (System.Windows.Forms.DialogResult.OK == edSvc.ShowDialog(dlg))
                    {
                        return dlg.Value;
                    }
                    else
                    {
                        return value;
                    }
                }
            }
            return value;
        }
    }

    public class ExposurePointsUITypeEditor : UITypeEditor
    {
        public ExposurePointsUITypeEditor()
        {
        }

        /// <summary>
        /// Always modal, so the grid shows a button that opens the editor form for Points.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The form is shown through the property grid's editor service. A null provider throws
            // here.
            if (provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) is
                System.Windows.Forms.Design.IWindowsFormsEditorService svc)
            {
                // The current value is passed to the form; on OK its ExposurePoints replaces the
                // property value, and on any other result the original object is returned.
                var ed = new FormExposurePointsEditor(value);
                if (svc.ShowDialog(ed) == System.Windows.Forms.DialogResult.OK)
                    return ed.ExposurePoints;
            }
            return value;
        }
    }
}
