// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Documents.Reports.Graphics {
  public enum Brushes { Black }
  public enum Fonts { Arial }
}
namespace Infragistics.Documents.Reports.Report {
  public enum Alignment { Center }
  public enum FileFormat { PDF, XPS }
  public interface ICanvas {
    global::Infragistics.Documents.Reports.Report.Paddings Paddings { get; set; }
    global::System.Drawing.Graphics CreateGraphics();
  }
  public class Margins {
    public Margins() {}
    public Margins(int a0, int a1, int a2, int a3) {}
    public int All { get { return default(int); } set {} }
  }
  public class Paddings {
    public Paddings() {}
    public Paddings(int a0, int a1) {}
  }
  public class PageMargins {
    public PageMargins() {}
    public PageMargins(int a0, int a1, int a2, int a3) {}
  }
  public enum PageNumberFormat { Arabic }
  public enum PageOrientation { Landscape }
  public class PageSize {
    public PageSize() {}
    public int Height { get { return default(int); } set {} }
    public int Width { get { return default(int); } set {} }
  }
  public class Report {
    public Report() {}
    public global::Infragistics.Documents.Reports.Report.ReportInfo Info { get { return default(global::Infragistics.Documents.Reports.Report.ReportInfo); } set {} }
    public virtual global::Infragistics.Documents.Reports.Report.Section.ISection AddSection() { return default(global::Infragistics.Documents.Reports.Report.Section.ISection); }
    public virtual void Publish(string a0, global::Infragistics.Documents.Reports.Report.FileFormat a1) {}
  }
  public class ReportInfo {
    public ReportInfo() {}
    public string Author { get { return default(string); } set {} }
  }
  public class TextAlignment {
    public TextAlignment() {}
    public TextAlignment(object a0) {}
  }
}
namespace Infragistics.Documents.Reports.Report.Section {
  public interface ISection {
    global::Infragistics.Documents.Reports.Report.Section.PageNumbering PageNumbering { get; set; }
    global::Infragistics.Documents.Reports.Report.Section.ISectionHeader AddHeader();
    global::Infragistics.Documents.Reports.Report.Section.ISectionFooter AddFooter();
    global::Infragistics.Documents.Reports.Report.PageOrientation PageOrientation { get; set; }
    global::Infragistics.Documents.Reports.Report.Margins PageMargins { get; set; }
    global::Infragistics.Documents.Reports.Report.PageSize PageSize { get; set; }
    global::Infragistics.Documents.Reports.Report.ICanvas AddCanvas();
  }
  public interface ISectionFooter {
    float Height { get; set; }
    global::Infragistics.Documents.Reports.Report.Text.IText AddText(int a0, float a1);
  }
  public interface ISectionHeader {
    float Height { get; set; }
    bool Repeat { get; set; }
    global::Infragistics.Documents.Reports.Report.Text.IText AddText(float a0, float a1);
  }
  public class PageNumbering {
    public PageNumbering() {}
  }
}
namespace Infragistics.Documents.Reports.Report.Text {
  public interface IText {
    void AddContent(string a0);
    global::Infragistics.Documents.Reports.Report.TextAlignment Alignment { get; set; }
    void AddPageNumber(object a0);
  }
  public class Style {
    public Style() {}
    public Style(object a0, object a1) {}
  }
  public class TextPattern {
    public TextPattern() {}
    public global::Infragistics.Documents.Reports.Report.Text.Style Style { get { return default(global::Infragistics.Documents.Reports.Report.Text.Style); } set {} }
    public global::Infragistics.Documents.Reports.Report.Margins Margins { get { return default(global::Infragistics.Documents.Reports.Report.Margins); } set {} }
    public virtual void Apply(global::Infragistics.Documents.Reports.Report.Text.IText a0) {}
  }
}
