using System.Xml.Serialization;

namespace AT.Workflow.Data
{
    /// <summary>
    /// A line exposure item of an image set, kept under its Index.
    /// </summary>
    [XmlRoot("line")]
    public class ExposureLine : ExposureItem
    {
        public ExposureLine() { }
        public ExposureLine(int index) : base(index) { }

        public override int TaskCount
        {
            get { return 1; }
        }
    }
}
