// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinGrid.DocumentExport {
  public enum AutoSize { None }
  public class UltraGridDocumentExporter {
    public UltraGridDocumentExporter() {}
    public global::Infragistics.Win.UltraWinGrid.DocumentExport.AutoSize AutoSize { get { return default(global::Infragistics.Win.UltraWinGrid.DocumentExport.AutoSize); } set {} }
    public global::Infragistics.Documents.Reports.Report.PageOrientation TargetPaperOrientation { get { return default(global::Infragistics.Documents.Reports.Report.PageOrientation); } set {} }
    public bool UseFileBuffer { get { return default(bool); } set {} }
    public global::Infragistics.Documents.Reports.Report.PageMargins Margins { get { return default(global::Infragistics.Documents.Reports.Report.PageMargins); } set {} }
    public virtual global::Infragistics.Documents.Reports.Report.Section.ISection Export(global::Infragistics.Win.UltraWinGrid.UltraGrid a0, global::Infragistics.Documents.Reports.Report.Report a1) { return default(global::Infragistics.Documents.Reports.Report.Section.ISection); }
  }
}
namespace Infragistics.Win.UltraWinGrid.ExcelExport {
  public class CellExportedEventArgs : global::System.EventArgs {
    public CellExportedEventArgs() {}
    public global::Infragistics.Win.UltraWinGrid.UltraGridColumn GridColumn { get { return default(global::Infragistics.Win.UltraWinGrid.UltraGridColumn); } set {} }
    public global::System.DateTime Value { get { return default(global::System.DateTime); } set {} }
    public global::Infragistics.Documents.Excel.Worksheet CurrentWorksheet { get { return default(global::Infragistics.Documents.Excel.Worksheet); } set {} }
    public int CurrentRowIndex { get { return default(int); } set {} }
    public int CurrentColumnIndex { get { return default(int); } set {} }
  }
  public delegate void CellExportedEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.ExcelExport.CellExportedEventArgs a1);
  public class ExcelExportEventArgs : global::System.EventArgs {
    public ExcelExportEventArgs() {}
    public global::Infragistics.Documents.Excel.Worksheet CurrentWorksheet { get { return default(global::Infragistics.Documents.Excel.Worksheet); } set {} }
  }
  public class ExportEndingEventArgs : global::System.EventArgs {
    public ExportEndingEventArgs() {}
  }
  public delegate void ExportEndingEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.ExcelExport.ExcelExportEventArgs a1);
  public class RowExportingEventArgs : global::System.EventArgs {
    public RowExportingEventArgs() {}
    public global::Infragistics.Documents.Excel.Worksheet CurrentWorksheet { get { return default(global::Infragistics.Documents.Excel.Worksheet); } set {} }
    public int CurrentRowIndex { get { return default(int); } set {} }
  }
  public delegate void RowExportingEventHandler(object a0, global::Infragistics.Win.UltraWinGrid.ExcelExport.RowExportingEventArgs a1);
  public class UltraGridExcelExporter : global::System.ComponentModel.Component {
    public UltraGridExcelExporter() {}
    public event global::Infragistics.Win.UltraWinGrid.ExcelExport.CellExportedEventHandler CellExported;
    public event global::Infragistics.Win.UltraWinGrid.ExcelExport.ExportEndingEventHandler ExportEnding;
    public event global::Infragistics.Win.UltraWinGrid.ExcelExport.RowExportingEventHandler RowExporting;
    public virtual void Export(global::Infragistics.Win.UltraWinGrid.UltraGrid a0, object a1) {}
  }
}
