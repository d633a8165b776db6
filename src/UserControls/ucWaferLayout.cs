
/*
 * Provides the wafer-layout step of recipe setup. UpdateUI reads a ProductSetupRecipe stored under
 * "OldRecipe", binds it to the UCRecipeLayout map and copies its display and layout settings into
 * the side-panel controls. The control handlers then write user changes straight back into that
 * same recipe object. The map's selection event fills selectedFields, which the die-attribute
 * buttons and the move buttons act on. Moves go through the IAutoAlignment plugin after
 * SetAlignmentParam has pushed die geometry. OK checks the inspect-die columns, then asks the host
 * to save and to advance to the next step.
 */
using System.Drawing;

using static AT.Exposure.Recipes.ConstStrings;
using static Picasso.Svcs.DataSvcs;

using RecipeDevices = AT.Exposure.Recipes.ConstStrings.Devices;
using AT.Exposure.Recipes;
using System.Windows.Forms;
using System;
using AT.Exposure.Pitchs;
using AT.Exposure.Data;
using Storm.Die;
using AT.Exposure;
using AT.Misc;
using AT.Settings;
using AT.Kernel;
using AT.Logging;
using System.ComponentModel;
using AT.Products;
using AT.Products.Devices;
using AT.Products.Recipes;
using Picasso.UI.Linkage;
using AT.Exposure.Forms;
using AT.Products.Arithmetic;
using Infragistics.Win.UltraWinGrid;

namespace AT.Workflow.UserControls
{
    /// <summary>
    /// Most handlers dereference recipe without a null check, so they depend on UpdateUI having
    /// found a stored recipe. IPersistenceable is met by HasUnsaved and PersistentData at the end
    /// of the class.
    /// </summary>
    public class ucWaferLayout : ControlBase, Vinci.Generel.Interface.IPersistenceable
    {
        #region Fields
        /// <summary>
        /// Null until UpdateUI finds one under "OldRecipe". It is edited in place: every handler
        /// writes into this object, with no separate copy kept.
        /// </summary>
        private ProductSetupRecipe recipe;
        /// <summary>
        /// Holds the last selection reported by the map, or null before any selection.
        /// DoFieldsSelected turns a null report into an empty array. Only the die-attribute and
        /// move handlers read it.
        /// </summary>
        private PitchField[] selectedFields;
        /// <summary>
        /// Resolved once in the constructor. MoveToDie and SetAlignmentParam both call through this
        /// reference.
        /// </summary>
        private IAutoAlignment m_alignment;
        private bool runtime;
        /// <summary>
        /// Set to true at the end of SetAlignmentParam, once die parameters have been handed to the
        /// alignment plugin.
        /// </summary>
        private bool bSetAlignmentParam = false;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.NumericUpDown NumExclusion1;
        private System.Windows.Forms.Label lbl_exclusion1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxLayoutMode;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox ckEdge;
        private System.Windows.Forms.CheckBox ckInner;
        private System.Windows.Forms.CheckBox ckPhysicalName;
        private System.Windows.Forms.CheckBox ckOuter;
        private System.Windows.Forms.ComboBox cbxScale;
        private Infragistics.Win.Misc.UltraButton btnZoomIn;
        private Infragistics.Win.Misc.UltraButton btnZoomOut;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker backgroundColor;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The map control that draws recipe. It raises SelectedChanged and the field double-click
        /// event that this class subscribes to in InitializeUI.
        /// </summary>
        public AT.Exposure.Forms.UCRecipeLayout ucWaferMapping;
        private Infragistics.Win.Misc.UltraButton btn_die_test;
        private Infragistics.Win.Misc.UltraButton btnDie_dropcut;
        private Infragistics.Win.Misc.UltraButton btnDie_0;
        private Infragistics.Win.Misc.UltraButton btnDie_Ref;
        private Infragistics.Win.Misc.UltraButton btnDie_Normal;
        private System.Windows.Forms.NumericUpDown NumExclusion2;
        private System.Windows.Forms.Label lbl_exclusion2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ckLogicalName;
        private Infragistics.Win.Misc.UltraButton btnVisitEdgeDie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imagelist_MoveToDie;
        private System.Windows.Forms.CheckBox cbxShowStagePos;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxMoveTo;
        private Infragistics.Win.Misc.UltraButton btnMoveTo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.Misc.UltraButton ultraBtnInspectDie;
        #endregion

        #region Constructor
        /// <summary>
        /// 
        /// </summary>
        public ucWaferLayout()
        {
            InitializeComponent();
            if (m_alignment == null)
            {
                // The plugin is looked up after the designer controls exist, and only once per
                // control instance.
                m_alignment = (IAutoAlignment)PluginProvider.QueryPlugin(typeof(IAutoAlignment), true);
            }
        }
        #endregion

        protected override void TranslateUI()
        {
        }

        #region Overrides
        private void InitializeUI()
        {
            // Re-binds on every UpdateUI because the recipe object is re-read from the data store
            // each time.
            this.ucWaferMapping.RecipeLayout = recipe;

            // UpdateUI runs repeatedly, so each handler is removed before it is added. This keeps
            // exactly one subscription; without the removal, a single selection would be handled
            // once per earlier refresh.
            this.ucWaferMapping.SelectedChanged -= new PitchSelectedChangedEventHandler(ucLayout_SelectedChanged);
            this.ucWaferMapping.SelectedChanged += new PitchSelectedChangedEventHandler(ucLayout_SelectedChanged);
            this.ucWaferMapping.event_PitchField_DClicked -= new EventHandler(ucWaferMapping_event_PitchField_DClicked);
            this.ucWaferMapping.event_PitchField_DClicked += new EventHandler(ucWaferMapping_event_PitchField_DClicked);
        }

        private void ucWaferMapping_event_PitchField_DClicked(object sender, EventArgs e)
        {
            // A double-click on a field does the same as the Move To Die button. Passing null
            // arguments works because btnMoveTo_Click reads neither of them.
            this.btnMoveTo_Click(null, null);
        }
        private void ucWaferMapping_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// Returns without touching any control when no recipe is stored. Assigning control values
        /// below raises their change handlers, which write the same values back into recipe. For a
        /// round wafer, the exclusion value is clamped on the way back.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            recipe = Read<ProductSetupRecipe>("OldRecipe");
            if (recipe == null) return;

            this.InitializeUI();

            if (recipe != null)
            {
                // RebindRecipe does nothing if the recipe's ParentControl is already the map.
                // Otherwise it clears the binding and sets it again.
                RebindRecipe();

                recipe.RecipeWorkMode = RecipeWorkMode.Normal;

                this.SetWaferMode();

                // Shows the scale as a percentage; for example, a RegionScale of 1.2 is shown as
                // "120%".
                this.cbxScale.Text = (ucWaferMapping.RegionScale * 100).ToString() + "%";

                this.ckEdge.Checked = recipe.MapLayoutSetting.ShowBoundaryField;
                this.ckInner.Checked = recipe.MapLayoutSetting.ShowInnerField;
                this.ckOuter.Checked = recipe.MapLayoutSetting.ShowOuterField;
                this.ckPhysicalName.Checked = recipe.MapLayoutSetting.ShowFieldName;
                this.ckLogicalName.Checked = recipe.MapLayoutSetting.ShowFieldName_Logical;

                // Square wafers keep separate X and Y exclusions, held in Boundary_Square_Width
                // and Boundary_Square_Height. Other shapes keep a single Boundary, and the second
                // input and its label are hidden.
                if (recipe.SetupParamSetting.WaferSetting.WaferShape == AT.Products.Recipes.WaferShape.Square)
                {
                    NumExclusion2.Visible = true;
                    lbl_exclusion2.Visible = true;

                    // Setting Value raises ValueChanged, which runs NumExclusion_KeyPress with
                    // this same value.
                    NumExclusion1.Value =(decimal)(recipe.MapLayoutSetting.Boundary_Square_Width);
                    NumExclusion2.Value = (decimal)(recipe.MapLayoutSetting.Boundary_Square_Height);
                    lbl_exclusion1.Text = "Edge Exclusion X";
                    lbl_exclusion2.Text = "Edge Exclusion Y";
                }
                else
                {
                    NumExclusion1.Value = (decimal)(recipe.MapLayoutSetting.Boundary);
                    lbl_exclusion1.Text = "Edge Exclusion";

                    NumExclusion2.Visible = false;
                    lbl_exclusion2.Visible = false;
                }

                this.cbxLayoutMode.SelectedItem = recipe.MapLayoutSetting.LayoutForm.ToString();
                this.backgroundColor.Color = recipe.BackColor;

                // The list of edge pitches is built only when it is empty. btnVisitEdgeDie returns
                // early while it stays empty.
                if (recipe.Inner_boundary_field.Count == 0)
                    recipe.GetEdgePitchsByClockwise();
            }
        }

        /// <summary>
        /// Any exception raised while storing the selection is shown in an exception box rather
        /// than passed back to the map control.
        /// </summary>
        private void ucLayout_SelectedChanged(object sender, PitchSelectedChangedEventArgs e)
        {
            try
            {
                selectedFields = e.Fields;
                DoFieldsSelected();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// Ensures selectedFields is never null after a selection event. Later handlers still check
        /// for null, because no event may have fired yet.
        /// </summary>
        private void DoFieldsSelected()
        {
            runtime = true;

            if (selectedFields == null)
            {
                selectedFields = new PitchField[0];
            }

            runtime = false;
        }

        private void ucWaferMapping_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the combo box with the RecipeLayoutForm names only while it is empty, so repeated
        /// UpdateUI calls do not add duplicates. It then selects the current form by its ToString
        /// name, which cbxLayoutMode_SelectedValueChanged parses back into the enum.
        /// </summary>
        private void SetWaferMode()
        {
            string[] namearr = Enum.GetNames(typeof(RecipeLayoutForm));
            if (cbxLayoutMode.Items.Count == 0)
            {
                (cbxLayoutMode as ComboBox).Items.AddRange(namearr);
            }
            cbxLayoutMode.SelectedItem = recipe.MapLayoutSetting.LayoutForm.ToString();
        }

        /// <summary>
        /// Commits a value only on Enter. Leave and ValueChanged call this with a synthetic Enter,
        /// so every change commits immediately. The Tag "X" or "Y" set in the designer decides
        /// which square-wafer dimension is written.
        /// </summary>
        private void NumExclusion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.NumericUpDown num = sender as System.Windows.Forms.NumericUpDown;

                double recipeBoundary = (double)num.Value;

                // Square values are stored without clamping. They are not cached, and ResumeLayout
                // is not called on this path.
                if (recipe.SetupParamSetting.WaferSetting.WaferShape == AT.Products.Recipes.WaferShape.Square)
                {
                    if (num.Tag.ToString() == "X")
                        recipe.MapLayoutSetting.Boundary_Square_Width = recipeBoundary;
                    else
                        recipe.MapLayoutSetting.Boundary_Square_Height = recipeBoundary;

                }
                else
                {
                    // Round wafers are clamped to the range 0 to WaferSize / 2 − 1. For example,
                    // with a WaferSize of 200, an entry of 120 becomes 99 and an entry of −5
                    // becomes 0.
                    if (recipeBoundary < 0.0)
                        recipeBoundary = 0;
                    if (recipeBoundary > recipe.WaferSize / 2.0 - 1)//Edge exclusion也不能超出晶圆本身尺寸
                        recipeBoundary = recipe.WaferSize / 2.0 - 1;

                    // The clamped value is cached under RECIPE_BOUNDARY before it is written into
                    // the recipe.
                    Cache.Set(RECIPE_BOUNDARY, recipeBoundary);
                    recipe.MapLayoutSetting.Boundary = recipeBoundary;
                    // Called after Boundary is set, so the layout is recomputed with the new
                    // exclusion.
                    recipe.ResumeLayout();
                }
            }
        }

        #endregion

        /// <summary>
        /// Strips "%" and converts the text to a factor, then clamps it to the range 0.3 to 16. For
        /// example, "500%" gives 5.0 and "20%" gives 0.3. The combo text itself is not rewritten
        /// when clamped.
        /// </summary>
        private void Zoom()
        {
            string scale = this.cbxScale.Text.Replace("%", "");
            double val = double.Parse(scale) / 100.0;
            if (val < 0.3)
            {
                ucWaferMapping.RegionScale = 0.3;
            }
            else if (val > 16)
            {
                ucWaferMapping.RegionScale = 16;
            }
            else
            {
                ucWaferMapping.RegionScale = val;
            }
        }

        /// <summary>
        /// Losing focus commits the typed value through the Enter path.
        /// </summary>
        private void NumExclusion_Leave(object sender, EventArgs e)
        {
            KeyPressEventArgs e1 = new KeyPressEventArgs('\r');
            NumExclusion_KeyPress(sender, e1);
        }

        private void cbxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Zoom();
        }

        /// <summary>
        /// Steps down by 0.1 with no 0.3 floor, unlike Zoom. Only a result at or below 0 is
        /// replaced: 0.1 gives 0.0, which becomes 0.5.
        /// </summary>
        private void ZoomOut()
        {
            double zoomvalue = ucWaferMapping.RegionScale;
            zoomvalue -= 0.1;
            if (zoomvalue <= 0)
            {
                zoomvalue = 0.5;
            }
            ucWaferMapping.RegionScale = zoomvalue;

            // Keeps the combo text in step with the scale that was actually applied.
            cbxScale.Text = (zoomvalue * 100).ToString() + "%";
        }

        /// <summary>
        /// Steps up by 0.1, capped at 16.
        /// </summary>
        private void ZoomIn()
        {
            double zoomvalue = ucWaferMapping.RegionScale;
            zoomvalue += 0.1;
            if (zoomvalue > 16)
            {
                zoomvalue = 16;
            }
            ucWaferMapping.RegionScale = zoomvalue;

            cbxScale.Text = (zoomvalue * 100).ToString() + "%";
        }

        /// <summary>
        /// Fires on spinner clicks and on the Value assignments made in UpdateUI, routing each one
        /// through the commit path.
        /// </summary>
        private void NumExclusion_ValueChanged(object sender, EventArgs e)
        {
            KeyPressEventArgs e1 = new KeyPressEventArgs('\r');
            NumExclusion_KeyPress(sender, e1);
        }

        /// <summary>
        /// Chooses the direction from the button Tag, "zoomin" or "zoomout", which is set in
        /// InitializeComponent.
        /// </summary>
        private void OnZoomChanged(object sender, EventArgs e)
        {
            Infragistics.Win.Misc.UltraButton button = sender as Infragistics.Win.Misc.UltraButton;
            if (button.Tag.ToString().Equals("zoomout"))
                this.ZoomOut();
            else if (button.Tag.ToString().Equals("zoomin"))
                this.ZoomIn();
        }

        /// <summary>
        /// Dispatches on the checkbox Tag. The edge, inner and outer toggles recompute visibility,
        /// then repaint the map's parent control if one is set.
        /// </summary>
        private void OnCheckChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox checkBox = sender as System.Windows.Forms.CheckBox;
            if (checkBox == null)
                return;

            switch (checkBox.Tag.ToString())
            {
                case "edge":
                    recipe.MapLayoutSetting.ShowBoundaryField = checkBox.Checked;
                    recipe.ResetVisibility();
                    if (recipe.ParentControl != null)
                        recipe.ParentControl.Invalidate();
                    break;
                case "inner":
                    recipe.MapLayoutSetting.ShowInnerField = checkBox.Checked;
                    recipe.ResetVisibility();
                    if (recipe.ParentControl != null)
                        recipe.ParentControl.Invalidate();
                    break;
                case "outer":
                    recipe.MapLayoutSetting.ShowOuterField = checkBox.Checked;
                    recipe.ResetVisibility();
                    if (recipe.ParentControl != null)
                        recipe.ParentControl.Invalidate();
                    break;
                // Physical and logical names exclude each other. Checking one unchecks the other,
                // which re-enters this handler under that box's tag and clears its setting.
                case "PhysicalName":
                    recipe.MapLayoutSetting.ShowFieldName = checkBox.Checked;
                    if (recipe.ParentControl != null)
                        recipe.ParentControl.Invalidate();
                    if (recipe.MapLayoutSetting.ShowFieldName)
                    {
                        ckLogicalName.Checked = false;
                    }
                    break;
                case "LogicalName":
                    recipe.MapLayoutSetting.ShowFieldName_Logical = checkBox.Checked;
                    if (recipe.ParentControl != null)
                        recipe.ParentControl.Invalidate();
                    if (recipe.MapLayoutSetting.ShowFieldName_Logical)
                        ckPhysicalName.Checked = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Raised both by the user and by UpdateUI setting SelectedItem. It parses the enum name
        /// back into LayoutForm.
        /// </summary>
        private void cbxLayoutMode_SelectedValueChanged(object sender, EventArgs e)
        {
            recipe.MapLayoutSetting.LayoutForm = (AT.Products.Recipes.RecipeLayoutForm)Enum.Parse(typeof(AT.Products.Recipes.RecipeLayoutForm), cbxLayoutMode.SelectedItem.ToString());
        }

        private void backgroundColor_ColorChanged(object sender, EventArgs e)
        {
            recipe.BackColor = backgroundColor.Color;
        }


        /// <summary>
        /// Skips the rebind when the map already owns the recipe, judged by ParentControl.
        /// Otherwise it clears RecipeLayout before assigning recipe again.
        /// </summary>
        public void RebindRecipe()
        {
            if (recipe == null)
                return;
            if (recipe.ParentControl == ucWaferMapping) return;

            ucWaferMapping.RecipeLayout = null;
            ucWaferMapping.RecipeLayout = recipe;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 65535 and 0 are the starting bounds for the minimum and maximum searches. Any
            // inspect die found replaces them.
            int minRow = 65535;
            int minCol = 65535;
            int maxRow = 0;
            int maxCol = 0;
            int count = 0;
            // Every non-empty entry in Pitchs is cast to AlignmentPitch. This first pass finds the
            // row and column span of the inspect dies.
            foreach (PitchField[] rowFields in recipe.Pitchs)
            {
                foreach (PitchField field in rowFields)
                {
                    if (field != null && ((AlignmentPitch)field).InspectRequired)
                    {
                        count++;
                        if (field.Row > maxRow)
                            maxRow = field.Row;
                        if (field.Col > maxCol)
                            maxCol = field.Col;
                        if (field.Row < minRow)
                            minRow = field.Row;
                        if (field.Col < minCol)
                            minCol = field.Col;
                    }
                }
            }

            // Worked example: inspect dies in columns 3, 5 and 6 check columns 4 and 5. Column 4
            // has none, so count becomes 0 and the warning is shown. Inspect dies only in columns
            // 3 and 4 skip the loop, and the save goes ahead. With no inspect die at all, the
            // check is skipped entirely.
            if (count > 0)
            {
                // Every column between the first and the last must hold an inspect die: the loop
                // stops at the first empty column, which the test after it reports. When
                // maxCol − minCol is below 2 the loop does not run and count keeps the total from
                // the first pass.
                for (int col = minCol + 1; col < maxCol; col++)
                {
                    count = 0;
                    foreach (PitchField[] rowFields in recipe.Pitchs)
                    {
                        foreach (PitchField field in rowFields)
                        {
                            if (field != null && ((AlignmentPitch)field).InspectRequired && col == field.Col)
                                count++;
                        }
                    }
                    if (count == 0)
                        break;
                }
                if (count == 0)
                {
                    MessageService.ShowWarning("选择检测 DIE 错误");
                    return;
                }
            }

            // The step moves forward only when the host reports a successful save of the
            // WaferLayout step. The control is then refreshed from the saved recipe.
            if (WinControlEx.SendHandleRequest(this, "recipe_save", enSetup_Steps.WaferLayout))
            {
                this.UpdateUI();
                WinControlEx.SendHandleRequest(this, "recipe_step_move_to_next", null);
            }
        }

        /// <summary>
        /// Needs exactly one selected field. Asks for confirmation if a zero die already exists,
        /// and resets the old one to Normal.
        /// </summary>
        private void OnDefineZeroDie()
        {
            if (selectedFields == null || selectedFields.Length == 0 || recipe == null)
                return;

            if (selectedFields.Length > 1)
            {
                MessageService.ShowWarning("Die(0,0) 只能存在一个");
                return;
            }

            if (recipe.ZeroField != null && !MessageService.AskQuestion("Die(0,0) 已存在,重新设置将会重新生成Die的编号,是否确认?"))
                return;

            if (recipe.ZeroField != null)
                recipe.ZeroField.FieldType = FieldType.Normal;

            selectedFields[0].FieldType = FieldType.ZeroDie;
            selectedFields[0].Selected = false;
            recipe.ZeroField = selectedFields[0];

            // Renames every non-null field relative to the zero die, with rows counted upward and
            // columns counted rightward. For example, a zero die at row 10, column 5 and a field
            // at row 8, column 7 give the name "2,2".
            for (int i = 0; i < recipe.TotalRow; i++)
            {
                for (int j = 0; j < recipe.TotalCol; j++)
                {
                    PitchField pfn = recipe.Pitchs[i][j];
                    if (pfn == null)
                        continue;

                    string str = string.Format("{0},{1}", recipe.ZeroField.Row - pfn.Row, pfn.Col - recipe.ZeroField.Col);
                    recipe.Pitchs[i][j].Name = str;
                }
            }
        }

        /// <summary>
        /// Only records the field as RefField. Its FieldType and selection state are left unchanged
        /// here. MoveToDie measures every offset from this field.
        /// </summary>
        private void OnDefineRefDie()
        {
            if (selectedFields == null || selectedFields.Length == 0 || recipe == null)
                return;

            if (selectedFields.Length > 1)
            {
                MessageService.ShowWarning("参考Die只能存在一个");
                return;
            }

            if (recipe.MapLayoutSetting.RefField != null && !MessageService.AskQuestion("参考Die已存在, 重新设置时将重新映射运动平台与当前Die的位置关系,请确保平台坐标是否正确?"))
                return;

            recipe.MapLayoutSetting.RefField = selectedFields[0];
        }

        /// <summary>
        /// The button Tag is parsed as an integer and cast to FieldType. Tags that do not parse are
        /// ignored. Zero, reference and inspect dies have dedicated handlers.
        /// </summary>
        private void OnDefineDieAttr(object sender, EventArgs e)
        {
            if (selectedFields == null || selectedFields.Length == 0)
                return;

            Infragistics.Win.Misc.UltraButton button = sender as Infragistics.Win.Misc.UltraButton;
            int value;
            if (!int.TryParse(button.Tag.ToString(), out value))
                return;

            switch ((FieldType)value)
            {
                case FieldType.ZeroDie:
                    OnDefineZeroDie();
                    break;
                case FieldType.RefDie:
                    OnDefineRefDie();
                    break;
                case FieldType.InspectDie:
                    OnDefineInspectDie();
                    break;
                default:
                    // Every other type is applied to all selected fields. Applying it also clears
                    // their inspect flag and deselects them.
                    FieldType fieldType = (FieldType)value;
                    foreach (AlignmentPitch field in selectedFields)
                    {
                        field.FieldType = fieldType;
                        if (field.InspectRequired)
                            field.InspectRequired = false;
                        field.Selected = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only fields with a Normal stand that are neither DropCut nor TestDie become inspect
        /// dies. Every selected field is deselected either way, and FieldType is not changed.
        /// </summary>
        private void OnDefineInspectDie()
        {
            if (selectedFields == null || selectedFields.Length == 0 || recipe == null)
                return;

            foreach (AlignmentPitch field in selectedFields)
            {
                if (field.Stand == StandStyle.Normal && field.FieldType != FieldType.DropCut && field.FieldType != FieldType.TestDie)
                    field.InspectRequired = true;
                field.Selected = false;
            }
        }

        private void cbxShowStagePos_CheckedChanged(object sender, EventArgs e)
        {
            if (recipe == null)
                return;
            // Only the recipe flag is set here; nothing in this class repaints the map after the
            // change.
            recipe.MapLayoutSetting.ShowStagePos = cbxShowStagePos.Checked;
        }

        /// <summary>
        /// Does nothing without a selection or a reference die. Only the first selected field is
        /// moved to.
        /// </summary>
        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            if (selectedFields == null || selectedFields.Length == 0)
                return;
            if (recipe.MapLayoutSetting.RefField == null)
                return;

            WorkflowSetting workflowSetting = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
            PitchField field = selectedFields[0];
            // The combo index is offset by one when cast to enMoveToDie. The first item, "Spot
            // point", therefore maps to enum value 1. The items' order is set in
            // InitializeComponent.
            enMoveToDie moveTo = (enMoveToDie)(cbxMoveTo.SelectedIndex + 1);

            SetAlignmentParam();
            Log.Info(this, "WagerLayout", "Move Die Begin");
            MoveToDie(field, moveTo, workflowSetting);
            Log.Info(this, "WagerLayout", "Move Die End");
        }

        /// <summary>
        /// Does nothing unless a recipe, a non-empty edge list and a reference die all exist.
        /// </summary>
        private void btnVisitEdgeDie_Click(object sender, EventArgs e)
        {
            if (recipe == null || recipe.Inner_boundary_field.Count == 0 || recipe.MapLayoutSetting.RefField == null)
                return;

            // Visits the edge list in a cycle. With 4 entries the index runs 0, 1, 2, 3, and a
            // value of 4 is reset to 0.
            if (recipe.CurInner_Boundary_idx >= recipe.Inner_boundary_field.Count)
                recipe.CurInner_Boundary_idx = 0;

            WorkflowSetting workflowSetting = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
            Inner_Boundary_PitchField boundaryField = recipe.Inner_boundary_field[recipe.CurInner_Boundary_idx];
            // A null entry ends the click without any move and without advancing the index.
            if (boundaryField == null)
                return;

            SetAlignmentParam();
            Log.Info(this, "WagerLayout", "Move Die Begin");
            MoveToDie(boundaryField._inner_boundary, (enMoveToDie)boundaryField._die_pos, workflowSetting);
            Log.Info(this, "WagerLayout", "Move Die End");

            // Marks the visited field on the map, then advances so the next click visits the
            // following entry.
            boundaryField._inner_boundary.Selected = true;
            recipe.CurInner_Boundary_idx++;
        }

        /// <summary>
        /// SpotPoint returns without any motion. Unrecognised values fall back to LeftBottom.
        /// </summary>
        private void MoveToDie(PitchField field, enMoveToDie moveTo, WorkflowSetting workflowSetting)
        {
            EnumAlignmentMoveDiePosition position;
            switch (moveTo)
            {
                case enMoveToDie.SpotPoint:
                    return;
                case enMoveToDie.LeftTop:
                    position = EnumAlignmentMoveDiePosition.LeftTop;
                    break;
                case enMoveToDie.LeftBottom:
                    position = EnumAlignmentMoveDiePosition.LeftBottom;
                    break;
                case enMoveToDie.RightTop:
                    position = EnumAlignmentMoveDiePosition.RightTop;
                    break;
                case enMoveToDie.RightBottom:
                    position = EnumAlignmentMoveDiePosition.RightBottom;
                    break;
                default:
                    position = EnumAlignmentMoveDiePosition.LeftBottom;
                    break;
            }

            // Column offsets grow rightward and row offsets grow upward from the reference die.
            // For example, a reference at row 10, column 5 and a field at row 12, column 8 give a
            // colOffset of 3 and a rowOffset of −2.
            int colOffset = field.Col - recipe.MapLayoutSetting.RefField.Col;
            int rowOffset = recipe.MapLayoutSetting.RefField.Row - field.Row;
            // With BRStageConf set, the rotate angle is passed to MoveDie. Otherwise
            // SetAlignmentParam has already rotated the stage's R axis.
            if (!workflowSetting.BRStageConf)
                m_alignment.MoveDie(colOffset, rowOffset, position);
            else
                m_alignment.MoveDie(1, recipe.SetupParamSetting.ManAlignmentSetting.RotateAngle, colOffset, rowOffset, position);
        }

        /// <summary>
        /// Returns after logging if the stage plugin is missing or not initialized. The callers
        /// still go on to call MoveToDie afterwards.
        /// </summary>
        private void SetAlignmentParam()
        {
            IWaferStage stage = (IWaferStage)PluginProvider.QueryPlugin(typeof(IWaferStage), true);
            if (stage == null || !stage.Initialized)
            {
                Log.Info(this, "SetAlignmentParam", "stage is null or not init");
                return;
            }

            ScanningSetting scanningSetting = new ScanningSetting(SystemSettingsProvider.Query("Scanning Setting"));
            ICamera camera = PluginProvider.QueryPlugin<ICamera>();
            WorkflowSetting workflowSetting = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));

            PointD refPoint = new PointD(0, 0);
            double offsetX = 0;
            double offsetY = 0;
            // A null MarkOffset leaves both offsets at 0.
            if (recipe.AlignmentSetting.MarkOffset != null)
            {
                offsetX = recipe.AlignmentSetting.MarkOffset.X;
                offsetY = recipe.AlignmentSetting.MarkOffset.Y;
            }

            // In non-auto modes the reference point is the manual RefPoint shifted by the mark
            // offset. For example, a RefPoint of (100, 50) with an offset of (2, 3) gives (98,
            // 53).
            if (workflowSetting.WaferAlign != WaferAlignMode.Auto)
            {
                refPoint.X = recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X - offsetX;
                refPoint.Y = recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y + offsetY;
            }
            else
            {
                Log.Info(this, "SetAlignmentParam", "FirstPitchPosition:({0},{1})", recipe.AlignmentSetting.FirstPitchPosition.X, recipe.AlignmentSetting.FirstPitchPosition.Y);
                // In Auto mode the point is FirstPitchPosition plus the manual RefPoint, minus the
                // RefPosition of the "left" pattern. That key must exist in Dict_align_pattern.
                refPoint.X = recipe.AlignmentSetting.FirstPitchPosition.X + recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X - recipe.AlignmentSetting.Dict_align_pattern["left"].RefPosition.X;
                refPoint.Y = recipe.AlignmentSetting.FirstPitchPosition.Y + recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y - recipe.AlignmentSetting.Dict_align_pattern["left"].RefPosition.Y;
            }

            double rotateAngle = recipe.SetupParamSetting.ManAlignmentSetting.RotateAngle;
            if (!workflowSetting.BRStageConf)
                stage.MoveA("R", new double[] { rotateAngle });

            if (recipe != null)
            {
                var dieParam = recipe.SetupParamSetting.MapDieData.MapDieDataParam;
                // Argument order matters: FieldSize passes Height before Width, while pitch, die
                // and camera sizes pass Width first. The overlay values come from the scanning
                // settings.
                m_alignment.SetDieParamNoMove(refPoint, rotateAngle,
                    dieParam.FieldSize.Height, dieParam.FieldSize.Width,
                    dieParam.PitchSize.Width, dieParam.PitchSize.Height,
                    dieParam.DieSize.Width, dieParam.DieSize.Height,
                    camera.CurrentSize.Width, camera.CurrentSize.Height,
                    scanningSetting.OverlayX, scanningSetting.OverlayY);
                bSetAlignmentParam = true;
            }
        }

        /// <summary>
        /// Requests a save with no step argument and refreshes on success. It returns false in
        /// every case.
        /// </summary>
        public bool HasUnsaved()
        {
            if (WinControlEx.SendHandleRequest(this, "recipe_save", null))
                this.UpdateUI();
            return false;
        }

        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool PersistentData()
        {
            return true;
        }

        /// <summary>
        /// Disposes the designer component container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Handlers depend on values set here. These are the numeric Tags on the die buttons, the
        /// zoom Tags, the checkbox Tags, the "X" and "Y" Tags on the exclusion inputs, and the
        /// order of the cbxMoveTo items. Changing any of them changes behavior.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucWaferLayout));
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraBtnInspectDie = new Infragistics.Win.Misc.UltraButton();
            this.btnDie_Normal = new Infragistics.Win.Misc.UltraButton();
            this.btnDie_Ref = new Infragistics.Win.Misc.UltraButton();
            this.btn_die_test = new Infragistics.Win.Misc.UltraButton();
            this.btnDie_dropcut = new Infragistics.Win.Misc.UltraButton();
            this.btnDie_0 = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ckLogicalName = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.backgroundColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.btnZoomIn = new Infragistics.Win.Misc.UltraButton();
            this.btnZoomOut = new Infragistics.Win.Misc.UltraButton();
            this.cbxScale = new System.Windows.Forms.ComboBox();
            this.ckPhysicalName = new System.Windows.Forms.CheckBox();
            this.ckOuter = new System.Windows.Forms.CheckBox();
            this.ckInner = new System.Windows.Forms.CheckBox();
            this.ckEdge = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.NumExclusion2 = new System.Windows.Forms.NumericUpDown();
            this.lbl_exclusion2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxLayoutMode = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.NumExclusion1 = new System.Windows.Forms.NumericUpDown();
            this.lbl_exclusion1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnMoveTo = new Infragistics.Win.Misc.UltraButton();
            this.cbxMoveTo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.imagelist_MoveToDie = new System.Windows.Forms.ImageList(this.components);
            this.cbxShowStagePos = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnVisitEdgeDie = new Infragistics.Win.Misc.UltraButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucWaferMapping = new AT.Exposure.Forms.UCRecipeLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumExclusion2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumExclusion1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMoveTo)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.Orange;
            this.btnOK.Appearance = appearance1;
            this.btnOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(12, 602);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraBtnInspectDie);
            this.groupBox1.Controls.Add(this.btnDie_Normal);
            this.groupBox1.Controls.Add(this.btnDie_Ref);
            this.groupBox1.Controls.Add(this.btn_die_test);
            this.groupBox1.Controls.Add(this.btnDie_dropcut);
            this.groupBox1.Controls.Add(this.btnDie_0);
            this.groupBox1.Location = new System.Drawing.Point(12, 306);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 102);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Define Die Attribute";
            // 
            // ultraBtnInspectDie
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.ultraBtnInspectDie.Appearance = appearance2;
            this.ultraBtnInspectDie.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraBtnInspectDie.Location = new System.Drawing.Point(73, 59);
            this.ultraBtnInspectDie.Name = "ultraBtnInspectDie";
            this.ultraBtnInspectDie.Size = new System.Drawing.Size(64, 31);
            this.ultraBtnInspectDie.TabIndex = 10;
            this.ultraBtnInspectDie.Tag = "5";
            this.ultraBtnInspectDie.Text = "Inspect";
            this.ultraBtnInspectDie.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraBtnInspectDie.Click += new System.EventHandler(this.OnDefineDieAttr);
            // 
            // btnDie_Normal
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.btnDie_Normal.Appearance = appearance3;
            this.btnDie_Normal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnDie_Normal.Location = new System.Drawing.Point(140, 59);
            this.btnDie_Normal.Name = "btnDie_Normal";
            this.btnDie_Normal.Size = new System.Drawing.Size(64, 31);
            this.btnDie_Normal.TabIndex = 10;
            this.btnDie_Normal.Tag = "0";
            this.btnDie_Normal.Text = "Normal";
            this.btnDie_Normal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDie_Normal.Click += new System.EventHandler(this.OnDefineDieAttr);
            // 
            // btnDie_Ref
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.btnDie_Ref.Appearance = appearance4;
            this.btnDie_Ref.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnDie_Ref.Location = new System.Drawing.Point(73, 26);
            this.btnDie_Ref.Name = "btnDie_Ref";
            this.btnDie_Ref.Size = new System.Drawing.Size(64, 31);
            this.btnDie_Ref.TabIndex = 9;
            this.btnDie_Ref.Tag = "2";
            this.btnDie_Ref.Text = "Ref Die";
            this.btnDie_Ref.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDie_Ref.Click += new System.EventHandler(this.OnDefineDieAttr);
            // 
            // btn_die_test
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.btn_die_test.Appearance = appearance5;
            this.btn_die_test.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btn_die_test.Location = new System.Drawing.Point(6, 59);
            this.btn_die_test.Name = "btn_die_test";
            this.btn_die_test.Size = new System.Drawing.Size(64, 31);
            this.btn_die_test.TabIndex = 7;
            this.btn_die_test.Tag = "4";
            this.btn_die_test.Text = "Test";
            this.btn_die_test.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_die_test.Click += new System.EventHandler(this.OnDefineDieAttr);
            // 
            // btnDie_dropcut
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.btnDie_dropcut.Appearance = appearance6;
            this.btnDie_dropcut.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnDie_dropcut.Location = new System.Drawing.Point(140, 26);
            this.btnDie_dropcut.Name = "btnDie_dropcut";
            this.btnDie_dropcut.Size = new System.Drawing.Size(64, 31);
            this.btnDie_dropcut.TabIndex = 8;
            this.btnDie_dropcut.Tag = "3";
            this.btnDie_dropcut.Text = "Dropcut";
            this.btnDie_dropcut.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDie_dropcut.Click += new System.EventHandler(this.OnDefineDieAttr);
            // 
            // btnDie_0
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.btnDie_0.Appearance = appearance7;
            this.btnDie_0.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnDie_0.Location = new System.Drawing.Point(6, 26);
            this.btnDie_0.Name = "btnDie_0";
            this.btnDie_0.Size = new System.Drawing.Size(64, 31);
            this.btnDie_0.TabIndex = 6;
            this.btnDie_0.Tag = "1";
            this.btnDie_0.Text = "Die(0,0)";
            this.btnDie_0.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDie_0.Click += new System.EventHandler(this.OnDefineDieAttr);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(653, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(255, 651);
            this.panel2.TabIndex = 4;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ckLogicalName);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.backgroundColor);
            this.groupBox5.Controls.Add(this.btnZoomIn);
            this.groupBox5.Controls.Add(this.btnZoomOut);
            this.groupBox5.Controls.Add(this.cbxScale);
            this.groupBox5.Controls.Add(this.ckPhysicalName);
            this.groupBox5.Controls.Add(this.ckOuter);
            this.groupBox5.Controls.Add(this.ckInner);
            this.groupBox5.Controls.Add(this.ckEdge);
            this.groupBox5.Location = new System.Drawing.Point(12, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 141);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Show";
            // 
            // ckLogicalName
            // 
            this.ckLogicalName.AutoSize = true;
            this.ckLogicalName.Location = new System.Drawing.Point(118, 51);
            this.ckLogicalName.Name = "ckLogicalName";
            this.ckLogicalName.Size = new System.Drawing.Size(90, 16);
            this.ckLogicalName.TabIndex = 12;
            this.ckLogicalName.Tag = "LogicalName";
            this.ckLogicalName.Text = "Logical Pos";
            this.ckLogicalName.UseVisualStyleBackColor = true;
            this.ckLogicalName.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Backgroud Color";
            // 
            // backgroundColor
            // 
            this.backgroundColor.Color = System.Drawing.Color.Transparent;
            this.backgroundColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.backgroundColor.Location = new System.Drawing.Point(109, 107);
            this.backgroundColor.Name = "backgroundColor";
            this.backgroundColor.Size = new System.Drawing.Size(114, 21);
            this.backgroundColor.TabIndex = 11;
            this.backgroundColor.Text = "Transparent";
            this.backgroundColor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.backgroundColor.ColorChanged += new System.EventHandler(this.backgroundColor_ColorChanged);
            // 
            // btnZoomIn
            // 
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.btnZoomIn.Appearance = appearance8;
            this.btnZoomIn.Location = new System.Drawing.Point(161, 81);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(33, 20);
            this.btnZoomIn.TabIndex = 10;
            this.btnZoomIn.Tag = "zoomin";
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.Click += new System.EventHandler(this.OnZoomChanged);
            // 
            // btnZoomOut
            // 
            appearance9.ForeColor = System.Drawing.Color.Black;
            this.btnZoomOut.Appearance = appearance9;
            this.btnZoomOut.Location = new System.Drawing.Point(16, 81);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(33, 20);
            this.btnZoomOut.TabIndex = 5;
            this.btnZoomOut.Tag = "zoomout";
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.Click += new System.EventHandler(this.OnZoomChanged);
            // 
            // cbxScale
            // 
            this.cbxScale.FormattingEnabled = true;
            this.cbxScale.Items.AddRange(new object[] {
            "50%",
            "75%",
            "100%",
            "120%",
            "140%",
            "160%",
            "180%",
            "200%",
            "250%",
            "300%",
            "350%",
            "400%",
            "500%"});
            this.cbxScale.Location = new System.Drawing.Point(55, 81);
            this.cbxScale.Name = "cbxScale";
            this.cbxScale.Size = new System.Drawing.Size(100, 20);
            this.cbxScale.TabIndex = 9;
            this.cbxScale.SelectedIndexChanged += new System.EventHandler(this.cbxScale_SelectedIndexChanged);
            // 
            // ckPhysicalName
            // 
            this.ckPhysicalName.AutoSize = true;
            this.ckPhysicalName.Location = new System.Drawing.Point(16, 51);
            this.ckPhysicalName.Name = "ckPhysicalName";
            this.ckPhysicalName.Size = new System.Drawing.Size(96, 16);
            this.ckPhysicalName.TabIndex = 3;
            this.ckPhysicalName.Tag = "PhysicalName";
            this.ckPhysicalName.Text = "Physical Pos";
            this.ckPhysicalName.UseVisualStyleBackColor = true;
            this.ckPhysicalName.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            // 
            // ckOuter
            // 
            this.ckOuter.AutoSize = true;
            this.ckOuter.Location = new System.Drawing.Point(158, 29);
            this.ckOuter.Name = "ckOuter";
            this.ckOuter.Size = new System.Drawing.Size(54, 16);
            this.ckOuter.TabIndex = 2;
            this.ckOuter.Tag = "outer";
            this.ckOuter.Text = "Outer";
            this.ckOuter.UseVisualStyleBackColor = true;
            this.ckOuter.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            // 
            // ckInner
            // 
            this.ckInner.AutoSize = true;
            this.ckInner.Location = new System.Drawing.Point(79, 29);
            this.ckInner.Name = "ckInner";
            this.ckInner.Size = new System.Drawing.Size(54, 16);
            this.ckInner.TabIndex = 1;
            this.ckInner.Tag = "inner";
            this.ckInner.Text = "Inner";
            this.ckInner.UseVisualStyleBackColor = true;
            this.ckInner.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            // 
            // ckEdge
            // 
            this.ckEdge.AutoSize = true;
            this.ckEdge.Location = new System.Drawing.Point(16, 29);
            this.ckEdge.Name = "ckEdge";
            this.ckEdge.Size = new System.Drawing.Size(48, 16);
            this.ckEdge.TabIndex = 0;
            this.ckEdge.Tag = "edge";
            this.ckEdge.Text = "Edge";
            this.ckEdge.UseVisualStyleBackColor = true;
            this.ckEdge.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.NumExclusion2);
            this.groupBox2.Controls.Add(this.lbl_exclusion2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbxLayoutMode);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.NumExclusion1);
            this.groupBox2.Controls.Add(this.lbl_exclusion1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 138);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Layout Parameters";
            // 
            // NumExclusion2
            // 
            this.NumExclusion2.DecimalPlaces = 4;
            this.NumExclusion2.Location = new System.Drawing.Point(126, 59);
            this.NumExclusion2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NumExclusion2.Name = "NumExclusion2";
            this.NumExclusion2.Size = new System.Drawing.Size(77, 21);
            this.NumExclusion2.TabIndex = 11;
            this.NumExclusion2.Tag = "Y";
            this.NumExclusion2.ValueChanged += new System.EventHandler(this.NumExclusion_ValueChanged);
            this.NumExclusion2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumExclusion_KeyPress);
            this.NumExclusion2.Leave += new System.EventHandler(this.NumExclusion_Leave);
            // 
            // lbl_exclusion2
            // 
            this.lbl_exclusion2.AutoSize = true;
            this.lbl_exclusion2.Location = new System.Drawing.Point(14, 61);
            this.lbl_exclusion2.Name = "lbl_exclusion2";
            this.lbl_exclusion2.Size = new System.Drawing.Size(101, 12);
            this.lbl_exclusion2.TabIndex = 10;
            this.lbl_exclusion2.Text = "Edge Exclusion Y";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(209, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "Layout Mode";
            // 
            // cbxLayoutMode
            // 
            this.cbxLayoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLayoutMode.FormattingEnabled = true;
            this.cbxLayoutMode.Location = new System.Drawing.Point(109, 103);
            this.cbxLayoutMode.Name = "cbxLayoutMode";
            this.cbxLayoutMode.Size = new System.Drawing.Size(107, 20);
            this.cbxLayoutMode.TabIndex = 7;
            this.cbxLayoutMode.SelectedValueChanged += new System.EventHandler(this.cbxLayoutMode_SelectedValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(16, 83);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 2);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            // 
            // NumExclusion1
            // 
            this.NumExclusion1.DecimalPlaces = 4;
            this.NumExclusion1.Location = new System.Drawing.Point(126, 27);
            this.NumExclusion1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NumExclusion1.Name = "NumExclusion1";
            this.NumExclusion1.Size = new System.Drawing.Size(77, 21);
            this.NumExclusion1.TabIndex = 4;
            this.NumExclusion1.Tag = "X";
            this.NumExclusion1.ValueChanged += new System.EventHandler(this.NumExclusion_ValueChanged);
            this.NumExclusion1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumExclusion_KeyPress);
            this.NumExclusion1.Leave += new System.EventHandler(this.NumExclusion_Leave);
            // 
            // lbl_exclusion1
            // 
            this.lbl_exclusion1.AutoSize = true;
            this.lbl_exclusion1.Location = new System.Drawing.Point(14, 29);
            this.lbl_exclusion1.Name = "lbl_exclusion1";
            this.lbl_exclusion1.Size = new System.Drawing.Size(101, 12);
            this.lbl_exclusion1.TabIndex = 3;
            this.lbl_exclusion1.Text = "Edge Exclusion X";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(209, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "mm";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.btnMoveTo);
            this.groupBox3.Controls.Add(this.cbxMoveTo);
            this.groupBox3.Controls.Add(this.cbxShowStagePos);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnVisitEdgeDie);
            this.groupBox3.Location = new System.Drawing.Point(12, 424);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(232, 172);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Verify";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(215, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "Double Click : Move to selected die";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "Mouse Functions:";
            // 
            // btnMoveTo
            // 
            appearance10.ForeColor = System.Drawing.Color.Black;
            this.btnMoveTo.Appearance = appearance10;
            this.btnMoveTo.Location = new System.Drawing.Point(118, 20);
            this.btnMoveTo.Name = "btnMoveTo";
            this.btnMoveTo.Size = new System.Drawing.Size(99, 39);
            this.btnMoveTo.TabIndex = 15;
            this.btnMoveTo.Text = "Move To Die";
            this.btnMoveTo.Click += new System.EventHandler(this.btnMoveTo_Click);
            // 
            // cbxMoveTo
            // 
            this.cbxMoveTo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbxMoveTo.ImageList = this.imagelist_MoveToDie;
            appearance11.Image = "Mv_die_spec.png";
            valueListItem1.Appearance = appearance11;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "ValueListItem1";
            valueListItem1.DisplayText = "Spot point";
            appearance12.Image = "Mv_die_LT.png";
            valueListItem2.Appearance = appearance12;
            valueListItem2.DataValue = "ValueListItem2";
            valueListItem2.DisplayText = "Left top";
            appearance13.Image = "Mv_die_LB.png";
            valueListItem3.Appearance = appearance13;
            valueListItem3.DataValue = "ValueListItem4";
            valueListItem3.DisplayText = "Left bottom";
            appearance14.Image = "Mv_die_RT.png";
            valueListItem4.Appearance = appearance14;
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "Right top";
            appearance15.Image = "Mv_die_RB.png";
            valueListItem5.Appearance = appearance15;
            valueListItem5.DataValue = "ValueListItem5";
            valueListItem5.DisplayText = "Right bottom";
            this.cbxMoveTo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.cbxMoveTo.Location = new System.Drawing.Point(73, 97);
            this.cbxMoveTo.Name = "cbxMoveTo";
            this.cbxMoveTo.Size = new System.Drawing.Size(131, 21);
            this.cbxMoveTo.TabIndex = 14;
            // 
            // imagelist_MoveToDie
            // 
            this.imagelist_MoveToDie.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelist_MoveToDie.ImageStream")));
            this.imagelist_MoveToDie.TransparentColor = System.Drawing.Color.Transparent;
            this.imagelist_MoveToDie.Images.SetKeyName(0, "Mv_die_Auto.png");
            this.imagelist_MoveToDie.Images.SetKeyName(1, "Mv_die_LB.png");
            this.imagelist_MoveToDie.Images.SetKeyName(2, "Mv_die_LT.png");
            this.imagelist_MoveToDie.Images.SetKeyName(3, "Mv_die_RB.png");
            this.imagelist_MoveToDie.Images.SetKeyName(4, "Mv_die_RT.png");
            this.imagelist_MoveToDie.Images.SetKeyName(5, "Mv_die_spec.png");
            // 
            // cbxShowStagePos
            // 
            this.cbxShowStagePos.AutoSize = true;
            this.cbxShowStagePos.Location = new System.Drawing.Point(10, 75);
            this.cbxShowStagePos.Name = "cbxShowStagePos";
            this.cbxShowStagePos.Size = new System.Drawing.Size(138, 16);
            this.cbxShowStagePos.TabIndex = 13;
            this.cbxShowStagePos.Tag = "LogicalName";
            this.cbxShowStagePos.Text = "Show Stage Position";
            this.cbxShowStagePos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxShowStagePos.UseVisualStyleBackColor = true;
            this.cbxShowStagePos.CheckedChanged += new System.EventHandler(this.cbxShowStagePos_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "Move To";
            // 
            // btnVisitEdgeDie
            // 
            appearance16.ForeColor = System.Drawing.Color.Black;
            this.btnVisitEdgeDie.Appearance = appearance16;
            this.btnVisitEdgeDie.Location = new System.Drawing.Point(10, 20);
            this.btnVisitEdgeDie.Name = "btnVisitEdgeDie";
            this.btnVisitEdgeDie.Size = new System.Drawing.Size(99, 39);
            this.btnVisitEdgeDie.TabIndex = 5;
            this.btnVisitEdgeDie.Text = "Visit Next Edge Die";
            this.btnVisitEdgeDie.Click += new System.EventHandler(this.btnVisitEdgeDie_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.ucWaferMapping);
            this.panel3.Location = new System.Drawing.Point(4, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(643, 589);
            this.panel3.TabIndex = 5;
            // 
            // ucWaferMapping
            // 
            this.ucWaferMapping.AligningDisplayDelegate = null;
            this.ucWaferMapping.AutoScroll = true;
            this.ucWaferMapping.BackColor = System.Drawing.Color.Transparent;
            this.ucWaferMapping.CanSelected = true;
            this.ucWaferMapping.CanUpdate = true;
            this.ucWaferMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWaferMapping.ExposuringDisplayDelegate = null;
            this.ucWaferMapping.Location = new System.Drawing.Point(0, 0);
            this.ucWaferMapping.Name = "ucWaferMapping";
            this.ucWaferMapping.RecipeLayout = null;
            this.ucWaferMapping.RegionScale = 0D;
            this.ucWaferMapping.Size = new System.Drawing.Size(643, 589);
            this.ucWaferMapping.TabIndex = 0;
            this.ucWaferMapping.Load += new System.EventHandler(this.ucWaferMapping_Load);
            // 
            // ucWaferLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "ucWaferLayout";
            this.Size = new System.Drawing.Size(908, 651);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumExclusion2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumExclusion1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMoveTo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
