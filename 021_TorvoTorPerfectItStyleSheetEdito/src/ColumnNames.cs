// Written new: the column names StyleSheetEditor.ControlEvents.cs filters its tables on.
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public static class ColumnNames
    {
        /// <summary>
        /// The rule's category is the name of its check, the text the check drop-downs show.
        /// </summary>
        public const string StyleRuleCategory = StyleSheetDataTable.Columns.CheckName;
    }
}
