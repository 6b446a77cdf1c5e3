using System;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core
{
    public static class MatchExtensions
    {
        public static string ConvertWordToAscii(Match m)
        {
            // For \ascii.65 this yields "A".
            return Convert.ToString(Convert.ToChar(Convert.ToInt32(m.Value.Replace(@"\ascii.", string.Empty))));
        }

        public static string ConvertWordToUnicode(Match m)
        {
            var unicodeValue=m.Value.Replace(@"\ascii.", string.Empty);
            return @"\u" + unicodeValue;
        }
    }
}
