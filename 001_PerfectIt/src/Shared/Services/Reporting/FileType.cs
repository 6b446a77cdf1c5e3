// Written new: the kinds of report file the Word task pane asks a path for; the first commit
// does not hold it.
namespace PerfectIt.Shared.Services.Reporting
{
    public enum FileType
    {
        /// <summary>
        /// The HTML report, kept in the user's documents folder.
        /// </summary>
        HtmlDefault
    }
}
