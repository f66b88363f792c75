// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The grid's header: a row of column-group headers above the column headers of band 0.
// Dragging an edge resizes, dragging a header moves it, clicking a column header sorts.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid {
  /// <summary>
  /// Draws band 0's header above the body grid: a row of group headers, shown when the band has
  /// groups and GroupHeadersVisible is set, over a row of column headers, each placed at the x the
  /// body has given that column, so frozen leading columns stay put while the rest scroll beneath
  /// them. Measure sets both row heights and the strip's height and hides it when both are zero;
  /// painting and hit tests read those heights. Pressing within 3 pixels of a right edge starts a
  /// resize, but only when AllowColSizing is Free. Otherwise moving more than 4 pixels starts a
  /// drag that shows a red drop line. Release passes a new width, a move or a sort to the grid.
  /// Mouse-downs reach the program in grid coordinates.
  /// </summary>
  public class HeaderUIElementBase : UIElement {
    public HeaderUIElementBase() {}
  }
  public class HeaderUIElement : HeaderUIElementBase {
    public HeaderUIElement() {}
  }

  internal class GridHeaderStrip : Control {
    readonly UltraGrid grid;
    internal int groupRowHeight, columnRowHeight;
    // Mouse state: what was pressed, where, and whether it became a resize or a drag.
    object pressed;
    bool resizing, dragging;
    Point pressPoint;
    int pressWidth, dropX = -1;
    readonly ToolTip tip = new ToolTip();
    object tipFor;

    internal GridHeaderStrip(UltraGrid grid) {
      this.grid = grid;
      SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
      BackColor = SystemColors.Control;
      Height = 0;
    }

    Font HeaderFont(UltraGridColumn c) {
      return grid.FontOf(grid.Font, grid.DisplayLayout.Override.HeaderAppearance, c == null ? null : c.Header.Appearance);
    }
    Font GroupFont(UltraGridGroup g) {
      return grid.FontOf(grid.Font, grid.DisplayLayout.Override.HeaderAppearance, g.Header.Appearance);
    }

    bool Rotated(object key) {
      GridHeaderElement h;
      return grid.headerElements.TryGetValue(key, out h) && h.TextRotated;
    }

    static string OneLine(string s) { return (s ?? string.Empty).Replace("\r", "").Replace("\n", " ").Trim(); }

    bool ShowGroups {
      get { UltraGridBand b = grid.Band0; return b != null && b.GroupHeadersVisible && b.groupOrder.Count > 0; }
    }
    bool ShowColumns {
      get { UltraGridBand b = grid.Band0; return b != null && b.ColHeadersVisible; }
    }

    internal void Measure() {
      groupRowHeight = columnRowHeight = 0;
      if (grid.shownColumns.Count > 0) {
        using (Graphics g = CreateGraphics()) {
          if (ShowGroups) {
            int lines = Math.Max(1, grid.Band0.GroupHeaderLines);
            foreach (UltraGridGroup grp in grid.Band0.groupOrder) {
              Font f = GroupFont(grp);
              int need = TextRenderer.MeasureText(g, grp.Header.Caption.Length == 0 ? " " : grp.Header.Caption, f, new Size(Math.Max(10, grp.Width - 4), 0), TextFormatFlags.WordBreak).Height;
              groupRowHeight = Math.Max(groupRowHeight, Math.Min(need, lines * f.Height) + 6);
            }
          }
          if (ShowColumns) {
            foreach (UltraGridColumn c in grid.shownColumns) {
              Font f = HeaderFont(c);
              int need = Rotated(c)
                ? TextRenderer.MeasureText(g, OneLine(c.Header.Caption), f).Width + 14
                : TextRenderer.MeasureText(g, c.Header.Caption ?? " ", f, new Size(Math.Max(10, c.Width - 4), 0), TextFormatFlags.WordBreak).Height + 8;
              columnRowHeight = Math.Max(columnRowHeight, Math.Min(need, 220));
            }
          }
        }
      }
      Height = groupRowHeight + columnRowHeight;
      Visible = Height > 0;
    }

    // ---- geometry ----

    /// <summary>Leading columns that stay in place while the body scrolls.</summary>
    int FrozenCount {
      get {
        int n = 0;
        foreach (DataGridViewColumn c in grid.body.Columns) { if (!c.Frozen || !c.Displayed) break; n++; }
        return n;
      }
    }

    /// <summary>X of each shown column's left edge, as the body has placed its columns (scrolled or not).</summary>
    int[] Lefts(out int frozenWidth) {
      int n = grid.shownColumns.Count, frozen = FrozenCount, firstShown = -1;
      int[] lefts = new int[n];
      bool[] known = new bool[n];
      for (int i = 0; i < n && i < grid.body.Columns.Count; i++) {
        if (!grid.body.Columns[i].Displayed) continue;
        lefts[i] = grid.body.GetColumnDisplayRectangle(i, false).X + grid.body.Left - Left;
        known[i] = true;
        if (firstShown < 0) firstShown = i;
      }
      if (firstShown < 0) { firstShown = 0; known[0] = n > 0; }
      for (int i = firstShown - 1; i >= 0; i--) if (!known[i]) lefts[i] = lefts[i + 1] - Width(i);
      for (int i = firstShown + 1; i < n; i++) if (!known[i]) lefts[i] = lefts[i - 1] + Width(i - 1);
      frozenWidth = frozen > 0 ? lefts[frozen - 1] + Width(frozen - 1) : 0;
      return lefts;
    }

    int Width(int i) { return i < grid.body.Columns.Count ? grid.body.Columns[i].Width : grid.shownColumns[i].Width; }

    Rectangle ColumnRect(int i, int[] lefts) { return new Rectangle(lefts[i], groupRowHeight, Width(i), columnRowHeight); }

    bool GroupRect(UltraGridGroup g, int[] lefts, out Rectangle r, out bool frozen) {
      int first = -1, last = -1;
      for (int i = 0; i < grid.shownColumns.Count; i++)
        if (grid.shownColumns[i].group == g) { if (first < 0) first = i; last = i; }
      frozen = first >= 0 && first < FrozenCount;
      if (first < 0) { r = Rectangle.Empty; return false; }
      r = new Rectangle(lefts[first], 0, lefts[last] + Width(last) - lefts[first], groupRowHeight);
      return true;
    }

    /// <summary>The column (UltraGridColumn) or group (UltraGridGroup) under a point of the strip.</summary>
    internal object HitHeader(Point p) {
      int frozenWidth;
      int[] lefts = Lefts(out frozenWidth);
      int frozen = FrozenCount;
      if (p.Y < groupRowHeight) {
        foreach (UltraGridGroup g in grid.Band0.groupOrder) {
          Rectangle r; bool fz;
          if (GroupRect(g, lefts, out r, out fz) && r.Contains(p) && (fz || p.X >= frozenWidth)) return g;
        }
        return null;
      }
      for (int i = 0; i < lefts.Length; i++)
        if (ColumnRect(i, lefts).Contains(p) && (i < frozen || p.X >= frozenWidth)) return grid.shownColumns[i];
      return null;
    }

    /// <summary>The column or group whose right edge is at p.X (within 3 pixels).</summary>
    object EdgeAt(Point p) {
      int frozenWidth;
      int[] lefts = Lefts(out frozenWidth);
      if (p.Y < groupRowHeight) {
        foreach (UltraGridGroup g in grid.Band0.groupOrder) {
          Rectangle r; bool fz;
          if (GroupRect(g, lefts, out r, out fz) && Math.Abs(p.X - r.Right) <= 3) return g;
        }
        return null;
      }
      for (int i = 0; i < lefts.Length; i++) {
        int right = lefts[i] + Width(i);
        if (Math.Abs(p.X - right) <= 3 && right > 0) return grid.shownColumns[i];
      }
      return null;
    }

    // ---- painting ----

    protected override void OnPaint(PaintEventArgs e) {
      Graphics g = e.Graphics;
      g.Clear(BackColor);
      if (grid.shownColumns.Count == 0) return;
      int frozenWidth;
      int[] lefts = Lefts(out frozenWidth);
      int frozen = FrozenCount;
      for (int pass = 0; pass < 2; pass++) {
        // Scrolled headers first (clipped right of the frozen ones), then the frozen headers.
        g.ResetClip();
        if (pass == 0) g.SetClip(new Rectangle(frozenWidth, 0, Math.Max(0, ClientSize.Width - frozenWidth), ClientSize.Height));
        if (groupRowHeight > 0)
          foreach (UltraGridGroup grp in grid.Band0.groupOrder) {
            Rectangle r; bool fz;
            if (!GroupRect(grp, lefts, out r, out fz) || fz != (pass == 1)) continue;
            PaintHeader(g, r, grp.Header.Caption, GroupFont(grp), grp.Header.Appearance, false, false, HorizontalAlignment.Center, grp);
          }
        if (columnRowHeight > 0)
          for (int i = 0; i < lefts.Length; i++) {
            if ((i < frozen) != (pass == 1)) continue;
            UltraGridColumn c = grid.shownColumns[i];
            PaintHeader(g, ColumnRect(i, lefts), c.Header.Caption, HeaderFont(c), c.Header.Appearance, Rotated(c), true,
              HorizontalAlignment.Left, c);
          }
      }
      g.ResetClip();
      if (dragging && dropX >= 0) {
        using (Pen pen = new Pen(Color.Red, 2)) g.DrawLine(pen, dropX, 0, dropX, Height);
      }
    }

    void PaintHeader(Graphics g, Rectangle r, string caption, Font font, Appearance look, bool rotated, bool column,
                     HorizontalAlignment defaultAlign, object key) {
      if (r.Width <= 0 || r.Height <= 0) return;
      Appearance general = grid.DisplayLayout.Override.HeaderAppearance;
      Color back = UltraGrid.BackOf(SystemColors.Control, general, look);
      Color fore = UltraGrid.ForeOf(SystemColors.ControlText, general, look);
      using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width, r.Height + 1), ControlPaint.Light(back, 0.5f), back, LinearGradientMode.Vertical))
        g.FillRectangle(b, r);
      g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
      Rectangle t = Rectangle.Inflate(r, -3, -2);
      if (column) {
        int k = grid.sortKeys.FindIndex(s => s.Key == ((UltraGridColumn)key).Key);
        if (k >= 0) {
          bool desc = grid.sortKeys[k].Value;
          int x = r.Right - 10, y = r.Y + 4;
          Point[] tri = desc ? new Point[] { new Point(x, y), new Point(x + 6, y), new Point(x + 3, y + 4) }
                             : new Point[] { new Point(x, y + 4), new Point(x + 6, y + 4), new Point(x + 3, y) };
          g.FillPolygon(Brushes.DimGray, tri);
        }
      }
      if (rotated) {
        GraphicsState state = g.Save();
        g.IntersectClip(r);
        g.TranslateTransform(t.X + (t.Width - font.Height) / 2f, t.Bottom);
        g.RotateTransform(-90);
        using (SolidBrush brush = new SolidBrush(fore))
          g.DrawString(OneLine(caption), font, brush, new PointF(0, 0));
        g.Restore(state);
        return;
      }
      HorizontalAlignment h = UltraGrid.AlignOf(defaultAlign, general, look);
      TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix
        | (look != null && look.TextVAlign.ToString() == "Bottom" && column ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter)
        | (h == HorizontalAlignment.Right ? TextFormatFlags.Right : h == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
      TextRenderer.DrawText(g, caption ?? string.Empty, font, t, fore, flags);
    }

    // ---- mouse ----

    Point ToGrid(Point p) { return new Point(p.X + Left, p.Y + Top); }

    protected override void OnMouseDown(MouseEventArgs e) {
      base.OnMouseDown(e);
      if (e.Button == MouseButtons.Left) {
        pressPoint = e.Location;
        object edge = EdgeAt(e.Location);
        resizing = edge != null && grid.DisplayLayout.Override.AllowColSizing == AllowColSizing.Free;
        pressed = resizing ? edge : HitHeader(e.Location);
        if (resizing) pressWidth = edge is UltraGridColumn ? WidthOf((UltraGridColumn)edge) : ((UltraGridGroup)edge).Width;
        dragging = false;
        Capture = true;
      }
      // The program's MouseDown handler gets grid coordinates, as from the grid itself.
      grid.RaiseMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta));
    }

    int WidthOf(UltraGridColumn c) { int i = grid.shownColumns.IndexOf(c); return i >= 0 ? Width(i) : c.Width; }

    protected override void OnMouseMove(MouseEventArgs e) {
      base.OnMouseMove(e);
      if (pressed == null || e.Button != MouseButtons.Left) {
        Cursor = EdgeAt(e.Location) != null ? Cursors.VSplit : Cursors.Default;
        ShowTip(e.Location);
        return;
      }
      int dx = e.X - pressPoint.X;
      if (resizing) {
        int w = Math.Max(2, pressWidth + dx);
        UltraGridColumn c = pressed as UltraGridColumn;
        if (c != null) {
          int i = grid.shownColumns.IndexOf(c);
          if (i >= 0) grid.body.Columns[i].Width = w;
        }
        Invalidate();
        return;
      }
      if (!dragging && Math.Abs(dx) > 4) dragging = true;
      if (dragging) {
        object target = HitHeader(new Point(e.X, pressed is UltraGridGroup ? 1 : groupRowHeight + 1));
        dropX = -1;
        Rectangle r;
        if (TargetRect(target, out r)) dropX = e.X < r.X + r.Width / 2 ? r.X : r.Right - 1;
        Invalidate();
      }
    }

    bool TargetRect(object target, out Rectangle r) {
      int frozenWidth;
      int[] lefts = Lefts(out frozenWidth);
      r = Rectangle.Empty;
      UltraGridColumn c = target as UltraGridColumn;
      if (c != null) { int i = grid.shownColumns.IndexOf(c); if (i < 0) return false; r = ColumnRect(i, lefts); return true; }
      UltraGridGroup g = target as UltraGridGroup;
      bool fz;
      return g != null && GroupRect(g, lefts, out r, out fz);
    }

    protected override void OnMouseUp(MouseEventArgs e) {
      base.OnMouseUp(e);
      if (e.Button != MouseButtons.Left || pressed == null) return;
      object what = pressed;
      pressed = null;
      Capture = false;
      dropX = -1;
      int dx = e.X - pressPoint.X;
      if (resizing) {
        resizing = false;
        int w = Math.Max(1, pressWidth + dx);
        if (what is UltraGridColumn) grid.UserSizedColumn((UltraGridColumn)what, w);
        else grid.UserSizedGroup((UltraGridGroup)what, w);
        return;
      }
      if (dragging) {
        dragging = false;
        object target = HitHeader(new Point(e.X, what is UltraGridGroup ? 1 : groupRowHeight + 1));
        Rectangle r;
        if (target == null || !TargetRect(target, out r)) { Invalidate(); return; }
        bool after = e.X >= r.X + r.Width / 2;
        if (what is UltraGridColumn && target is UltraGridColumn) grid.UserMovedColumn((UltraGridColumn)what, (UltraGridColumn)target, after);
        else if (what is UltraGridGroup && target is UltraGridGroup) grid.UserMovedGroup((UltraGridGroup)what, (UltraGridGroup)target, after);
        Invalidate();
        return;
      }
      UltraGridColumn col = what as UltraGridColumn;
      if (col != null) grid.UserSorted(col, (ModifierKeys & Keys.Control) != 0 && grid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.SortMulti);
    }

    void ShowTip(Point p) {
      object hit = HitHeader(p);
      if (hit == tipFor) return;
      tipFor = hit;
      UltraGridColumn c = hit as UltraGridColumn;
      tip.SetToolTip(this, c != null && !string.IsNullOrEmpty(c.Header.ToolTipText) ? c.Header.ToolTipText : null);
    }

    protected override void Dispose(bool disposing) {
      if (disposing) tip.Dispose();
      base.Dispose(disposing);
    }
  }
}
