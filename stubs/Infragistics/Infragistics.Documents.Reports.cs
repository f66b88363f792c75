// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// A report is a list of sections; Publish lays them out into pages (header, footer, page numbers,
// grid tables, drawings) and writes the pages as PDF with PDFsharp or as an XPS package with
// System.IO.Packaging. Units are points (1/72 inch).
#pragma warning disable
namespace Infragistics.Documents.Reports.Graphics {
  public class Font {
    public Font(string name, float size) { Name = name; Size = size; }
    public string Name { get; private set; }
    public float Size { get; private set; }
    public bool Bold { get; set; }
    public bool Italic { get; set; }
  }
  public class Brush {
    public Brush(global::System.Drawing.Color color) { Color = color; }
    public global::System.Drawing.Color Color { get; private set; }
  }
  public static class Brushes {
    public static Brush Black { get { return new Brush(global::System.Drawing.Color.Black); } }
  }
  public static class Fonts {
    public static Font Arial { get { return new Font("Arial", 10f); } }
  }
}
namespace Infragistics.Documents.Reports.Report {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Linq;
  using Infragistics.Documents.Reports.Report.Section;
  using Infragistics.Documents.Reports.Report.Text;

  public enum Alignment { Left, Center, Right }
  public enum FileFormat { PDF, XPS }
  public interface ICanvas {
    Paddings Paddings { get; set; }
    /// <summary>A surface in points the size of the page; what is drawn on it is placed in the canvas area.</summary>
    System.Drawing.Graphics CreateGraphics();
  }
  public class Margins {
    public Margins() {}
    public Margins(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
    public int Left { get; set; }
    public int Right { get; set; }
    public int Top { get; set; }
    public int Bottom { get; set; }
    public int All { set { Left = Right = Top = Bottom = value; } }
  }
  public class Paddings {
    public Paddings() {}
    public Paddings(int horizontal, int vertical) { Horizontal = horizontal; Vertical = vertical; }
    public int Horizontal { get; set; }
    public int Vertical { get; set; }
  }
  public class PageMargins : Margins {
    public PageMargins() {}
    public PageMargins(int left, int right, int top, int bottom) : base(left, right, top, bottom) {}
  }
  public enum PageNumberFormat { Arabic }
  public enum PageOrientation { Portrait, Landscape }
  public class PageSize {
    public PageSize(float width, float height) { Width = width; Height = height; }
    public float Width { get; private set; }
    public float Height { get; private set; }
    public static PageSize Letter { get { return new PageSize(612, 792); } }
  }
  public class Report {
    private readonly ReportInfo info = new ReportInfo();
    internal readonly List<Section.Section> Sections = new List<Section.Section>();
    public Report() {}
    public ReportInfo Info { get { return info; } }
    public virtual ISection AddSection() {
      Section.Section s = new Section.Section();
      Sections.Add(s);
      return s;
    }
    public virtual void Publish(string fileName, FileFormat format) {
      List<Page> pages = new Layout().Run(this);
      if (format == FileFormat.XPS) XpsWriter.Write(fileName, pages);
      else PdfWriter.Write(fileName, pages, info);
    }
  }
  public class ReportInfo {
    public ReportInfo() {}
    public string Author { get; set; }
    public string Title { get; set; }
  }
  public class TextAlignment {
    public TextAlignment(Alignment horizontal) { Horizontal = horizontal; }
    public Alignment Horizontal { get; private set; }
  }

  internal class Canvas : ICanvas {
    internal const float Scale = 2f;
    internal Bitmap Bitmap;
    public Paddings Paddings { get; set; }
    internal Canvas(PageSize size) {
      Paddings = new Paddings();
      Bitmap = new Bitmap((int)(size.Width * Scale), (int)(size.Height * Scale));
      Bitmap.SetResolution(72 * Scale, 72 * Scale);
    }
    public System.Drawing.Graphics CreateGraphics() {
      System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(Bitmap);
      g.ScaleTransform(Scale, Scale);
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
      return g;
    }
    // The part of the surface that was drawn on: neither transparent nor plain white.
    internal Rectangle DrawnBounds() {
      int minX = int.MaxValue, minY = int.MaxValue, maxX = -1, maxY = -1;
      BitmapData data = Bitmap.LockBits(new Rectangle(0, 0, Bitmap.Width, Bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
      try {
        int[] line = new int[Bitmap.Width];
        for (int y = 0; y < Bitmap.Height; y++) {
          System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, line, 0, Bitmap.Width);
          for (int x = 0; x < Bitmap.Width; x++) {
            int argb = line[x];
            if ((argb >> 24) == 0 || (argb | 0) == unchecked((int)0xFFFFFFFF)) continue;
            if (x < minX) minX = x; if (x > maxX) maxX = x;
            if (y < minY) minY = y; if (y > maxY) maxY = y;
          }
        }
      } finally { Bitmap.UnlockBits(data); }
      if (maxX < 0) return Rectangle.Empty;
      return Rectangle.FromLTRB(Math.Max(0, minX - 2), Math.Max(0, minY - 2), Math.Min(Bitmap.Width, maxX + 3), Math.Min(Bitmap.Height, maxY + 3));
    }
  }

  // ---- Laid-out pages: what the PDF and XPS writers draw ----
  internal abstract class PageItem {}
  internal class TextItem : PageItem {
    public float X, Y; // top left
    public string Text; public string FontName; public float Size; public bool Bold, Italic; public Color Color;
    public float Angle; // degrees clockwise about (X, Y); -90 reads upwards
  }
  internal class RectItem : PageItem {
    public float X, Y, W, H; public Color Fill = Color.Empty; public Color Stroke = Color.Empty; public float StrokeWidth = 0.5f;
  }
  internal class ImageItem : PageItem {
    public float X, Y, W, H; public byte[] Png; public int PixelWidth, PixelHeight;
  }
  internal class Page {
    public float Width, Height;
    public readonly List<PageItem> Items = new List<PageItem>();
  }

  /// <summary>Something a section flows onto its pages.</summary>
  internal interface ISectionContent {
    void Place(Layout layout);
  }

  /// <summary>A table flowed onto pages; its header rows come again at the top of each page. The tables
  /// Beside it hold the same rows' other columns: each page of rows is followed by a page of each of theirs.</summary>
  internal class TableContent : ISectionContent {
    internal class Cell {
      public string Text; public float X, Width; public Color Back = Color.Empty; public bool Bold, Italic, Rotated; public Alignment Align;
    }
    internal class Row {
      public readonly List<Cell> Cells = new List<Cell>();
    }
    public readonly List<Row> HeaderRows = new List<Row>();
    public readonly List<Row> Rows = new List<Row>();
    public readonly List<TableContent> Beside = new List<TableContent>();
    public float FontSize = 8f;
    public string FontName = "Arial";

    private float RowHeight(Row row) {
      int lines = 1;
      float turned = 0;
      foreach (Cell c in row.Cells) {
        if (c.Rotated) turned = Math.Max(turned, FontFiles.Measure(OneLine(c.Text), FontName, FontSize, c.Bold) + 8f);
        else lines = Math.Max(lines, (c.Text ?? "").Split('\n').Length);
      }
      return Math.Max(turned, lines * FontSize * 1.2f + 4f);
    }

    private static string OneLine(string text) { return (text ?? "").Replace("\r", "").Replace('\n', ' ').Trim(); }

    public void Place(Layout layout) {
      List<TableContent> parts = new List<TableContent> { this };
      parts.AddRange(Beside);
      // A row is as high as its highest part, so the parts break their pages at the same rows.
      float[] height = Enumerable.Range(0, Rows.Count).Select(i => parts.Max(p => p.RowHeight(p.Rows[i]))).ToArray();
      float headers = parts.Max(p => p.TotalHeight(p.HeaderRows));
      layout.EnsureRoom(headers + (Rows.Count > 0 ? height[0] : 0));
      int start = 0;
      do {
        int end = start;
        for (float y = layout.Cursor + headers; end < Rows.Count && (end == start || y + height[end] <= layout.ContentBottom); end++) y += height[end];
        for (int p = 0; p < parts.Count; p++) {
          if (p > 0) layout.NewPage();
          foreach (Row h in parts[p].HeaderRows) parts[p].DrawRow(layout, h, true, parts[p].RowHeight(h));
          for (int i = start; i < end; i++) parts[p].DrawRow(layout, parts[p].Rows[i], false, height[i]);
        }
        start = end;
        if (start < Rows.Count) layout.NewPage();
      } while (start < Rows.Count);
    }

    private float TotalHeight(List<Row> rows) { float t = 0; foreach (Row r in rows) t += RowHeight(r); return t; }

    private void DrawRow(Layout layout, Row row, bool header, float h) {
      float y = layout.Cursor;
      foreach (Cell c in row.Cells) {
        float x = layout.ContentLeft + c.X;
        layout.Page.Items.Add(new RectItem { X = x, Y = y, W = c.Width, H = h, Fill = c.Back, Stroke = header ? Color.Gray : Color.LightGray });
        if (c.Rotated) {
          // Read upwards from the bottom of the cell, centred across it.
          string turned = FontFiles.Fit(OneLine(c.Text), FontName, FontSize, c.Bold, h - 6f);
          layout.Page.Items.Add(new TextItem { X = x + (c.Width - FontSize * 1.2f) / 2, Y = y + h - 3f, Angle = -90, Text = turned, FontName = FontName, Size = FontSize, Bold = c.Bold, Italic = c.Italic, Color = Color.Black });
          continue;
        }
        string[] lines = (c.Text ?? "").Split('\n');
        for (int i = 0; i < lines.Length; i++) {
          string text = FontFiles.Fit(lines[i].Trim('\r'), FontName, FontSize, c.Bold, c.Width - 4f);
          if (text.Length == 0) continue;
          float w = FontFiles.Measure(text, FontName, FontSize, c.Bold);
          float tx = c.Align == Alignment.Right ? x + c.Width - 2f - w : c.Align == Alignment.Center ? x + (c.Width - w) / 2 : x + 2f;
          layout.Page.Items.Add(new TextItem { X = tx, Y = y + 2f + i * FontSize * 1.2f, Text = text, FontName = FontName, Size = FontSize, Bold = c.Bold, Italic = c.Italic, Color = Color.Black });
        }
      }
      layout.Cursor += h;
    }
  }

  /// <summary>A canvas gets a page of its own (or the rest of the current one if it is empty).</summary>
  internal class CanvasContent : ISectionContent {
    private readonly Canvas canvas;
    internal CanvasContent(Canvas canvas) { this.canvas = canvas; }
    public void Place(Layout layout) {
      if (layout.Cursor > layout.ContentTop) layout.NewPage();
      Rectangle drawn = canvas.DrawnBounds();
      if (drawn.IsEmpty) return;
      Paddings p = canvas.Paddings ?? new Paddings();
      float areaX = layout.ContentLeft + p.Horizontal, areaY = layout.Cursor + p.Vertical;
      float areaW = layout.ContentWidth - 2 * p.Horizontal, areaH = layout.ContentBottom - layout.Cursor - 2 * p.Vertical;
      float w = drawn.Width / Canvas.Scale, h = drawn.Height / Canvas.Scale;
      // Shrunk to the canvas area when bigger, keeping its shape; never enlarged.
      float k = Math.Min(1f, Math.Min(areaW / w, areaH / h));
      byte[] png;
      using (Bitmap part = canvas.Bitmap.Clone(drawn, PixelFormat.Format32bppArgb))
      using (MemoryStream ms = new MemoryStream()) {
        part.SetResolution(96, 96);
        part.Save(ms, ImageFormat.Png);
        png = ms.ToArray();
      }
      layout.Page.Items.Add(new ImageItem { X = areaX, Y = areaY, W = w * k, H = h * k, Png = png, PixelWidth = drawn.Width, PixelHeight = drawn.Height });
      layout.Cursor = areaY + h * k + p.Vertical;
    }
  }

  /// <summary>Lays the report's sections out into pages.</summary>
  internal class Layout {
    private readonly List<Page> pages = new List<Page>();
    private Section.Section section;
    private List<Page> sectionPages;
    internal Page Page;
    internal float Cursor, ContentLeft, ContentTop, ContentWidth, ContentBottom;

    internal List<Page> Run(Report report) {
      int pageNumber = 0;
      foreach (Section.Section s in report.Sections) {
        section = s;
        sectionPages = new List<Page>();
        PageSize size = s.PageSize;
        Margins m = s.PageMargins ?? new Margins();
        ContentLeft = m.Left;
        ContentWidth = size.Width - m.Left - m.Right;
        ContentTop = m.Top + (s.Header != null ? s.Header.Height : 0);
        ContentBottom = size.Height - m.Bottom - (s.Footer != null ? s.Footer.Height : 0);
        NewPage();
        foreach (ISectionContent content in s.Contents) content.Place(this);
        // A section with page numbering counts its own pages from its start number.
        if (s.PageNumbering != null) pageNumber = s.PageNumbering.Start - 1;
        for (int i = 0; i < sectionPages.Count; i++) {
          pageNumber++;
          Page page = sectionPages[i];
          if (s.Header != null && (i == 0 || s.Header.Repeat))
            DrawTexts(page, s.Header.Texts, m.Left, m.Top, ContentWidth, pageNumber);
          if (s.Footer != null)
            DrawTexts(page, s.Footer.Texts, m.Left, size.Height - m.Bottom - s.Footer.Height, ContentWidth, pageNumber);
        }
        pages.AddRange(sectionPages);
      }
      return pages;
    }

    internal void NewPage() {
      Page = new Page { Width = section.PageSize.Width, Height = section.PageSize.Height };
      sectionPages.Add(Page);
      Cursor = ContentTop;
    }
    internal bool Fits(float height) { return Cursor + height <= ContentBottom || Cursor <= ContentTop; }
    internal void EnsureRoom(float height) { if (!Fits(height)) NewPage(); }

    private static void DrawTexts(Page page, List<TextElement> texts, float left, float top, float width, int pageNumber) {
      foreach (TextElement t in texts) {
        string s = t.Compose(pageNumber);
        if (s.Length == 0) continue;
        global::Infragistics.Documents.Reports.Graphics.Font f = t.Style != null && t.Style.Font != null ? t.Style.Font : global::Infragistics.Documents.Reports.Graphics.Fonts.Arial;
        Color color = t.Style != null && t.Style.Brush != null ? t.Style.Brush.Color : Color.Black;
        Margins tm = t.Margins ?? new Margins();
        float x0 = left + t.X + tm.Left, w = width - t.X - tm.Left - tm.Right;
        float tw = FontFiles.Measure(s, f.Name, f.Size, f.Bold);
        Alignment a = t.Alignment != null ? t.Alignment.Horizontal : Alignment.Left;
        float x = a == Alignment.Center ? x0 + (w - tw) / 2 : a == Alignment.Right ? x0 + w - tw : x0;
        page.Items.Add(new TextItem { X = x, Y = top + t.Y + tm.Top, Text = s, FontName = f.Name, Size = f.Size, Bold = f.Bold, Italic = f.Italic, Color = color });
      }
    }
  }

  /// <summary>Font files and text measuring, shared by the layout and both writers.</summary>
  internal static class FontFiles {
    private static readonly object gate = new object();
    private static PdfSharp.Drawing.XGraphics measure;

    private static readonly string[] Dirs = {
      Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
      "/usr/share/fonts/truetype/liberation", "/usr/share/fonts/truetype/liberation2", "/usr/share/fonts/truetype/dejavu" };
    private static readonly string[][] Faces = {
      new[] { "arial.ttf", "LiberationSans-Regular.ttf", "DejaVuSans.ttf" },
      new[] { "arialbd.ttf", "LiberationSans-Bold.ttf", "DejaVuSans-Bold.ttf" },
      new[] { "ariali.ttf", "LiberationSans-Italic.ttf", "DejaVuSans-Oblique.ttf" },
      new[] { "arialbi.ttf", "LiberationSans-BoldItalic.ttf", "DejaVuSans-BoldOblique.ttf" } };

    /// <summary>The font file for a face: the first of Arial, Liberation Sans, DejaVu Sans found. Every family maps onto it.</summary>
    internal static string FontFile(bool bold, bool italic) {
      string[] names = Faces[(bold ? 1 : 0) + (italic ? 2 : 0)];
      foreach (string name in names)
        foreach (string dir in Dirs) {
          if (string.IsNullOrEmpty(dir)) continue;
          string path = Path.Combine(dir, name);
          if (File.Exists(path)) return path;
        }
      throw new FileNotFoundException("No font file found for the report text (Arial, Liberation Sans or DejaVu Sans).");
    }

    private class Resolver : PdfSharp.Fonts.IFontResolver {
      public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) {
        // The family name asked for is ignored, so every font, whatever its Name, is drawn from
        // the same Arial, Liberation Sans or DejaVu Sans file for its bold and italic; the
        // Infragistics report engine draws text in the family the Font names.
        return new PdfSharp.Fonts.FontResolverInfo(FontFile(bold, italic));
      }
      public byte[] GetFont(string faceName) { return File.ReadAllBytes(faceName); }
    }

    internal static void EnsureResolver() {
      lock (gate) {
        if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null)
          PdfSharp.Fonts.GlobalFontSettings.FontResolver = new Resolver();
      }
    }

    internal static PdfSharp.Drawing.XFont XFont(string name, float size, bool bold, bool italic) {
      EnsureResolver();
      PdfSharp.Drawing.XFontStyleEx style = (bold ? PdfSharp.Drawing.XFontStyleEx.Bold : 0) | (italic ? PdfSharp.Drawing.XFontStyleEx.Italic : 0);
      return new PdfSharp.Drawing.XFont(name ?? "Arial", size, style);
    }

    internal static float Measure(string text, string name, float size, bool bold) {
      lock (gate) {
        if (measure == null) {
          EnsureResolver();
          measure = PdfSharp.Drawing.XGraphics.CreateMeasureContext(new PdfSharp.Drawing.XSize(2000, 2000), PdfSharp.Drawing.XGraphicsUnit.Point, PdfSharp.Drawing.XPageDirection.Downwards);
        }
        return (float)measure.MeasureString(text, XFont(name, size, bold, false)).Width;
      }
    }

    /// <summary>Distance from the top of a line to its baseline.</summary>
    internal static float Ascent(string name, float size, bool bold, bool italic) {
      PdfSharp.Drawing.XFont f = XFont(name, size, bold, italic);
      return (float)f.Metrics.Ascent * size / f.Metrics.UnitsPerEm;
    }

    /// <summary>The text, cut short with "..." where it is wider than width.</summary>
    internal static string Fit(string text, string name, float size, bool bold, float width) {
      if (Measure(text, name, size, bold) <= width) return text;
      for (int n = text.Length - 1; n > 0; n--) {
        string s = text.Substring(0, n) + "...";
        if (Measure(s, name, size, bold) <= width) return s;
      }
      return "";
    }
  }

  internal static class PdfWriter {
    internal static void Write(string fileName, List<Page> pages, ReportInfo info) {
      FontFiles.EnsureResolver();
      using (PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument()) {
        if (info.Author != null) doc.Info.Author = info.Author;
        if (info.Title != null) doc.Info.Title = info.Title;
        // A PDF needs a page; a report with no sections gives one empty Letter page.
        if (pages.Count == 0) pages = new List<Page> { new Page { Width = 612, Height = 792 } };
        foreach (Page page in pages) {
          PdfSharp.Pdf.PdfPage pdfPage = doc.AddPage();
          pdfPage.Width = PdfSharp.Drawing.XUnit.FromPoint(page.Width);
          pdfPage.Height = PdfSharp.Drawing.XUnit.FromPoint(page.Height);
          using (PdfSharp.Drawing.XGraphics g = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage)) {
            foreach (PageItem item in page.Items) Draw(g, item);
          }
        }
        doc.Save(fileName);
      }
    }

    private static PdfSharp.Drawing.XColor X(Color c) { return PdfSharp.Drawing.XColor.FromArgb(255, c.R, c.G, c.B); }

    private static void Draw(PdfSharp.Drawing.XGraphics g, PageItem item) {
      RectItem r = item as RectItem;
      if (r != null) {
        PdfSharp.Drawing.XPen pen = r.Stroke.IsEmpty ? null : new PdfSharp.Drawing.XPen(X(r.Stroke), r.StrokeWidth);
        PdfSharp.Drawing.XBrush brush = r.Fill.IsEmpty ? null : new PdfSharp.Drawing.XSolidBrush(X(r.Fill));
        if (pen != null || brush != null) g.DrawRectangle(pen, brush, r.X, r.Y, r.W, r.H);
        return;
      }
      TextItem t = item as TextItem;
      if (t != null) {
        PdfSharp.Drawing.XGraphicsState state = g.Save();
        g.TranslateTransform(t.X, t.Y);
        g.RotateTransform(t.Angle);
        g.DrawString(t.Text, FontFiles.XFont(t.FontName, t.Size, t.Bold, t.Italic), new PdfSharp.Drawing.XSolidBrush(X(t.Color)), 0, 0, PdfSharp.Drawing.XStringFormats.TopLeft);
        g.Restore(state);
        return;
      }
      ImageItem i = item as ImageItem;
      if (i != null) {
        using (MemoryStream ms = new MemoryStream(i.Png))
        using (PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromStream(ms)) {
          g.DrawImage(img, i.X, i.Y, i.W, i.H);
        }
      }
    }
  }

  /// <summary>Writes the pages as an XPS package: a fixed document sequence with one fixed page per page.</summary>
  internal static class XpsWriter {
    private const string Ns = "http://schemas.microsoft.com/xps/2005/06";
    private const float Dip = 96f / 72f;

    internal static void Write(string fileName, List<Page> pages) {
      if (File.Exists(fileName)) File.Delete(fileName);
      using (System.IO.Packaging.Package package = System.IO.Packaging.Package.Open(fileName, FileMode.Create)) {
        Uri seqUri = new Uri("/FixedDocumentSequence.fdseq", UriKind.Relative);
        Uri docUri = new Uri("/Documents/1/FixedDocument.fdoc", UriKind.Relative);
        System.IO.Packaging.PackagePart seq = package.CreatePart(seqUri, "application/vnd.ms-package.xps-fixeddocumentsequence+xml");
        WriteXml(seq, w => {
          w.WriteStartElement("FixedDocumentSequence", Ns);
          w.WriteStartElement("DocumentReference", Ns);
          w.WriteAttributeString("Source", docUri.ToString());
          w.WriteEndElement();
          w.WriteEndElement();
        });
        package.CreateRelationship(seqUri, System.IO.Packaging.TargetMode.Internal, "http://schemas.microsoft.com/xps/2005/06/fixedrepresentation");

        Dictionary<string, Uri> fontParts = new Dictionary<string, Uri>();
        List<Uri> pageUris = new List<Uri>();
        int imageCount = 0;
        if (pages.Count == 0) pages = new List<Page> { new Page { Width = 612, Height = 792 } };
        for (int p = 0; p < pages.Count; p++) {
          Page page = pages[p];
          Uri pageUri = new Uri("/Documents/1/Pages/" + (p + 1) + ".fpage", UriKind.Relative);
          pageUris.Add(pageUri);
          System.IO.Packaging.PackagePart part = package.CreatePart(pageUri, "application/vnd.ms-package.xps-fixedpage+xml");
          HashSet<Uri> resources = new HashSet<Uri>();
          WriteXml(part, w => {
            w.WriteStartElement("FixedPage", Ns);
            w.WriteAttributeString("Width", F(page.Width * Dip));
            w.WriteAttributeString("Height", F(page.Height * Dip));
            w.WriteAttributeString("xml", "lang", null, "en-US");
            foreach (PageItem item in page.Items) {
              RectItem r = item as RectItem;
              if (r != null) {
                if (r.Fill.IsEmpty && r.Stroke.IsEmpty) continue;
                w.WriteStartElement("Path", Ns);
                w.WriteAttributeString("Data", RectData(r.X, r.Y, r.W, r.H));
                if (!r.Fill.IsEmpty) w.WriteAttributeString("Fill", C(r.Fill));
                if (!r.Stroke.IsEmpty) { w.WriteAttributeString("Stroke", C(r.Stroke)); w.WriteAttributeString("StrokeThickness", F(r.StrokeWidth * Dip)); }
                w.WriteEndElement();
                continue;
              }
              TextItem t = item as TextItem;
              if (t != null) {
                string file = FontFiles.FontFile(t.Bold, t.Italic);
                Uri fontUri;
                if (!fontParts.TryGetValue(file, out fontUri)) {
                  fontUri = new Uri("/Resources/Fonts/" + Path.GetFileName(file), UriKind.Relative);
                  System.IO.Packaging.PackagePart fp = package.CreatePart(fontUri, "application/vnd.ms-opentype");
                  using (Stream s = fp.GetStream(FileMode.Create)) { byte[] b = File.ReadAllBytes(file); s.Write(b, 0, b.Length); }
                  fontParts[file] = fontUri;
                }
                resources.Add(fontUri);
                w.WriteStartElement("Glyphs", Ns);
                // Laid out from (0, 0), then turned by Angle and moved to (X, Y).
                double a = t.Angle * Math.PI / 180;
                w.WriteAttributeString("RenderTransform", string.Join(",", new[] { Math.Cos(a), Math.Sin(a), -Math.Sin(a), Math.Cos(a), t.X * Dip, t.Y * Dip }.Select(v => F((float)v))));
                w.WriteAttributeString("OriginX", "0");
                w.WriteAttributeString("OriginY", F(FontFiles.Ascent(t.FontName, t.Size, t.Bold, t.Italic) * Dip));
                w.WriteAttributeString("FontRenderingEmSize", F(t.Size * Dip));
                w.WriteAttributeString("FontUri", fontUri.ToString());
                w.WriteAttributeString("UnicodeString", t.Text.StartsWith("{") ? "{}" + t.Text : t.Text);
                w.WriteAttributeString("Fill", C(t.Color));
                w.WriteEndElement();
                continue;
              }
              ImageItem i = item as ImageItem;
              if (i != null) {
                Uri imageUri = new Uri("/Resources/Images/" + (++imageCount) + ".png", UriKind.Relative);
                System.IO.Packaging.PackagePart ip = package.CreatePart(imageUri, "image/png");
                using (Stream s = ip.GetStream(FileMode.Create)) s.Write(i.Png, 0, i.Png.Length);
                resources.Add(imageUri);
                w.WriteStartElement("Path", Ns);
                w.WriteAttributeString("Data", RectData(i.X, i.Y, i.W, i.H));
                w.WriteStartElement("Path.Fill", Ns);
                w.WriteStartElement("ImageBrush", Ns);
                w.WriteAttributeString("ImageSource", imageUri.ToString());
                w.WriteAttributeString("Viewbox", "0,0," + i.PixelWidth + "," + i.PixelHeight);
                w.WriteAttributeString("ViewboxUnits", "Absolute");
                w.WriteAttributeString("Viewport", F(i.X * Dip) + "," + F(i.Y * Dip) + "," + F(i.W * Dip) + "," + F(i.H * Dip));
                w.WriteAttributeString("ViewportUnits", "Absolute");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
              }
            }
            w.WriteEndElement();
          });
          foreach (Uri res in resources)
            part.CreateRelationship(res, System.IO.Packaging.TargetMode.Internal, "http://schemas.microsoft.com/xps/2005/06/required-resource");
        }
        System.IO.Packaging.PackagePart doc = package.CreatePart(docUri, "application/vnd.ms-package.xps-fixeddocument+xml");
        WriteXml(doc, w => {
          w.WriteStartElement("FixedDocument", Ns);
          foreach (Uri u in pageUris) {
            w.WriteStartElement("PageContent", Ns);
            w.WriteAttributeString("Source", u.ToString());
            w.WriteEndElement();
          }
          w.WriteEndElement();
        });
      }
    }

    private static void WriteXml(System.IO.Packaging.PackagePart part, Action<System.Xml.XmlWriter> body) {
      using (Stream s = part.GetStream(FileMode.Create))
      using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(s, new System.Xml.XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) })) {
        w.WriteStartDocument();
        body(w);
        w.WriteEndDocument();
      }
    }

    private static string F(float v) { return v.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture); }
    private static string C(Color c) { return "#FF" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2"); }
    private static string RectData(float x, float y, float w, float h) {
      return "M " + F(x * Dip) + "," + F(y * Dip) + " L " + F((x + w) * Dip) + "," + F(y * Dip) + " " + F((x + w) * Dip) + "," + F((y + h) * Dip) + " " + F(x * Dip) + "," + F((y + h) * Dip) + " Z";
    }
  }
}
namespace Infragistics.Documents.Reports.Report.Section {
  using System.Collections.Generic;
  using Infragistics.Documents.Reports.Report.Text;

  public interface ISection {
    PageNumbering PageNumbering { get; set; }
    ISectionHeader AddHeader();
    ISectionFooter AddFooter();
    PageOrientation PageOrientation { get; set; }
    Margins PageMargins { get; set; }
    /// <summary>The page size as turned by PageOrientation.</summary>
    PageSize PageSize { get; }
    ICanvas AddCanvas();
  }
  public interface ISectionFooter {
    float Height { get; set; }
    IText AddText(float x, float y);
  }
  public interface ISectionHeader {
    float Height { get; set; }
    bool Repeat { get; set; }
    IText AddText(float x, float y);
  }
  public class PageNumbering {
    public PageNumbering() { Start = 1; }
    public int Start { get; set; }
  }

  internal class Section : ISection {
    internal readonly List<ISectionContent> Contents = new List<ISectionContent>();
    internal SectionBand Header, Footer;
    private PageSize baseSize = PageSize.Letter;
    public PageNumbering PageNumbering { get; set; }
    public PageOrientation PageOrientation { get; set; }
    public Margins PageMargins { get; set; } = new Margins(36, 36, 36, 36);
    public PageSize PageSize {
      get {
        float small = System.Math.Min(baseSize.Width, baseSize.Height), large = System.Math.Max(baseSize.Width, baseSize.Height);
        return PageOrientation == PageOrientation.Landscape ? new PageSize(large, small) : new PageSize(small, large);
      }
    }
    public ISectionHeader AddHeader() { Header = new SectionBand(); return Header; }
    public ISectionFooter AddFooter() { Footer = new SectionBand(); return Footer; }
    public ICanvas AddCanvas() {
      Canvas c = new Canvas(PageSize);
      Contents.Add(new CanvasContent(c));
      return c;
    }
  }

  /// <summary>A section's header or footer: a band of texts at the top or bottom of its pages.</summary>
  internal class SectionBand : ISectionHeader, ISectionFooter {
    internal readonly List<TextElement> Texts = new List<TextElement>();
    public float Height { get; set; }
    public bool Repeat { get; set; }
    public IText AddText(float x, float y) {
      TextElement t = new TextElement { X = x, Y = y };
      Texts.Add(t);
      return t;
    }
  }
}
namespace Infragistics.Documents.Reports.Report.Text {
  using System.Collections.Generic;
  using System.Text;
  using Infragistics.Documents.Reports.Graphics;

  public interface IText {
    void AddContent(string text);
    TextAlignment Alignment { get; set; }
    void AddPageNumber(PageNumberFormat format);
    Style Style { get; set; }
    Margins Margins { get; set; }
  }
  public class Style {
    public Style(Font font, Brush brush) { Font = font; Brush = brush; }
    public Font Font { get; set; }
    public Brush Brush { get; set; }
  }
  public class TextPattern {
    private readonly Margins margins = new Margins();
    public TextPattern() {}
    public Style Style { get; set; }
    public Margins Margins { get { return margins; } }
    public virtual void Apply(IText text) {
      if (Style != null) text.Style = Style;
      text.Margins = new Margins(margins.Left, margins.Right, margins.Top, margins.Bottom);
    }
  }

  internal class TextElement : IText {
    // Each part is a piece of text, or null for the page number.
    private readonly List<string> parts = new List<string>();
    internal float X, Y;
    public TextAlignment Alignment { get; set; }
    public Style Style { get; set; }
    public Margins Margins { get; set; }
    public void AddContent(string text) { parts.Add(text ?? ""); }
    public void AddPageNumber(PageNumberFormat format) { parts.Add(null); }
    internal string Compose(int pageNumber) {
      StringBuilder sb = new StringBuilder();
      foreach (string p in parts) sb.Append(p ?? pageNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
      return sb.ToString();
    }
  }
}
