// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// UltraTabControl holds a standard TabControl. Tabs.AddRange makes a TabPage per UltraTab and moves the tab's
// page control (added to Controls beforehand) into it, filling it. SelectedTab follows the TabControl.
// The shared controls page stays hidden: the program puts nothing on it.
#pragma warning disable
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl {
  public class UltraTab {
    private UltraTabPageControl tabPage;
    private string text;
    private string toolTipText;

    // The TabPage that shows this tab, once the tab is in a control.
    internal TabPage Page;

    public UltraTab() {}
    public UltraTabPageControl TabPage {
      get { return tabPage; }
      set { tabPage = value; if (Page != null) Place(); }
    }
    public string Text {
      get { return text; }
      set { text = value; if (Page != null) Page.Text = value; }
    }
    public string ToolTipText {
      get { return toolTipText; }
      set { toolTipText = value; if (Page != null) Page.ToolTipText = value; }
    }

    internal void Place() {
      Page.Text = text;
      Page.ToolTipText = toolTipText ?? "";
      if (tabPage != null && tabPage.Parent != Page) {
        tabPage.Dock = DockStyle.Fill;
        tabPage.Visible = true;
        Page.Controls.Add(tabPage);
      }
    }
  }
  public class UltraTabControl : Control, ISupportInitialize {
    private readonly TabControl tabs = new TabControl();
    private UltraTabsCollection tabsCollection;
    private UltraTabSharedControlsPage sharedControlsPage;
    private Appearance appearance;
    private UltraTabControlStyle style;
    private Infragistics.Win.UltraWinTabs.TabOrientation tabOrientation;

    public UltraTabControl() {
      tabsCollection = new UltraTabsCollection(this);
      tabs.Dock = DockStyle.Fill;
      tabs.ShowToolTips = true;
      Controls.Add(tabs);
    }
    // Raised when another tab is selected.
    public event System.EventHandler SelectedIndexChanged {
      add { tabs.SelectedIndexChanged += value; }
      remove { tabs.SelectedIndexChanged -= value; }
    }
    public UltraTabsCollection Tabs { get { return tabsCollection; } }
    public UltraTab SelectedTab {
      get {
        for (int i = 0; i < tabsCollection.Count; i++)
          if (tabsCollection[i].Page == tabs.SelectedTab) return tabsCollection[i];
        return null;
      }
      set { if (value != null && value.Page != null) tabs.SelectedTab = value.Page; }
    }
    public UltraTabSharedControlsPage SharedControlsPage {
      get { return sharedControlsPage; }
      set { sharedControlsPage = value; if (value != null) value.Visible = false; }
    }
    // The back colour goes to the tab pages.
    public Appearance Appearance {
      get { if (appearance == null) appearance = new Appearance(); return appearance; }
      set { appearance = value; foreach (TabPage page in tabs.TabPages) ApplyAppearance(page); }
    }
    public Appearance SelectedTabAppearance { get; set; }
    public UltraTabControlStyle Style { get { return style; } set { style = value; } }
    // LeftTop puts the tabs down the left side.
    public Infragistics.Win.UltraWinTabs.TabOrientation TabOrientation {
      get { return tabOrientation; }
      set {
        tabOrientation = value;
        tabs.Alignment = value == Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop ? TabAlignment.Left : TabAlignment.Top;
      }
    }

    public void BeginInit() {}
    public void EndInit() {}

    internal void AddTab(UltraTab tab) {
      TabPage page = new TabPage();
      ApplyAppearance(page);
      tab.Page = page;
      tab.Place();
      tabs.TabPages.Add(page);
    }

    private void ApplyAppearance(TabPage page) {
      if (appearance != null && !appearance.BackColor.IsEmpty) page.BackColor = appearance.BackColor;
    }
  }
  public enum UltraTabControlStyle { PropertyPage2003 }
  public class UltraTabPageControl : Control {
    public UltraTabPageControl() {}
  }
  public class UltraTabsCollection {
    private readonly List<UltraTab> items = new List<UltraTab>();
    private readonly UltraTabControl owner;

    public UltraTabsCollection() {}
    internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
    public UltraTab this[int a0] { get { return items[a0]; } }
    public virtual void AddRange(UltraTab[] a0) {
      foreach (UltraTab tab in a0) {
        items.Add(tab);
        if (owner != null) owner.AddTab(tab);
      }
    }
    internal int Count { get { return items.Count; } }
  }
  public class UltraTabSharedControlsPage : UltraTabPageControl {
    public UltraTabSharedControlsPage() {}
  }
}
