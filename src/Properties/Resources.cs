/*
 * Exposes the program's bitmaps and icons as typed static properties over one embedded resource
 * set. Each getter looks up its item through the shared ResourceManager, using a key identical to
 * the property name, and applies the Culture override when one is set. The CALRIVAN Resources
 * class inherits this type, so both see the same static manager and culture.
 */
namespace AT.Workflow.Properties
{
    /// <summary>
    /// The program's images, read from Properties/Resources.resx (blank placeholders for the missing art).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on first access by ResourceManager and reused afterwards; resourceCulture stays
        /// null until Culture is assigned.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the manifest name of the embedded resources. If it does
                // not, the first GetObject call throws MissingManifestResourceException; this
                // getter does not.
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("AT.Workflow.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which makes GetObject look resources up for the current thread's UI
        /// culture. Because the field is static, setting a culture changes every getter below for
        /// the whole process.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Delete_16x16
        {
            // Each getter passes its own name and casts the result. A name absent from every
            // resource set returns null, while an entry stored as another type makes the cast
            // throw InvalidCastException.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Delete_16x16＿All
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_16x16＿All", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Design_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Design_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Icons_16x16_HorizonLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Icons_16x16_HorizonLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Icons_16x16_NoneLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Icons_16x16_NoneLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Icons_16x16_VerticalLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Icons_16x16_VerticalLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap LOT
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LOT", resourceCulture); }
        }

        internal static System.Drawing.Bitmap LOT2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LOT2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MoveStage16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveStage16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Pointer_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Pointer_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Save_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Save_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Zoom100_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Zoom100_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Zoom2_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Zoom2_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap closeAutoWindow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("closeAutoWindow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap openAutoWindow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("openAutoWindow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平台2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平台2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 打开
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("打开", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 输出
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("输出", resourceCulture); }
        }

        /// <summary>
        /// These three entries are cast to Icon rather than Bitmap, so the resource file must store
        /// them as icons for the cast to succeed.
        /// </summary>
        internal static System.Drawing.Icon 平行性
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("平行性", resourceCulture); }
        }

        internal static System.Drawing.Icon 正交性
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("正交性", resourceCulture); }
        }

        internal static System.Drawing.Icon 相机微镜偏差
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("相机微镜偏差", resourceCulture); }
        }
    }
}
