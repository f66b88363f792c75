// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The chart's settings objects: plain holders the chart control (Infragistics.Win.UltraWinChart.cs)
// reads when it draws. Members only the look depends on are stored and otherwise left alone.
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
  // A label renderer registered in UltraChart.LabelHash under the key written as <KEY> in an
  // axis ItemFormatString. The context carries ITEM_LABEL (item axis) or DATA_VALUE (value axis).
  public interface IRenderLabel {
    string ToString(global::System.Collections.Hashtable Context);
  }
}
namespace Infragistics.UltraChart.Resources.Appearance {
  public class AxisAppearance {
    public AxisAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Y { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisItem();
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem X { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisItem();
    public global::System.Drawing.Color BackColor { get; set; }
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement PE { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.PaintElement();
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem X2 { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisItem();
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Y2 { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisItem();
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Z { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisItem();
    public global::Infragistics.UltraChart.Resources.Appearance.AxisItem Z2 { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisItem();
  }
  public class AxisCollection {
    internal readonly global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.AxisItem> Items = new global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.AxisItem>();
    public AxisCollection() {}
    public virtual void Add(global::Infragistics.UltraChart.Resources.Appearance.AxisItem a0) { Items.Add(a0); }
  }
  public class AxisItem {
    public AxisItem() {}
    public global::Infragistics.UltraChart.Shared.Styles.AxisDataType DataType { get; set; }
    public string Key { get; set; }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance Labels { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance();
    public global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance MajorGridLines { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance { Visible = true };
    public global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance MinorGridLines { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.GridlinesAppearance { Color = global::System.Drawing.Color.LightGray };
    public global::Infragistics.UltraChart.Shared.Styles.AxisNumber OrientationType { get; set; }
    public global::Infragistics.UltraChart.Core.Layers.SetLabelAxisType SetLabelAxisType { get; set; }
    // Automatic: the chart fits the range to the data. Custom: RangeMin to RangeMax.
    public global::Infragistics.UltraChart.Shared.Styles.AxisRangeType RangeType { get; set; }
    public double RangeMin { get; set; }
    public double RangeMax { get; set; }
    // Room in pixels between the plot and the control's edge that the axis labels get.
    public int Extent { get; set; }
    public double TickmarkInterval { get; set; }
    public global::Infragistics.UltraChart.Shared.Styles.AxisTickStyle TickmarkStyle { get; set; }
    public bool Visible { get; set; } = true;
  }
  public class AxisLabelAppearance : global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearanceBase {
    public AxisLabelAppearance() {}
    // Text of each label: <ITEM_LABEL>, <DATA_VALUE> or <DATA_VALUE:format>, or <KEY> of a
    // renderer in UltraChart.LabelHash; other text is kept as written.
    public string ItemFormatString { get; set; }
    public global::Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat ItemFormat { get; set; }
    public global::Infragistics.UltraChart.Resources.Appearance.AxisSeriesLabelAppearance SeriesLabels { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisSeriesLabelAppearance();
    // The same font whether set through this type or through AxisLabelAppearanceBase.
    public new global::System.Drawing.Font Font { get { return base.Font; } set { base.Font = value; } }
    public global::System.Drawing.StringAlignment HorizontalAlign { get; set; }
    public global::Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get; set; }
    public global::System.Drawing.StringAlignment VerticalAlign { get; set; }
  }
  public class AxisLabelAppearanceBase {
    public AxisLabelAppearanceBase() {}
    public global::System.Drawing.Font Font { get; set; }
  }
  public class AxisSeriesLabelAppearance : global::Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearanceBase {
    public AxisSeriesLabelAppearance() {}
    public string FormatString { get; set; }
    public global::System.Drawing.StringAlignment HorizontalAlign { get; set; }
    public global::Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get; set; }
    public global::System.Drawing.StringAlignment VerticalAlign { get; set; }
  }
  public class BorderAppearance {
    public BorderAppearance() {}
    public int CornerRadius { get; set; }
  }
  public class ChartArea {
    public ChartArea() {}
    public global::Infragistics.UltraChart.Resources.Appearance.AxisCollection Axes { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisCollection();
    public global::System.Drawing.Rectangle Bounds { get; set; }
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement GridPE { get; set; }
    public string Key { get; set; }
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement PE { get; set; }
  }
  public class ChartAreaCollection {
    internal readonly global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.ChartArea> Items = new global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.ChartArea>();
    public ChartAreaCollection() {}
    public virtual void Add(global::Infragistics.UltraChart.Resources.Appearance.ChartArea a0) { Items.Add(a0); }
  }
  public class ChartLayerAppearance {
    public ChartLayerAppearance() {}
    public global::Infragistics.UltraChart.Shared.Styles.ChartType ChartType { get; set; }
    public string Key { get; set; }
  }
  public class ChartLayerCollection {
    internal readonly global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance> Items = new global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance>();
    public ChartLayerCollection() {}
    public virtual void AddRange(global::Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance[] a0) { Items.AddRange(a0); }
  }
  public class ColorAppearance {
    public ColorAppearance() {}
    public global::Infragistics.UltraChart.Shared.Styles.ColorModels ModelStyle { get; set; }
    // Series colours, taken in turn; with CustomSkin the chart uses these.
    public global::System.Drawing.Color[] CustomPalette { get; set; }
    // Opacity of filled shapes (columns, bars, areas).
    public byte AlphaLevel { get; set; } = 255;
  }
  public class CompositeChartAppearance {
    public CompositeChartAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.ChartAreaCollection ChartAreas { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.ChartAreaCollection();
    public global::Infragistics.UltraChart.Resources.Appearance.ChartLayerCollection ChartLayers { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.ChartLayerCollection();
    public global::Infragistics.UltraChart.Resources.Appearance.SeriesCollection Series { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.SeriesCollection();
  }
  public class DataAppearance {
    public DataAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.EmptyAppearance EmptyStyle { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.EmptyAppearance();
  }
  public class EmptyAppearance {
    public EmptyAppearance() {}
    public global::Infragistics.UltraChart.Resources.Appearance.LineStyle LineStyle { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.LineStyle();
  }
  public class GridlinesAppearance {
    public GridlinesAppearance() {}
    public byte AlphaLevel { get; set; } = 255;
    public global::System.Drawing.Color Color { get; set; } = global::System.Drawing.Color.Gainsboro;
    public global::Infragistics.UltraChart.Shared.Styles.LineDrawStyle DrawStyle { get; set; }
    public bool Visible { get; set; }
  }
  public class LegendAppearance {
    internal global::System.Windows.Forms.Control Owner;
    private bool visible;
    public LegendAppearance() {}
    public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.Invalidate(); } }
  }
  public class LineStyle {
    public LineStyle() {}
    public global::Infragistics.UltraChart.Shared.Styles.LineDrawStyle DrawStyle { get; set; }
  }
  public class NumericTimeDataPoint {
    public NumericTimeDataPoint() {}
    public global::Infragistics.UltraChart.Resources.Appearance.PaintElement PE { get; set; }
    public global::System.DateTime TimeValue { get; set; }
  }
  public class NumericTimeDataPointCollection {
    internal readonly global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint> Items = new global::System.Collections.Generic.List<global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint>();
    public NumericTimeDataPointCollection() {}
    public virtual void Add(global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPoint a0) { Items.Add(a0); }
  }
  public class NumericTimeSeries : global::Infragistics.UltraChart.Data.Series.ISeries {
    public NumericTimeSeries() {}
    public global::Infragistics.UltraChart.Resources.Appearance.NumericTimeSeriesBinding Data { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.NumericTimeSeriesBinding();
    public string Key { get; set; }
    public global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPointCollection Points { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.NumericTimeDataPointCollection();
  }
  public class NumericTimeSeriesBinding {
    public NumericTimeSeriesBinding() {}
    public string LabelColumn { get; set; }
    public string TimeValueColumn { get; set; }
    public string ValueColumn { get; set; }
  }
  public class PaintElement {
    public PaintElement() {}
    public global::Infragistics.UltraChart.Shared.Styles.PaintElementType ElementType { get; set; }
    public global::System.Drawing.Color Fill { get; set; }
  }
  public class SeriesCollection {
    internal readonly global::System.Collections.Generic.List<global::Infragistics.UltraChart.Data.Series.ISeries> Items = new global::System.Collections.Generic.List<global::Infragistics.UltraChart.Data.Series.ISeries>();
    public SeriesCollection() {}
    public virtual void AddRange(global::Infragistics.UltraChart.Data.Series.ISeries[] a0) { Items.AddRange(a0); }
  }
  public class TitleAppearance {
    public TitleAppearance() {}
    public bool Visible { get; set; }
    public global::System.Drawing.Font Font { get; set; }
    // Horizontal, VerticalLeftFacing (reads upwards), or Custom: turned OrientationAngle degrees
    // anticlockwise.
    public global::Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get; set; }
    public int OrientationAngle { get; set; }
    public global::System.Drawing.StringAlignment HorizontalAlign { get; set; }
    public string Text { get; set; }
  }
  public class TooltipsAppearance {
    public TooltipsAppearance() {}
    public global::System.Drawing.Font Font { get; set; }
  }
}
namespace Infragistics.UltraChart.Shared { internal class __NsMarker {} }
namespace Infragistics.UltraChart.Shared.Events {
  // Raised by the chart when the bound data has too few rows or columns to draw; the handler
  // may replace the message text and its style.
  public class ChartDataInvalidEventArgs : global::System.EventArgs {
    public ChartDataInvalidEventArgs() {}
    public string Text { get; set; }
    public global::Infragistics.UltraChart.Shared.Styles.LabelStyle LabelStyle { get; set; }
  }
  public delegate void ChartDataInvalidEventHandler(object a0, global::Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs a1);
}
namespace Infragistics.UltraChart.Shared.Styles {
  /// <summary>
  /// String is the only axis data type in this stub; the Infragistics enum also has Numeric and
  /// Time.
  /// </summary>
  public enum AxisDataType { String }
  public enum AxisItemLabelFormat { Custom }
  public enum AxisNumber { X_Axis }
  public enum AxisRangeType { Automatic, Custom }
  public enum AxisTickStyle { Smart }
  /// <summary>
  /// Only ten chart types exist in this stub, while the Infragistics enum also has others, such as
  /// PieChart, so code here can't name those.
  /// </summary>
  public enum ChartType { ColumnChart, AreaChart, LineChart, SplineChart, SplineAreaChart, StackAreaChart, StackLineChart, StackSplineChart, StackSplineAreaChart, BarChart }
  /// <summary>
  /// CustomSkin is the only colour model in this stub; the Infragistics enum also has others, such
  /// as CustomLinear and LinearRange.
  /// </summary>
  public enum ColorModels { CustomSkin }
  public class LabelStyle {
    public LabelStyle() {}
    public global::System.Drawing.Font Font { get; set; }
    public global::System.Drawing.Color FontColor { get; set; }
  }
  /// <summary>
  /// Dot and Dash are the only styles in this stub; the Infragistics enum also has Solid, DashDot
  /// and DashDotDot.
  /// </summary>
  public enum LineDrawStyle { Dot, Dash }
  public enum PaintElementType { None }
  public enum TextOrientation { Custom, VerticalLeftFacing, Horizontal }
}
