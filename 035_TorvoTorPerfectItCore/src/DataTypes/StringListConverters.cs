using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    public static class StringListConverters
    {
        // We used to store lists as semicolon-delimited strings. To avoid breaking custom styles etc, these functions let
        // us convert between the legacy format and newer list formats that do not need the ';' characters.
        
        // This converts a seq to a semicolon-delimited string.
        public static string ToLegacyList(this Seq<string> items, char delimiter = ';')
        {
            // The delimiter wraps both ends, so ["a","b"] becomes ";a;b;". An empty seq becomes ""
            // rather than ";;".
            if (items.Count > 0)
                return $"{delimiter}{string.Join($"{delimiter}", items)}{delimiter}";
            
            return string.Empty;
        }
        
        /// <summary>
        /// Reverses ToLegacyList. A null input gives an empty seq.
        /// </summary>
        public static Seq<string> FromLegacyList(this string legacyList, char delimiter = ';')
        {
            // Empty segments are dropped, so ";a;;b;" yields [a, b] and empty items cannot
            // round-trip.
            return (legacyList ?? string.Empty).Split(delimiter).Where(a => !string.IsNullOrEmpty(a)).ToSeq();
        }
    }
}
