/*
 * Builds paths to files inside the configured local folder, creating the folder when it is absent,
 * and turns forward slashes in a name into underscores.
 */
using System;
using System.IO;
using PerfectIt.Configuration;

namespace PerfectIt.Helpers
{
    public static class FileHelper
    {
        public static string FullFilePath(string fileName = "PiDatabase.txt")
        {
            if (!Directory.Exists(SingletonServices.LocalFolder))
            {
                Directory.CreateDirectory(SingletonServices.LocalFolder);
            }

            var filepath = Path.Combine(SingletonServices.LocalFolder, fileName);
            return filepath;
        }

        public static string EscapeFilename(this string filename)
        {
            const string escapedValue = "_";
            const string valueToEscape = @"/";

            // Example: "a/b.txt" becomes "a_b.txt"; backslashes are not replaced.
            return filename.Replace(valueToEscape, escapedValue);
        }
    }
}
