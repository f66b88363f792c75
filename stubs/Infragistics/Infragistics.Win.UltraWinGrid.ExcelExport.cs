// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The exporter writes the grid into a worksheet of the stand-in workbook (see Infragistics.Documents.Excel.cs).
#pragma warning disable
namespace Infragistics.Win.UltraWinGrid.ExcelExport {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using Infragistics.Documents.Excel;

  public class ExcelExportEventArgs : EventArgs {
    public ExcelExportEventArgs() {}
    public Worksheet CurrentWorksheet { get; set; }
    public int CurrentRowIndex { get; set; }
    public int CurrentColumnIndex { get; set; }
  }
  /// <summary>Raised after a grid cell was written at CurrentRowIndex / CurrentColumnIndex of the sheet.</summary>
  public class CellExportedEventArgs : ExcelExportEventArgs {
    public CellExportedEventArgs() {}
    public UltraGridColumn GridColumn { get; set; }
    public UltraGridRow GridRow { get; set; }
    public object Value { get; set; }
  }
  public delegate void CellExportedEventHandler(object sender, CellExportedEventArgs e);
  public class ExportEndingEventArgs : ExcelExportEventArgs {
    public ExportEndingEventArgs() {}
  }
  public delegate void ExportEndingEventHandler(object sender, ExcelExportEventArgs e);
  /// <summary>
  /// Raised before a grid row is written. CurrentRowIndex is the sheet row it is going to; a
  /// handler may change it, and the row (and the rows after it) are written from there.
  /// </summary>
  public class RowExportingEventArgs : ExcelExportEventArgs {
    public RowExportingEventArgs() {}
    public UltraGridRow GridRow { get; set; }
  }
  public delegate void RowExportingEventHandler(object sender, RowExportingEventArgs e);

  /// <summary>
  /// Writes a grid into a worksheet. For band 0: the group headers in sheet row 0 (when the band
  /// has groups), the column headers in the next row, then the rows from the row after that. A
  /// row of a child band is written under its parent, its cells moved right by one column per
  /// band level and its OutlineLevel set to that level; a child band shows its own headers first
  /// when its ColHeadersVisible is set. Hidden columns and hidden bands are left out. Columns
  /// are laid out as the grid shows them: band 0's shown columns, and a child band's cells
  /// under them matched by key.
  /// </summary>
  public class UltraGridExcelExporter : System.ComponentModel.Component {
    public UltraGridExcelExporter() {}
    public event CellExportedEventHandler CellExported;
    public event ExportEndingEventHandler ExportEnding;
    public event RowExportingEventHandler RowExporting;

    public virtual void Export(UltraGrid grid, Worksheet worksheet) {
      if (grid == null) throw new ArgumentNullException("grid");
      if (worksheet == null) throw new ArgumentNullException("worksheet");
      int rowIndex = 0;
      UltraGridBand band0 = grid.DisplayLayout.Bands[0];
      WriteHeaders(grid, worksheet, band0, 0, true, ref rowIndex);
      WriteRows(grid, worksheet, grid.Rows, band0, 0, ref rowIndex);
      if (ExportEnding != null)
        ExportEnding(this, new ExportEndingEventArgs { CurrentWorksheet = worksheet, CurrentRowIndex = rowIndex });
    }

    /// <summary>The columns the grid shows (band 0's), left to right; every band's rows are laid under them.</summary>
    internal static List<UltraGridColumn> VisibleColumns(UltraGrid grid) {
      grid.EnsureLayout();
      return grid.shownColumns;
    }

    /// <summary>The band's own column under each shown column, matched by key as the grid does (null where it has none).</summary>
    internal static List<UltraGridColumn> BandColumns(UltraGrid grid, UltraGridBand band) {
      return VisibleColumns(grid).Select(c => c.band == band ? c : band.Columns.Exists(c.Key) ? band.Columns[c.Key] : null).ToList();
    }

    private void WriteHeaders(UltraGrid grid, Worksheet ws, UltraGridBand band, int level, bool always, ref int rowIndex) {
      List<UltraGridColumn> cols = BandColumns(grid, band);
      if (band.Groups != null && band.Groups.Count > 0 && (always || band.GroupHeadersVisible)) {
        // One merged header over each run of neighbouring columns of the same group.
        for (int i = 0, j; i < cols.Count; i = j) {
          UltraGridGroup group = cols[i] != null ? cols[i].group : null;
          for (j = i + 1; j < cols.Count && (cols[j] != null ? cols[j].group : null) == group; j++) {}
          for (int n = i; n < j; n++) {
            WorksheetCell cell = ws.Rows[rowIndex].Cells[level + n];
            if (n == i && group != null) cell.Value = group.Header != null ? group.Header.Caption : group.Key;
            Appearance[] looks = { group != null && group.Header != null ? group.Header.Appearance : null, BandOverride(band, o => o.HeaderAppearance), LayoutOverride(grid, o => o.HeaderAppearance) };
            FormatHeader(cell, looks);
          }
          ws.MergeCells(rowIndex, level + i, level + j - 1);
        }
        rowIndex++;
      }
      if (always || band.ColHeadersVisible) {
        int col = level;
        foreach (UltraGridColumn column in cols) {
          WorksheetCell cell = ws.Rows[rowIndex].Cells[col++];
          if (column != null) cell.Value = column.Header != null && column.Header.Caption != null ? column.Header.Caption : column.Key;
          Appearance[] looks = { column != null && column.Header != null ? column.Header.Appearance : null, BandOverride(band, o => o.HeaderAppearance), LayoutOverride(grid, o => o.HeaderAppearance) };
          FormatHeader(cell, looks);
        }
        rowIndex++;
      }
    }

    private void WriteRows(UltraGrid grid, Worksheet ws, IEnumerable<UltraGridRow> rows, UltraGridBand band, int level, ref int rowIndex) {
      if (rows == null || band == null || band.Hidden) return;
      List<UltraGridColumn> cols = VisibleColumns(grid);
      foreach (UltraGridRow row in rows) {
        RowExportingEventArgs re = new RowExportingEventArgs { CurrentWorksheet = ws, CurrentRowIndex = rowIndex, CurrentColumnIndex = level, GridRow = row };
        if (RowExporting != null) RowExporting(this, re);
        rowIndex = re.CurrentRowIndex;
        WorksheetRow wsRow = ws.Rows[rowIndex];
        wsRow.OutlineLevel = level;
        int colIndex = level;
        foreach (UltraGridColumn shown in cols) {
          UltraGridCell gridCell = grid.CellFor(row, shown);
          if (gridCell != null) {
            UltraGridColumn column = gridCell.Column;
            object value = gridCell.Value;
            if (value is DBNull) value = null;
            WorksheetCell cell = wsRow.Cells[colIndex];
            cell.Value = value;
            FormatCell(cell, grid, band, column, gridCell, value);
            if (CellExported != null)
              CellExported(this, new CellExportedEventArgs { CurrentWorksheet = ws, CurrentRowIndex = rowIndex, CurrentColumnIndex = colIndex, GridColumn = column, GridRow = row, Value = value });
          }
          colIndex++;
        }
        rowIndex++;
        if (row.ChildBands != null) {
          foreach (UltraGridChildBand child in row.ChildBands) {
            if (child == null || child.Band == null || child.Band.Hidden || child.Rows == null || !child.Rows.Any()) continue;
            WriteHeaders(grid, ws, child.Band, level + 1, false, ref rowIndex);
            WriteRows(grid, ws, child.Rows, child.Band, level + 1, ref rowIndex);
          }
        }
      }
    }

    private static Appearance BandOverride(UltraGridBand band, Func<UltraGridOverride, Appearance> pick) {
      return band.Override != null ? pick(band.Override) : null;
    }
    private static Appearance LayoutOverride(UltraGrid grid, Func<UltraGridOverride, Appearance> pick) {
      return grid.DisplayLayout != null && grid.DisplayLayout.Override != null ? pick(grid.DisplayLayout.Override) : null;
    }

    // The first appearance in the list that sets a thing wins.
    internal static Color BackColor(Appearance[] looks) {
      foreach (Appearance a in looks) if (a != null && !a.BackColor.IsEmpty) return a.BackColor;
      return Color.Empty;
    }
    internal static bool IsSet(Appearance[] looks, Func<FontData, DefaultableBoolean> pick) {
      foreach (Appearance a in looks)
        if (a != null && a.FontData != null && pick(a.FontData) == DefaultableBoolean.True) return true;
      return false;
    }
    internal static float FontSize(Appearance[] looks) {
      foreach (Appearance a in looks) if (a != null && a.FontData != null && a.FontData.SizeInPoints > 0) return a.FontData.SizeInPoints;
      return 10f;
    }
    internal static string FontName(Appearance[] looks) {
      foreach (Appearance a in looks) if (a != null && a.FontData != null && !string.IsNullOrEmpty(a.FontData.Name)) return a.FontData.Name;
      return "Arial";
    }
    internal static HAlign? TextHAlign(Appearance[] looks) {
      foreach (Appearance a in looks) if (a != null && a.TextHAlign != default(HAlign)) return a.TextHAlign;
      return null;
    }

    private static HorizontalCellAlignment ToExcel(HAlign? align) {
      if (align == HAlign.Center) return HorizontalCellAlignment.Center;
      if (align == HAlign.Right) return HorizontalCellAlignment.Right;
      if (align == HAlign.Left) return HorizontalCellAlignment.Left;
      return HorizontalCellAlignment.General;
    }

    private static void Borders(IWorksheetCellFormat f, Color color) {
      f.TopBorderStyle = f.BottomBorderStyle = f.LeftBorderStyle = f.RightBorderStyle = CellBorderLineStyle.Thin;
      f.TopBorderColorInfo = new WorkbookColorInfo(color);
      f.BottomBorderColorInfo = new WorkbookColorInfo(color);
      f.LeftBorderColorInfo = new WorkbookColorInfo(color);
      f.RightBorderColorInfo = new WorkbookColorInfo(color);
    }

    private static void FormatHeader(WorksheetCell cell, Appearance[] looks) {
      IWorksheetCellFormat f = cell.CellFormat;
      Color back = BackColor(looks);
      f.Fill = back.IsEmpty ? CellFill.NoColor : CellFill.CreateSolidFill(back);
      f.Font.Name = FontName(looks);
      f.Font.Height = (int)Math.Round(FontSize(looks) * 20);
      f.Font.Bold = IsSet(looks, d => d.Bold) ? ExcelDefaultableBoolean.True : ExcelDefaultableBoolean.False;
      f.Alignment = HorizontalCellAlignment.Center;
      f.VerticalAlignment = VerticalCellAlignment.Center;
      f.WrapText = ExcelDefaultableBoolean.True;
      Borders(f, Color.Gray);
    }

    private static void FormatCell(WorksheetCell cell, UltraGrid grid, UltraGridBand band, UltraGridColumn column, UltraGridCell gridCell, object value) {
      IWorksheetCellFormat f = cell.CellFormat;
      Appearance[] looks = {
        gridCell != null ? gridCell.Appearance : null, column.CellAppearance,
        BandOverride(band, o => o.CellAppearance), BandOverride(band, o => o.RowAppearance),
        LayoutOverride(grid, o => o.CellAppearance), LayoutOverride(grid, o => o.RowAppearance) };
      Color back = BackColor(looks);
      f.Fill = back.IsEmpty ? CellFill.NoColor : CellFill.CreateSolidFill(back);
      f.Font.Name = FontName(looks);
      f.Font.Height = (int)Math.Round(FontSize(looks) * 20);
      f.Font.Bold = IsSet(looks, d => d.Bold) ? ExcelDefaultableBoolean.True : ExcelDefaultableBoolean.False;
      f.Font.Italic = IsSet(looks, d => d.Italic) ? ExcelDefaultableBoolean.True : ExcelDefaultableBoolean.False;
      f.Alignment = ToExcel(TextHAlign(looks));
      Borders(f, Color.LightGray);
      if (!string.IsNullOrEmpty(column.Format) && (value is DateTime || (value != null && !(value is string) && !(value is bool))))
        f.FormatString = value is DateTime ? DateFormat(column.Format) : column.Format;
    }

    // A .NET date pattern in the form a sheet reads: the same letters, but lower case for the
    // month/day/hour parts that a sheet tells apart by position, and AM/PM for tt.
    private static string DateFormat(string format) {
      switch (format) {
        case "d": return "m/d/yyyy";
        case "t": return "h:mm AM/PM";
        case "T": return "h:mm:ss AM/PM";
        case "g": return "m/d/yyyy h:mm AM/PM";
        case "G": return "m/d/yyyy h:mm:ss AM/PM";
      }
      return format.Replace("tt", "AM/PM").Replace("HH", "hh").Replace("H", "h").Replace("MM", "mm").Replace("M", "m").Replace("dddd", "dddd");
    }
  }
}
