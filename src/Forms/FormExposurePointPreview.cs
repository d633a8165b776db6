/*
 * Shows a collection of exposure points as text, one point's ToString per line, or a localized
 * not-found message when the collection is null or empty. The window title is localized in
 * TranslateUI.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AT.Workflow.WinForms;
using ATX.Globalization;

namespace AT.Workflow.Forms
{
    public partial class FormExposurePointPreview : FormBase
    {
        public FormExposurePointPreview(ICollection<ExposurePoint> points)
            : this()
        {
            if (points == null || points.Count == 0)
            {
                txtExposurePoints.Text = RX.GetString("AT.Workflow.FormExposurePointsPreview.NoPointsFound");
            }

			if (points != null)
			{
				foreach (var point in points)
				{
					// A null entry adds an empty line, because null?.ToString() concatenates as an
					// empty string.
					txtExposurePoints.Text += point?.ToString() + "\n";
				}
			}
		}

        public FormExposurePointPreview()
        {
            InitializeComponent();
        }

        protected override void TranslateUI()
        {
            this.Text = RX.GetString("AT.Workflow.FormExposurePointsPreview.Title");
            base.TranslateUI();
        }
    }
}
