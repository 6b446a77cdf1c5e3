// Stand-in for Aspose.Words (not used: paid): the node tree (Node, CompositeNode, NodeCollection, NodeType, Range)
// with the members 014, 020 and 001 call. Text follows Word's control characters: a paragraph ends in "\r", the
// last paragraph of a table cell and a row end in "\a", fields are marked "\u0013" "\u0014" "\u0015".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Aspose.Words
{
    public enum NodeType
    {
        Any,
        Document,
        Section,
        Body,
        HeaderFooter,
        Table,
        Row,
        Cell,
        Paragraph,
        Run,
        SpecialChar,
        FieldStart,
        FieldSeparator,
        FieldEnd,
        Comment,
        CommentRangeStart,
        CommentRangeEnd,
        Footnote,
        Shape,
        SmartTag,
        StructuredDocumentTag,
    }

    public enum SaveFormat
    {
        Unknown,
        Docx,
        Text,
    }

    public static class ControlChar
    {
        public const string ParagraphBreak = "\r";
        public const string Cell = "\a";
        public const string SectionBreak = "\f";
        public const char FieldStartChar = '\u0013';
        public const char FieldSeparatorChar = '\u0014';
        public const char FieldEndChar = '\u0015';
    }

    /// <summary>The text a node spans.</summary>
    public class Range
    {
        private readonly Node node;

        internal Range(Node node)
        {
            this.node = node;
        }

        public string Text => node.GetText();
    }

    public abstract class Node
    {
        protected Node(DocumentBase doc)
        {
            Document = doc;
        }

        public abstract NodeType NodeType { get; }

        public DocumentBase Document { get; internal set; }

        public CompositeNode ParentNode { get; internal set; }

        public Node NextSibling
        {
            get
            {
                if (ParentNode == null) return null;
                var index = ParentNode.Children.IndexOf(this);
                return index + 1 < ParentNode.Children.Count ? ParentNode.Children[index + 1] : null;
            }
        }

        public Node PreviousSibling
        {
            get
            {
                if (ParentNode == null) return null;
                var index = ParentNode.Children.IndexOf(this);
                return index > 0 ? ParentNode.Children[index - 1] : null;
            }
        }

        public virtual bool IsComposite => false;

        public Range Range => new Range(this);

        public virtual string GetText() => string.Empty;

        public string ToString(SaveFormat saveFormat) => saveFormat == SaveFormat.Text ? GetText().TrimEnd('\r', '\a', '\f') : GetText();

        public CompositeNode GetAncestor(NodeType ancestorType)
        {
            for (var n = ParentNode; n != null; n = n.ParentNode)
                if (ancestorType == NodeType.Any || n.NodeType == ancestorType) return n;
            return null;
        }

        public CompositeNode GetAncestor(Type ancestorType)
        {
            for (var n = ParentNode; n != null; n = n.ParentNode)
                if (ancestorType.IsInstanceOfType(n)) return n;
            return null;
        }

        public void Remove() => ParentNode?.RemoveChild(this);

        public Node Clone(bool isCloneChildren)
        {
            var clone = (Node)MemberwiseClone();
            clone.ParentNode = null;
            if (clone is CompositeNode composite)
            {
                var children = composite.Children;
                composite.Children = new List<Node>();
                if (isCloneChildren)
                    foreach (var child in children) composite.AppendChild(child.Clone(true));
            }
            return clone;
        }

        internal IEnumerable<Node> SelfAndDescendants()
        {
            yield return this;
            if (this is CompositeNode composite)
                foreach (var child in composite.Children)
                    foreach (var n in child.SelfAndDescendants()) yield return n;
        }
    }

    public abstract class CompositeNode : Node, IEnumerable<Node>
    {
        protected CompositeNode(DocumentBase doc) : base(doc)
        {
        }

        internal List<Node> Children { get; set; } = new List<Node>();

        public override bool IsComposite => true;

        public bool HasChildNodes => Children.Count > 0;

        public Node FirstChild => Children.FirstOrDefault();

        public Node LastChild => Children.LastOrDefault();

        public NodeCollection ChildNodes => GetChildNodes(NodeType.Any, false);

        public override string GetText() => string.Concat(Children.Select(c => c.GetText()));

        /// <summary>The children (isDeep: all descendants, in document order) of the given type.</summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            var nodes = isDeep ? Children.SelectMany(c => c.SelfAndDescendants()) : Children;
            // The result is a list built at call time, so later inserts or removals in the tree
            // don't show in it, unlike Aspose.Words, whose NodeCollection is live and follows
            // changes to the tree.
            return new NodeCollection(nodes.Where(n => nodeType == NodeType.Any || n.NodeType == nodeType).ToList());
        }

        /// <summary>
        /// An index past the matching nodes throws here, while Aspose.Words returns null from
        /// GetChild in that case.
        /// </summary>
        public Node GetChild(NodeType nodeType, int index, bool isDeep) => GetChildNodes(nodeType, isDeep)[index];

        public int IndexOf(Node child) => Children.IndexOf(child);

        public Node AppendChild(Node newChild) => InsertAt(Children.Count, newChild);

        public Node PrependChild(Node newChild) => InsertAt(0, newChild);

        /// <summary>
        /// A refChild that is not a child of this node gives IndexOf -1, so InsertAfter puts the
        /// node at position 0 and InsertBefore throws ArgumentOutOfRangeException; Aspose.Words
        /// rejects such a reference node with an exception in both methods.
        /// </summary>
        public Node InsertAfter(Node newChild, Node refChild) => InsertAt(refChild == null ? 0 : Children.IndexOf(refChild) + 1, newChild);

        public Node InsertBefore(Node newChild, Node refChild) => InsertAt(refChild == null ? Children.Count : Children.IndexOf(refChild), newChild);

        public Node RemoveChild(Node oldChild)
        {
            if (Children.Remove(oldChild)) oldChild.ParentNode = null;
            return oldChild;
        }

        public void RemoveAllChildren()
        {
            foreach (var child in Children) child.ParentNode = null;
            Children.Clear();
        }

        private Node InsertAt(int index, Node newChild)
        {
            newChild.ParentNode?.RemoveChild(newChild);
            Children.Insert(index, newChild);
            newChild.ParentNode = this;
            // A node made for another document is taken over without a check by overwriting
            // Document, whereas Aspose.Words throws when the new child belongs to a different
            // document.
            newChild.Document = Document ?? this as DocumentBase;
            return newChild;
        }

        public IEnumerator<Node> GetEnumerator() => Children.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A snapshot of nodes, in document order.</summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly List<Node> nodes;

        internal NodeCollection(List<Node> nodes)
        {
            this.nodes = nodes;
        }

        public int Count => nodes.Count;

        public Node this[int index] => index < 0 ? nodes[nodes.Count + index] : nodes[index];

        public int IndexOf(Node node) => nodes.IndexOf(node);

        public bool Contains(Node node) => nodes.Contains(node);

        public Node[] ToArray() => nodes.ToArray();

        public void Clear()
        {
            foreach (var node in nodes.ToList()) node.Remove();
            nodes.Clear();
        }

        public IEnumerator<Node> GetEnumerator() => nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A NodeCollection of one node kind.</summary>
    public class NodeCollection<T> : IEnumerable<T> where T : Node
    {
        private readonly CompositeNode parent;
        private readonly NodeType nodeType;

        internal NodeCollection(CompositeNode parent, NodeType nodeType)
        {
            this.parent = parent;
            this.nodeType = nodeType;
        }

        private List<T> Items => parent.GetChildNodes(nodeType, false).Cast<T>().ToList();

        public int Count => Items.Count;

        public T this[int index] => index < 0 ? Items[Items.Count + index] : Items[index];

        public int IndexOf(T node) => Items.IndexOf(node);

        public void Add(T node) => parent.AppendChild(node);

        public T[] ToArray() => Items.ToArray();

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
