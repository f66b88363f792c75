// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The exporter turns the grid into a table section of the stand-in report (see Infragistics.Documents.Reports.cs).
#pragma warning disable
namespace Infragistics.Win.UltraWinGrid.DocumentExport {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using Infragistics.Documents.Reports.Report;
  using Infragistics.Documents.Reports.Report.Section;
  using Infragistics.Win.UltraWinGrid.ExcelExport;

  public enum AutoSize { None }
  /// <summary>
  /// Exports a grid as a table in a new section of a report: band 0's group and column headers
  /// (repeated at the top of each page), then the rows, each child band's rows under their
  /// parent row, its first cell's text moved right by one step per band level. Every row is laid
  /// under band 0's columns as the grid shows them, a child band's cells matched by key. Columns keep the grid's widths (pixels
  /// read as 1/96 inch); those that don't fit the page width go on further pages, split as the grid's printing splits them,
  /// the frozen columns (the row names) repeated on each. As in the printing, the text is the grid font's size read in
  /// pixels, and a header the grid turns on its side is turned here too.
  /// </summary>
  public class UltraGridDocumentExporter {
    private const float LevelIndent = 10f;
    public UltraGridDocumentExporter() { TargetPaperOrientation = PageOrientation.Portrait; }
    public AutoSize AutoSize { get; set; }
    public PageOrientation TargetPaperOrientation { get; set; }
    // The table is built in memory at Export; there is no file buffer to choose.
    public bool UseFileBuffer { get; set; }
    public PageMargins Margins { get; set; }

    public virtual ISection Export(UltraGrid grid, Infragistics.Documents.Reports.Report.Report report) {
      if (grid == null) throw new ArgumentNullException("grid");
      if (report == null) throw new ArgumentNullException("report");
      ISection section = report.AddSection();
      section.PageOrientation = TargetPaperOrientation;
      if (Margins != null) section.PageMargins = Margins;
      float available = section.PageSize.Width - section.PageMargins.Left - section.PageMargins.Right;

      UltraGridBand band0 = grid.DisplayLayout.Bands[0];
      grid.EnsureLayout();
      TableContent first = null;
      float fontSize = grid.FontOf(grid.Font, grid.DisplayLayout.Appearance).SizeInPoints * 0.75f;
      foreach (List<int> chunk in GridPrinter.MakeChunks(grid, ColumnWidth, available)) {
        TableContent table = new TableContent { FontSize = fontSize };
        table.HeaderRows.AddRange(HeaderRows(grid, band0, chunk, available, true));
        AddRows(table, grid, grid.Rows, band0, 0, chunk, available);
        if (first == null) first = table; else first.Beside.Add(table);
      }
      ((Infragistics.Documents.Reports.Report.Section.Section)section).Contents.Add(first);
      return section;
    }

    private static float ColumnWidth(UltraGridColumn c) { return c.Width > 0 ? c.Width * 0.75f : 60f; }

    private static Appearance[] HeaderLooks(UltraGrid grid, UltraGridBand band, Appearance own) {
      return new[] { own, band.Override != null ? band.Override.HeaderAppearance : null,
                     grid.DisplayLayout.Override != null ? grid.DisplayLayout.Override.HeaderAppearance : null };
    }

    // The rows' cells are those of the chunk's columns (indexes into the shown columns), laid from the left edge.
    private static List<TableContent.Row> HeaderRows(UltraGrid grid, UltraGridBand band, List<int> chunk, float available, bool always) {
      List<TableContent.Row> rows = new List<TableContent.Row>();
      List<UltraGridColumn> shown = UltraGridExcelExporter.VisibleColumns(grid), cols = UltraGridExcelExporter.BandColumns(grid, band);
      if (band.Groups != null && band.Groups.Count > 0 && (always || band.GroupHeadersVisible)) {
        TableContent.Row row = new TableContent.Row();
        float x = 0f;
        // One header over each run of neighbouring columns of the same group.
        for (int i = 0, j; i < chunk.Count; i = j) {
          UltraGridGroup group = cols[chunk[i]] != null ? cols[chunk[i]].group : null;
          for (j = i + 1; j < chunk.Count && chunk[j] == chunk[j - 1] + 1 && (cols[chunk[j]] != null ? cols[chunk[j]].group : null) == group; j++) {}
          float w = chunk.Skip(i).Take(j - i).Sum(c => ColumnWidth(shown[c]));
          Appearance[] looks = HeaderLooks(grid, band, group != null && group.Header != null ? group.Header.Appearance : null);
          AddCell(row, group == null ? "" : group.Header != null ? group.Header.Caption : group.Key, x, w, available, looks, true, Alignment.Center);
          x += w;
        }
        rows.Add(row);
      }
      if (always || band.ColHeadersVisible) {
        TableContent.Row row = new TableContent.Row();
        float x = 0f;
        foreach (int i in chunk) {
          UltraGridColumn c = cols[i];
          float w = ColumnWidth(shown[i]);
          Appearance[] looks = HeaderLooks(grid, band, c != null && c.Header != null ? c.Header.Appearance : null);
          GridHeaderElement h;
          bool rotated = grid.headerElements.TryGetValue(shown[i], out h) && h.TextRotated;
          AddCell(row, c == null ? "" : c.Header != null && c.Header.Caption != null ? c.Header.Caption : c.Key, x, w, available, looks, true, Alignment.Center, rotated);
          x += w;
        }
        rows.Add(row);
      }
      return rows;
    }

    private static void AddRows(TableContent table, UltraGrid grid, IEnumerable<UltraGridRow> rows, UltraGridBand band, int level, List<int> chunk, float available) {
      if (rows == null || band == null || band.Hidden) return;
      List<UltraGridColumn> cols = UltraGridExcelExporter.VisibleColumns(grid);
      float indent = level * LevelIndent;
      foreach (UltraGridRow row in rows) {
        TableContent.Row tr = new TableContent.Row();
        float x = 0f;
        foreach (UltraGridColumn shown in chunk.Select(i => cols[i])) {
          float w = ColumnWidth(shown);
          UltraGridCell cell = grid.CellFor(row, shown);
          if (cell == null) { x += w; continue; }
          UltraGridColumn c = cell.Column;
          // As in the grid, a child row's level shows as an indent inside its first cell.
          float dx = shown == cols[0] ? Math.Min(indent, w) : 0f;
          Appearance[] looks = {
            cell != null ? cell.Appearance : null, c.CellAppearance,
            band.Override != null ? band.Override.CellAppearance : null, band.Override != null ? band.Override.RowAppearance : null,
            grid.DisplayLayout.Override != null ? grid.DisplayLayout.Override.CellAppearance : null,
            grid.DisplayLayout.Override != null ? grid.DisplayLayout.Override.RowAppearance : null };
          HAlign? align = UltraGridExcelExporter.TextHAlign(looks);
          AddCell(tr, CellText(cell, c), x + dx, w - dx, available, looks, false,
                  align == HAlign.Right ? Alignment.Right : align == HAlign.Center ? Alignment.Center : Alignment.Left);
          x += w;
        }
        table.Rows.Add(tr);
        if (row.ChildBands != null) {
          foreach (UltraGridChildBand child in row.ChildBands) {
            if (child == null || child.Band == null || child.Band.Hidden || child.Rows == null || !child.Rows.Any()) continue;
            table.Rows.AddRange(HeaderRows(grid, child.Band, chunk, available, false));
            AddRows(table, grid, child.Rows, child.Band, level + 1, chunk, available);
          }
        }
      }
    }

    private static string CellText(UltraGridCell cell, UltraGridColumn column) {
      if (cell == null) return "";
      if (!string.IsNullOrEmpty(cell.Text)) return cell.Text;
      object v = cell.Value;
      if (v == null || v is DBNull) return "";
      IFormattable f = v as IFormattable;
      if (f != null && !string.IsNullOrEmpty(column.Format))
        return f.ToString(column.Format, (IFormatProvider)column.FormatInfo ?? System.Globalization.CultureInfo.CurrentCulture);
      return v.ToString();
    }

    // Cells past the right edge of the page are cut there.
    private static void AddCell(TableContent.Row row, string text, float x, float w, float available, Appearance[] looks, bool header, Alignment align, bool rotated = false) {
      if (x >= available) return;
      w = Math.Min(w, available - x);
      Color back = UltraGridExcelExporter.BackColor(looks);
      row.Cells.Add(new TableContent.Cell {
        Text = text ?? "", X = x, Width = w,
        // Grid colours may be see-through; on paper they are laid over white.
        Back = back.IsEmpty ? Color.Empty : OverWhite(back),
        Bold = header || UltraGridExcelExporter.IsSet(looks, d => d.Bold),
        Italic = UltraGridExcelExporter.IsSet(looks, d => d.Italic),
        Align = align, Rotated = rotated });
    }

    private static Color OverWhite(Color c) {
      int a = c.A;
      Func<int, int> mix = v => (v * a + 255 * (255 - a)) / 255;
      return Color.FromArgb(255, mix(c.R), mix(c.G), mix(c.B));
    }
  }
}
