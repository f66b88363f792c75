// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// Printing the grid: InitializePrint gets the PrintDocument and the page header/footer
// settings; the rows and columns that show are then printed over as many pages as needed
// (rows down the pages; columns too wide for a page go on further pages, the fixed
// columns repeated on each). "<#>" in the header or footer is the page number.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid {
  /// <summary>
  /// GridPrinter hooks its Begin and PrintPage handlers onto the given PrintDocument for one Print
  /// call and unhooks them in a finally block, so they are removed even when printing fails. Begin
  /// resets the column sets, the row cursor, the current set and the page count, and the first
  /// PrintPage builds the column sets from the margin width. Each page draws the header and footer
  /// bands, then the group and column headers, then rows until the space is used, with at least one
  /// row whenever rows remain. Only after the last column set does the row cursor advance to the
  /// next rows. A header or footer band gets a border only when its border style was set, which is
  /// tracked through headerBorderSet and footerBorderSet.
  /// </summary>
  public class InitializePrintEventArgs : EventArgs {
    public InitializePrintEventArgs() {}
  }
  public delegate void InitializePrintEventHandler(object a0, CancelablePrintEventArgs a1);

  public class CancelablePrintEventArgs : CancelEventArgs {
    public CancelablePrintEventArgs() {}
    public LogicalPageLayoutInfo DefaultLogicalPageLayoutInfo { get; set; }
    public PrintDocument PrintDocument { get; set; }
  }

  public class LogicalPageLayoutInfo {
    Appearance headerLook = GridAppearance.Make(), footerLook = GridAppearance.Make();
    UIElementBorderStyle headerBorder, footerBorder;
    internal bool headerBorderSet, footerBorderSet;
    public LogicalPageLayoutInfo() {}
    public string PageHeader { get; set; }
    public int PageHeaderHeight { get; set; }
    public Appearance PageHeaderAppearance { get { return headerLook; } set { headerLook = GridAppearance.Fill(value); } }
    public UIElementBorderStyle PageHeaderBorderStyle { get { return headerBorder; } set { headerBorder = value; headerBorderSet = true; } }
    public string PageFooter { get; set; }
    public int PageFooterHeight { get; set; }
    public Appearance PageFooterAppearance { get { return footerLook; } set { footerLook = GridAppearance.Fill(value); } }
    public UIElementBorderStyle PageFooterBorderStyle { get { return footerBorder; } set { footerBorder = value; footerBorderSet = true; } }
    public ClippingOverride ClippingOverride { get; set; }
  }

  internal class GridPrinter {
    readonly UltraGrid grid;
    readonly PrintDocument doc;
    readonly LogicalPageLayoutInfo info;
    List<List<int>> chunks;
    int rowStart, chunk, page;

    internal GridPrinter(UltraGrid grid, PrintDocument doc, LogicalPageLayoutInfo info) {
      this.grid = grid;
      this.doc = doc;
      this.info = info ?? new LogicalPageLayoutInfo();
    }

    internal void Print() {
      doc.BeginPrint += Begin;
      doc.PrintPage += PrintPage;
      try { doc.Print(); }
      finally { doc.BeginPrint -= Begin; doc.PrintPage -= PrintPage; }
    }

    void Begin(object sender, PrintEventArgs e) { chunks = null; rowStart = 0; chunk = 0; page = 0; }

    static int FrozenCount(UltraGrid grid) {
      int n = 0; foreach (DataGridViewColumn c in grid.body.Columns) { if (!c.Frozen) break; n++; } return n;
    }

    /// <summary>Splits the shown columns, of these widths, into sets that fit the page width; the frozen columns start every set.</summary>
    internal static List<List<int>> MakeChunks(UltraGrid grid, Func<UltraGridColumn, float> widthOf, float width) {
      List<List<int>> list = new List<List<int>>();
      int n = grid.shownColumns.Count, frozen = FrozenCount(grid);
      float frozenWidth = 0;
      for (int i = 0; i < frozen; i++) frozenWidth += widthOf(grid.shownColumns[i]);
      List<int> current = null;
      float used = 0;
      for (int i = frozen; i < n || current == null; i++) {
        float w = i < n ? widthOf(grid.shownColumns[i]) : 0;
        if (current == null || (used + w > width && used > frozenWidth)) {
          current = new List<int>();
          for (int f = 0; f < frozen; f++) current.Add(f);
          used = frozenWidth;
          list.Add(current);
        }
        if (i < n) { current.Add(i); used += w; }
      }
      return list;
    }

    // Drawn straight on the printer's graphics so the pages keep their text. Mono's printing leaves
    // out text drawn into a rectangle or under a clip, so text is measured, cut to fit and drawn at a point.
    void PrintPage(object sender, PrintPageEventArgs e) {
      Rectangle m = e.MarginBounds;
      if (chunks == null) chunks = MakeChunks(grid, c => c.Width, m.Width);
      page++;
      DrawPage(e.Graphics, m);
      e.HasMorePages = rowStart < grid.shownRows.Count;
    }

    void DrawPage(Graphics g, Rectangle m) {
      int top = m.Top, bottom = m.Bottom;

      Font headerFont = grid.FontOf(grid.Font, info.PageHeaderAppearance);
      Font footerFont = grid.FontOf(grid.Font, info.PageFooterAppearance);
      if (!string.IsNullOrEmpty(info.PageHeader)) {
        int h = Math.Max(info.PageHeaderHeight, headerFont.Height + 4);
        Band(g, new Rectangle(m.Left, top, m.Width, h), info.PageHeader, headerFont, info.PageHeaderAppearance, info.headerBorderSet, info.PageHeaderBorderStyle);
        top += h + 4;
      }
      if (!string.IsNullOrEmpty(info.PageFooter)) {
        int h = Math.Max(info.PageFooterHeight, footerFont.Height + 4);
        Band(g, new Rectangle(m.Left, bottom - h, m.Width, h), info.PageFooter, footerFont, info.PageFooterAppearance, info.footerBorderSet, info.PageFooterBorderStyle);
        bottom -= h + 4;
      }

      List<int> cols = chunks[chunk];
      int[] lefts = new int[cols.Count];
      int x = m.Left;
      for (int i = 0; i < cols.Count; i++) { lefts[i] = x; x += grid.shownColumns[cols[i]].Width; }

      int groupH = grid.header.groupRowHeight, colH = grid.header.columnRowHeight;
      if (groupH > 0) {
        for (int i = 0; i < cols.Count; ) {
          UltraGridGroup grp = grid.shownColumns[cols[i]].group;
          int j = i;
          while (j + 1 < cols.Count && grid.shownColumns[cols[j + 1]].group == grp && cols[j + 1] == cols[j] + 1) j++;
          if (grp != null) {
            Rectangle r = new Rectangle(lefts[i], top, lefts[j] + grid.shownColumns[cols[j]].Width - lefts[i], groupH);
            HeaderCell(g, r, grp.Header.Caption, grid.FontOf(grid.Font, grid.DisplayLayout.Override.HeaderAppearance, grp.Header.Appearance), grp.Header.Appearance, false, true);
          }
          i = j + 1;
        }
        top += groupH;
      }
      if (colH > 0) {
        for (int i = 0; i < cols.Count; i++) {
          UltraGridColumn c = grid.shownColumns[cols[i]];
          GridHeaderElement h;
          bool rotated = grid.headerElements.TryGetValue(c, out h) && h.TextRotated;
          HeaderCell(g, new Rectangle(lefts[i], top, c.Width, colH), c.Header.Caption,
            grid.FontOf(grid.Font, grid.DisplayLayout.Override.HeaderAppearance, c.Header.Appearance), c.Header.Appearance, rotated, false);
        }
        top += colH;
      }

      int rowH = grid.body.RowHeight;
      int index = rowStart;
      while (index < grid.shownRows.Count && (top + rowH <= bottom || index == rowStart)) {
        PrintRow(g, grid.shownRows[index], cols, lefts, top, rowH);
        top += rowH;
        index++;
      }

      if (chunk + 1 < chunks.Count) chunk++;
      else { chunk = 0; rowStart = index; }
    }

    void PrintRow(Graphics g, UltraGridRow row, List<int> cols, int[] lefts, int y, int h) {
      Appearance[] looks = grid.RowLooks(row);
      Color back = UltraGrid.BackOf(Color.White, looks);
      Color fore = UltraGrid.ForeOf(Color.Black, looks);
      for (int i = 0; i < cols.Count; i++) {
        UltraGridColumn col = grid.shownColumns[cols[i]];
        Rectangle r = new Rectangle(lefts[i], y, col.Width, h);
        UltraGridCell cell = grid.CellFor(row, col);
        Appearance own = cell != null && cell.HasAppearance ? cell.Appearance : null;
        using (SolidBrush b = new SolidBrush(OnWhite(own != null && !own.BackColor.IsEmpty ? own.BackColor : back))) g.FillRectangle(b, r);
        g.DrawRectangle(Pens.Silver, r);
        if (cell == null) continue;
        Rectangle t = Rectangle.Inflate(r, -2, 0);
        if (cols[i] == 0) {
          int indent = grid.Indent(row) + (row.Band.childBands.Count > 0 ? 12 : 0);
          t = new Rectangle(t.X + indent, t.Y, Math.Max(0, t.Width - indent), t.Height);
        }
        HorizontalAlignment a = UltraGrid.AlignOf(HorizontalAlignment.Left, grid.DisplayLayout.Override.CellAppearance, col.CellAppearance);
        using (SolidBrush b = new SolidBrush(own != null && !own.ForeColor.IsEmpty ? own.ForeColor : fore))
          Text(g, cell.Text, grid.FontOf(grid.Font, looks[0], looks[1], looks[2], own), b, t, a, StringAlignment.Center);
      }
    }

    void HeaderCell(Graphics g, Rectangle r, string caption, Font font, Appearance look, bool rotated, bool group) {
      Appearance general = grid.DisplayLayout.Override.HeaderAppearance;
      using (SolidBrush b = new SolidBrush(UltraGrid.BackOf(Color.Gainsboro, general, look))) g.FillRectangle(b, r);
      g.DrawRectangle(Pens.Gray, r);
      using (SolidBrush fore = new SolidBrush(UltraGrid.ForeOf(Color.Black, general, look))) {
        Rectangle t = Rectangle.Inflate(r, -2, -2);
        if (rotated) {
          DrawAt(g, Fit(g, (caption ?? "").Replace("\n", " ").Trim(), font, t.Height), font, fore, t.X + (t.Width - font.Height) / 2f, t.Bottom, -90);
          return;
        }
        HorizontalAlignment a = UltraGrid.AlignOf(group ? HorizontalAlignment.Center : HorizontalAlignment.Left, general, look);
        Text(g, caption, font, fore, t, a, group ? StringAlignment.Center : StringAlignment.Far);
      }
    }

    void Band(Graphics g, Rectangle r, string text, Font font, Appearance look, bool bordered, UIElementBorderStyle style) {
      if (bordered) {
        using (Pen pen = new Pen(Color.Black, style == UIElementBorderStyle.ThickError3D ? 2 : 1)) {
          if (style == UIElementBorderStyle.Dotted) pen.DashStyle = DashStyle.Dot;
          g.DrawRectangle(pen, r);
        }
      }
      HorizontalAlignment a = UltraGrid.AlignOf(HorizontalAlignment.Left, look);
      using (SolidBrush b = new SolidBrush(UltraGrid.ForeOf(Color.Black, look)))
        Text(g, text.Replace("<#>", page.ToString()), font, b, Rectangle.Inflate(r, -4, 0), a, StringAlignment.Center);
    }

    /// <summary>Draws the text's lines that fit in r, each cut to r's width, aligned in r.</summary>
    static void Text(Graphics g, string text, Font font, Brush brush, Rectangle r, HorizontalAlignment a, StringAlignment vertical) {
      string[] lines = (text ?? string.Empty).Replace("\r", "").Split('\n');
      float lineH = font.GetHeight(g);
      int n = Math.Max(1, Math.Min(lines.Length, (int)(r.Height / lineH)));
      float y = vertical == StringAlignment.Near ? r.Top : vertical == StringAlignment.Far ? r.Bottom - n * lineH : r.Top + (r.Height - n * lineH) / 2;
      for (int i = 0; i < n; i++, y += lineH) {
        string s = Fit(g, lines[i], font, r.Width);
        if (s.Length == 0) continue;
        float w = g.MeasureString(s, font).Width;
        float x = a == HorizontalAlignment.Right ? r.Right - w : a == HorizontalAlignment.Center ? r.Left + (r.Width - w) / 2 : r.Left;
        DrawAt(g, s, font, brush, x, y, 0);
      }
    }

    // A see-through colour as it shows on the white page: Mono's printing turns see-through fills,
    // and the text over them, into a picture.
    static Color OnWhite(Color c) {
      int a = c.A;
      return Color.FromArgb((c.R * a + 255 * (255 - a)) / 255, (c.G * a + 255 * (255 - a)) / 255, (c.B * a + 255 * (255 - a)) / 255);
    }

    // Mono's printing takes the point of DrawString, and the font's size, in points rather than in
    // the page's 1/100 inch: so the text is moved there first, its font made 72/100 the size.
    static void DrawAt(Graphics g, string s, Font font, Brush brush, float x, float y, float angle) {
      GraphicsState state = g.Save();
      g.TranslateTransform(x, y);
      if (angle != 0) g.RotateTransform(angle);
      using (Font f = new Font(font.FontFamily, font.SizeInPoints * 0.72f, font.Style))
        g.DrawString(s, f, brush, new PointF(0, 0));
      g.Restore(state);
    }

    /// <summary>The text as it is if it fits the width, else cut and ended with "...".</summary>
    static string Fit(Graphics g, string s, Font font, float width) {
      if (g.MeasureString(s, font).Width <= width) return s;
      int n = s.Length;
      while (n > 0 && g.MeasureString(s.Substring(0, n) + "...", font).Width > width) n--;
      return n > 0 ? s.Substring(0, n).TrimEnd() + "..." : string.Empty;
    }
  }
}
