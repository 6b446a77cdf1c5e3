using System;
using System.Linq;
using System.Text;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Events;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using LanguageExt;
using PerfectIt.Helpers;

namespace PerfectIt.Presenters
{
    /// <summary>
    /// Presenter handling interactions with the StyleService.
    /// </summary>
    public class ManageStylesPresenter
    {
        private readonly IStyleService _styleService;
        private readonly IStyleImportExportService _styleImportExportService;

        public ManageStylesPresenter(IStyleService styleService, IStyleImportExportService styleImportExportService)
        {
            _styleService = styleService;
            _styleImportExportService = styleImportExportService;
        }

        /// <summary>
        /// Export style to .mystyle file. Ensures that UID is unique. Optionally sets the style as read only.
        /// </summary>
        /// <param name="styleId">Style id.</param>
        /// <param name="filename">.mystyle filename.</param>
        /// <param name="isReadOnly">Marks style as read only.</param>
        /// <returns>The updated style definition.</returns>
        public Either<Failure, StyleDefinition> ExportStyle(StyleId styleId, string filename, bool isReadOnly = false)
        {
            Either<Failure, StyleDefinition> result = default;

            // Match runs exactly one branch, so result is always assigned before it is returned; a
            // missing style yields StyleDoesNotExist.
            _styleService.GetStyle(styleId)
                .Match(
                    style =>
                    {
                        // Ensure a unique UID.
                        Func<string> newUid = () => style.GetNextUID().ToString();

                        if (isReadOnly)
                        {
                            // The key is looked up by the enum member's name rather than by cast
                            // index, so it stays correct if the option list order differs from the
                            // enum.
                            var optionTypeKey = CheckOptionTypes.GlobalSettingsStyleOptions.FromValue(nameof(GlobalSettingsKeys.StyleIsReadOnly)).Key;
                            // Modify returns a new definition; the read-only flag goes only into
                            // the exported copy and nothing here writes it back through the style
                            // service.
                            style = StyleEventBuilder.Modify(style,
                                new UpdatedStyleGlobalSettingEvent(style.Id, new StyleGlobalSetting(
                                    optionTypeKey,
                                    true.ToString(),
                                    string.Empty, string.Empty, true,
                                    style.GlobalSettings.Find(setting => setting.Key == optionTypeKey).Match(setting => setting.UniqueId, newUid))));
                        }

                        // On success the exported (possibly read-only) style is returned, not the
                        // one held by the service.
                        result = _styleImportExportService.ExportStyle(style, filename)
                                                          .Match(_ => style, failure => failure);
                    },
                    () => { result = PerfectItFailure.StyleDoesNotExist; });

            return result;
        }

        /// <summary>
        /// Combine seelcted styles into new style.
        /// </summary>
        /// <param name="checkConsistency">Check Consistency style.</param>
        /// <param name="ukSpelling">UK Spelling style.</param>
        /// <returns>The updated style definition.</returns>
        public Either<Failure, StyleDefinition> Combine(StyleDefinition checkConsistency, StyleDefinition ukSpelling)
        {
            var combinedCheckStyles = StyleMerger.CalculateChanges(checkConsistency, ukSpelling);

            return default;
        }

        /// <summary>
        /// Delete a style.
        /// </summary>
        /// <param name="styleId">Name of the style.</param>
        /// <returns>The updated style definition.</returns>
        public Either<Failure, StyleDefinition> DeleteStyle(StyleId styleId)
        {
            Either<Failure, StyleDefinition> result = default;

            _styleService.GetStyle(styleId)
                         .Match(
                             styleDefinition =>
                             {
                                 // Captured by the UID factory below, so the next UID is computed
                                 // from the definition as it was before hiding.
                                 var updatedStyle = styleDefinition;

                                 // If style isn't already marked, mark this one as hidden
                                 var updateStyleGlobalSettingCommand = _styleService.NewUpdateStyleGlobalSettingCommand(
                                     styleId, CheckOptionTypes.GlobalSettingsStyleOptions[(int)GlobalSettingsKeys.HiddenStyle], true.ToString(), string.Empty, () => updatedStyle.GetNextUID().ToString());
                                 
                                 // Two steps: first the hidden flag is applied, then on success an
                                 // update command with a fresh comment persists the style; a
                                 // failure in the first step skips the save.
                                 _styleService.ModifyStyle(updateStyleGlobalSettingCommand)
                                              .Match(
                                                  style =>
                                                  {
                                                      // Save to file
                                                      string comments = string.Format(CheckStringProvider.GetString(StringKey.DefaultStyleComment),
                                                                                Guid.NewGuid(), updatedStyle.Id);

                                                      // This passes the style returned by the first modify,
                                                      // which carries the hidden flag.
                                                      var updateStyleCommand = _styleService.NewUpdateStyleCommand(style,
                                                                                comments);

                                                      result = _styleService.ModifyStyle(updateStyleCommand);
                                                  },
                                                  failure => result = failure);

                                 return result;
                             },
                             () => result = PerfectItFailure.StyleDoesNotExist);

            return result;
        }

        /// <summary>
        /// Create a new style.
        /// </summary>
        /// <param name="newStyleId">Name of the new style.</param>
        /// <param name="parentStyleId">Parent style id.</param>
        /// <returns>The newly created style definition.</returns>
        public Either<Failure, StyleDefinition> NewStyle(StyleId newStyleId, StyleId parentStyleId)
        {
            Either<Failure, StyleDefinition> result = default;
            // Blank or whitespace-only names are rejected before any lookup, as UnexpectedBehavior
            // rather than a duplicate-name failure.
            if (string.IsNullOrWhiteSpace(newStyleId))
            {
                return new Failure(nameof(ManageStylesPresenter) + " " + nameof(NewStyle), FailureType.UnexpectedBehavior);
            }

            // A name clashing with a built-in or available style, ignoring case and surrounding
            // spaces, is reported as StyleAlreadyExists.
            if (IsValidStyleName(newStyleId))
            {
                // Checked again by exact id, so a style that exists under this id is not
                // recreated.
                _styleService.GetStyle(newStyleId)
                             .Match(
                                 styleDefinition => result = PerfectItFailure.StyleAlreadyExists,
                                 () =>
                                 {
                                     var command = _styleService.NewCreateStyleCommand(newStyleId, parentStyleId);
                                     
                                     result = _styleService.CreateStyle(command);
                                 });
                return result;
            }

            return PerfectItFailure.StyleAlreadyExists;
        }

        /// <summary>
        /// Checks whether the new style name is unique or not.
        /// </summary>
        /// <param name="styleId">Name of the style.</param>
        /// <returns>A boolean indicating whether style name is unique or not.</returns>
        public bool IsValidStyleName(StyleId styleId)
        {
            // Built-in names are checked first; available styles are only queried if no built-in
            // name matches. Comparison trims and lowercases both sides, so " House " clashes with
            // "house".
            var styleList = !_styleService.GetBuiltInStyles().Any(e => e.Name.Trim().ToLowerInvariant() == styleId.Name.ToLowerInvariant().Trim());
            if (styleList)
            {
                styleList = !_styleService.GetAvailableStyles(false).Any(e => e.Name.Trim().ToLowerInvariant() == styleId.Name.ToLowerInvariant().Trim());
            }
            return styleList;
        }
    }
}
