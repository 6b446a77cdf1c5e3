// Written new (missing from the first commit): what a rule row of a check holds, as the single-grid
// editor (StyleSheetEditor-WinForms.cs) asks it.
namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;

    public static class RowOptions
    {
        /// <summary>The check's rules are find and replace pairs.</summary>
        public static bool IsSearchReplaceCheck(CheckId checkId) =>
            CheckTypes.GetById(checkId).Map(x => x.GenerateStyleFindReplace).IfNone(false);

        /// <summary>The replace-with column of the check's rows holds a value: its replacement.</summary>
        public static bool ReplaceWithColumnIsUsedForSomething(CheckId checkId) => IsSearchReplaceCheck(checkId);
    }
}
