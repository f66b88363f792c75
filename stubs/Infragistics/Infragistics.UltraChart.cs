// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.UltraChart.Core.Layers {
  public enum SetLabelAxisType { GroupBySeries }
}
namespace Infragistics.UltraChart.Core.Primitives { internal class __NsMarker {} }
namespace Infragistics.UltraChart.Data { internal class __NsMarker {} }
namespace Infragistics.UltraChart.Data.Series {
  public interface ISeries {
  }
}
namespace Infragistics.UltraChart.Resources {
  public interface IRenderLabel {
  }
}
namespace Infragistics.UltraChart.Resources.Appearance {
  public class AxisAppearance {
    public AxisAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Y { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisItem); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem X { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisItem); } set {} }
    public global::System.Drawing.Color BackColor { get { return default(global::System.Drawing.Color); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement PE { get { return default(global::Infragistics.UltraChart.Resources.Appearance.PaintElement); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem X2 { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisItem); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Y2 { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisItem); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Z { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisItem); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Z2 { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisItem); } set {} }
  }
  public class AxisCollection {
    public AxisCollection() {}
    public virtual void Add(global::Infragistics.UltraChart.Resources.Appearance.AxisItem a0) {}
  }
  public class AxisItem {
    public AxisItem() {}
    public global::Infragistics.UltraChart.Shared.Styles.AxisDataType DataType { get { return default(global::Infragistics.UltraChart.Shared.Styles.AxisDataType); } set {} }
    public string Key { get { return default(string); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance Labels { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance MajorGridLines { get { return default(global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance MinorGridLines { get { return default(global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.AxisNumber OrientationType { get { return default(global::Infragistics.UltraChart.Shared.Styles.AxisNumber); } set {} }
    public global::Infragistics.UltraChart.Core.Layers.SetLabelAxisType SetLabelAxisType { get { return default(global::Infragistics.UltraChart.Core.Layers.SetLabelAxisType); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.AxisRangeType RangeType { get { return default(global::Infragistics.UltraChart.Shared.Styles.AxisRangeType); } set {} }
    public double RangeMin { get { return default(double); } set {} }
    public double RangeMax { get { return default(double); } set {} }
    public int Extent { get { return default(int); } set {} }
    public double TickmarkInterval { get { return default(double); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.AxisTickStyle TickmarkStyle { get { return default(global::Infragistics.UltraChart.Shared.Styles.AxisTickStyle); } set {} }
    public bool Visible { get { return default(bool); } set {} }
  }
  public class AxisLabelAppearance : global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearanceBase {
    public AxisLabelAppearance() {}
    public string ItemFormatString { get { return default(string); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat ItemFormat { get { return default(global::Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisSeriesLabelAppearance SeriesLabels { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisSeriesLabelAppearance); } set {} }
    public global::System.Drawing.Font Font { get { return default(global::System.Drawing.Font); } set {} }
    public global::System.Drawing.StringAlignment HorizontalAlign { get { return default(global::System.Drawing.StringAlignment); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get { return default(global::Infragistics.UltraChart.Shared.Styles.TextOrientation); } set {} }
    public global::System.Drawing.StringAlignment VerticalAlign { get { return default(global::System.Drawing.StringAlignment); } set {} }
  }
  public class AxisLabelAppearanceBase {
    public AxisLabelAppearanceBase() {}
    public global::System.Drawing.Font Font { get { return default(global::System.Drawing.Font); } set {} }
  }
  public class AxisSeriesLabelAppearance : global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearanceBase {
    public AxisSeriesLabelAppearance() {}
    public string FormatString { get { return default(string); } set {} }
    public global::System.Drawing.StringAlignment HorizontalAlign { get { return default(global::System.Drawing.StringAlignment); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get { return default(global::Infragistics.UltraChart.Shared.Styles.TextOrientation); } set {} }
    public global::System.Drawing.StringAlignment VerticalAlign { get { return default(global::System.Drawing.StringAlignment); } set {} }
  }
  public class BorderAppearance {
    public BorderAppearance() {}
    public int CornerRadius { get { return default(int); } set {} }
  }
  public class ChartArea {
    public ChartArea() {}
    public global::Infragistics.UltraChart.Resources.Appearance.AxisCollection Axes { get { return default(global::Infragistics.UltraChart.Resources.Appearance.AxisCollection); } set {} }
    public global::System.Drawing.Rectangle Bounds { get { return default(global::System.Drawing.Rectangle); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement GridPE { get { return default(global::Infragistics.UltraChart.Resources.Appearance.PaintElement); } set {} }
    public string Key { get { return default(string); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement PE { get { return default(global::Infragistics.UltraChart.Resources.Appearance.PaintElement); } set {} }
  }
  public class ChartAreaCollection {
    public ChartAreaCollection() {}
    public virtual void Add(global::Infragistics.UltraChart.Resources.Appearance.ChartArea a0) {}
  }
  public class ChartLayerAppearance {
    public ChartLayerAppearance() {}
    public global::Infragistics.UltraChart.Shared.Styles.ChartType ChartType { get { return default(global::Infragistics.UltraChart.Shared.Styles.ChartType); } set {} }
    public string Key { get { return default(string); } set {} }
  }
  public class ChartLayerCollection {
    public ChartLayerCollection() {}
    public virtual void AddRange(global::Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance[] a0) {}
  }
  public class ColorAppearance {
    public ColorAppearance() {}
    public global::Infragistics.UltraChart.Shared.Styles.ColorModels ModelStyle { get { return default(global::Infragistics.UltraChart.Shared.Styles.ColorModels); } set {} }
    public global::System.Drawing.Color[] CustomPalette { get { return default(global::System.Drawing.Color[]); } set {} }
    public byte AlphaLevel { get { return default(byte); } set {} }
  }
  public class CompositeChartAppearance {
    public CompositeChartAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.ChartAreaCollection ChartAreas { get { return default(global::Infragistics.UltraChart.Resources.Appearance.ChartAreaCollection); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.ChartLayerCollection ChartLayers { get { return default(global::Infragistics.UltraChart.Resources.Appearance.ChartLayerCollection); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.SeriesCollection Series { get { return default(global::Infragistics.UltraChart.Resources.Appearance.SeriesCollection); } set {} }
  }
  public class DataAppearance {
    public DataAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.EmptyAppearance EmptyStyle { get { return default(global::Infragistics.UltraChart.Resources.Appearance.EmptyAppearance); } set {} }
  }
  public class EmptyAppearance {
    public EmptyAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.LineStyle LineStyle { get { return default(global::Infragistics.UltraChart.Resources.Appearance.LineStyle); } set {} }
  }
  public class GridlinesAppearance {
    public GridlinesAppearance() {}
    public byte AlphaLevel { get { return default(byte); } set {} }
    public global::System.Drawing.Color Color { get { return default(global::System.Drawing.Color); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.LineDrawStyle DrawStyle { get { return default(global::Infragistics.UltraChart.Shared.Styles.LineDrawStyle); } set {} }
    public bool Visible { get { return default(bool); } set {} }
  }
  public class LegendAppearance {
    public LegendAppearance() {}
    public bool Visible { get { return default(bool); } set {} }
  }
  public class LineStyle {
    public LineStyle() {}
    public global::Infragistics.UltraChart.Shared.Styles.LineDrawStyle DrawStyle { get { return default(global::Infragistics.UltraChart.Shared.Styles.LineDrawStyle); } set {} }
  }
  public class NumericTimeDataPoint {
    public NumericTimeDataPoint() {}
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement PE { get { return default(global::Infragistics.UltraChart.Resources.Appearance.PaintElement); } set {} }
    public global::System.DateTime TimeValue { get { return default(global::System.DateTime); } set {} }
  }
  public class NumericTimeDataPointCollection {
    public NumericTimeDataPointCollection() {}
    public virtual void Add(global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint a0) {}
  }
  public class NumericTimeSeries : global::Infragistics.UltraChart.Data.Series.ISeries {
    public NumericTimeSeries() {}
    public global::Infragistics.UltraChart.Resources.Appearance.NumericTimeSeriesBinding Data { get { return default(global::Infragistics.UltraChart.Resources.Appearance.NumericTimeSeriesBinding); } set {} }
    public string Key { get { return default(string); } set {} }
    public global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPointCollection Points { get { return default(global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPointCollection); } set {} }
  }
  public class NumericTimeSeriesBinding {
    public NumericTimeSeriesBinding() {}
    public string LabelColumn { get { return default(string); } set {} }
    public string TimeValueColumn { get { return default(string); } set {} }
    public string ValueColumn { get { return default(string); } set {} }
  }
  public class PaintElement {
    public PaintElement() {}
    public global::Infragistics.UltraChart.Shared.Styles.PaintElementType ElementType { get { return default(global::Infragistics.UltraChart.Shared.Styles.PaintElementType); } set {} }
    public global::System.Drawing.Color Fill { get { return default(global::System.Drawing.Color); } set {} }
  }
  public class SeriesCollection {
    public SeriesCollection() {}
    public virtual void AddRange(global::Infragistics.UltraChart.Data.Series.ISeries[] a0) {}
  }
  public class TitleAppearance {
    public TitleAppearance() {}
    public bool Visible { get { return default(bool); } set {} }
    public global::System.Drawing.Font Font { get { return default(global::System.Drawing.Font); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get { return default(global::Infragistics.UltraChart.Shared.Styles.TextOrientation); } set {} }
    public int OrientationAngle { get { return default(int); } set {} }
    public global::System.Drawing.StringAlignment HorizontalAlign { get { return default(global::System.Drawing.StringAlignment); } set {} }
    public string Text { get { return default(string); } set {} }
  }
  public class TooltipsAppearance {
    public TooltipsAppearance() {}
    public global::System.Drawing.Font Font { get { return default(global::System.Drawing.Font); } set {} }
  }
}
namespace Infragistics.UltraChart.Shared { internal class __NsMarker {} }
namespace Infragistics.UltraChart.Shared.Events {
  public class ChartDataInvalidEventArgs : global::System.EventArgs {
    public ChartDataInvalidEventArgs() {}
    public string Text { get { return default(string); } set {} }
    public global::Infragistics.UltraChart.Shared.Styles.LabelStyle LabelStyle { get { return default(global::Infragistics.UltraChart.Shared.Styles.LabelStyle); } set {} }
  }
  public delegate void ChartDataInvalidEventHandler(object a0, global::Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs a1);
}
namespace Infragistics.UltraChart.Shared.Styles {
  public enum AxisDataType { String }
  public enum AxisItemLabelFormat { Custom }
  public enum AxisNumber { X_Axis }
  public enum AxisRangeType { Automatic, Custom }
  public enum AxisTickStyle { Smart }
  public enum ChartType { ColumnChart, AreaChart, LineChart, SplineChart, SplineAreaChart, StackAreaChart, StackLineChart, StackSplineChart, StackSplineAreaChart, BarChart }
  public enum ColorModels { CustomSkin }
  public class LabelStyle {
    public LabelStyle() {}
    public global::System.Drawing.Font Font { get { return default(global::System.Drawing.Font); } set {} }
    public global::System.Drawing.Color FontColor { get { return default(global::System.Drawing.Color); } set {} }
  }
  public enum LineDrawStyle { Dot, Dash }
  public enum PaintElementType { None }
  public enum TextOrientation { Custom, VerticalLeftFacing, Horizontal }
}
