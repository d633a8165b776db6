// Stand-in for the Infragistics.Win.UltraWinGrid layout objects (UltraGridLayout, UltraGridBand, UltraGridColumn, header,
// override): the designer's column settings (caption, hidden, width, format) and the override's edit / select rules are
// applied to the DataGridView; the purely visual settings are plain storage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridLayout
    {
        private readonly UltraGrid grid;
        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Bands = new BandsCollection(grid);
        }

        public BandsCollection Bands { get; }
        public BandsCollection BandsSerializer { get { return Bands; } }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public DefaultableBoolean CaptionVisible { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public bool UseFixedHeaders { get; set; }

        // Applies the edit / select / size rules to the DataGridView.
        internal void Apply()
        {
            DataGridView view = grid.View;
            UltraGridOverride o = Override;
            if (AutoFitStyle == AutoFitStyle.ResizeAllColumns || AutoFitStyle == AutoFitStyle.ExtendLastColumn)
                view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            view.ReadOnly = o.AllowUpdate == DefaultableBoolean.False;
            view.AllowUserToDeleteRows = o.AllowDelete != DefaultableBoolean.False;
            // A cell click edits or selects the cell; a click on the row selector still selects the row.
            view.SelectionMode = o.CellClickAction == CellClickAction.CellSelect || o.CellClickAction == CellClickAction.EditAndSelectText || o.CellClickAction == CellClickAction.Edit
                ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = o.SelectTypeRow != SelectType.Single && o.SelectTypeRow != SelectType.SingleAutoDrag && o.SelectTypeRow != SelectType.None;
            view.RowHeadersVisible = o.RowSelectors != DefaultableBoolean.False;
            if (o.DefaultRowHeight > 0) view.RowTemplate.Height = o.DefaultRowHeight;
            if (o.HeaderClickAction == HeaderClickAction.Select || o.HeaderClickAction == HeaderClickAction.ExternalSortMulti)
                foreach (DataGridViewColumn c in view.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

    public partial class BandsCollection : IEnumerable
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        internal BandsCollection(UltraGrid grid) { this.grid = grid; }

        // Band 0 always exists: the designer's band, or one named after the bound table.
        public UltraGridBand this[int index]
        {
            get
            {
                if (bands.Count == 0)
                {
                    DataTable table = grid.View.DataSource as DataTable;
                    bands.Add(new UltraGridBand(table != null && table.TableName.Length > 0 ? table.TableName : "Band 0", -1));
                }
                return bands[index];
            }
        }

        public UltraGridBand this[string key]
        {
            get
            {
                UltraGridBand band = this[0];
                return bands.Find(b => b.Key == key);
            }
        }

        public void Add(UltraGridBand band) { bands.Add(band); }
        public IEnumerator GetEnumerator() { if (bands.Count == 0) { UltraGridBand b = this[0]; } return bands.GetEnumerator(); }
    }

    public partial class UltraGridBand
    {
        /// <summary>
        /// This stub ignores parentIndex, so no band here ever has a parent. In Infragistics, the
        /// index names the band that the new band becomes a child of, and -1 means a root band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { Key = key; Columns = new ColumnsCollection(this); }
        public string Key { get; }
        public ColumnsCollection Columns { get; }
    }

    public partial class ColumnsCollection : IEnumerable
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
        private readonly UltraGridBand band;
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = columns.Find(c => c.Key == key);
                if (column == null) throw new ArgumentException("Key not found: " + key, "key");
                return column;
            }
        }

        public bool Exists(string key) { return columns.Exists(c => c.Key == key); }
        public UltraGridColumn Add(string key) { UltraGridColumn c = new UltraGridColumn(key); Add(c); return c; }
        internal void Add(UltraGridColumn column) { column.Band = band; columns.Add(column); }
        public void AddRange(object[] items) { foreach (object o in items) Add((UltraGridColumn)o); }
        public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
    }

    public partial class UltraGridColumn
    {
        private DataGridViewColumn column;
        private bool hidden;
        private int width;
        private string format;

        public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); }
        public UltraGridColumn(string key, int unused) : this(key) { }
        public UltraGridColumn(string key, int unused, ValueList valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key) { ValueList = valueList; SortIndicator = sortIndicator; this.hidden = hidden; }

        public string Key { get; }
        public UltraGridBand Band { get; internal set; }
        public ColumnHeader Header { get; }
        public bool Hidden { get { return hidden; } set { hidden = value; Push(); } }
        public int Width { get { return column == null ? width : column.Width; } set { width = value; Push(); } }
        public string Format { get { return format; } set { format = value; Push(); } }
        public MergedCellStyle MergedCellStyle { get; set; }
        public ValueList ValueList { get; set; }
        public SortIndicator SortIndicator { get; set; }

        internal void Attach(DataGridViewColumn dgvColumn)
        {
            column = dgvColumn;
            Push();
        }

        internal void Push()
        {
            if (column == null) return;
            column.HeaderText = Header.Caption ?? Key;
            column.Visible = !hidden;
            if (width > 0 && column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) column.Width = width;
            if (format != null) column.DefaultCellStyle.Format = format;
        }
    }

    public partial class ColumnHeader
    {
        private readonly UltraGridColumn owner;
        private string caption;
        internal ColumnHeader(UltraGridColumn owner) { this.owner = owner; }
        public string Caption { get { return caption; } set { caption = value; owner.Push(); } }
        /// <summary>
        /// This stub only stores VisiblePosition and never applies it to the DataGridView. In
        /// Infragistics, it sets where the column sits in the header order.
        /// </summary>
        public int VisiblePosition { get; set; }
    }

    // Band / grid defaults: the edit and select rules are applied by UltraGridLayout.Apply, the rest is plain storage.
    public partial class UltraGridOverride
    {
        public DefaultableBoolean AllowUpdate { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public int DefaultRowHeight { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public int RowSelectorWidth { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public HeaderCheckBoxVisibility HeaderCheckBoxVisibility { get; set; }
        public FixedRowStyle FixedRowStyle { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public int CellPadding { get; set; }
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public Appearance FixedRowAppearance { get; set; } = new Appearance();
    }

    public partial class GroupByBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public partial class EmptyRowSettings
    {
        public EmptyRowStyle Style { get; set; }
    }
}
