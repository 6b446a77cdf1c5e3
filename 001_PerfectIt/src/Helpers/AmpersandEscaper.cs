/*
 * Doubles every ampersand that is not already part of an adjacent pair, so "A&B" becomes "A&&B"
 * while "A&&B" comes back unchanged. Null, empty or ampersand-free input is returned as the same
 * reference without building a new string.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Helpers
{
    public static class AmpersandEscaper
    {
        private const char Ampersand_Character = '&';

        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(AmpersandEscaper));

        public static string Escape(string text)
        {
            if (String.IsNullOrEmpty(text) || !text.Contains(Ampersand_Character))
            {
                return text;
            }

            var result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == Ampersand_Character)
                {
                    var textNext = i + 1;
                    // Pairs are taken left to right and the second character of a pair is skipped,
                    // so "&&&" keeps its first pair and doubles the third character, giving
                    // "&&&&".
                    if (textNext < text.Length && text[textNext] == Ampersand_Character)
                    {
                        result.Append(text[i]);
                        result.Append(text[i+1]);
                        i++;
                    }
                    else
                    {
                        result.Append(text[i]);
                        result.Append(Ampersand_Character);
                    }
                }
                else
                {
                    result.Append(text[i]);
                }
            }
            return result.ToString();
        }
    }
}
