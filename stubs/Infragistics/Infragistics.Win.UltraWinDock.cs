// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinDock {
  public class AutoHideControl : global::System.Windows.Forms.Control {
    public AutoHideControl() {}
    public global::Infragistics.Win.UltraWinDock.UltraDockManager Owner { get { return default(global::Infragistics.Win.UltraWinDock.UltraDockManager); } set {} }
  }
  public class CancelablePaneButtonEventArgs : global::System.EventArgs {
    public CancelablePaneButtonEventArgs() {}
    public global::Infragistics.Win.UltraWinDock.PaneButton Button { get { return default(global::Infragistics.Win.UltraWinDock.PaneButton); } set {} }
    public bool Cancel { get { return default(bool); } set {} }
  }
  public delegate void CancelablePaneButtonEventHandler(object a0, global::Infragistics.Win.UltraWinDock.CancelablePaneButtonEventArgs a1);
  public class ControlPaneEventArgs : global::System.EventArgs {
    public ControlPaneEventArgs() {}
    public global::Infragistics.Win.UltraWinDock.DockableControlPane Pane { get { return default(global::Infragistics.Win.UltraWinDock.DockableControlPane); } set {} }
  }
  public delegate void ControlPaneEventHandler(object a0, global::Infragistics.Win.UltraWinDock.ControlPaneEventArgs a1);
  public class DockableControlPane : global::Infragistics.Win.UltraWinDock.DockablePaneBase {
    public DockableControlPane() {}
    public DockableControlPane(string a0, string a1) {}
    public global::System.Windows.Forms.Control Control { get { return default(global::System.Windows.Forms.Control); } set {} }
    public global::System.Drawing.Size Size { get { return default(global::System.Drawing.Size); } set {} }
    public string TextTab { get { return default(string); } set {} }
    public string ToolTipCaption { get { return default(string); } set {} }
    public string ToolTipTab { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinDock.PaneSettings Settings { get { return default(global::Infragistics.Win.UltraWinDock.PaneSettings); } set {} }
    public bool IsMdiChild { get { return default(bool); } set {} }
    public string Key { get { return default(string); } set {} }
    public bool Closed { get { return default(bool); } set {} }
    public virtual void Close() {}
    public string Text { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinDock.DockAreaPane DockAreaPane { get { return default(global::Infragistics.Win.UltraWinDock.DockAreaPane); } set {} }
  }
  public class DockablePaneBase {
    public DockablePaneBase() {}
    public bool Closed { get { return default(bool); } set {} }
  }
  public class DockablePanesCollection {
    public DockablePanesCollection() {}
    public virtual void AddRange(global::Infragistics.Win.UltraWinDock.DockablePaneBase[] a0) {}
    public int Count { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinDock.DockablePaneBase this[int a0] { get { return default(global::Infragistics.Win.UltraWinDock.DockablePaneBase); } set {} }
    public virtual global::Infragistics.Win.UltraWinDock.DockableControlPane GetItem(int a0) { return default(global::Infragistics.Win.UltraWinDock.DockableControlPane); }
  }
  public class DockAreaPane : global::Infragistics.Win.UltraWinDock.DockablePaneBase {
    public DockAreaPane() {}
    public DockAreaPane(object a0, string a1) {}
    public global::Infragistics.Win.UltraWinDock.DockablePanesCollection Panes { get { return default(global::Infragistics.Win.UltraWinDock.DockablePanesCollection); } set {} }
    public global::System.Drawing.Size Size { get { return default(global::System.Drawing.Size); } set {} }
    public global::System.Drawing.Point FloatingLocation { get { return default(global::System.Drawing.Point); } set {} }
    public string Key { get { return default(string); } set {} }
    public virtual void Show() {}
    public virtual void Activate() {}
    public global::Infragistics.Win.UltraWinDock.DockedLocation DockedLocation { get { return default(global::Infragistics.Win.UltraWinDock.DockedLocation); } set {} }
  }
  public class DockAreasCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UltraWinDock.DockAreaPane> {
    public DockAreasCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UltraWinDock.DockAreaPane> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public virtual void AddRange(global::Infragistics.Win.UltraWinDock.DockAreaPane[] a0) {}
  }
  public enum DockedLocation { Floating, DockedRight, DockedDocument }
  public enum PaneButton { Close }
  public class PaneSettings {
    public PaneSettings() {}
    public global::Infragistics.Win.Appearance TabAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
  }
  public class UltraDockManager : global::System.ComponentModel.Component {
    public UltraDockManager() {}
    public UltraDockManager(global::System.ComponentModel.Container a0) {}
    public UltraDockManager(global::System.ComponentModel.IContainer a0) {}
    public event global::Infragistics.Win.UltraWinDock.ControlPaneEventHandler PaneDeactivate;
    public event global::Infragistics.Win.UltraWinDock.ControlPaneEventHandler PaneActivate;
    public event global::Infragistics.Win.UltraWinDock.CancelablePaneButtonEventHandler BeforePaneButtonClick;
    public virtual global::Infragistics.Win.UltraWinDock.DockableControlPane PaneFromControl(global::System.Windows.Forms.Control a0) { return default(global::Infragistics.Win.UltraWinDock.DockableControlPane); }
    public global::System.Windows.Forms.Control HostControl { get { return default(global::System.Windows.Forms.Control); } set {} }
    public global::Infragistics.Win.UltraWinDock.DockAreasCollection DockAreas { get { return default(global::Infragistics.Win.UltraWinDock.DockAreasCollection); } set {} }
    public global::Infragistics.Win.UltraWinDock.DockableControlPane ActivePane { get { return default(global::Infragistics.Win.UltraWinDock.DockableControlPane); } set {} }
    public global::Infragistics.Win.SaveSettingsFormat SaveSettingsFormat { get { return default(global::Infragistics.Win.SaveSettingsFormat); } set {} }
    public string SettingsKey { get { return default(string); } set {} }
    public int SplitterBarWidth { get { return default(int); } set {} }
    public global::Infragistics.Win.UltraWinDock.WindowStyle WindowStyle { get { return default(global::Infragistics.Win.UltraWinDock.WindowStyle); } set {} }
  }
  public class UnpinnedTabArea : global::System.Windows.Forms.Control {
    public UnpinnedTabArea() {}
    public global::Infragistics.Win.UltraWinDock.UltraDockManager Owner { get { return default(global::Infragistics.Win.UltraWinDock.UltraDockManager); } set {} }
  }
  public enum WindowStyle { VisualStudio2005 }
}
