// Stand-in for the Infragistics.Win.UltraWinToolbars tool kinds, each shown as ToolStrip items:
// ButtonTool, StateButtonTool (+ OptionSet), TextBoxTool, ComboBoxTool, LabelTool, PopupMenuTool, PopupControlContainerTool.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public partial class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }

        internal override void AddViews(ToolStripItemCollection items, bool inMenu, bool large)
        {
            AddView(items, new ToolStripLabel());
        }
    }

    // A button that stays down; with an OptionSetKey only one tool of the set is down.
    public partial class StateButtonTool : ButtonTool
    {
        private bool isChecked;

        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }

        public string OptionSetKey { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                InitializeChecked(value);
                OnClick();
            }
        }

        // Back to not checked, without raising ToolClick.
        public void ResetChecked() { InitializeChecked(false); }

        // Sets Checked without raising ToolClick.
        public void InitializeChecked(bool value)
        {
            isChecked = value;
            if (value && OptionSetKey != null && ToolbarsManager != null)
            {
                foreach (ToolBase tool in ToolbarsManager.Tools)
                {
                    StateButtonTool other = tool as StateButtonTool;
                    if (other != null && other != this && other.OptionSetKey == OptionSetKey && other.isChecked) other.InitializeChecked(false);
                }
            }
            RefreshViews();
        }

        // A click toggles Checked; a down tool of an option set that allows no all-up stays down (and raises ToolClick).
        internal override void OnItemClick()
        {
            OptionSet set = OptionSetKey == null || ToolbarsManager == null ? null : ToolbarsManager.OptionSets.Find(o => o.Key == OptionSetKey);
            if (isChecked && set != null && !set.AllowAllUp) { OnClick(); return; }
            Checked = !isChecked;
        }

        internal override void UpdateView(ToolStripItem item)
        {
            base.UpdateView(item);
            if (item is ToolStripButton) ((ToolStripButton)item).Checked = isChecked;
            if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = isChecked;
        }
    }

    public partial class OptionSet
    {
        public OptionSet(string key) { Key = key; }
        public string Key { get; }
        public bool AllowAllUp { get; set; } = true;
    }

    public enum StateButtonMenuDisplayStyle { Default, DisplayToolImage, DisplayCheckmark }

    // An edit box on a toolbar; user edits raise ToolValueChanged, keys raise ToolKeyDown / ToolKeyUp.
    public partial class TextBoxTool : ToolBase
    {
        private string text = "";
        protected bool updating;

        public TextBoxTool(string key) : base(key) { }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; RefreshViews(); }
        }

        public bool Locked { get; set; }

        // True while one of its edit boxes has the focus.
        public bool IsInEditMode { get { return Views.Exists(v => v is ToolStripControlHost && ((ToolStripControlHost)v).Focused); } }

        internal override void AddViews(ToolStripItemCollection items, bool inMenu, bool large)
        {
            if (!string.IsNullOrEmpty(SharedProps.Caption)) AddView(items, new ToolStripLabel());
            ToolStripControlHost box = CreateEditor();
            if (InstanceProps.Width > 0 || SharedProps.Width > 0) box.Width = Math.Max(InstanceProps.Width, SharedProps.Width) / 2;
            box.KeyDown += (s, e) => { if (ToolbarsManager != null) ToolbarsManager.OnToolKeyDown(this, e.KeyData); };
            box.KeyUp += (s, e) => { if (ToolbarsManager != null) ToolbarsManager.OnToolKeyUp(this, e.KeyData); };
            AddView(items, box);
        }

        internal virtual ToolStripControlHost CreateEditor()
        {
            ToolStripTextBox box = new ToolStripTextBox();
            box.TextChanged += (s, e) =>
            {
                if (updating || box.Text == text) return;
                text = box.Text;
                foreach (ToolStripItem other in Views) if (other != box && other is ToolStripTextBox) UpdateView(other);
                if (ToolbarsManager != null) ToolbarsManager.OnToolValueChanged(this);
            };
            return box;
        }

        internal override void UpdateView(ToolStripItem item)
        {
            base.UpdateView(item);
            if (item is ToolStripTextBox)
            {
                ToolStripTextBox box = (ToolStripTextBox)item;
                box.ReadOnly = Locked;
                if (box.Text != text) { updating = true; box.Text = text; updating = false; }
            }
        }
    }

    // A drop-down list of its ValueList items; Text is the shown text, Value the selected item's data value.
    public partial class ComboBoxTool : TextBoxTool
    {
        private ValueList valueList = new ValueList();
        private int selectedIndex = -1;

        public ComboBoxTool(string key) : base(key) { }

        public ValueList ValueList { get { return valueList; } set { valueList = value ?? new ValueList(); selectedIndex = -1; RefreshViews(); } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                base.Text = SelectedItem == null ? "" : SelectedItem.DisplayText;
            }
        }

        public ValueListItem SelectedItem { get { return selectedIndex >= 0 && selectedIndex < valueList.ValueListItems.Count ? valueList.ValueListItems[selectedIndex] : null; } }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                int index = valueList.ValueListItems.FindIndex(i => i.DisplayText == value);
                if (index >= 0) SelectedIndex = index;
                else { selectedIndex = -1; base.Text = value; }
            }
        }

        internal override ToolStripControlHost CreateEditor()
        {
            ToolStripComboBox combo = new ToolStripComboBox();
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (updating) return;
                SelectedIndex = combo.SelectedIndex;
                if (ToolbarsManager != null) ToolbarsManager.OnToolValueChanged(this);
            };
            combo.TextUpdate += (s, e) =>
            {
                if (updating) return;
                Text = combo.Text;
                if (ToolbarsManager != null) ToolbarsManager.OnToolValueChanged(this);
            };
            return combo;
        }

        internal override void UpdateView(ToolStripItem item)
        {
            if (!(item is ToolStripComboBox)) { base.UpdateView(item); return; }
            ToolStripComboBox combo = (ToolStripComboBox)item;
            combo.Enabled = SharedProps.Enabled;
            combo.Available = SharedProps.Visible;
            updating = true;
            if (combo.Items.Count != valueList.ValueListItems.Count)
            {
                combo.Items.Clear();
                foreach (ValueListItem v in valueList.ValueListItems) combo.Items.Add(v);
            }
            if (combo.SelectedIndex != selectedIndex) combo.SelectedIndex = selectedIndex;
            if (selectedIndex < 0 && combo.Text != Text) combo.Text = Text;
            updating = false;
        }
    }

    // A drop-down menu of its tools.
    public partial class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }

        public ToolsCollection Tools { get; } = new ToolsCollection();

        internal override void AddViews(ToolStripItemCollection items, bool inMenu, bool large)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            AddView(items, item, large);
            if (ToolbarsManager != null) ToolbarsManager.AddToolViews(item.DropDownItems, Tools, true, false);
        }
    }

    // A drop-down that shows the control named ControlName (on the manager's container).
    public partial class PopupControlContainerTool : ToolBase
    {
        public PopupControlContainerTool(string key) : base(key) { }

        public string ControlName { get; set; }
        public Control Control { get; set; }
        /// <summary>
        /// Only stored; the drop-down arrow looks the same for every value here, unlike the real
        /// tool.
        /// </summary>
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        internal override void AddViews(ToolStripItemCollection items, bool inMenu, bool large)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            item.DropDown = dropDown;
            item.DropDownOpening += (s, e) =>
            {
                if (dropDown.Items.Count > 0) return;
                // Once found by name the control stays the tool's own, so a drop-down built again (it leaves the view) shows it too.
                if (Control == null && ControlName != null && ToolbarsManager != null && ToolbarsManager.DockWithinContainer != null)
                {
                    Control[] found = ToolbarsManager.DockWithinContainer.Controls.Find(ControlName, true);
                    if (found.Length > 0) Control = found[0];
                }
                if (Control != null) Misc.UltraPopupControlContainer.Host(dropDown, Control);
            };
            AddView(items, item, large);
        }
    }
}
