// Written new: the service that writes the Word task pane's HTML report (the report, its
// stylesheet and its table of acronyms); the first commit does not hold it.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;

namespace PerfectIt.Shared.Services.Reporting
{
    /// <summary>
    /// Writes the HTML report files. The pane sets ReportText and AcronymTable before the
    /// report and the acronym file are written.
    /// </summary>
    public class ReportService
    {
        private string stylesheetPath;
        private string acronymPath;

        /// <summary>
        /// The text of the report.
        /// </summary>
        public string ReportText { get; set; } = string.Empty;

        /// <summary>
        /// The table of acronyms, its entries separated by "~".
        /// </summary>
        public string AcronymTable { get; set; } = string.Empty;

        /// <summary>
        /// The full path for a report file of the given kind.
        /// </summary>
        public string GetReportTextPath(FileType fileType, string fileName) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fileName);

        /// <summary>
        /// The stylesheet beside the report: the report's path with the extension ".css".
        /// </summary>
        public string CreateStylesheetPath(string fileName) => Path.ChangeExtension(fileName, ".css");

        /// <summary>
        /// The acronym file beside the report: "&lt;report name&gt; Acronyms.htm".
        /// </summary>
        public string CreateAcronymFileName(string fileName) =>
            Path.Combine(Path.GetDirectoryName(fileName) ?? string.Empty, Path.GetFileNameWithoutExtension(fileName) + " Acronyms.htm");

        /// <summary>
        /// Runs the action that fills the acronym table, then writes the table to the given path.
        /// </summary>
        public void CreateAcronymReport(Action acronymReport, string path)
        {
            acronymReport?.Invoke();
            acronymPath = path;

            var html = new StringBuilder();
            html.AppendLine("<table>");
            foreach (var acronym in AcronymTable.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
            {
                html.AppendLine($"<tr><td>{WebUtility.HtmlEncode(acronym)}</td></tr>");
            }
            html.AppendLine("</table>");
            File.WriteAllText(path, Page("Abbreviations and acronyms", html.ToString()));
        }

        /// <summary>
        /// Writes the report's stylesheet, with borders for tables and markers for bulleted and
        /// numbered lists only when each is asked for.
        /// </summary>
        public void CreateStyleSheetForReport(string path, bool formatTables, bool formatBulletedLists, bool formatNumberedLists)
        {
            stylesheetPath = path;

            var css = new StringBuilder();
            css.AppendLine("body { font-family: Segoe UI, Arial, sans-serif; font-size: 10pt; }");
            if (formatTables)
            {
                css.AppendLine("table { border-collapse: collapse; }");
                css.AppendLine("td, th { border: 1px solid #999999; padding: 2px 6px; }");
            }
            if (formatBulletedLists)
            {
                css.AppendLine("ul { list-style-type: disc; }");
            }
            if (formatNumberedLists)
            {
                css.AppendLine("ol { list-style-type: decimal; }");
            }
            File.WriteAllText(path, css.ToString());
        }

        /// <summary>
        /// Writes the report, linking the stylesheet and the acronym file written before it.
        /// </summary>
        public void CreateReport(string fileName)
        {
            var html = new StringBuilder();
            foreach (var line in ReportText.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                html.AppendLine($"<p>{WebUtility.HtmlEncode(line)}</p>");
            }
            if (acronymPath != null)
            {
                html.AppendLine($"<p><a href=\"{WebUtility.HtmlEncode(Path.GetFileName(acronymPath))}\">Abbreviations and acronyms</a></p>");
            }
            File.WriteAllText(fileName, Page(Path.GetFileNameWithoutExtension(fileName), html.ToString()));
        }

        /// <summary>
        /// Opens the report with the program the system has for it.
        /// </summary>
        public void OpenReport(string fileName) => Process.Start(fileName);

        private string Page(string title, string body)
        {
            var stylesheet = stylesheetPath == null
                ? string.Empty
                : $"<link rel=\"stylesheet\" type=\"text/css\" href=\"{WebUtility.HtmlEncode(Path.GetFileName(stylesheetPath))}\" />";
            return $"<html><head><meta charset=\"utf-8\" /><title>{WebUtility.HtmlEncode(title)}</title>{stylesheet}</head><body>{body}</body></html>";
        }
    }
}
