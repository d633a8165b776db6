/*
 * Shows the wafer stage's latest X, Y and Z positions as a text overlay on the draw panel.
 * StatusNotify stores each axis feedback value in the current fields, and DrawPosition renders
 * them whenever the panel paints, so the text shows the last reported values. InitializeService
 * must run before any drawing, because it creates the font and brushes that DrawPosition uses.
 */
using System;
using AT.Products.Devices;
using AT.Products;
using AT.Products.Devices.ImageProvider;
using System.Drawing;
using AT.Kernel;
using AT.Logging;
using AT.Products.Arithmetic;

namespace AT.Workflow.Workers
{
    /// <summary>
    /// 载台当前位置的状态服务
    /// </summary>
    public class StageStatusService : IService
    {
        #region XY视图服务

        #region Singleton
        private static StageStatusService instance;
        /// <summary>
        /// Creates the single instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static StageStatusService GetInstance()
        {
            if (instance == null)
            {
                if (instance == null)
                {
                    instance = new StageStatusService();
                }
            }
            return instance;
        }
        #endregion
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitializeService()
        {
            Log.Info(this, "StageStatusService", "Initialize Stage Status Service");

            // StatusNotify and DrawPosition are attached here and detached by UnloadService.
            IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
            // The font and brushes are created again on each call to InitializeService.
            font = new Font("新宋体", 12);
            yellowSolid = new SolidBrush(Color.Yellow);
            blackSolid = new SolidBrush(Color.Black);
            if (stage != null)
            {
                // Each handler is removed before it is added, so repeated initialisation leaves
                // exactly one subscription.
                stage.StatusNotify -= new StatusNotifyEventHandler(StatusNotify);
                stage.StatusNotify += new StatusNotifyEventHandler(StatusNotify);
            }
            IDrawPanel panel = PluginProvider.QueryPlugin<IDrawPanel>();
            if (panel != null)
            {
                panel.CustomDraw -= new CustomDrawHandler(DrawPosition);
                panel.CustomDraw += new CustomDrawHandler(DrawPosition);
            }
            Initialize?.Invoke(this, EventArgs.Empty);
        }

        public void UnloadService()
        {
            Log.Info(this, "StageStatusService", "Unload Stage Status Service");

            IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
            if (stage != null)
                stage.StatusNotify -= new StatusNotifyEventHandler(StatusNotify);
            IDrawPanel panel = PluginProvider.QueryPlugin<IDrawPanel>();
            if (panel != null)
                panel.CustomDraw -= new CustomDrawHandler(DrawPosition);
            Unload?.Invoke(this, EventArgs.Empty);
        }


        public event EventHandler Initialize;

        public event EventHandler Unload;

        private double currentX;
        private double currentY;
        private double currentZ;
        private System.Drawing.Font font;
        private System.Drawing.Brush yellowSolid;
        private System.Drawing.Brush blackSolid;
        public void DrawPosition(object sender, DrawEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;                        
            // N6 gives six decimals with the current culture's group separators; in an English
            // culture 12345.5 becomes "12,345.500000".
            string text = "X=" + currentX.ToString("N6") + ",Y=" + currentY.ToString("N6") + ",Z=" + currentZ.ToString("N6");
            SizeF size = g.MeasureString(text, font);
            //字体显示黑色或黄色由滚轮方向决定，滚轮往下滚为负值，字体为黑色，滚轮往上滚为正值，字体为黄色
            Rectangle visibleRect = e.VisibleRectangle;
            // Black is used when the visible area starts above the panel origin by more than the
            // text height, otherwise yellow; either way the text is centred horizontally, 10
            // pixels below the visible top.
            if ((-visibleRect.Top) > size.Height)
            {
                g.DrawString(text, font, blackSolid, visibleRect.Left + visibleRect.Width / 2 - size.Width / 2, visibleRect.Top + 10);
            }
            else
            {
                g.DrawString(text, font, yellowSolid, visibleRect.Left + visibleRect.Width / 2 - size.Width / 2, visibleRect.Top + 10);
                
            }

        }

        public void StatusNotify(object sender, AxisFeedbackValue feedback)
        {
            // Only feedback named exactly "X", "Y" or "Z" is kept, and other axes are ignored.
            if (feedback.Name == "X")
            {
                currentX = feedback.Position;
            }
            else if (feedback.Name == "Y")
                currentY = feedback.Position;
            else if (feedback.Name == "Z")
                currentZ = feedback.Position;
        }

        #endregion
    }
}
