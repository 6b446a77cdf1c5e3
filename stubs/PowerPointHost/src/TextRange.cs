// Stand-in for Microsoft PowerPoint's TextFrame, TextFrame2, TextRange, Font, ColorFormat,
// ParagraphFormat, BulletFormat and ActionSettings objects. A text frame holds paragraphs separated
// by '\r' with per-character formatting; text ranges are 1-based spans of it that move when
// earlier text is edited.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PowerPointHost
{
    /// <summary>
    /// Keeps the frame's text in one StringBuilder alongside a list holding one format dictionary
    /// per character. It tracks every TextRange it hands out through weak references, so Replace
    /// can shift the ranges that are still alive. Units cuts the whole text into spans of one kind
    /// and clips them to a range. Font, ParagraphFormat and BulletFormat read and write the
    /// dictionaries of their range's characters.
    /// </summary>
    public class TextFrame : Microsoft.Office.Interop.PowerPoint.TextFrame
    {
        private readonly Shape shape;
        private readonly StringBuilder text = new StringBuilder();
        private readonly List<Dictionary<string, object>> formats = new List<Dictionary<string, object>>();
        private readonly List<WeakReference<TextRange>> ranges = new List<WeakReference<TextRange>>();

        internal TextFrame(Shape shape, string content)
        {
            this.shape = shape;
            text.Append(content);
            for (int i = 0; i < content.Length; i++) formats.Add(new Dictionary<string, object>());
        }

        internal string Text => text.ToString();

        public Application Application => shape.Application;

        public object Parent => shape;

        public object HasText => Tri.Of(text.Length > 0);

        public TextRange TextRange => new TextRange(this, 0, text.Length, TextRange.None);

        public object WordWrap { get; set; } = Tri.True;

        public int AutoSize { get; set; }

        public float MarginLeft { get; set; } = 7.2f;

        public float MarginRight { get; set; } = 7.2f;

        public float MarginTop { get; set; } = 3.6f;

        public float MarginBottom { get; set; } = 3.6f;

        public void DeleteText() => Replace(0, text.Length, "");

        internal Shape Shape => shape;

        internal void Track(TextRange range) => ranges.Add(new WeakReference<TextRange>(range));

        /// <summary>Replaces [start, end) and moves the live ranges after or around the edit.</summary>
        internal void Replace(int start, int end, string insert)
        {
            var format = start > 0 ? formats[start - 1] : formats.Count > 0 ? formats[0] : new Dictionary<string, object>();
            text.Remove(start, end - start).Insert(start, insert);
            formats.RemoveRange(start, end - start);
            formats.InsertRange(start, Enumerable.Repeat(format, insert.Length));
            int removed = end - start, added = insert.Length;
            for (int i = ranges.Count - 1; i >= 0; i--)
            {
                if (!ranges[i].TryGetTarget(out var r)) { ranges.RemoveAt(i); continue; }
                if (r.editing) continue;
                r.start = Shift(r.start, start, removed, added, true);
                r.end = Math.Max(r.start, Shift(r.end, start, removed, added, false));
            }
        }

        private static int Shift(int pos, int at, int removed, int added, bool isStart)
        {
            if (pos < at || (pos == at && !(isStart && removed == 0))) return pos;
            if (pos >= at + removed) return pos + added - removed;
            return isStart ? at : at + added;
        }

        internal object GetFormat(int start, int end, string key, object missing)
        {
            object first = null;
            for (int i = start; i < Math.Max(end, Math.Min(start + 1, formats.Count)); i++)
            {
                object v = formats[i].TryGetValue(key, out var x) ? x : missing;
                if (i == start) first = v;
                else if (!Equals(first, v)) return null;
            }
            return first ?? missing;
        }

        internal void SetFormat(int start, int end, string key, object value)
        {
            for (int i = start; i < end; i++)
                formats[i] = new Dictionary<string, object>(formats[i]) { [key] = value };
        }

        internal bool SameFormat(int a, int b) => formats[a].Count == formats[b].Count && !formats[a].Except(formats[b]).Any();
    }

    public class TextFrame2
    {
        private readonly TextFrame frame;

        internal TextFrame2(TextFrame frame)
        {
            this.frame = frame;
        }

        public object Parent => frame.Shape;

        public object HasText => frame.HasText;

        public TextRange TextRange => frame.TextRange;
    }

    public class TextRange
    {
        internal const int None = 0, Character = 1, Word = 2, Sentence = 3, Paragraph = 4, Line = 5, Run = 6;
        private readonly TextFrame frame;
        private readonly int unit;
        internal int start, end;
        internal bool editing;

        internal TextRange(TextFrame frame, int start, int end, int unit)
        {
            this.frame = frame;
            this.start = start;
            this.end = end;
            this.unit = unit;
            frame.Track(this);
        }

        public Application Application => frame.Application;

        public object Parent => frame;

        /// <summary>1-based position of the first character in the text frame.</summary>
        public int Start => start + 1;

        public int Length => end - start;

        public string Text
        {
            get => frame.Text.Substring(start, end - start);
            set => Edit(start, end, value ?? "", true);
        }

        public int Count => unit == None ? 1 : Units(unit).Count;

        public IEnumerator GetEnumerator() => (unit == None ? new List<TextRange> { this } : Units(unit)).GetEnumerator();

        public TextRange Item(int Index) => Pick(unit == None ? Character : unit, Index, 1);

        public TextRange Paragraphs(int Start = -1, int Length = -1) => Pick(Paragraph, Start, Length);

        public TextRange Sentences(int Start = -1, int Length = -1) => Pick(Sentence, Start, Length);

        public TextRange Words(int Start = -1, int Length = -1) => Pick(Word, Start, Length);

        public TextRange Characters(int Start = -1, int Length = -1) => Pick(Character, Start, Length);

        public TextRange Lines(int Start = -1, int Length = -1) => Pick(Line, Start, Length);

        public TextRange Runs(int Start = -1, int Length = -1) => Pick(Run, Start, Length);

        public int IndentLevel { get; set; } = 1;

        public int LanguageID { get; set; } = 2057;

        public float BoundLeft => frame.Shape.Left + 7.2f;

        /// <summary>
        /// Bounds come from fixed figures here (margins and 20 points per paragraph), not from
        /// laid-out text, unlike PowerPoint, which reports the bounds of the rendered text.
        /// </summary>
        public float BoundTop => frame.Shape.Top + 3.6f + 20f * frame.Text.Substring(0, start).Count(c => c == '\r');

        public float BoundWidth => frame.Shape.Width - 14.4f;

        public float BoundHeight => 20f * (1 + Text.Count(c => c == '\r'));

        public Font Font => new Font(frame, this);

        public ParagraphFormat ParagraphFormat => new ParagraphFormat(frame, this);

        public ActionSettings ActionSettings => new ActionSettings(frame, this);

        public TextRange TrimText()
        {
            string t = Text;
            int s = t.Length - t.TrimStart().Length, e = t.Length - t.TrimEnd().Length;
            return new TextRange(frame, start + s, Math.Max(start + s, end - e), None);
        }

        public TextRange InsertAfter(string NewText = "")
        {
            int at = end;
            Edit(end, end, NewText ?? "", false);
            end = at + (NewText ?? "").Length;
            return new TextRange(frame, at, at + (NewText ?? "").Length, None);
        }

        public TextRange InsertBefore(string NewText = "")
        {
            int at = start, e = end;
            Edit(start, start, NewText ?? "", false);
            end = e + (NewText ?? "").Length;
            return new TextRange(frame, at, at + (NewText ?? "").Length, None);
        }

        public void Delete() => Text = "";

        public void Select()
        {
            frame.Shape.Select();
            frame.Application.ActiveWindow.Selection.Set(3, this, frame.Shape);
        }

        public TextRange Find(string FindWhat, int After = 0, object MatchCase = null, object WholeWords = null)
        {
            var m = Search(FindWhat, After, MatchCase, WholeWords);
            return m == null ? null : new TextRange(frame, start + m.Index, start + m.Index + m.Length, None);
        }

        public TextRange Replace(string FindWhat, string ReplaceWhat, int After = 0, object MatchCase = null, object WholeWords = null)
        {
            var m = Search(FindWhat, After, MatchCase, WholeWords);
            if (m == null) return null;
            var hit = new TextRange(frame, start + m.Index, start + m.Index + m.Length, None);
            hit.Text = ReplaceWhat ?? "";
            return hit;
        }

        public override string ToString() => Text;

        private Match Search(string findWhat, int after, object matchCase, object wholeWords)
        {
            string pattern = Regex.Escape(findWhat ?? "");
            if (Tri.Arg(wholeWords, Tri.False) != Tri.False) pattern = "(?<!\\w)" + pattern + "(?!\\w)";
            var options = Tri.Arg(matchCase, Tri.False) != Tri.False ? RegexOptions.None : RegexOptions.IgnoreCase;
            var m = new Regex(pattern, options).Match(Text, Math.Max(0, Math.Min(after, Length)));
            return m.Success && m.Length > 0 ? m : null;
        }

        private void Edit(int s, int e, string value, bool cover)
        {
            editing = true;
            try
            {
                frame.Replace(s, e, value);
                if (cover) { start = s; end = s + value.Length; }
            }
            finally
            {
                editing = false;
            }
        }

        /// <summary>Units of one kind within this range; Start is 1-based, -1 meaning all of them (Length then defaults to 1).</summary>
        private TextRange Pick(int kind, int first, int length)
        {
            var all = Units(kind);
            if (first == -1) return all.Count == 0 ? new TextRange(frame, start, start, kind) : new TextRange(frame, all[0].start, all[all.Count - 1].end, kind);
            if (length == -1) length = 1;
            var chosen = all.Skip(first - 1).Take(length).ToList();
            if (chosen.Count == 0) return new TextRange(frame, end, end, kind);
            return new TextRange(frame, chosen[0].start, chosen[chosen.Count - 1].end, chosen.Count > 1 ? kind : None);
        }

        private List<TextRange> Units(int kind)
        {
            string t = frame.Text;
            var bounds = new List<int> { 0 };
            for (int i = 0; i < t.Length;)
            {
                int j = i + 1;
                switch (kind)
                {
                    case Character:
                        break;
                    case Word:
                        if (IsWord(t[i])) while (j < t.Length && IsWord(t[j])) j++;
                        if (t[i] != '\r') while (j < t.Length && t[j] == ' ') j++;
                        break;
                    case Sentence:
                        while (j < t.Length && t[j - 1] != '\r' && !(".!?".IndexOf(t[j - 1]) >= 0 && t[j] == ' ')) j++;
                        if (t[j - 1] != '\r') while (j < t.Length && t[j] == ' ') j++;
                        break;
                    case Run:
                        while (j < t.Length && t[j - 1] != '\r' && frame.SameFormat(j - 1, j)) j++;
                        break;
                    // Lines fall into this case, so a line ends only at '\r' and never at a wrap
                    // point, unlike PowerPoint, where Lines follows the wrapped layout.
                    default:
                        while (j < t.Length && t[j - 1] != '\r') j++;
                        break;
                }
                if (j < t.Length) bounds.Add(j);
                i = j;
            }
            bounds.Add(t.Length);
            var list = new List<TextRange>();
            for (int i = 0; i + 1 < bounds.Count; i++)
            {
                int s = Math.Max(bounds[i], start), e = Math.Min(bounds[i + 1], end);
                if (s < e || (start == end && bounds[i] <= start && start < bounds[i + 1]))
                    list.Add(new TextRange(frame, s, Math.Max(s, e), None));
            }
            return list;
        }

        private static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '\'' || c == '\u2019';
    }

    public class Font
    {
        private readonly TextFrame frame;
        private readonly TextRange range;

        internal Font(TextFrame frame, TextRange range)
        {
            this.frame = frame;
            this.range = range;
        }

        private object Get(string key, object missing) => frame.GetFormat(range.start, range.end, key, missing) ?? Mixed(missing);

        private static object Mixed(object missing) => missing is float ? 0f : missing is string ? "" : -2;

        private void Set(string key, object value) => frame.SetFormat(range.start, range.end, key, value);

        public object Parent => range;

        public object Bold { get => Get("Bold", Tri.False); set => Set("Bold", Tri.Arg(value, 0)); }
        public object Italic { get => Get("Italic", Tri.False); set => Set("Italic", Tri.Arg(value, 0)); }
        public object Underline { get => Get("Underline", Tri.False); set => Set("Underline", Tri.Arg(value, 0)); }
        public object Shadow { get => Get("Shadow", Tri.False); set => Set("Shadow", Tri.Arg(value, 0)); }
        public object Emboss { get => Get("Emboss", Tri.False); set => Set("Emboss", Tri.Arg(value, 0)); }
        public object Subscript { get => Get("Subscript", Tri.False); set => Set("Subscript", Tri.Arg(value, 0)); }
        public object Superscript { get => Get("Superscript", Tri.False); set => Set("Superscript", Tri.Arg(value, 0)); }
        public object AutoRotateNumbers { get => Tri.False; set { } }
        public object Embedded => Tri.False;
        public object Embeddable => Tri.True;
        public float Size { get => (float)Get("Size", 18f); set => Set("Size", value); }
        public float BaselineOffset { get => (float)Get("BaselineOffset", 0f); set => Set("BaselineOffset", value); }
        public string Name { get => (string)Get("Name", "Calibri"); set => Set("Name", value); }
        public string NameAscii { get => Name; set => Name = value; }
        public string NameOther { get => Name; set => Name = value; }
        /// <summary>
        /// Setting NameFarEast or NameComplexScript is ignored in this stub, and both read back
        /// Name, whereas PowerPoint stores these fonts separately.
        /// </summary>
        public string NameFarEast { get => Name; set { } }
        public string NameComplexScript { get => Name; set { } }
        public ColorFormat Color => new ColorFormat(this);

        internal int Rgb { get => (int)Get("Color", 0); set => Set("Color", value); }
    }

    public class ColorFormat
    {
        private readonly Font font;

        internal ColorFormat(Font font)
        {
            this.font = font;
        }

        public int RGB { get => font.Rgb; set => font.Rgb = value; }

        /// <summary>msoColorTypeRGB = 1.</summary>
        public int Type => 1;

        /// <summary>
        /// SchemeColor, Brightness and TintAndShade are plain stored values that never change RGB
        /// or Type, unlike PowerPoint, where setting a scheme color changes the color and its type.
        /// </summary>
        public int SchemeColor { get; set; }

        public float Brightness { get; set; }

        public float TintAndShade { get; set; }
    }

    public class ParagraphFormat
    {
        private readonly TextFrame frame;
        private readonly TextRange range;

        internal ParagraphFormat(TextFrame frame, TextRange range)
        {
            this.frame = frame;
            this.range = range;
        }

        /// <summary>ppAlignLeft = 1.</summary>
        public int Alignment { get => (int)(frame.GetFormat(range.start, range.end, "Alignment", 1) ?? -2); set => frame.SetFormat(range.start, range.end, "Alignment", value); }

        public int BaseLineAlignment { get; set; } = 1;

        public int TextDirection { get; set; } = 1;

        public float SpaceBefore { get; set; }

        public float SpaceAfter { get; set; }

        public float SpaceWithin { get; set; } = 1f;

        public object LineRuleBefore { get; set; } = Tri.True;

        public object LineRuleAfter { get; set; } = Tri.True;

        public object LineRuleWithin { get; set; } = Tri.True;

        public object WordWrap { get; set; } = Tri.True;

        public BulletFormat Bullet => new BulletFormat(frame, range);
    }

    public class BulletFormat
    {
        private readonly TextFrame frame;
        private readonly TextRange range;

        internal BulletFormat(TextFrame frame, TextRange range)
        {
            this.frame = frame;
            this.range = range;
        }

        /// <summary>Body text (the second shape of a slide) is bulleted, titles are not.</summary>
        private bool Bulleted => frame.Shape.PlaceholderFormat.Type == 2;

        public object Visible { get => frame.GetFormat(range.start, range.end, "Bullet", Tri.Of(Bulleted)); set => frame.SetFormat(range.start, range.end, "Bullet", Tri.Arg(value, 0)); }

        /// <summary>ppBulletNone = 0, ppBulletUnnumbered = 1.</summary>
        public int Type { get => Bulleted ? 1 : 0; set { } }

        public int Character { get; set; } = 8226;

        public int Style { get; set; } = -2;

        public int Number => 0;

        public int StartValue { get; set; } = 1;

        public float RelativeSize { get; set; } = 1f;

        public object UseTextColor { get; set; } = Tri.True;

        public object UseTextFont { get; set; } = Tri.True;
    }

    public class ActionSettings
    {
        private readonly ActionSetting click = new ActionSetting(), over = new ActionSetting();

        /// <summary>
        /// The frame and range are ignored, and each TextRange.ActionSettings call builds fresh
        /// settings, so an action or hyperlink set through one call is gone on the next, unlike
        /// PowerPoint, which keeps them on the text.
        /// </summary>
        internal ActionSettings(TextFrame frame, TextRange range) { }

        public int Count => 2;

        public IEnumerator GetEnumerator() => new[] { click, over }.GetEnumerator();

        /// <summary>ppMouseClick = 1, ppMouseOver = 2.</summary>
        public ActionSetting Item(int Index) => Index == 2 ? over : click;
    }

    public class ActionSetting
    {
        /// <summary>ppActionNone = 0.</summary>
        public int Action { get; set; }

        public string ActionVerb { get; set; } = "";

        public string Run { get; set; } = "";

        public string SlideShowName { get; set; } = "";

        public Hyperlink Hyperlink { get; } = new Hyperlink();
    }

    public class Hyperlink
    {
        public string Address { get; set; } = "";

        public string SubAddress { get; set; } = "";

        public string TextToDisplay { get; set; } = "";

        public string ScreenTip { get; set; } = "";
    }
}
