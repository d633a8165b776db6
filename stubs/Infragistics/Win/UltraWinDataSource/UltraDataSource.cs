// Stand-in for Infragistics.Win.UltraWinDataSource.UltraDataSource: an in-memory table (a DataTable underneath)
// with one band of columns and rows addressed by column key or index; grids bind to the table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public partial class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        internal readonly DataTable Table = new DataTable("Band 0");

        public UltraDataSource()
        {
            // This is the only band, while the Infragistics data source can also hold child bands
            // for hierarchical data.
            Band = new UltraDataBand(this, "Band 0");
            Rows = new UltraDataRowsCollection(this);
        }

        public UltraDataSource(IContainer container) : this() { if (container != null) container.Add(this); }

        // Raised when columns are added, so bound grids rebuild their columns.
        internal event Action SchemaChanged;
        internal void OnSchemaChanged() { SchemaChanged?.Invoke(); }

        public UltraDataBand Band { get; }
        public UltraDataRowsCollection Rows { get; }

        public bool ContainsListCollection { get { return false; } }
        public IList GetList() { return ((IListSource)Table).GetList(); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraDataBand
    {
        internal readonly UltraDataSource Source;
        internal UltraDataBand(UltraDataSource source, string key)
        {
            Source = source;
            Key = key;
            Columns = new UltraDataColumnsCollection(this);
        }
        public string Key { get; }
        public UltraDataColumnsCollection Columns { get; }
    }

    public partial class UltraDataColumnsCollection : IEnumerable
    {
        private readonly UltraDataBand band;
        private readonly List<UltraDataColumn> columns = new List<UltraDataColumn>();
        internal UltraDataColumnsCollection(UltraDataBand band) { this.band = band; }

        public int Count { get { return columns.Count; } }

        public void AddRange(object[] items) { foreach (object o in items) Add((UltraDataColumn)o); }

        private void Add(UltraDataColumn column)
        {
            column.Column = band.Source.Table.Columns.Add(column.Key, column.DataType);
            columns.Add(column);
            band.Source.OnSchemaChanged();
        }

        public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
    }

    public partial class UltraDataColumn
    {
        private Type dataType = typeof(string);
        internal DataColumn Column;

        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; }

        public Type DataType
        {
            get { return dataType; }
            set
            {
                dataType = value;
                if (Column != null && Column.Table.Rows.Count == 0) Column.DataType = value;
            }
        }
    }

    public partial class UltraDataRowsCollection : IEnumerable
    {
        private readonly UltraDataSource source;
        internal UltraDataRowsCollection(UltraDataSource source) { this.source = source; }

        public int Count { get { return source.Table.Rows.Count; } }
        /// <summary>
        /// Each read wraps the DataRow in a new object, so two reads of one row are not the same
        /// instance, unlike the Infragistics rows collection, which keeps its row objects.
        /// </summary>
        public UltraDataRow this[int index] { get { return new UltraDataRow(source, source.Table.Rows[index]); } }

        public UltraDataRow Add()
        {
            DataRow row = source.Table.NewRow();
            source.Table.Rows.Add(row);
            return new UltraDataRow(source, row);
        }

        public void RemoveAt(int index) { source.Table.Rows.RemoveAt(index); }
        public void Clear() { source.Table.Rows.Clear(); }
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }

    public partial class UltraDataRow
    {
        private readonly UltraDataSource source;
        private readonly DataRow row;
        internal UltraDataRow(UltraDataSource source, DataRow row) { this.source = source; this.row = row; }

        public int Index { get { return source.Table.Rows.IndexOf(row); } }
        public UltraDataBand Band { get { return source.Band; } }

        public object this[string key] { get { return row[key]; } set { row[key] = value ?? DBNull.Value; } }
        public object this[int index] { get { return row[index]; } set { row[index] = value ?? DBNull.Value; } }
    }
}
