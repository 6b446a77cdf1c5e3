/*
 * Builds the ordinal and combined word lists from the number maps, then tests a string for these
 * words or strips them from it.
 */
using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.DataTypes.Numbers.NumberMaps;

namespace TorvoTor.DataTypes.Numbers
{
    public partial struct OrdinalWordsPredicate
    {
        /// <summary>
        /// Empty values are dropped because Contains with an empty string is always true, which
        /// would make every input count as holding an ordinal word. This field must stay above
        /// WordList, which reads it while initializing.
        /// </summary>
        private static readonly Lst<string> OrdinalWordList = toList(OrdinalMap.Values.Where(word => word.Length > 0));

        /// <summary>Number words first, ordinal words last, so "hundredth" goes before "hundred".</summary>
        private static readonly Lst<string> WordList = NumberWordsPredicate.NumberWordList.AddRange(OrdinalWordList);

        private static bool ContainsOrdinalWord(string value) => OrdinalWordList.Exists(value.Contains);

        private static string WithoutMatches(string value) => WithoutMatches(WordList, value);
    }
}
