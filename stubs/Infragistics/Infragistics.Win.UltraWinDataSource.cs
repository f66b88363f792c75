// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinDataSource {
  public class UltraDataBand {
    public UltraDataBand() {}
    public global::Infragistics.Win.UltraWinDataSource.UltraDataColumnsCollection Columns { get { return default(global::Infragistics.Win.UltraWinDataSource.UltraDataColumnsCollection); } set {} }
    public virtual void ResetColumns() {}
    public virtual void ResetChildBands() {}
  }
  public class UltraDataColumn {
    public UltraDataColumn() {}
    public string Key { get { return default(string); } set {} }
  }
  public class UltraDataColumnsCollection {
    public UltraDataColumnsCollection() {}
    public int Count { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinDataSource.UltraDataColumn this[int a0] { get { return default(global::Infragistics.Win.UltraWinDataSource.UltraDataColumn); } set {} }
    public virtual void Add(string a0, global::System.Type a1) {}
    public virtual bool Contains(global::Infragistics.Win.UltraWinDataSource.UltraDataColumn a0) { return default(bool); }
    public virtual bool Contains(string a0) { return default(bool); }
    public virtual void Remove(string a0) {}
  }
  public class UltraDataRow {
    public UltraDataRow() {}
    public string this[string a0] { get { return default(string); } set {} }
  }
  public class UltraDataRowsCollection {
    public UltraDataRowsCollection() {}
    public virtual void Clear() {}
    public virtual global::Infragistics.Win.UltraWinDataSource.UltraDataRow Add(bool a0, object[] a1, bool a2) { return default(global::Infragistics.Win.UltraWinDataSource.UltraDataRow); }
  }
  public class UltraDataSource : global::System.ComponentModel.Component {
    public UltraDataSource() {}
    public UltraDataSource(global::System.ComponentModel.IContainer a0) {}
    public global::Infragistics.Win.UltraWinDataSource.UltraDataBand Band { get { return default(global::Infragistics.Win.UltraWinDataSource.UltraDataBand); } set {} }
    public global::Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection Rows { get { return default(global::Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection); } set {} }
    public bool UseBindingSource { get { return default(bool); } set {} }
  }
}
