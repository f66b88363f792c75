// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The report grid's object model: layout, bands, columns, column groups, rows and cells.
#pragma warning disable
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace Infragistics.Win.UltraWinGrid {
  /// <summary>
  /// Imitates the report grid's object model over DataTables: a layout owns bands built from a data
  /// source, each band owns columns, optional column groups and its own settings, and rows read
  /// their cells from a DataRow on demand. A setting that changes what shows calls Changed, which
  /// climbs from column or group to band to layout and then to the grid's LayoutChanged, but only
  /// when those owner links are set. Column order lives in the band's order list or, for grouped
  /// columns, in the group's own list. VisiblePosition, Swap and group Add move columns between
  /// those lists. Appearances are made with FontData already filled, so font settings can be
  /// written at once.
  /// </summary>
  public enum AllowColMoving { WithinGroup, WithinBand }
  public enum AllowColSizing { Free }
  public enum AllowColSwapping { NotAllowed }
  public enum AllowGroupMoving { NotAllowed }
  public enum CellClickAction { EditAndSelectText }
  public enum ClippingOverride { ClipCellContent }
  public enum ColumnSizingArea { EntireColumn }
  public enum FixedHeaderIndicator { Button }
  public enum HeaderClickAction { SortMulti }
  public enum HeaderPlacement { FixedOnTop }
  public enum PosChanged { Moved, Swapped, Sized }
  public enum RowSizing { Fixed }
  public enum ScrollBounds { ScrollToFill }
  public enum ScrollStyle { Immediate }
  public enum SelectType { ExtendedAutoDrag, None }
  public enum SortIndicator { Disabled }

  public class AfterColPosChangedEventArgs : EventArgs {
    public AfterColPosChangedEventArgs() {}
    public ColumnHeadersCollection ColumnHeaders { get; set; }
    public PosChanged PosChanged { get; set; }
  }
  public delegate void AfterColPosChangedEventHandler(object a0, AfterColPosChangedEventArgs a1);
  public class AfterGroupPosChangedEventArgs : EventArgs {
    public AfterGroupPosChangedEventArgs() {}
    public GroupHeadersCollection GroupHeaders { get; set; }
    public PosChanged PosChanged { get; set; }
  }
  public delegate void AfterGroupPosChangedEventHandler(object a0, AfterGroupPosChangedEventArgs a1);
  public class BeforeColPosChangedEventArgs : EventArgs {
    public BeforeColPosChangedEventArgs() {}
  }
  public delegate void BeforeColPosChangedEventHandler(object a0, BeforeColPosChangedEventArgs a1);
  public class BeforeGroupPosChangedEventArgs : EventArgs {
    public BeforeGroupPosChangedEventArgs() {}
  }
  public delegate void BeforeGroupPosChangedEventHandler(object a0, BeforeGroupPosChangedEventArgs a1);
  public class InitializeLayoutEventArgs : EventArgs {
    public InitializeLayoutEventArgs() {}
  }
  public delegate void InitializeLayoutEventHandler(object a0, InitializeLayoutEventArgs a1);
  public class InitializeRowEventArgs : EventArgs {
    public InitializeRowEventArgs() {}
    public UltraGridRow Row { get; set; }
  }
  public delegate void InitializeRowEventHandler(object a0, InitializeRowEventArgs a1);

  /// <summary>Makes appearances whose font data can be set at once (header.Appearance.FontData.Bold = ...).</summary>
  internal static class GridAppearance {
    internal static Appearance Make() {
      Appearance a = new Appearance();
      if (a.FontData == null) a.FontData = new FontData();
      return a;
    }
    internal static Appearance Fill(Appearance a) {
      if (a != null && a.FontData == null) a.FontData = new FontData();
      return a;
    }
  }

  public class GroupByBox {
    Appearance appearance = GridAppearance.Make(), bandLabel = GridAppearance.Make(), prompt = GridAppearance.Make();
    public GroupByBox() {}
    public Appearance Appearance { get { return appearance; } set { appearance = GridAppearance.Fill(value); } }
    public Appearance BandLabelAppearance { get { return bandLabel; } set { bandLabel = GridAppearance.Fill(value); } }
    public UIElementBorderStyle BorderStyle { get; set; }
    public Appearance PromptAppearance { get { return prompt; } set { prompt = GridAppearance.Fill(value); } }
  }

  public class UltraGridOverride {
    Appearance header, cell, row, cardArea, groupByRow, templateAddRow;
    public UltraGridOverride() {}
    public HeaderPlacement HeaderPlacement { get; set; }
    public Appearance HeaderAppearance { get { return header ?? (header = GridAppearance.Make()); } set { header = GridAppearance.Fill(value); } }
    public int MinRowHeight { get; set; }
    public DefaultableBoolean WrapHeaderText { get; set; }
    public AllowColMoving AllowColMoving { get; set; } = AllowColMoving.WithinBand;
    public AllowColSizing AllowColSizing { get; set; }
    public AllowColSwapping AllowColSwapping { get; set; }
    public DefaultableBoolean AllowGroupBy { get; set; }
    public DefaultableBoolean AllowUpdate { get; set; }
    public UIElementBorderStyle BorderStyleCell { get; set; }
    public UIElementBorderStyle BorderStyleRow { get; set; }
    public Appearance CardAreaAppearance { get { return cardArea ?? (cardArea = GridAppearance.Make()); } set { cardArea = GridAppearance.Fill(value); } }
    public Appearance CellAppearance { get { return cell ?? (cell = GridAppearance.Make()); } set { cell = GridAppearance.Fill(value); } }
    public CellClickAction CellClickAction { get; set; }
    public int CellPadding { get; set; }
    public ColumnSizingArea ColumnSizingArea { get; set; }
    public Appearance GroupByRowAppearance { get { return groupByRow ?? (groupByRow = GridAppearance.Make()); } set { groupByRow = GridAppearance.Fill(value); } }
    public HeaderClickAction HeaderClickAction { get; set; }
    public HeaderStyle HeaderStyle { get; set; }
    public Appearance RowAppearance { get { return row ?? (row = GridAppearance.Make()); } set { row = GridAppearance.Fill(value); } }
    public DefaultableBoolean RowSelectors { get; set; }
    public RowSizing RowSizing { get; set; }
    public SelectType SelectTypeCol { get; set; }
    public SelectType SelectTypeRow { get; set; }
    public Appearance TemplateAddRowAppearance { get { return templateAddRow ?? (templateAddRow = GridAppearance.Make()); } set { templateAddRow = GridAppearance.Fill(value); } }
    // Group moves are allowed unless set to NotAllowed.
    internal bool groupMovingSet;
    AllowGroupMoving allowGroupMoving;
    public AllowGroupMoving AllowGroupMoving { get { return allowGroupMoving; } set { allowGroupMoving = value; groupMovingSet = true; } }
  }

  public class UltraGridLayout {
    Appearance appearance = GridAppearance.Make();
    internal UltraGrid grid;
    internal readonly List<UltraGridBand> bands = new List<UltraGridBand>();
    public UltraGridLayout() { Override = new UltraGridOverride(); GroupByBox = new GroupByBox(); Bands = new BandsCollection(this); }
    internal UltraGridLayout(UltraGrid grid) : this() { this.grid = grid; }
    public UltraGridOverride Override { get; set; }
    public Appearance Appearance { get { return appearance; } set { appearance = GridAppearance.Fill(value); Changed(); } }
    public BandsCollection Bands { get; set; }
    /// <summary>The grid's element tree, for hit testing (ElementFromPoint with grid coordinates).</summary>
    public UIElement UIElement { get { return grid == null ? null : grid.RootElement; } set {} }
    public bool UseFixedHeaders { get; set; }
    /// <summary>Builds the bands again from the data source (with the relations in their current order); band settings go back to defaults.</summary>
    public virtual void ResetBands() { if (grid != null) grid.BuildBands(); }
    public UIElementBorderStyle BorderStyle { get; set; }
    public DefaultableBoolean CaptionVisible { get; set; }
    public GroupByBox GroupByBox { get; set; }
    public int MaxColScrollRegions { get; set; }
    public int MaxRowScrollRegions { get; set; }
    public ScrollBounds ScrollBounds { get; set; }
    public ScrollStyle ScrollStyle { get; set; }
    internal void Changed() { if (grid != null) grid.LayoutChanged(); }
  }

  public class BandEnumerator {
    readonly BandsCollection bands;
    int index = -1;
    public BandEnumerator() {}
    internal BandEnumerator(BandsCollection bands) { this.bands = bands; }
    public virtual bool MoveNext() { if (bands == null || index + 1 >= bands.Count) return false; index++; Current = bands[index]; return true; }
    public UltraGridBand Current { get; set; }
  }

  public class BandsCollection {
    readonly UltraGridLayout layout;
    public BandsCollection() {}
    internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
    public int Count { get { return layout == null ? 0 : layout.bands.Count; } set {} }
    public UltraGridBand this[int a0] { get { return layout.bands[a0]; } set {} }
    public virtual BandEnumerator GetEnumerator() { return new BandEnumerator(this); }
  }

  public class UltraGridBand {
    internal UltraGridLayout layout;
    internal DataTable table;
    internal DataRelation relation;
    internal UltraGridBand parentBand;
    internal readonly List<UltraGridBand> childBands = new List<UltraGridBand>();
    // Columns without a group, in the order they show.
    internal readonly List<UltraGridColumn> order = new List<UltraGridColumn>();
    // Groups in the order they show.
    internal readonly List<UltraGridGroup> groupOrder = new List<UltraGridGroup>();
    bool hidden, colHeadersVisible = true, groupHeadersVisible = true;
    int groupHeaderLines = 1;
    public UltraGridBand() { Groups = new GroupsCollection(this); Columns = new ColumnsCollection(this); Override = new UltraGridOverride(); }
    public string Key { get; set; }
    public GroupsCollection Groups { get; set; }
    public UltraGridLayout Layout { get { return layout; } set {} }
    public UltraGridOverride Override { get; set; }
    public ColumnsCollection Columns { get; set; }
    public bool ColHeadersVisible { get { return colHeadersVisible; } set { colHeadersVisible = value; Changed(); } }
    public bool GroupHeadersVisible { get { return groupHeadersVisible; } set { groupHeadersVisible = value; Changed(); } }
    public int GroupHeaderLines { get { return groupHeaderLines; } set { groupHeaderLines = value; Changed(); } }
    public int Index { get; set; }
    public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
    public override string ToString() { return Key; }
    internal int Depth { get { return parentBand == null ? 0 : parentBand.Depth + 1; } }
    internal void Changed() { if (layout != null) layout.Changed(); }

    /// <summary>The columns that show, left to right: by group when the band has groups, else by position.</summary>
    internal List<UltraGridColumn> VisibleColumns() {
      List<UltraGridColumn> list = new List<UltraGridColumn>();
      if (groupOrder.Count > 0) {
        foreach (UltraGridGroup g in groupOrder)
          if (!g.Hidden)
            foreach (UltraGridColumn c in g.columns) if (!c.Hidden) list.Add(c);
      } else {
        foreach (UltraGridColumn c in order) if (!c.Hidden) list.Add(c);
      }
      return list;
    }
  }

  public class ColumnsCollection : IEnumerable<UltraGridColumn> {
    readonly UltraGridBand band;
    internal readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
    public ColumnsCollection() {}
    internal ColumnsCollection(UltraGridBand band) { this.band = band; }
    public IEnumerator<UltraGridColumn> GetEnumerator() { return list.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    public UltraGridColumn this[string a0] {
      get { int i = IndexOf(a0); if (i < 0) throw GridKeys.NotFound(); return list[i]; }
      set {}
    }
    internal UltraGridColumn this[int i] { get { return list[i]; } }
    internal int Count { get { return list.Count; } }
    public virtual bool Exists(string a0) { return IndexOf(a0) >= 0; }
    public virtual int IndexOf(string a0) {
      for (int i = 0; i < list.Count; i++) if (string.Equals(list[i].Key, a0, StringComparison.OrdinalIgnoreCase)) return i;
      return -1;
    }
  }

  internal static class GridKeys {
    // The program tells a missing key from other faults by this message (ReportView.ColumnGroupsAndMenu.cs MouseDown).
    internal static Exception NotFound() { return new ArgumentException("Key not found\r\nParameter name: key"); }
  }

  public class ColumnHeader {
    Appearance appearance = GridAppearance.Make();
    string caption;
    public ColumnHeader() {}
    public Appearance Appearance { get { return appearance; } set { appearance = GridAppearance.Fill(value); } }
    /// <summary>Position among the columns that show beside it: within its group, or within the band.</summary>
    public int VisiblePosition {
      get { return Column == null ? 0 : Column.Siblings().IndexOf(Column); }
      set { if (Column != null) Column.MoveTo(value); }
    }
    public string ToolTipText { get; set; }
    public string Caption { get { return caption ?? (Column == null ? null : Column.Key); } set { caption = value; if (Column != null) Column.Changed(); } }
    public UltraGridColumn Column { get; set; }
  }

  public class ColumnHeadersCollection {
    readonly List<ColumnHeader> list = new List<ColumnHeader>();
    public ColumnHeadersCollection() {}
    internal ColumnHeadersCollection(params ColumnHeader[] headers) { list.AddRange(headers); }
    public ColumnHeader this[int a0] { get { return list[a0]; } set {} }
  }

  public class UltraGridColumn {
    Appearance cellAppearance = GridAppearance.Make();
    ColumnHeader header;
    int width = 80;
    bool hidden;
    string format;
    internal UltraGridBand band;
    internal UltraGridGroup group;
    internal DataColumn dataColumn;
    internal int index = -1;
    public UltraGridColumn() { header = new ColumnHeader(); header.Column = this; }
    public IComparer SortComparer { get; set; }
    public string Key { get; set; }
    public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
    public int Width { get { return width; } set { width = Math.Max(0, value); Changed(); } }
    public NumberFormatInfo FormatInfo { get; set; }
    public string Format { get { return format; } set { format = value; Changed(); } }
    public ColumnHeader Header { get { return header; } set { header = value; if (value != null) value.Column = this; } }
    public Appearance CellAppearance { get { return cellAppearance; } set { cellAppearance = GridAppearance.Fill(value); } }
    public SortIndicator SortIndicator { get { return sortIndicator; } set { sortIndicator = value; sortIndicatorSet = true; } }
    SortIndicator sortIndicator;
    internal bool sortIndicatorSet;
    internal bool SortDisabled { get { return sortIndicatorSet && sortIndicator == SortIndicator.Disabled; } }
    /// <summary>Swaps the places of the two columns (group and position within it).</summary>
    public virtual void Swap(UltraGridColumn a0) {
      if (a0 == null || a0 == this) return;
      List<UltraGridColumn> mine = Siblings(), theirs = a0.Siblings();
      int i = mine.IndexOf(this), j = theirs.IndexOf(a0);
      if (i < 0 || j < 0) return;
      mine[i] = a0; theirs[j] = this;
      UltraGridGroup g = group; group = a0.group; a0.group = g;
      Changed();
    }
    public override string ToString() { return Key; }

    internal List<UltraGridColumn> Siblings() {
      if (group != null) return group.columns;
      return band != null ? band.order : new List<UltraGridColumn>();
    }
    internal void MoveTo(int pos) {
      List<UltraGridColumn> list = Siblings();
      int i = list.IndexOf(this);
      if (i < 0) return;
      list.RemoveAt(i);
      list.Insert(Math.Max(0, Math.Min(pos, list.Count)), this);
      Changed();
    }
    internal void Changed() { if (band != null) band.Changed(); }

    /// <summary>The value as the grid shows it: Format and FormatInfo applied.</summary>
    internal string FormatValue(object value) {
      if (value == null || value is DBNull) return string.Empty;
      IFormattable f = value as IFormattable;
      if (f != null && !string.IsNullOrEmpty(format)) {
        try { return f.ToString(format, (IFormatProvider)FormatInfo ?? CultureInfo.CurrentCulture); } catch (FormatException) {}
      }
      if (f != null && FormatInfo != null) return f.ToString(null, FormatInfo);
      return value.ToString();
    }
  }

  public class GroupHeader {
    Appearance appearance = GridAppearance.Make();
    string caption;
    public GroupHeader() {}
    public UltraGridGroup Group { get; set; }
    public string Caption { get { return caption ?? string.Empty; } set { caption = value; if (Group != null) Group.Changed(); } }
    public bool Fixed { get; set; }
    public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
    public Appearance Appearance { get { return appearance; } set { appearance = GridAppearance.Fill(value); } }
    /// <summary>Position of the group among the band's groups.</summary>
    public int VisiblePosition {
      get { return Group == null || Group.band == null ? 0 : Group.band.groupOrder.IndexOf(Group); }
      set {
        if (Group == null || Group.band == null) return;
        List<UltraGridGroup> list = Group.band.groupOrder;
        list.Remove(Group);
        list.Insert(Math.Max(0, Math.Min(value, list.Count)), Group);
        Group.Changed();
      }
    }
  }

  public class GroupHeadersCollection {
    readonly List<GroupHeader> list = new List<GroupHeader>();
    public GroupHeadersCollection() {}
    internal GroupHeadersCollection(params GroupHeader[] headers) { list.AddRange(headers); }
    public GroupHeader this[int a0] { get { return list[a0]; } set {} }
  }

  public class UltraGridGroup {
    internal UltraGridBand band;
    internal readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
    GroupHeader header;
    bool hidden;
    public UltraGridGroup() { Columns = new GroupColumnsCollection(this); header = new GroupHeader(); header.Group = this; }
    public string Key { get; set; }
    /// <summary>The group's columns in the order they show.</summary>
    public GroupColumnsCollection Columns { get; set; }
    public GroupHeader Header { get { return header; } set { header = value; if (value != null) value.Group = this; } }
    /// <summary>Sum of the widths of the columns that show; a new width is taken up by the first of them.</summary>
    public int Width {
      get { int w = 0; foreach (UltraGridColumn c in columns) if (!c.Hidden) w += c.Width; return w; }
      set {
        foreach (UltraGridColumn c in columns)
          if (!c.Hidden) { c.Width = Math.Max(1, c.Width + value - Width); return; }
      }
    }
    internal bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
    public override string ToString() { return Key; }
    internal void Changed() { if (band != null) band.Changed(); }
  }

  public class GroupColumnsCollection : IEnumerable<UltraGridColumn> {
    readonly UltraGridGroup group;
    public GroupColumnsCollection() {}
    internal GroupColumnsCollection(UltraGridGroup group) { this.group = group; }
    public IEnumerator<UltraGridColumn> GetEnumerator() { return group.columns.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return group.columns.GetEnumerator(); }
    public int Count { get { return group.columns.Count; } set {} }
    public UltraGridColumn this[int a0] { get { return group.columns[a0]; } set {} }
    public UltraGridColumn this[string a0] {
      get {
        foreach (UltraGridColumn c in group.columns) if (string.Equals(c.Key, a0, StringComparison.OrdinalIgnoreCase)) return c;
        throw GridKeys.NotFound();
      }
      set {}
    }
    /// <summary>Puts the column at the end of this group, taking it out of any other group.</summary>
    public virtual void Add(UltraGridColumn a0) {
      if (a0 == null) throw new ArgumentNullException("column");
      if (a0.group != null) a0.group.columns.Remove(a0);
      a0.group = group;
      group.columns.Add(a0);
      group.Changed();
    }
  }

  public class GroupsCollection : IEnumerable<UltraGridGroup> {
    readonly UltraGridBand band;
    readonly List<UltraGridGroup> list = new List<UltraGridGroup>();
    public GroupsCollection() {}
    internal GroupsCollection(UltraGridBand band) { this.band = band; }
    public IEnumerator<UltraGridGroup> GetEnumerator() { return list.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    public int Count { get { return list.Count; } set {} }
    public UltraGridGroup this[int a0] { get { return list[a0]; } set {} }
    public UltraGridGroup this[string a0] {
      get {
        foreach (UltraGridGroup g in list) if (string.Equals(g.Key, a0, StringComparison.OrdinalIgnoreCase)) return g;
        throw GridKeys.NotFound();
      }
      set {}
    }
    public virtual UltraGridGroup Add(string a0, string a1) {
      foreach (UltraGridGroup g in list)
        if (string.Equals(g.Key, a0, StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Key already exists\r\nParameter name: key");
      UltraGridGroup group = new UltraGridGroup();
      group.Key = a0;
      group.band = band;
      group.Header.Caption = a1;
      list.Add(group);
      band.groupOrder.Add(group);
      band.Changed();
      return group;
    }
  }

  public class UltraGridCell {
    Appearance appearance;
    public UltraGridCell() {}
    /// <summary>The value as shown (the column's Format applied).</summary>
    public string Text { get { return Column == null ? Convert.ToString(Value) : Column.FormatValue(Value); } set {} }
    public UltraGridColumn Column { get; set; }
    public UltraGridRow Row { get; set; }
    public object Value {
      get { return Row == null || Row.dataRow == null || Column == null || Column.dataColumn == null || Row.dataRow.RowState == DataRowState.Detached ? null : Row.dataRow[Column.dataColumn]; }
      // A value set on a cell is dropped in this stub, unlike Infragistics, where setting Value
      // updates the cell and its bound data.
      set {}
    }
    public Appearance Appearance { get { return appearance ?? (appearance = GridAppearance.Make()); } set { appearance = GridAppearance.Fill(value); } }
    internal bool HasAppearance { get { return appearance != null; } }
  }

  public class CellsCollection : IEnumerable<UltraGridCell> {
    readonly UltraGridRow row;
    List<UltraGridCell> list;
    public CellsCollection() {}
    internal CellsCollection(UltraGridRow row) { this.row = row; }
    List<UltraGridCell> List {
      get {
        if (list == null) {
          list = new List<UltraGridCell>();
          foreach (UltraGridColumn c in row.Band.Columns) list.Add(new UltraGridCell { Row = row, Column = c });
        }
        return list;
      }
    }
    public IEnumerator<UltraGridCell> GetEnumerator() { return List.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    public UltraGridCell this[string a0] {
      get { int i = row.Band.Columns.IndexOf(a0); if (i < 0) throw GridKeys.NotFound(); return List[i]; }
      set {}
    }
    internal UltraGridCell this[UltraGridColumn column] { get { int i = column.band == row.Band ? column.index : -1; return i < 0 ? null : List[i]; } }
    internal bool Created { get { return list != null; } }
  }

  public class RowsCollection : IEnumerable<UltraGridRow> {
    internal readonly List<UltraGridRow> list = new List<UltraGridRow>();
    public RowsCollection() {}
    public IEnumerator<UltraGridRow> GetEnumerator() { return list.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    internal int Count { get { return list.Count; } }
    internal UltraGridRow this[int i] { get { return list[i]; } }
    internal UltraGridBand Band { get; set; }
  }

  public class UltraGridChildBand {
    public UltraGridChildBand() {}
    public RowsCollection Rows { get; set; }
    public UltraGridBand Band { get; set; }
  }

  public class ChildBandsCollection : IEnumerable<UltraGridChildBand> {
    internal readonly List<UltraGridChildBand> list = new List<UltraGridChildBand>();
    public ChildBandsCollection() {}
    public IEnumerator<UltraGridChildBand> GetEnumerator() { return list.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    /// <summary>The first row of the first child band that has rows.</summary>
    public UltraGridRow FirstRow {
      get { foreach (UltraGridChildBand cb in list) if (cb.Rows.Count > 0) return cb.Rows[0]; return null; }
      set {}
    }
  }

  public class UltraGridRow {
    internal DataRow dataRow;
    internal UltraGrid grid;
    bool expanded;
    public UltraGridRow() { Cells = new CellsCollection(this); }
    public CellsCollection Cells { get; set; }
    /// <summary>One entry per child band of the row's band; null when the band has none.</summary>
    public ChildBandsCollection ChildBands { get; set; }
    public UltraGridRow ParentRow { get; set; }
    public bool Expanded { get { return expanded; } set { if (expanded != value) { expanded = value; if (grid != null) grid.LayoutChanged(); } } }
    internal UltraGridBand Band { get; set; }
    internal bool HasChildRows {
      get {
        if (ChildBands == null) return false;
        foreach (UltraGridChildBand cb in ChildBands.list) if (!cb.Band.Hidden && cb.Rows.Count > 0) return true;
        return false;
      }
    }
  }
}
