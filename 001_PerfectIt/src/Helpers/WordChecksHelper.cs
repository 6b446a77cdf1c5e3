using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.Word.Helpers;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Helper methods for the checks of the Word add-in
    /// </summary>
    public static class WordChecksHelper
    {
        /// <summary>
        /// The checks a new Word user starts with: those of the latest checks version
        /// </summary>
        public static Seq<CheckType> DefaultChecks() => WordChecksForUpgrade.VersionFourAvailableChecks;
    }
}
