using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using System;
using System.Reflection;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Version helper - static class for obtaining and formatting version details.
    /// </summary>
    public static class VersionHelper
    {
        /// <summary>
        /// Both versions are read from assembly attributes once, on first use, and cached for the
        /// process lifetime.
        /// </summary>
        private static readonly Lazy<Version> perfectItVersion = new Lazy<Version>(GetPerfectItVersion);
        private static readonly Lazy<Version> buildVersion = new Lazy<Version>(GetBuildVersion);

        /// <summary>
        /// Returns the version number.
        /// </summary>
        /// <returns>PerfectIt version.</returns>
        public static Version PerfectItVersion => perfectItVersion.Value;

        /// <summary>
        /// Returns the build version number.
        /// </summary>
        /// <returns>Build Version</returns>
        public static Version BuildVersion => buildVersion.Value;

        /// <summary>
        /// Returns the name of the application.
        /// </summary>
        /// <returns>PerfectIt.</returns>
        public static string Name => "PerfectIt";

        /// <summary>
        /// Returns "(Beta)" if version is a beta.
        /// </summary>
        public static string Beta => Properties.Settings.Default.Beta
            ? " (Beta)"
            : string.Empty;

        /// <summary>
        /// Returns "Per User".
        /// </summary>
        public static string BuildType => "Per User";

        /// <summary>
        /// Returns the PerfectIt version for logs
        /// </summary>
        /// <returns></returns>
        public static string VersionForLogs => "Classic-" + PerfectItVersion.ToString().Replace('.', '-');

        /// <summary>
        /// Returns the name with the major version.
        /// </summary>
        public static string NameWithShortVersion => $"{Name} {PerfectItVersion.Major}{Beta}";

        /// <summary>
        /// Returns the build number.
        /// </summary>
        public static string Build => $"(Build {BuildVersion.Major}"
            + $"{BuildVersion.Minor.ToString().PadWithLeadingZeros(2)}"
            + $"{BuildVersion.Build.ToString().PadWithLeadingZeros(2)}."
            + $"{BuildRevision})";

        /// <summary>
        /// Version.Revision is -1 when the version string has no fourth part, so it is clamped to 0
        /// to avoid printing "-1".
        /// </summary>
        private static int BuildRevision => BuildVersion.Revision < 0 ? 0 : BuildVersion.Revision;

        /// <summary>
        /// Returns the version and build type.
        /// </summary>
        public static string VersionAndBuildType => $"{PerfectItVersion}{Beta} - {BuildType} {Build}";

        /// <summary>
        /// Returns the full version number (major.minor.build.revision); joined from the older add-in's copy.
        /// </summary>
        public static string FullVersionText => PerfectItVersion.ToString();

        /// <summary>
        /// Falls back to 6.4.0 when the attribute is absent or its text does not parse, so version
        /// text never throws.
        /// </summary>
        private static Version GetPerfectItVersion()
        {
            try
            {
                var assembly = Assembly.GetAssembly(typeof(VersionHelper));
                var attribute = assembly.GetCustomAttribute<PerfectItVersionAttribute>();
                return new Version(attribute.Version);
            }
            catch (Exception)
            {
                return new Version(6, 4, 0);
            }
        }

        /// <summary>
        /// Falls back to today's date as year.month.day, e.g. 2024.3.7, which Build would show as
        /// "(Build 20240307.0)".
        /// </summary>
        private static Version GetBuildVersion()
        {
            try
            {
                var assembly = Assembly.GetAssembly(typeof(VersionHelper));
                var attribute = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>();
                return new Version(attribute.Version);
            }
            catch (Exception)
            {
                return new Version(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
            }
        }
    }
}
