// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// UltraExpandableGroupBox: a framed box whose header line (text and a +/- sign) toggles Expanded on click.
// Expanded, it takes the height of ExpandedSize and shows its UltraExpandableGroupBoxPanel, which fills the box
// below the header; collapsed, only the header shows and the box remembers its expanded size.
#pragma warning disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc {
  public class UltraExpandableGroupBox : Control, ISupportInitialize {
    private const int HeaderHeight = 21;
    private bool expanded = true;
    private Size expandedSize;
    private Appearance headerExpandedAppearance;

    public UltraExpandableGroupBox() {
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
    }
    public bool Expanded {
      get { return expanded; }
      set {
        if (value == expanded) return;
        expanded = value;
        if (expanded) {
          if (!expandedSize.IsEmpty) Height = expandedSize.Height;
        }
        else {
          expandedSize = Size;
          Height = HeaderHeight;
        }
        foreach (Control child in Controls)
          if (child is UltraExpandableGroupBoxPanel) child.Visible = expanded;
        PerformLayout();
        Invalidate();
      }
    }
    public Size ExpandedSize { get { return expandedSize; } set { expandedSize = value; } }
    public Appearance HeaderExpandedAppearance {
      get { if (headerExpandedAppearance == null) headerExpandedAppearance = new Appearance(); return headerExpandedAppearance; }
      set { headerExpandedAppearance = value; Invalidate(); }
    }

    public void BeginInit() {}
    public void EndInit() {}

    // Children lie below the header, inside the frame.
    public override Rectangle DisplayRectangle {
      get { return new Rectangle(3, HeaderHeight - 2, Math.Max(0, Width - 6), Math.Max(0, Height - HeaderHeight - 1)); }
    }

    protected override void OnControlAdded(ControlEventArgs e) {
      base.OnControlAdded(e);
      if (e.Control is UltraExpandableGroupBoxPanel) {
        e.Control.Dock = DockStyle.Fill;
        e.Control.Visible = expanded;
      }
    }

    protected override void OnTextChanged(EventArgs e) {
      base.OnTextChanged(e);
      Invalidate();
    }

    protected override void OnMouseClick(MouseEventArgs e) {
      base.OnMouseClick(e);
      if (e.Button == MouseButtons.Left && e.Y < HeaderHeight) Expanded = !Expanded;
    }

    protected override void OnPaint(PaintEventArgs e) {
      Graphics g = e.Graphics;
      g.Clear(BackColor);
      Font font = Font;
      if (expanded && headerExpandedAppearance != null) font = headerExpandedAppearance.FontData.ToFont(Font);
      int mid = HeaderHeight / 2;
      if (expanded)
        using (Pen pen = new Pen(SystemColors.ControlDark))
          g.DrawRectangle(pen, 0, mid, Width - 1, Height - mid - 1);
      Rectangle sign = new Rectangle(6, mid - 5, 10, 10);
      g.FillRectangle(SystemBrushes.Window, sign);
      g.DrawRectangle(SystemPens.ControlDarkDark, sign);
      g.DrawLine(SystemPens.ControlText, sign.Left + 2, mid, sign.Right - 2, mid);
      if (!expanded) g.DrawLine(SystemPens.ControlText, sign.Left + 5, sign.Top + 2, sign.Left + 5, sign.Bottom - 2);
      SizeF textSize = g.MeasureString(Text ?? "", font);
      RectangleF textRect = new RectangleF(20, mid - textSize.Height / 2, textSize.Width + 2, textSize.Height);
      using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, textRect);
      using (Brush fore = new SolidBrush(ForeColor)) g.DrawString(Text ?? "", font, fore, textRect.Location);
      if (font != Font) font.Dispose();
    }
  }
  public class UltraExpandableGroupBoxPanel : Panel {
    public UltraExpandableGroupBoxPanel() {}
  }
}
