// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinGrid {
  public class AfterColPosChangedEventArgs : global::System.EventArgs {
    public AfterColPosChangedEventArgs() {}
    public global::Infragistics.Win.UltraWinGrid.ColumnHeadersCollection ColumnHeaders { get { return default(global::Infragistics.Win.UltraWinGrid.ColumnHeadersCollection); } set {} }
    public global::Infragistics.Win.UltraWinGrid.PosChanged PosChanged { get { return default(global::Infragistics.Win.UltraWinGrid.PosChanged); } set {} }
  }
  public delegate void AfterColPosChangedEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs a1);
  public class AfterGroupPosChangedEventArgs : global::System.EventArgs {
    public AfterGroupPosChangedEventArgs() {}
    public global::Infragistics.Win.UltraWinGrid.GroupHeadersCollection GroupHeaders { get { return default(global::Infragistics.Win.UltraWinGrid.GroupHeadersCollection); } set {} }
    public global::Infragistics.Win.UltraWinGrid.PosChanged PosChanged { get { return default(global::Infragistics.Win.UltraWinGrid.PosChanged); } set {} }
  }
  public delegate void AfterGroupPosChangedEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventArgs a1);
  public enum AllowColMoving { WithinGroup, WithinBand }
  public enum AllowColSizing { Free }
  public enum AllowColSwapping { NotAllowed }
  public enum AllowGroupMoving { NotAllowed }
  public class BandEnumerator {
    public BandEnumerator() {}
    public virtual bool MoveNext() { return default(bool); }
    public global::Infragistics.Win.UltraWinGrid.UltraGridBand Current { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridBand); } set {} }
  }
  public class BandsCollection {
    public BandsCollection() {}
    public int Count { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridBand this[int a0] { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridBand); } set {} }
    public virtual global::Infragistics.Win.UltraWinGrid.BandEnumerator GetEnumerator() { return default(global::Infragistics.Win.UltraWinGrid.BandEnumerator); }
  }
  public class BeforeColPosChangedEventArgs : global::System.EventArgs {
    public BeforeColPosChangedEventArgs() {}
  }
  public delegate void BeforeColPosChangedEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.BeforeColPosChangedEventArgs a1);
  public class BeforeGroupPosChangedEventArgs : global::System.EventArgs {
    public BeforeGroupPosChangedEventArgs() {}
  }
  public delegate void BeforeGroupPosChangedEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.BeforeGroupPosChangedEventArgs a1);
  public class CancelablePrintEventArgs : global::System.ComponentModel.CancelEventArgs {
    public CancelablePrintEventArgs() {}
    public global::Infragistics.Win.UltraWinGrid.LogicalPageLayoutInfo DefaultLogicalPageLayoutInfo { get { return default(global::Infragistics.Win.UltraWinGrid.LogicalPageLayoutInfo); } set {} }
    public global::System.Drawing.Printing.PrintDocument PrintDocument { get { return default(global::System.Drawing.Printing.PrintDocument); } set {} }
  }
  public enum CellClickAction { EditAndSelectText }
  public class CellsCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UltraWinGrid.UltraGridCell> {
    public CellsCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UltraWinGrid.UltraGridCell> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public global::Infragistics.Win.UltraWinGrid.UltraGridCell this[string a0] { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridCell); } set {} }
  }
  public class ChildBandsCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UltraWinGrid.UltraGridChildBand> {
    public ChildBandsCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UltraWinGrid.UltraGridChildBand> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public global::Infragistics.Win.UltraWinGrid.UltraGridRow FirstRow { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridRow); } set {} }
  }
  public enum ClippingOverride { ClipCellContent }
  public class ColumnHeader {
    public ColumnHeader() {}
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public int VisiblePosition { get { return default(int); } set {} }
    public string ToolTipText { get { return default(string); } set {} }
    public string Caption { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridColumn Column { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridColumn); } set {} }
  }
  public class ColumnHeadersCollection {
    public ColumnHeadersCollection() {}
    public global::Infragistics.Win.UltraWinGrid.ColumnHeader this[int a0] { get { return default(global::Infragistics.Win.UltraWinGrid.ColumnHeader); } set {} }
  }
  public class ColumnsCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UltraWinGrid.UltraGridColumn> {
    public ColumnsCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UltraWinGrid.UltraGridColumn> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public global::Infragistics.Win.UltraWinGrid.UltraGridColumn this[string a0] { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridColumn); } set {} }
    public virtual bool Exists(string a0) { return default(bool); }
    public virtual int IndexOf(string a0) { return default(int); }
  }
  public enum ColumnSizingArea { EntireColumn }
  public enum FixedHeaderIndicator { Button }
  public class GroupByBox {
    public GroupByBox() {}
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.Appearance BandLabelAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UIElementBorderStyle BorderStyle { get { return default(global::Infragistics.Win.UIElementBorderStyle); } set {} }
    public global::Infragistics.Win.Appearance PromptAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
  }
  public class GroupColumnsCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UltraWinGrid.UltraGridColumn> {
    public GroupColumnsCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UltraWinGrid.UltraGridColumn> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public int Count { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridColumn this[int a0] { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridColumn); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridColumn this[string a0] { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridColumn); } set {} }
    public virtual void Add(global::Infragistics.Win.UltraWinGrid.UltraGridColumn a0) {}
  }
  public class GroupHeader {
    public GroupHeader() {}
    public global::Infragistics.Win.UltraWinGrid.UltraGridGroup Group { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridGroup); } set {} }
    public string Caption { get { return default(string); } set {} }
    public bool Fixed { get { return default(bool); } set {} }
    public global::Infragistics.Win.UltraWinGrid.FixedHeaderIndicator FixedHeaderIndicator { get { return default(global::Infragistics.Win.UltraWinGrid.FixedHeaderIndicator); } set {} }
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public int VisiblePosition { get { return default(int); } set {} }
  }
  public class GroupHeadersCollection {
    public GroupHeadersCollection() {}
    public global::Infragistics.Win.UltraWinGrid.GroupHeader this[int a0] { get { return default(global::Infragistics.Win.UltraWinGrid.GroupHeader); } set {} }
  }
  public class GroupsCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UltraWinGrid.UltraGridGroup> {
    public GroupsCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UltraWinGrid.UltraGridGroup> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public int Count { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridGroup this[int a0] { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridGroup); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridGroup this[string a0] { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridGroup); } set {} }
    public virtual global::Infragistics.Win.UltraWinGrid.UltraGridGroup Add(string a0, string a1) { return default(global::Infragistics.Win.UltraWinGrid.UltraGridGroup); }
  }
  public enum HeaderClickAction { SortMulti }
  public enum HeaderPlacement { FixedOnTop }
  public class HeaderUIElement : global::Infragistics.Win.UltraWinGrid.HeaderUIElementBase {
    public HeaderUIElement() {}
  }
  public class HeaderUIElementBase : global::Infragistics.Win.UIElement {
    public HeaderUIElementBase() {}
  }
  public class InitializeLayoutEventArgs : global::System.EventArgs {
    public InitializeLayoutEventArgs() {}
  }
  public delegate void InitializeLayoutEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs a1);
  public class InitializePrintEventArgs : global::System.EventArgs {
    public InitializePrintEventArgs() {}
  }
  public delegate void InitializePrintEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.CancelablePrintEventArgs a1);
  public class InitializeRowEventArgs : global::System.EventArgs {
    public InitializeRowEventArgs() {}
    public global::Infragistics.Win.UltraWinGrid.UltraGridRow Row { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridRow); } set {} }
  }
  public delegate void InitializeRowEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.InitializeRowEventArgs a1);
  public class LogicalPageLayoutInfo {
    public LogicalPageLayoutInfo() {}
    public string PageHeader { get { return default(string); } set {} }
    public int PageHeaderHeight { get { return default(int); } set {} }
    public global::Infragistics.Win.Appearance PageHeaderAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UIElementBorderStyle PageHeaderBorderStyle { get { return default(global::Infragistics.Win.UIElementBorderStyle); } set {} }
    public string PageFooter { get { return default(string); } set {} }
    public int PageFooterHeight { get { return default(int); } set {} }
    public global::Infragistics.Win.Appearance PageFooterAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UIElementBorderStyle PageFooterBorderStyle { get { return default(global::Infragistics.Win.UIElementBorderStyle); } set {} }
    public global::Infragistics.Win.UltraWinGrid.ClippingOverride ClippingOverride { get { return default(global::Infragistics.Win.UltraWinGrid.ClippingOverride); } set {} }
  }
  public enum PosChanged { Moved, Swapped, Sized }
  public class RowsCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UltraWinGrid.UltraGridRow> {
    public RowsCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UltraWinGrid.UltraGridRow> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
  }
  public enum RowSizing { Fixed }
  public enum ScrollBounds { ScrollToFill }
  public enum ScrollStyle { Immediate }
  public enum SelectType { ExtendedAutoDrag, None }
  public enum SortIndicator { Disabled }
  public class UltraGrid : global::System.Windows.Forms.Control {
    public UltraGrid() {}
    public global::Infragistics.Win.IUIElementDrawFilter DrawFilter { get { return default(global::Infragistics.Win.IUIElementDrawFilter); } set {} }
    public global::Infragistics.Win.IUIElementCreationFilter CreationFilter { get { return default(global::Infragistics.Win.IUIElementCreationFilter); } set {} }
    public object DataSource { get { return default(object); } set {} }
    public virtual void Print() {}
    public global::Infragistics.Win.UltraWinGrid.UltraGridLayout DisplayLayout { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridLayout); } set {} }
    public global::Infragistics.Win.UltraWinGrid.RowsCollection Rows { get { return default(global::Infragistics.Win.UltraWinGrid.RowsCollection); } set {} }
    public virtual void DataBind() {}
    public event global::Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout;
    public event global::Infragistics.Win.UltraWinGrid.InitializeRowEventHandler InitializeRow;
    public event global::Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler AfterGroupPosChanged;
    public event global::Infragistics.Win.UltraWinGrid.BeforeGroupPosChangedEventHandler BeforeGroupPosChanged;
    public event global::Infragistics.Win.UltraWinGrid.InitializePrintEventHandler InitializePrint;
    public event global::Infragistics.Win.UltraWinGrid.BeforeColPosChangedEventHandler BeforeColPosChanged;
    public event global::Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler AfterColPosChanged;
  }
  public class UltraGridBand {
    public UltraGridBand() {}
    public string Key { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinGrid.GroupsCollection Groups { get { return default(global::Infragistics.Win.UltraWinGrid.GroupsCollection); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridLayout Layout { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridLayout); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridOverride Override { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridOverride); } set {} }
    public global::Infragistics.Win.UltraWinGrid.ColumnsCollection Columns { get { return default(global::Infragistics.Win.UltraWinGrid.ColumnsCollection); } set {} }
    public bool ColHeadersVisible { get { return default(bool); } set {} }
    public bool GroupHeadersVisible { get { return default(bool); } set {} }
    public int GroupHeaderLines { get { return default(int); } set {} }
    public int Index { get { return default(int); } set {} }
    public bool Hidden { get { return default(bool); } set {} }
  }
  public class UltraGridCell {
    public UltraGridCell() {}
    public string Text { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridColumn Column { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridColumn); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridRow Row { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridRow); } set {} }
    public object Value { get { return default(object); } set {} }
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
  }
  public class UltraGridChildBand {
    public UltraGridChildBand() {}
    public global::Infragistics.Win.UltraWinGrid.RowsCollection Rows { get { return default(global::Infragistics.Win.UltraWinGrid.RowsCollection); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridBand Band { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridBand); } set {} }
  }
  public class UltraGridColumn {
    public UltraGridColumn() {}
    public global::System.Collections.IComparer SortComparer { get { return default(global::System.Collections.IComparer); } set {} }
    public string Key { get { return default(string); } set {} }
    public bool Hidden { get { return default(bool); } set {} }
    public int Width { get { return default(int); } set {} }
    public global::System.Globalization.NumberFormatInfo FormatInfo { get { return default(global::System.Globalization.NumberFormatInfo); } set {} }
    public string Format { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinGrid.ColumnHeader Header { get { return default(global::Infragistics.Win.UltraWinGrid.ColumnHeader); } set {} }
    public global::Infragistics.Win.Appearance CellAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UltraWinGrid.SortIndicator SortIndicator { get { return default(global::Infragistics.Win.UltraWinGrid.SortIndicator); } set {} }
    public virtual void Swap(global::Infragistics.Win.UltraWinGrid.UltraGridColumn a0) {}
  }
  public class UltraGridGroup {
    public UltraGridGroup() {}
    public string Key { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinGrid.GroupColumnsCollection Columns { get { return default(global::Infragistics.Win.UltraWinGrid.GroupColumnsCollection); } set {} }
    public global::Infragistics.Win.UltraWinGrid.GroupHeader Header { get { return default(global::Infragistics.Win.UltraWinGrid.GroupHeader); } set {} }
    public int Width { get { return default(int); } set {} }
  }
  public class UltraGridLayout {
    public UltraGridLayout() {}
    public global::Infragistics.Win.UltraWinGrid.UltraGridOverride Override { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridOverride); } set {} }
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UltraWinGrid.BandsCollection Bands { get { return default(global::Infragistics.Win.UltraWinGrid.BandsCollection); } set {} }
    public global::Infragistics.Win.UIElement UIElement { get { return default(global::Infragistics.Win.UIElement); } set {} }
    public bool UseFixedHeaders { get { return default(bool); } set {} }
    public virtual void ResetBands() {}
    public global::Infragistics.Win.UIElementBorderStyle BorderStyle { get { return default(global::Infragistics.Win.UIElementBorderStyle); } set {} }
    public global::Infragistics.Win.DefaultableBoolean CaptionVisible { get { return default(global::Infragistics.Win.DefaultableBoolean); } set {} }
    public global::Infragistics.Win.UltraWinGrid.GroupByBox GroupByBox { get { return default(global::Infragistics.Win.UltraWinGrid.GroupByBox); } set {} }
    public int MaxColScrollRegions { get { return default(int); } set {} }
    public int MaxRowScrollRegions { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinGrid.ScrollBounds ScrollBounds { get { return default(global::Infragistics.Win.UltraWinGrid.ScrollBounds); } set {} }
    public global::Infragistics.Win.UltraWinGrid.ScrollStyle ScrollStyle { get { return default(global::Infragistics.Win.UltraWinGrid.ScrollStyle); } set {} }
  }
  public class UltraGridOverride {
    public UltraGridOverride() {}
    public global::Infragistics.Win.UltraWinGrid.HeaderPlacement HeaderPlacement { get { return default(global::Infragistics.Win.UltraWinGrid.HeaderPlacement); } set {} }
    public global::Infragistics.Win.Appearance HeaderAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public int MinRowHeight { get { return default(int); } set {} }
    public global::Infragistics.Win.DefaultableBoolean WrapHeaderText { get { return default(global::Infragistics.Win.DefaultableBoolean); } set {} }
    public global::Infragistics.Win.UltraWinGrid.AllowColMoving AllowColMoving { get { return default(global::Infragistics.Win.UltraWinGrid.AllowColMoving); } set {} }
    public global::Infragistics.Win.UltraWinGrid.AllowColSizing AllowColSizing { get { return default(global::Infragistics.Win.UltraWinGrid.AllowColSizing); } set {} }
    public global::Infragistics.Win.UltraWinGrid.AllowColSwapping AllowColSwapping { get { return default(global::Infragistics.Win.UltraWinGrid.AllowColSwapping); } set {} }
    public global::Infragistics.Win.DefaultableBoolean AllowGroupBy { get { return default(global::Infragistics.Win.DefaultableBoolean); } set {} }
    public global::Infragistics.Win.DefaultableBoolean AllowUpdate { get { return default(global::Infragistics.Win.DefaultableBoolean); } set {} }
    public global::Infragistics.Win.UIElementBorderStyle BorderStyleCell { get { return default(global::Infragistics.Win.UIElementBorderStyle); } set {} }
    public global::Infragistics.Win.UIElementBorderStyle BorderStyleRow { get { return default(global::Infragistics.Win.UIElementBorderStyle); } set {} }
    public global::Infragistics.Win.Appearance CardAreaAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.Appearance CellAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UltraWinGrid.CellClickAction CellClickAction { get { return default(global::Infragistics.Win.UltraWinGrid.CellClickAction); } set {} }
    public int CellPadding { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinGrid.ColumnSizingArea ColumnSizingArea { get { return default(global::Infragistics.Win.UltraWinGrid.ColumnSizingArea); } set {} }
    public global::Infragistics.Win.Appearance GroupByRowAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UltraWinGrid.HeaderClickAction HeaderClickAction { get { return default(global::Infragistics.Win.UltraWinGrid.HeaderClickAction); } set {} }
    public global::Infragistics.Win.HeaderStyle HeaderStyle { get { return default(global::Infragistics.Win.HeaderStyle); } set {} }
    public global::Infragistics.Win.Appearance RowAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.DefaultableBoolean RowSelectors { get { return default(global::Infragistics.Win.DefaultableBoolean); } set {} }
    public global::Infragistics.Win.UltraWinGrid.RowSizing RowSizing { get { return default(global::Infragistics.Win.UltraWinGrid.RowSizing); } set {} }
    public global::Infragistics.Win.UltraWinGrid.SelectType SelectTypeCol { get { return default(global::Infragistics.Win.UltraWinGrid.SelectType); } set {} }
    public global::Infragistics.Win.UltraWinGrid.SelectType SelectTypeRow { get { return default(global::Infragistics.Win.UltraWinGrid.SelectType); } set {} }
    public global::Infragistics.Win.Appearance TemplateAddRowAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UltraWinGrid.AllowGroupMoving AllowGroupMoving { get { return default(global::Infragistics.Win.UltraWinGrid.AllowGroupMoving); } set {} }
  }
  public class UltraGridRow {
    public UltraGridRow() {}
    public global::Infragistics.Win.UltraWinGrid.CellsCollection Cells { get { return default(global::Infragistics.Win.UltraWinGrid.CellsCollection); } set {} }
    public global::Infragistics.Win.UltraWinGrid.ChildBandsCollection ChildBands { get { return default(global::Infragistics.Win.UltraWinGrid.ChildBandsCollection); } set {} }
    public global::Infragistics.Win.UltraWinGrid.UltraGridRow ParentRow { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridRow); } set {} }
    public bool Expanded { get { return default(bool); } set {} }
  }
}
