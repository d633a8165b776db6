/*
 * Hosts a multi-document window whose ribbon buttons run pattern-matching jobs through an
 * IMachineVision plugin that is looked up when the form loads. tool_ToolClick sends each button
 * key to one job: single-image positioning, folder-wide positioning, pattern extraction or pattern
 * refinement. The "textPattern" box is shared state: the positioning jobs read the pattern path
 * from it, and the extract and refine child windows write their result path back into it. Child
 * windows are kept in fields and are cleared when they close, so the next click creates a new one
 * instead of reusing a disposed form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AT.Workflow.WinForms;

using Infragistics.Win.UltraWinToolbars;

using AT.Logging;
using AT.Misc;
using AT.Products.Arithmetic;
using AT.MachineVision.Common;
using AT.Kernel;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;

namespace AT.Workflow
{
	public class FormMachineVision : FormBase
	{
		/// <summary>
		/// Stays null until FormMachineVision_Load runs, so the positioning jobs depend on the Load
		/// event having fired.
		/// </summary>
		private IMachineVision machineVison = null;
		/// <summary>
		/// Each child-window field is set back to null by its FormClosed handler, so a non-null
		/// value always means the window is still open.
		/// </summary>
		private FormMatchResult matchForm;
		private FormRefinePattern refineForm;
		private FormExtractPattern extractForm;

		private UltraToolbarsManager tools;
		private UltraToolbarsDockArea _FormMachineVision_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _FormMachineVision_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _FormMachineVision_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _FormMachineVision_Toolbars_Dock_Area_Bottom;
		private IContainer components;
		private ImageList imageList1;

		public FormMachineVision()
		{
			InitializeComponent();
		}

		private void FormMachineVision_Load(object sender, EventArgs e)
		{
			machineVison = (IMachineVision)PluginProvider.QueryPlugin(typeof(IMachineVision), true);
		}

		protected override void TranslateUI()
		{
			// The tool and group keys used here must match those created in InitializeComponent,
			// or the indexer lookup fails.
			this.Text = ATX.Globalization.RX.GetString("AT.Workflow.Forms.FormName") + " V" + Global.GetFileVersion();
			tools.Ribbon.Tabs["ribbonAction"].Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.ribbonAction.Name");
			tools.Ribbon.Tabs["ribbonAction"].Groups["ribbonGroupGeneral"].Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.ribbonAction.GroupGeneral");
			tools.Ribbon.Tabs["ribbonAction"].Groups["ribbonGroupResult"].Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.ribbonAction.ribbonGroupResult");
			tools.Tools["btnExtract"].SharedProps.Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.Tools.btnExtract");
			tools.Tools["btnPosition"].SharedProps.Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.Tools.btnPosition");
			tools.Tools["btnPositions"].SharedProps.Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.Tools.btnPositions");
			tools.Tools["textPosition"].SharedProps.Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.Tools.textPosition");
			tools.Tools["textPattern"].SharedProps.Caption = ATX.Globalization.RX.GetString("AT.Workflow.Forms.Tools.Pattern");
			base.TranslateUI();
		}

		/// <summary>
		/// Unmatched keys, such as clicks on the text boxes, are ignored.
		/// </summary>
		private void tool_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "btnRefine":
					RefineImage();
					break;
				case "btnPosition":
					PatternPosition();
					break;
				case "btnPositions":
					PatternPositions();
					break;
				case "btnExtract":
					ExtractPattern();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Cancelling either dialog returns before any state changes, except that a chosen pattern
		/// path is already stored in "textPattern" when the folder dialog is cancelled.
		/// </summary>
		private void PatternPositions()
		{
			var openFileDialogUI = new OpenFileDialog
			{
				Filter = ATX.Globalization.RX.GetString("AT.Misc.BmpFile") + "|*.bmp|" + ATX.Globalization.RX.GetString("AT.Misc.AllFiles") + "|*.*",
				RestoreDirectory = true,
				Title = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SelectPattern")
			};
			if (openFileDialogUI.ShowDialog() == DialogResult.OK)
			{
				((TextBoxTool)tools.Tools["textPattern"]).Text = openFileDialogUI.FileName;
			}
			else
				return;

			string imagesFolder;
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()
			{
				Description = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SelectImagesFolder")
			};
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				imagesFolder = folderBrowserDialog.SelectedPath;
			}
			else
				return;
			if (matchForm == null)
			{
				matchForm = new FormMatchResult() { MdiParent = this };
				matchForm.FormClosed += MatchFormClosed;
			}
			matchForm.Show();
			matchForm.Activate();

			// The button stays disabled until MultiMatch finishes, and either branch at its end
			// enables it again, so a second batch cannot start while one is running.
			tools.Tools["btnPositions"].SharedProps.Enabled = false;
			// The matching runs on a background thread so the UI stays responsive, and
			// IsBackground lets the process exit without waiting for it.
			Thread thread = new Thread(new ParameterizedThreadStart(MultiMatch)) { IsBackground = true };
			thread.Start(imagesFolder);
		}

		/// <summary>
		/// Runs on the worker thread with the folder path passed as an object. It collects one
		/// position per matched file and hands the finished text back to the UI thread.
		/// </summary>
		private void MultiMatch(object obj)
		{
			string imagesFolder = (string)obj;
			string[] files = Directory.GetFiles(imagesFolder);
			IDictionary<string, PointD> keyValuePairs = new Dictionary<string, PointD>();
			foreach (var f in files)
			{
				// The comparison is exact and case-sensitive, so "a.BMP" is skipped; subfolders
				// are not scanned because GetFiles is called without a search option.
				if (Path.GetExtension(f) != ".bmp")
				{
					continue;
				}
				try
				{
					// A file that fails to match is logged and left out, so one bad image does not
					// stop the batch.
					var pos = machineVison.PatternPosition(((TextBoxTool)tools.Tools["textPattern"]).Text, f);
					keyValuePairs.Add(f, pos);
				}
				catch (Exception ex)
				{
					Log.Write(this, LoggingLevel.Error, LogWriterStyle.None, ex);
				}
			}
			if (keyValuePairs.Count > 0)
			{
				// For example, a folder "C:\imgs" with a.bmp and b.bmp gives "C:\imgs\n", then
				// "a.bmp:<pos>\n", then "b.bmp:<pos>\n".
				string result = imagesFolder + "\n";
				foreach (KeyValuePair<string, PointD> v in keyValuePairs)
				{
					result = result + Path.GetFileName(v.Key) + ":" + v.Value?.ToString() + "\n";
				}
				SaveMutchResultInThread(result);
			}
			else
			{
				// The toolbar is owned by the UI thread, so the re-enable is marshalled through
				// Invoke.
				Invoke(new Action(() => tools.Tools["btnPositions"].SharedProps.Enabled = true));
			}
		}

		private void SaveMutchResultInThread(string s)
		{
			// When called from the worker thread, the method calls itself again through Invoke so
			// the save dialog opens on the UI thread; the worker blocks until it returns.
			if (InvokeRequired)
			{
				Action<string> action = SaveMutchResultInThread;
				Invoke(action, s);
			}
			else
			{
				var saveFileDialogUI = new SaveFileDialog()
				{
					Filter = "txt File(*.txt)|*.txt|All Files(*.*)|*.*",
					Title = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SelectSaveFile")
				};
				if (saveFileDialogUI.ShowDialog() == DialogResult.OK)
				{
					var streamWriter = new StreamWriter(saveFileDialogUI.FileName);
					streamWriter.Write(s);
					streamWriter.Close();
					((TextBoxTool)tools.Tools["textPosition"]).Text = saveFileDialogUI.FileName;
				}
				// Runs whether the user saves or cancels, which ends the batch either way.
				tools.Tools["btnPositions"].SharedProps.Enabled = true;
			}
		}

		private void PatternPosition()
		{
			var openFileDialogUI = new OpenFileDialog
			{
				Filter = ATX.Globalization.RX.GetString("AT.Misc.BmpFile") + "|*.bmp|" + ATX.Globalization.RX.GetString("AT.Misc.AllFiles") + "|*.*",
				RestoreDirectory = true,
				Title = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SelectSourceImage")
			};
			string sourcePath;
			if (openFileDialogUI.ShowDialog() == DialogResult.OK)
				sourcePath = openFileDialogUI.FileName;
			else
				return;
			// The same dialog object is reused, so only its title changes for the second pick.
			openFileDialogUI.Title = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SelectPattern");
			if (openFileDialogUI.ShowDialog() == DialogResult.OK)
			{
				((TextBoxTool)tools.Tools["textPattern"]).Text = openFileDialogUI.FileName;
			}
			else
				return;
			try
			{
				if (matchForm == null)
				{
					matchForm = new FormMatchResult() { MdiParent = this };
					matchForm.FormClosed += MatchFormClosed;
				}
				matchForm.Show();
				matchForm.Activate();
				// 保存位置
				((TextBoxTool)tools.Tools["textPosition"]).Text = machineVison.PatternPosition(((TextBoxTool)tools.Tools["textPattern"]).Text, sourcePath).ToString();
			}
			catch (MachineVisionException ex)
			{
				Log.Error(this, ex);
				((TextBoxTool)tools.Tools["textPosition"]).Text = (new PointD()).ToString();
			}
		}

		private void MatchFormClosed(object sender, FormClosedEventArgs e)
		{
			matchForm = null;
		}

		private void ExtractPattern()
		{
			var openFileDialogUI = new OpenFileDialog
			{
				Filter = ATX.Globalization.RX.GetString("AT.Misc.BmpFile") + "|*.bmp|" + ATX.Globalization.RX.GetString("AT.Misc.AllFiles") + "|*.*",
				RestoreDirectory = true,
				Title = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SelectSourceImage")
			};
			string sourcePath;
			if (openFileDialogUI.ShowDialog() == DialogResult.OK)
				sourcePath = openFileDialogUI.FileName;
			else
				return;
			// Guards against an OK result that returns no file name.
			if (string.IsNullOrEmpty(sourcePath))
			{
				MessageBox.Show(ATX.Globalization.RX.GetString("AT.Workflow.Forms.SourceImageError"), ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Tips"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			try
			{
				if (extractForm == null)
				{
					extractForm = new FormExtractPattern(sourcePath) { MdiParent = this };
					// A lambda clears the field here, while RefineImage uses the named
					// RefineFormClosed handler; both have the same effect.
					extractForm.FormClosed += (object a, FormClosedEventArgs b) => { extractForm = null; };
					extractForm.EnableButton += EnableToolButton;
					extractForm.RefineEnd += (path) =>
					{
						((TextBoxTool)tools.Tools["textPattern"]).Text = path;
					};

				}
				else
				{
					// An open window is given the new image instead of a second window being
					// opened.
					extractForm.SwitchSourceImage(sourcePath);
				}
				extractForm.WindowState = FormWindowState.Maximized;
				extractForm.Show();
				extractForm.Activate();
			}
			catch (MachineVisionException ex)
			{
				MessageBox.Show(ex.Message, ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				Log.Write(this, LoggingLevel.Fatal, LogWriterStyle.MessageBox, ex);
			}
		}

		/// <summary>
		/// Works like ExtractPattern but opens FormRefinePattern and does not maximize it.
		/// </summary>
		private void RefineImage()
		{
			var openFileDialogUI = new OpenFileDialog
			{
				Filter = ATX.Globalization.RX.GetString("AT.Misc.BmpFile") + "|*.bmp|" + ATX.Globalization.RX.GetString("AT.Misc.AllFiles") + "|*.*",
				RestoreDirectory = true,
				Title = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SelectSourceImage")
			};
			string sourcePath;
			if (openFileDialogUI.ShowDialog() == DialogResult.OK)
				sourcePath = openFileDialogUI.FileName;
			else
				return;
			if (string.IsNullOrEmpty(sourcePath))
			{
				MessageBox.Show(ATX.Globalization.RX.GetString("AT.Workflow.Forms.SourceImageError"), ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Tips"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			try
			{
				if (refineForm == null)
				{
					refineForm = new FormRefinePattern(sourcePath) { MdiParent = this };
					refineForm.FormClosed += RefineFormClosed;
					refineForm.EnableButton += EnableToolButton;
					refineForm.RefineEnd += RefineEnd;
				}
				else
				{
					refineForm.SwitchSourceImage(sourcePath);
				}
				refineForm.Show();
				refineForm.Activate();
			}
			catch (MachineVisionException ex)
			{
				MessageBox.Show(ex.Message, ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				Log.Write(this, LoggingLevel.Fatal, LogWriterStyle.MessageBox, ex);
			}
		}

		private void RefineEnd(string path)
		{
			((TextBoxTool)tools.Tools["textPattern"]).Text = path;
		}

		/// <summary>
		/// Child windows raise EnableButton to switch all four buttons on or off together, so no
		/// new job can start while they hold the toolbar.
		/// </summary>
		private void EnableToolButton(bool enable)
		{
			tools.Tools["btnRefine"].SharedProps.Enabled = enable;
			tools.Tools["btnPosition"].SharedProps.Enabled = enable;
			tools.Tools["btnPositions"].SharedProps.Enabled = enable;
			tools.Tools["btnExtract"].SharedProps.Enabled = enable;
		}

		private void RefineFormClosed(object sender, FormClosedEventArgs e)
		{
			refineForm = null;
		}

		/// <summary>
		/// The components container owns the toolbar manager and image list, so disposing it
		/// releases them with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the ribbon and toolbar layout; each tool key appears both as an instance in a
		/// group or toolbar and in the shared tools.Tools collection, which is the one TranslateUI
		/// and EnableToolButton index. The ToolClick and Load handlers are wired at the end.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonAction");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupGeneral");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExtract");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPosition");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPositions");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupResult");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPosition");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPattern");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Load");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnRefine");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPosition");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool3 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPosition");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnRefine");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPosition");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool4 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPosition");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPositions");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool5 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPattern");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExtract");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMachineVision));
            this._FormMachineVision_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._FormMachineVision_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormMachineVision_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormMachineVision_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
            this.SuspendLayout();
            // 
            // _FormMachineVision_Toolbars_Dock_Area_Left
            // 
            this._FormMachineVision_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMachineVision_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormMachineVision_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormMachineVision_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMachineVision_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._FormMachineVision_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 154);
            this._FormMachineVision_Toolbars_Dock_Area_Left.Name = "_FormMachineVision_Toolbars_Dock_Area_Left";
            this._FormMachineVision_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 387);
            this._FormMachineVision_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "提取.png");
            this.imageList1.Images.SetKeyName(1, "匹配.png");
            this.imageList1.Images.SetKeyName(2, "多匹配.png");
            // 
            // _FormMachineVision_Toolbars_Dock_Area_Right
            // 
            this._FormMachineVision_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMachineVision_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormMachineVision_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormMachineVision_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMachineVision_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormMachineVision_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(751, 154);
            this._FormMachineVision_Toolbars_Dock_Area_Right.Name = "_FormMachineVision_Toolbars_Dock_Area_Right";
            this._FormMachineVision_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 387);
            this._FormMachineVision_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
            // 
            // _FormMachineVision_Toolbars_Dock_Area_Top
            // 
            this._FormMachineVision_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMachineVision_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormMachineVision_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormMachineVision_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMachineVision_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormMachineVision_Toolbars_Dock_Area_Top.Name = "_FormMachineVision_Toolbars_Dock_Area_Top";
            this._FormMachineVision_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(755, 154);
            this._FormMachineVision_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
            // 
            // _FormMachineVision_Toolbars_Dock_Area_Bottom
            // 
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 541);
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.Name = "_FormMachineVision_Toolbars_Dock_Area_Bottom";
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(755, 4);
            this._FormMachineVision_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tools;
            // 
            // tools
            // 
            this.tools.DesignerFlags = 1;
            this.tools.DockWithinContainer = this;
            this.tools.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tools.ImageListLarge = this.imageList1;
            this.tools.Ribbon.ApplicationMenuButtonImage = ((System.Drawing.Image)(resources.GetObject("tools.Ribbon.ApplicationMenuButtonImage")));
            ribbonTab1.Caption = "Action";
            ribbonGroup1.Caption = "General";
            buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ribbonGroup2.Caption = "Result";
            textBoxTool1.InstanceProps.Width = 214;
            textBoxTool2.InstanceProps.Width = 214;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            textBoxTool1,
            textBoxTool2});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.tools.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.tools.Ribbon.Visible = true;
            this.tools.ShowFullMenusDelay = 500;
            ultraToolbar2_Toolbars_Dock_Area_Left.DockedColumn = 0;
            ultraToolbar2_Toolbars_Dock_Area_Left.DockedRow = 0;
            ultraToolbar2_Toolbars_Dock_Area_Left.FloatingLocation = new System.Drawing.Point(103, 272);
            ultraToolbar2_Toolbars_Dock_Area_Left.FloatingSize = new System.Drawing.Size(215, 48);
            ultraToolbar2_Toolbars_Dock_Area_Left.IsMainMenuBar = true;
            ultraToolbar2_Toolbars_Dock_Area_Left.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            textBoxTool3});
            ultraToolbar2_Toolbars_Dock_Area_Left.Text = "Load";
            this.tools.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2_Toolbars_Dock_Area_Left});
            appearance1.Image = "提取.png";
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            buttonTool7.SharedPropsInternal.Caption = "Refine";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = "匹配.png";
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            buttonTool8.SharedPropsInternal.Caption = "Position";
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            textBoxTool4.Locked = true;
            textBoxTool4.SharedPropsInternal.Caption = "Position";
            appearance3.Image = "多匹配.png";
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            buttonTool9.SharedPropsInternal.Caption = "Positions";
            textBoxTool5.Locked = true;
            textBoxTool5.SharedPropsInternal.Caption = "Pattern";
            appearance4.Image = "提取.png";
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            buttonTool10.SharedPropsInternal.Caption = "Extract";
            this.tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            textBoxTool4,
            buttonTool9,
            textBoxTool5,
            buttonTool10});
            this.tools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tool_ToolClick);
            // 
            // FormMachineVision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 545);
            this.Controls.Add(this._FormMachineVision_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormMachineVision_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormMachineVision_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormMachineVision_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormMachineVision";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pattern Refine Tool -- Dorranix Software";
            this.Load += new System.EventHandler(this.FormMachineVision_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
