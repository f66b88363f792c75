// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The report grid control: binds a DataSet (bands follow its relations), shows the rows of
// every band in one DataGridView (child rows indented under their expanded parent, under
// band 0's columns, matched by key) below a drawn header with a column-group row.
// User moves, resizes and header-click sorting happen in that header.
#pragma warning disable
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid {
  public class UltraGrid : Control, ISupportInitialize {
    readonly UltraGridLayout layout;
    RowsCollection rows = new RowsCollection();
    object dataSource;
    internal readonly GridBody body;
    internal readonly GridHeaderStrip header;
    readonly GridRootElement root;
    bool dirty, applyQueued;
    int initDepth;
    // What shows: band 0's columns, and the rows of all bands in display order.
    internal List<UltraGridColumn> shownColumns = new List<UltraGridColumn>();
    internal List<UltraGridRow> shownRows = new List<UltraGridRow>();
    internal readonly List<KeyValuePair<string, bool>> sortKeys = new List<KeyValuePair<string, bool>>();
    internal readonly Dictionary<object, GridHeaderElement> headerElements = new Dictionary<object, GridHeaderElement>();
    readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
    readonly Timer lookTimer = new Timer();
    string shownLook;

    public UltraGrid() {
      layout = new UltraGridLayout(this);
      root = new GridRootElement(this);
      body = new GridBody(this);
      header = new GridHeaderStrip(this);
      body.Dock = DockStyle.Fill;
      header.Dock = DockStyle.Top;
      Controls.Add(body);
      Controls.Add(header);
      // Fonts set on the layout's appearances (the View menu's font sizes) carry no change
      // notice, so the grid looks for a change while it shows.
      lookTimer.Interval = 400;
      lookTimer.Tick += delegate { if (Visible && layout.bands.Count > 0 && LookKey() != shownLook) LayoutChanged(); };
      lookTimer.Start();
      body.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + body.Left, e.Y + body.Top, e.Delta)); };
    }

    public IUIElementDrawFilter DrawFilter { get; set; }
    public IUIElementCreationFilter CreationFilter { get; set; }
    /// <summary>
    /// Setting DataSource here only stores it, and bands and rows are built when DataBind is
    /// called. In Infragistics, assigning a data source binds the grid at once and raises
    /// InitializeLayout.
    /// </summary>
    public object DataSource { get { return dataSource; } set { dataSource = value; } }
    public UltraGridLayout DisplayLayout { get { return layout; } set {} }
    /// <summary>The rows of the root band; each row's ChildBands hold the rows under it.</summary>
    public RowsCollection Rows { get { return rows; } set {} }

    public event InitializeLayoutEventHandler InitializeLayout;
    public event InitializeRowEventHandler InitializeRow;
    public event AfterGroupPosChangedEventHandler AfterGroupPosChanged;
    public event BeforeGroupPosChangedEventHandler BeforeGroupPosChanged;
    public event InitializePrintEventHandler InitializePrint;
    public event BeforeColPosChangedEventHandler BeforeColPosChanged;
    public event AfterColPosChangedEventHandler AfterColPosChanged;

    public void BeginInit() { initDepth++; }
    public void EndInit() { if (initDepth > 0) initDepth--; }

    /// <summary>Builds bands and rows from DataSource, then raises InitializeLayout and shows them.</summary>
    public virtual void DataBind() {
      BuildBands();
      if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs());
      ApplyLayout();
    }

    internal UIElement RootElement { get { return root; } }

    internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }

    // ---- bands and rows from the data source ----

    internal void BuildBands() {
      layout.bands.Clear();
      rows = new RowsCollection();
      sortKeys.Clear();
      DataTable rootTable = RootTable();
      if (rootTable != null) {
        UltraGridBand band0 = AddBand(rootTable, null, null);
        rows = MakeRows(rootTable.Rows, band0, null);
        RaiseInitializeRow(rows);
      }
      LayoutChanged();
    }

    /// <summary>
    /// Only a DataTable, a DataSet or a DataView gives rows here. Any other source, such as a list
    /// of objects, leaves the grid with no bands, whereas Infragistics binds any IList or
    /// IBindingList.
    /// </summary>
    DataTable RootTable() {
      DataTable t = dataSource as DataTable;
      if (t != null) return t;
      DataSet ds = dataSource as DataSet;
      if (ds == null) {
        DataView v = dataSource as DataView;
        return v == null ? null : v.Table;
      }
      foreach (DataTable table in ds.Tables) if (table.ParentRelations.Count == 0) return table;
      return ds.Tables.Count > 0 ? ds.Tables[0] : null;
    }

    UltraGridBand AddBand(DataTable table, DataRelation relation, UltraGridBand parent) {
      UltraGridBand band = new UltraGridBand();
      band.layout = layout;
      band.table = table;
      band.relation = relation;
      band.parentBand = parent;
      band.Key = relation == null ? table.TableName : relation.RelationName;
      band.Index = layout.bands.Count;
      layout.bands.Add(band);
      foreach (DataColumn dc in table.Columns) {
        UltraGridColumn col = new UltraGridColumn();
        col.Key = dc.ColumnName;
        col.band = band;
        col.dataColumn = dc;
        col.index = band.Columns.list.Count;
        band.Columns.list.Add(col);
        band.order.Add(col);
      }
      if (parent != null) parent.childBands.Add(band);
      if (band.Depth < 32)
        foreach (DataRelation r in table.ChildRelations) AddBand(r.ChildTable, r, band);
      return band;
    }

    RowsCollection MakeRows(IEnumerable dataRows, UltraGridBand band, UltraGridRow parent) {
      RowsCollection list = new RowsCollection();
      list.Band = band;
      foreach (DataRow dr in dataRows) {
        if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) continue;
        UltraGridRow row = new UltraGridRow();
        row.grid = this;
        row.dataRow = dr;
        row.Band = band;
        row.ParentRow = parent;
        if (band.childBands.Count > 0) {
          row.ChildBands = new ChildBandsCollection();
          foreach (UltraGridBand cb in band.childBands) {
            UltraGridChildBand child = new UltraGridChildBand();
            child.Band = cb;
            child.Rows = MakeRows(dr.GetChildRows(cb.relation), cb, row);
            row.ChildBands.list.Add(child);
          }
        }
        list.list.Add(row);
      }
      return list;
    }

    void RaiseInitializeRow(RowsCollection list) {
      foreach (UltraGridRow row in list.list) {
        if (InitializeRow != null) InitializeRow(this, new InitializeRowEventArgs { Row = row });
        if (row.ChildBands != null) foreach (UltraGridChildBand cb in row.ChildBands.list) RaiseInitializeRow(cb.Rows);
      }
    }

    // ---- showing ----

    /// <summary>A layout setting changed: show it again once the program is done changing things.</summary>
    internal void LayoutChanged() {
      dirty = true;
      if (!applyQueued && IsHandleCreated) {
        applyQueued = true;
        BeginInvoke((MethodInvoker)delegate { applyQueued = false; if (dirty) ApplyLayout(); });
      }
    }

    protected override void OnHandleCreated(EventArgs e) {
      base.OnHandleCreated(e);
      if (dirty) LayoutChanged();
    }

    public override void Refresh() {
      if (dirty) ApplyLayout();
      base.Refresh();
    }

    internal void EnsureLayout() { if (dirty) ApplyLayout(); }

    internal UltraGridBand Band0 { get { return layout.bands.Count > 0 ? layout.bands[0] : null; } }

    string LookKey() {
      Font cells = FontOf(Font, layout.Appearance), headers = FontOf(Font, layout.Override.HeaderAppearance);
      return cells.Name + cells.SizeInPoints + cells.Style + "|" + headers.Name + headers.SizeInPoints + headers.Style;
    }

    internal void ApplyLayout() {
      dirty = false;
      shownLook = LookKey();
      columnMaps.Clear();
      UltraGridBand band0 = Band0;
      shownColumns = band0 == null ? new List<UltraGridColumn>() : band0.VisibleColumns();
      shownRows = new List<UltraGridRow>();
      if (band0 != null && !band0.Hidden) AddShownRows(rows);
      BuildHeaderElements();
      header.Measure();
      body.Fill();
      header.Invalidate();
    }

    void AddShownRows(RowsCollection list) {
      foreach (UltraGridRow row in list.list) {
        shownRows.Add(row);
        if (row.Expanded && row.ChildBands != null)
          foreach (UltraGridChildBand cb in row.ChildBands.list)
            if (!cb.Band.Hidden) AddShownRows(cb.Rows);
      }
    }

    /// <summary>Left indent of a row's first cell: how much narrower its band's first column is than band 0's, or a step per level.</summary>
    internal int Indent(UltraGridRow row) {
      int depth = row.Band.Depth;
      if (depth == 0 || shownColumns.Count == 0) return 0;
      UltraGridColumn first = shownColumns[0];
      int i = row.Band.Columns.IndexOf(first.Key);
      int diff = i < 0 ? 0 : first.Width - row.Band.Columns[i].Width;
      return diff > 0 ? diff : depth * 16;
    }

    /// <summary>The cell of the row for a shown (band 0) column, matched by key in the row's band.</summary>
    internal UltraGridCell CellFor(UltraGridRow row, UltraGridColumn shown) {
      if (row.Band == shown.band) return row.Cells[shown];
      Dictionary<UltraGridColumn, UltraGridColumn> map;
      if (!columnMaps.TryGetValue(row.Band, out map)) columnMaps[row.Band] = map = new Dictionary<UltraGridColumn, UltraGridColumn>();
      UltraGridColumn own;
      if (!map.TryGetValue(shown, out own)) {
        int i = row.Band.Columns.IndexOf(shown.Key);
        map[shown] = own = i < 0 ? null : row.Band.Columns[i];
      }
      return own == null ? null : row.Cells[own];
    }
    readonly Dictionary<UltraGridBand, Dictionary<UltraGridColumn, UltraGridColumn>> columnMaps = new Dictionary<UltraGridBand, Dictionary<UltraGridColumn, UltraGridColumn>>();

    void BuildHeaderElements() {
      headerElements.Clear();
      UltraGridBand band0 = Band0;
      if (band0 == null) return;
      foreach (UltraGridGroup g in band0.groupOrder) headerElements[g] = MakeHeaderElement(null, g.Header);
      foreach (UltraGridColumn c in shownColumns) headerElements[c] = MakeHeaderElement(c, null);
    }

    GridHeaderElement MakeHeaderElement(UltraGridColumn column, GroupHeader group) {
      GridHeaderElement h = new GridHeaderElement(column, group);
      GridTextElement text = new GridTextElement(h, null);
      h.Text = text;
      GridElementGlue.Create(CreationFilter, h, text);
      return h;
    }

    // ---- appearances ----

    internal Font FontOf(Font baseFont, params Appearance[] looks) {
      string name = baseFont.Name;
      float size = baseFont.SizeInPoints;
      FontStyle style = baseFont.Style;
      foreach (Appearance a in looks) {
        if (a == null || a.FontData == null) continue;
        FontData fd = a.FontData;
        if (!string.IsNullOrEmpty(fd.Name)) name = fd.Name;
        if (fd.SizeInPoints > 0) size = fd.SizeInPoints;
        style = Flag(fd.Bold, style, FontStyle.Bold);
        style = Flag(fd.Italic, style, FontStyle.Italic);
      }
      string key = name + "|" + size + "|" + (int)style;
      Font f;
      if (!fonts.TryGetValue(key, out f)) {
        try { f = new Font(name, size, style, GraphicsUnit.Point); } catch (ArgumentException) { f = new Font(baseFont.FontFamily, size, style, GraphicsUnit.Point); }
        fonts[key] = f;
      }
      return f;
    }

    // Without a Default member the enum's zero value is what an unset flag reads, so it counts as unset.
    static readonly bool flagHasDefault = Enum.IsDefined(typeof(DefaultableBoolean), "Default");

    static FontStyle Flag(DefaultableBoolean b, FontStyle style, FontStyle bit) {
      if (!flagHasDefault && Convert.ToInt32(b) == 0) return style;
      string s = b.ToString();
      if (s == "True") return style | bit;
      if (s == "False") return style & ~bit;
      return style;
    }

    internal static Color BackOf(Color fallback, params Appearance[] looks) {
      Color c = fallback;
      foreach (Appearance a in looks) if (a != null && !a.BackColor.IsEmpty) c = a.BackColor;
      return c;
    }

    internal static Color ForeOf(Color fallback, params Appearance[] looks) {
      Color c = fallback;
      foreach (Appearance a in looks) if (a != null && !a.ForeColor.IsEmpty) c = a.ForeColor;
      return c;
    }

    internal static HorizontalAlignment AlignOf(HorizontalAlignment fallback, params Appearance[] looks) {
      HorizontalAlignment h = fallback;
      foreach (Appearance a in looks) {
        if (a == null) continue;
        switch (a.TextHAlign.ToString()) {
          case "Left": h = HorizontalAlignment.Left; break;
          case "Right": h = HorizontalAlignment.Right; break;
          case "Center": h = HorizontalAlignment.Center; break;
        }
      }
      return h;
    }

    /// <summary>Appearances that apply to a row's cells, from general to particular.</summary>
    internal Appearance[] RowLooks(UltraGridRow row) {
      return new Appearance[] { layout.Appearance, layout.Override.RowAppearance, row.Band.Override.RowAppearance };
    }

    // ---- user moves, sizes and sorting (raised by the header strip) ----

    internal void UserSizedColumn(UltraGridColumn col, int width) {
      // BeforeColPosChanged gets args made with nothing set, and nothing in them is read
      // afterwards, so a handler cannot stop the resize. In Infragistics, setting Cancel in
      // BeforeColPosChanged keeps the column as it was.
      if (BeforeColPosChanged != null) BeforeColPosChanged(this, new BeforeColPosChangedEventArgs());
      col.Width = width;
      if (AfterColPosChanged != null) AfterColPosChanged(this, new AfterColPosChangedEventArgs { ColumnHeaders = new ColumnHeadersCollection(col.Header), PosChanged = PosChanged.Sized });
      ApplyLayout();
    }

    internal void UserMovedColumn(UltraGridColumn col, UltraGridColumn target, bool after) {
      if (col == target || target == null) return;
      bool withinGroup = layout.Override.AllowColMoving == AllowColMoving.WithinGroup;
      if (col.group != target.group && (withinGroup || col.group == null || target.group == null)) return;
      // As with a resize, nothing in these args is read back, so cancelling in BeforeColPosChanged
      // does not stop the move here as it does in Infragistics.
      if (BeforeColPosChanged != null) BeforeColPosChanged(this, new BeforeColPosChangedEventArgs());
      if (col.group != target.group) {
        col.group.columns.Remove(col);
        col.group = target.group;
        target.group.columns.Insert(target.group.columns.IndexOf(target) + (after ? 1 : 0), col);
      } else {
        List<UltraGridColumn> list = col.Siblings();
        list.Remove(col);
        list.Insert(list.IndexOf(target) + (after ? 1 : 0), col);
      }
      if (AfterColPosChanged != null) AfterColPosChanged(this, new AfterColPosChangedEventArgs { ColumnHeaders = new ColumnHeadersCollection(col.Header), PosChanged = PosChanged.Moved });
      ApplyLayout();
    }

    internal void UserSizedGroup(UltraGridGroup group, int width) {
      // BeforeGroupPosChanged gets empty args, and its Cancel is never read, so the group is
      // resized regardless. In Infragistics, setting Cancel keeps the group's width.
      if (BeforeGroupPosChanged != null) BeforeGroupPosChanged(this, new BeforeGroupPosChangedEventArgs());
      group.Width = width;
      if (AfterGroupPosChanged != null) AfterGroupPosChanged(this, new AfterGroupPosChangedEventArgs { GroupHeaders = new GroupHeadersCollection(group.Header), PosChanged = PosChanged.Sized });
      ApplyLayout();
    }

    internal void UserMovedGroup(UltraGridGroup group, UltraGridGroup target, bool after) {
      if (group == target || target == null || group.Header.Fixed || target.Header.Fixed) return;
      UltraGridOverride o = group.band.Override;
      if (o.groupMovingSet && o.AllowGroupMoving == AllowGroupMoving.NotAllowed) return;
      // Nothing in these args is read back, so a handler cannot cancel the group move here as it
      // can in Infragistics.
      if (BeforeGroupPosChanged != null) BeforeGroupPosChanged(this, new BeforeGroupPosChangedEventArgs());
      List<UltraGridGroup> list = group.band.groupOrder;
      list.Remove(group);
      list.Insert(list.IndexOf(target) + (after ? 1 : 0), group);
      if (AfterGroupPosChanged != null) AfterGroupPosChanged(this, new AfterGroupPosChangedEventArgs { GroupHeaders = new GroupHeadersCollection(group.Header), PosChanged = PosChanged.Moved });
      ApplyLayout();
    }

    /// <summary>Header click: sort by the column (again: the other way); with Ctrl it is added to the sort keys.</summary>
    internal void UserSorted(UltraGridColumn col, bool add) {
      if (col.SortDisabled) return;
      int i = sortKeys.FindIndex(k => k.Key == col.Key);
      bool desc = i >= 0 && !sortKeys[i].Value;
      if (!add) sortKeys.Clear();
      else if (i >= 0) sortKeys.RemoveAt(i);
      sortKeys.Add(new KeyValuePair<string, bool>(col.Key, desc));
      SortRows(rows);
      ApplyLayout();
    }

    void SortRows(RowsCollection list) {
      UltraGridBand band = list.Band;
      List<KeyValuePair<UltraGridColumn, bool>> keys = new List<KeyValuePair<UltraGridColumn, bool>>();
      if (band != null)
        foreach (KeyValuePair<string, bool> k in sortKeys) {
          int i = band.Columns.IndexOf(k.Key);
          if (i >= 0) keys.Add(new KeyValuePair<UltraGridColumn, bool>(band.Columns[i], k.Value));
        }
      if (keys.Count > 0) {
        List<UltraGridRow> before = new List<UltraGridRow>(list.list);
        list.list.Sort((a, b) => {
          foreach (KeyValuePair<UltraGridColumn, bool> k in keys) {
            int c = CompareCells(k.Key, a.Cells[k.Key], b.Cells[k.Key]);
            if (c != 0) return k.Value ? -c : c;
          }
          return before.IndexOf(a).CompareTo(before.IndexOf(b));
        });
      }
      foreach (UltraGridRow row in list.list)
        if (row.ChildBands != null) foreach (UltraGridChildBand cb in row.ChildBands.list) SortRows(cb.Rows);
    }

    int CompareCells(UltraGridColumn col, UltraGridCell a, UltraGridCell b) {
      IComparer comparer = col.SortComparer;
      if (comparer == null && Band0 != null && col.band != Band0) {
        int i = Band0.Columns.IndexOf(col.Key);
        if (i >= 0) comparer = Band0.Columns[i].SortComparer;
      }
      if (comparer != null) return comparer.Compare(a, b);
      object x = a.Value, y = b.Value;
      bool xn = x == null || x is DBNull, yn = y == null || y is DBNull;
      if (xn || yn) return xn == yn ? 0 : (xn ? -1 : 1);
      if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
      return string.Compare(a.Text, b.Text, StringComparison.CurrentCulture);
    }

    internal void ToggleExpanded(UltraGridRow row) {
      row.Expanded = !row.Expanded;
      ApplyLayout();
    }

    // ---- printing ----

    /// <summary>Raises InitializePrint, then prints the rows and columns that show through a PrintDocument.</summary>
    public virtual void Print() {
      EnsureLayout();
      CancelablePrintEventArgs e = new CancelablePrintEventArgs();
      e.PrintDocument = new System.Drawing.Printing.PrintDocument();
      e.DefaultLogicalPageLayoutInfo = new LogicalPageLayoutInfo();
      if (InitializePrint != null) InitializePrint(this, e);
      if (e.Cancel) return;
      EnsureLayout();
      new GridPrinter(this, e.PrintDocument, e.DefaultLogicalPageLayoutInfo).Print();
    }

    protected override void Dispose(bool disposing) {
      if (disposing) { lookTimer.Dispose(); foreach (Font f in fonts.Values) f.Dispose(); }
      base.Dispose(disposing);
    }
  }

  /// <summary>The rows that show, in a read-only DataGridView without its own column headers.</summary>
  internal class GridBody : DataGridView {
    readonly UltraGrid grid;
    internal GridBody(UltraGrid grid) {
      this.grid = grid;
      ReadOnly = true;
      AllowUserToAddRows = false;
      AllowUserToDeleteRows = false;
      AllowUserToResizeRows = false;
      AllowUserToResizeColumns = false;
      AllowUserToOrderColumns = false;
      RowHeadersVisible = false;
      ColumnHeadersVisible = false;
      BorderStyle = BorderStyle.None;
      SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      BackgroundColor = SystemColors.Window;
      GridColor = Color.Silver;
      ShowCellToolTips = false;
      VirtualMode = true;
    }

    internal UltraGridRow RowAt(int index) { return index >= 0 && index < grid.shownRows.Count ? grid.shownRows[index] : null; }

    protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) {
      base.OnCellValueNeeded(e);
      UltraGridRow row = RowAt(e.RowIndex);
      if (row == null || e.ColumnIndex < 0 || e.ColumnIndex >= grid.shownColumns.Count) return;
      UltraGridCell cell = grid.CellFor(row, grid.shownColumns[e.ColumnIndex]);
      e.Value = cell == null ? string.Empty : cell.Text;
    }

    // The row's looks (layout, override, band), then those the program set on the cell (e.g. in InitializeRow).
    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) {
      base.OnCellFormatting(e);
      UltraGridRow row = RowAt(e.RowIndex);
      if (row == null || e.ColumnIndex < 0 || e.ColumnIndex >= grid.shownColumns.Count) return;
      Appearance[] looks = grid.RowLooks(row);
      UltraGridCell cell = grid.CellFor(row, grid.shownColumns[e.ColumnIndex]);
      Appearance own = cell != null && cell.HasAppearance ? cell.Appearance : null;
      e.CellStyle.BackColor = UltraGrid.BackOf(SystemColors.Window, looks[0], looks[1], looks[2], own);
      e.CellStyle.ForeColor = UltraGrid.ForeOf(SystemColors.WindowText, looks[0], looks[1], looks[2], own);
      e.CellStyle.Font = grid.FontOf(grid.Font, looks[0], looks[1], looks[2], own);
      // A report row is not shown as selected: it keeps its own colours.
      e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
      e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
    }

    internal int RowHeight = 20;

    internal void Fill() {
      // The rows are filled again; the top row that showed stays on top.
      int top = RowCount > 0 ? FirstDisplayedScrollingRowIndex : -1;
      SuspendLayout();
      RowCount = 0;
      Columns.Clear();
      Font baseFont = grid.FontOf(grid.Font, grid.DisplayLayout.Appearance);
      // Mono leaves the text out of a cell less than 6 pixels taller than its font.
      RowHeight = Math.Max(grid.DisplayLayout.Override.MinRowHeight, baseFont.Height + 6);
      bool frozen = true;
      foreach (UltraGridColumn c in grid.shownColumns) {
        DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn();
        dc.Name = c.Key;
        dc.MinimumWidth = 2;
        dc.Width = Math.Max(2, c.Width);
        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
        dc.DefaultCellStyle.Alignment = Align(UltraGrid.AlignOf(HorizontalAlignment.Left, grid.DisplayLayout.Override.CellAppearance, c.CellAppearance));
        frozen = frozen && c.group != null && c.group.Header.Fixed;
        Columns.Add(dc);
        if (frozen) dc.Frozen = true;
      }
      // Virtual mode: values and looks are given per cell as they show (OnCellValueNeeded, OnCellFormatting).
      RowTemplate.Height = RowHeight;
      RowCount = Columns.Count > 0 ? grid.shownRows.Count : 0;
      ResumeLayout();
      ClearSelection();
      if (top > 0 && top < RowCount) FirstDisplayedScrollingRowIndex = top;
    }

    internal static DataGridViewContentAlignment Align(HorizontalAlignment h) {
      return h == HorizontalAlignment.Right ? DataGridViewContentAlignment.MiddleRight
        : h == HorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
    }

    // The first cell of a row is indented by its level and carries the expand/collapse box.
    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) {
      base.OnCellPainting(e);
      if (e.Handled || e.RowIndex < 0 || e.ColumnIndex != 0) return;
      UltraGridRow row = RowAt(e.RowIndex);
      if (row == null) return;
      int indent = grid.Indent(row);
      bool box = row.Band.childBands.Count > 0;
      if (indent == 0 && !box) return;
      bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
      e.PaintBackground(e.CellBounds, selected);
      Rectangle r = e.CellBounds;
      if (box) {
        Rectangle b = new Rectangle(r.X + indent + 2, r.Y + (r.Height - 9) / 2, 8, 8);
        if (row.HasChildRows) {
          e.Graphics.FillRectangle(Brushes.White, b);
          e.Graphics.DrawRectangle(Pens.Gray, b);
          e.Graphics.DrawLine(Pens.Black, b.X + 2, b.Y + 4, b.X + 6, b.Y + 4);
          if (!row.Expanded) e.Graphics.DrawLine(Pens.Black, b.X + 4, b.Y + 2, b.X + 4, b.Y + 6);
        }
        indent += 12;
      }
      Rectangle t = new Rectangle(r.X + indent + 2, r.Y, Math.Max(0, r.Width - indent - 4), r.Height);
      Color fore = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
      TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, t, fore,
        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | Flags(e.CellStyle.Alignment));
      e.Handled = true;
    }

    internal static TextFormatFlags Flags(DataGridViewContentAlignment a) {
      if (a == DataGridViewContentAlignment.MiddleRight) return TextFormatFlags.Right;
      if (a == DataGridViewContentAlignment.MiddleCenter) return TextFormatFlags.HorizontalCenter;
      return TextFormatFlags.Left;
    }

    protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e) {
      base.OnCellMouseClick(e);
      if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex != 0) return;
      UltraGridRow row = RowAt(e.RowIndex);
      if (row == null || !row.HasChildRows) return;
      int indent = grid.Indent(row);
      if (e.X >= indent && e.X <= indent + 14) grid.ToggleExpanded(row);
    }

    protected override void OnCellDoubleClick(DataGridViewCellEventArgs e) {
      base.OnCellDoubleClick(e);
      if (e.RowIndex < 0) return;
      UltraGridRow row = RowAt(e.RowIndex);
      if (row != null && row.HasChildRows) grid.ToggleExpanded(row);
    }

    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      grid.header.Invalidate();
    }

    protected override void OnScroll(ScrollEventArgs e) {
      base.OnScroll(e);
      grid.header.Invalidate();
    }

    protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e) {
      base.OnColumnWidthChanged(e);
      grid.header.Invalidate();
    }
  }

  /// <summary>Element tree the program hit-tests: ElementFromPoint gives a text element whose parent is a header, or the text element of a cell.</summary>
  internal class GridRootElement : UIElement {
    readonly UltraGrid grid;
    internal GridRootElement(UltraGrid grid) { this.grid = grid; }
    public override UIElement ElementFromPoint(Point point) {
      grid.EnsureLayout();
      if (grid.header.Visible && grid.header.Bounds.Contains(point)) {
        object hit = grid.header.HitHeader(new Point(point.X - grid.header.Left, point.Y - grid.header.Top));
        GridHeaderElement h;
        if (hit != null && grid.headerElements.TryGetValue(hit, out h)) return h.Text;
        return null;
      }
      Point p = new Point(point.X - grid.body.Left, point.Y - grid.body.Top);
      DataGridView.HitTestInfo info = grid.body.HitTest(p.X, p.Y);
      if (info.Type != DataGridViewHitTestType.Cell || info.RowIndex < 0 || info.ColumnIndex < 0) return null;
      UltraGridRow row = grid.body.RowAt(info.RowIndex);
      if (row == null) return null;
      UltraGridCell cell = grid.CellFor(row, grid.shownColumns[info.ColumnIndex]);
      return cell == null ? null : new GridTextElement(null, cell);
    }
    public override object GetContext(Type type) { return type == typeof(UltraGrid) ? grid : null; }
  }

  /// <summary>A column or group header; its first child is the text element.</summary>
  internal class GridHeaderElement : HeaderUIElement {
    internal readonly UltraGridColumn Column;
    internal readonly GroupHeader Group;
    internal GridTextElement Text;
    internal GridHeaderElement(UltraGridColumn column, GroupHeader group) { Column = column; Group = group; }
    public override object GetContext(Type type) {
      if (type == typeof(UltraGridColumn)) return Column;
      if (type == typeof(ColumnHeader)) return Column == null ? null : Column.Header;
      if (type == typeof(GroupHeader)) return Group;
      if (type == typeof(UltraGridGroup)) return Group == null ? (Column == null ? null : Column.group) : Group.Group;
      if (type == typeof(UltraGridBand)) return Column != null ? Column.band : (Group != null && Group.Group != null ? Group.Group.band : null);
      return null;
    }
    /// <summary>Whether the creation filter turned the header text on its side.</summary>
    internal bool TextRotated { get { return Text != null && (Text.Rotated || Text.Vertical); } }
  }

  /// <summary>Text of a header or a cell; its context is that of the header, or the cell.</summary>
  internal class GridTextElement : TextUIElement {
    readonly GridHeaderElement owner;
    readonly UltraGridCell cell;
    internal GridTextElement(GridHeaderElement owner, UltraGridCell cell) { this.owner = owner; this.cell = cell; }
    public override object GetContext(Type type) {
      if (cell != null) {
        if (type == typeof(UltraGridCell)) return cell;
        if (type == typeof(UltraGridRow)) return cell.Row;
        if (type == typeof(UltraGridColumn)) return cell.Column;
        return null;
      }
      return owner == null ? null : owner.GetContext(type);
    }
  }

  /// <summary>
  /// Joins the grid's elements and calls the creation filter.
  /// </summary>
  internal static class GridElementGlue {
    internal static void Create(IUIElementCreationFilter filter, UIElement parent, UIElement child) {
      bool skip = filter != null && filter.BeforeCreateChildElements(parent);
      if (!skip) AddChild(parent, child);
      if (filter != null) filter.AfterCreateChildElements(parent);
    }

    internal static void AddChild(UIElement parent, UIElement child) {
      child.Parent = parent;
      parent.ChildElements.Add(child);
    }
  }
}
