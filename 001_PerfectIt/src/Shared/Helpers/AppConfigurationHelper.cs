/*
 * Resolves a path beside the running assembly and copies a resource file into a folder without
 * overwriting. GetDictionaryPath builds a fixed file path under a Dictionaries subfolder of the
 * assembly's directory. CopyResource creates the destination folder first, then copies only when
 * the target file is absent and a source folder is given.
 */
using System;
using System.IO;
using System.Reflection;
using TorvoTor.Logging;

// ReSharper disable once CheckNamespace
namespace PerfectIt.Shared.Helpers
{
    internal static class AppConfigurationHelper
    {
        public static string GetDictionaryPath()
        {
            // CodeBase is a URI, so its path is unescaped (for example %20 back to a space) before
            // the directory is taken; the returned file need not exist.
            var assemblyLocation = Path.GetDirectoryName(
                Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));

            assemblyLocation = Path.Combine(assemblyLocation, "Dictionaries");

            return Path.Combine(assemblyLocation, @"En-Combined.dic");
        }

        // Copies the file from the source folder to the destination folder if it isn't there yet.
        public static bool CopyResource(ILoggerService logger, [JetBrains.Annotations.CanBeNull] string source,
            [JetBrains.Annotations.NotNull] string dest, [JetBrains.Annotations.NotNull] string filename)
        {
            try
            {
                if (!Directory.Exists(dest)) Directory.CreateDirectory(dest);
                var destinationFileName = Path.Combine(dest, filename);

                // False means nothing was copied, whether the file was already there, no source
                // was given, or the catch swallowed a failure such as a missing source file.
                if (File.Exists(destinationFileName)) return false;

                if (string.IsNullOrEmpty(source)) return false;

                var sourceFileName = Path.Combine(source, filename);

                // log
                logger.LogInfo("Copying " + filename + "\r\n");

                File.Copy(sourceFileName, destinationFileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
