using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.PowerPoint.Helpers;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Helper methods for the checks of the PowerPoint add-in
    /// </summary>
    public static class PowerPointChecksHelper
    {
        /// <summary>
        /// The checks a new PowerPoint user starts with: those of the latest checks version
        /// </summary>
        public static Seq<CheckType> LowFrequencyChecks() => PPAvailableChecksForVersionUpgrade.VersionFiveAvailableChecks;
    }
}
