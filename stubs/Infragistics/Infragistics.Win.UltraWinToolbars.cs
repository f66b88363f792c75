// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinToolbars {
  public class AppearancesHolder {
    public AppearancesHolder() {}
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
  }
  public class ButtonTool : global::Infragistics.Win.UltraWinToolbars.ToolBase {
    public ButtonTool() {}
    public ButtonTool(string a0) {}
    public global::Infragistics.Win.UltraWinToolbars.SharedProps SharedProps { get { return default(global::Infragistics.Win.UltraWinToolbars.SharedProps); } set {} }
  }
  public enum DockedPosition { Left, Right, Top, Bottom }
  public class InstanceProps {
    public InstanceProps() {}
    public bool IsFirstInGroup { get { return default(bool); } set {} }
  }
  public class PopupMenuTool : global::Infragistics.Win.UltraWinToolbars.ToolBase {
    public PopupMenuTool() {}
    public PopupMenuTool(string a0) {}
    public virtual void ShowPopup(global::System.Drawing.Point a0, global::System.Windows.Forms.Control a1) {}
    public global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolsCollection); } set {} }
    public virtual void Dispose() {}
  }
  public class SharedProps {
    public SharedProps() {}
    public string Caption { get { return default(string); } set {} }
    public global::Infragistics.Win.UltraWinToolbars.AppearancesHolder AppearancesSmall { get { return default(global::Infragistics.Win.UltraWinToolbars.AppearancesHolder); } set {} }
  }
  public class ToolBase {
    public ToolBase() {}
    public global::Infragistics.Win.UltraWinToolbars.InstanceProps InstanceProps { get { return default(global::Infragistics.Win.UltraWinToolbars.InstanceProps); } set {} }
    public string Key { get { return default(string); } set {} }
  }
  public class ToolClickEventArgs : global::System.EventArgs {
    public ToolClickEventArgs() {}
    public global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); } set {} }
  }
  public delegate void ToolClickEventHandler(object a0, global::Infragistics.Win.UltraWinToolbars.ToolClickEventArgs a1);
  public class ToolsCollection {
    public ToolsCollection() {}
    public virtual void Add(global::Infragistics.Win.UltraWinToolbars.PopupMenuTool a0) {}
    public virtual void Add(global::Infragistics.Win.UltraWinToolbars.ButtonTool a0) {}
    public virtual void AddTool(string a0) {}
    public global::Infragistics.Win.UltraWinToolbars.ToolBase this[int a0] { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); } set {} }
    public global::Infragistics.Win.UltraWinToolbars.ToolBase this[string a0] { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); } set {} }
    public virtual void Clear() {}
  }
  public class UltraToolbarsDockArea : global::System.Windows.Forms.Control {
    public UltraToolbarsDockArea() {}
    public global::Infragistics.Win.UltraWinToolbars.DockedPosition DockedPosition { get { return default(global::Infragistics.Win.UltraWinToolbars.DockedPosition); } set {} }
    public global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get { return default(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager); } set {} }
  }
  public class UltraToolbarsManager : global::System.ComponentModel.Component {
    public UltraToolbarsManager() {}
    public UltraToolbarsManager(global::System.ComponentModel.IContainer a0) {}
    public global::System.Windows.Forms.Control DockWithinContainer { get { return default(global::System.Windows.Forms.Control); } set {} }
    public global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolsCollection); } set {} }
    public int DesignerFlags { get { return default(int); } set {} }
    public event global::Infragistics.Win.UltraWinToolbars.ToolClickEventHandler ToolClick;
    public int ShowFullMenusDelay { get { return default(int); } set {} }
  }
}
