/*
 * Turns a user-defined custom check into a list item for the editor by first deriving a check type
 * from the custom check's parent check. ToStyleItem depends on ToCheckType, so a custom check
 * whose parent lookup finds nothing yields None and produces no item. The derived check type takes
 * its id, name, display name and word description from the custom check and copies every other
 * setting from the parent.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.Core.Localization;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using LanguageExt;

    /// <summary>
    /// Methods to convert a StyleCustomCheck to a StyleItem.
    /// </summary>
    public static class StyleCustomCheckConverter
    {
        /// <summary>
        /// Converts a StyleCustomCheck to StyleItemViewModel.
        /// </summary>
        /// <param name="customCheck">The StyleCustomCheck to Convert.</param>
        /// <returns>The converted StyleItem.</returns>
        public static Option<StyleItemViewModel> ToStyleItem(StyleCustomCheck customCheck)
        {
            // The query yields None whenever ToCheckType does. TestNumber is the parent's order,
            // found by a second lookup on the derived type's parent id, or 0 when that type has no
            // parent. The preference id is always 0, and the item is placed in the custom selector
            // category.
            return from m in ToCheckType(customCheck)
                  select StyleItemViewModel.Empty.With(
                      UniqueId: customCheck.UniqueId,
                      TestName: m.DisplayName.Value,
                      TestNumber: m.ParentId.Match(parentId => ((CheckType)CheckTypes.GetById(parentId)).Order, 0),
                      StyleRuleDescription: customCheck.CheckId.ToString(),
                      StyleRulePreferenceId: 0,
                      StyleRulePreferenceName: customCheck.Name.Value,
                      WordComment: customCheck.Description.Value,
                      Hidden: customCheck.Hidden,
                      SectionToDisplay: Strings.SelectorCategoryCustom,
                      ReportDescription: customCheck.Annotations.Value);
        }

        /// <summary>
        /// Converts a StyleCustomCheck to CheckType.
        /// </summary>
        /// <param name="customCheck">The StyleCustomCheck to Convert.</param>
        /// <returns>The converted CheckType.</returns>
        public static Option<CheckType> ToCheckType(StyleCustomCheck customCheck)
        {
            // A custom check with no ParentCheck is looked up under CheckId 0 instead. The result
            // is None when CheckTypes has no entry for that id. Copying the parent's Order,
            // Options and generation flags means the custom check sorts and behaves like its
            // parent, and differs only in identity and wording.
            return from m in CheckTypes.GetById(customCheck.ParentCheck.IfNone(CheckId.New(0)))
                   select new CheckType(
                      id: CheckId.New(customCheck.CheckId),
                      parentId: m.Id,
                      order: m.Order,
                      name: customCheck.Name,
                      displayName: CheckDisplayName.New(customCheck.Name.Value),
                      wordDescription: customCheck.Description.Value,
                      styleIndex: m.StyleIndex,
                      description: m.Description,
                      category: m.Category,
                      selectorDescription: m.SelectorDescription,
                      workingAreaTitle: m.WorkingAreaTitle,
                      workingAreaTitleBespoke: m.WorkingAreaTitleBespoke,
                      workingAreaDescription: m.WorkingAreaDescription,
                      workingAreaDescriptionBespoke: m.WorkingAreaDescriptionBespoke,
                      noErrorsMessage: m.NoErrorsMessage,
                      styleTip: m.StyleTip,
                      options: m.Options,
                      includeCheckPreferences: m.IncludeCheckPreferences,
                      basedOnParagraph: m.BasedOnParagraph,
                      generateStyleSettings: m.GenerateStyleSettings,
                      generateStyleFindReplace: m.GenerateStyleFindReplace,
                      trimSearchStrings: m.TrimSearchStrings);
        }
    }
}
