/*
 * Keeps StringBuilder chains fluent with conditional appends whose values are produced only when
 * chosen, an emptiness test that treats null as empty, and an in-place trim of trailing
 * whitespace.
 */
using System;
using System.Text;

namespace TorvoTor.Utilities
{
    public static class StringBuilderExtensions
    {
        public static StringBuilder AppendIf<T>(this StringBuilder stringBuilder, Func<StringBuilder, bool> predicate,
            Func<T> trueValue)
        {
            if (!predicate(stringBuilder))
                return stringBuilder;

            return stringBuilder.Append(trueValue());
        }

        /// <summary>
        /// The predicate sees the builder as it stands, so it can test what has been written so
        /// far; only the chosen function is called.
        /// </summary>
        public static StringBuilder AppendIf<T>(this StringBuilder stringBuilder, Func<StringBuilder, bool> predicate,
            Func<T> trueValue, Func<T> falseValue)
        {
            if (!predicate(stringBuilder))
                return stringBuilder.Append(falseValue());

            return stringBuilder.Append(trueValue());
        }

        public static bool IsEmpty(this StringBuilder sb)
        {
            return sb == null || sb.Length == 0;
        }
        
        public static StringBuilder TrimEnd(this StringBuilder sb)
        {
            return trimEnd(sb, char.IsWhiteSpace);
        }

        static StringBuilder trimEnd(this StringBuilder sb, Func<char, bool> condition)
        {
            if (sb == null || sb.IsEmpty()) return sb;

            int cutoff = sb.Length - 1;

            // Walks back while the condition holds and then shortens Length, so "ab  " ends with
            // cutoff 1 and Length 2, and all-whitespace content leaves the builder empty.
            for (; cutoff >= 0 && condition(sb[cutoff]); cutoff--);

            if (cutoff < sb.Length - 1)
                sb.Length = cutoff + 1;

            return sb;
        }
    }
}
