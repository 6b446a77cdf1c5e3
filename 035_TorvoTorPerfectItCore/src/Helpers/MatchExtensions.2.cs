using System;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class MatchExtensions
    {
        /// <summary>
        /// The text after "&amp;#" is parsed as decimal. Values over 65535 make Convert.ToChar
        /// throw.
        /// </summary>
        public static string ConvertWordToAscii(Match m) =>
            Convert.ToString(Convert.ToChar(Convert.ToInt32(m.Value.Replace("&#", string.Empty))));

        public static string ConvertWordToUnicode(Match m)
        {
            var plausibleUnicode = m.Value.Replace("&#", string.Empty);

            return @"\u" + Convert.ToInt32(plausibleUnicode).ToString("X4");
        }
    }
}
