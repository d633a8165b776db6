// Stand-in for the recipe die layout (AT.Exposure.Recipes): the die grid with its display settings (back colour,
// map options, defect filter) and the control it is shown in (not serialized).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AT.Exposure.Pitchs;

namespace AT.Exposure.Recipes
{
    [Serializable]
    public partial class RecipeLayout
    {
        [NonSerialized]
        private Control parentControl;

        [NonSerialized]
        private ShareBrush shareBrush;

        public RecipeLayout()
        {
            BackColor = Color.White;
            MapLayoutSetting = new MapLayoutSetting();
            Inner_boundary_field = new List<Inner_Boundary_PitchField>();
        }

        public string RecipeName { get; set; }

        public PitchCollection Pitchs { get; set; }

        public int TotalRow
        {
            get { return Pitchs == null ? 0 : Pitchs.TotalRow; }
        }

        public int TotalCol
        {
            get { return Pitchs == null ? 0 : Pitchs.TotalCol; }
        }

        /// <summary>The die named (0,0); the other dies are named from it.</summary>
        public PitchField ZeroField { get; set; }

        public Color BackColor { get; set; }

        public MapLayoutSetting MapLayoutSetting { get; set; }

        /// <summary>The defect filter the map colours defective dies by (may be null).</summary>
        public DataTable FilterSettings { get; set; }

        public RecipeWorkMode RecipeWorkMode { get; set; }

        /// <summary>The edge dies, clockwise from the top (see GetEdgePitchsByClockwise).</summary>
        public List<Inner_Boundary_PitchField> Inner_boundary_field { get; set; }

        public int CurInner_Boundary_idx { get; set; }

        /// <summary>The map control showing this layout.</summary>
        public Control ParentControl
        {
            get { return parentControl; }
            set { parentControl = value; }
        }

        public ShareBrush ShareBrush
        {
            get { return shareBrush ?? (shareBrush = new ShareBrush()); }
        }
    }
}
