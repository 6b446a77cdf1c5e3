using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Built-in lists of words and abbreviations the checks skip; a house style's exclusions are added to
    /// them by the callers. The lists' words are not in the first commit, so each starts empty.
    /// </summary>
    public static class IgnoreLists
    {
        public static readonly Seq<string> AbbreviationsToIgnore = Seq<string>();
        public static readonly Seq<string> AbbreviationsWithoutDefinitionsToIgnore = Seq<string>();
        public static readonly Seq<string> CommonAbbreviationsNotRequiringDefinition = Seq<string>();
        public static readonly Seq<string> AcrosNotToPickUp = Seq<string>();
        public static readonly Seq<string> AccentsToIgnore = Seq<string>();
        public static readonly Seq<string> SpellingVariationsToIgnore = Seq<string>();
        public static readonly Seq<string> IsIzWordsToIgnore = Seq<string>();
        public static readonly Seq<string> ErReWordsToIgnore = Seq<string>();
        public static readonly Seq<string> AbbreviationsNotReferences = Seq<string>();

        /// <summary>
        /// Pairs of spellings whose choice depends on the house style.
        /// </summary>
        public static readonly Seq<(string, string)> StyleDependentPairsToIgnore = Seq<(string, string)>();
    }
}
