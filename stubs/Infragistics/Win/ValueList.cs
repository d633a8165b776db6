// Stand-in for Infragistics.Win.ValueList / ValueListItem: the items that combo editors and grid columns list.
using System.Collections.Generic;

namespace Infragistics.Win
{
    public partial class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        private string displayText;
        public string DisplayText { get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { displayText = value; } }
        public object Tag { get; set; }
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
        public new void RemoveAt(int index) { base.RemoveAt(index); Changed?.Invoke(); }
        public new bool Remove(ValueListItem item) { bool r = base.Remove(item); Changed?.Invoke(); return r; }
        public new void Insert(int index, ValueListItem item) { base.Insert(index, item); Changed?.Invoke(); }
    }

    public partial class ValueList
    {
        public ValueList() { }
        public ValueList(int id) { }
        public string Key { get; set; }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }
}
