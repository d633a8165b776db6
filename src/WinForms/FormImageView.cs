/*
 * Drives an image view, handed in through the form's Tag, from a ribbon: zoom, ROI and line
 * drawing tools, object removal, stage and image moving, a pixel readout toggle and saving the
 * current frame as a bitmap. Load looks up the wafer stage plugin and subscribes to its axis
 * feedback. The X, Y and Z positions it reports are cached in fields, and DrawPosition paints them
 * over camera-backed views. tools_ToolClick routes each ribbon click by tool key to a small
 * handler; each handler reads Tag again and does nothing when it is not an ImageView. On close, a
 * camera-backed view is stopped, unregistered and disposed, and the stage feedback is
 * unsubscribed.
 */
using AT.Kernel;
using AT.Products;
using AT.Products.Devices;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AT.Workflow.WinForms
{
    public class FormImageView : FormBase
    {
        #region
        /// <summary>
        /// The font and brushes are created in Load and used only by DrawPosition, which is
        /// attached in Load as well, so they exist before any overlay is drawn.
        /// </summary>
        Font font;
        Brush brush;
        Brush brush2;

        /// <summary>
        /// Holds the ribbon; its tool keys are the strings matched in tools_ToolClick and looked up
        /// in TranslateUI and _imageView_eventActiveToolChanged.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tools;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Stays null when no IWaferStage plugin is found; DrawPosition and FormClosed both check
        /// it before use.
        /// </summary>
        IWaferStage _stage = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Last positions reported by StatusNotify and read by DrawPosition. Each stays 0 until its
        /// axis first reports.
        /// </summary>
        double currentX = 0;
        double currentY = 0;
        double currentZ = 0;
        #endregion

        public FormImageView()
        {
            InitializeComponent();
        }

        protected override void TranslateUI()
        {
            // Each caption is fetched with the key prefix plus the tool's own key, so renaming a
            // tool key also needs a matching resource entry. The base call runs after the local
            // captions are set.
            tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupImage"].Caption = ATX.Globalization.RX.GetString("AT.Workflow.ProductSetup.Tools.ribbonGroupImage");
            foreach (var tool in tools.Tools)
            {
                tool.SharedProps.Caption = ATX.Globalization.RX.GetString("AT.Workflow.ProductSetup.Tools." + tool.Key);
            }
            base.TranslateUI();
        }
        private void FormImageView_Load(object sender, EventArgs e)
        {
            // Returns at design time, so the designer never queries plugins or builds drawing
            // objects.
            if (DesignMode)
                return;
            font = new System.Drawing.Font("新宋体", 12);
            brush = new SolidBrush(Color.Yellow);
            brush2 = new SolidBrush(Color.Black);
            _stage = PluginProvider.QueryPlugin<IWaferStage>();
            if (_stage != null)
            {
                // Removing the handler before adding it keeps exactly one subscription if Load
                // runs again. The same pairing is used for the panel events below.
                _stage.StatusNotify -= StatusNotify;
                _stage.StatusNotify += StatusNotify;
            }
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                view.ImagePanel.eventActiveToolChanged -= _imageView_eventActiveToolChanged;
                view.ImagePanel.eventActiveToolChanged += _imageView_eventActiveToolChanged;
                // The position overlay is attached only when the view shows a camera provider;
                // views backed by other providers get no overlay.
                if (view.ImageProvider is ICameraProvider)
                {
                    var draw = view.ImagePanel;
                    draw.CustomDraw -= DrawPosition;
                    draw.CustomDraw += DrawPosition;
                }
            }
            // Captions are translated after the handlers are wired, so the ribbon shows localized
            // text once the form has loaded.
            TranslateUI();
        }


        /// <summary>
        /// Axis names are matched exactly; feedback for any other name is ignored and leaves the
        /// cached positions unchanged.
        /// </summary>
        public void StatusNotify(object sender, AxisFeedbackValue feedback)
        {
            if (feedback.Name == "X")
            {
                currentX = feedback.Position;
            }
            else if (feedback.Name == "Y")
                currentY = feedback.Position;
            else if (feedback.Name == "Z")
                currentZ = feedback.Position;
        }
        /// <summary>
        /// Nothing is drawn unless a stage was found and reports Initialized, so cached zeros are
        /// never shown for a stage that is not ready.
        /// </summary>
        public void DrawPosition(object sender, AT.Products.Devices.ImageProvider.DrawEventArgs e)
        {
            var g = e.Graphics;
            if (_stage == null)
                return;
            if (!_stage.Initialized)
                return;

            // N6 gives six decimals with the culture's group separator: under en-US, 1234.5
            // becomes "1,234.500000".
            string x = "X=" + currentX.ToString("N6") + ",Y=" + currentY.ToString("N6") + ",Z=" + currentZ.ToString("N6");
            var size = g.MeasureString(x, font);
            // The text is centred on the visible rectangle and drawn 10 units below its top. The
            // brush depends on how negative Top is: with Top = -40 and a text height of 16, 40 >
            // 16 picks the black brush. With Top = -5 or any positive Top the yellow brush is
            // used.
            if (-e.VisibleRectangle.Top > size.Height)
            {
                g.DrawString(x, font, brush2, e.VisibleRectangle.Left + e.VisibleRectangle.Width / 2 - size.Width / 2, e.VisibleRectangle.Top + 10);
            }
            else
            {
                g.DrawString(x, font, brush, e.VisibleRectangle.Left + e.VisibleRectangle.Width / 2 - size.Width / 2, e.VisibleRectangle.Top + 10);
            }
        }
        private void _imageView_eventActiveToolChanged(object sender, EventArgs e)
        {
            // The sender carries the new tool's Type rather than a tool object. Any other sender
            // casts to null and leaves the ribbon unchanged.
            Type toolType = sender as Type;
            if (toolType == typeof(ImageBinding.DrawTools.ToolPointer))
            {
                // Select belongs to imageStateBtnGrp, so checking it moves the ribbon's pressed
                // state back to Select when the view switches to the pointer on its own.
                if (((StateButtonTool)tools.Tools["Select"]).Checked == false)
                {
                    ((StateButtonTool)tools.Tools["Select"]).Checked = true;
                }
            }
        }
        private void FormImageView_FormClosed(object sender, FormClosedEventArgs e)
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                if (view.ImageProvider is AT.ImageBinding.CameraProvider camera)
                {
                    // The direct cast throws InvalidCastException if the parent form is of another
                    // type. A null ParentForm skips resetting the OpenCamera button.
                    AT.Workflow.Forms.FormCameraView parent = (AT.Workflow.Forms.FormCameraView)this.ParentForm;
                    if (parent != null)
                    {
                        ((StateButtonTool)parent.tools.Tools["OpenCamera"]).InitializeChecked(false);
                    }

                    // The camera is stopped and the view disposed only while the shared instance
                    // name is still registered; otherwise both are left as they are.
                    string instanceName = AT.Workflow.Forms.FormCameraView.FormCameraViewImageProvider;
                    if (PluginProvider.Plugins.Contains(instanceName))
                    {
                        camera.Stop();
                        PluginProvider.RemovePlugin(instanceName, (IPlugin)camera);
                        view.Dispose();
                    }
                }
            }
            // Load subscribes for every view, so every view unsubscribes here.
            if (_stage != null)
            {
                _stage.StatusNotify -= StatusNotify;
            }
        }

        private void tools_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys must match those created in InitializeComponent; an unmatched key is ignored
            // without error.
            switch (e.Tool.Key)
            {
                case "ZoomIn": Image_ZoomIn(); break;
                case "ZoomOut": Image_ZoomOut(); break;
                case "ActualSize": Image_ActualSize(); break;
                case "FitZoom": Image_FitZoom(); break;
                case "CleanAllROI": CleanROIS(); break;
                case "RemoveObj": RemoveSelected(); break;
                // Toggles the panel's position and grey-value display instead of routing to an
                // ImageView tool.
                case "ShowPosGrey":
                    {
                        AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
                        if (view != null && view.ImagePanel != null)
                        {
                            var imagePanel = view.ImagePanel;
                            if (imagePanel != null)
                                imagePanel.ShowPosAndGray = !imagePanel.ShowPosAndGray;
                        }
                        break;
                    }
                case "Select": SelectDefault(); break;
                case "SelROI": SelectROI(); break;
                case "RotateRectROI": SelectRotateRectROI(); break;
                case "CircleROI": SelectCircleROI(); break;
                case "PolygonROI": SelectPolygonROI(); break;
                case "MoveStage": MoveStage(); break;
                case "MoveImage": MoveImage(); break;
                case "toolLine_Any": SelectLineTool_Any(); break;
                case "toolLine_H": SelectLineTool_Horizontal(); break;
                case "toolLine_V": SelectLineTool_Vertical(); break;
                case "toolLine_Angle": SelectLineTool_Angle(); break;
                case "Save": OnSavePic(sender, e); break;
            }
        }

        private void OnSavePic(object sender, EventArgs e)
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view == null || view.ImageProvider == null)
                return;
            // The frame is converted to a bitmap before the dialog opens, so the saved image is
            // the one shown when Save was clicked.
            AT.Products.Devices.NativeImage hobject = view.ImageProvider.GetCurrentImage();
            System.Drawing.Image im = hobject.ToBitmap();
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Save file";
                dialog.DefaultExt = ".bmp";
                dialog.Filter = "BitmapFile(*.bmp)|*.bmp|AllFile(*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The file is written in BMP format whatever name or extension is chosen,
                    // including under the "All files" filter.
                    im.Save(dialog.FileName, ImageFormat.Bmp);
                }
            }
        }

        private void Image_ActualSize()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                // ActualSize resets zoom to 100.
                view.Zoom = 100;
            }
        }

        private void Image_ZoomIn()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                // The product is truncated to int: 100 becomes 150, then 225, then 337.
                view.Zoom = (int)(view.Zoom * 1.5);
            }
        }

        private void Image_ZoomOut()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                // Division truncates: 100 becomes 66, then 44. From 1 the result is 0, the same
                // value FitZoom sets.
                view.Zoom = (int)(view.Zoom / 1.5);
            }
        }

        private void Image_FitZoom()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                // FitZoom uses 0 as its zoom value.
                view.Zoom = 0;
            }
        }
        private void SelectROI()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                // Each ROI and line selector puts one of ImageViewService's tool properties into
                // the view's ActiveTool; the handlers differ only in the property they read.
                IDrawTool rectTool = ImageBinding.Services.ImageViewService.DefaultRoiTool;
                view.ActiveTool = rectTool;
            }
        }
        private void SelectCircleROI()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool rectTool = ImageBinding.Services.ImageViewService.DefaultCircleRoiTool;
                view.ActiveTool = rectTool;
            }
        }
        private void SelectRotateRectROI()
        {

            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool rectTool = ImageBinding.Services.ImageViewService.DefaultRotateRectRoiTool;
                view.ActiveTool = rectTool;
            }
        }
        private void SelectPolygonROI()
        {

            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool rectTool = ImageBinding.Services.ImageViewService.DefaultPolygonRoiTool;
                view.ActiveTool = rectTool;
            }
        }

        /// <summary>
        /// Puts the view back on the default pointer tool, which is the tool the Select button
        /// represents.
        /// </summary>
        private void SelectDefault()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool pointerTool = ImageBinding.Services.ImageViewService.DefaultTool;
                view.ActiveTool = pointerTool;
            }
        }

        private void SelectLineTool_Any()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool AlignMarkTool = ImageBinding.Services.ImageViewService.LineTool;
                view.ActiveTool = AlignMarkTool;
            }
        }
        private void SelectLineTool_Horizontal()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool lineTool = ImageBinding.Services.ImageViewService.Line_HorizonLine;
                view.ActiveTool = lineTool;
            }
        }
        private void SelectLineTool_Vertical()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool lineTool = ImageBinding.Services.ImageViewService.Line_VerticalTool;
                view.ActiveTool = lineTool;
            }
        }
        private void SelectLineTool_Angle()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view != null)
            {
                IDrawTool lineTool = ImageBinding.Services.ImageViewService.ToolAngleTool;
                view.ActiveTool = lineTool;
            }
        }
        private void CleanROIS()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view == null)
                return;
            // Clearing works through the view's Control as an IDrawPanel; nothing happens when the
            // control is not a draw panel.
            var panel = view.Control as AT.Products.Devices.ImageProvider.IDrawPanel;
            if (panel != null)
                panel.RemoveAll();

        }
        private void RemoveSelected()
        {
            AT.ImageBinding.Gui.ImageView view = this.Tag as AT.ImageBinding.Gui.ImageView;
            if (view == null)
                return;
            var panel = view.Control as AT.Products.Devices.ImageProvider.IDrawPanel;
            if (panel != null)
            {
                // An empty selection returns before the loop and skips the repaint.
                var selectResut = panel.Selection;
                if (selectResut.Count == 0)
                    return;
                foreach (DrawObject node in selectResut)
                    panel.RemoveDrawObject(node);
                // The form is refreshed after the removals so deleted objects disappear.
                this.Refresh();
            }
        }
        private void MoveStage()
        {
            ImageBinding.Gui.ImageView view = this.Tag as ImageBinding.Gui.ImageView;
            if (view != null)
            {
                AT.Products.Devices.ImageProvider.IDrawPanel DrawCanvas = view.Control as AT.Products.Devices.ImageProvider.IDrawPanel;
                if (DrawCanvas != null)
                {
                    // Unlike the selectors above, this sets ActiveTool on the draw panel itself.
                    // The stage tool comes from GetInstance and gets the owner form as its Tag.
                    var tool = AT.ImageBinding.DrawTools.ToolManualStage.GetInstance();
                    tool.Tag = this.Owner;
                    DrawCanvas.ActiveTool = tool;
                }
            }
        }
        private void MoveImage()
        {
            ImageBinding.Gui.ImageView view = this.Tag as ImageBinding.Gui.ImageView;
            if (view != null)
            {
                AT.Products.Devices.ImageProvider.IDrawPanel DrawCanvas = view.Control as AT.Products.Devices.ImageProvider.IDrawPanel;
                if (DrawCanvas != null)
                {
                    // The image-move tool's Tag is the canvas it acts on, not the owner form.
                    var tool = AT.ImageBinding.DrawTools.ToolMoveImage.GetInstance();
                    tool.Tag = DrawCanvas;
                    DrawCanvas.ActiveTool = tool;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds the image list and the toolbar manager, so disposing it
                // releases both.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon. Every tool exists both as a group instance and as a shared tool in
        /// tools.Tools, and the two are paired by key. The state buttons share imageStateBtnGrp
        /// with AllowAllUp off, so exactly one stays pressed, starting with Select. The angle,
        /// circle, polygon and rotated-rectangle tools are hidden. ToolClick, Load and FormClosed
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageView));
            Infragistics.Win.UltraWinToolbars.OptionSet imageStateBtnGrp = new Infragistics.Win.UltraWinToolbars.OptionSet("imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonGeneral = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonGeneral");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupOpen = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupImage = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupImage");
            Infragistics.Win.UltraWinToolbars.ButtonTool ActualSize = new Infragistics.Win.UltraWinToolbars.ButtonTool("ActualSize");
            Infragistics.Win.UltraWinToolbars.ButtonTool ZoomIn = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomIn");
            Infragistics.Win.UltraWinToolbars.ButtonTool ZoomOut = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomOut");
            Infragistics.Win.UltraWinToolbars.ButtonTool FitZoom = new Infragistics.Win.UltraWinToolbars.ButtonTool("FitZoom");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Select = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Select", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool SelROI = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SelROI", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool RotateRectROI = new Infragistics.Win.UltraWinToolbars.StateButtonTool("RotateRectROI", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool CircleROI = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CircleROI", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool PolygonROI = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PolygonROI", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveObj = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveObj");
            Infragistics.Win.UltraWinToolbars.ButtonTool CleanAllROI = new Infragistics.Win.UltraWinToolbars.ButtonTool("CleanAllROI");
            Infragistics.Win.UltraWinToolbars.StateButtonTool MoveStage = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveStage", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool MoveImage = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveImage", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ShowPosGrey = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowPosGrey", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_Any = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Any", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_H = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_H", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_V = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_V", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_Angle = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Angle", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.ButtonTool ActualSize1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ActualSize");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ZoomIn1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomIn");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ZoomOut1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomOut");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool FitZoom1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FitZoom");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool CleanAllROI1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CleanAllROI");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool ShowPosGrey1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowPosGrey", "");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Select1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Select", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool SelROI1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SelROI", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool MoveStage1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveStage", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool MoveImage1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveImage", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_Any1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Any", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_H1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_H", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_V1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_V", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolLine_Angle1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Angle", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Save1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool RemoveObj1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveObj");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool CircleROI1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CircleROI", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool PolygonROI1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PolygonROI", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool RotateRectROI1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("RotateRectROI", "imageStateBtnGrp");
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._FormCalibrationTool_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "中止.png");
            this.imageList1.Images.SetKeyName(1, "暂停.png");
            this.imageList1.Images.SetKeyName(2, "移入.png");
            this.imageList1.Images.SetKeyName(3, "移出.png");
            this.imageList1.Images.SetKeyName(4, "移到中心.png");
            this.imageList1.Images.SetKeyName(5, "自动对焦.png");
            this.imageList1.Images.SetKeyName(6, "正交性.png");
            this.imageList1.Images.SetKeyName(7, "平行性.png");
            this.imageList1.Images.SetKeyName(8, "相机、微镜偏差.png");
            this.imageList1.Images.SetKeyName(9, "真空吸盘中心.png");
            this.imageList1.Images.SetKeyName(10, "曝光开始.png");
            this.imageList1.Images.SetKeyName(11, "应用.png");
            this.imageList1.Images.SetKeyName(12, "显示匹配.png");
            this.imageList1.Images.SetKeyName(13, "打开微镜.png");
            this.imageList1.Images.SetKeyName(14, "关闭微镜1.png");
            this.imageList1.Images.SetKeyName(15, "导入光栅.png");
            this.imageList1.Images.SetKeyName(16, "导入图片.png");
            this.imageList1.Images.SetKeyName(17, "New.png");
            this.imageList1.Images.SetKeyName(18, "OFF.png");
            this.imageList1.Images.SetKeyName(19, "ON.png");
            this.imageList1.Images.SetKeyName(20, "Open.png");
            this.imageList1.Images.SetKeyName(21, "CrossbandBox_16x16.png");
            this.imageList1.Images.SetKeyName(22, "CrossbandBox_32x32.png");
            this.imageList1.Images.SetKeyName(23, "Delete_16x16.png");
            this.imageList1.Images.SetKeyName(24, "Delete_32x32.png");
            this.imageList1.Images.SetKeyName(25, "Design_32x32.ico");
            this.imageList1.Images.SetKeyName(26, "FolderPanel_16x16.png");
            this.imageList1.Images.SetKeyName(27, "FolderPanel_32x32.png");
            this.imageList1.Images.SetKeyName(28, "Moveimg.png");
            this.imageList1.Images.SetKeyName(29, "Moveimg16.png");
            this.imageList1.Images.SetKeyName(30, "MoveStage.png");
            this.imageList1.Images.SetKeyName(31, "MoveStage16.png");
            this.imageList1.Images.SetKeyName(32, "passive_focus.png");
            this.imageList1.Images.SetKeyName(33, "Pointer_16x16.png");
            this.imageList1.Images.SetKeyName(34, "Pointer_32x32.png");
            this.imageList1.Images.SetKeyName(35, "realtime_focus.png");
            this.imageList1.Images.SetKeyName(36, "SnapToCells_32x32.png");
            this.imageList1.Images.SetKeyName(37, "stop_focus.png");
            this.imageList1.Images.SetKeyName(38, "Zoom2_16x16.png");
            this.imageList1.Images.SetKeyName(39, "Zoom100_16x16.png");
            this.imageList1.Images.SetKeyName(40, "Zoom100_32x32.png");
            this.imageList1.Images.SetKeyName(41, "ZoomIn_32x32.png");
            this.imageList1.Images.SetKeyName(42, "ZoomOut_32x32.png");
            this.imageList1.Images.SetKeyName(43, "输出.png");
            this.imageList1.Images.SetKeyName(44, "输出16.png");
            this.imageList1.Images.SetKeyName(45, "ZoomIn_16x16.png");
            this.imageList1.Images.SetKeyName(46, "ZoomOut_16x16.png");
            this.imageList1.Images.SetKeyName(47, "openCamera.png");
            this.imageList1.Images.SetKeyName(48, "openfile_32x32.png");
            this.imageList1.Images.SetKeyName(49, "Icons_16x16_Angle.png");
            this.imageList1.Images.SetKeyName(50, "Icons_16x16_HorizonLine.png");
            this.imageList1.Images.SetKeyName(51, "Icons_16x16_NoneLine.png");
            this.imageList1.Images.SetKeyName(52, "Icons_16x16_VerticalLine.png");
            this.imageList1.Images.SetKeyName(53, "Save_32x32.png");
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Top
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Top";
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(977, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
            // 
            // tools
            // 
            this.tools.DesignerFlags = 1;
            this.tools.DockWithinContainer = this;
            this.tools.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tools.ImageListLarge = this.imageList1;
            this.tools.ImageListSmall = this.imageList1;
            this.tools.Office2007UICompatibility = false;
            imageStateBtnGrp.AllowAllUp = false;
            this.tools.OptionSets.Add(imageStateBtnGrp);
            this.tools.Ribbon.ApplicationMenuButtonImage = global::AT.Workflow.Properties.Resources.Design_32x32;
            this.tools.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.Default;
            ribbonGeneral.Caption = "Home";
            ribbonGroupOpen.Caption = "Open";
            Save.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroupOpen.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Save});
            ribbonGroupImage.Caption = "Image";
            Select.Checked = true;
            Select.InstanceProps.IsFirstInGroup = true;
            Select.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            SelROI.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroupImage.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ActualSize,
            ZoomIn,
            ZoomOut,
            FitZoom,
            Select,
            SelROI,
            RotateRectROI,
            CircleROI,
            PolygonROI,
            RemoveObj,
            CleanAllROI,
            MoveStage,
            MoveImage,
            ShowPosGrey,
            toolLine_Any,
            toolLine_H,
            toolLine_V,
            toolLine_Angle});
            ribbonGeneral.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroupOpen,
            ribbonGroupImage});
            this.tools.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonGeneral});
            this.tools.Ribbon.Visible = true;
            this.tools.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAll;
            this.tools.ShowFullMenusDelay = 500;
            this.tools.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.ToolbarsManager2010;
            appearance4.Image = "Zoom100_16x16.png";
            ActualSize1.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            ActualSize1.SharedPropsInternal.Caption = "实际大小";
            appearance3.Image = "ZoomIn_16x16.png";
            ZoomIn1.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            ZoomIn1.SharedPropsInternal.Caption = "放大";
            appearance1.Image = "ZoomOut_16x16.png";
            ZoomOut1.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            ZoomOut1.SharedPropsInternal.Caption = "缩小";
            appearance2.Image = "Zoom2_16x16.png";
            FitZoom1.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            FitZoom1.SharedPropsInternal.Caption = "适应窗口";
            appearance10.Image = "Delete_16x16.png";
            CleanAllROI1.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            CleanAllROI1.SharedPropsInternal.Caption = "清除所有";
            appearance11.Image = "FolderPanel_16x16.png";
            ShowPosGrey1.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            ShowPosGrey1.SharedPropsInternal.Caption = "像素灰度值";
            Select1.Checked = true;
            Select1.OptionSetKey = "imageStateBtnGrp";
            appearance12.Image = "Pointer_16x16.png";
            Select1.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            Select1.SharedPropsInternal.Caption = "选择";
            SelROI1.OptionSetKey = "imageStateBtnGrp";
            appearance13.Image = "CrossbandBox_16x16.png";
            SelROI1.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            SelROI1.SharedPropsInternal.Caption = "矩形ROI";
            MoveStage1.OptionSetKey = "imageStateBtnGrp";
            appearance16.Image = "MoveStage16.png";
            MoveStage1.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            MoveStage1.SharedPropsInternal.Caption = "移动平台";
            MoveImage1.OptionSetKey = "imageStateBtnGrp";
            appearance15.Image = "Moveimg16.png";
            MoveImage1.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            MoveImage1.SharedPropsInternal.Caption = "移动图像";
            toolLine_Any1.OptionSetKey = "imageStateBtnGrp";
            appearance6.Image = "Icons_16x16_NoneLine.png";
            toolLine_Any1.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            toolLine_Any1.SharedPropsInternal.Caption = "线条";
            toolLine_H1.OptionSetKey = "imageStateBtnGrp";
            appearance7.Image = "Icons_16x16_HorizonLine.png";
            toolLine_H1.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            toolLine_H1.SharedPropsInternal.Caption = "水平线";
            toolLine_V1.OptionSetKey = "imageStateBtnGrp";
            appearance5.Image = "Icons_16x16_VerticalLine.png";
            toolLine_V1.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            toolLine_V1.SharedPropsInternal.Caption = "垂直线";
            toolLine_Angle1.OptionSetKey = "imageStateBtnGrp";
            appearance9.Image = "Icons_16x16_Angle.png";
            toolLine_Angle1.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            toolLine_Angle1.SharedPropsInternal.Caption = "角度";
            toolLine_Angle1.SharedPropsInternal.Visible = false;
            appearance8.Image = "Save_32x32.png";
            Save1.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            Save1.SharedPropsInternal.Caption = "Save";
            appearance17.Image = "Delete_32x32.png";
            RemoveObj1.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            RemoveObj1.SharedPropsInternal.Caption = "Remove";
            CircleROI1.OptionSetKey = "imageStateBtnGrp";
            CircleROI1.SharedPropsInternal.Caption = "圆形ROI";
            CircleROI1.SharedPropsInternal.Visible = false;
            PolygonROI1.OptionSetKey = "imageStateBtnGrp";
            PolygonROI1.SharedPropsInternal.Caption = "多边形ROI";
            PolygonROI1.SharedPropsInternal.Visible = false;
            RotateRectROI1.OptionSetKey = "imageStateBtnGrp";
            RotateRectROI1.SharedPropsInternal.Caption = "旋转矩形ROI";
            RotateRectROI1.SharedPropsInternal.Visible = false;
            this.tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ActualSize1,
            ZoomIn1,
            ZoomOut1,
            FitZoom1,
            CleanAllROI1,
            ShowPosGrey1,
            Select1,
            SelROI1,
            MoveStage1,
            MoveImage1,
            toolLine_Any1,
            toolLine_H1,
            toolLine_V1,
            toolLine_Angle1,
            Save1,
            RemoveObj1,
            CircleROI1,
            PolygonROI1,
            RotateRectROI1});
            this.tools.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tools_ToolClick);
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Bottom
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 482);
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Bottom";
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(977, 4);
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tools;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Left
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Left";
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 339);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Right
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(973, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Right";
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 339);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
            // 
            // FormImageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 486);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Name = "FormImageView";
            this.Text = "FormImageView";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormImageView_FormClosed);
            this.Load += new System.EventHandler(this.FormImageView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
