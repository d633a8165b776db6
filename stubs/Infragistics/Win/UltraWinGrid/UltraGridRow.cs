// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridRow / UltraGridCell: wrappers over a DataGridView row and cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridRow
    {
        private readonly UltraGrid grid;
        internal DataGridViewRow Row;
        internal bool Initialized;
        internal readonly Dictionary<DataGridViewColumn, UltraGridCell> CellWrappers = new Dictionary<DataGridViewColumn, UltraGridCell>();

        internal UltraGridRow(UltraGrid grid, DataGridViewRow row)
        {
            this.grid = grid;
            Row = row;
        }

        public int Index { get { return Row.Index; } }
        public CellsCollection Cells { get { return new CellsCollection(grid, this); } }
        /// <summary>
        /// Only stored: a fixed row scrolls like any other in this stub, whereas Infragistics pins
        /// it in place while the other rows scroll.
        /// </summary>
        public bool Fixed { get; set; }
        public bool Selected { get { return Row.Selected; } set { Row.Selected = value; } }

        // Activating a row makes it the grid's current row.
        public bool Activated
        {
            get { return grid.View.CurrentRow == Row; }
            set { if (value) grid.ActiveRow = this; }
        }

        public object GetCellValue(string columnKey) { return Cells[columnKey].Value; }
    }

    public partial class CellsCollection : IEnumerable
    {
        private readonly UltraGrid grid;
        private readonly UltraGridRow row;
        internal CellsCollection(UltraGrid grid, UltraGridRow row) { this.grid = grid; this.row = row; }

        public int Count { get { return row.Row.Cells.Count; } }

        public UltraGridCell this[int index] { get { return Wrap(row.Row.Cells[index]); } }

        public UltraGridCell this[string key]
        {
            get
            {
                foreach (DataGridViewCell cell in row.Row.Cells)
                {
                    DataGridViewColumn column = cell.OwningColumn;
                    if (column.DataPropertyName == key || column.Name == key) return Wrap(cell);
                }
                // A cell is matched by the column's data property name or its column name, so
                // either key finds it.
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }

        private UltraGridCell Wrap(DataGridViewCell cell)
        {
            UltraGridCell wrapper;
            if (!row.CellWrappers.TryGetValue(cell.OwningColumn, out wrapper)) row.CellWrappers[cell.OwningColumn] = wrapper = new UltraGridCell(grid, row, cell.OwningColumn);
            return wrapper;
        }

        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }

    public partial class UltraGridCell
    {
        private readonly UltraGrid grid;
        private readonly DataGridViewColumn column;
        private Appearance appearance;

        internal UltraGridCell(UltraGrid grid, UltraGridRow row, DataGridViewColumn column)
        {
            this.grid = grid;
            this.column = column;
            Row = row;
        }

        private DataGridViewCell cell { get { return Row.Row.Cells[column.Index]; } }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get { return grid.ColumnFor(cell.OwningColumn); } }

        // Writing a value writes it into the bound data row.
        public object Value
        {
            get { return cell.Value; }
            set
            {
                DataRowView drv = Row.Row.DataBoundItem as DataRowView;
                if (drv != null && cell.OwningColumn.DataPropertyName.Length > 0) drv.Row[cell.OwningColumn.DataPropertyName] = value ?? DBNull.Value;
                else cell.Value = value;
            }
        }

        public Appearance Appearance
        {
            get { if (appearance == null) { appearance = new Appearance(); } grid.View.InvalidateCell(cell); return appearance; }
            set { appearance = value; grid.View.InvalidateCell(cell); }
        }
        internal Appearance AppearanceIfSet { get { return appearance; } }
    }
}
