// Written new: what the Word task pane does with a generated table of abbreviations (PerfectItTaskPane.KeyboardAndDocText.cs:
// GenerateAbbreviationTable); the first commit does not hold it. The table is shown in the add-in's report window.
using PerfectIt.Properties;

namespace PerfectIt
{
    public static class AcronymsHelper
    {
        public static void SelectAbbreviationsTableEntry(string acronymTableReport)
        {
            new ReportDisplay(acronymTableReport, StringResource.table_of_abbreviations).Show();
        }
    }
}
