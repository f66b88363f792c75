// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinTabControl {
  public class UltraTab {
    public UltraTab() {}
    public global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl TabPage { get { return default(global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl); } set {} }
    public string Text { get { return default(string); } set {} }
    public string ToolTipText { get { return default(string); } set {} }
  }
  public class UltraTabControl : global::System.Windows.Forms.Control {
    public UltraTabControl() {}
    public global::Infragistics.Win.UltraWinTabControl.UltraTabsCollection Tabs { get { return default(global::Infragistics.Win.UltraWinTabControl.UltraTabsCollection); } set {} }
    public global::Infragistics.Win.UltraWinTabControl.UltraTab SelectedTab { get { return default(global::Infragistics.Win.UltraWinTabControl.UltraTab); } set {} }
    public global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage SharedControlsPage { get { return default(global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage); } set {} }
    public global::Infragistics.Win.Appearance Appearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.Appearance SelectedTabAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.UltraWinTabControl.UltraTabControlStyle Style { get { return default(global::Infragistics.Win.UltraWinTabControl.UltraTabControlStyle); } set {} }
    public global::Infragistics.Win.UltraWinTabs.TabOrientation TabOrientation { get { return default(global::Infragistics.Win.UltraWinTabs.TabOrientation); } set {} }
  }
  public enum UltraTabControlStyle { PropertyPage2003 }
  public class UltraTabPageControl : global::System.Windows.Forms.Control {
    public UltraTabPageControl() {}
  }
  public class UltraTabsCollection {
    public UltraTabsCollection() {}
    public global::Infragistics.Win.UltraWinTabControl.UltraTab this[int a0] { get { return default(global::Infragistics.Win.UltraWinTabControl.UltraTab); } set {} }
    public virtual void AddRange(global::Infragistics.Win.UltraWinTabControl.UltraTab[] a0) {}
  }
  public class UltraTabSharedControlsPage : global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl {
    public UltraTabSharedControlsPage() {}
  }
}
