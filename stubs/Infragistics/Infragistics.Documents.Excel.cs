// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The workbook is kept in memory as the program fills and restyles it, and Save writes it with
// NPOI: Excel2007 as .xlsx (XSSF), Excel97To2003 as .xls (HSSF).
#pragma warning disable
namespace Infragistics.Documents.Excel {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using NPOI.SS.UserModel;
  using NPOI.HSSF.UserModel;
  using NPOI.XSSF.UserModel;

  public enum CellBorderLineStyle { Default, None, Thin, Medium, Thick, Dotted, Dashed, Double }
  public class CellFill {
    public CellFill() {}
    public static CellFill CreateSolidFill(Color color) { return new CellFillPattern { BackgroundColorInfo = new WorkbookColorInfo(color) }; }
    private static readonly CellFill noColor = new CellFill();
    public static CellFill NoColor { get { return noColor; } }
  }
  public class CellFillPattern : CellFill {
    public CellFillPattern() {}
    public WorkbookColorInfo BackgroundColorInfo { get; set; }
  }
  public class DisplayOptions {
    private readonly FrozenPaneSettings frozenPaneSettings = new FrozenPaneSettings();
    public DisplayOptions() {}
    public bool PanesAreFrozen { get; set; }
    public FrozenPaneSettings FrozenPaneSettings { get { return frozenPaneSettings; } }
  }
  public class DocumentProperties {
    public DocumentProperties() {}
    public string Author { get; set; }
    public string Title { get; set; }
    public string Subject { get; set; }
  }
  public enum ExcelDefaultableBoolean { Default, False, True }
  public class FrozenPaneSettings {
    public FrozenPaneSettings() {}
    public int FrozenRows { get; set; }
    public int FrozenColumns { get; set; }
  }
  public enum HorizontalCellAlignment { Default, General, Left, Center, Right }
  public interface IWorkbookFont {
    ExcelDefaultableBoolean Bold { get; set; }
    /// <summary>Font height in twips (twentieths of a point).</summary>
    int Height { get; set; }
    WorkbookColorInfo ColorInfo { get; set; }
    ExcelDefaultableBoolean Italic { get; set; }
    string Name { get; set; }
  }
  public interface IWorksheetCellFormat {
    WorkbookColorInfo TopBorderColorInfo { get; set; }
    WorkbookColorInfo BottomBorderColorInfo { get; set; }
    WorkbookColorInfo LeftBorderColorInfo { get; set; }
    WorkbookColorInfo RightBorderColorInfo { get; set; }
    CellFill Fill { get; set; }
    int Rotation { get; set; }
    IWorkbookFont Font { get; }
    ExcelDefaultableBoolean WrapText { get; set; }
    int Indent { get; set; }
    VerticalCellAlignment VerticalAlignment { get; set; }
    CellBorderLineStyle BottomBorderStyle { get; set; }
    CellBorderLineStyle TopBorderStyle { get; set; }
    HorizontalCellAlignment Alignment { get; set; }
    CellBorderLineStyle LeftBorderStyle { get; set; }
    CellBorderLineStyle RightBorderStyle { get; set; }
    string FormatString { get; set; }
  }
  public enum VerticalCellAlignment { Default, Top, Center, Bottom }

  internal class WorkbookFont : IWorkbookFont {
    public ExcelDefaultableBoolean Bold { get; set; }
    public int Height { get; set; } = 200;
    public WorkbookColorInfo ColorInfo { get; set; }
    public ExcelDefaultableBoolean Italic { get; set; }
    public string Name { get; set; } = "Arial";
  }
  internal class WorksheetCellFormat : IWorksheetCellFormat {
    private readonly WorkbookFont font = new WorkbookFont();
    public WorkbookColorInfo TopBorderColorInfo { get; set; }
    public WorkbookColorInfo BottomBorderColorInfo { get; set; }
    public WorkbookColorInfo LeftBorderColorInfo { get; set; }
    public WorkbookColorInfo RightBorderColorInfo { get; set; }
    public CellFill Fill { get; set; } = CellFill.NoColor;
    public int Rotation { get; set; }
    public IWorkbookFont Font { get { return font; } }
    public ExcelDefaultableBoolean WrapText { get; set; }
    public int Indent { get; set; }
    public VerticalCellAlignment VerticalAlignment { get; set; }
    public CellBorderLineStyle BottomBorderStyle { get; set; }
    public CellBorderLineStyle TopBorderStyle { get; set; }
    public HorizontalCellAlignment Alignment { get; set; }
    public CellBorderLineStyle LeftBorderStyle { get; set; }
    public CellBorderLineStyle RightBorderStyle { get; set; }
    public string FormatString { get; set; }
  }

  public class Workbook {
    private readonly WorkbookFormat format;
    private readonly WorksheetCollection worksheets;
    private readonly DocumentProperties documentProperties = new DocumentProperties();
    public Workbook() : this(WorkbookFormat.Excel97To2003) {}
    public Workbook(WorkbookFormat format) { this.format = format; worksheets = new WorksheetCollection(this); }
    public WorksheetCollection Worksheets { get { return worksheets; } }
    public DocumentProperties DocumentProperties { get { return documentProperties; } }
    internal WorkbookFormat Format { get { return format; } }

    public virtual void Save(string fileName) {
      IWorkbook wb;
      if (format == WorkbookFormat.Excel2007) {
        XSSFWorkbook xw = new XSSFWorkbook();
        var core = xw.GetProperties().CoreProperties;
        core.Creator = documentProperties.Author;
        core.Title = documentProperties.Title;
        core.Subject = documentProperties.Subject;
        wb = xw;
      } else {
        HSSFWorkbook hw = new HSSFWorkbook();
        hw.CreateInformationProperties();
        // A property left unset must stay out of the summary: the .xls writer fails on a null one.
        if (documentProperties.Author != null) hw.SummaryInformation.Author = documentProperties.Author;
        if (documentProperties.Title != null) hw.SummaryInformation.Title = documentProperties.Title;
        if (documentProperties.Subject != null) hw.SummaryInformation.Subject = documentProperties.Subject;
        wb = hw;
      }
      NpoiWriter writer = new NpoiWriter(wb);
      foreach (Worksheet ws in worksheets) writer.WriteSheet(ws);
      using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) {
        wb.Write(fs);
      }
    }
  }
  public class WorkbookColorInfo {
    public WorkbookColorInfo() {}
    public WorkbookColorInfo(Color color) { Color = color; }
    public Color? Color { get; set; }
  }
  public enum WorkbookFormat { Excel97To2003, Excel2007 }
  public class Worksheet {
    private readonly WorksheetRowCollection rows;
    private readonly WorksheetColumnCollection columns;
    private readonly DisplayOptions displayOptions = new DisplayOptions();
    internal readonly List<int[]> MergedRegions = new List<int[]>();
    internal Worksheet(Workbook workbook, string name) {
      Workbook = workbook; Name = name;
      rows = new WorksheetRowCollection(this);
      columns = new WorksheetColumnCollection(this);
    }
    internal Workbook Workbook { get; private set; }
    public string Name { get; private set; }
    public WorksheetRowCollection Rows { get { return rows; } }
    public WorksheetColumnCollection Columns { get { return columns; } }
    public DisplayOptions DisplayOptions { get { return displayOptions; } }
    /// <summary>Joins the cells of one row from firstColumn to lastColumn into one shown cell.</summary>
    internal void MergeCells(int row, int firstColumn, int lastColumn) {
      if (lastColumn > firstColumn) MergedRegions.Add(new[] { row, firstColumn, lastColumn });
    }
  }
  public class WorksheetCell {
    private IWorksheetCellFormat cellFormat = new WorksheetCellFormat();
    internal WorksheetCell(int columnIndex) { ColumnIndex = columnIndex; }
    public object Value { get; set; }
    public IWorksheetCellFormat CellFormat { get { return cellFormat; } }
    public int ColumnIndex { get; private set; }
  }
  public class WorksheetCellCollection : IEnumerable<WorksheetCell> {
    private readonly SortedDictionary<int, WorksheetCell> cells = new SortedDictionary<int, WorksheetCell>();
    internal WorksheetCellCollection() {}
    // Enumerates a copy, so cells made while walking do not break the walk.
    public IEnumerator<WorksheetCell> GetEnumerator() { return cells.Values.ToList().GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    public WorksheetCell this[int index] {
      get {
        if (index < 0) throw new ArgumentOutOfRangeException("index");
        WorksheetCell cell;
        if (!cells.TryGetValue(index, out cell)) { cell = new WorksheetCell(index); cells[index] = cell; }
        return cell;
      }
    }
    internal int LastIndex { get { return cells.Count == 0 ? -1 : cells.Keys.Last(); } }
  }
  public class WorksheetCollection : IEnumerable<Worksheet> {
    private readonly Workbook workbook;
    private readonly List<Worksheet> sheets = new List<Worksheet>();
    internal WorksheetCollection(Workbook workbook) { this.workbook = workbook; }
    public IEnumerator<Worksheet> GetEnumerator() { return sheets.GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    public int Count { get { return sheets.Count; } }
    public virtual Worksheet Add(string name) {
      if (sheets.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)))
        throw new ArgumentException("A worksheet named '" + name + "' already exists.", "name");
      Worksheet ws = new Worksheet(workbook, name);
      sheets.Add(ws);
      return ws;
    }
  }
  public class WorksheetColumn {
    internal WorksheetColumn(int index) { Index = index; Width = -1; }
    /// <summary>Width in 1/256 of a character; -1 leaves the default.</summary>
    public int Width { get; set; }
    public int Index { get; private set; }
  }
  public class WorksheetColumnCollection : IEnumerable<WorksheetColumn> {
    private readonly Worksheet worksheet;
    private readonly SortedDictionary<int, WorksheetColumn> columns = new SortedDictionary<int, WorksheetColumn>();
    internal WorksheetColumnCollection(Worksheet worksheet) { this.worksheet = worksheet; }
    // The columns from the first to the last one any row uses.
    public IEnumerator<WorksheetColumn> GetEnumerator() {
      int last = -1;
      foreach (WorksheetRow row in worksheet.Rows) last = Math.Max(last, row.Cells.LastIndex);
      List<WorksheetColumn> list = new List<WorksheetColumn>();
      for (int i = 0; i <= last; i++) list.Add(this[i]);
      return list.GetEnumerator();
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    internal WorksheetColumn this[int index] {
      get {
        WorksheetColumn col;
        if (!columns.TryGetValue(index, out col)) { col = new WorksheetColumn(index); columns[index] = col; }
        return col;
      }
    }
    internal IEnumerable<WorksheetColumn> Existing { get { return columns.Values; } }
  }
  public class WorksheetRow {
    private readonly WorksheetCellCollection cells = new WorksheetCellCollection();
    private int outlineLevel;
    internal WorksheetRow(int index) { Index = index; Height = -1; }
    public int Index { get; private set; }
    public WorksheetCellCollection Cells { get { return cells; } }
    public int OutlineLevel {
      get { return outlineLevel; }
      set {
        if (value < 0 || value > 7) throw new ArgumentOutOfRangeException("value", value, "Outline level must be between 0 and 7.");
        outlineLevel = value;
      }
    }
    public bool Hidden { get; set; }
    /// <summary>Height in twips; -1 (the default) reads as the default row height, 15 points.</summary>
    private int height;
    public int Height { get { return height < 0 ? 300 : height; } set { height = value; } }
    internal bool HeightSet { get { return height >= 0; } }
  }
  public class WorksheetRowCollection : IEnumerable<WorksheetRow> {
    private readonly SortedDictionary<int, WorksheetRow> rows = new SortedDictionary<int, WorksheetRow>();
    internal WorksheetRowCollection(Worksheet worksheet) {}
    public IEnumerator<WorksheetRow> GetEnumerator() { return rows.Values.ToList().GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    public WorksheetRow this[int index] {
      get {
        if (index < 0) throw new ArgumentOutOfRangeException("index");
        WorksheetRow row;
        if (!rows.TryGetValue(index, out row)) { row = new WorksheetRow(index); rows[index] = row; }
        return row;
      }
    }
  }

  /// <summary>Writes the in-memory sheets into an NPOI workbook, sharing one style per distinct format.</summary>
  internal class NpoiWriter {
    private readonly IWorkbook wb;
    private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
    private readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();
    private readonly Dictionary<int, short> paletteIndexes = new Dictionary<int, short>();
    private short nextPaletteIndex = 0x08;
    private IDataFormat dataFormat;

    internal NpoiWriter(IWorkbook wb) { this.wb = wb; dataFormat = wb.CreateDataFormat(); }

    internal void WriteSheet(Worksheet ws) {
      ISheet sheet = wb.CreateSheet(ws.Name);
      List<WorksheetRow> rows = ws.Rows.ToList();
      foreach (WorksheetRow row in rows) {
        IRow r = sheet.CreateRow(row.Index);
        if (row.HeightSet) r.Height = (short)Math.Max(0, Math.Min(row.Height, 8180));
        if (row.Hidden) r.ZeroHeight = true;
        foreach (WorksheetCell cell in row.Cells) {
          ICell c = r.CreateCell(cell.ColumnIndex);
          SetValue(c, cell.Value);
          c.CellStyle = StyleFor((WorksheetCellFormat)cell.CellFormat, cell.Value);
        }
      }
      // Outline levels: each level is one grouping over the runs of rows at that level or deeper.
      for (int level = 1; level <= 7; level++) {
        int start = -1, prev = -2;
        foreach (WorksheetRow row in rows.Where(x => x.OutlineLevel >= level)) {
          if (row.Index != prev + 1) { if (start >= 0) sheet.GroupRow(start, prev); start = row.Index; }
          prev = row.Index;
        }
        if (start >= 0) sheet.GroupRow(start, prev);
      }
      foreach (int[] m in ws.MergedRegions)
        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(m[0], m[0], m[1], m[2]));
      foreach (WorksheetColumn col in ws.Columns.Existing)
        if (col.Width >= 0) sheet.SetColumnWidth(col.Index, Math.Min(col.Width, 255 * 256));
      if (ws.DisplayOptions.PanesAreFrozen)
        sheet.CreateFreezePane(ws.DisplayOptions.FrozenPaneSettings.FrozenColumns, ws.DisplayOptions.FrozenPaneSettings.FrozenRows);
    }

    private static void SetValue(ICell c, object value) {
      if (value == null || value is DBNull) return;
      if (value is string) c.SetCellValue((string)value);
      else if (value is DateTime) c.SetCellValue((DateTime)value);
      else if (value is bool) c.SetCellValue((bool)value);
      else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
               || value is long || value is ulong || value is float || value is double || value is decimal)
        c.SetCellValue(Convert.ToDouble(value));
      else c.SetCellValue(value.ToString());
    }

    private static string ColorKey(WorkbookColorInfo ci) {
      return (ci == null || !ci.Color.HasValue) ? "-" : ci.Color.Value.ToArgb().ToString("X");
    }

    private ICellStyle StyleFor(WorksheetCellFormat f, object value) {
      string formatString = f.FormatString;
      // A date with no format of its own still has to show as a date, not as its serial number.
      if (string.IsNullOrEmpty(formatString) && value is DateTime) formatString = "m/d/yyyy h:mm";
      CellFillPattern pattern = f.Fill as CellFillPattern;
      string key = string.Join("|", new[] {
        ColorKey(f.TopBorderColorInfo), ColorKey(f.BottomBorderColorInfo), ColorKey(f.LeftBorderColorInfo), ColorKey(f.RightBorderColorInfo),
        pattern == null ? "nofill" : ColorKey(pattern.BackgroundColorInfo), f.Rotation.ToString(), f.WrapText.ToString(), f.Indent.ToString(),
        f.VerticalAlignment.ToString(), f.Alignment.ToString(), f.TopBorderStyle.ToString(), f.BottomBorderStyle.ToString(),
        f.LeftBorderStyle.ToString(), f.RightBorderStyle.ToString(), formatString ?? "",
        f.Font.Name ?? "", f.Font.Height.ToString(), f.Font.Bold.ToString(), f.Font.Italic.ToString(), ColorKey(f.Font.ColorInfo) });
      ICellStyle st;
      if (styles.TryGetValue(key, out st)) return st;
      st = wb.CreateCellStyle();
      st.Alignment = f.Alignment == HorizontalCellAlignment.Left ? HorizontalAlignment.Left
                   : f.Alignment == HorizontalCellAlignment.Center ? HorizontalAlignment.Center
                   : f.Alignment == HorizontalCellAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.General;
      st.VerticalAlignment = f.VerticalAlignment == VerticalCellAlignment.Top ? VerticalAlignment.Top
                   : f.VerticalAlignment == VerticalCellAlignment.Center ? VerticalAlignment.Center : VerticalAlignment.Bottom;
      st.WrapText = f.WrapText == ExcelDefaultableBoolean.True;
      // The stub clamps rotation to -90..90. Infragistics' clockwise values 91 to 180 and its
      // stacked value 255 are therefore written as 90, while the suite keeps them as they are.
      st.Rotation = (short)Math.Max(-90, Math.Min(90, f.Rotation));
      st.Indention = (short)Math.Max(0, Math.Min(15, f.Indent));
      st.BorderTop = Border(f.TopBorderStyle);
      st.BorderBottom = Border(f.BottomBorderStyle);
      st.BorderLeft = Border(f.LeftBorderStyle);
      st.BorderRight = Border(f.RightBorderStyle);
      if (!string.IsNullOrEmpty(formatString)) st.DataFormat = dataFormat.GetFormat(formatString);
      XSSFCellStyle xs = st as XSSFCellStyle;
      if (xs != null) {
        if (HasColor(f.TopBorderColorInfo)) xs.SetTopBorderColor(XColor(f.TopBorderColorInfo.Color.Value));
        if (HasColor(f.BottomBorderColorInfo)) xs.SetBottomBorderColor(XColor(f.BottomBorderColorInfo.Color.Value));
        if (HasColor(f.LeftBorderColorInfo)) xs.SetLeftBorderColor(XColor(f.LeftBorderColorInfo.Color.Value));
        if (HasColor(f.RightBorderColorInfo)) xs.SetRightBorderColor(XColor(f.RightBorderColorInfo.Color.Value));
        if (pattern != null && HasColor(pattern.BackgroundColorInfo)) {
          xs.SetFillForegroundColor(XColor(pattern.BackgroundColorInfo.Color.Value));
          xs.FillPattern = FillPattern.SolidForeground;
        }
      } else {
        if (HasColor(f.TopBorderColorInfo)) st.TopBorderColor = PaletteIndex(f.TopBorderColorInfo.Color.Value);
        if (HasColor(f.BottomBorderColorInfo)) st.BottomBorderColor = PaletteIndex(f.BottomBorderColorInfo.Color.Value);
        if (HasColor(f.LeftBorderColorInfo)) st.LeftBorderColor = PaletteIndex(f.LeftBorderColorInfo.Color.Value);
        if (HasColor(f.RightBorderColorInfo)) st.RightBorderColor = PaletteIndex(f.RightBorderColorInfo.Color.Value);
        if (pattern != null && HasColor(pattern.BackgroundColorInfo)) {
          st.FillForegroundColor = PaletteIndex(pattern.BackgroundColorInfo.Color.Value);
          st.FillPattern = FillPattern.SolidForeground;
        }
      }
      st.SetFont(FontFor(f.Font));
      styles[key] = st;
      return st;
    }

    private IFont FontFor(IWorkbookFont f) {
      string key = (f.Name ?? "") + "|" + f.Height + "|" + f.Bold + "|" + f.Italic + "|" + ColorKey(f.ColorInfo);
      IFont font;
      if (fonts.TryGetValue(key, out font)) return font;
      font = wb.CreateFont();
      font.FontName = string.IsNullOrEmpty(f.Name) ? "Arial" : f.Name;
      if (f.Height > 0) font.FontHeight = Math.Min(f.Height, 8180);
      font.IsBold = f.Bold == ExcelDefaultableBoolean.True;
      font.IsItalic = f.Italic == ExcelDefaultableBoolean.True;
      if (HasColor(f.ColorInfo)) {
        XSSFFont xf = font as XSSFFont;
        if (xf != null) xf.SetColor(XColor(f.ColorInfo.Color.Value));
        else font.Color = PaletteIndex(f.ColorInfo.Color.Value);
      }
      fonts[key] = font;
      return font;
    }

    private static BorderStyle Border(CellBorderLineStyle s) {
      switch (s) {
        case CellBorderLineStyle.Thin: return BorderStyle.Thin;
        case CellBorderLineStyle.Medium: return BorderStyle.Medium;
        case CellBorderLineStyle.Thick: return BorderStyle.Thick;
        case CellBorderLineStyle.Dotted: return BorderStyle.Dotted;
        case CellBorderLineStyle.Dashed: return BorderStyle.Dashed;
        case CellBorderLineStyle.Double: return BorderStyle.Double;
        default: return BorderStyle.None;
      }
    }

    private static bool HasColor(WorkbookColorInfo ci) { return ci != null && ci.Color.HasValue; }

    // Colours are written opaque: the grid's colours may carry an alpha that a sheet has no use for.
    private static XSSFColor XColor(Color c) { return new XSSFColor(new byte[] { c.R, c.G, c.B }); }

    // An .xls holds colours in a 56-entry palette: reuse an exact entry, else take over the next
    // slot, and once all are taken use the nearest.
    private short PaletteIndex(Color c) {
      int rgb = c.ToArgb() & 0xFFFFFF;
      short idx;
      if (paletteIndexes.TryGetValue(rgb, out idx)) return idx;
      HSSFPalette palette = ((HSSFWorkbook)wb).GetCustomPalette();
      NPOI.HSSF.Util.HSSFColor hc;
      if (nextPaletteIndex <= 0x3F) {
        idx = nextPaletteIndex++;
        palette.SetColorAtIndex(idx, c.R, c.G, c.B);
      } else {
        hc = palette.FindSimilarColor(c.R, c.G, c.B);
        idx = hc.Indexed;
      }
      paletteIndexes[rgb] = idx;
      return idx;
    }
  }
}
