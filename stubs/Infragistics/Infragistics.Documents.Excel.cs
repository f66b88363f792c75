// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Documents.Excel {
  public enum CellBorderLineStyle { None }
  public class CellFill {
    public CellFill() {}
    public static global::Infragistics.Documents.Excel.CellFill CreateSolidFill(global::System.Drawing.Color a0) { return default(global::Infragistics.Documents.Excel.CellFill); }
    public static global::Infragistics.Documents.Excel.CellFill NoColor { get { return default(global::Infragistics.Documents.Excel.CellFill); } set {} }
  }
  public class CellFillPattern : global::Infragistics.Documents.Excel.CellFill {
    public CellFillPattern() {}
    public global::Infragistics.Documents.Excel.WorkbookColorInfo BackgroundColorInfo { get { return default(global::Infragistics.Documents.Excel.WorkbookColorInfo); } set {} }
  }
  public class DisplayOptions {
    public DisplayOptions() {}
    public bool PanesAreFrozen { get { return default(bool); } set {} }
    public global::Infragistics.Documents.Excel.FrozenPaneSettings FrozenPaneSettings { get { return default(global::Infragistics.Documents.Excel.FrozenPaneSettings); } set {} }
  }
  public class DocumentProperties {
    public DocumentProperties() {}
    public string Author { get { return default(string); } set {} }
    public string Title { get { return default(string); } set {} }
    public string Subject { get { return default(string); } set {} }
  }
  public enum ExcelDefaultableBoolean { True }
  public class FrozenPaneSettings {
    public FrozenPaneSettings() {}
    public int FrozenRows { get { return default(int); } set {} }
    public int FrozenColumns { get { return default(int); } set {} }
  }
  public class HorizontalCellAlignment {
    public HorizontalCellAlignment() {}
  }
  public interface IWorkbookFont {
    global::Infragistics.Documents.Excel.ExcelDefaultableBoolean Bold { get; set; }
    int Height { get; set; }
    global::Infragistics.Documents.Excel.WorkbookColorInfo ColorInfo { get; set; }
    global::Infragistics.Documents.Excel.ExcelDefaultableBoolean Italic { get; set; }
    string Name { get; set; }
  }
  public interface IWorksheetCellFormat {
    global::Infragistics.Documents.Excel.WorkbookColorInfo TopBorderColorInfo { get; set; }
    global::Infragistics.Documents.Excel.WorkbookColorInfo BottomBorderColorInfo { get; set; }
    global::Infragistics.Documents.Excel.WorkbookColorInfo LeftBorderColorInfo { get; set; }
    global::Infragistics.Documents.Excel.WorkbookColorInfo RightBorderColorInfo { get; set; }
    global::Infragistics.Documents.Excel.CellFill Fill { get; set; }
    int Rotation { get; set; }
    global::Infragistics.Documents.Excel.IWorkbookFont Font { get; set; }
    global::Infragistics.Documents.Excel.ExcelDefaultableBoolean WrapText { get; set; }
    int Indent { get; set; }
    global::Infragistics.Documents.Excel.VerticalCellAlignment VerticalAlignment { get; set; }
    global::Infragistics.Documents.Excel.CellBorderLineStyle BottomBorderStyle { get; set; }
    global::Infragistics.Documents.Excel.CellBorderLineStyle TopBorderStyle { get; set; }
    global::Infragistics.Documents.Excel.HorizontalCellAlignment Alignment { get; set; }
    global::Infragistics.Documents.Excel.CellBorderLineStyle LeftBorderStyle { get; set; }
    global::Infragistics.Documents.Excel.CellBorderLineStyle RightBorderStyle { get; set; }
    string FormatString { get; set; }
  }
  public enum VerticalCellAlignment { Bottom, Center }
  public class Workbook {
    public Workbook() {}
    public Workbook(global::Infragistics.Documents.Excel.WorkbookFormat a0) {}
    public global::Infragistics.Documents.Excel.WorksheetCollection Worksheets { get { return default(global::Infragistics.Documents.Excel.WorksheetCollection); } set {} }
    public global::Infragistics.Documents.Excel.DocumentProperties DocumentProperties { get { return default(global::Infragistics.Documents.Excel.DocumentProperties); } set {} }
    public virtual void Save(string a0) {}
  }
  public class WorkbookColorInfo {
    public WorkbookColorInfo() {}
    public WorkbookColorInfo(global::System.Drawing.Color a0) {}
    public global::System.Nullable<global::System.Drawing.Color> Color { get { return default(global::System.Nullable<global::System.Drawing.Color>); } set {} }
  }
  public enum WorkbookFormat { Excel97To2003, Excel2007 }
  public class Worksheet {
    public Worksheet() {}
    public string Name { get { return default(string); } set {} }
    public global::Infragistics.Documents.Excel.WorksheetRowCollection Rows { get { return default(global::Infragistics.Documents.Excel.WorksheetRowCollection); } set {} }
    public global::Infragistics.Documents.Excel.WorksheetColumnCollection Columns { get { return default(global::Infragistics.Documents.Excel.WorksheetColumnCollection); } set {} }
    public global::Infragistics.Documents.Excel.DisplayOptions DisplayOptions { get { return default(global::Infragistics.Documents.Excel.DisplayOptions); } set {} }
  }
  public class WorksheetCell {
    public WorksheetCell() {}
    public object Value { get { return default(object); } set {} }
    public global::Infragistics.Documents.Excel.IWorksheetCellFormat CellFormat { get { return default(global::Infragistics.Documents.Excel.IWorksheetCellFormat); } set {} }
    public int ColumnIndex { get { return default(int); } set {} }
  }
  public class WorksheetCellCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Documents.Excel.WorksheetCell> {
    public WorksheetCellCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Documents.Excel.WorksheetCell> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public global::Infragistics.Documents.Excel.WorksheetCell this[int a0] { get { return default(global::Infragistics.Documents.Excel.WorksheetCell); } set {} }
  }
  public class WorksheetCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Documents.Excel.Worksheet> {
    public WorksheetCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Documents.Excel.Worksheet> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public int Count { get { return default(int); } set {} }
    public virtual global::Infragistics.Documents.Excel.Worksheet Add(string a0) { return default(global::Infragistics.Documents.Excel.Worksheet); }
  }
  public class WorksheetColumn {
    public WorksheetColumn() {}
    public int Width { get { return default(int); } set {} }
    public int Index { get { return default(int); } set {} }
  }
  public class WorksheetColumnCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Documents.Excel.WorksheetColumn> {
    public WorksheetColumnCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Documents.Excel.WorksheetColumn> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
  }
  public class WorksheetRow {
    public WorksheetRow() {}
    public int Index { get { return default(int); } set {} }
    public global::Infragistics.Documents.Excel.WorksheetCellCollection Cells { get { return default(global::Infragistics.Documents.Excel.WorksheetCellCollection); } set {} }
    public int OutlineLevel { get { return default(int); } set {} }
    public bool Hidden { get { return default(bool); } set {} }
    public int Height { get { return default(int); } set {} }
  }
  public class WorksheetRowCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Documents.Excel.WorksheetRow> {
    public WorksheetRowCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Documents.Excel.WorksheetRow> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public global::Infragistics.Documents.Excel.WorksheetRow this[int a0] { get { return default(global::Infragistics.Documents.Excel.WorksheetRow); } set {} }
  }
}
