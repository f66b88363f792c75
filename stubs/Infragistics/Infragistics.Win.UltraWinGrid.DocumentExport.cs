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
