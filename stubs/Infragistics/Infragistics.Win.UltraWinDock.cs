// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The dock manager places each pane's control in its HostControl with standard Windows Forms:
// - a pane with IsMdiChild set, or in a DockedDocument area, becomes a tab of one TabControl that fills the host
//   (a close button at the right of the tab strip closes the selected tab);
// - a DockedRight area becomes a panel docked right (with a splitter), its caption bar holding a close button;
// - a Floating area becomes an owned tool window at FloatingLocation; its close box closes the pane.
// Events, all with the manager as sender:
// - PaneActivate when a pane becomes the active one (tab selected, focus entering it, Activate());
//   PaneDeactivate for the pane that was active just before, raised first.
// - Closing a pane from its close button raises BeforePaneButtonClick (Button = Close) for the active pane;
//   e.Cancel keeps it open. Close() marks the pane Closed and takes it off screen; if it was the active pane
//   PaneDeactivate follows (with Closed already true) and then the next open pane is activated.
//   Closing a pane that is not active raises nothing. Closed panes stay in DockAreas/Panes and in PaneFromControl.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock {
  public class AutoHideControl : Control {
    public AutoHideControl() {}
    public UltraDockManager Owner { get; set; }
  }
  public class CancelablePaneButtonEventArgs : EventArgs {
    public CancelablePaneButtonEventArgs() {}
    internal CancelablePaneButtonEventArgs(PaneButton button) { Button = button; }
    public PaneButton Button { get; set; }
    public bool Cancel { get; set; }
  }
  public delegate void CancelablePaneButtonEventHandler(object a0, CancelablePaneButtonEventArgs a1);
  public class ControlPaneEventArgs : EventArgs {
    public ControlPaneEventArgs() {}
    internal ControlPaneEventArgs(DockableControlPane pane) { Pane = pane; }
    public DockableControlPane Pane { get; set; }
  }
  public delegate void ControlPaneEventHandler(object a0, ControlPaneEventArgs a1);
  public class DockableControlPane : DockablePaneBase {
    private Control control;
    private string text;
    private string textTab;
    private string toolTipTab;
    private PaneSettings settings = new PaneSettings();
    private bool closed;

    // The panel that holds the control on screen (a tab page, a docked panel or a floating form's client).
    internal Control Holder;

    public DockableControlPane() {}
    public DockableControlPane(string a0, string a1) { Key = a0; text = a1; }
    public Control Control {
      get { return control; }
      set {
        if (control != null && Holder != null && control.Parent == Holder) Holder.Controls.Remove(control);
        control = value;
        Place();
      }
    }
    public Size Size { get; set; }
    public string TextTab {
      get { return textTab ?? Text; }
      set { textTab = value; Refresh(); }
    }
    public string ToolTipCaption { get; set; }
    public string ToolTipTab {
      get { return toolTipTab; }
      set { toolTipTab = value; Refresh(); }
    }
    public PaneSettings Settings {
      get { return settings; }
      set { settings = value ?? new PaneSettings(); Refresh(); }
    }
    public bool IsMdiChild { get; set; }
    public string Key { get; set; }
    public override bool Closed {
      get { return closed; }
      set { if (value) Close(); else if (closed && DockAreaPane != null) DockAreaPane.Show(); }
    }
    public virtual void Close() {
      if (closed) return;
      closed = true;
      UltraDockManager manager = Manager;
      if (manager != null) manager.OnPaneClosed(this);
    }
    public string Text {
      get { return text ?? Key; }
      set { text = value; Refresh(); }
    }
    public DockAreaPane DockAreaPane { get; set; }

    internal UltraDockManager Manager { get { return DockAreaPane == null ? null : DockAreaPane.Manager; } }
    internal void Reopen() { closed = false; }

    // Puts the control into its holder, filling it.
    internal void Place() {
      if (control == null || Holder == null) return;
      if (control.Parent != Holder) {
        control.Dock = DockStyle.Fill;
        Holder.Controls.Add(control);
      }
    }

    // Shows changed texts and tab appearance on screen.
    internal void Refresh() {
      UltraDockManager manager = Manager;
      if (manager != null && Holder != null) manager.RefreshPane(this);
    }
  }
  public class DockablePaneBase {
    public DockablePaneBase() {}
    public virtual bool Closed { get; set; }
  }
  public class DockablePanesCollection {
    private readonly List<DockablePaneBase> items = new List<DockablePaneBase>();
    private readonly DockAreaPane owner;

    public DockablePanesCollection() {}
    internal DockablePanesCollection(DockAreaPane owner) { this.owner = owner; }
    public virtual void AddRange(DockablePaneBase[] a0) {
      foreach (DockablePaneBase pane in a0) {
        items.Add(pane);
        DockableControlPane controlPane = pane as DockableControlPane;
        if (controlPane != null && owner != null) {
          controlPane.DockAreaPane = owner;
          if (owner.Manager != null) owner.Manager.ShowPane(controlPane);
        }
      }
    }
    public int Count { get { return items.Count; } }
    public DockablePaneBase this[int a0] { get { return items[a0]; } }
    public virtual DockableControlPane GetItem(int a0) { return items[a0] as DockableControlPane; }
    internal IEnumerable<DockablePaneBase> Items { get { return items; } }
  }
  public class DockAreaPane : DockablePaneBase {
    private DockablePanesCollection panes;

    internal UltraDockManager Manager;
    // The docked panel (DockedRight) or the tool window (Floating) that holds this area's panes.
    internal Control Frame;

    public DockAreaPane() { panes = new DockablePanesCollection(this); }
    public DockAreaPane(DockedLocation a0, string a1) : this() { DockedLocation = a0; Key = a1; }
    public DockablePanesCollection Panes { get { return panes; } }
    public Size Size { get; set; }
    public Point FloatingLocation { get; set; }
    public string Key { get; set; }
    // The area is closed when all its panes are.
    public override bool Closed {
      get {
        foreach (DockablePaneBase pane in panes.Items) if (!pane.Closed) return false;
        return true;
      }
      set {
        if (value) foreach (DockablePaneBase pane in panes.Items) { DockableControlPane p = pane as DockableControlPane; if (p != null) p.Close(); }
        else Show();
      }
    }
    // Shows the area again with every pane closed in it.
    public virtual void Show() {
      if (Manager == null) return;
      foreach (DockablePaneBase pane in panes.Items) {
        DockableControlPane controlPane = pane as DockableControlPane;
        if (controlPane != null && controlPane.Closed) {
          controlPane.Reopen();
          Manager.ShowPane(controlPane);
        }
      }
    }
    // Makes the first open pane of the area the active one.
    public virtual void Activate() {
      if (Manager == null) return;
      foreach (DockablePaneBase pane in panes.Items) {
        DockableControlPane controlPane = pane as DockableControlPane;
        if (controlPane != null && !controlPane.Closed) { Manager.ActivatePane(controlPane, true); return; }
      }
    }
    public DockedLocation DockedLocation { get; set; }
  }
  public class DockAreasCollection : IEnumerable<DockAreaPane> {
    private readonly List<DockAreaPane> items = new List<DockAreaPane>();
    private readonly UltraDockManager owner;

    public DockAreasCollection() {}
    internal DockAreasCollection(UltraDockManager owner) { this.owner = owner; }
    public IEnumerator<DockAreaPane> GetEnumerator() { return items.GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    // Area keys among the areas, and pane keys among all panes, must be new to the manager; otherwise nothing is added
    // and "Key already exists" is thrown for the parameter Key.
    public virtual void AddRange(DockAreaPane[] a0) {
      List<string> areaKeys = new List<string>();
      List<string> paneKeys = new List<string>();
      foreach (DockAreaPane area in items) {
        areaKeys.Add(area.Key);
        foreach (DockablePaneBase pane in area.Panes.Items)
          if (pane is DockableControlPane) paneKeys.Add(((DockableControlPane)pane).Key);
      }
      foreach (DockAreaPane area in a0) {
        if (area.Key != null && areaKeys.Contains(area.Key)) throw new KeyExistsException();
        areaKeys.Add(area.Key);
        foreach (DockablePaneBase pane in area.Panes.Items) {
          DockableControlPane controlPane = pane as DockableControlPane;
          if (controlPane == null) continue;
          if (controlPane.Key != null && paneKeys.Contains(controlPane.Key)) throw new KeyExistsException();
          paneKeys.Add(controlPane.Key);
        }
      }
      foreach (DockAreaPane area in a0) {
        items.Add(area);
        area.Manager = owner;
        if (owner != null)
          foreach (DockablePaneBase pane in area.Panes.Items) {
            DockableControlPane controlPane = pane as DockableControlPane;
            if (controlPane != null && !controlPane.Closed) owner.ShowPane(controlPane);
          }
      }
    }
  }
  // A flat button showing a cross.
  internal class CloseButton : Button {
    public CloseButton() { FlatStyle = FlatStyle.Flat; }
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      int m = Math.Min(Width, Height) / 2 - 4;
      int x = Width / 2, y = Height / 2;
      using (Pen pen = new Pen(ForeColor, 2)) {
        e.Graphics.DrawLine(pen, x - m, y - m, x + m, y + m);
        e.Graphics.DrawLine(pen, x - m, y + m, x + m, y - m);
      }
    }
  }
  // The message reads as the program tests it, whatever the platform's line ending.
  internal class KeyExistsException : ArgumentException {
    public KeyExistsException() : base("Key already exists", "Key") {}
    public override string Message { get { return "Key already exists\r\nParameter name: Key"; } }
  }
  public enum DockedLocation { Floating, DockedRight, DockedDocument }
  public enum PaneButton { Close }
  public class PaneSettings {
    private Appearance tabAppearance;
    private Appearance appearance;

    public PaneSettings() {}
    public Appearance TabAppearance {
      get { if (tabAppearance == null) tabAppearance = new Appearance(); return tabAppearance; }
      set { tabAppearance = value; }
    }
    public Appearance Appearance {
      get { if (appearance == null) appearance = new Appearance(); return appearance; }
      set { appearance = value; }
    }
  }
  public class UltraDockManager : Component, ISupportInitialize {
    private DockAreasCollection dockAreas;
    private DockableControlPane activePane;
    private TabControl documents;
    private Button closeDocument;
    private ImageList documentImages;
    private ToolTip toolTip;
    private bool switching;

    public UltraDockManager() { dockAreas = new DockAreasCollection(this); }
    public UltraDockManager(Container a0) : this() { a0.Add(this); }
    public UltraDockManager(IContainer a0) : this() { a0.Add(this); }
    public event ControlPaneEventHandler PaneDeactivate;
    public event ControlPaneEventHandler PaneActivate;
    public event CancelablePaneButtonEventHandler BeforePaneButtonClick;
    // The pane that holds the control, closed or not; null if none does.
    public virtual DockableControlPane PaneFromControl(Control a0) {
      if (a0 == null) return null;
      foreach (DockAreaPane area in dockAreas)
        foreach (DockablePaneBase pane in area.Panes.Items) {
          DockableControlPane controlPane = pane as DockableControlPane;
          if (controlPane != null && controlPane.Control == a0) return controlPane;
        }
      return null;
    }
    public Control HostControl { get; set; }
    public DockAreasCollection DockAreas { get { return dockAreas; } }
    public DockableControlPane ActivePane {
      get { return activePane; }
      set { if (value != null) ActivatePane(value, true); }
    }
    public SaveSettingsFormat SaveSettingsFormat { get; set; }
    public string SettingsKey { get; set; }
    public int SplitterBarWidth { get; set; }
    public WindowStyle WindowStyle { get; set; }

    public void BeginInit() {}
    public void EndInit() {}

    protected override void Dispose(bool disposing) {
      if (disposing) {
        foreach (DockAreaPane area in dockAreas)
          if (area.Frame is Form) area.Frame.Dispose();
        if (toolTip != null) toolTip.Dispose();
      }
      base.Dispose(disposing);
    }

    private bool InDocuments(DockableControlPane pane) {
      return pane.IsMdiChild && pane.DockAreaPane.DockedLocation != DockedLocation.Floating
        || pane.DockAreaPane.DockedLocation == DockedLocation.DockedDocument;
    }

    // Puts a pane on screen according to its area.
    internal void ShowPane(DockableControlPane pane) {
      if (HostControl == null || pane.DockAreaPane == null || pane.Closed) return;
      DockAreaPane area = pane.DockAreaPane;
      if (InDocuments(pane)) {
        TabControl tabs = Documents();
        TabPage page = pane.Holder as TabPage;
        if (page == null) {
          page = new TabPage();
          page.Enter += delegate { if (!switching) ActivatePane(pane, false); };
          pane.Holder = page;
        }
        pane.Place();
        if (!tabs.TabPages.Contains(page)) {
          switching = true;
          try { tabs.TabPages.Add(page); } finally { switching = false; }
          PlaceDocumentClose();
        }
      }
      else if (area.DockedLocation == DockedLocation.Floating) {
        Form frame = area.Frame as Form;
        if (frame == null) {
          frame = new Form();
          frame.FormBorderStyle = FormBorderStyle.SizableToolWindow;
          frame.ShowInTaskbar = false;
          frame.StartPosition = FormStartPosition.Manual;
          frame.Location = area.FloatingLocation;
          Size size = area.Size.IsEmpty ? pane.Size : area.Size;
          if (!size.IsEmpty) frame.ClientSize = size;
          frame.Owner = HostControl.FindForm();
          frame.Activated += delegate { DockableControlPane p = FirstOpen(area); if (p != null) ActivatePane(p, false); };
          frame.FormClosing += delegate(object sender, FormClosingEventArgs e) {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            DockableControlPane p = FirstOpen(area);
            if (p != null) PaneButtonClicked(p);
          };
          area.Frame = frame;
        }
        pane.Holder = frame;
        pane.Place();
        frame.Text = pane.Text;
        // An owned window shown before its owner would end up beneath it; it waits for the owner.
        if (frame.Owner != null && !frame.Owner.Visible) {
          Form pending = frame;
          frame.Owner.Shown += delegate { if (!area.Closed) pending.Show(); };
        }
        else frame.Show();
      }
      else {
        Panel frame = area.Frame as Panel;
        if (frame == null) {
          frame = new Panel();
          frame.Dock = DockStyle.Right;
          Size size = area.Size.IsEmpty ? pane.Size : area.Size;
          frame.Width = size.Width > 0 ? size.Width : 250;
          Panel caption = new Panel();
          caption.Dock = DockStyle.Top;
          caption.Height = 20;
          caption.BackColor = SystemColors.ActiveCaption;
          Label label = new Label();
          label.Dock = DockStyle.Fill;
          label.ForeColor = SystemColors.ActiveCaptionText;
          label.TextAlign = ContentAlignment.MiddleLeft;
          label.AutoEllipsis = true;
          Button close = new CloseButton();
          close.Dock = DockStyle.Right;
          close.Width = 20;
          close.Click += delegate { DockableControlPane p = FirstOpen(area); if (p != null) PaneButtonClicked(p); };
          caption.Controls.Add(label);
          caption.Controls.Add(close);
          Panel body = new Panel();
          body.Dock = DockStyle.Fill;
          frame.Controls.Add(body);
          frame.Controls.Add(caption);
          frame.Enter += delegate { DockableControlPane p = FirstOpen(area); if (p != null) ActivatePane(p, false); };
          Splitter splitter = new Splitter();
          splitter.Dock = DockStyle.Right;
          splitter.Width = SplitterBarWidth > 0 ? SplitterBarWidth : 3;
          frame.Tag = splitter;
          HostControl.Controls.Add(frame);
          HostControl.Controls.SetChildIndex(frame, 0);
          HostControl.Controls.Add(splitter);
          HostControl.Controls.SetChildIndex(splitter, 0);
          if (documents != null) { documents.BringToFront(); closeDocument.BringToFront(); }
          area.Frame = frame;
        }
        pane.Holder = frame.Controls[0];
        pane.Place();
        frame.Visible = true;
        ((Control)frame.Tag).Visible = true;
      }
      RefreshPane(pane);
    }

    // The TabControl that shows document panes, filling what the host leaves free.
    private TabControl Documents() {
      if (documents == null) {
        documents = new TabControl();
        documents.Dock = DockStyle.Fill;
        documents.ShowToolTips = true;
        documentImages = new ImageList();
        documentImages.ColorDepth = ColorDepth.Depth32Bit;
        documents.ImageList = documentImages;
        documents.SelectedIndexChanged += delegate {
          if (switching || documents.SelectedTab == null) return;
          DockableControlPane p = PaneFromHolder(documents.SelectedTab);
          if (p != null) ActivatePane(p, false);
        };
        closeDocument = new CloseButton();
        closeDocument.Size = new Size(18, 18);
        closeDocument.Click += delegate {
          if (documents.SelectedTab == null) return;
          DockableControlPane p = PaneFromHolder(documents.SelectedTab);
          if (p != null) PaneButtonClicked(p);
        };
        HostControl.Controls.Add(documents);
        documents.BringToFront();
        // Laid out at once, even while the host's layout is suspended.
        HostControl.LayoutEngine.Layout(HostControl, new LayoutEventArgs(documents, "Dock"));
        // The close button sits over the right end of the tab strip.
        HostControl.Controls.Add(closeDocument);
        closeDocument.BringToFront();
        documents.SizeChanged += delegate { PlaceDocumentClose(); };
        documents.LocationChanged += delegate { PlaceDocumentClose(); };
        PlaceDocumentClose();
      }
      return documents;
    }

    private void PlaceDocumentClose() {
      closeDocument.Location = new Point(documents.Right - closeDocument.Width - 2, documents.Top + 1);
      closeDocument.Visible = documents.TabCount > 0;
    }

    private DockableControlPane PaneFromHolder(Control holder) {
      foreach (DockAreaPane area in dockAreas)
        foreach (DockablePaneBase pane in area.Panes.Items) {
          DockableControlPane controlPane = pane as DockableControlPane;
          if (controlPane != null && controlPane.Holder == holder) return controlPane;
        }
      return null;
    }

    private static DockableControlPane FirstOpen(DockAreaPane area) {
      foreach (DockablePaneBase pane in area.Panes.Items)
        if (pane is DockableControlPane && !pane.Closed) return (DockableControlPane)pane;
      return null;
    }

    // Texts, tooltip and tab image of a pane on screen.
    internal void RefreshPane(DockableControlPane pane) {
      TabPage page = pane.Holder as TabPage;
      if (page != null) {
        page.Text = pane.TextTab;
        page.ToolTipText = pane.ToolTipTab ?? pane.ToolTipCaption ?? "";
        Image image = pane.Settings.TabAppearance.Image;
        if (image != null && documentImages != null) {
          string key = image.GetHashCode().ToString();
          if (!documentImages.Images.ContainsKey(key)) documentImages.Images.Add(key, image);
          page.ImageKey = key;
        }
        return;
      }
      Form form = pane.Holder as Form;
      if (form != null) { form.Text = pane.Text; return; }
      if (pane.Holder != null && pane.Holder.Parent != null && pane.Holder.Parent.Controls.Count > 1) {
        Control caption = pane.Holder.Parent.Controls[1];
        caption.Controls[0].Text = pane.Text;
        if (toolTip == null) toolTip = new ToolTip();
        toolTip.SetToolTip(caption.Controls[0], pane.ToolTipCaption ?? "");
      }
    }

    // Makes the pane the active one: PaneDeactivate for the previous pane, then PaneActivate.
    internal void ActivatePane(DockableControlPane pane, bool bringToView) {
      if (pane.Closed) return;
      if (bringToView) {
        TabPage page = pane.Holder as TabPage;
        if (page != null && documents != null && documents.SelectedTab != page) {
          switching = true;
          try { documents.SelectedTab = page; } finally { switching = false; }
        }
        Form form = pane.Holder as Form;
        if (form != null) form.Activate();
      }
      if (pane == activePane) return;
      DockableControlPane previous = activePane;
      activePane = pane;
      if (previous != null && PaneDeactivate != null) PaneDeactivate(this, new ControlPaneEventArgs(previous));
      if (PaneActivate != null) PaneActivate(this, new ControlPaneEventArgs(pane));
    }

    // A pane's close button: BeforePaneButtonClick for the pane made active, then Close unless cancelled.
    internal void PaneButtonClicked(DockableControlPane pane) {
      ActivatePane(pane, true);
      CancelablePaneButtonEventArgs e = new CancelablePaneButtonEventArgs(PaneButton.Close);
      if (BeforePaneButtonClick != null) BeforePaneButtonClick(this, e);
      if (!e.Cancel) pane.Close();
    }

    // Takes a closed pane off screen; if it was active, PaneDeactivate and then the next pane's activation.
    internal void OnPaneClosed(DockableControlPane pane) {
      DockAreaPane area = pane.DockAreaPane;
      TabPage page = pane.Holder as TabPage;
      if (page != null && documents != null) {
        switching = true;
        try {
          // Another tab is selected first, so that it shows once the page is gone.
          if (documents.SelectedTab == page && documents.TabCount > 1)
            documents.SelectedIndex = documents.SelectedIndex > 0 ? documents.SelectedIndex - 1 : 1;
          documents.TabPages.Remove(page);
        }
        finally { switching = false; }
        PlaceDocumentClose();
      }
      else if (area != null && area.Frame != null && area.Closed) {
        area.Frame.Visible = false;
        if (area.Frame.Tag is Control) ((Control)area.Frame.Tag).Visible = false;
      }
      if (pane != activePane) return;
      activePane = null;
      if (PaneDeactivate != null) PaneDeactivate(this, new ControlPaneEventArgs(pane));
      if (activePane != null) return;
      DockableControlPane next = null;
      if (documents != null && documents.SelectedTab != null) next = PaneFromHolder(documents.SelectedTab);
      if (next == null)
        foreach (DockAreaPane other in dockAreas) {
          next = FirstOpen(other);
          if (next != null && next.Holder != null) break;
          next = null;
        }
      if (next != null) ActivatePane(next, true);
    }
  }
  public class UnpinnedTabArea : Control {
    public UnpinnedTabArea() {}
    public UltraDockManager Owner { get; set; }
  }
  public enum WindowStyle { VisualStudio2005 }
}
