/*
 * Manages style sheets (export, import, combine, delete, create and name checks) through a
 * reader/writer service and an import/export service, reporting outcomes as Either values whose
 * Left carries a Failure. Import and Combine both turn a finished definition into a create command
 * followed by a global-setting command, which the reader/writer service runs one after another
 * through ProcessCommand. Export first rewrites the definition's style-editing global setting
 * through an event, then hands the result to the export service.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.Styles;
    using TorvoTor.PerfectIt.Core.Styles.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
    using TorvoTor.PerfectIt.DataTypes.Styles.Events;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.Properties;
    using LanguageExt;
    using static LanguageExt.Prelude;
    using StyleDefinition = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;
    using StyleGlobalSetting = TorvoTor.PerfectIt.DataTypes.Styles.StyleGlobalSetting;
    using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;
    using StyleCombiner = TorvoTor.PerfectIt.Styles.StyleCombiner;

    public class ManageStylesPresenter {
        private readonly IStyleReaderWriterService _styleService;
        private readonly IStyleImportExportService _styleImportExportService;
        /// <summary>
        /// Style id passed as the third argument when NewStyle builds its create command.
        /// </summary>
        private readonly StyleId _defaultMyStyle;

        public ManageStylesPresenter(
            IStyleReaderWriterService styleService,
            IStyleImportExportService styleImportExportService,
            StyleId defaultMyStyle) {

            this._styleService = styleService;
            this._styleImportExportService = styleImportExportService;
            this._defaultMyStyle = defaultMyStyle;
        }

        /// <summary>
        /// Returns the definition with the read-only setting applied, not the export service's
        /// result, because Map discards that result once export succeeds; a missing style yields
        /// StyleDoesNotExist.
        /// </summary>
        public Either<Failure, StyleDefinition> ExportStyle(StyleId styleId, string filename, bool isReadOnly = false) {
            var style = this._styleService.GetStyle(styleId);

            return style.Match(
                m => UpdateReadOnlyStyleProperty(m, isReadOnly)
                    .Bind(updated => this._styleImportExportService.ExportStyle(updated, filename).Map(_ => updated)),
                () => Left<Failure, StyleDefinition>(StylesFailure.StyleDoesNotExist));
        }

        public Either<Failure, StyleDefinition> ImportStyle(StyleId styleId, string filename) {
            // Runs a command only while the accumulated value is Right, so the first failure skips
            // the remaining commands; the result is that of the last command run. The Right(Empty)
            // seed lets the first command run.
            Func<Either<Failure, StyleDefinition>, StyleCommand, Either<Failure, StyleDefinition>> action =
                (m, s) => m.Bind(_ => this._styleService.ProcessCommand(s));

            // The imported definition takes the caller's id and is marked as not built-in before
            // its create commands are built.
            return from imported in this._styleImportExportService.ImportStyle(filename)

                   from updatedStyle in UpdateStyle(imported, styleId, false)

                   from styles in this.GetParentStyleForChildStyle(updatedStyle)

                   from commands in Right<Failure, Lst<StyleCommand>>(CommandsForCreateStyle(styles.childStyle))

                   from style in commands.Fold(Right<Failure, StyleDefinition>(StyleDefinition.Empty), action)

                   select style;
        }

        private Either<Failure, StyleDefinition> UpdateStyle(StyleDefinition source, StyleId styleId, bool isReadOnly) {
            // The definition is wrapped implicitly as Right, so this step cannot fail.
            return source.With(Id: styleId).With(IsBuiltInStyle: isReadOnly);
        }

        private Either<Failure, (StyleDefinition childStyle, Option<StyleDefinition> parentStyle)> GetParentStyleForChildStyle(
            StyleDefinition newStyle) {

            // A missing ParentStyle becomes Left, which BiBind turns back into Right with no
            // parent, so an import without a parent does not fail; otherwise the parent is looked
            // up by that value and ParentStyleId.
            return newStyle.ParentStyle.ToEither(StylesFailure.StyleDoesNotExist)
                .BiBind(
                    checkSum => Right<Failure, (StyleDefinition, Option<StyleDefinition>)>((newStyle,
                             this._styleService.GetParentStyle(checkSum, newStyle.ParentStyleId))),

                    _ => Right<Failure, (StyleDefinition, Option<StyleDefinition>)>((newStyle, Option<StyleDefinition>.None)));
        }

        public Either<Failure, StyleDefinition> Combine(
            StyleId rootStyleId,
            StyleId additionalStyleId,
            StyleId combineStyleId,
            Lst<StyleCombiner.Combiner> combiners) {

            // Ignores the accumulator; FoldUntil's predicate halts the fold once a command returns
            // Left, so later commands are not run after a failure.
            Func<Either<Failure, StyleDefinition>, StyleCommand, Either<Failure, StyleDefinition>> commandFunc =
                (m, s) => this._styleService.ProcessCommand(s);

            return from rootStyle in this.GetParentStyleForStyle(rootStyleId)

                   from additionalStyle in this.GetParentStyleForStyle(additionalStyleId)

                   from combinedStyle in StyleCombiner.Combine(combiners, rootStyle, additionalStyle, combineStyleId)

                   from style in CommandsForCreateStyle(combinedStyle)
                           .FoldUntil(default(Either<Failure, StyleDefinition>), commandFunc, m => m.IsLeft)

                   select style;
        }

        /// <summary>
        /// Loads the style with the given id; when it is missing, the Failure message is formatted
        /// from the StyleDoesNotExist text and that id.
        /// </summary>
        private Either<Failure, StyleDefinition> GetParentStyleForStyle(
            StyleId parentStyleId) {

            var parentStyle = this._styleService.GetStyle(parentStyleId);

            return parentStyle.Match(Right<Failure, StyleDefinition>,
                () => new Failure(string.Format(Strings.CreateStyleCommand_StyleProcessing_ParentStyleNotFoundExceptionPropertyMessage,
                    StylesFailure.StyleDoesNotExist.Message, parentStyleId)));
        }

        public Either<Failure, StyleDefinition> DeleteStyle(StyleId styleId) {
            // Both Match branches assign source, so it always holds either the delete result or
            // StyleDoesNotExist.
            var source = default(Either<Failure, StyleDefinition>);

            this._styleService.GetStyle(styleId).Match(
                m => source = this._styleService.ProcessCommand(new DeleteStyleCommand(m.Id)),
                () => source = Left<Failure, StyleDefinition>(StylesFailure.StyleDoesNotExist));

            // A failed lookup or a failed delete command shows a dialog, and the result is still
            // returned unchanged to the caller.
            source.Match(m => { }, m => { m.DisplayFailureMessageDialog(); });

            return source;
        }

        public Either<Failure, StyleDefinition> NewStyle(StyleId newStyleId, StyleId parentStyleId) {
            // An id rejected by the helper stays Left and no create command is built or processed.
            return ValidStyleIdHelper.CheckValidStyleId(this._styleService, newStyleId)
                .Map(id => this._styleService.NewCreateStyleCommand(id, parentStyleId, this._defaultMyStyle))
                .Bind(m => this._styleService.ProcessCommand(m));
        }

        /// <summary>
        /// Rejects names containing characters not allowed in file names, or matching a built-in or
        /// visible available style by exact, case-sensitive string equality.
        /// </summary>
        public bool IsValidStyleName(StyleId styleId) {
            if (ContainsInvalidPathChars(styleId)) return false;

            return !this._styleService.GetBuiltInStyles(false).Any(m => m.Name == styleId.Name) &&
                   !this._styleService.GetAvailableStyles(showHiddenStyles: false).Any(m => m.Name == styleId.Name);
        }

        private static Either<Failure, StyleDefinition> UpdateReadOnlyStyleProperty(StyleDefinition style, bool isReadOnly) {
            var menuItemStyleGlobalSetting = CreateStyleGlobalSetting(style, isReadOnly);

            return StyleEventBuilder.Process(StyleEventCon.UpdatedStyleGlobalSettingEvent(style.Id, menuItemStyleGlobalSetting), style);
        }

        private static StyleGlobalSetting CreateStyleGlobalSetting(StyleDefinition style, bool isReadOnly) {
            // The editing-permission key selects the setting type, and the preference table
            // supplies its value.
            var globalSetting = GlobalSettingsKeys.AllowStyleEditing.Value;

            var type = CheckOptionTypes.GlobalSettingsStyleOptions[globalSetting].Key;
            // Convert.ToInt32 maps false to 0 and true to 1, which index the read-only preference
            // table.
            var value =
                new StyleGlobalSettingValue(CheckPreferenceTypes.ReadOnlyStylePreferences[Convert.ToInt32(isReadOnly)].Value.Value);

            var id = StyleInstructions.Empty;
            var notes = StyleAnnotations.Empty;
            var visible = true;

            // Reuses the UniqueId of an existing setting with the same key, so the new setting
            // keeps that identity; otherwise a fresh id is made from the type's value.
            var uid = style.GlobalSettings.Find(settings => settings.Key == type).Match(m => m.UniqueId, () => StyleUniqueId.New(type.Value));

            return new StyleGlobalSetting(type, value, id, notes, visible, uid);
        }

        private static bool ContainsInvalidPathChars(StyleId styleId) => styleId.Name.IndexOfAny(Path.GetInvalidFileNameChars()) != -1;

        /// <summary>
        /// The create command comes first so the setting update targets an existing style; the
        /// setting is always built with isReadOnly false.
        /// </summary>
        internal static Lst<StyleCommand> CommandsForCreateStyle(StyleDefinition style) =>
            List(StyleCommandCon.CreateStyleCommand(style),
                StyleCommandCon.UpdateStyleGlobalSettingCommand(style.Id, CreateStyleGlobalSetting(style, false)));
    }
}
