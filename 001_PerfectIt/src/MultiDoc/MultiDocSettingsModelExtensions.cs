/*
 * Lists the document files in the model's folders for a test run. It skips empty folder entries
 * and keeps only files whose extension is one of six document types and whose name doesn't start
 * with ~$.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PerfectIt.MultiDoc
{
    public static class MultiDocSettingsModelExtensions
    {
        private static bool IsWordDocument(string file)
        {
            const string DOC = ".doc";
            const string DOCM = ".docm";
            const string DOCX = ".docx";
            const string RTF = ".rtf";
            const string ODT = ".odt";
            const string PDF = ".pdf";

            var extension = Path.GetExtension(file);
            var fileName = Path.GetFileNameWithoutExtension(file);

            return (extension == DOC || extension == DOCX || extension == ODT || extension == PDF || extension == RTF || extension == DOCM) &&
                   !fileName.StartsWith("~$");
        }

        public static IEnumerable<string> TestFiles(this MultiDocSettingsModel settings)
        {
            // The query runs lazily and lists only top-level files, and a folder that doesn't
            // exist throws once enumeration reaches it.
            return settings.FolderList
                .Where(folder => !string.IsNullOrEmpty(folder))
                .SelectMany(folder => Directory.GetFiles(folder))
                .Where(file => IsWordDocument(file)); // only word files
        }
    }
}
