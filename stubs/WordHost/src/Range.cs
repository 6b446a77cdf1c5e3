// Stand-in for Microsoft Word's Range object: a live span of a document's main story. Members are
// named as the late-bound wrappers forward them; enum arguments arrive as int, omitted ones as Missing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace WordHost
{
    public class Range : Microsoft.Office.Interop.Word.Range
    {
        internal int start, end;
        internal bool Editing;
        internal readonly Document doc;
        private Find find;

        internal Range(Document doc, int start, int end)
        {
            this.doc = doc;
            this.start = Math.Max(0, Math.Min(start, doc.Story.Length));
            this.end = Math.Max(this.start, Math.Min(end, doc.Story.Length));
            doc.Story.Track(this);
        }

        private Story S => doc.Story;

        public Application Application => doc.Application;

        public Document Document => doc;

        public object Parent => doc;

        public int Creator => 1297307460;

        public string Text
        {
            get => S.Substring(start, end);
            set => Edit(start, end, value ?? "", true);
        }

        public int Start
        {
            get => start;
            set { start = Clamp(value); if (end < start) end = start; }
        }

        public int End
        {
            get => end;
            set { end = Clamp(value); if (start > end) start = end; }
        }

        /// <summary>
        /// The story type is fixed here because the stub models only the main story, whereas Word
        /// reports the kind of story that holds the range.
        /// </summary>
        public int StoryType => 1;

        public int StoryLength => S.Length;

        public Range NextStoryRange => null;

        public object ParentContentControl => null;

        public Range Duplicate => new Range(doc, start, end);

        public Range FormattedText
        {
            get => Duplicate;
            set => Text = value?.Text;
        }

        public Find Find => find ?? (find = new Find(this));

        public Font Font
        {
            get => new Font(this);
            // Assigning a Font is ignored here, whereas Word applies the assigned font's
            // formatting to the range.
            set { }
        }

        public int HighlightColorIndex
        {
            get => Format("HighlightColorIndex");
            set => S.SetFormat(start, end, "HighlightColorIndex", value);
        }

        public int Bold { get => Format("Bold"); set => S.SetFormat(start, end, "Bold", value); }

        public int Italic { get => Format("Italic"); set => S.SetFormat(start, end, "Italic", value); }

        public int Underline { get => Format("Underline"); set => S.SetFormat(start, end, "Underline", value); }

        /// <summary>
        /// LanguageID and NoProofing read fixed values and drop assignments in this stub, while
        /// Word reads and changes the language and proofing setting of the text.
        /// </summary>
        public int LanguageID { get => 2057; set { } }

        public int NoProofing { get => 0; set { } }

        public object Style
        {
            get => new Style(S.GetFormat(start, end, "Style") as string ?? "");
            set => S.SetFormat(ParagraphStart(), ParagraphEnd(), "Style", value is Style st ? st.NameLocal : Convert.ToString(value));
        }

        /// <summary>
        /// A fresh ParagraphFormat not bound to the range is returned and assignments are dropped,
        /// whereas Word's reflects and applies the formatting of the range's paragraphs.
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get => new ParagraphFormat();
            set { }
        }

        public ListFormat ListFormat => new ListFormat(this);

        public Characters Characters => new Characters(Units(WordHost.Units.Character));

        public Words Words => new Words(Units(WordHost.Units.Word));

        public Sentences Sentences => new Sentences(Units(WordHost.Units.Sentence));

        public Paragraphs Paragraphs => new Paragraphs(Units(WordHost.Units.Paragraph).Select(r => new Paragraph(r)).ToList());

        public Bookmarks Bookmarks => new Bookmarks(doc, this);

        /// <summary>
        /// Fields, revisions, tables, notes, hyperlinks, inline shapes and content controls are
        /// always empty collections in this stub, whereas Word lists those found in the range.
        /// </summary>
        public Collection Fields => new Collection();

        public Collection Revisions => new Collection();

        /// <summary>The comments whose marked text lies in the range, in document order.</summary>
        public Collection Comments => new Collection(doc.comments.Where(c => c.scope.start >= start && c.scope.end <= end).OrderBy(c => c.scope.start).ToList());

        public Collection Tables => new Collection();

        public Collection Footnotes => new Collection();

        public Collection Endnotes => new Collection();

        public Collection Hyperlinks => new Collection();

        public Collection InlineShapes => new Collection();

        public Collection ContentControls => new Collection();

        public void SetRange(int Start, int End)
        {
            start = Clamp(Math.Min(Start, End));
            end = Clamp(Math.Max(Start, End));
        }

        public void Select()
        {
            doc.Application.Activate(doc);
            doc.Application.Selection.SetRange(start, end);
        }

        public void WholeStory()
        {
            start = 0;
            end = S.Length;
        }

        public void Collapse(object Direction = null)
        {
            // wdCollapseStart = 1 (the default), wdCollapseEnd = 0.
            if (WordHost.Units.Arg(Direction, 1) == 0) start = end;
            else end = start;
        }

        public int Move(object Unit = null, object Count = null)
        {
            int unit = WordHost.Units.Arg(Unit, WordHost.Units.Character), count = WordHost.Units.Arg(Count, 1);
            if (count == 0) return 0;
            int moved = 0;
            if (start != end)
            {
                Collapse(count > 0 ? 0 : 1);
                moved = 1;
                count -= Math.Sign(count);
            }
            int pos = start;
            moved += Step(unit, ref pos, count);
            start = end = pos;
            return moved * Math.Sign(WordHost.Units.Arg(Count, 1));
        }

        public int MoveStart(object Unit = null, object Count = null)
        {
            int pos = start;
            int moved = Step(WordHost.Units.Arg(Unit, WordHost.Units.Character), ref pos, WordHost.Units.Arg(Count, 1));
            start = pos;
            if (end < start) end = start;
            return moved * Math.Sign(WordHost.Units.Arg(Count, 1));
        }

        public int MoveEnd(object Unit = null, object Count = null)
        {
            int pos = end;
            int moved = Step(WordHost.Units.Arg(Unit, WordHost.Units.Character), ref pos, WordHost.Units.Arg(Count, 1));
            end = pos;
            if (start > end) start = end;
            return moved * Math.Sign(WordHost.Units.Arg(Count, 1));
        }

        public int MoveWhile(object Cset, object Count = null)
        {
            int n = MoveEndWhile(Cset, Count);
            Collapse(n >= 0 ? 0 : 1);
            return n;
        }

        public int MoveUntil(object Cset, object Count = null)
        {
            int n = MoveEndUntil(Cset, Count);
            Collapse(n >= 0 ? 0 : 1);
            return n;
        }

        public int MoveEndWhile(object Cset, object Count = null) => Scan(Cset as string ?? "", Count, false, true);

        public int MoveStartWhile(object Cset, object Count = null) => Scan(Cset as string ?? "", Count, true, true);

        public int MoveEndUntil(object Cset, object Count = null) => Scan(Cset as string ?? "", Count, false, false);

        public int MoveStartUntil(object Cset, object Count = null) => Scan(Cset as string ?? "", Count, true, false);

        public int Expand(object Unit = null)
        {
            int unit = WordHost.Units.Arg(Unit, WordHost.Units.Word);
            var b = S.Boundaries(unit);
            int oldLength = end - start;
            int s = b.LastOrDefault(x => x <= start);
            int e = end == start ? b.FirstOrDefault(x => x > start) : b.FirstOrDefault(x => x >= end);
            if (e == 0) e = S.Length;
            start = s;
            end = e;
            return end - start - oldLength;
        }

        public int StartOf(object Unit = null, object Extend = null)
        {
            var b = S.Boundaries(WordHost.Units.Arg(Unit, WordHost.Units.Word));
            int s = b.LastOrDefault(x => x <= start), moved = start - s;
            start = s;
            if (WordHost.Units.Arg(Extend, 0) == 0) end = s;
            return -moved;
        }

        public int EndOf(object Unit = null, object Extend = null)
        {
            var b = S.Boundaries(WordHost.Units.Arg(Unit, WordHost.Units.Word));
            int e = b.FirstOrDefault(x => x >= end && x > start);
            if (e == 0) e = S.Length;
            int moved = e - end;
            end = e;
            if (WordHost.Units.Arg(Extend, 0) == 0) start = e;
            return moved;
        }

        public void InsertAfter(string Text)
        {
            int s = start;
            Edit(end, end, Text ?? "", false);
            start = s;
            end += (Text ?? "").Length;
        }

        public void InsertBefore(string Text)
        {
            int e = end;
            Edit(start, start, Text ?? "", false);
            end = e + (Text ?? "").Length;
        }

        public void InsertParagraphAfter() => InsertAfter("\r");

        public void InsertParagraphBefore() => InsertBefore("\r");

        public int Delete(object Unit = null, object Count = null)
        {
            if (start == end)
            {
                int count = WordHost.Units.Arg(Count, 1);
                var other = new Range(doc, start, end);
                if (count > 0) other.MoveEnd(Unit, count); else other.MoveStart(Unit, count);
                if (other.start == other.end) return 0;
                Edit(other.start, other.end, "", true);
                return count;
            }
            Edit(start, end, "", true);
            return 1;
        }

        public bool InRange(object Range) => Range is Range r && r.doc == doc && start >= r.start && end <= r.end;

        public bool InStory(object Range) => Range is Range r && r.doc == doc;

        public bool IsEqual(object Range) => Range is Range r && r.doc == doc && r.start == start && r.end == end;

        public int ComputeStatistics(object Statistic)
        {
            // wdStatisticWords = 0, wdStatisticCharacters = 3, wdStatisticParagraphs = 4, wdStatisticCharactersWithSpaces = 5.
            string t = Text;
            switch (WordHost.Units.Arg(Statistic, 0))
            {
                case 3: return t.Count(c => !char.IsWhiteSpace(c));
                case 4: return t.Split('\r').Count(p => p.Trim().Length > 0);
                case 5: return t.Count(c => c != '\r');
                default: return t.Split(new[] { ' ', '\r', '\t', '\v' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        public override string ToString() => Text;

        internal int Format(string key)
        {
            object v = S.GetFormat(start, end, key);
            return v == null ? 9999999 : Convert.ToInt32(v);
        }

        /// <summary>Replaces [s, e) and places this range over the new text (or collapses it at s when keep is true and the text is empty).</summary>
        internal void Edit(int s, int e, string value, bool cover)
        {
            Editing = true;
            try
            {
                int at = S.Replace(s, e, value);
                if (cover)
                {
                    start = at;
                    end = at + value.Length;
                }
            }
            finally
            {
                Editing = false;
            }
        }

        private int Clamp(int pos) => Math.Max(0, Math.Min(pos, S.Length));

        private int ParagraphStart() => S.Boundaries(WordHost.Units.Paragraph).LastOrDefault(x => x <= start);

        private int ParagraphEnd()
        {
            int e = S.Boundaries(WordHost.Units.Paragraph).FirstOrDefault(x => x > Math.Max(start, end - 1));
            return e == 0 ? S.Length : e;
        }

        /// <summary>Moves pos by count unit boundaries (forward when count is positive); returns the number of units moved.</summary>
        private int Step(int unit, ref int pos, int count)
        {
            if (unit == WordHost.Units.Character)
            {
                int to = Math.Max(0, Math.Min(S.Length, pos + count));
                int n = Math.Abs(to - pos);
                pos = to;
                return n;
            }
            var b = S.Boundaries(unit);
            int moved = 0, p = pos;
            for (; moved < Math.Abs(count); moved++)
            {
                int next = count > 0 ? b.FirstOrDefault(x => x > p) : b.LastOrDefault(x => x < p);
                if (count > 0 && next == 0) break;
                if (count < 0 && (p == 0)) break;
                p = next;
            }
            pos = p;
            return moved;
        }

        private int Scan(string cset, object Count, bool atStart, bool whileIn)
        {
            int count = WordHost.Units.Arg(Count, 1073741823);
            int pos = atStart ? start : end, moved = 0;
            if (count > 0)
                while (moved < count && pos < S.Length && (cset.IndexOf(S[pos]) >= 0) == whileIn) { pos++; moved++; }
            else
                while (moved < -count && pos > 0 && (cset.IndexOf(S[pos - 1]) >= 0) == whileIn) { pos--; moved++; }
            if (atStart) { start = pos; if (end < start) end = start; }
            else { end = pos; if (start > end) start = end; }
            return count > 0 ? moved : -moved;
        }

        /// <summary>The units of the given kind that this range touches (the one it sits in when collapsed);
        /// each becomes a live range only when it is read.</summary>
        private Spans Units(int unit)
        {
            var spans = new List<(int, int)>();
            if (unit == WordHost.Units.Character)
            {
                for (int i = start; i < (start == end ? Math.Min(start + 1, S.Length) : end); i++) spans.Add((i, i + 1));
                return new Spans(doc, spans);
            }
            var b = S.Boundaries(unit);
            for (int i = 0; i + 1 < b.Count; i++)
            {
                int s = b[i], e = b[i + 1];
                bool touches = start == end ? (s <= start && start < e) : (s < end && e > start);
                if (!touches) continue;
                if (start != end && unit <= WordHost.Units.Word) { s = Math.Max(s, start); e = Math.Min(e, end); }
                spans.Add((s, e));
            }
            return new Spans(doc, spans);
        }
    }
}
