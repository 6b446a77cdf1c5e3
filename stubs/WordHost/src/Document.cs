// Stand-in for Microsoft Word's Documents and Document objects: a document is the text of a plain
// text file, one paragraph a line (comments marked in it as Comment.cs says, list paragraphs as ListFormat in Formatting.cs
// says), held as paragraphs ending in '\r' and saved back the same way.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WordHost
{
    public class Documents
    {
        private readonly Application app;
        internal readonly List<Document> items = new List<Document>();

        internal Documents(Application app)
        {
            this.app = app;
        }

        public Application Application => app;

        public int Count => items.Count;

        public int Creator => 1297307460;

        public object Parent => app;

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        public Document Item(object Index)
        {
            if (Index is string name)
                return items.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(d.FullName, name, StringComparison.OrdinalIgnoreCase))
                    ?? throw new KeyNotFoundException("The requested member of the collection does not exist.");
            int i = Units.Arg(Index, 1);
            if (i < 1 || i > items.Count) throw new IndexOutOfRangeException("The requested member of the collection does not exist.");
            return items[i - 1];
        }

        /// <summary>Opens a plain text file, one paragraph a line; the other fifteen arguments are accepted and ignored.</summary>
        public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null,
            object PasswordDocument = null, object PasswordTemplate = null, object Revert = null, object WritePasswordDocument = null,
            object WritePasswordTemplate = null, object Format = null, object Encoding = null, object Visible = null,
            object OpenAndRepair = null, object DocumentDirection = null, object NoEncodingDialog = null, object XMLTransform = null)
        {
            string path = Path.GetFullPath((string)FileName);
            var comments = new List<(int, int, string, string)>();
            // Every file is read as plain text lines, whatever its extension, while Word's Open
            // reads the file's own format, such as .docx.
            var doc = new Document(app, path, Comment.Read(string.Join("\r", File.ReadAllLines(path)), comments));
            Comment.Attach(doc, comments);
            ListFormat.Attach(doc);
            doc.ReadOnly = Units.Flag(ReadOnly, false);
            return Activate(doc);
        }

        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            // Template and the other arguments are ignored, and the new document starts empty with
            // a generated name; Word's Add bases the new document on the given template, or on
            // Normal when none is given.
            return Activate(new Document(app, null, ""));
        }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            foreach (var d in items.ToList())
                d.Close(SaveChanges, OriginalFormat, RouteDocument);
        }

        public void Save(object NoPrompt = null, object OriginalFormat = null)
        {
            foreach (var d in items) d.Save();
        }

        private Document Activate(Document doc)
        {
            items.Add(doc);
            app.Activate(doc);
            return doc;
        }
    }

    public class Document : Microsoft.Office.Interop.Word.Document
    {
        private static int untitled;
        internal readonly Story Story;
        internal readonly List<Bookmark> bookmarks = new List<Bookmark>();
        internal readonly List<Comment> comments = new List<Comment>();
        private readonly Application app;
        internal Window window;

        internal Document(Application app, string fullName, string text)
        {
            this.app = app;
            Story = new Story(text + "\r");
            FullName = fullName ?? "Document" + ++untitled;
        }

        public Application Application => app;

        public object Parent => app;

        public int Creator => 1297307460;

        public string FullName { get; private set; }

        public string Name => System.IO.Path.GetFileName(FullName);

        public string Path => System.IO.Path.GetDirectoryName(FullName) ?? "";

        public bool Saved { get; set; } = true;

        public bool ReadOnly { get; internal set; }

        /// <summary>wdNoProtection = -1.</summary>
        public int ProtectionType => -1;

        /// <summary>wdTypeDocument = 0.</summary>
        public int Type => 0;

        public bool TrackRevisions { get; set; }

        public bool ShowRevisions { get; set; } = true;

        public bool TrackFormatting { get; set; }

        public bool TrackMoves { get; set; }

        public bool PrintRevisions { get; set; } = true;

        public bool ShowGrammaticalErrors { get; set; }

        public bool ShowSpellingErrors { get; set; }

        public bool SpellingChecked { get; set; }

        public bool GrammarChecked { get; set; }

        public bool Final { get; set; }

        public int CompatibilityMode => 15;

        public int SaveFormat => 2;

        public Range Content => new Range(this, 0, Story.Length);

        public Range Range(object Start = null, object End = null)
        {
            return new Range(this, Units.Arg(Start, 0), Units.Arg(End, Story.Length));
        }

        public Paragraphs Paragraphs => Content.Paragraphs;

        public Characters Characters => Content.Characters;

        public Words Words => Content.Words;

        public Sentences Sentences => Content.Sentences;

        public Bookmarks Bookmarks => new Bookmarks(this, null);

        public StoryRanges StoryRanges => new StoryRanges(this);

        /// <summary>
        /// Fields and every collection below it through ContentControls and TablesOfContents is a
        /// new empty collection on each call, while Word's collections give the document's actual
        /// items.
        /// </summary>
        public Collection Fields => new Collection();

        public Collection Revisions => new Collection();

        public Collection Comments => Content.Comments;

        public Collection Tables => new Collection();

        public Collection Footnotes => new Collection();

        public Collection Endnotes => new Collection();

        public Collection Hyperlinks => new Collection();

        public Collection InlineShapes => new Collection();

        public Collection Shapes => new Collection();

        public Collection ContentControls => new Collection();

        public Collection TablesOfContents => new Collection();

        public Collection Sections => new Collection(new List<Range> { Content });

        /// <summary>
        /// Only a Normal style is listed; Word's Styles also holds the built-in styles and any the
        /// document defines.
        /// </summary>
        public Collection Styles => new Collection(new List<Style> { new Style("Normal") });

        public Window ActiveWindow => window ?? (window = new Window(app, this));

        public Windows Windows => new Windows(new List<Window> { ActiveWindow });

        public DocumentProperties BuiltInDocumentProperties { get; } = new DocumentProperties("Title", "Subject", "Author", "Keywords", "Comments",
            "Template", "Last Author", "Revision Number", "Application Name", "Category", "Manager", "Company");

        public DocumentProperties CustomDocumentProperties { get; } = new DocumentProperties();

        public int ComputeStatistics(object Statistic, object IncludeFootnotesAndEndnotes = null) => Content.ComputeStatistics(Statistic);

        /// <summary>
        /// UndoClear and the three methods below it do nothing here; in Word they clear the undo
        /// list, accept or reject the tracked changes, and turn list numbers into plain text.
        /// </summary>
        public void UndoClear() { }

        public void AcceptAllRevisions() { }

        public void RejectAllRevisions() { }

        public void ConvertNumbersToText(object NumberType = null) { }

        public void Activate() => app.Activate(this);

        public void Select() => Content.Select();

        /// <summary>Writes the text back to its file, one paragraph a line.</summary>
        public void Save()
        {
            // Each list paragraph's ListString is written in front of its text, so numbering
            // survives as plain text; Word's Save keeps the document in its own file format.
            var lines = Paragraphs.items.Cast<Paragraph>().Select(p => (p.Range.ListFormat.ListString + " ").TrimStart() + p.Range.Text.TrimEnd('\r'));
            File.WriteAllText(FullName, string.Join(Environment.NewLine, lines) + Environment.NewLine);
            Saved = true;
        }

        public void SaveAs2(object FileName = null, object FileFormat = null, object LockComments = null, object Password = null,
            object AddToRecentFiles = null, object WritePassword = null, object ReadOnlyRecommended = null, object EmbedTrueTypeFonts = null,
            object SaveNativePictureFormat = null, object SaveFormsData = null, object SaveAsAOCELetter = null, object Encoding = null,
            object InsertLineBreaks = null, object AllowSubstitutions = null, object LineEnding = null, object AddBiDiMarks = null,
            object CompatibilityMode = null)
        {
            if (FileName is string name) FullName = System.IO.Path.GetFullPath(name);
            Save();
        }

        /// <summary>wdSaveChanges = -1 saves first; wdDoNotSaveChanges = 0 and wdPromptToSaveChanges = -2 do not.</summary>
        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // A missing SaveChanges counts as 0, so the document closes unsaved; Word prompts the
            // user about unsaved changes when this argument is omitted.
            if (Units.Arg(SaveChanges, 0) == -1) Save();
            app.Closed(this);
        }
    }
}

namespace WordHost
{
    /// <summary>Stand-in for Office's DocumentProperties: named values, read and cleared by the metadata jobs.</summary>
    public class DocumentProperties : Microsoft.Office.Core.DocumentProperties
    {
        private readonly List<DocumentProperty> items;

        internal DocumentProperties(params string[] names)
        {
            items = names.Select(n => new DocumentProperty(n, this)).ToList();
        }

        /// <summary>Adds a custom property, as Office's Add(Name, LinkToContent, Type, Value) does.</summary>
        public Microsoft.Office.Core.DocumentProperty Add(string Name, bool LinkToContent, object Type = null, object Value = null, object LinkSource = null)
        {
            var property = new DocumentProperty(Name, this) { Value = Value };
            items.Add(property);
            return property;
        }

        internal void Remove(DocumentProperty property) => items.Remove(property);

        public int Count => items.Count;

        public Microsoft.Office.Core.DocumentProperty this[object Index] =>
            Index is string name ? items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("Invalid property name.")
            : items[Units.Arg(Index, 1) - 1];

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class DocumentProperty : Microsoft.Office.Core.DocumentProperty
    {
        private readonly DocumentProperties owner;

        internal DocumentProperty(string name, DocumentProperties owner)
        {
            Name = name;
            this.owner = owner;
        }

        public string Name { get; }

        public object Value { get; set; }

        public void Delete() => owner.Remove(this);
    }
}
