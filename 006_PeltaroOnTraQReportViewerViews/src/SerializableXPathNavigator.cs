/*
 * Keeps a clone of the navigator it is given and forwards its members to that clone. The result
 * stays on the node the source was on when wrapped, whatever the source does afterwards.
 * Navigators passed in to compare or move to are unwrapped through Inner first. That way the inner
 * navigator deals only with another inner navigator and never with a wrapper it does not know.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// An XPathNavigator over its own copy of the navigator passed in, so the node stays
    /// reachable (OuterXml, ReadSubtree) after the iterator that found it moves on.
    /// </summary>
    [Serializable]
    public class SerializableXPathNavigator : XPathNavigator
    {
        private XPathNavigator nav;

        public SerializableXPathNavigator(XPathNavigator navigator)
        {
            // Cloning decouples the wrapper: later moves of the argument do not move nav, and
            // moves of this wrapper move only its own copy.
            nav = navigator.Clone();
        }

        private static XPathNavigator Inner(XPathNavigator other)
        {
            SerializableXPathNavigator s = other as SerializableXPathNavigator;
            // A navigator that is not a wrapper is passed on unchanged.
            return s != null ? s.nav : other;
        }

        /// <summary>
        /// These go straight to the inner navigator instead of being built by the base class from
        /// the move methods below.
        /// </summary>
        public override string OuterXml { get { return nav.OuterXml; } }
        public override XmlReader ReadSubtree() { return nav.ReadSubtree(); }

        /// <summary>
        /// The constructor clones nav again, so the copy is a wrapper that moves independently of
        /// this one.
        /// </summary>
        public override XPathNavigator Clone() { return new SerializableXPathNavigator(nav); }
        public override XmlNameTable NameTable { get { return nav.NameTable; } }
        public override XPathNodeType NodeType { get { return nav.NodeType; } }
        public override string LocalName { get { return nav.LocalName; } }
        public override string Name { get { return nav.Name; } }
        public override string NamespaceURI { get { return nav.NamespaceURI; } }
        public override string Prefix { get { return nav.Prefix; } }
        public override string BaseURI { get { return nav.BaseURI; } }
        public override bool IsEmptyElement { get { return nav.IsEmptyElement; } }
        public override string Value { get { return nav.Value; } }
        public override bool IsSamePosition(XPathNavigator other) { return nav.IsSamePosition(Inner(other)); }
        /// <summary>
        /// Moves the inner navigator to the position of the other's inner navigator. It returns
        /// whatever the inner navigator reports, false when it cannot take that position.
        /// </summary>
        public override bool MoveTo(XPathNavigator other) { return nav.MoveTo(Inner(other)); }
        public override bool MoveToFirstAttribute() { return nav.MoveToFirstAttribute(); }
        public override bool MoveToNextAttribute() { return nav.MoveToNextAttribute(); }
        public override bool MoveToFirstNamespace(XPathNamespaceScope namespaceScope) { return nav.MoveToFirstNamespace(namespaceScope); }
        public override bool MoveToNextNamespace(XPathNamespaceScope namespaceScope) { return nav.MoveToNextNamespace(namespaceScope); }
        public override bool MoveToNext() { return nav.MoveToNext(); }
        public override bool MoveToPrevious() { return nav.MoveToPrevious(); }
        public override bool MoveToFirstChild() { return nav.MoveToFirstChild(); }
        public override bool MoveToParent() { return nav.MoveToParent(); }
        public override bool MoveToId(string id) { return nav.MoveToId(id); }
    }
}
