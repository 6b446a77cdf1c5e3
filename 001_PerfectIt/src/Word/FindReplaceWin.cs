// Written new: the report window the Word task pane opens for the summary of changes and the text-in-comments report
// (PerfectItTaskPane.CleanUpAndReportTasks.cs); the first commit does not hold it. It shows the report text in named tab pages.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TorvoTor.Logging;

namespace PerfectIt
{
    public class FindReplaceWin : Window
    {
        private readonly ILoggerService logger;
        private readonly TabControl tabs = new TabControl();

        /// <summary>The summary of changes shown on the summary page.</summary>
        public string summaryOfChangesLogStatic;
        /// <summary>A report shown on the summary page when there is no summary of changes.</summary>
        public string reportText;
        public bool reportWordsFilter;
        public string reportWordsFilterType;

        public FindReplaceWin(ILoggerService logger, bool summaryOfChanges = false, bool findReplace = true)
        {
            this.logger = logger;
            Title = summaryOfChanges ? "Summary of changes" : "Report";
            Width = 640;
            Height = 480;
            Content = tabs;
        }

        /// <summary>
        /// Brings the named page to the front, adding it when the window does not have it yet.
        /// </summary>
        public void ShowTabPage(string name)
        {
            var page = Page(name) ?? AddPage(name);
            tabs.SelectedItem = page;
        }

        /// <summary>
        /// Fills the named page with the summary of changes, or with the report when there is none.
        /// </summary>
        public void Load_Summary(string name)
        {
            var page = Page(name) ?? AddPage(name);
            page.Content = new TextBox
            {
                Text = summaryOfChangesLogStatic ?? reportText ?? string.Empty,
                IsReadOnly = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
            logger?.LogDebug("Report page " + name + " loaded");
        }

        private TabItem Page(string name) => tabs.Items.OfType<TabItem>().FirstOrDefault(t => t.Name == name);

        private TabItem AddPage(string name)
        {
            var page = new TabItem { Name = name, Header = "Summary" };
            tabs.Items.Add(page);
            return page;
        }
    }
}
