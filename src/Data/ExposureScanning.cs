using System.Xml.Serialization;

namespace AT.Workflow.Data
{
    /// <summary>
    /// A scanning exposure item of an image set, kept under its Index.
    /// </summary>
    [XmlRoot("scanning")]
    public class ExposureScanning : ExposureItem
    {
        public ExposureScanning() { }
        public ExposureScanning(int index) : base(index) { }

        public override int TaskCount
        {
            get { return 1; }
        }
    }
}
