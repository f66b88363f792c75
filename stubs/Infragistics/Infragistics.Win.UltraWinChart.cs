// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinChart {
  public class UltraChart : global::System.Windows.Forms.Control {
    public UltraChart() {}
    public event global::Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler InvalidDataReceived;
    public virtual void PrintChart(global::System.Drawing.Printing.PrinterSettings a0, global::System.Drawing.Printing.PageSettings a1) {}
    public virtual void RenderPdfFriendlyGraphics(global::System.Drawing.Graphics a0, int a1, int a2) {}
    public global::Infragistics.UltraChart.Resources.Appearance.ColorAppearance ColorModel { get { return default(global::Infragistics.UltraChart.Resources.Appearance.ColorAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.TitleAppearance TitleLeft { get { return default(global::Infragistics.UltraChart.Resources.Appearance.TitleAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisAppearance Axis { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisAppearance); } set {} }
    public global::System.Collections.Hashtable LabelHash { get { return default(global::System.Collections.Hashtable); } set {} }
    public global::Infragistics.Win.UltraWinDataSource.UltraDataSource DataSource { get { return default(global::Infragistics.Win.UltraWinDataSource.UltraDataSource); } set {} }
    public virtual void DataBind() {}
    public global::Infragistics.UltraChart.Shared.Styles.ChartType ChartType { get { return default(global::Infragistics.UltraChart.Shared.Styles.ChartType); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.LegendAppearance Legend { get { return default(global::Infragistics.UltraChart.Resources.Appearance.LegendAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.BorderAppearance Border { get { return default(global::Infragistics.UltraChart.Resources.Appearance.BorderAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.CompositeChartAppearance CompositeChart { get { return default(global::Infragistics.UltraChart.Resources.Appearance.CompositeChartAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.DataAppearance Data { get { return default(global::Infragistics.UltraChart.Resources.Appearance.DataAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.TooltipsAppearance Tooltips { get { return default(global::Infragistics.UltraChart.Resources.Appearance.TooltipsAppearance); } set {} }
  }
}
