namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using LanguageExt;

    /// <summary>
    /// Methods to convert a StyleChoice to a StyleItemViewModel.
    /// </summary>
    public static class StyleChoiceConverter
    {
        /// <summary>
        /// Converts a StyleChoice to StyleItem
        /// </summary>
        /// <param name="choice">The StyleChoice to Convert.</param>
        /// <param name="checkId">The CheckId with which to extract data.</param>
        /// <returns>The converted StyleItem.</returns>
        public static Option<StyleItemViewModel> ToStyleItem(StyleChoice choice, CheckId checkId)
        {
            // Yields None when the check id is unknown, so the choice is dropped rather than shown
            // without a name or order. Terms are joined with "|", e.g. ["colour","color"] becomes
            // "colour|color"; a term that already holds "|" cannot be told apart after joining.
            // Match case is set if either find or replace is case sensitive.
            return from m in CheckTypes.GetById(checkId)
                  select StyleItemViewModel.Empty.With(
                      UniqueId: choice.UniqueId,
                      SearchFor: string.Join("|", choice.SearchTerms),
                      ReplaceWith: string.Join("|", choice.ReplaceTerms),
                      IgnoreWord: choice.Ignore,
                      WordComment: choice.Instructions.Value,
                      TestName: m.DisplayName.Value,
                      TestNumber: m.Order,
                      CaseSensitive: choice.CaseSensitiveFind || choice.CaseSensitiveReplace,
                      ReportDescription: choice.Annotations.Value,
                      Hidden: choice.Hidden);
        }
    }
}
