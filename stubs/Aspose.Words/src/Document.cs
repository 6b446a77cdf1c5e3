// Stand-in for Aspose.Words (not used: paid): the document, its sections and stories, paragraphs, runs, comments,
// formatting and revisions, with the members 014, 020 and 001 call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Aspose.Words.Lists;

namespace Aspose.Words
{
    /// <summary>
    /// Models a Word document as a node tree: a Document holds Sections, each Section holds a Body,
    /// and Body, Comment, Cell and Footnote are Stories of Paragraphs and Tables whose Runs,
    /// special characters and field marks carry the text. GetText builds each node's text from its
    /// children and adds the control character for its level, as Aspose.Words does: a paragraph
    /// break, or a cell mark at the end of a cell, a cell mark after each row, and a section break.
    /// Revisions are Revision objects in the document's list, each pointing at its changed node,
    /// and each one leaves the list once it is accepted or rejected.
    /// </summary>
    public enum ParagraphAlignment
    {
        Left,
        Center,
        Right,
        Justify,
        Distributed,
        ArabicMediumKashida,
        ArabicHighKashida,
        ArabicLowKashida,
        ThaiDistributed,
    }

    public enum Underline
    {
        None,
        Single,
        Words,
        Double,
        Dotted,
    }

    public enum LineStyle
    {
        None,
        Single,
        Thick,
        Double,
        Hairline,
        Dot,
        DashLargeGap,
        DotDash,
        DotDotDash,
        Triple,
    }

    public enum TextureIndex
    {
        TextureNone,
        TextureSolid,
    }

    public enum RevisionType
    {
        Insertion,
        Deletion,
        FormatChange,
        StyleDefinitionChange,
        Moving,
    }

    public class IncorrectPasswordException : Exception
    {
        public IncorrectPasswordException(string message) : base(message)
        {
        }
    }

    public class Font
    {
        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public Underline Underline { get; set; }

        public string Name { get; set; } = string.Empty;

        public double Size { get; set; }

        public bool AllCaps { get; set; }

        public bool SmallCaps { get; set; }

        public bool Superscript { get; set; }

        public bool Subscript { get; set; }

        public bool Hidden { get; set; }

        public Color Color { get; set; } = Color.Empty;
    }

    public class Style
    {
        public Style(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public override string ToString() => Name;
    }

    public class Shading
    {
        public Color BackgroundPatternColor { get; set; } = Color.Empty;

        public Color ForegroundPatternColor { get; set; } = Color.Empty;

        public TextureIndex Texture { get; set; } = TextureIndex.TextureNone;
    }

    public class BorderCollection
    {
        public Color Color { get; set; } = Color.Empty;

        public LineStyle LineStyle { get; set; } = LineStyle.None;
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment { get; set; }

        public double FirstLineIndent { get; set; }

        public double LeftIndent { get; set; }

        public Style Style { get; set; } = new Style("Normal");

        public string StyleName
        {
            get => Style.Name;
            set => Style = new Style(value);
        }

        public Shading Shading { get; } = new Shading();

        public BorderCollection Borders { get; } = new BorderCollection();
    }

    public class Revision
    {
        private readonly RevisionCollection owner;

        internal Revision(RevisionCollection owner, RevisionType revisionType, Node parentNode)
        {
            this.owner = owner;
            RevisionType = revisionType;
            ParentNode = parentNode;
        }

        public RevisionType RevisionType { get; }

        public Node ParentNode { get; }

        /// <summary>Undoes the change: inserted text goes, deleted text stays.</summary>
        public void Reject()
        {
            // Rejecting a format or style change here only drops the revision from the list and
            // leaves the node's formatting as it is, where Aspose.Words restores the earlier
            // formatting.
            if (RevisionType == RevisionType.Insertion) ParentNode.Remove();
            owner.Items.Remove(this);
        }
    }

    public class RevisionCollection : IEnumerable<Revision>
    {
        internal List<Revision> Items { get; } = new List<Revision>();

        public int Count => Items.Count;

        public Revision this[int index] => Items[index];

        /// <summary>Keeps inserted text, drops deleted text.</summary>
        public void AcceptAll()
        {
            foreach (var revision in Items.Where(r => r.RevisionType == RevisionType.Deletion).ToList()) revision.ParentNode.Remove();
            Items.Clear();
        }

        public IEnumerator<Revision> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class DocumentBase : CompositeNode
    {
        protected DocumentBase() : base(null)
        {
        }
    }

    public class Document : DocumentBase
    {
        /// <summary>
        /// A blank document here has one section and an empty body. Aspose.Words also puts one
        /// empty paragraph in that body, so where Aspose gives a paragraph, FirstParagraph of this
        /// body is null.
        /// </summary>
        public Document()
        {
            var section = new Section(this);
            AppendChild(section);
            section.AppendChild(new Body(this));
        }

        /// <summary>Loads a .docx package or WordprocessingML XML (Word's WordOpenXML) from the stream.</summary>
        public Document(Stream stream)
        {
            WordprocessingMLReader.Load(this, stream);
        }

        public Document(string fileName)
        {
            using (var stream = File.OpenRead(fileName)) WordprocessingMLReader.Load(this, stream);
        }

        public override NodeType NodeType => NodeType.Document;

        public RevisionCollection Revisions { get; } = new RevisionCollection();

        public NodeCollection<Section> Sections => new NodeCollection<Section>(this, NodeType.Section);

        public Section FirstSection => Sections.FirstOrDefault();

        public Section LastSection => Sections.LastOrDefault();

        public void AcceptAllRevisions() => Revisions.AcceptAll();
    }

    public class DocumentBuilder
    {
        public DocumentBuilder(Document doc)
        {
            Document = doc;
        }

        public Document Document { get; }
    }

    public class Section : CompositeNode
    {
        public Section(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Section;

        public Body Body => Children.OfType<Body>().FirstOrDefault();

        public override string GetText() => base.GetText() + ControlChar.SectionBreak;
    }

    /// <summary>A text flow (main text, header/footer) of paragraphs and tables.</summary>
    public abstract class Story : CompositeNode
    {
        protected Story(DocumentBase doc) : base(doc)
        {
        }

        public NodeCollection<Paragraph> Paragraphs => new NodeCollection<Paragraph>(this, NodeType.Paragraph);

        public NodeCollection<Tables.Table> Tables => new NodeCollection<Tables.Table>(this, NodeType.Table);

        public Paragraph FirstParagraph => Paragraphs.FirstOrDefault();

        public Paragraph LastParagraph => Paragraphs.LastOrDefault();
    }

    public class Body : Story
    {
        public Body(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Body;
    }

    public class HeaderFooter : Story
    {
        public HeaderFooter(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.HeaderFooter;
    }

    public class Paragraph : CompositeNode
    {
        public Paragraph(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Paragraph;

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        public ListFormat ListFormat { get; } = new ListFormat();

        public Font ParagraphBreakFont { get; } = new Font();

        public NodeCollection<Run> Runs => new NodeCollection<Run>(this, NodeType.Run);

        public bool IsListItem => ListFormat.IsListItem;

        public Story ParentStory => (Story)GetAncestor(typeof(Story));

        public Section ParentSection => (Section)GetAncestor(NodeType.Section);

        public bool IsInCell => ParentNode is Tables.Cell;

        public bool IsEndOfCell => ParentNode is Tables.Cell cell && cell.LastChild == this;

        public bool IsEndOfSection => ParentNode is Body body && body.LastChild == this;

        public override string GetText() => base.GetText() + (IsEndOfCell ? ControlChar.Cell : ControlChar.ParagraphBreak);
    }

    /// <summary>A run of text with one formatting.</summary>
    public class Run : Node
    {
        public Run(DocumentBase doc) : this(doc, string.Empty)
        {
        }

        public Run(DocumentBase doc, string text) : base(doc)
        {
            Text = text;
        }

        public override NodeType NodeType => NodeType.Run;

        public string Text { get; set; }

        public Font Font { get; internal set; } = new Font();

        public override string GetText() => Text;
    }

    /// <summary>A character Word keeps in the text: a tab, a line break, a footnote or field mark.</summary>
    public class SpecialChar : Node
    {
        public SpecialChar(DocumentBase doc, string text) : base(doc)
        {
            Text = text;
        }

        public override NodeType NodeType => NodeType.SpecialChar;

        public string Text { get; }

        public Font Font { get; } = new Font();

        public override string GetText() => Text;
    }

    public class Comment : Story
    {
        public Comment(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Comment;

        public string Author { get; set; } = string.Empty;

        public string Initial { get; set; } = string.Empty;

        public int Id { get; set; }

        public DateTime DateTime { get; set; }
    }

    public class CommentRangeStart : Node
    {
        public CommentRangeStart(DocumentBase doc, int id) : base(doc)
        {
            Id = id;
        }

        public override NodeType NodeType => NodeType.CommentRangeStart;

        public int Id { get; set; }
    }

    public class CommentRangeEnd : Node
    {
        public CommentRangeEnd(DocumentBase doc, int id) : base(doc)
        {
            Id = id;
        }

        public override NodeType NodeType => NodeType.CommentRangeEnd;

        public int Id { get; set; }
    }
}

namespace Aspose.Words.Lists
{
    public enum NumberStyle
    {
        Arabic,
        UppercaseRoman,
        LowercaseRoman,
        UppercaseLetter,
        LowercaseLetter,
        Ordinal,
        ArabicFullWidth = 14,
        ArabicHalfWidth,
        DecimalFullWidth = 19,
        Arabic1 = 46,
        Arabic2,
        GB1 = 26,
        Bullet = 23,
        None = 255,
    }

    public class ListLevel
    {
        public NumberStyle NumberStyle { get; set; } = NumberStyle.None;
    }

    public class ListFormat
    {
        public bool IsListItem { get; set; }

        public int ListLevelNumber { get; set; }

        public ListLevel ListLevel { get; } = new ListLevel();
    }
}

namespace Aspose.Words.Tables
{
    public class CellFormat
    {
        public Shading Shading { get; } = new Shading();
    }

    public class Table : CompositeNode
    {
        public Table(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Table;

        public NodeCollection<Row> Rows => new NodeCollection<Row>(this, NodeType.Row);

        public Row FirstRow => Rows.FirstOrDefault();

        public Row LastRow => Rows.LastOrDefault();
    }

    public class Row : CompositeNode
    {
        public Row(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Row;

        public NodeCollection<Cell> Cells => new NodeCollection<Cell>(this, NodeType.Cell);

        public Table ParentTable => ParentNode as Table;

        public bool IsFirstRow => ParentTable?.FirstChild == this;

        public bool IsLastRow => ParentTable?.LastChild == this;

        public override string GetText() => base.GetText() + ControlChar.Cell;
    }

    public class Cell : Story
    {
        public Cell(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Cell;

        public CellFormat CellFormat { get; } = new CellFormat();

        public Row ParentRow => ParentNode as Row;

        public bool IsFirstCell => ParentRow?.FirstChild == this;

        public bool IsLastCell => ParentRow?.LastChild == this;
    }
}

namespace Aspose.Words.Markup
{
    public class SmartTag : CompositeNode
    {
        public SmartTag(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.SmartTag;
    }

    public class StructuredDocumentTag : CompositeNode
    {
        public StructuredDocumentTag(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.StructuredDocumentTag;

        /// <summary>Removes the tag and puts its children in its place.</summary>
        public void RemoveSelfOnly()
        {
            foreach (var child in this)
            {
                ParentNode?.InsertBefore(child, this);
            }

            Remove();
        }
    }
}

namespace Aspose.Words.Notes
{
    public class Footnote : Story
    {
        public Footnote(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Footnote;

        public Font Font { get; } = new Font();
    }
}

namespace Aspose.Words.Drawing
{
    public class Shape : CompositeNode
    {
        public Shape(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Shape;

        public Font Font { get; } = new Font();
    }
}

namespace Aspose.Words.Fields
{
    public abstract class FieldChar : SpecialChar
    {
        protected FieldChar(DocumentBase doc, string text) : base(doc, text)
        {
        }
    }

    public class FieldStart : FieldChar
    {
        public FieldStart(DocumentBase doc) : base(doc, ControlChar.FieldStartChar.ToString())
        {
        }

        public override NodeType NodeType => NodeType.FieldStart;
    }

    public class FieldSeparator : FieldChar
    {
        public FieldSeparator(DocumentBase doc) : base(doc, ControlChar.FieldSeparatorChar.ToString())
        {
        }

        public override NodeType NodeType => NodeType.FieldSeparator;
    }

    public class FieldEnd : FieldChar
    {
        public FieldEnd(DocumentBase doc) : base(doc, ControlChar.FieldEndChar.ToString())
        {
        }

        public override NodeType NodeType => NodeType.FieldEnd;
    }
}
