// Stand-in for Microsoft Word: the text of a document's main story (paragraphs ending in '\r'),
// its per-character formatting, and the live ranges that move when earlier text is edited.
using System;
using System.Collections.Generic;
using System.Text;

namespace WordHost
{
    /// <summary>Word's unit numbers (WdUnits) as they arrive from the wrappers.</summary>
    internal static class Units
    {
        public const int Character = 1, Word = 2, Sentence = 3, Paragraph = 4, Line = 5, Story = 6,
            Screen = 7, Section = 8, Column = 9, Row = 10, Window = 11, Cell = 12;

        /// <summary>An argument that is a number or a boxed enum gives its int; Missing or null gives the default.</summary>
        public static int Arg(object value, int missing)
        {
            if (value == null || value is System.Reflection.Missing) return missing;
            if (value is bool b) return b ? -1 : 0;
            return ToInt(value);
        }

        /// <summary>Numbers and enums convert directly; the wrappers' enum classes (WdFindWrap, WdReplace, ...) through their implicit int operator.</summary>
        internal static int ToInt(object value)
        {
            if (value is IConvertible) return Convert.ToInt32(value);
            var op = value.GetType().GetMethod("op_Implicit", new[] { value.GetType() });
            if (op != null && op.ReturnType == typeof(int)) return (int)op.Invoke(null, new[] { value });
            return Convert.ToInt32(value);
        }

        public static bool Flag(object value, bool missing)
        {
            if (value == null || value is System.Reflection.Missing) return missing;
            if (value is bool b) return b;
            return ToInt(value) != 0;
        }
    }

    /// <summary>The main story: text, one format record per character, and the live ranges over it.</summary>
    internal class Story
    {
        internal static readonly Dictionary<string, object> Defaults = new Dictionary<string, object>
        {
            { "Name", "Calibri" }, { "Size", 11f }, { "Color", -16777216 }, { "Style", "Normal" },
        };

        private readonly StringBuilder text = new StringBuilder();
        private readonly List<Dictionary<string, object>> formats = new List<Dictionary<string, object>>();
        private readonly List<WeakReference<Range>> ranges = new List<WeakReference<Range>>();

        public Story(string content)
        {
            Replace(0, 0, content.EndsWith("\r") ? content : content + "\r");
        }

        public string Text => text.ToString();

        public int Length => text.Length;

        public char this[int i] => text[i];

        public string Substring(int start, int end) => text.ToString(start, end - start);

        internal void Track(Range range)
        {
            ranges.Add(new WeakReference<Range>(range));
        }

        /// <summary>
        /// Replaces the text in [start, end) with the given text and moves every live range: positions
        /// after the edit shift by the change in length; positions inside it close up onto it.
        /// The story always keeps its last paragraph mark.
        /// </summary>
        public int Replace(int start, int end, string insert)
        {
            insert = insert ?? "";
            if (end >= text.Length && text.Length > 0 && !insert.EndsWith("\r"))
            {
                end = text.Length - 1;
                if (start > end) start = end;
            }
            var format = start > 0 && start - 1 < formats.Count ? formats[start - 1]
                : (start < formats.Count ? formats[start] : new Dictionary<string, object>());
            text.Remove(start, end - start);
            text.Insert(start, insert);
            formats.RemoveRange(start, end - start);
            for (int i = 0; i < insert.Length; i++)
                formats.Insert(start + i, format);
            int removed = end - start, added = insert.Length;
            for (int i = ranges.Count - 1; i >= 0; i--)
            {
                if (!ranges[i].TryGetTarget(out var r)) { ranges.RemoveAt(i); continue; }
                if (r.Editing) continue;
                bool collapsed = r.start == r.end;
                r.start = Shift(r.start, start, removed, added, true, collapsed);
                r.end = Math.Max(r.start, Shift(r.end, start, removed, added, false, collapsed));
            }
            return start;
        }

        private static int Shift(int pos, int at, int removed, int added, bool isStart, bool collapsed)
        {
            if (removed == 0)
            {
                if (pos > at || (pos == at && (isStart || collapsed))) return pos + added;
                return pos;
            }
            if (pos <= at) return pos;
            if (pos >= at + removed) return pos + added - removed;
            return isStart ? at : at + added;
        }

        public object GetFormat(int start, int end, string key)
        {
            if (end <= start) end = Math.Min(start + 1, formats.Count);
            object first = null;
            for (int i = start; i < end; i++)
            {
                object v = Value(formats[i], key);
                if (i == start) first = v;
                else if (!Equals(first, v)) return null;
            }
            return first ?? Value(formats.Count > 0 ? formats[Math.Min(start, formats.Count - 1)] : new Dictionary<string, object>(), key);
        }

        private static object Value(Dictionary<string, object> f, string key)
        {
            if (f.TryGetValue(key, out var v)) return v;
            return Defaults.TryGetValue(key, out v) ? v : 0;
        }

        public void SetFormat(int start, int end, string key, object value)
        {
            for (int i = start; i < end; i++)
            {
                var f = new Dictionary<string, object>(formats[i]) { [key] = value };
                formats[i] = f;
            }
        }

        /// <summary>The positions where units of the given kind start, from 0 to the story length.</summary>
        public List<int> Boundaries(int unit)
        {
            var b = new List<int> { 0 };
            string s = Text;
            switch (unit)
            {
                case Units.Character:
                    for (int i = 1; i <= s.Length; i++) b.Add(i);
                    return b;
                case Units.Word:
                    for (int i = 0; i < s.Length;)
                    {
                        int j = i;
                        if (IsWordChar(s[j])) while (j < s.Length && IsWordChar(s[j])) j++;
                        else j++;
                        if (s[j - 1] != '\r') while (j < s.Length && (s[j] == ' ' || s[j] == '\u00a0')) j++;
                        b.Add(j);
                        i = j;
                    }
                    return b;
                case Units.Sentence:
                    for (int i = 0; i < s.Length; i++)
                    {
                        char c = s[i];
                        if (c == '\r') { if (b[b.Count - 1] != i + 1) b.Add(i + 1); continue; }
                        if (c != '.' && c != '!' && c != '?') continue;
                        int j = i + 1;
                        while (j < s.Length && "\"'\u201d\u2019)".IndexOf(s[j]) >= 0) j++;
                        if (j < s.Length && s[j] != ' ') continue;
                        while (j < s.Length && s[j] == ' ') j++;
                        if (j < s.Length && s[j] != '\r' && b[b.Count - 1] != j) b.Add(j);
                        i = j - 1;
                    }
                    if (b[b.Count - 1] != s.Length) b.Add(s.Length);
                    return b;
                // Screen and Window are taken as the whole story, while in Word these units follow
                // what the window shows.
                case Units.Story:
                case Units.Section:
                case Units.Window:
                case Units.Screen:
                    b.Add(s.Length);
                    return b;
                // Line, Column, Row, Cell and any other unit fall back to paragraph marks, while
                // Word's lines are the laid-out lines on the page.
                default:
                    for (int i = 0; i < s.Length; i++)
                        if (s[i] == '\r') b.Add(i + 1);
                    return b;
            }
        }

        internal static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '\'' || c == '\u2019';
    }
}
