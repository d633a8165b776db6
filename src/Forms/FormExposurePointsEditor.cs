/*
 * Lets the user define a rectangular grid of exposure points and the per-image dosage, power and
 * offset values that change across it, then builds that grid as a list. The rule object is loaded
 * from the cache at construction and copied into the controls by SetCondition. UpdateCondition
 * reads the controls back into it, and CreateExposurePoints uses it to rebuild the point list.
 * Preview and OK both run that build. OK closes the dialog only if the build succeeds, so callers
 * read ExposurePoints after a DialogResult.OK. Import and export move the rule object to and from
 * an XML file, and the image list view is the working copy of the rule's image paths.
 */
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AT.Workflow.WinForms;

namespace AT.Workflow.Forms
{
    public class FormExposurePointsEditor : FormBase
    {
        /// <summary>
        /// Rule state shared by every handler: replaced by Initial and Import, overwritten field by
        /// field in UpdateCondition, and written back to the cache on each successful build.
        /// </summary>
        private AT.Workflow.Data.CreateCondition rules;

        /// <summary>
        /// Returns the same list instance each time; its contents are replaced on every Preview or
        /// OK, so a caller holding the reference sees later rebuilds.
        /// </summary>
        public List<ExposurePoint> ExposurePoints
        {
            get
            {
                return points;
            }
        }

        /// <summary>
        /// Readonly so the instance handed out by ExposurePoints and to the preview form stays the
        /// same; CreateExposurePoints clears and refills it.
        /// </summary>
        private readonly List<ExposurePoint> points = new List<ExposurePoint>();
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnPreview;
        private Infragistics.Win.Misc.UltraLabel lblAxisX;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStartX;
        private Infragistics.Win.Misc.UltraLabel lblAxisY;
        private Infragistics.Win.Misc.UltraLabel lblPower;
        private Infragistics.Win.Misc.UltraLabel lblDosage;
        private Infragistics.Win.Misc.UltraLabel lblOffset;
        private Infragistics.Win.Misc.UltraLabel lblInitialValue;
        private Infragistics.Win.Misc.UltraLabel lblIncrement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtXIncrement;
        private Infragistics.Win.Misc.UltraLabel lblTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtXTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtYTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtYIncrement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStartY;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStartPower;
        private System.Windows.Forms.RadioButton rbPowerDirectionX;
        private System.Windows.Forms.RadioButton rbPowerDirectionY;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPowerIncrement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDosageIncrement;
        private System.Windows.Forms.RadioButton rbDosageDirectionY;
        private System.Windows.Forms.RadioButton rbDosageDirectionX;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStartDosage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOffsetIncrement;
        private System.Windows.Forms.RadioButton rbOffsetDirectionY;
        private System.Windows.Forms.RadioButton rbOffsetDirectionX;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStartOffset;
        private Infragistics.Win.Misc.UltraLabel lblImages;
        private ListView listImage;
        private Infragistics.Win.Misc.UltraButton btnBrowse;
        private Panel panel1;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnImport;
        private Infragistics.Win.Misc.UltraButton btnExport;
        private Infragistics.Win.Misc.UltraButton btnDelete;
        private Infragistics.Win.Misc.UltraGroupBox ugRules;
        private Panel panel3;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must come before Initial, because SetCondition writes into the
        /// controls that it creates.
        /// </summary>
        public FormExposurePointsEditor(object value)
        {
            InitializeComponent();
            Initial();
        }

        /// <summary>
        /// Sets every visible caption from localized resource keys; OK and Cancel use shared global
        /// keys, while the others are keyed by this form's control names.
        /// </summary>
        protected override void TranslateUI()
        {
            Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.ExposurePointsEditor");
            btnBrowse.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.btnBrowse");
            btnCancel.Text = ATX.Globalization.RX.GetString("AT.Global.Windows.btnCancel");
            btnDelete.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.btnDelete");
            btnExport.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.btnExport");
            btnImport.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.btnImport");
            btnOK.Text = ATX.Globalization.RX.GetString("AT.Global.Windows.btnOK");
            btnPreview.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.btnPreview");
            lblAxisX.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblAxisX");
            lblAxisY.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblAxisY");
            lblDosage.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblDosage");
            lblImages.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblImages");
            lblIncrement.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblIncrement");
            lblInitialValue.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblInitialValue");
            lblOffset.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblOffset");
            lblPower.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblPower");
            lblTotal.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.lblTotal");
            rbDosageDirectionX.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.rbDosageDirectionX");
            rbDosageDirectionY.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.rbDosageDirectionY");
            rbOffsetDirectionX.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.rbOffsetDirectionX");
            rbOffsetDirectionY.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.rbOffsetDirectionY");
            rbPowerDirectionX.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.rbPowerDirectionX");
            rbPowerDirectionY.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.rbPowerDirectionY");
            ugRules.Text = ATX.Globalization.RX.GetString("AT.Workflow.FormExposurePointsEditor.ugRules");

            base.TranslateUI();
        }

        /// <summary>
        /// Restores the last rule used under the shared cache key, so the dialog reopens with the
        /// previous settings, and falls back to a default rule otherwise.
        /// </summary>
        private void Initial()
        {
            try
            {
                // A cached object of another type makes the cast throw; the error is logged and
                // rules stays null, which the check below then handles.
                rules = (AT.Workflow.Data.CreateCondition)Cache.Get("ExposurePointsEditor_CreateCondition");
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, ex);
            }

            if (rules == null)
            {
                rules = new AT.Workflow.Data.CreateCondition();
            }
            SetCondition();
        }

        /// <summary>
        /// Pushes every rule value into the controls using default ToString formatting, so
        /// UpdateCondition must be able to parse the same text back.
        /// </summary>
        private void SetCondition()
        {
            txtStartX.Text = rules.StartX.ToString();
            txtStartY.Text = rules.StartY.ToString();
            txtXIncrement.Text = rules.XIncrement.ToString();
            txtYIncrement.Text = rules.YIncrement.ToString();

            txtXTotal.Text = rules.ColCount.ToString();
            txtYTotal.Text = rules.RowCount.ToString();

            txtStartDosage.Text = rules.StartDosage.ToString();
            txtStartPower.Text = rules.StartPower.ToString();
            txtStartOffset.Text = rules.StartOffset.ToString();

            txtDosageIncrement.Text = rules.DosageIncrement.ToString();
            txtPowerIncrement.Text = rules.PowerIncrement.ToString();
            txtOffsetIncrement.Text = rules.OffsetIncrement.ToString();

            // A true direction flag checks the X radio button and false checks the Y one, which
            // keeps exactly one button of each pair checked.
            rbDosageDirectionX.Checked = rules.DosageDirection;
            rbDosageDirectionY.Checked = !rules.DosageDirection;

            rbPowerDirectionX.Checked = rules.PowerDirection;
            rbPowerDirectionY.Checked = !rules.PowerDirection;

            rbOffsetDirectionX.Checked = rules.OffsetDirection;
            rbOffsetDirectionY.Checked = !rules.OffsetDirection;

            // Cleared first so that an import replaces the image list instead of appending to it.
            listImage.Items.Clear();
            if (rules.Images != null)
            {
                foreach (var f in rules.Images)
                {
                    // AddItem drops paths already shown, so duplicate entries in a loaded rule
                    // appear once.
                    AddItem(f);
                }
            }
        }

        /// <summary>
        /// Like the other constructor, this one loads the cached settings through Initial.
        /// </summary>
        public FormExposurePointsEditor()
        {
            InitializeComponent();
            Initial();
        }

        /// <summary>
        /// Copies the text boxes into rules in a fixed order. Parsing stops at the first field that
        /// fails. That field and all later ones, including the image list, keep their previous
        /// values, and the error is logged and passed on to the caller.
        /// </summary>
        private void UpdateCondition()
        {
            try
            {
                // double.Parse uses the current culture and throws on empty or malformed text; the
                // catch below logs the error and rethrows it.
                rules.StartX = double.Parse(txtStartX.Text);
                rules.StartY = double.Parse(txtStartY.Text);

                rules.XIncrement = double.Parse(txtXIncrement.Text);
                rules.YIncrement = double.Parse(txtYIncrement.Text);

                rules.ColCount = int.Parse(txtXTotal.Text);
                rules.RowCount = int.Parse(txtYTotal.Text);

                rules.StartDosage = double.Parse(txtStartDosage.Text);
                rules.StartPower = double.Parse(txtStartPower.Text);
                rules.StartOffset = double.Parse(txtStartOffset.Text);

                rules.DosageIncrement = double.Parse(txtDosageIncrement.Text);
                rules.PowerIncrement = double.Parse(txtPowerIncrement.Text);
                rules.OffsetIncrement = double.Parse(txtOffsetIncrement.Text);

                rules.DosageDirection = rbDosageDirectionX.Checked;
                rules.PowerDirection = rbPowerDirectionX.Checked;
                rules.OffsetDirection = rbOffsetDirectionX.Checked;

                // The list is created if it is missing and then rebuilt from the list view, so its
                // order follows the list view order.
                if (rules.Images == null)
                {
                    rules.Images = new List<string>();
                }
                rules.Images.Clear();
                foreach (ListViewItem item in listImage.Items)
                {
                    rules.Images.Add(item.Text);
                }
            }
            catch (Exception e)
            {
                AT.Logging.Log.Error(this, e);
                throw;
            }
        }

        /// <summary>
        /// Cells are generated row by row: r runs over RowCount and c over ColCount, with X =
        /// StartX + c * XIncrement and Y = StartY + r * YIncrement. For example, StartX 0,
        /// XIncrement 2, StartDosage 10, DosageIncrement 5 and DosageDirection true give the cell r
        /// = 1, c = 2 an X of 4 and a dosage of 20. A count of zero or less produces no points.
        /// </summary>
        private void CreateExposurePoints()
        {
            // Runs first, so a parse failure leaves both the cache and the existing points as they
            // were.
            UpdateCondition();
            // The rule is cached before points are built, so the next dialog reopens with these
            // settings.
            Cache.Set("ExposurePointsEditor_CreateCondition", rules);
            points.Clear();

            List<ExposureDosage> dosages;

            for (var r = 0; r < rules.RowCount; r++)
            {
                for (var c = 0; c < rules.ColCount; c++)
                {
                    // A fresh list for each cell, so no two points share one dosage list; an empty
                    // image list gives points with no dosages.
                    dosages = new List<ExposureDosage>();
                    foreach (var fName in rules.Images)
                    {
                        // Each direction flag picks whether its value steps with the column (true)
                        // or with the row (false). These values depend only on r and c, so every
                        // image in one cell gets the same dosage, power and offset.
                        var dosageDu = rules.DosageDirection ? c * rules.DosageIncrement : r * rules.DosageIncrement;
                        var powerDu = rules.PowerDirection ? c * rules.PowerIncrement : r * rules.PowerIncrement;
                        var offsetDu = rules.OffsetDirection ? c * rules.OffsetIncrement : r * rules.OffsetIncrement;
                        dosages.Add(new ExposureDosage(rules.StartDosage + dosageDu, rules.StartPower + powerDu, rules.StartOffset + offsetDu, fName));
                    }
                    points.Add(new ExposurePoint(rules.StartX + c * rules.XIncrement,
                        rules.StartY + r * rules.YIncrement, dosages));
                }
            }
        }

        /// <summary>
        /// Builds the points; a field that does not parse is shown to the user and false returned.
        /// </summary>
        private bool TryCreateExposurePoints()
        {
            // Any exception from the build is caught here, not only parse errors, and its full
            // text, stack trace included, is shown to the user.
            try
            {
                CreateExposurePoints();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set only after a successful build; on failure the dialog stays open
            // so the user can correct the fields.
            if (!TryCreateExposurePoints()) return;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Accepts several files at once, filtered to bmp, jpg and gds; each path goes through
        /// AddItem, which skips paths already listed.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var open = new OpenFileDialog { Multiselect = true, Filter = "Exposure Image Files(*.bmp,*.jpg,*.gds)|*.bmp;*.jpg;*.gds" };
            if (open.ShowDialog() == DialogResult.OK)
            {
                foreach (var fName in open.FileNames)
                {
                    AddItem(fName);
                }
            }
        }

        private void AddItem(string fileName)
        {
            if (ExistFileName(fileName))
                return;

            // The full path is used as both the text and the tooltip, since the text is what
            // UpdateCondition copies into the rule.
            var item = new ListViewItem { Text = fileName, ToolTipText = fileName };
            listImage.Items.Add(item);
        }

        /// <summary>
        /// Linear scan with ordinal, case-sensitive string equality, so paths that differ only in
        /// letter case count as different.
        /// </summary>
        private bool ExistFileName(string fileName)
        {
            foreach (ListViewItem item in listImage.Items)
            {
                if (item.Text == fileName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes rules as it is currently held; text box edits reach it only through
        /// UpdateCondition, which runs on Preview or OK.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var save = new SaveFileDialog
            {
                Filter = "Text files(*.txt) |*.txt | All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (save.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    AT.Misc.ObjectXmlSerializer.Serialize(save.FileName, rules, typeof(AT.Workflow.Data.CreateCondition));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// If reading the file fails, the error is shown and rules keeps its previous value; on
        /// success SetCondition refreshes every control and the image list.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            var open = new OpenFileDialog
            {
                Filter = "Text files(*.txt) |*.txt | All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (open.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file is read as XML of the rule type, whatever its extension; the
                    // text-file filter only limits what the dialog shows.
                    rules = (AT.Workflow.Data.CreateCondition)AT.Misc.ObjectXmlSerializer.Deserialize(open.FileName, typeof(AT.Workflow.Data.CreateCondition));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                SetCondition();
            }
        }

        /// <summary>
        /// Removes the selected paths from the list view only; rules.Images reflects this at the
        /// next UpdateCondition.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listImage.SelectedItems)
            {
                listImage.Items.Remove(item);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The preview gets the live points list, built from the current field values just
            // before it opens.
            if (!TryCreateExposurePoints()) return;
            new FormExposurePointPreview(points).ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: sizes, positions and texts come from the form's resources through
        /// ApplyResources, and each button's Click handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormExposurePointsEditor));
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance6 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance7 = new Infragistics.Win.Appearance();
            var appearance8 = new Infragistics.Win.Appearance();
            var appearance9 = new Infragistics.Win.Appearance();
            var appearance10 = new Infragistics.Win.Appearance();
            var appearance11 = new Infragistics.Win.Appearance();
            var appearance12 = new Infragistics.Win.Appearance();
            var appearance13 = new Infragistics.Win.Appearance();
            btnOK = new Infragistics.Win.Misc.UltraButton();
            btnCancel = new Infragistics.Win.Misc.UltraButton();
            btnPreview = new Infragistics.Win.Misc.UltraButton();
            lblAxisX = new Infragistics.Win.Misc.UltraLabel();
            txtStartX = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lblAxisY = new Infragistics.Win.Misc.UltraLabel();
            lblPower = new Infragistics.Win.Misc.UltraLabel();
            lblDosage = new Infragistics.Win.Misc.UltraLabel();
            lblOffset = new Infragistics.Win.Misc.UltraLabel();
            lblInitialValue = new Infragistics.Win.Misc.UltraLabel();
            lblIncrement = new Infragistics.Win.Misc.UltraLabel();
            txtXIncrement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lblTotal = new Infragistics.Win.Misc.UltraLabel();
            txtXTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtYTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtYIncrement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtStartY = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtStartPower = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            rbPowerDirectionX = new System.Windows.Forms.RadioButton();
            rbPowerDirectionY = new System.Windows.Forms.RadioButton();
            txtPowerIncrement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtDosageIncrement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            rbDosageDirectionY = new System.Windows.Forms.RadioButton();
            rbDosageDirectionX = new System.Windows.Forms.RadioButton();
            txtStartDosage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtOffsetIncrement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            rbOffsetDirectionY = new System.Windows.Forms.RadioButton();
            rbOffsetDirectionX = new System.Windows.Forms.RadioButton();
            txtStartOffset = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lblImages = new Infragistics.Win.Misc.UltraLabel();
            listImage = new System.Windows.Forms.ListView();
            btnBrowse = new Infragistics.Win.Misc.UltraButton();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            btnImport = new Infragistics.Win.Misc.UltraButton();
            btnExport = new Infragistics.Win.Misc.UltraButton();
            btnDelete = new Infragistics.Win.Misc.UltraButton();
            ugRules = new Infragistics.Win.Misc.UltraGroupBox();
            panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPowerIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDosageIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDosage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffsetIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartOffset)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugRules)).BeginInit();
            this.ugRules.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            appearance1.BorderColor = System.Drawing.Color.Green;
            appearance1.BorderColor2 = System.Drawing.Color.Green;
            this.btnOK.Appearance = appearance1;
            this.btnOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButtonEmbedded;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            appearance2.BorderColor = System.Drawing.Color.Green;
            appearance2.BorderColor2 = System.Drawing.Color.Green;
            this.btnCancel.Appearance = appearance2;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButtonEmbedded;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPreview
            // 
            appearance3.BorderColor = System.Drawing.Color.Green;
            appearance3.BorderColor2 = System.Drawing.Color.Green;
            this.btnPreview.Appearance = appearance3;
            this.btnPreview.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButtonEmbedded;
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // lblAxisX
            // 
            resources.ApplyResources(appearance5, "appearance1");
            resources.ApplyResources(appearance5.FontData, "appearance1.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.lblAxisX.Appearance = appearance5;
            resources.ApplyResources(this.lblAxisX, "lblAxisX");
            this.lblAxisX.Name = "lblAxisX";
            // 
            // txtStartX
            // 
            this.txtStartX.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtStartX.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtStartX, "txtStartX");
            this.txtStartX.Name = "txtStartX";
            // 
            // lblAxisY
            // 
            resources.ApplyResources(appearance6, "appearance2");
            resources.ApplyResources(appearance6.FontData, "appearance2.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.lblAxisY.Appearance = appearance6;
            resources.ApplyResources(this.lblAxisY, "lblAxisY");
            this.lblAxisY.Name = "lblAxisY";
            // 
            // lblPower
            // 
            resources.ApplyResources(appearance4, "appearance3");
            resources.ApplyResources(appearance4.FontData, "appearance3.FontData");
            appearance4.ForceApplyResources = "FontData|";
            this.lblPower.Appearance = appearance4;
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            // 
            // lblDosage
            // 
            resources.ApplyResources(appearance7, "appearance5");
            resources.ApplyResources(appearance7.FontData, "appearance5.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.lblDosage.Appearance = appearance7;
            resources.ApplyResources(this.lblDosage, "lblDosage");
            this.lblDosage.Name = "lblDosage";
            // 
            // lblOffset
            // 
            resources.ApplyResources(appearance8, "appearance6");
            resources.ApplyResources(appearance8.FontData, "appearance6.FontData");
            appearance8.ForceApplyResources = "FontData|";
            this.lblOffset.Appearance = appearance8;
            resources.ApplyResources(this.lblOffset, "lblOffset");
            this.lblOffset.Name = "lblOffset";
            // 
            // lblInitialValue
            // 
            resources.ApplyResources(this.lblInitialValue, "lblInitialValue");
            this.lblInitialValue.Name = "lblInitialValue";
            // 
            // lblIncrement
            // 
            resources.ApplyResources(this.lblIncrement, "lblIncrement");
            this.lblIncrement.Name = "lblIncrement";
            // 
            // txtXIncrement
            // 
            this.txtXIncrement.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtXIncrement.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtXIncrement, "txtXIncrement");
            this.txtXIncrement.Name = "txtXIncrement";
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // txtXTotal
            // 
            this.txtXTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtXTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtXTotal, "txtXTotal");
            this.txtXTotal.Name = "txtXTotal";
            // 
            // txtYTotal
            // 
            this.txtYTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtYTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtYTotal, "txtYTotal");
            this.txtYTotal.Name = "txtYTotal";
            // 
            // txtYIncrement
            // 
            this.txtYIncrement.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtYIncrement.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtYIncrement, "txtYIncrement");
            this.txtYIncrement.Name = "txtYIncrement";
            // 
            // txtStartY
            // 
            this.txtStartY.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtStartY.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtStartY, "txtStartY");
            this.txtStartY.Name = "txtStartY";
            // 
            // txtStartPower
            // 
            this.txtStartPower.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtStartPower.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtStartPower, "txtStartPower");
            this.txtStartPower.Name = "txtStartPower";
            // 
            // rbPowerDirectionX
            // 
            resources.ApplyResources(this.rbPowerDirectionX, "rbPowerDirectionX");
            this.rbPowerDirectionX.Name = "rbPowerDirectionX";
            this.rbPowerDirectionX.UseVisualStyleBackColor = true;
            // 
            // rbPowerDirectionY
            // 
            resources.ApplyResources(this.rbPowerDirectionY, "rbPowerDirectionY");
            this.rbPowerDirectionY.Name = "rbPowerDirectionY";
            this.rbPowerDirectionY.UseVisualStyleBackColor = true;
            // 
            // txtPowerIncrement
            // 
            this.txtPowerIncrement.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtPowerIncrement.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtPowerIncrement, "txtPowerIncrement");
            this.txtPowerIncrement.Name = "txtPowerIncrement";
            // 
            // txtDosageIncrement
            // 
            this.txtDosageIncrement.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtDosageIncrement.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtDosageIncrement, "txtDosageIncrement");
            this.txtDosageIncrement.Name = "txtDosageIncrement";
            // 
            // rbDosageDirectionY
            // 
            resources.ApplyResources(this.rbDosageDirectionY, "rbDosageDirectionY");
            this.rbDosageDirectionY.Name = "rbDosageDirectionY";
            this.rbDosageDirectionY.UseVisualStyleBackColor = true;
            // 
            // rbDosageDirectionX
            // 
            resources.ApplyResources(this.rbDosageDirectionX, "rbDosageDirectionX");
            this.rbDosageDirectionX.Name = "rbDosageDirectionX";
            this.rbDosageDirectionX.UseVisualStyleBackColor = true;
            // 
            // txtStartDosage
            // 
            this.txtStartDosage.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtStartDosage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtStartDosage, "txtStartDosage");
            this.txtStartDosage.Name = "txtStartDosage";
            // 
            // txtOffsetIncrement
            // 
            this.txtOffsetIncrement.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtOffsetIncrement.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtOffsetIncrement, "txtOffsetIncrement");
            this.txtOffsetIncrement.Name = "txtOffsetIncrement";
            // 
            // rbOffsetDirectionY
            // 
            resources.ApplyResources(this.rbOffsetDirectionY, "rbOffsetDirectionY");
            this.rbOffsetDirectionY.Name = "rbOffsetDirectionY";
            this.rbOffsetDirectionY.UseVisualStyleBackColor = true;
            // 
            // rbOffsetDirectionX
            // 
            resources.ApplyResources(this.rbOffsetDirectionX, "rbOffsetDirectionX");
            this.rbOffsetDirectionX.Name = "rbOffsetDirectionX";
            this.rbOffsetDirectionX.UseVisualStyleBackColor = true;
            // 
            // txtStartOffset
            // 
            this.txtStartOffset.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtStartOffset.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtStartOffset, "txtStartOffset");
            this.txtStartOffset.Name = "txtStartOffset";
            // 
            // lblImages
            // 
            resources.ApplyResources(appearance9, "appearance4");
            resources.ApplyResources(appearance9.FontData, "appearance4.FontData");
            appearance9.ForceApplyResources = "FontData|";
            this.lblImages.Appearance = appearance9;
            resources.ApplyResources(this.lblImages, "lblImages");
            this.lblImages.Name = "lblImages";
            // 
            // listImage
            // 
            this.listImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listImage, "listImage");
            this.listImage.Name = "listImage";
            this.listImage.ShowItemToolTips = true;
            this.listImage.UseCompatibleStateImageBehavior = false;
            this.listImage.View = System.Windows.Forms.View.List;
            // 
            // btnBrowse
            // 
            appearance10.BorderColor = System.Drawing.Color.Green;
            appearance10.BorderColor2 = System.Drawing.Color.Green;
            this.btnBrowse.Appearance = appearance10;
            this.btnBrowse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButtonEmbedded;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbDosageDirectionX);
            this.panel1.Controls.Add(this.rbDosageDirectionY);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbPowerDirectionX);
            this.panel2.Controls.Add(this.rbPowerDirectionY);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnImport
            // 
            appearance11.BorderColor = System.Drawing.Color.Green;
            appearance11.BorderColor2 = System.Drawing.Color.Green;
            this.btnImport.Appearance = appearance11;
            this.btnImport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButtonEmbedded;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            appearance12.BorderColor = System.Drawing.Color.Green;
            appearance12.BorderColor2 = System.Drawing.Color.Green;
            this.btnExport.Appearance = appearance12;
            this.btnExport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButtonEmbedded;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDelete
            // 
            appearance13.BorderColor = System.Drawing.Color.Green;
            appearance13.BorderColor2 = System.Drawing.Color.Green;
            this.btnDelete.Appearance = appearance13;
            this.btnDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButtonEmbedded;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ugRules
            // 
            this.ugRules.Controls.Add(this.txtStartPower);
            this.ugRules.Controls.Add(this.btnExport);
            this.ugRules.Controls.Add(this.btnDelete);
            this.ugRules.Controls.Add(this.btnImport);
            this.ugRules.Controls.Add(this.lblAxisX);
            this.ugRules.Controls.Add(this.btnBrowse);
            this.ugRules.Controls.Add(this.txtStartX);
            this.ugRules.Controls.Add(this.lblAxisY);
            this.ugRules.Controls.Add(this.panel3);
            this.ugRules.Controls.Add(this.listImage);
            this.ugRules.Controls.Add(this.lblPower);
            this.ugRules.Controls.Add(this.lblImages);
            this.ugRules.Controls.Add(this.panel2);
            this.ugRules.Controls.Add(this.lblDosage);
            this.ugRules.Controls.Add(this.panel1);
            this.ugRules.Controls.Add(this.lblOffset);
            this.ugRules.Controls.Add(this.lblInitialValue);
            this.ugRules.Controls.Add(this.lblIncrement);
            this.ugRules.Controls.Add(this.txtXIncrement);
            this.ugRules.Controls.Add(this.txtOffsetIncrement);
            this.ugRules.Controls.Add(this.lblTotal);
            this.ugRules.Controls.Add(this.txtStartOffset);
            this.ugRules.Controls.Add(this.txtXTotal);
            this.ugRules.Controls.Add(this.txtDosageIncrement);
            this.ugRules.Controls.Add(this.txtStartY);
            this.ugRules.Controls.Add(this.txtStartDosage);
            this.ugRules.Controls.Add(this.txtYIncrement);
            this.ugRules.Controls.Add(this.txtPowerIncrement);
            this.ugRules.Controls.Add(this.txtYTotal);
            resources.ApplyResources(this.ugRules, "ugRules");
            this.ugRules.Name = "ugRules";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbOffsetDirectionX);
            this.panel3.Controls.Add(this.rbOffsetDirectionY);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // FormExposurePointsEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugRules);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExposurePointsEditor";
            ((System.ComponentModel.ISupportInitialize)(this.txtStartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPowerIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDosageIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDosage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffsetIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartOffset)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugRules)).EndInit();
            this.ugRules.ResumeLayout(false);
            this.ugRules.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
