namespace TorvoTor.Utilities.FileIO
{
    using LanguageExt;
    using System.IO;
    using TorvoTor.DataTypes;

    /// <summary>
    /// Class to hold filesystem based helper methods
    /// </summary>
    public static class DirectoryHelpers
    {
        /// <summary>
        /// Delete a directory from the file system
        /// </summary>
        /// <param name="targetdir"></param>
        public static void RecursiveDelete(string targetdir)
        {
            // Only the direct children are listed here; subdirectories are handled by the
            // recursive call below, so a missing or inaccessible target throws before anything is
            // deleted.
            string[] files = Directory.GetFiles(targetdir);
            string[] dirs = Directory.GetDirectories(targetdir);

            foreach (string file in files)
            {
                // Clearing attributes first lets read-only files be deleted, since File.Delete
                // throws on a read-only file.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                // Each subdirectory is emptied the same way, so read-only files at any depth get
                // their attributes cleared before deletion.
                RecursiveDelete(dir);
            }

            // By this point the directory should be empty; the recursive flag still removes
            // anything created in the meantime.
            Directory.Delete(targetdir, true);
        }

        /// <summary>
        /// Create a directory on the filesystem if it doesn't already exist
        /// </summary>
        /// <param name="targetDir"></param>
        public static void CreateDirectory(string targetDir)
        {
            if (!Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
            }
        }

        /// <summary>
        /// Copy an interned resource to the specified location
        /// </summary>
        public static bool CopyResource(string sourceDirectory, string destinationDirectory, string filename)
        {
            try
            {
                // The destination folder is created even when the copy later returns false.
                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }

                string destination = Path.Combine(destinationDirectory, filename);
                // An existing destination is never overwritten; the caller sees false rather than
                // an exception.
                if (File.Exists(destination))
                {
                    return false;
                }

                if (StringExtensions.IsEmpty(sourceDirectory))
                {
                    return false;
                }

                File.Copy(Path.Combine(sourceDirectory, filename), destination);
                return true;
            }
            catch
            {
                // Every exception, including a missing source file or denied access, is reported
                // only as false.
                return false;
            }
        }
    }
}
