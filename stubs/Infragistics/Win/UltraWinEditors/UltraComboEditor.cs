// Stand-in for Infragistics.Win.UltraWinEditors.UltraComboEditor: a standard ComboBox listing ValueListItems,
// with the editor buttons (ButtonsLeft / ButtonsRight) as small buttons that raise EditorButtonClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraComboEditor : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Kept but never used: items show text only in this stub, whereas Infragistics draws item
        /// images taken from this list.
        /// </summary>
        public ImageList ImageList { get; set; }
        private readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill };
        private bool buttonsBuilt;

        public UltraComboEditor()
        {
            Controls.Add(combo);
            Height = combo.Height;
            Items.Changed = () =>
            {
                combo.Items.Clear();
                foreach (ValueListItem item in Items) combo.Items.Add(item);
            };
            combo.SelectedIndexChanged += (s, e) => { OnSelectionChanged(e); OnValueChanged(e); };
            combo.TextChanged += (s, e) => OnTextChanged(e);
            combo.KeyDown += (s, e) => OnKeyDown(e);
            combo.KeyUp += (s, e) => OnKeyUp(e);
            combo.KeyPress += (s, e) => OnKeyPress(e);
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event EditorButtonEventHandler EditorButtonClick;

        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        protected virtual void OnSelectionChanged(EventArgs e) { SelectionChanged?.Invoke(this, e); }

        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public EditorButtonsCollection ButtonsLeft { get; } = new EditorButtonsCollection();
        public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();

        [Browsable(true)]
        public override string Text { get { return combo.Text; } set { combo.Text = value; } }

        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value; } }

        public ValueListItem SelectedItem
        {
            get { return combo.SelectedItem as ValueListItem; }
            set { combo.SelectedItem = value; }
        }

        // The data value of the selected item; setting it selects the item holding that value.
        public object Value
        {
            get { ValueListItem item = SelectedItem; return item != null ? item.DataValue : (object)combo.Text; }
            set
            {
                ValueListItem found = Items.Find(i => Equals(i.DataValue, value));
                if (found != null) combo.SelectedItem = found;
                else combo.Text = value == null ? "" : value.ToString();
            }
        }

        public DropDownStyle DropDownStyle
        {
            get { return combo.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown; }
            set { combo.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public int MaxDropDownItems { get { return combo.MaxDropDownItems; } set { combo.MaxDropDownItems = value; } }
        /// <summary>
        /// Only stored: neither this style nor CheckedListSettings changes the plain ComboBox, so
        /// no check boxes appear in the list, unlike Infragistics, which shows them when a check
        /// box style is set.
        /// </summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();

        public void BeginInit() { }

        // Builds the editor buttons once the designer has added them.
        public void EndInit()
        {
            // Buttons are made once, from what ButtonsLeft and ButtonsRight hold now; buttons
            // added later, or later changes to Visible, never show here, unlike Infragistics.
            if (buttonsBuilt) return;
            buttonsBuilt = true;
            AddButtons(ButtonsRight, DockStyle.Right);
            AddButtons(ButtonsLeft, DockStyle.Left);
        }

        private void AddButtons(EditorButtonsCollection buttons, DockStyle side)
        {
            foreach (EditorButton eb in buttons)
            {
                EditorButton editorButton = eb;
                Button b = new Button { Text = editorButton.Text, Dock = side, Width = 24, Padding = Padding.Empty, Margin = Padding.Empty, Font = new Font(Font.FontFamily, 7f), Visible = editorButton.Visible };
                b.Click += (s, e) => EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(editorButton, null));
                Controls.Add(b);
            }
            combo.BringToFront();
        }
    }

    public partial class CheckedListSettings
    {
        public CheckStyle CheckBoxStyle { get; set; }
        public EditorWithComboValueSource EditorValueSource { get; set; }
        public ItemCheckArea ItemCheckArea { get; set; }
        public string ListSeparator { get; set; }
    }
}
