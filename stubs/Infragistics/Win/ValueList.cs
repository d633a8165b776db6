// Stand-in for Infragistics.Win.ValueList / ValueListItem: the items that combo editors and grid columns list.
using System.Collections.Generic;

namespace Infragistics.Win
{
    public partial class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        private string displayText;
        public string DisplayText { get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { displayText = value; } }
        public Appearance Appearance { get; set; } = new Appearance();
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public override string ToString() { return DisplayText; }
    }

    public partial class ValueListItemsCollection : List<ValueListItem>
    {
        internal System.Action Changed;
        public ValueListItem Add(object dataValue) { return Add(dataValue, null); }
        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }
        public new void Add(ValueListItem item) { base.Add(item); Changed?.Invoke(); }
        public new void AddRange(IEnumerable<ValueListItem> items) { base.AddRange(items); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
    }

    public partial class ValueList
    {
        public ValueList() { }
        public ValueList(int id) { }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }
}
