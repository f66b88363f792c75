// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win {
  public class Appearance {
    public Appearance() {}
    public global::Infragistics.Win.TextTrimming TextTrimming { get { return default(global::Infragistics.Win.TextTrimming); } set {} }
    public global::System.Drawing.Image Image { get { return default(global::System.Drawing.Image); } set {} }
    public global::System.Drawing.Color BackColor { get { return default(global::System.Drawing.Color); } set {} }
    public global::System.Drawing.Color BorderColor { get { return default(global::System.Drawing.Color); } set {} }
    public global::System.Drawing.Color BackColor2 { get { return default(global::System.Drawing.Color); } set {} }
    public global::Infragistics.Win.GradientStyle BackGradientStyle { get { return default(global::Infragistics.Win.GradientStyle); } set {} }
    public global::System.Drawing.Color ForeColor { get { return default(global::System.Drawing.Color); } set {} }
    public global::Infragistics.Win.GradientAlignment BackGradientAlignment { get { return default(global::Infragistics.Win.GradientAlignment); } set {} }
    public string TextHAlignAsString { get { return default(string); } set {} }
    public global::Infragistics.Win.HAlign TextHAlign { get { return default(global::Infragistics.Win.HAlign); } set {} }
    public global::Infragistics.Win.FontData FontData { get { return default(global::Infragistics.Win.FontData); } set {} }
    public global::Infragistics.Win.VAlign TextVAlign { get { return default(global::Infragistics.Win.VAlign); } set {} }
  }
  public enum DefaultableBoolean { True, False }
  public enum DrawPhase { None }
  public class FontData {
    public FontData() {}
    public string Name { get { return default(string); } set {} }
    public float SizeInPoints { get { return default(float); } set {} }
    public global::Infragistics.Win.DefaultableBoolean Bold { get { return default(global::Infragistics.Win.DefaultableBoolean); } set {} }
    public global::Infragistics.Win.DefaultableBoolean Italic { get { return default(global::Infragistics.Win.DefaultableBoolean); } set {} }
  }
  public enum GradientAlignment { Element }
  public enum GradientStyle { Vertical, Horizontal }
  public enum HAlign { Left, Right, Center }
  public enum HeaderStyle { WindowsXPCommand }
  public interface IUIElementCreationFilter {
  }
  public interface IUIElementDrawFilter {
  }
  public enum SaveSettingsFormat { Xml }
  public enum TextTrimming { EllipsisCharacter, None }
  public class TextUIElement : global::Infragistics.Win.TextUIElementBase {
    public TextUIElement() {}
  }
  public class TextUIElementBase : global::Infragistics.Win.UIElement {
    public TextUIElementBase() {}
    public bool Vertical { get { return default(bool); } set {} }
    public bool Rotated { get { return default(bool); } set {} }
    public bool WrapText { get { return default(bool); } set {} }
  }
  public class UIElement {
    public UIElement() {}
    public virtual object GetContext(global::System.Type a0) { return default(object); }
    public global::Infragistics.Win.UIElement Parent { get { return default(global::Infragistics.Win.UIElement); } set {} }
    public global::Infragistics.Win.UIElementsCollection ChildElements { get { return default(global::Infragistics.Win.UIElementsCollection); } set {} }
    public virtual global::Infragistics.Win.UIElement ElementFromPoint(global::System.Drawing.Point a0) { return default(global::Infragistics.Win.UIElement); }
  }
  public enum UIElementBorderStyle { ThickError3D, Solid, Dotted }
  public class UIElementDrawParams {
    public UIElementDrawParams() {}
  }
  public class UIElementsCollection : global::System.Collections.Generic.IEnumerable<global::Infragistics.Win.UIElement> {
    public UIElementsCollection() {}
    public global::System.Collections.Generic.IEnumerator<global::Infragistics.Win.UIElement> GetEnumerator() { return null; }
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return null; }
    public int Count { get { return default(int); } set {} }
    public global::Infragistics.Win.UIElement this[int a0] { get { return default(global::Infragistics.Win.UIElement); } set {} }
  }
  public enum VAlign { Bottom }
}
