// Written new: the column names of the style sheet editor's tables, as the grid helpers
// (DataGridViewExtensions) name the same columns.
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    /// <summary>
    /// Compile-time constants, so each column name is spelt in only one place for the DataTables
    /// and the grid code.
    /// </summary>
    public static class StyleSheetDataTable
    {
        public static class Columns
        {
            public const string UniqueId = "UniqueId";
            /// <summary>
            /// The constant names differ from the stored names: SearchType is the column CheckId,
            /// Group is CheckOrGroupName and Description is RuleDescription. Code that indexes a
            /// table by string must use the stored name.
            /// </summary>
            public const string SearchType = "CheckId";
            public const string Group = "CheckOrGroupName";
            public const string CheckName = "CheckName";
            public const string SearchFor = "SearchFor";
            public const string ReplaceWith = "ReplaceWith";
            public const string CaseSensitive = "CaseSensitive";
            public const string Description = "RuleDescription";
            public const string PreferenceId = "PreferenceId";
            public const string PreferenceValue = "PreferenceValue";
            public const string StyleInstructions = "StyleInstructions";
            public const string StyleGuide = "StyleGuide";
            public const string StyleAnnotations = "StyleAnnotations";
            public const string DisplayInProofing = "DisplayInProofing";
        }
    }
}
