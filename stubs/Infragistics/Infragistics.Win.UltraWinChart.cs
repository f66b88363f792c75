// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// A plain control that draws, with System.Drawing, the chart its settings describe from the rows
// of the bound UltraDataSource (drawing: Infragistics.UltraChart.Drawing.cs).
#pragma warning disable
namespace Infragistics.Win.UltraWinChart {
  public class UltraChart : global::System.Windows.Forms.Control, global::System.ComponentModel.ISupportInitialize {
    private global::Infragistics.UltraChart.Shared.Styles.ChartType chartType;
    // What the last DataBind read, and the message to show instead when it can't be drawn.
    internal global::Infragistics.Win.UltraWinChart.ChartTable Table;
    internal global::Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs InvalidData;

    public UltraChart() {
      SetStyle(global::System.Windows.Forms.ControlStyles.UserPaint | global::System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
        | global::System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | global::System.Windows.Forms.ControlStyles.ResizeRedraw, true);
      BackColor = global::System.Drawing.Color.White;
      Legend.Owner = this;
      // The settings objects give no change notice (axis, title, fonts): the chart redraws from them
      // twice a second while it shows.
      global::System.Windows.Forms.Timer redraw = new global::System.Windows.Forms.Timer();
      redraw.Interval = 500;
      redraw.Tick += delegate { if (Visible) Invalidate(); };
      HandleCreated += delegate { redraw.Start(); };
      HandleDestroyed += delegate { redraw.Stop(); };
    }
    public event global::Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler InvalidDataReceived;

    // Prints the chart on one page of the given printer, scaled to the page's margins.
    public virtual void PrintChart(global::System.Drawing.Printing.PrinterSettings a0, global::System.Drawing.Printing.PageSettings a1) {
      using (global::System.Drawing.Printing.PrintDocument doc = new global::System.Drawing.Printing.PrintDocument()) {
        if (a0 != null) doc.PrinterSettings = a0;
        if (a1 != null) {
          a1.PrinterSettings = doc.PrinterSettings;
          doc.DefaultPageSettings = a1;
        }
        if (!string.IsNullOrEmpty(Name)) doc.DocumentName = Name;
        // Drawn into a bitmap at twice the page's resolution first: Mono's printer graphics loses
        // clipped and laid-out text.
        doc.PrintPage += delegate(object sender, global::System.Drawing.Printing.PrintPageEventArgs e) {
          global::System.Drawing.Rectangle page = e.MarginBounds;
          using (global::System.Drawing.Bitmap bmp = new global::System.Drawing.Bitmap(page.Width * 2, page.Height * 2))
          using (global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(bmp)) {
            g.ScaleTransform(2, 2);
            Draw(g, new global::System.Drawing.Rectangle(0, 0, page.Width, page.Height));
            e.Graphics.DrawImage(bmp, page);
          }
          e.HasMorePages = false;
        };
        doc.Print();
      }
    }
    // Draws the same chart into width x height units of the given graphics (used for the PDF page).
    public virtual void RenderPdfFriendlyGraphics(global::System.Drawing.Graphics a0, int a1, int a2) {
      Draw(a0, new global::System.Drawing.Rectangle(0, 0, a1, a2));
    }
    public global::Infragistics.UltraChart.Resources.Appearance.ColorAppearance ColorModel { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.ColorAppearance();
    public global::Infragistics.UltraChart.Resources.Appearance.TitleAppearance TitleLeft { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.TitleAppearance();
    public global::Infragistics.UltraChart.Resources.Appearance.AxisAppearance Axis { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.AxisAppearance();
    // Label renderers (IRenderLabel) by the key an ItemFormatString names as <KEY>.
    public global::System.Collections.Hashtable LabelHash { get; set; }
    public global::Infragistics.Win.UltraWinDataSource.UltraDataSource DataSource { get; set; }
    // Reads the data source again and redraws: the first column holds the row labels, each
    // further column is one item on the category axis, each row one series.
    public virtual void DataBind() {
      Bind();
      Invalidate();
    }
    public global::Infragistics.UltraChart.Shared.Styles.ChartType ChartType { get { return chartType; } set { chartType = value; Invalidate(); } }
    public global::Infragistics.UltraChart.Resources.Appearance.LegendAppearance Legend { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.LegendAppearance();
    public global::Infragistics.UltraChart.Resources.Appearance.BorderAppearance Border { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.BorderAppearance();
    public global::Infragistics.UltraChart.Resources.Appearance.CompositeChartAppearance CompositeChart { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.CompositeChartAppearance();
    public global::Infragistics.UltraChart.Resources.Appearance.DataAppearance Data { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.DataAppearance();
    public global::Infragistics.UltraChart.Resources.Appearance.TooltipsAppearance Tooltips { get; set; } = new global::Infragistics.UltraChart.Resources.Appearance.TooltipsAppearance();

    public void BeginInit() {}
    public void EndInit() {}

    private void Bind() {
      Table = global::Infragistics.Win.UltraWinChart.ChartTable.Read(DataSource);
      InvalidData = null;
      if (Table.Series.Length < 1 || Table.Items.Length < 1) {
        global::Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e = new global::Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs();
        e.Text = "Not enough rows or columns to draw the chart.";
        e.LabelStyle = new global::Infragistics.UltraChart.Shared.Styles.LabelStyle { Font = Font, FontColor = ForeColor };
        if (InvalidDataReceived != null) InvalidDataReceived(this, e);
        InvalidData = e;
      }
    }
    internal void Draw(global::System.Drawing.Graphics g, global::System.Drawing.Rectangle bounds) {
      if (Table == null) Bind();
      new global::Infragistics.Win.UltraWinChart.ChartPainter(this, g, bounds).Draw();
    }
    protected override void OnPaint(global::System.Windows.Forms.PaintEventArgs e) {
      base.OnPaint(e);
      Draw(e.Graphics, ClientRectangle);
    }
  }
}
