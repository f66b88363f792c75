// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.Misc {
  public class UltraExpandableGroupBox : global::System.Windows.Forms.Control {
    public UltraExpandableGroupBox() {}
    public bool Expanded { get { return default(bool); } set {} }
    public global::System.Drawing.Size ExpandedSize { get { return default(global::System.Drawing.Size); } set {} }
    public global::Infragistics.Win.Appearance HeaderExpandedAppearance { get { return default(global::Infragistics.Win.Appearance); } set {} }
  }
  public class UltraExpandableGroupBoxPanel : global::System.Windows.Forms.Control {
    public UltraExpandableGroupBoxPanel() {}
  }
}
