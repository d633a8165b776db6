// Stand-in for the product set-up recipe (AT.Exposure.Recipes): a die layout with its set-up data (wafer,
// alignment, die map, inspection parameters, golden die), the step the set-up has reached, and the layout work
// the wafer map set-up does: classifying dies against the wafer's usable area and listing the edge dies.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AT.Exposure.Pitchs;
using AT.Misc;
using AT.Products.Recipes;

namespace AT.Exposure.Recipes
{
    [Serializable]
    public partial class ProductSetupRecipe : RecipeLayout, IAlignmentRecipe
    {
        private readonly List<object> parts = new List<object>();

        public ProductSetupRecipe()
        {
            ID = Guid.NewGuid().ToString();
            SetupParamSetting = new SetupParamSetting();
            InspectSetupPara = new InspectSetupPara();
            AlignmentSetting = new AlignmentSetting();
            GoldenSetting = new GoldenSetting();
            ATFExprosureTime = new Dictionary<int, int>();
        }

        /// <summary>A plain rows x cols recipe of AlignmentPitch dies on a wafer of the given size (mm).</summary>
        public ProductSetupRecipe(int rows, int cols, double waferSize)
            : this()
        {
            WaferSize = waferSize;
            PitchField[][] grid = new PitchField[rows][];
            for (int r = 0; r < rows; r++)
            {
                grid[r] = new PitchField[cols];
                for (int c = 0; c < cols; c++)
                    grid[r][c] = new AlignmentPitch(r, c);
            }
            Pitchs = new PitchCollection(grid);
        }

        public string ID { get; set; }

        public string Author { get; set; }

        public string Description { get; set; }

        public DateTime ModifyDate { get; set; }

        public enSetup_Steps SetupStep { get; set; }

        /// <summary>Wafer diameter (mm).</summary>
        public double WaferSize { get; set; }

        /// <summary>The reference die pattern matched in die-to-die alignment.</summary>
        public Image RefPattern { get; set; }

        public SetupParamSetting SetupParamSetting { get; set; }

        public InspectSetupPara InspectSetupPara { get; set; }

        public AlignmentSetting AlignmentSetting { get; set; }

        public GoldenSetting GoldenSetting { get; set; }

        /// <summary>Active focus exposure time by lens switch position.</summary>
        public Dictionary<int, int> ATFExprosureTime { get; set; }

        /// <summary>The recipe's data part of type T (false when the recipe holds none).</summary>
        public bool TryGet<T>(out T value)
        {
            foreach (object part in parts)
            {
                if (part is T)
                {
                    value = (T)part;
                    return true;
                }
            }
            value = default(T);
            return false;
        }

        public void CheckValid()
        {
            if (string.IsNullOrEmpty(RecipeName)) throw new InvalidOperationException("The recipe has no name.");
            if (Pitchs == null || TotalRow == 0 || TotalCol == 0) throw new InvalidOperationException("The recipe " + RecipeName + " has no die map.");
        }

        /// <summary>Drops the results of the last inspection from every die.</summary>
        public void CleanResult()
        {
            if (Pitchs == null) return;
            foreach (PitchField[] row in Pitchs)
            {
                foreach (AlignmentPitch pitch in row.OfType<AlignmentPitch>())
                {
                    pitch.IsFine = false;
                    pitch.DefectData = null;
                }
            }
        }

        /// <summary>Classifies every die against the usable area (after the edge exclusion changed) and lists the edge dies again.</summary>
        public void ResumeLayout()
        {
            if (Pitchs == null) return;
            SizeD pitch = PitchSize();
            foreach (PitchField[] row in Pitchs)
            {
                foreach (PitchField field in row)
                {
                    PointF c = Centre(field, pitch);
                    double hw = pitch.Width / 2, hh = pitch.Height / 2;
                    if (SetupParamSetting.WaferSetting.WaferShape == WaferShape.Square)
                    {
                        double ux = WaferSize / 2 - MapLayoutSetting.Boundary_Square_Width, uy = WaferSize / 2 - MapLayoutSetting.Boundary_Square_Height;
                        if (Math.Abs(c.X) + hw <= ux && Math.Abs(c.Y) + hh <= uy) field.Region = FieldRegion.Inner;
                        else if (Math.Abs(c.X) - hw >= ux || Math.Abs(c.Y) - hh >= uy) field.Region = FieldRegion.Outer;
                        else field.Region = FieldRegion.Boundary;
                    }
                    else
                    {
                        double radius = WaferSize / 2 - MapLayoutSetting.Boundary;
                        double far = Math.Sqrt(Math.Pow(Math.Abs(c.X) + hw, 2) + Math.Pow(Math.Abs(c.Y) + hh, 2));
                        double near = Math.Sqrt(Math.Pow(Math.Max(0, Math.Abs(c.X) - hw), 2) + Math.Pow(Math.Max(0, Math.Abs(c.Y) - hh), 2));
                        field.Region = far <= radius ? FieldRegion.Inner : near >= radius ? FieldRegion.Outer : FieldRegion.Boundary;
                    }
                }
            }
            ResetVisibility();
            GetEdgePitchsByClockwise();
        }

        /// <summary>Shows or hides the inner, boundary and outer dies as the map settings say.</summary>
        public void ResetVisibility()
        {
            if (Pitchs == null) return;
            foreach (PitchField[] row in Pitchs)
            {
                foreach (PitchField field in row)
                {
                    field.Visible = field.Region == FieldRegion.Inner ? MapLayoutSetting.ShowInnerField
                        : field.Region == FieldRegion.Boundary ? MapLayoutSetting.ShowBoundaryField : MapLayoutSetting.ShowOuterField;
                }
            }
            if (ParentControl != null) ParentControl.Invalidate();
        }

        /// <summary>Lists the inner dies beside a die that is not inner (or the map's end), clockwise from the top,
        /// each with the corner that faces the wafer edge.</summary>
        public void GetEdgePitchsByClockwise()
        {
            Inner_boundary_field.Clear();
            CurInner_Boundary_idx = 0;
            if (Pitchs == null) return;
            SizeD pitch = PitchSize();
            List<KeyValuePair<double, Inner_Boundary_PitchField>> edges = new List<KeyValuePair<double, Inner_Boundary_PitchField>>();
            foreach (PitchField[] row in Pitchs)
            {
                foreach (PitchField field in row)
                {
                    if (field.Region != FieldRegion.Inner || !IsEdge(field)) continue;
                    PointF c = Centre(field, pitch);
                    double angle = Math.Atan2(c.X, c.Y);
                    if (angle < 0) angle += 2 * Math.PI;
                    EdgeDiePosition pos = c.X >= 0 ? (c.Y >= 0 ? EdgeDiePosition.RightTop : EdgeDiePosition.RightBottom)
                        : (c.Y >= 0 ? EdgeDiePosition.LeftTop : EdgeDiePosition.LeftBottom);
                    edges.Add(new KeyValuePair<double, Inner_Boundary_PitchField>(angle, new Inner_Boundary_PitchField(field, pos)));
                }
            }
            Inner_boundary_field.AddRange(edges.OrderBy(e => e.Key).Select(e => e.Value));
        }

        private bool IsEdge(PitchField field)
        {
            int[,] steps = { { -1, 0 }, { 1, 0 }, { 0, -1 }, { 0, 1 } };
            for (int i = 0; i < 4; i++)
            {
                int r = field.Row + steps[i, 0], c = field.Col + steps[i, 1];
                if (r < 0 || c < 0 || r >= TotalRow || c >= TotalCol || Pitchs[r, c].Region != FieldRegion.Inner) return true;
            }
            return false;
        }

        private SizeD PitchSize()
        {
            SizeD size = SetupParamSetting.MapDieData.MapDieDataParam.PitchSize;
            return size != null && size.Width > 0 && size.Height > 0 ? size : new SizeD(1, 1);
        }

        /// <summary>The die's centre (mm) from the wafer centre, Y up.</summary>
        private PointF Centre(PitchField field, SizeD pitch)
        {
            return new PointF((float)((field.Col - (TotalCol - 1) / 2.0) * pitch.Width), (float)(((TotalRow - 1) / 2.0 - field.Row) * pitch.Height));
        }
    }
}
