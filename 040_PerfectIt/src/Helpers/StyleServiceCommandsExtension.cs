using System.Collections.Generic;
using System.Linq;
using AddinExpress.MSO;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.Core.Styles.Transforms;
using LanguageExt;
using static LanguageExt.Prelude;


namespace PerfectIt.Helpers
{
    /// <summary>
    /// General extension methods that use IStyleService. These will often need to do more
    /// complex work with checks, options and styles. This class is here to help simplify some of
    /// that work.
    /// </summary>
    public static class StyleServiceCommandsExtension
    {
        /// <summary>
        /// Get a command to create a new style. Note that you can only create styles that are built in
        /// or that have a built in style as the parent.
        /// </summary>
        public static CreateStyleCommand NewCreateStyleCommand(this IStyleService styleService, StyleId styleId,
            StyleId parentStyle)
        {
            // If the parent style is not found, the checksum of the built-in style named by
            // StyleListHelper.MyStyleName is used instead, so the new style always gets a parent
            // checksum.
            StyleChecksum styleChecksum = styleService.GetStyleChecksumOrInvalid(parentStyle);
            // The new definition starts empty: no description, rules, global settings or custom
            // checks, and it is not marked as built in.
            StyleDefinition styleDefinition = BuildStyleDefinition(styleId, styleChecksum);
            return new CreateStyleCommand(styleDefinition);
        }

        /// <summary>
        /// Get a command to create a new style from a styleDefinition from a .prf style file.
        /// </summary>
        public static Either<TorvoTor.DataTypes.Failure, CreateStyleCommand> NewImportStyleCommand(this IStyleService styleService, StyleDefinition styleDefinition, string styleName)
        {
            // The imported definition is renamed to styleName and marked as not built in before
            // the header settings transform runs. Any Failure from that transform is returned as
            // Left, and no command is built.
            return styleDefinition.With(new StyleId(styleName))
                .With(false)
                .Apply(HeaderSettingsTransforms.Transform)
                .Map(def => new CreateStyleCommand(def));
        }

        private static StyleChecksum GetStyleChecksumOrInvalid(this IStyleService styleService, StyleId styleId)
        {
            Option<StyleDefinition> style = styleService.GetStyle(styleId);
            // When styleId has no stored style, this falls back to the built-in checksum rather
            // than returning none. Callers cannot tell a missing parent from a real one.
            return style.Match(s => s.Checksum, () => StyleChecksumHelpers.BuiltInStyles[StyleListHelper.MyStyleName]);
        }

        private static StyleDefinition BuildStyleDefinition(StyleId styleId, StyleChecksum parentChecksum)
        {
            return new StyleDefinition(styleId, parentChecksum, string.Empty, Prelude.Map<CheckId, StyleRules>(), Lst<StyleGlobalSetting>.Empty, Lst<StyleCustomCheck>.Empty, false);
        }

        /// <summary>
        /// Get a command to update important aspects of a style, such as the name, description and checksum of the parent style
        /// </summary>
        public static UpdateStyleCommand NewUpdateStyleCommand(this IStyleService styleService,
            StyleDefinition styleDefinition, Option<string> newName)
        {
            // A None name keeps the current id. A Some name is passed as the new id, and
            // styleDefinition.Id still names the style being updated.
            Option<StyleId> oStyleId = newName.Match(e => new StyleId(e), () => Option<StyleId>.None);
            return new UpdateStyleCommand(styleDefinition.Id, oStyleId, styleDefinition.Description, styleDefinition.ParentStyle,
                styleDefinition.IsBuiltInStyle);
        }

        /// <summary>
        /// Get a command to create a new style choice
        /// </summary>
        public static CreateStyleChoiceCommand NewCreateStyleChoiceCommand(this IStyleService styleService, StyleId styleId, CheckId checkId, 
            string textToFind, string textToReplace, string comments, bool caseSensitiveFind, bool caseSensitiveReplace, bool 
            ignore, string notes)
        {
            // Get style definition        
            StyleDefinition styleDefinition = GetStyleDefinitionOrNull(styleService, styleId);
            // The style must exist. GetStyleDefinitionOrNull returns null for an unknown id, and
            // GetNextUID would then throw.
            int uidForNewChoice = styleDefinition.GetNextUID();
            // The single find and replace strings become one-item lists. The new choice is never
            // hidden.
            StyleChoice choice = CreateStyleChoice(List(textToFind), List(textToReplace), comments, caseSensitiveFind, caseSensitiveReplace, ignore, notes, uidForNewChoice);
            return new CreateStyleChoiceCommand(styleId, checkId, choice);
        }

        /// <summary>
        /// Get a command to update a style choice
        /// </summary>
        public static UpdateStyleChoiceCommand NewUpdateStyleChoiceCommand(this IStyleService styleService, StyleId styleId,
            CheckId checkId, StyleChoice originalChoice, Lst<string> replaceTerms, Lst<string> findTerms, bool caseSensitive, 
            string comments, string notes)
        {
            // Only the find and replace terms, case sensitivity, comments and notes change.
            // CaseSensitiveReplace, Ignore, Hidden and UniqueId are carried over so the command
            // targets the same choice.
            StyleChoice choice = new StyleChoice(findTerms, replaceTerms, comments, caseSensitive,
                originalChoice.CaseSensitiveReplace, originalChoice.Ignore, notes, originalChoice.Hidden, originalChoice.UniqueId);
            return new UpdateStyleChoiceCommand(styleId, checkId, choice);
        }

        /// <summary>
        /// Get a command to delete the style choice with the given id (must exist)
        /// </summary>
        public static DeleteStyleChoiceCommand NewDeleteStyleChoiceCommand(this IStyleService styleService, StyleId styleId, CheckId checkId, string uniqueId)
        {
            string uidToDelete = uniqueId;

            StyleDefinition styleDefinition = GetStyleDefinitionOrNull(styleService, styleId);
            // A missing check or an unmatched id gives a null choice, which is passed into the
            // command as it is. This is why the id must exist.
            StyleChoice choice = styleDefinition.Rules.Find(checkId).Match(e => e.Choices, () => Lst<StyleChoice>.Empty)
                .Find(e => e.UniqueId == uidToDelete).Match(e => e, () => null);
            return new DeleteStyleChoiceCommand(styleId, checkId, choice);
        }

        /// <summary>
        /// Get a command to update a style option (i.e. a fine tuning for a check)
        /// </summary>
        public static UpdateStyleOptionCommand NewUpdateStyleOptionCommand(this IStyleService styleService, StyleId styleId, CheckId checkId,
            CheckOptionTypeKey optionTypeKey, CheckPreferenceTypeKey preferenceKey, string comment, string notes, string uniqueId)
        {
            // Options built here are never marked hidden, and the uniqueId given by the caller is
            // kept.
            StyleOption option = new StyleOption(optionTypeKey, preferenceKey, comment, notes, false, uniqueId);
            UpdateStyleOptionCommand command = new UpdateStyleOptionCommand(styleId, checkId, option);
            return command;
        }

        /// <summary>
        /// Get a command to create a style custom option
        /// </summary>
        public static CreateStyleCustomOptionCommand NewCreateStyleCustomOptionCommand(this IStyleService styleService, StyleId styleId,
            CheckId checkId, string textKey, CheckPreferenceTypeKey preferenceTypeKey, string comments, string notes)
        {
            StyleDefinition styleDefinition = GetStyleDefinitionOrNull(styleService, styleId);
            // The style must exist, because its definition supplies the next unique id.
            StyleCustomOption choice = new StyleCustomOption(textKey, preferenceTypeKey, comments, notes, false, styleDefinition.GetNextUID());
            return new CreateStyleCustomOptionCommand(styleId, checkId, choice);
        }

        /// <summary>
        /// Get a command to update a style custom option
        /// </summary>
        public static UpdateStyleCustomOptionCommand NewUpdateStyleCustomOptionCommand(this IStyleService styleService, StyleId styleId,
            CheckId checkId, string checkOptionTypeKey, CheckPreferenceTypeKey preferenceTypeKey, string comments, string notes, string uniqueId)
        {
            // The caller's uniqueId is reused so the update applies to the existing custom option.
            StyleCustomOption choice = new StyleCustomOption(checkOptionTypeKey, preferenceTypeKey, comments, notes, false, uniqueId);
            UpdateStyleCustomOptionCommand command = new UpdateStyleCustomOptionCommand(styleId, checkId, choice);
            return command;
        }

        /// <summary>
        /// Get a command to update a style fine-tuning
        /// </summary>
        public static UpdateStyleFineTuningCommand NewUpdateStyleFineTuningCommand(this IStyleService styleService,
            StyleId styleId, CheckId checkId, string key, string preference, string comments, string notes, string uniqueId)
        {
            StyleFineTuning tuning = new StyleFineTuning(key, preference, comments, notes, false, uniqueId);

            return new UpdateStyleFineTuningCommand(styleId, checkId, tuning);
        }
        /// <summary>
        /// Global settings belong to the style, not to a check, so no CheckId is taken. The comment
        /// field is always empty.
        /// </summary>
        public static UpdateStyleGlobalSettingCommand NewUpdateStyleGlobalSettingCommand(this IStyleService styleService, StyleId styleId, CheckOptionType settingOptionType, string preference, string notes, string uniqueId)
        {
            StyleGlobalSetting setting = new StyleGlobalSetting(settingOptionType.Key, preference, string.Empty, notes, false, uniqueId);
            UpdateStyleGlobalSettingCommand command = new UpdateStyleGlobalSettingCommand(styleId, setting);
            return command;
        }

        private static StyleChoice CreateStyleChoice(Lst<string> textToFind, Lst<string> textToReplace, string comments, bool caseSensitive, bool caseSensitiveReplace, bool ignore, string notes, int uid)
        {
            return new StyleChoice(textToFind, textToReplace, comments, caseSensitive, caseSensitiveReplace, ignore, notes, false, uid);
        }

        private static StyleDefinition GetStyleDefinitionOrNull(IStyleService styleService, StyleId styleId)
        {
            Option<StyleDefinition> style = styleService.GetStyle(styleId);
            // This returns null instead of None, so each caller must handle a missing style
            // itself.
            return style.Match(s => s, () => null);
        }
    }
}
