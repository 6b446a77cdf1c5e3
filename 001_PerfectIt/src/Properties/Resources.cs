// Written anew: the add-in's generated resource class (Resources.resx) is not in the first commit.
// Its texts are not known, so each member the code reads returns a placeholder made from its key.
namespace PerfectIt
{
    internal static class Resources
    {
        internal static string ReportDisplay_CopyReport_Complete__report_copied_to_clipboard_ =>
            "Resources:ReportDisplay_CopyReport_Complete__report_copied_to_clipboard_";
        internal static string RechecksWarning => "Resources:RechecksWarning";
    }
}
