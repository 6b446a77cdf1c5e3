// Written new: the settings of the Word task pane's formatting checks (paragraph styles, tables,
// lists, page layout, fields) that the pane resets to their defaults; the first commit does not
// hold these classes.
namespace PerfectIt.Word.Models
{
    /// <summary>
    /// Settings of the paragraph style check.
    /// </summary>
    public class ParaStyleCheckInfo
    {
        public int NumberOfParagraphs { get; set; }

        /// <summary>
        /// The section types the check ignores.
        /// </summary>
        public SectionType SectionTypes { get; set; }
    }

    /// <summary>
    /// Settings of the table check.
    /// </summary>
    public class TableCheckInfo
    {
        public static TableCheckInfo Default() => new TableCheckInfo();
    }

    /// <summary>
    /// Settings of the list check.
    /// </summary>
    public class ListCheckInfo
    {
        public enum TreatListAsDifferent
        {
            Style
        }

        public enum ListElement
        {
            All
        }

        public int NumberOfLists { get; set; }

        public TreatListAsDifferent TreatAsDifferent { get; set; }

        public ListElement ListElements { get; set; }

        public bool IgnoreSingleItemLists { get; set; }
    }

    /// <summary>
    /// Settings of the page layout check.
    /// </summary>
    public class PageLayoutCheckInfo
    {
        public enum PageBreakType
        {
            Ignore
        }

        public PageBreakType PageBreakSetting { get; set; }
    }

    /// <summary>
    /// Settings of the field check.
    /// </summary>
    public class FieldCheckInfo
    {
        public bool ignoreUnmodified { get; set; }
    }
}
