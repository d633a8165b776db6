namespace AT.Workflow.Forms
{
    partial class FormExposurePointBuilder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.tabFormat01 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.textInitialPoint01 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelInitialPoint01 = new System.Windows.Forms.Label();
            this.tabFormat02 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabFormat03 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPreview = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.textPreview = new System.Windows.Forms.TextBox();
            this.comboFormatList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelBottomButtons = new System.Windows.Forms.Panel();
            this.btnExport = new Infragistics.Win.Misc.UltraButton();
            this.btnGenerate = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.panelWorkspace = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelFormat = new Infragistics.Win.Misc.UltraLabel();
            this.tabFormat01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textInitialPoint01)).BeginInit();
            this.tabPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormatList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).BeginInit();
            this.tabs.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelBottomButtons.SuspendLayout();
            this.panelWorkspace.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFormat01
            // 
            this.tabFormat01.Controls.Add(this.textInitialPoint01);
            this.tabFormat01.Controls.Add(this.labelInitialPoint01);
            this.tabFormat01.Location = new System.Drawing.Point(1, 23);
            this.tabFormat01.Name = "tabFormat01";
            this.tabFormat01.Size = new System.Drawing.Size(702, 399);
            this.tabFormat01.Paint += new System.Windows.Forms.PaintEventHandler(this.tabFormat01_Paint);
            // 
            // textInitialPoint01
            // 
            this.textInitialPoint01.Location = new System.Drawing.Point(102, 35);
            this.textInitialPoint01.Name = "textInitialPoint01";
            this.textInitialPoint01.Size = new System.Drawing.Size(100, 21);
            this.textInitialPoint01.TabIndex = 1;
            this.textInitialPoint01.Text = "ultraTextEditor1";
            // 
            // labelInitialPoint01
            // 
            this.labelInitialPoint01.AutoSize = true;
            this.labelInitialPoint01.Location = new System.Drawing.Point(13, 40);
            this.labelInitialPoint01.Name = "labelInitialPoint01";
            this.labelInitialPoint01.Size = new System.Drawing.Size(83, 12);
            this.labelInitialPoint01.TabIndex = 0;
            this.labelInitialPoint01.Text = "Initial Point";
            // 
            // tabFormat02
            // 
            this.tabFormat02.Location = new System.Drawing.Point(-10000, -10000);
            this.tabFormat02.Name = "tabFormat02";
            this.tabFormat02.Size = new System.Drawing.Size(702, 399);
            // 
            // tabFormat03
            // 
            this.tabFormat03.Location = new System.Drawing.Point(-10000, -10000);
            this.tabFormat03.Name = "tabFormat03";
            this.tabFormat03.Size = new System.Drawing.Size(702, 399);
            // 
            // tabPreview
            // 
            this.tabPreview.Controls.Add(this.textPreview);
            this.tabPreview.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.Size = new System.Drawing.Size(702, 399);
            // 
            // textPreview
            // 
            this.textPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPreview.Location = new System.Drawing.Point(0, 0);
            this.textPreview.Multiline = true;
            this.textPreview.Name = "textPreview";
            this.textPreview.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreview.Size = new System.Drawing.Size(702, 399);
            this.textPreview.TabIndex = 0;
            this.textPreview.WordWrap = false;
            // 
            // comboFormatList
            // 
            this.comboFormatList.Dock = System.Windows.Forms.DockStyle.Bottom;
            valueListItem1.DataValue = ((object)("format01"));
            valueListItem1.DisplayText = "(<X,Y><DOS,POW,OFF,IMAGE><DOS,POW,OFF,IMAGE>...)(<X,Y><DOS,POW,OFF,IMAGE><DOS,P" +
    "OW,OFF,IMAGE>...)...";
            valueListItem2.DataValue = ((object)("format02"));
            valueListItem2.DisplayText = "(X,Y)(X,Y)...";
            this.comboFormatList.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.comboFormatList.Location = new System.Drawing.Point(0, 24);
            this.comboFormatList.Name = "comboFormatList";
            this.comboFormatList.Size = new System.Drawing.Size(706, 21);
            this.comboFormatList.TabIndex = 1;
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabFormat01);
            this.tabs.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabs.Controls.Add(this.tabFormat02);
            this.tabs.Controls.Add(this.tabPreview);
            this.tabs.Controls.Add(this.tabFormat03);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 45);
            this.tabs.Name = "tabs";
            this.tabs.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabs.Size = new System.Drawing.Size(706, 425);
            this.tabs.TabIndex = 2;
            ultraTab1.Key = "format01";
            ultraTab1.TabPage = this.tabFormat01;
            ultraTab1.Text = "Data Builder";
            ultraTab2.Key = "format02";
            ultraTab2.TabPage = this.tabFormat02;
            ultraTab2.Text = "Data Builder";
            ultraTab3.Key = "format03";
            ultraTab3.TabPage = this.tabFormat03;
            ultraTab3.Text = "Data Builder";
            ultraTab4.TabPage = this.tabPreview;
            ultraTab4.Text = "Preview";
            this.tabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(702, 399);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.panelBottomButtons);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 470);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(706, 75);
            this.panelBottom.TabIndex = 3;
            // 
            // panelBottomButtons
            // 
            this.panelBottomButtons.Controls.Add(this.btnExport);
            this.panelBottomButtons.Controls.Add(this.btnGenerate);
            this.panelBottomButtons.Controls.Add(this.btnOK);
            this.panelBottomButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBottomButtons.Location = new System.Drawing.Point(324, 0);
            this.panelBottomButtons.Name = "panelBottomButtons";
            this.panelBottomButtons.Size = new System.Drawing.Size(382, 75);
            this.panelBottomButtons.TabIndex = 2;
            // 
            // btnExport
            // 
            appearance1.BorderColor = System.Drawing.Color.Green;
            appearance1.ForeColor = System.Drawing.Color.Green;
            this.btnExport.Appearance = appearance1;
            this.btnExport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.btnExport.Location = new System.Drawing.Point(213, 17);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 25);
            this.btnExport.TabIndex = 3;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "Export";
            // 
            // btnGenerate
            // 
            appearance2.BorderColor = System.Drawing.Color.Green;
            appearance2.ForeColor = System.Drawing.Color.Green;
            this.btnGenerate.Appearance = appearance2;
            this.btnGenerate.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.btnGenerate.Location = new System.Drawing.Point(132, 17);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 25);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.TabStop = false;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnOK
            // 
            appearance3.BorderColor = System.Drawing.Color.Green;
            appearance3.ForeColor = System.Drawing.Color.Green;
            this.btnOK.Appearance = appearance3;
            this.btnOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.btnOK.Location = new System.Drawing.Point(294, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            // 
            // panelWorkspace
            // 
            this.panelWorkspace.Controls.Add(this.tabs);
            this.panelWorkspace.Controls.Add(this.panelHeader);
            this.panelWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkspace.Location = new System.Drawing.Point(0, 0);
            this.panelWorkspace.Name = "panelWorkspace";
            this.panelWorkspace.Size = new System.Drawing.Size(706, 470);
            this.panelWorkspace.TabIndex = 4;
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.comboFormatList);
            this.panelHeader.Controls.Add(this.labelFormat);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(706, 45);
            this.panelHeader.TabIndex = 3;
            // 
            // labelFormat
            // 
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Bottom";
            this.labelFormat.Appearance = appearance4;
            this.labelFormat.Location = new System.Drawing.Point(3, 3);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(200, 20);
            this.labelFormat.TabIndex = 2;
            this.labelFormat.Text = "Please choose your data format:";
            // 
            // FormExposurePointBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 545);
            this.Controls.Add(this.panelWorkspace);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormExposurePointBuilder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exposure Points Builder";
            this.Load += new System.EventHandler(this.FormExposurePointBuilder_Load);
            this.tabFormat01.ResumeLayout(false);
            this.tabFormat01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textInitialPoint01)).EndInit();
            this.tabPreview.ResumeLayout(false);
            this.tabPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormatList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).EndInit();
            this.tabs.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottomButtons.ResumeLayout(false);
            this.panelWorkspace.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFormatList;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabs;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.Panel panelBottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabFormat01;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabFormat02;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPreview;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabFormat03;
        private System.Windows.Forms.Panel panelWorkspace;
        private System.Windows.Forms.Panel panelHeader;
        private Infragistics.Win.Misc.UltraLabel labelFormat;
        private System.Windows.Forms.Panel panelBottomButtons;
        private Infragistics.Win.Misc.UltraButton btnGenerate;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private System.Windows.Forms.TextBox textPreview;
        private Infragistics.Win.Misc.UltraButton btnExport;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textInitialPoint01;
        private System.Windows.Forms.Label labelInitialPoint01;
    }
}
