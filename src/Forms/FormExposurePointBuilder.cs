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
        }

        private string value;
        public string Value { get => value; set => this.value = value; }
        private ExposurePointsFormat formats;
        public ExposurePointsFormat Formats { get => formats; set => formats = value; }

        private void FormExposurePointBuilder_Load(object sender, EventArgs e)
        {
            // Hide all three format tabs so only the keyless Preview tab shows on load. The tab
            // keys match the data values of the combo items.
            this.tabs.Tabs["format01"].Visible = false;
            this.tabs.Tabs["format02"].Visible = false;
            this.tabs.Tabs["format03"].Visible = false;
            
            // Replace the designer's two fixed items so the list offers only the formats whose
            // flag is set in Formats. If no flag is set, the list stays empty.
            comboFormatList.Items.Clear();
            // Formats is tested as a set of bits, so any combination of the three formats can be
            // offered.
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

        private void btnGenerate_Click(object sender, EventArgs e)
        {

        }
    }
}
