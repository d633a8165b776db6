namespace CALRIVAN.Workflow.Properties
{
    /// <summary>
    /// The CALRIVAN windows' images: the same resources as the program's (Properties/Resources.resx).
    /// </summary>
    internal class Resources : AT.Workflow.Properties.Resources
    {
    }
}
