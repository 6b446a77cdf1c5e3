using System;
using System.IO;
using PerfectIt.Word.Configuration;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Paths are resolved under SingletonServices.LocalFolder. The default file name is
    /// PiDatabase.txt.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        ///     Gets the full path of a file in the local data folder, creating the folder if needed
        /// </summary>
        public static string FullFilePath(string fileName = "PiDatabase.txt")
        {
            // The folder is created on demand so callers can write to the returned path straight
            // away.
            if (!Directory.Exists(SingletonServices.LocalFolder))
                Directory.CreateDirectory(SingletonServices.LocalFolder);

            var path = Path.Combine(SingletonServices.LocalFolder, fileName);

            return path;
        }

        /// <summary>
        ///     Escape the filename - prevents .Net from interpretting as a command line switch
        /// </summary>
        public static string EscapeFilename(this string filename)
        {
            // Any double hyphen is split so the name cannot start with or contain a "--" switch
            // prefix.
            return filename.Replace("--", "- -");
        }

        public static string EscapeExceptionStackTraceDivider(this Exception exception)
        {
            // Inner-exception dividers made of triple hyphens are swapped for hashes, so the text
            // no longer carries hyphen runs.
            return exception.ToString().Replace("---", "###");
        }
    }
}
