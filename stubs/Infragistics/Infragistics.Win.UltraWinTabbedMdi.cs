// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// The program makes no MDI child forms of its own: its documents are dock panes with IsMdiChild set, which the
// dock manager shows as tabs. This manager keeps the MDI parent and its tab settings.
#pragma warning disable
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi {
  public class TabbedMdiTabSettings {
    private Appearance activeTabAppearance;
    private Appearance hotTrackTabAppearance;
    private Appearance selectedTabAppearance;
    private Appearance tabAppearance;

    public TabbedMdiTabSettings() {}
    public Appearance ActiveTabAppearance {
      get { if (activeTabAppearance == null) activeTabAppearance = new Appearance(); return activeTabAppearance; }
      set { activeTabAppearance = value; }
    }
    public Appearance HotTrackTabAppearance {
      get { if (hotTrackTabAppearance == null) hotTrackTabAppearance = new Appearance(); return hotTrackTabAppearance; }
      set { hotTrackTabAppearance = value; }
    }
    public Appearance SelectedTabAppearance {
      get { if (selectedTabAppearance == null) selectedTabAppearance = new Appearance(); return selectedTabAppearance; }
      set { selectedTabAppearance = value; }
    }
    public Appearance TabAppearance {
      get { if (tabAppearance == null) tabAppearance = new Appearance(); return tabAppearance; }
      set { tabAppearance = value; }
    }
  }
  public class UltraTabbedMdiManager : Component, ISupportInitialize {
    private TabbedMdiTabSettings tabSettings = new TabbedMdiTabSettings();

    public UltraTabbedMdiManager() {}
    public UltraTabbedMdiManager(Container a0) { a0.Add(this); }
    public Form MdiParent { get; set; }
    public TabbedMdiTabSettings TabSettings { get { return tabSettings; } }
    public ViewStyle ViewStyle { get; set; }

    public void BeginInit() {}
    public void EndInit() {}
  }
  public enum ViewStyle { Office2003 }
}
