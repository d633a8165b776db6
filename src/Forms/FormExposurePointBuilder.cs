/*
 * Lets the user pick one of the exposure-point text formats allowed by Formats, type points into
 * the preview box, and have Generate rewrite them into Value. Formats must be set before the form
 * loads, because Load builds the combo from it. Choosing a combo entry shows the matching data
 * tab, and OK copies the preview text into Value.
 */
using System;
using System.Windows.Forms;

namespace AT.Workflow.Forms
{
    public partial class FormExposurePointBuilder : Form
    {
        string[,] displayValues = new string[3, 2]{
          {"format01","(<X,Y><DOS,POW,OFF,IMAGE><DOS,POW,OFF,IMAGE>...)(<X,Y><DOS,POW,OFF,IMAGE><DOS,POW,OFF,IMAGE>...)..."},
          {"format02","(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)..."},
          {"format03","(XA,YA,XB,YB,OFF,VEL)(XA,YA,XB,YB,OFF,VEL)(XA,YA,XB,YB,OFF,VEL)..."},
        };
        public FormExposurePointBuilder()
        {
            InitializeComponent();
            // The handler relies on each combo data value being also a tab key, format01 to
            // format03.
            comboFormatList.ValueChanged += comboFormatList_ValueChanged;
            btnOK.Click += btnOK_Click;
        }

        private string value;
        public string Value { get => value; set => this.value = value; }
        private ExposurePointsFormat formats;
        /// <summary>
        /// Load reads this as bit flags; left at the enum default of zero, no format is offered and
        /// the combo stays empty.
        /// </summary>
        public ExposurePointsFormat Formats { get => formats; set => formats = value; }

        private void FormExposurePointBuilder_Load(object sender, EventArgs e)
        {
            // The data tabs start hidden until a format is chosen; the keyless Preview tab stays
            // visible.
            this.tabs.Tabs["format01"].Visible = false;
            this.tabs.Tabs["format02"].Visible = false;
            this.tabs.Tabs["format03"].Visible = false;
            
            // Replaces the designer's list with only the flagged formats, so Format01 | Format03
            // yields the format01 and format03 entries, in that order.
            comboFormatList.Items.Clear();
            if ((Formats & ExposurePointsFormat.Format01) > 0)
            {
                comboFormatList.Items.Add(new Infragistics.Win.ValueListItem("format01", "(<X,Y><DOS,POW,OFF,IMAGE><DOS,POW,OFF,IMAGE>...)(<X,Y><DOS,POW,OFF,IMAGE><DOS,POW,OFF,IMAGE>...)..."));
            }
            if ((Formats & ExposurePointsFormat.Format02) > 0)
            {
                comboFormatList.Items.Add(new Infragistics.Win.ValueListItem("format02", "(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)(X,Y)..."));
            }
            if ((Formats & ExposurePointsFormat.Format03) > 0)
            {
                comboFormatList.Items.Add(new Infragistics.Win.ValueListItem("format03", "(XA,YA,XB,YB,OFF,VEL)(XA,YA,XB,YB,OFF,VEL)(XA,YA,XB,YB,OFF,VEL)..."));
            }
        }

        private void tabFormat01_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows the data tab of the chosen format; the tab keys are the combo's data values.
        /// </summary>
        private void comboFormatList_ValueChanged(object sender, EventArgs e)
        {
            string key = comboFormatList.Value as string;
            foreach (string format in new[] { "format01", "format02", "format03" })
            {
                this.tabs.Tabs[format].Visible = format == key;
            }
            // A null or non-string value leaves every data tab hidden and the selected tab
            // unchanged.
            if (key != null)
            {
                this.tabs.SelectedTab = this.tabs.Tabs[key];
            }
        }

        /// <summary>
        /// Parses the points typed in the preview in the chosen format and writes them back the
        /// way the point classes print them; that text becomes Value.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // With no format chosen, no case matches, so the typed text is kept but still
                // copied into Value.
                switch (comboFormatList.Value as string)
                {
                    case "format01":
                    case "format02":
                        // A parse failure throws before Value is assigned, so Value keeps its
                        // earlier content.
                        textPreview.Text = ExposurePoint.ToString(ExposurePoint.ParsePoints(textPreview.Text, 0, 0, 0, null));
                        break;
                    case "format03":
                        // Each ScanPoint prints through its own ToString, and the pieces are
                        // joined with no separator.
                        textPreview.Text = string.Concat(Array.ConvertAll(ScanPoint.ParsePoints(textPreview.Text), p => p.ToString()));
                        break;
                }
                Value = textPreview.Text;
                // The keyless Preview tab is the fourth one.
                this.tabs.SelectedTab = this.tabs.Tabs[3];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Takes the preview text whether or not Generate has run; setting DialogResult closes
            // the form when it was shown modally.
            Value = textPreview.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
