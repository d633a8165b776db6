// Stand-in for the recipe layout (wafer map) control (AT.Exposure.Forms): draws the layout's dies as a grid
// (cell size scaled by RegionScale, 0 = fit, which then answers the fitted scale), coloured by their inspection state, and reports die clicks
// (selection) and double-clicks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;

namespace AT.Exposure.Forms
{
    public partial class UCRecipeLayout : UserControl
    {
        /// <summary>Cell size (pixels) of a die at RegionScale 1.</summary>
        private const int BaseCell = 20;

        private RecipeLayout recipeLayout;
        private double regionScale;
        private bool canUpdate = true;

        public UCRecipeLayout()
        {
            DoubleBuffered = true;
            CurrentAppearance = new LayoutAppearance();
        }

        public event PitchSelectedChangedEventHandler SelectedChanged;

        /// <summary>Raised with the double-clicked die as sender.</summary>
        public event EventHandler event_PitchField_DClicked;

        public RecipeLayout RecipeLayout
        {
            get { return recipeLayout; }
            set
            {
                if (recipeLayout != null && recipeLayout.ParentControl == this) recipeLayout.ParentControl = null;
                recipeLayout = value;
                if (recipeLayout != null) recipeLayout.ParentControl = this;
                Repaint();
            }
        }

        /// <summary>Die cell scale; 0 fits the map into the control, and the scale then shown is answered.</summary>
        public double RegionScale
        {
            get { return regionScale > 0 || recipeLayout == null ? regionScale : CellSize().Width / BaseCell; }
            set
            {
                regionScale = value;
                Repaint();
            }
        }

        /// <summary>False holds off repainting (while many dies change).</summary>
        public bool CanUpdate
        {
            get { return canUpdate; }
            set
            {
                canUpdate = value;
                if (value) Repaint();
            }
        }

        public bool CanSelected { get; set; }

        public Delegate AligningDisplayDelegate { get; set; }

        public Delegate ExposuringDisplayDelegate { get; set; }

        public LayoutAppearance CurrentAppearance { get; private set; }

        public void Repaint()
        {
            if (!canUpdate) return;
            AutoScrollMinSize = regionScale > 0 && recipeLayout != null
                ? new Size((int)(recipeLayout.TotalCol * BaseCell * regionScale) + 1, (int)(recipeLayout.TotalRow * BaseCell * regionScale) + 1)
                : Size.Empty;
            Invalidate();
        }

        public void SelectAllField()
        {
            foreach (PitchField field in Fields()) field.Selected = true;
            OnSelectedChanged();
        }

        public void ClearAllSelection()
        {
            foreach (PitchField field in Fields()) field.Selected = false;
            Repaint();
        }

        /// <summary>Raises SelectedChanged with the dies now selected.</summary>
        public void OnSelectedChanged()
        {
            Repaint();
            if (SelectedChanged != null) SelectedChanged(this, new PitchSelectedChangedEventArgs(Fields().Where(f => f.Selected).ToArray()));
        }

        private IEnumerable<PitchField> Fields()
        {
            if (recipeLayout == null || recipeLayout.Pitchs == null) return Enumerable.Empty<PitchField>();
            return recipeLayout.Pitchs.SelectMany(row => row);
        }

        private SizeF CellSize()
        {
            if (regionScale > 0) return new SizeF((float)(BaseCell * regionScale), (float)(BaseCell * regionScale));
            float size = Math.Min((float)ClientSize.Width / Math.Max(1, recipeLayout.TotalCol), (float)ClientSize.Height / Math.Max(1, recipeLayout.TotalRow));
            return new SizeF(size, size);
        }

        private RectangleF CellRect(PitchField field, SizeF cell)
        {
            return new RectangleF(AutoScrollPosition.X + field.Col * cell.Width, AutoScrollPosition.Y + field.Row * cell.Height, cell.Width, cell.Height);
        }

        private PitchField FieldAt(Point location)
        {
            if (recipeLayout == null || recipeLayout.Pitchs == null) return null;
            SizeF cell = CellSize();
            return Fields().FirstOrDefault(f => f.Visible && CellRect(f, cell).Contains(location));
        }

        private Color FieldColor(PitchField field)
        {
            AlignmentPitch pitch = field as AlignmentPitch;
            if (pitch != null && pitch.InspectRequired)
            {
                if (pitch.IsFine) return ShareBrush.InspectDieColor[1];
                if (pitch.DefectData != null) return ShareBrush.InspectDieColor[3];
                return CurrentAppearance.FieldAppearance.InnerColor;
            }
            return recipeLayout.BackColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (recipeLayout == null || recipeLayout.Pitchs == null) return;
            SizeF cell = CellSize();
            MapLayoutSetting setting = recipeLayout.MapLayoutSetting;
            using (Font font = new Font(Font.FontFamily, Math.Max(4f, cell.Height / 4)))
            {
                foreach (PitchField field in Fields())
                {
                    if (!field.Visible) continue;
                    RectangleF rect = CellRect(field, cell);
                    using (SolidBrush brush = new SolidBrush(FieldColor(field)))
                        e.Graphics.FillRectangle(brush, rect);
                    e.Graphics.DrawRectangle(field.Selected ? Pens.Blue : Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
                    if (setting.RefField != null && setting.RefField.Row == field.Row && setting.RefField.Col == field.Col)
                        e.Graphics.DrawRectangle(Pens.DarkOrange, rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4);
                    string name = setting.ShowFieldName ? field.Name : setting.ShowFieldName_Logical ? field.Row + "," + field.Col : null;
                    if (name != null) e.Graphics.DrawString(name, font, Brushes.Black, rect.Location);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!CanSelected || e.Button != MouseButtons.Left) return;
            PitchField field = FieldAt(e.Location);
            if (field == null) return;
            if ((ModifierKeys & Keys.Control) == 0)
            {
                foreach (PitchField other in Fields()) other.Selected = false;
                field.Selected = true;
            }
            else
            {
                field.Selected = !field.Selected;
            }
            OnSelectedChanged();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            PitchField field = FieldAt(e.Location);
            if (field != null && event_PitchField_DClicked != null) event_PitchField_DClicked(field, EventArgs.Empty);
        }
    }

    /// <summary>The map's appearance: the colour of dies to inspect.</summary>
    public partial class LayoutAppearance
    {
        public LayoutAppearance()
        {
            FieldAppearance = new FieldAppearance();
        }

        public FieldAppearance FieldAppearance { get; private set; }
    }

    public partial class FieldAppearance
    {
        public FieldAppearance()
        {
            InnerColor = ShareBrush.InspectDieColor[0];
        }

        public Color InnerColor { get; set; }
    }
}
