// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// Tools are defined once, by key, in the manager's Tools; a popup menu holds instances of them (AddTool(key)),
// each instance with its own InstanceProps and the tool's shared SharedProps. ShowPopup shows the popup as a
// ContextMenuStrip: one item per instance (caption, small image), a separator before each IsFirstInGroup
// instance, a submenu for a popup instance. Clicking an item raises the manager's ToolClick with that instance.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars {
  public class AppearancesHolder {
    private Appearance appearance;

    public AppearancesHolder() {}
    public Appearance Appearance {
      get { if (appearance == null) appearance = new Appearance(); return appearance; }
      set { appearance = value; }
    }
  }
  public class ButtonTool : ToolBase {
    public ButtonTool() {}
    public ButtonTool(string a0) : base(a0) {}
  }
  public enum DockedPosition { Left, Right, Top, Bottom }
  public class InstanceProps {
    public InstanceProps() {}
    public bool IsFirstInGroup { get; set; }
  }
  public class PopupMenuTool : ToolBase {
    private ToolsCollection tools;
    private ContextMenuStrip menu;

    public PopupMenuTool() { tools = new ToolsCollection(this); }
    public PopupMenuTool(string a0) : base(a0) { tools = new ToolsCollection(this); }
    // Shows the menu at a screen point.
    public virtual void ShowPopup(Point a0, Control a1) {
      if (menu == null) menu = new ContextMenuStrip();
      Fill(menu.Items);
      if (a1 != null) menu.Show(a1, a1.PointToClient(a0));
      else menu.Show(a0);
    }
    public ToolsCollection Tools { get { return tools; } }
    public virtual void Dispose() {
      if (menu != null) menu.Dispose();
      menu = null;
    }

    internal override ToolBase CreateInstance() {
      PopupMenuTool instance = (PopupMenuTool)base.CreateInstance();
      instance.menu = null;
      return instance;
    }

    private void Fill(ToolStripItemCollection items) {
      PopupMenuTool definition = Definition as PopupMenuTool ?? this;
      foreach (ToolStripItem old in new List<ToolStripItem>(Cast(items))) old.Dispose();
      items.Clear();
      for (int i = 0; i < definition.tools.Count; i++) {
        ToolBase tool = definition.tools[i];
        if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
        ToolStripMenuItem item = new ToolStripMenuItem(tool.SharedProps.Caption ?? tool.Key);
        item.Image = tool.SharedProps.AppearancesSmall.Appearance.Image;
        if (tool is PopupMenuTool) ((PopupMenuTool)tool).Fill(item.DropDownItems);
        else {
          ToolBase clicked = tool;
          item.Click += delegate { UltraToolbarsManager m = Manager; if (m != null) m.OnToolClick(clicked); };
        }
        items.Add(item);
      }
    }

    private static IEnumerable<ToolStripItem> Cast(ToolStripItemCollection items) {
      foreach (ToolStripItem item in items) yield return item;
    }
  }
  public class SharedProps {
    private AppearancesHolder appearancesSmall;

    public SharedProps() {}
    public string Caption { get; set; }
    public AppearancesHolder AppearancesSmall {
      get { if (appearancesSmall == null) appearancesSmall = new AppearancesHolder(); return appearancesSmall; }
      set { appearancesSmall = value; }
    }
  }
  public class ToolBase {
    private SharedProps sharedProps = new SharedProps();
    private InstanceProps instanceProps = new InstanceProps();

    // The manager that defines this tool (for an instance: its definition's manager).
    internal UltraToolbarsManager Manager;
    // For an instance in a popup: the tool it was made from.
    internal ToolBase Definition;

    public ToolBase() {}
    internal ToolBase(string key) { Key = key; }
    public InstanceProps InstanceProps { get { return instanceProps; } set { instanceProps = value; } }
    public string Key { get; set; }
    public SharedProps SharedProps { get { return sharedProps; } set { sharedProps = value; } }

    // A copy sharing the SharedProps, with InstanceProps of its own.
    internal virtual ToolBase CreateInstance() {
      ToolBase instance = (ToolBase)MemberwiseClone();
      instance.instanceProps = new InstanceProps();
      instance.Definition = this;
      return instance;
    }
  }
  public class ToolClickEventArgs : EventArgs {
    public ToolClickEventArgs() {}
    internal ToolClickEventArgs(ToolBase tool) { Tool = tool; }
    public ToolBase Tool { get; set; }
  }
  public delegate void ToolClickEventHandler(object a0, ToolClickEventArgs a1);
  public class ToolsCollection {
    private readonly List<ToolBase> items = new List<ToolBase>();
    private readonly UltraToolbarsManager manager;
    private readonly PopupMenuTool popup;

    public ToolsCollection() {}
    internal ToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }
    internal ToolsCollection(PopupMenuTool popup) { this.popup = popup; }
    public virtual void Add(PopupMenuTool a0) { Insert(a0); }
    public virtual void Add(ButtonTool a0) { Insert(a0); }
    // Adds to a popup an instance of the manager's tool with this key.
    public virtual void AddTool(string a0) {
      UltraToolbarsManager m = popup == null ? null : popup.Manager;
      if (m == null) throw new InvalidOperationException("Tools are added by key to a popup menu in a toolbars manager");
      ToolBase definition = m.Tools.Find(a0);
      if (definition == null) throw new ArgumentException("Key not found", "key");
      items.Add(definition.CreateInstance());
    }
    public ToolBase this[int a0] { get { return items[a0]; } set { items[a0] = value; } }
    public ToolBase this[string a0] {
      get {
        ToolBase tool = Find(a0);
        if (tool == null) throw new ArgumentException("Key not found", "key");
        return tool;
      }
    }
    public virtual void Clear() { items.Clear(); }
    internal int Count { get { return items.Count; } }

    private void Insert(ToolBase tool) {
      if (Find(tool.Key) != null) throw new ArgumentException("Key already exists", "Key");
      if (manager != null) tool.Manager = manager;
      items.Add(popup == null ? tool : tool.CreateInstance());
    }

    internal ToolBase Find(string key) {
      foreach (ToolBase tool in items) if (tool.Key == key) return tool;
      return null;
    }
  }
  public class UltraToolbarsDockArea : Control {
    private DockedPosition dockedPosition;

    public UltraToolbarsDockArea() {}
    // The area docks to its side; it stays empty, as the program puts no toolbars in it.
    public DockedPosition DockedPosition {
      get { return dockedPosition; }
      set {
        dockedPosition = value;
        Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
          : value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
      }
    }
    public UltraToolbarsManager ToolbarsManager { get; set; }
  }
  public class UltraToolbarsManager : Component, ISupportInitialize {
    private ToolsCollection tools;

    public UltraToolbarsManager() { tools = new ToolsCollection(this); }
    public UltraToolbarsManager(IContainer a0) : this() { a0.Add(this); }
    public Control DockWithinContainer { get; set; }
    public ToolsCollection Tools { get { return tools; } }
    public int DesignerFlags { get; set; }
    public event ToolClickEventHandler ToolClick;
    public int ShowFullMenusDelay { get; set; }

    public void BeginInit() {}
    public void EndInit() {}

    internal void OnToolClick(ToolBase tool) {
      if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
    }

    protected override void Dispose(bool disposing) {
      if (disposing)
        for (int i = 0; i < tools.Count; i++) if (tools[i] is PopupMenuTool) ((PopupMenuTool)tools[i]).Dispose();
      base.Dispose(disposing);
    }
  }
}
