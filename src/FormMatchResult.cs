using AT.Workflow.WinForms;

namespace AT.Workflow
{
	/// <summary>
	/// MDI child of the pattern tool that stands open while pattern positions are searched.
	/// </summary>
	public class FormMatchResult : FormBase
	{
		protected override void TranslateUI()
		{
			Text = ATX.Globalization.RX.GetString("AT.Workflow.Forms.FormMatchResult");
			base.TranslateUI();
		}
	}
}
