// Stand-in for Microsoft Word's collections (Characters, Words, Sentences, Paragraphs, Bookmarks,
// StoryRanges, Comments and the empty Fields/Revisions/Tables): 1-based Item(index), Count, First,
// Last and GetEnumerator, as the wrappers call them by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace WordHost
{
    /// <summary>A fixed list with Word's 1-based Item.</summary>
    public class Collection
    {
        internal readonly IList items;

        internal Collection(IList items = null)
        {
            this.items = items ?? new object[0];
        }

        public int Count => items.Count;

        public int Creator => 1297307460;

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        /// <summary>Revisions, Fields and Comments: nothing to accept, update or delete in a plain text document.</summary>
        public void AcceptAll() { }

        public void RejectAll() { }

        public int Update() => 0;

        public void Unlink() { }

        public void Delete() { }

        public object Item(object Index)
        {
            int i = Units.Arg(Index, 1);
            // An out-of-range index throws IndexOutOfRangeException here, where Word raises a
            // COMException with this message.
            if (i < 1 || i > items.Count) throw new IndexOutOfRangeException("The requested member of the collection does not exist.");
            return items[i - 1];
        }
    }

    /// <summary>Spans of a story that become live ranges only when read.</summary>
    internal class Spans : IList, IEnumerable<Range>
    {
        private readonly Document doc;
        private readonly List<(int Start, int End)> spans;

        internal Spans(Document doc, List<(int, int)> spans)
        {
            this.doc = doc;
            this.spans = spans;
        }

        public Range this[int index] => new Range(doc, spans[index].Start, spans[index].End);

        object IList.this[int index] { get => this[index]; set => throw new NotSupportedException(); }

        public int Count => spans.Count;

        public IEnumerator<Range> GetEnumerator()
        {
            for (int i = 0; i < spans.Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public bool IsReadOnly => true;
        public bool IsFixedSize => true;
        public object SyncRoot => this;
        public bool IsSynchronized => false;
        public int Add(object value) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
        public bool Contains(object value) => false;
        public int IndexOf(object value) => -1;
        public void Insert(int index, object value) => throw new NotSupportedException();
        public void Remove(object value) => throw new NotSupportedException();
        public void RemoveAt(int index) => throw new NotSupportedException();
        public void CopyTo(Array array, int index) { foreach (var r in this) array.SetValue(r, index++); }
    }

    public class Characters : Collection
    {
        internal Characters(IList items) : base(items) { }

        public Range First => Count > 0 ? (Range)items[0] : null;

        public Range Last => Count > 0 ? (Range)items[Count - 1] : null;
    }

    public class Words : Characters
    {
        internal Words(IList items) : base(items) { }
    }

    public class Sentences : Characters
    {
        internal Sentences(IList items) : base(items) { }
    }

    public class Paragraphs : Collection
    {
        internal Paragraphs(List<Paragraph> items) : base(items) { }

        public Paragraph First => Count > 0 ? (Paragraph)items[0] : null;

        public Paragraph Last => Count > 0 ? (Paragraph)items[Count - 1] : null;
    }

    public class Paragraph
    {
        private readonly ParagraphFormat format = new ParagraphFormat();

        internal Paragraph(Range range)
        {
            Range = range;
        }

        public Range Range { get; }

        public int Creator => 1297307460;

        public object Style
        {
            get => Range.Style;
            set => Range.Style = value;
        }

        /// <summary>
        /// The setter ignores its value, where Word's Paragraph.Format applies the given
        /// ParagraphFormat's settings to the paragraph.
        /// </summary>
        public ParagraphFormat Format { get => format; set { } }

        public int OutlineLevel { get => format.OutlineLevel; set => format.OutlineLevel = value; }

        public int Alignment { get => format.Alignment; set => format.Alignment = value; }

        public float LeftIndent { get => format.LeftIndent; set => format.LeftIndent = value; }

        public float RightIndent { get => format.RightIndent; set => format.RightIndent = value; }

        public float FirstLineIndent { get => format.FirstLineIndent; set => format.FirstLineIndent = value; }

        public float SpaceBefore { get => format.SpaceBefore; set => format.SpaceBefore = value; }

        public float SpaceAfter { get => format.SpaceAfter; set => format.SpaceAfter = value; }

        public Paragraph Next(object Count = null) => Neighbour(Units.Arg(Count, 1));

        public Paragraph Previous(object Count = null) => Neighbour(-Units.Arg(Count, 1));

        private Paragraph Neighbour(int offset)
        {
            var all = Range.doc.Paragraphs;
            int index = all.items.Cast<Paragraph>().ToList().FindIndex(p => p.Range.start == Range.start) + offset;
            return index >= 0 && index < all.Count ? (Paragraph)all.items[index] : null;
        }
    }

    public class Bookmarks
    {
        private readonly Document doc;
        private readonly Range within;

        internal Bookmarks(Document doc, Range within)
        {
            this.doc = doc;
            this.within = within;
        }

        private List<Bookmark> Items => doc.bookmarks
            .Where(b => within == null || (b.range.start >= within.start && b.range.end <= within.end))
            .OrderBy(b => b.range.start).ToList();

        public int Count => Items.Count;

        public int Creator => 1297307460;

        /// <summary>
        /// Stored but never read: Items lists every bookmark, including hidden ones whose names
        /// begin with an underscore, while Word includes hidden bookmarks only when ShowHidden is
        /// true.
        /// </summary>
        public bool ShowHidden { get; set; }

        public int DefaultSorting { get; set; }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        public Bookmark Item(object Index)
        {
            // A name that is not found throws KeyNotFoundException here, where Word raises a
            // COMException.
            if (Index is string name)
                return doc.bookmarks.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? throw new KeyNotFoundException("The requested member of the collection does not exist.");
            var items = Items;
            int i = Units.Arg(Index, 1);
            if (i < 1 || i > items.Count) throw new IndexOutOfRangeException("The requested member of the collection does not exist.");
            return items[i - 1];
        }

        public bool Exists(string Name) => doc.bookmarks.Any(b => string.Equals(b.Name, Name, StringComparison.OrdinalIgnoreCase));

        public Bookmark Add(string Name, object Range = null)
        {
            // With no range, a range's own Bookmarks adds at that range, the document's at the selection.
            var at = Range as Range ?? within ?? doc.Application.Selection;
            // No name check is made, so names Word rejects with an error (spaces, a leading digit,
            // more than 40 characters) are accepted here; as in Word, a bookmark with the same
            // name is replaced.
            doc.bookmarks.RemoveAll(b => string.Equals(b.Name, Name, StringComparison.OrdinalIgnoreCase));
            var bookmark = new Bookmark(doc, Name, new Range(doc, at.start, at.end));
            doc.bookmarks.Add(bookmark);
            return bookmark;
        }
    }

    public class Bookmark
    {
        private readonly Document doc;
        internal readonly Range range;

        internal Bookmark(Document doc, string name, Range range)
        {
            this.doc = doc;
            Name = name;
            this.range = range;
        }

        public string Name { get; }

        public int Creator => 1297307460;

        public int Start { get => range.Start; set => range.Start = value; }

        public int End { get => range.End; set => range.End = value; }

        public bool Empty => range.start == range.end;

        public bool Column => false;

        public int StoryType => 1;

        public Range Range => range.Duplicate;

        public void Delete() => doc.bookmarks.Remove(this);

        public void Select() => range.Select();
    }

    public class StoryRanges
    {
        private readonly Document doc;

        internal StoryRanges(Document doc)
        {
            this.doc = doc;
        }

        public int Count => 1;

        public int Creator => 1297307460;

        public IEnumerator GetEnumerator() => new List<Range> { doc.Content }.GetEnumerator();

        /// <summary>Only the main text story (wdMainTextStory = 1) exists.</summary>
        public Range Item(object Index)
        {
            if (Units.Arg(Index, 1) != 1) throw new IndexOutOfRangeException("The requested member of the collection does not exist.");
            return doc.Content;
        }
    }
}
