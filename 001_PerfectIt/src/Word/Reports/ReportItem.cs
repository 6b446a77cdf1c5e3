// Written new: the key of the Word task pane's comments report (PerfectItTaskPane.FixTestAndReportButtons.cs), one per commented finding;
// the first commit does not hold it. A struct, so two items with the same type, location and description are one key.
namespace PerfectIt
{
    public struct ReportItem
    {
        public string type;
        public string location;
        public string description;

        public ReportItem(string type, string location, string description)
        {
            this.type = type;
            this.location = location;
            this.description = description;
        }
    }
}
