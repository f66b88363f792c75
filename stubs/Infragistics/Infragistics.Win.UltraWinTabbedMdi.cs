// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.UltraWinTabbedMdi {
  public class TabbedMdiTabSettings {
    public TabbedMdiTabSettings() {}
    public global::Infragistics.Win.Appearance ActiveTabAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.Appearance HotTrackTabAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.Appearance SelectedTabAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
    public global::Infragistics.Win.Appearance TabAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
  }
  public class UltraTabbedMdiManager : global::System.ComponentModel.Component {
    public UltraTabbedMdiManager() {}
    public UltraTabbedMdiManager(global::System.ComponentModel.Container a0) {}
    public global::System.Windows.Forms.Form MdiParent { get { return default(global::System.Windows.Forms.Form); } set {} }
    public global::Infragistics.Win.UltraWinTabbedMdi.TabbedMdiTabSettings TabSettings { get { return default(global::Infragistics.Win.UltraWinTabbedMdi.TabbedMdiTabSettings); } set {} }
    public global::Infragistics.Win.UltraWinTabbedMdi.ViewStyle ViewStyle { get { return default(global::Infragistics.Win.UltraWinTabbedMdi.ViewStyle); } set {} }
  }
  public enum ViewStyle { Office2003 }
}
