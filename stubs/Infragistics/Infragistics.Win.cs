// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
// Appearance and FontData are property bags: the controls of this stand-in read them when they draw.
// UIElement is a small element tree (rectangle, parent, children, context) that the grid builds.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win {
  public class Appearance {
    private FontData fontData;
    private HAlign textHAlign = HAlign.Default;

    public Appearance() {}
    public TextTrimming TextTrimming { get; set; }
    public Image Image { get; set; }
    public Color BackColor { get; set; }
    public Color BorderColor { get; set; }
    public Color BackColor2 { get; set; }
    public GradientStyle BackGradientStyle { get; set; }
    public Color ForeColor { get; set; }
    public GradientAlignment BackGradientAlignment { get; set; }
    // The designer writes the alignment by name ("Left").
    public string TextHAlignAsString {
      get { return textHAlign.ToString(); }
      set { textHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
    }
    public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; } }
    public FontData FontData {
      get { if (fontData == null) fontData = new FontData(); return fontData; }
      set { fontData = value; }
    }
    public VAlign TextVAlign { get; set; }

    // Colours and font applied to a standard control; unset values leave the control's own.
    internal void ApplyTo(Control control) {
      if (!BackColor.IsEmpty) control.BackColor = BackColor;
      if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
      if (fontData != null) control.Font = fontData.ToFont(control.Font);
    }
  }
  // Default: not set, the control decides.
  public enum DefaultableBoolean { Default, True, False }
  public enum DrawPhase { None }
  public class FontData {
    public FontData() {}
    public string Name { get; set; }
    public float SizeInPoints { get; set; }
    public DefaultableBoolean Bold { get; set; }
    public DefaultableBoolean Italic { get; set; }

    // The given font with whatever this bag sets (name, size, bold, italic).
    internal Font ToFont(Font baseFont) {
      if (string.IsNullOrEmpty(Name) && SizeInPoints <= 0 && Bold == DefaultableBoolean.Default && Italic == DefaultableBoolean.Default)
        return baseFont;
      string name = string.IsNullOrEmpty(Name) ? baseFont.FontFamily.Name : Name;
      float size = SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints;
      FontStyle style = baseFont.Style;
      if (Bold == DefaultableBoolean.True) style |= FontStyle.Bold;
      if (Bold == DefaultableBoolean.False) style &= ~FontStyle.Bold;
      if (Italic == DefaultableBoolean.True) style |= FontStyle.Italic;
      if (Italic == DefaultableBoolean.False) style &= ~FontStyle.Italic;
      return new Font(name, size, style, GraphicsUnit.Point);
    }
  }
  public enum GradientAlignment { Element }
  public enum GradientStyle { Vertical, Horizontal }
  public enum HAlign { Default, Left, Right, Center }
  public enum HeaderStyle { WindowsXPCommand }
  // The grid calls these around building the child elements of each element.
  public interface IUIElementCreationFilter {
    bool BeforeCreateChildElements(UIElement parent);
    void AfterCreateChildElements(UIElement parent);
  }
  // The grid asks which phases to hand over, then calls DrawElement for them.
  public interface IUIElementDrawFilter {
    DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
    bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
  }
  public enum SaveSettingsFormat { Xml }
  public enum TextTrimming { None, EllipsisCharacter }
  public class TextUIElement : TextUIElementBase {
    public TextUIElement() {}
  }
  public class TextUIElementBase : UIElement {
    public TextUIElementBase() {}
    public bool Vertical { get; set; }
    public bool Rotated { get; set; }
    public bool WrapText { get; set; }
  }
  public class UIElement {
    private UIElementsCollection childElements;

    public UIElement() {}
    // Context comes from the element that owns it; a plain element asks its parent.
    public virtual object GetContext(Type a0) { return Parent == null ? null : Parent.GetContext(a0); }
    public UIElement Parent { get; set; }
    public UIElementsCollection ChildElements {
      get { if (childElements == null) childElements = new UIElementsCollection(this); return childElements; }
      set { childElements = value; }
    }
    // Bounds in the coordinates of the control the tree belongs to.
    public Rectangle Rect { get; set; }
    // The deepest element whose Rect holds the point; later children lie on top of earlier ones.
    public virtual UIElement ElementFromPoint(Point a0) {
      if (!Rect.Contains(a0)) return null;
      if (childElements != null)
        for (int i = childElements.Count - 1; i >= 0; i--) {
          UIElement hit = childElements[i].ElementFromPoint(a0);
          if (hit != null) return hit;
        }
      return this;
    }
  }
  public enum UIElementBorderStyle { ThickError3D, Solid, Dotted }
  public class UIElementDrawParams {
    public UIElementDrawParams() {}
  }
  public class UIElementsCollection : IEnumerable<UIElement> {
    private readonly List<UIElement> items = new List<UIElement>();
    private readonly UIElement owner;

    public UIElementsCollection() {}
    internal UIElementsCollection(UIElement owner) { this.owner = owner; }
    public IEnumerator<UIElement> GetEnumerator() { return items.GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    public int Count { get { return items.Count; } }
    public UIElement this[int a0] {
      get { return items[a0]; }
      set { items[a0] = value; if (owner != null && value != null) value.Parent = owner; }
    }
    // Adds a child and makes the owning element its parent.
    internal void Add(UIElement element) {
      items.Add(element);
      if (owner != null) element.Parent = owner;
    }
    internal void Clear() { items.Clear(); }
  }
  public enum VAlign { Default, Bottom }
}
