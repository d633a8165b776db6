namespace AT.Workflow.Forms
{
	partial class FormCalibrateTest
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalibrateTest));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormCalibrationTool_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormCalibrationTool_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.outputViewer = new AT.Logging.OutputViewer();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.progressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnStart = new Infragistics.Win.Misc.UltraButton();
			this.btnHalt = new Infragistics.Win.Misc.UltraButton();
			this.btnStop = new Infragistics.Win.Misc.UltraButton();
			this.btnApply = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// _FormCalibrationTool_Toolbars_Dock_Area_Bottom
			// 
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 568);
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Bottom";
			this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(794, 0);
			// 
			// _FormCalibrationTool_Toolbars_Dock_Area_Left
			// 
			this._FormCalibrationTool_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormCalibrationTool_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._FormCalibrationTool_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormCalibrationTool_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormCalibrationTool_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._FormCalibrationTool_Toolbars_Dock_Area_Left.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Left";
			this._FormCalibrationTool_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 568);
			// 
			// _FormCalibrationTool_Toolbars_Dock_Area_Right
			// 
			this._FormCalibrationTool_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormCalibrationTool_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._FormCalibrationTool_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormCalibrationTool_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormCalibrationTool_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(794, 0);
			this._FormCalibrationTool_Toolbars_Dock_Area_Right.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Right";
			this._FormCalibrationTool_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 568);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.panel1);
			this.ultraGroupBox1.Controls.Add(this.panel2);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(794, 568);
			this.ultraGroupBox1.TabIndex = 7;
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.outputViewer);
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.propertyGrid);
			this.panel1.Controls.Add(this.progressBar);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 125);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(788, 440);
			this.panel1.TabIndex = 7;
			// 
			// outputViewer
			// 
			this.outputViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.outputViewer.Location = new System.Drawing.Point(212, 0);
			this.outputViewer.MaxLens = 1000;
			this.outputViewer.Name = "outputViewer";
			this.outputViewer.Size = new System.Drawing.Size(576, 417);
			this.outputViewer.TabIndex = 1;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(209, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 417);
			this.splitter1.TabIndex = 6;
			this.splitter1.TabStop = false;
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Left;
			this.propertyGrid.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(209, 417);
			this.propertyGrid.TabIndex = 5;
			// 
			// progressBar
			// 
			this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBar.Location = new System.Drawing.Point(0, 417);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(788, 23);
			this.progressBar.TabIndex = 0;
			this.progressBar.Text = "[Formatted]";
			this.progressBar.Visible = false;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.btnStart);
			this.panel2.Controls.Add(this.btnHalt);
			this.panel2.Controls.Add(this.btnStop);
			this.panel2.Controls.Add(this.btnApply);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(788, 125);
			this.panel2.TabIndex = 8;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "正交性.ico");
			this.imageList1.Images.SetKeyName(1, "平行性.ico");
			this.imageList1.Images.SetKeyName(2, "相机、微镜偏差.ico");
			this.imageList1.Images.SetKeyName(3, "中止.png");
			this.imageList1.Images.SetKeyName(4, "暂停.png");
			this.imageList1.Images.SetKeyName(5, "曝光开始.png");
			this.imageList1.Images.SetKeyName(6, "应用.png");
			// 
			// btnStart
			// 
			appearance1.Image = "曝光开始.png";
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.btnStart.Appearance = appearance1;
			this.btnStart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.btnStart.ImageList = this.imageList1;
			this.btnStart.ImageSize = new System.Drawing.Size(32, 32);
			this.btnStart.Location = new System.Drawing.Point(23, 23);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(80, 80);
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "Start";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnHalt
			// 
			appearance2.Image = "暂停.png";
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.btnHalt.Appearance = appearance2;
			this.btnHalt.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.btnHalt.Enabled = false;
			this.btnHalt.ImageList = this.imageList1;
			this.btnHalt.ImageSize = new System.Drawing.Size(32, 32);
			this.btnHalt.Location = new System.Drawing.Point(129, 23);
			this.btnHalt.Name = "btnHalt";
			this.btnHalt.Size = new System.Drawing.Size(80, 80);
			this.btnHalt.TabIndex = 1;
			this.btnHalt.Text = "Halt";
			this.btnHalt.Click += new System.EventHandler(this.btnHalt_Click);
			// 
			// btnStop
			// 
			appearance3.Image = "中止.png";
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.btnStop.Appearance = appearance3;
			this.btnStop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.btnStop.Enabled = false;
			this.btnStop.ImageList = this.imageList1;
			this.btnStop.ImageSize = new System.Drawing.Size(32, 32);
			this.btnStop.Location = new System.Drawing.Point(235, 23);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(80, 80);
			this.btnStop.TabIndex = 2;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnApply
			// 
			appearance4.Image = "应用.png";
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.btnApply.Appearance = appearance4;
			this.btnApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.btnApply.Enabled = false;
			this.btnApply.ImageList = this.imageList1;
			this.btnApply.ImageSize = new System.Drawing.Size(32, 32);
			this.btnApply.Location = new System.Drawing.Point(341, 23);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(80, 80);
			this.btnApply.TabIndex = 3;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FormCalibrateTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 568);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormCalibrateTest";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Orthogonality Test";
			this.Load += new System.EventHandler(this.FormCalibrateTest_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalibrateTest_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCalibrateTest_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Right;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton btnStart;
		private Infragistics.Win.Misc.UltraButton btnStop;
		private Infragistics.Win.Misc.UltraButton btnHalt;
		private Infragistics.Win.Misc.UltraButton btnApply;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ImageList imageList1;
		private AT.Logging.OutputViewer outputViewer;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar;
		private System.Windows.Forms.Splitter splitter1;
	}
}
