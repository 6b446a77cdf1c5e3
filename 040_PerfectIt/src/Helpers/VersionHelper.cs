using System.Reflection;
using System.Windows.Forms;
using PerfectIt.Properties;

namespace PerfectIt.Helpers
{
    /// <summary>
    ///     Helper methods for outputting version text
    ///     Note: The patch and build are reversed to how we decided to output them
    ///     Assembly Version							App Output
    ///     Major.Minor.Patch.Build = versionMajor.versionMinor.versionBuild.versionRevision
    /// </summary>
    public static class VersionHelper
    {
        private static AssemblyName _assemblyData;

        public static string Major => Version.Major.ToString();

        public static string Minor => Version.Minor.ToString();

        public static string Patch => Version.Build.ToString();

        public static string Build => Version.Revision.ToString();

        public static System.Version Version => Data.Version;

        public static string Name => Data.Name;

        /// <summary>
        /// Returns the Greek beta character when the Beta setting is on and an empty string
        /// otherwise, so callers can append it without checking.
        /// </summary>
        public static string Beta => Settings.Default.Beta ? "β" : string.Empty;

        /// <summary>
        /// The AssemblyName is looked up on first access, cached in _assemblyData, and reused by
        /// every later property read.
        /// </summary>
        public static AssemblyName Data => _assemblyData ?? (_assemblyData = GetAssemblyData());

        private static AssemblyName GetAssemblyData()
        {
            var assembly = Assembly.GetAssembly(typeof(VersionHelper));
            var data = assembly.GetName();
            return data;
        }

        public static string BuildType => "Release Build";

        public static string VersionForLogs => "PerfectIt Version " + Major + "." + Minor + "." + Patch;

        public static string FullVersionText => Major + "." + Minor + "." + Patch + "." + Build;
    }
}
