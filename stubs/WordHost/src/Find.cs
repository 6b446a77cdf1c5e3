// Stand-in for Microsoft Word's Find and Replacement objects: Execute searches the range it belongs
// to (Word's wildcard syntax is translated to a .NET regular expression) and, on a hit, redefines
// that range to the found text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace WordHost
{
    public class Find
    {
        private readonly Range range;

        internal Find(Range range)
        {
            this.range = range;
        }

        public Application Application => range.Application;

        public int Creator => 1297307460;

        public object Parent => range;

        public string Text { get; set; } = "";

        public bool MatchCase { get; set; }

        public bool MatchWholeWord { get; set; }

        public bool MatchWildcards { get; set; }

        /// <summary>
        /// This option, and every one after it down to CorrectHangulEndings, is stored but never
        /// affects Execute, unlike Word, where each of them changes what counts as a match.
        /// </summary>
        public bool MatchSoundsLike { get; set; }

        public bool MatchAllWordForms { get; set; }

        public bool MatchKashida { get; set; }

        public bool MatchDiacritics { get; set; }

        public bool MatchAlefHamza { get; set; }

        public bool MatchControl { get; set; }

        public bool MatchByte { get; set; }

        public bool MatchFuzzy { get; set; }

        public bool MatchPrefix { get; set; }

        public bool MatchSuffix { get; set; }

        public bool MatchPhrase { get; set; }

        public bool IgnoreSpace { get; set; }

        public bool IgnorePunct { get; set; }

        public bool CorrectHangulEndings { get; set; }

        public bool Forward { get; set; } = true;

        /// <summary>wdFindStop = 0, wdFindContinue = 1, wdFindAsk = 2.</summary>
        public int Wrap { get; set; }

        public bool Format { get; set; }

        public int Highlight { get; set; } = 9999999;

        public int NoProofing { get; set; } = 9999999;

        public int LanguageID { get; set; }

        public int LanguageIDFarEast { get; set; }

        public int LanguageIDOther { get; set; }

        public bool Found { get; private set; }

        /// <summary>
        /// Stored only: Search never compares styles, while Word with Format on finds only text in
        /// this style.
        /// </summary>
        public object Style { get; set; }

        /// <summary>The formatting to look for (Font settings and Highlight), used when Format is on.</summary>
        internal readonly Dictionary<string, object> criteria = new Dictionary<string, object>();

        public Font Font
        {
            get => new Font(criteria);
            set { }
        }

        /// <summary>
        /// A new ParagraphFormat comes back on each read and the setter ignores its value, so
        /// paragraph criteria set through it are lost, unlike Word, which searches for them when
        /// Format is on.
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get => new ParagraphFormat();
            set { }
        }

        public object Frame => null;

        public Replacement Replacement { get; } = new Replacement();

        public void ClearFormatting()
        {
            Highlight = 9999999;
            Style = null;
            criteria.Clear();
        }

        public void SetAllFuzzyOptions() { }

        public void ClearAllFuzzyOptions() { }

        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null, object MatchWildcards = null,
            object MatchSoundsLike = null, object MatchAllWordForms = null, object Forward = null, object Wrap = null, object Format = null,
            object ReplaceWith = null, object Replace = null, object MatchKashida = null, object MatchDiacritics = null,
            object MatchAlefHamza = null, object MatchControl = null)
        {
            if (FindText is string t) Text = t;
            this.MatchCase = Units.Flag(MatchCase, this.MatchCase);
            this.MatchWholeWord = Units.Flag(MatchWholeWord, this.MatchWholeWord);
            this.MatchWildcards = Units.Flag(MatchWildcards, this.MatchWildcards);
            this.Forward = Units.Flag(Forward, this.Forward);
            this.Wrap = Units.Arg(Wrap, this.Wrap);
            this.Format = Units.Flag(Format, this.Format);
            if (ReplaceWith is string with) Replacement.Text = with;
            int replace = Units.Arg(Replace, 0);

            var regex = ToRegex(Text, this.MatchCase, this.MatchWholeWord, this.MatchWildcards);
            string story = range.doc.Story.Text;
            int from = range.start, to = range.end;
            bool collapsed = from == to;
            if (collapsed)
            {
                if (this.Forward) to = story.Length; else from = 0;
            }
            Found = false;
            // Replace all covers only [from, to) and ignores Wrap, where Word with wdFindContinue
            // also wraps round to the start of the document.
            if (replace == 2)
                return Found = ReplaceAll(regex, from, to);
            var hit = Search(regex, story, from, to);
            // Only wdFindContinue wraps; wdFindAsk acts as wdFindStop here, where Word would ask
            // whether to keep searching.
            if (hit == null && this.Wrap == 1)
                hit = Search(regex, story, 0, story.Length);
            if (hit == null) return false;
            var m = hit.Value;
            range.SetRange(m.Index, m.Index + m.Length);
            if (replace == 1)
                range.Text = m.Text != null ? m.Match.Result(ReplacementPattern(Replacement.Text, this.MatchWildcards)) : Replacement.Text;
            return Found = true;
        }

        private struct Hit
        {
            public int Index, Length;
            public Match Match;
            public string Text;
        }

        /// <summary>The first (or, searching backward, last) hit in [from, to): a text match whose characters carry the
        /// wanted formatting, or, with no text, the first run of characters that carries it.</summary>
        private Hit? Search(Regex regex, string story, int from, int to)
        {
            var story2 = range.doc.Story;
            bool formatted = Format && (criteria.Count > 0 || Highlight != 9999999);
            Hit? found = null;
            if (Text.Length == 0)
            {
                if (!formatted) return null;
                for (int i = from; i < to; i++)
                {
                    if (!Matches(story2, i)) continue;
                    int j = i;
                    while (j < to && Matches(story2, j)) j++;
                    var run = new Hit { Index = i, Length = j - i };
                    if (Forward) return run;
                    found = run;
                    i = j;
                }
                return found;
            }
            for (var m = regex.Match(story, from); m.Success && m.Index + m.Length <= to; m = NextMatch(regex, story, m))
            {
                if (m.Length == 0) continue;
                if (formatted && !Enumerable.Range(m.Index, m.Length).All(i => Matches(story2, i))) continue;
                var hit = new Hit { Index = m.Index, Length = m.Length, Match = m, Text = m.Value };
                if (Forward) return hit;
                found = hit;
            }
            return found;
        }

        private bool Matches(Story story, int i)
        {
            if (Highlight != 9999999 && (Convert.ToInt32(story.GetFormat(i, i + 1, "HighlightColorIndex")) != 0) != (Highlight != 0)) return false;
            foreach (var c in criteria)
                if (!Equals(Convert.ToString(story.GetFormat(i, i + 1, c.Key)), Convert.ToString(c.Value))) return false;
            return true;
        }

        private static Match NextMatch(Regex regex, string story, Match m)
        {
            int next = m.Index + Math.Max(1, m.Length);
            return next > story.Length ? Match.Empty : regex.Match(story, next);
        }

        private bool ReplaceAll(Regex regex, int from, int to)
        {
            bool any = false;
            string pattern = ReplacementPattern(Replacement.Text, MatchWildcards);
            int pos = from;
            while (true)
            {
                string story = range.doc.Story.Text;
                var m = regex.Match(story, pos);
                if (!m.Success || m.Index + m.Length > to) break;
                if (m.Length == 0) { pos = m.Index + 1; if (pos > story.Length) break; continue; }
                string value = m.Result(pattern);
                var hit = new Range(range.doc, m.Index, m.Index + m.Length);
                hit.Text = value;
                to += value.Length - m.Length;
                pos = hit.end;
                any = true;
            }
            return any;
        }

        /// <summary>Translates Word's find text (plain with ^ codes, or wildcard syntax) into a .NET regular expression.</summary>
        internal static Regex ToRegex(string text, bool matchCase, bool wholeWord, bool wildcards)
        {
            var sb = new StringBuilder();
            text = text ?? "";
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '^' && i + 1 < text.Length)
                {
                    sb.Append(Caret(text, ref i, false));
                    continue;
                }
                if (!wildcards)
                {
                    sb.Append(Regex.Escape(c.ToString()));
                    continue;
                }
                switch (c)
                {
                    case '?': sb.Append("[\\s\\S]"); break;
                    case '*': sb.Append("[\\s\\S]*?"); break;
                    case '@': sb.Append('+'); break;
                    case '<': sb.Append("\\b(?=\\w)"); break;
                    case '>': sb.Append("(?<=\\w)\\b"); break;
                    case '(': case ')': sb.Append(c); break;
                    case '\\':
                        if (i + 1 < text.Length) sb.Append(Regex.Escape(text[++i].ToString()));
                        else sb.Append("\\\\");
                        break;
                    case '{':
                        int close = text.IndexOf('}', i);
                        if (close < 0) { sb.Append("\\{"); break; }
                        sb.Append(text.Substring(i, close - i + 1).Replace(';', ','));
                        i = close;
                        break;
                    case '[':
                        sb.Append(CharSet(text, ref i));
                        break;
                    default:
                        sb.Append(Regex.Escape(c.ToString()));
                        break;
                }
            }
            string pattern = sb.ToString();
            if (wholeWord && !wildcards) pattern = "(?<![\\w])" + pattern + "(?![\\w])";
            var options = RegexOptions.CultureInvariant;
            if (!matchCase && !wildcards) options |= RegexOptions.IgnoreCase;
            return new Regex(pattern, options);
        }

        private static string CharSet(string text, ref int i)
        {
            var sb = new StringBuilder("[");
            int j = i + 1;
            if (j < text.Length && text[j] == '!') { sb.Append('^'); j++; }
            for (bool first = true; j < text.Length && (text[j] != ']' || first); j++, first = false)
            {
                char c = text[j];
                if (c == '^' && j + 1 < text.Length) sb.Append(Caret(text, ref j, true));
                else if (c == '\\' && j + 1 < text.Length) sb.Append(Regex.Escape(text[++j].ToString()).Replace("]", "\\]"));
                else if (c == '-') sb.Append('-');
                else if (c == '[' || c == ']' || c == '\\' || c == '^') sb.Append('\\').Append(c);
                else sb.Append(c);
            }
            i = j;
            return sb.Append(']').ToString();
        }

        /// <summary>Word's ^ codes: ^p paragraph mark, ^t tab, ^13 and ^0nnn character codes, ^# digit, ^$ letter, ^? any character, ...</summary>
        private static string Caret(string text, ref int i, bool inSet)
        {
            char n = text[i + 1];
            if (char.IsDigit(n))
            {
                int j = i + 1;
                while (j < text.Length && char.IsDigit(text[j]) && j - i <= 5) j++;
                int code = int.Parse(text.Substring(i + 1, j - i - 1));
                i = j - 1;
                return Char((char)code);
            }
            if (n == 'u' && i + 2 < text.Length && char.IsDigit(text[i + 2]))
            {
                int j = i + 2;
                while (j < text.Length && char.IsDigit(text[j])) j++;
                int code = int.Parse(text.Substring(i + 2, j - i - 2));
                i = j - 1;
                return Char((char)code);
            }
            i++;
            switch (n)
            {
                case 'p': return Char('\r');
                case 't': return Char('\t');
                case 'l': return Char('\v');
                case 'm': case 'b': return Char('\f');
                case 'n': return Char((char)14);
                case '-': return Char((char)31);
                case '~': return Char((char)30);
                case 's': return Char('\u00a0');
                case '+': return Char('\u2014');
                case '=': return Char('\u2013');
                case '^': return Char('^');
                case '#': return inSet ? "0-9" : "[0-9]";
                case '$': return inSet ? "\\p{L}" : "\\p{L}";
                case '?': return inSet ? "\\s\\S" : "[\\s\\S]";
                case 'w': return inSet ? "\\s" : "\\s+";
                case '&': return "";
                default: return Regex.Escape(n.ToString());
            }
        }

        private static string Char(char c) => c == '-' ? "\\-" : Regex.Escape(c.ToString()).Replace("]", "\\]");

        /// <summary>Word's replacement text as a .NET substitution: \1..\9 groups (wildcards), ^&amp; the found text, ^p, ^t and codes.</summary>
        internal static string ReplacementPattern(string text, bool wildcards)
        {
            var sb = new StringBuilder();
            text = text ?? "";
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '$') sb.Append("$$");
                else if (wildcards && c == '\\' && i + 1 < text.Length && char.IsDigit(text[i + 1])) sb.Append("${").Append(text[++i]).Append('}');
                else if (wildcards && c == '\\' && i + 1 < text.Length) sb.Append(text[++i]);
                else if (c == '^' && i + 1 < text.Length)
                {
                    char n = text[i + 1];
                    if (n == '&') { sb.Append("$0"); i++; continue; }
                    string re = Caret(text, ref i, false);
                    sb.Append(Regex.Unescape(re));
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Highlight, Style and Font settings here are kept, but Execute never applies them to the
    /// replaced text, while Word does so when Format is on.
    /// </summary>
    public class Replacement
    {
        public string Text { get; set; } = "";

        public int Highlight { get; set; } = 9999999;

        public object Style { get; set; }

        public int Creator => 1297307460;

        private readonly Dictionary<string, object> criteria = new Dictionary<string, object>();

        public Font Font
        {
            get => new Font(criteria);
            set { }
        }

        /// <summary>
        /// Each read gives a new ParagraphFormat and the setter ignores its value, so replacement
        /// paragraph formatting is dropped.
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get => new ParagraphFormat();
            set { }
        }

        public void ClearFormatting()
        {
            Highlight = 9999999;
            Style = null;
            criteria.Clear();
        }
    }
}
