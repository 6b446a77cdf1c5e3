using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations
{
    /// <summary>
    /// Normalizes acronyms back to their base form (e.g. removing quotes and apostrophes added with the ends of words)
    /// </summary>
    public static class AcronymNormalizer
    {
        /// <summary>
        /// Capture groups 5, 11 and 15 are tried in this order, and the first non-empty value is
        /// used.
        /// </summary>
        private static readonly Seq<int> indices = Prelude.Seq(5, 11, 15);

        private static LoggerAdapter    logger = LogManagerAdapter.GetLogger(typeof(AcronymNormalizer));

        /// <summary>
        /// Normalize the text of an regex-created acronym Match object. The first non-empty of the acronym groups is used.
        /// </summary>
        /// <param name="oBaseMatch">Where the matches have come form for not only the value of the match but also the more specific lettering.</param>
        /// <returns>A normalized string.</returns>
        public static string NormalizeAcronym(this Match oBaseMatch )
        {
            LogMethodEnter (nameof (NormalizeAcronym), new[] { nameof (oBaseMatch) }, new object[] { oBaseMatch });
            long methodStartTime = Stopwatch.GetTimestamp ();

            try
            {
                var v = indices.Map(i => oBaseMatch.Groups[i].Value)
                               .FirstOrDefault(TorvoTor.Utilities.StringExtensions.IsNotEmpty);
                // When all three groups are empty, the empty or null value is returned as it is.
                if (!v.IsNotEmpty())
                {
                    LogMethodLeave (nameof (NormalizeAcronym), v, methodStartTime);
                    return v;
                }

                var result = v.EnsureEndingQuoted(oBaseMatch).RemovingLastCharacterIfNecessary();
                LogMethodLeave(nameof (NormalizeAcronym), result, methodStartTime);
                return result;
            }
            catch (Exception ex)
            {
                LogMethodError (nameof (NormalizeAcronym), ex, methodStartTime);
                throw;
            }
        }

        private static string EnsureEndingQuoted(this string baseString, Match oBaseMatch)
        {
            // A trailing apostrophe is restored only when the value already holds one, the full
            // match shows it followed by an apostrophe, and it has no "'s".
            return baseString.Contains("'") && oBaseMatch.Value.Contains(baseString + "'") && !baseString.Contains("'s")
                ? baseString + "'"
                : baseString;
        }

        private static string RemovingLastCharacterIfNecessary(this string ampersandTerminated)
        {
            if (ampersandTerminated.Length == 0)
            {
                return ampersandTerminated;
            }
            char lastChar = ampersandTerminated[ampersandTerminated.Length - 1];
            switch (lastChar)
            {
                // A final "s" is taken as a plural or possessive ending, for example "CEO's" and
                // "CEOs'" both end as "CEO".
                case 's':
                {
                    return RemoveQuotedCharactersAndMakeSingle(ampersandTerminated);
                }

                // A bare trailing quote, straight or curly, is dropped: "CEOs'" then goes on as in
                // the "s" case, and "ABC'" becomes "ABC".
                case '\'': 
                case '’':
                    var quoteTrimmed = ampersandTerminated.Substring(0, ampersandTerminated.Length - 1); // Trim the quote
                    return quoteTrimmed.EndsWith("s") ? RemoveQuotedCharactersAndMakeSingle(quoteTrimmed) : quoteTrimmed;

                default: // No quote to remove, just return the original string
                    return ampersandTerminated;
            }
        }

        private static string RemoveQuotedCharactersAndMakeSingle(string str)
        {
            // All straight and curly apostrophes are removed anywhere in the string, not only at
            // the end.
            string removedQuotesChars = str.Replace("’", string.Empty).Replace("'", string.Empty);

            if (removedQuotesChars.Length > 0)
            {
                char lastChar = removedQuotesChars[removedQuotesChars.Length - 1];

                // Only one final "s" is removed, so "CEOss" becomes "CEOs".
                if (lastChar == 's')
                    return removedQuotesChars.Substring(0, removedQuotesChars.Length - 1);
            }

            return removedQuotesChars;
        }

        private static void LogMethodError (string methodName, Exception ex, long methodStartTime) { logger.TraceLeave (methodName, null, methodStartTime, Stopwatch.GetTimestamp (), new[] { "Error" }, new object[] { ex }); }

        private static void LogMethodLeave (string methodName, object result, long methodStartTime)
        {
            logger.TraceLeave (methodName, null, methodStartTime, Stopwatch.GetTimestamp (), new string[] { null }, new object[] { result });
        }

        private static void LogMethodEnter (string methodName, string[] parameterNames, object[] parameterValues)
        {
            logger.TraceEnter (methodName, null, parameterNames, parameterValues);
        }
    }
}
