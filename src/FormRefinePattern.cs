namespace AT.Workflow
{
	/// <summary>
	/// MDI child of the pattern tool that refines a pattern: the operator narrows the image to the
	/// pattern area and saves it, as in FormExtractPattern.
	/// </summary>
	public class FormRefinePattern : FormExtractPattern
	{
		public FormRefinePattern(string sourcePath) : base(sourcePath)
		{
		}
	}
}
