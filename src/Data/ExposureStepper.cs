using System.Xml.Serialization;

namespace AT.Workflow.Data
{
    /// <summary>
    /// A stepper exposure item of an image set, kept under its Index.
    /// </summary>
    [XmlRoot("stepper")]
    public class ExposureStepper : ExposureItem
    {
        public ExposureStepper() { }
        public ExposureStepper(int index) : base(index) { }

        public override int TaskCount
        {
            get { return 1; }
        }
    }
}
