/*
 * Scans character spans for regex-style syntax: finding the bracket that closes the first opening
 * one, measuring a quantifier at the start of a pattern, and uppercasing text while leaving
 * backslash escapes as they are.
 */
using System;

namespace TorvoTor.Utilities
{
    public static class SpanExtensions
    {
        /// <summary>
        /// Counts nesting from the first open character and returns the index of the close that
        /// balances it, or -1 when there is no open or it never closes; "a(b(c))d" returns 6.
        /// </summary>
        public static int IndexOfMatching(this ReadOnlySpan<char> term, char open, char close)
        {
            int counter = term.IndexOf(open);
            if (counter < 0) return -1;
            counter++;
            int openCount = 1;
            int closeindex = -1;

            while (openCount > 0 && counter < term.Length)
            {
                char tchar = term[counter];
                if (tchar == open)
                {
                    openCount++;
                }

                if (tchar == close)
                {
                    openCount--;
                    closeindex = counter;
                }
                counter++;
            }
            if (openCount <= 0)
                return closeindex;
            return -1;
        }

        /// <summary>
        /// Returns the index of the last character of a leading run of ?, * and + with an optional
        /// {...} group, or -1 when none starts the span; "{2,3}?" returns 5 and "+?a" returns 1.
        /// </summary>
        public static int StartsWithRegexQuantifier(this ReadOnlySpan<char> term)
        {
            int x = term.IncrementWhileQuant();

            if (x <= 0 && term.Length > x && term[x] != '{')
                return -1;

            int newvar = x < term.Length && term[x] == '{' ? term.Slice(x).IndexOfMatching('{', '}') : -1;
            x = x + (newvar < 0 ? 0 : newvar + 1);
            x = term.IncrementWhileQuant(x);

            return x - 1;
        }

        static int IncrementWhileQuant(this ReadOnlySpan<char> a, int b = 0)
        {
            for (; b < a.Length && a[b].IsRQuant(); b++) ;
            return b;
        }

        static bool IsRQuant(this char a) => a == '?'
            || a == '*'
            || a == '+';

        public static ReadOnlySpan<char> ToUpperInvariantIgnoreEscapedChars(this ReadOnlySpan<char> term)
        {
            Span<char> returnval = new char[term.Length];
            int startIndex = term.IndexOf('\\');
            int copyIndex = 0;

            if (startIndex >= 0 && startIndex < term.Length)
            {
                // Each pass uppercases the text up to the next backslash, copies the backslash and
                // the character after it unchanged, and advances; startIndex is relative to
                // copyIndex, so a, backslash, n, b becomes A, backslash, n, B.
                while (startIndex >= 0 && (startIndex + copyIndex) < term.Length)
                {
                    term.Slice(copyIndex, startIndex).ToUpperInvariant(returnval.Slice(copyIndex, startIndex));
                    int escLen = Math.Min(2, term.Length - (copyIndex + startIndex));
                    term.Slice(copyIndex + startIndex, escLen).CopyTo(returnval.Slice(copyIndex + startIndex, escLen));

                    copyIndex += startIndex + escLen;
                    startIndex = term.Slice(copyIndex).IndexOf('\\');
                }

                if (copyIndex < term.Length)
                    term.Slice(copyIndex).ToUpperInvariant(returnval.Slice(copyIndex));
            }
            else
            {
                term.ToUpperInvariant(returnval);
            }

            return returnval;
        }
    }
}
