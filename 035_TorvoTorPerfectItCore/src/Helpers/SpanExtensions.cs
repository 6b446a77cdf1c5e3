/*
 * Span helpers for scanning regex-like search terms: finding a balanced closing bracket, measuring
 * a leading quantifier run, and uppercasing text while leaving backslash escapes as they are.
 * StartsWithRegexQuantifier uses IndexOfMatching to step over a brace group.
 */
using System;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class SpanExtensions
    {
        /// <summary>
        /// Get the index of the first matching terminator char, taking into account balanced pairs of the opening char.
        /// </summary>
        /// <param name="term"></param>
        /// <param name="open">Open bracket char, one of { , ( or [.</param>
        /// <param name="close">Close bracket char, one of }, ) or ].</param>
        /// <returns>The index of the matching close char, or -1 if no matching index was found</returns>
        public static int IndexOfMatching(this ReadOnlySpan<char> term, char open, char close)
        {
            int i = term.IndexOf(open);
            if (i < 0)
                return -1;

            // Scanning starts after the first opening char, which sets balance to 1.
            ++i;
            int balance = 1;
            int special = -1;
            // For "a(b(c)d)e", balance rises to 2 at index 3, falls to 1 at 5 and to 0 at 7, so 7
            // is returned.
            for (; balance > 0 && i < term.Length; i++)
            {
                char t = term[i];
                if (t == open)
                    ++balance;
                if (t == close)
                {
                    --balance;
                    special = i;
                }
            }

            return balance <= 0
                ? special
                : -1;
        }

        public static int StartsWithRegexQuantifier(this ReadOnlySpan<char> term)
        {
            int i = term.SkipQuantifierChars(0);

            // Returns -1 unless the term starts with ?, * or +, or with '{'; an empty term falls
            // through and also yields -1.
            if (i <= 0 && term.Length > i && term[i] != '{')
                return -1;

            // For "{2,3}?a", the matching brace is at 4, so i becomes 5, the '?' is skipped, and 5
            // is returned as the last quantifier index.
            int finderIndex = i < term.Length && term[i] == '{'
                ? term.Slice(i).IndexOfMatching('{', '}')
                : -1;
            i += finderIndex < 0
                ? 0
                : finderIndex + 1;

            i = term.SkipQuantifierChars(i);

            return i - 1;
        }

        static int SkipQuantifierChars(this ReadOnlySpan<char> a, int i)
        {
            for (; i < a.Length && a[i].IsQuantifierChar(); i++);
            return i;
        }

        static bool IsQuantifierChar(this char a) =>
            a == '?'
            || a == '*'
            || a == '+';

        public static ReadOnlySpan<char> ToUpperInvariantIgnoreEscapedChars(this ReadOnlySpan<char> term)
        {
            Span<char> t = new char[term.Length];
            var index = term.IndexOf('\\');
            var prev = 0;
            if (index >= 0)
            {
                while (index >= 0)
                {
                    // Index is relative to prev, so the slice before the backslash starts at prev
                    // and has index chars.
                    term.Slice(prev, index).ToUpperInvariant(t.Slice(prev, index));
                    // Copies the backslash and the char after it unchanged, so "\d" stays
                    // lowercase; Min handles a trailing backslash.
                    var escLen = Math.Min(2, term.Length - prev - index);
                    term.Slice(prev + index, escLen).CopyTo(t.Slice(prev + index, escLen));

                    prev += index + escLen;
                    index = term.Slice(prev).IndexOf('\\');
                }

                term.Slice(prev).ToUpperInvariant(t.Slice(prev));
            }
            else
            {
                term.ToUpperInvariant(t);
            }
                
            return t;
        }
    }
}
