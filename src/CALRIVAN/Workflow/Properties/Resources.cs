namespace CALRIVAN.Workflow.Properties
{
    /// <summary>
    /// The program's images, read from Properties/Resources.resx (blank placeholders for the missing art).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("AT.Workflow.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap 平台2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平台2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Design_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Design_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap openAutoWindow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("openAutoWindow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap closeAutoWindow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("closeAutoWindow", resourceCulture); }
        }
    }
}
