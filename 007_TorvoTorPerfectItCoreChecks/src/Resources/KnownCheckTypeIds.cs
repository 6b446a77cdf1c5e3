using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Check ids that the case-keeping fix of PerfectItTest treats apart. The five hyphen checks are the
    /// five hyphenation and dash checks of GlobalVar, in their order; the numbers of the others are not in
    /// the first commit: each takes its own number above the built-in and legacy numbers.
    /// </summary>
    public static class KnownCheckTypeIds
    {
        public const int Hyphen1 = GlobalVar.TestHyphenationSpaces;
        public const int Hyphen2 = GlobalVar.TestHyphenationWords;
        public const int Hyphen3 = GlobalVar.TestEnDashHyphens;
        public const int Hyphen4 = GlobalVar.TestEnDashSpaces;
        public const int Hyphen5 = GlobalVar.TestEmDash;
        public const int Capitalization = 3001;
        public const int ForeignCapitalization = 3002;
        public const int SpellingAcronym = 3003;
        public const int SpellingEitherOr = 3004;
        public const int SpellingHyphen = 3005;
    }
}
