// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid: shows its DataSource (DataTable, DataSet, UltraDataSource) in a
// DataGridView, applies the column layout (captions, hidden, widths) and raises InitializeLayout, InitializeRow,
// DoubleClickRow, AfterSelectChange, BeforeCellUpdate, AfterRowsDeleted with UltraGridRow / UltraGridCell wrappers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid : UserControl, ISupportInitialize
    {
        internal readonly DataGridView View = new DataGridView();
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
        private object dataSource;
        private bool layoutPending;
        private bool firingRows;
        private IBindingList boundList;
        private readonly System.Collections.Generic.Dictionary<DataRow, UltraGridRow> rowsByItem = new System.Collections.Generic.Dictionary<DataRow, UltraGridRow>();

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Selected = new Selected(this);
            View.Dock = DockStyle.Fill;
            // Its own binding context: the rows follow the DataSource even before the grid sits on a shown form.
            View.BindingContext = new BindingContext();
            View.AllowUserToAddRows = false;
            View.AutoGenerateColumns = true;
            View.BackgroundColor = SystemColors.Window;
            View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(View);
            Controls.Add(caption);
            View.DataBindingComplete += (s, e) => OnBound();
            // The DataGridView makes its first row current when shown; the grid starts with nothing selected.
            View.HandleCreated += (s, e) => View.BeginInvoke(new Action(() => { if (View.SelectedRows.Count == 1 && View.CurrentRow != null && View.CurrentRow.Index == 0) { View.CurrentCell = null; View.ClearSelection(); } }));
            View.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(GetRow(View.Rows[e.RowIndex]))); };
            View.SelectionChanged += (s, e) => AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
            View.CellValidating += OnCellValidating;
            View.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && !firingRows) FireInitializeRow(View.Rows[e.RowIndex], true); };
            View.UserDeletedRow += (s, e) => AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
            View.CellFormatting += OnCellFormatting;
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.KeyUp += (s, e) => OnKeyUp(e);
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.MouseDown += (s, e) => OnMouseDown(e);
            View.MouseUp += (s, e) => OnMouseUp(e);
            View.MouseClick += (s, e) => OnMouseClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.Click += (s, e) => OnClick(e);
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event EventHandler AfterRowsDeleted;
        public event CancelableRowEventHandler BeforeRowUpdate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;

        public UltraGridLayout DisplayLayout { get; }
        public Selected Selected { get; }
        public RowsCollection Rows { get { return new RowsCollection(this); } }
        public string DataMember { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }

        // The grid's caption (shown above the rows when set).
        public override string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; caption.Visible = !string.IsNullOrEmpty(value) && DisplayLayout.CaptionVisible != DefaultableBoolean.False; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is UltraWinDataSource.UltraDataSource) ((UltraWinDataSource.UltraDataSource)dataSource).SchemaChanged -= DataBind;
                if (value is UltraWinDataSource.UltraDataSource) ((UltraWinDataSource.UltraDataSource)value).SchemaChanged += DataBind;
                dataSource = value;
                layoutPending = true;
                rowsByItem.Clear();
                object list = value;
                if (value is UltraWinDataSource.UltraDataSource) list = ((UltraWinDataSource.UltraDataSource)value).Table;
                else if (value is DataSet)
                {
                    DataSet ds = (DataSet)value;
                    // Only one table is shown: relations between the DataSet's tables never become
                    // child bands here, unlike Infragistics, which shows related rows in a
                    // hierarchy.
                    list = !string.IsNullOrEmpty(DataMember) && ds.Tables.Contains(DataMember) ? ds.Tables[DataMember] : ds.Tables.Count > 0 ? ds.Tables[0] : null;
                }
                View.DataMember = "";
                View.DataSource = null;
                View.DataSource = list;
                if (boundList != null) boundList.ListChanged -= OnListChanged;
                boundList = list == null ? null : (View.BindingContext[list] as CurrencyManager)?.List as IBindingList;
                if (boundList != null) boundList.ListChanged += OnListChanged;
                if (View.Columns.Count > 0 && layoutPending) OnBound();
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return View.CurrentRow == null ? null : GetRow(View.CurrentRow); }
            set
            {
                if (value == null) { View.CurrentCell = null; return; }
                foreach (DataGridViewCell cell in value.Row.Cells)
                    if (cell.Visible) { View.CurrentCell = cell; break; }
            }
        }

        public void DataBind() { DataSource = dataSource; }

        // Ends the current edit and writes it into the data source.
        public void UpdateData()
        {
            View.EndEdit();
            if (View.DataSource != null && View.BindingContext != null) View.BindingContext[View.DataSource].EndCurrentEdit();
        }

        public void DeleteSelectedRows(bool displayPrompt)
        {
            if (View.SelectedRows.Count == 0) return;
            if (displayPrompt && MessageBox.Show(string.Format("Delete {0} row(s)?", View.SelectedRows.Count), "Delete Rows", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            foreach (DataGridViewRow row in View.SelectedRows)
            {
                if (row.DataBoundItem is DataRowView) ((DataRowView)row.DataBoundItem).Delete();
                else if (!row.IsNewRow && View.DataSource == null) View.Rows.Remove(row);
            }
            AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
        }

        public new bool Focus() { return View.Focus(); }

        public void BeginInit() { }
        public void EndInit() { }

        // A bound row keeps its wrapper (Fixed, cell appearances) while rows are inserted or removed around it.
        internal UltraGridRow GetRow(DataGridViewRow row)
        {
            DataRowView item = row.DataBoundItem as DataRowView;
            UltraGridRow wrapper;
            if (item == null)
            {
                wrapper = row.Tag as UltraGridRow;
                if (wrapper == null) { wrapper = new UltraGridRow(this, row); row.Tag = wrapper; }
                return wrapper;
            }
            if (!rowsByItem.TryGetValue(item.Row, out wrapper)) rowsByItem[item.Row] = wrapper = new UltraGridRow(this, row);
            wrapper.Row = row;
            return wrapper;
        }

        internal UltraGridColumn ColumnFor(DataGridViewColumn column)
        {
            return DisplayLayout.Bands[0].Columns[column.DataPropertyName.Length > 0 ? column.DataPropertyName : column.Name];
        }

        // After (re)binding: builds the band's columns from the data, raises InitializeLayout once per DataSource,
        // applies the layout, then raises InitializeRow for every row.
        private void OnBound()
        {
            if (firingRows) return;
            // Columns may be regenerated on every (re)binding: match them to the band's columns each time.
            UltraGridBand band = DisplayLayout.Bands[0];
            foreach (DataGridViewColumn column in View.Columns)
            {
                string key = column.DataPropertyName.Length > 0 ? column.DataPropertyName : column.Name;
                UltraGridColumn ugc = band.Columns.Exists(key) ? band.Columns[key] : band.Columns.Add(key);
                ugc.Attach(column);
            }
            if (layoutPending && View.Columns.Count > 0)
            {
                layoutPending = false;
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            }
            DisplayLayout.Apply();
            // Nothing is selected or active until code or the user says so.
            View.CurrentCell = null;
            View.ClearSelection();
            InitializeNewRows();
        }

        // A row added to the bound data after binding is initialized as it comes (the grid has taken it in by now).
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemAdded || layoutPending || firingRows) return;
            InitializeNewRows();
        }

        // Raises InitializeRow once per row and binding (the DataGridView may bind again when its handle is made).
        private void InitializeNewRows()
        {
            foreach (DataGridViewRow row in View.Rows)
            {
                if (row.IsNewRow) continue;
                UltraGridRow wrapper = GetRow(row);
                if (wrapper.Initialized) continue;
                wrapper.Initialized = true;
                FireInitializeRow(row, false);
            }
        }

        private void FireInitializeRow(DataGridViewRow row, bool reInitialize)
        {
            bool was = firingRows;
            firingRows = true;
            try { InitializeRow?.Invoke(this, new InitializeRowEventArgs(GetRow(row), reInitialize)); }
            finally { firingRows = was; }
        }

        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || !View.IsCurrentCellDirty) return;
            UltraGridRow row = GetRow(View.Rows[e.RowIndex]);
            if (BeforeCellUpdate != null)
            {
                BeforeCellUpdateEventArgs args = new BeforeCellUpdateEventArgs(row.Cells[e.ColumnIndex], e.FormattedValue);
                BeforeCellUpdate(this, args);
                if (args.Cancel) { e.Cancel = true; View.CancelEdit(); return; }
            }
            // BeforeRowUpdate is raised here for every changed cell being validated, whereas
            // Infragistics raises it once when the row's changes are committed.
            if (BeforeRowUpdate != null)
            {
                CancelableRowEventArgs args = new CancelableRowEventArgs(row);
                BeforeRowUpdate(this, args);
                if (args.Cancel) { e.Cancel = true; View.CancelEdit(); }
            }
        }

        // Cell and row appearances set by code (e.g. in InitializeRow) are applied when the cell is drawn.
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            UltraGridRow wrapper = GetRow(View.Rows[e.RowIndex]);
            UltraGridCell cell;
            if (wrapper.CellWrappers.TryGetValue(View.Columns[e.ColumnIndex], out cell)) Apply(cell.AppearanceIfSet, e.CellStyle);
        }

        /// <summary>
        /// Only fore and back colours reach the cell; the font, image and alignment settings an
        /// Infragistics appearance can carry are ignored in this stub.
        /// </summary>
        private static void Apply(Appearance a, DataGridViewCellStyle style)
        {
            if (a == null) return;
            if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
        }
    }

    public partial class Selected
    {
        private readonly UltraGrid grid;
        internal Selected(UltraGrid grid) { this.grid = grid; }
        /// <summary>
        /// Each read gives a fresh snapshot, unlike the one live collection in Infragistics: a row
        /// selected after this is read is missing from the copy taken before.
        /// </summary>
        public SelectedRowsCollection Rows { get { return new SelectedRowsCollection(grid); } }
    }

    // The grid's rows in display order.
    public partial class RowsCollection : IEnumerable
    {
        private readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count { get { return grid.View.Rows.Count - (grid.View.AllowUserToAddRows ? 1 : 0); } }
        public UltraGridRow this[int index] { get { return grid.GetRow(grid.View.Rows[index]); } }
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        // The grid is flat: every row is already shown.
        public void ExpandAll(bool recursive) { }
    }

    // The selected rows, in row order.
    public partial class SelectedRowsCollection : IEnumerable
    {
        private readonly UltraGrid grid;
        private readonly System.Collections.Generic.List<UltraGridRow> rows = new System.Collections.Generic.List<UltraGridRow>();
        internal SelectedRowsCollection(UltraGrid grid)
        {
            this.grid = grid;
            foreach (DataGridViewRow row in grid.View.Rows) if (row.Selected) rows.Add(grid.GetRow(row));
        }
        public int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { return rows[index]; } }
        public void Clear() { grid.View.ClearSelection(); rows.Clear(); }
        public void Add(UltraGridRow row) { row.Selected = true; rows.Add(row); }
        public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
    }
}
