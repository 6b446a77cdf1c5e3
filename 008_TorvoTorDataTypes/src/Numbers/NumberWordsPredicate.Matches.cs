using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.DataTypes.Numbers.NumberMaps;

namespace TorvoTor.DataTypes.Numbers
{
    public partial struct NumberWordsPredicate
    {
        /// <summary>
        /// Separators first and scale words last: the fold removes from the end, so "seventeen"
        /// goes before "seven", "sixty" before "six" and "thousand" before "and".
        /// </summary>
        internal static readonly Lst<string> NumberWordList =
            List(" ", "-", "and").AddRange(NumberUnitsMap).AddRange(NumberTensMap).AddRange(NumberBaseMap.Values);

        private static string WithoutMatches(string value) => WithoutMatches(NumberWordList, value);
    }
}
