// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// UltraDataSource is an in-memory table kept in a System.Data.DataTable (one band, its columns in order);
// the chart reads it through Table, a binder through IListSource.
#pragma warning disable
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace Infragistics.Win.UltraWinDataSource {
  public class UltraDataBand {
    private readonly UltraDataColumnsCollection columns;

    public UltraDataBand() : this(new DataTable()) {}
    internal UltraDataBand(DataTable table) { columns = new UltraDataColumnsCollection(table); }
    public UltraDataColumnsCollection Columns { get { return columns; } }
    // Removes every column, and with it the data in it.
    public virtual void ResetColumns() { columns.RemoveAll(); }
    // The band has no child bands; their relations go.
    public virtual void ResetChildBands() { columns.Table.ChildRelations.Clear(); }
  }
  public class UltraDataColumn {
    internal readonly DataColumn Column;

    public UltraDataColumn() { Column = new DataColumn(); }
    internal UltraDataColumn(DataColumn column) { Column = column; }
    public string Key { get { return Column.ColumnName; } set { Column.ColumnName = value; } }
    public override string ToString() { return Key; }
  }
  public class UltraDataColumnsCollection {
    private readonly List<UltraDataColumn> items = new List<UltraDataColumn>();
    internal readonly DataTable Table;

    public UltraDataColumnsCollection() : this(new DataTable()) {}
    internal UltraDataColumnsCollection(DataTable table) { Table = table; }
    public int Count { get { return items.Count; } }
    public UltraDataColumn this[int a0] { get { return items[a0]; } }
    // A key already in the band throws.
    public virtual void Add(string a0, Type a1) {
      DataColumn column = Table.Columns.Add(a0, a1);
      items.Add(new UltraDataColumn(column));
    }
    public virtual bool Contains(UltraDataColumn a0) { return items.Contains(a0); }
    public virtual bool Contains(string a0) { return Find(a0) != null; }
    public virtual void Remove(string a0) {
      UltraDataColumn column = Find(a0);
      if (column == null) throw new ArgumentException("Key not found", "key");
      items.Remove(column);
      Table.Columns.Remove(column.Column);
    }

    internal UltraDataColumn Find(string key) {
      foreach (UltraDataColumn column in items) if (column.Key == key) return column;
      return null;
    }

    internal void RemoveAll() {
      items.Clear();
      Table.Rows.Clear();
      Table.Columns.Clear();
    }
  }
  public class UltraDataRow {
    private readonly UltraDataSource source;
    internal readonly DataRow Row;

    public UltraDataRow() {}
    internal UltraDataRow(UltraDataSource source, DataRow row) { this.source = source; Row = row; }
    // Cells are written as text and stored as the column's type; a key not in the band throws "Key not found".
    public string this[string a0] {
      get {
        UltraDataColumn column = source.Band.Columns.Find(a0);
        if (column == null) throw new ArgumentException("Key not found", "key");
        object value = Row[column.Column];
        return value == DBNull.Value ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
      }
      set {
        UltraDataColumn column = source.Band.Columns.Find(a0);
        if (column == null) throw new ArgumentException("Key not found", "key");
        Type type = column.Column.DataType;
        if (value == null) Row[column.Column] = DBNull.Value;
        else if (type == typeof(string)) Row[column.Column] = value;
        else Row[column.Column] = Convert.ChangeType(double.Parse(value, CultureInfo.CurrentCulture), type, CultureInfo.CurrentCulture);
      }
    }
  }
  public class UltraDataRowsCollection : IEnumerable {
    private readonly UltraDataSource source;

    public UltraDataRowsCollection() {}
    internal UltraDataRowsCollection(UltraDataSource source) { this.source = source; }
    public virtual void Clear() { source.Table.Rows.Clear(); }
    public IEnumerator GetEnumerator() {
      foreach (DataRow row in source.Table.Rows) yield return new UltraDataRow(source, row);
    }
    // Appends a row holding the given cell values in column order (null for none).
    public virtual UltraDataRow Add(bool a0, object[] a1, bool a2) {
      DataRow row = source.Table.NewRow();
      if (a1 != null)
        for (int i = 0; i < a1.Length && i < source.Table.Columns.Count; i++)
          row[i] = a1[i] ?? DBNull.Value;
      source.Table.Rows.Add(row);
      return new UltraDataRow(source, row);
    }
  }
  public class UltraDataSource : Component, ISupportInitialize, IListSource {
    private readonly DataTable table = new DataTable("Band 0");
    private readonly UltraDataBand band;
    private readonly UltraDataRowsCollection rows;

    public UltraDataSource() {
      band = new UltraDataBand(table);
      rows = new UltraDataRowsCollection(this);
    }
    public UltraDataSource(IContainer a0) : this() { a0.Add(this); }
    public UltraDataBand Band { get { return band; } }
    public UltraDataRowsCollection Rows { get { return rows; } }
    public bool UseBindingSource { get; set; }

    // The rows and columns, for the chart.
    internal DataTable Table { get { return table; } }

    public void BeginInit() {}
    public void EndInit() {}

    bool IListSource.ContainsListCollection { get { return false; } }
    IList IListSource.GetList() { return ((IListSource)table).GetList(); }
  }
}
