using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Helpers;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    /// <summary>
    /// Marked obsolete in favour of StyleCommandCon, which the methods here call themselves.
    /// </summary>
    [System.Obsolete("Use StyleCommandCon for creating StyleCommands")]
    public static class StyleServiceCommandsExtension
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleServiceCommandsExtension));

        /// <summary>
        /// Generates a <c>CreateStyleCommand</c> from the style with the given <paramref name="styleId"/>, inheriting from the style with the given
        /// <paramref name="parentStyleId"/>, and taking the checksum of the built-in style <paramref name="defaultStyle"/> when the parent cannot be found.
        /// </summary>
        ///
        /// <param name="styleService">The style service used to look up the style definition.</param>
        /// <param name="styleId">The id of the style that will be created using the resulting command.</param>
        /// <param name="parentStyleId">The id of the parent style for the new style.</param>
        /// <param name="defaultStyle">The id of the built-in style whose checksum is used when the parent style cannot be found.</param>
        ///
        /// <returns>A <c>CreateStyleCommand</c> to create the new style with the appropriate state.</returns>
        public static CreateStyleCommand NewCreateStyleCommand(this IStyleReaderService styleService,
                                                               StyleId styleId,
                                                               StyleId parentStyleId,
                                                               StyleId defaultStyle)
        {
            Log.TraceEnter(nameof(NewCreateStyleCommand),
                           null,
                           new[] { nameof(styleService), nameof(styleId), nameof(parentStyleId), nameof(defaultStyle) },
                           new object[] { styleService, styleId, parentStyleId, defaultStyle });

            // The timestamp is taken after TraceEnter, so the traced duration leaves out the cost
            // of logging the arguments.
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            CreateStyleCommand newDefinition;
            try
            {
                (var parentDescription, var parentChecksum) = styleService.GetDescriptionAndChecksum(parentStyleId, defaultStyle);

                // The new style starts from the empty definition and takes only its id, parent
                // link, and the parent's description and checksum. Every other field stays at its
                // empty default.
                var emptyStyle = StyleDefinition.Empty.With(Id: styleId,
                                                            ParentStyle: parentChecksum,
                                                            ParentStyleId: parentStyleId,
                                                            Description: parentDescription);
                // The "as" cast yields null if the factory returns some other command type. That
                // null would be traced and returned without error.
                newDefinition = StyleCommandCon.CreateStyleCommand(emptyStyle) as CreateStyleCommand;
            }
            catch (System.Exception ex)
            {
                Log.TraceLeave(nameof(NewCreateStyleCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(NewCreateStyleCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { newDefinition });
            return newDefinition;
        }

        private static (StyleDescription Description, StyleChecksum Checksum) GetDescriptionAndChecksum(this IStyleReaderService styleService,
                                                                                                       StyleId styleId,
                                                                                                       StyleId defaultStyle)
        {
            // A missing parent style falls back to an empty description and the primary checksum
            // of the built-in style keyed by defaultStyle. That key must exist in BuiltInStyles,
            // or the indexer fails and the caller's trace logs the exception.
            return styleService.GetStyle(styleId)
                               .Match(definition => (definition.Description, definition.Checksum),
                                      () => (StyleDescription.Empty, StyleChecksumHelpers.BuiltInStyles[defaultStyle].PrimaryChecksum));
        }

        /// <summary>
        /// Generates an update command for a style with the given <paramref name="styleDefinition"/>, with an optional
        /// new name.
        /// </summary>
        ///
        /// <param name="styleService">The style service.</param>
        /// <param name="styleDefinition">The style definition of the style to update.</param>
        /// <param name="newName">The new name value.</param>
        public static UpdateStyleCommand NewUpdateStyleCommand(this IStyleReaderService styleService,
                                                               StyleDefinition styleDefinition,
                                                               LanguageExt.Option<string> newName)
        {
            Log.TraceEnter(nameof(NewUpdateStyleCommand),
                           null,
                           new[] { nameof(styleService), nameof(styleDefinition), nameof(newName) },
                           new object[] { styleService, styleDefinition, newName });

            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            UpdateStyleCommand styleCommand;
            try
            {
                // Some(name) becomes Some(StyleId) so the command renames the style. None leaves
                // the id unchanged. StyleId.New runs inside the try, so a rejected name is traced
                // as an exception and rethrown.
                var newId = newName.Match(x => (LanguageExt.Option<StyleId>)StyleId.New(x),
                                          () => LanguageExt.Option<StyleId>.None);

                // Every other field is copied from the current definition, so only the id can
                // differ from the stored style.
                styleCommand = StyleCommandCon.UpdateStyleCommand(styleDefinition.Id,
                                                                  newId,
                                                                  styleDefinition.Description,
                                                                  styleDefinition.ParentStyle,
                                                                  styleDefinition.ParentStyleId,
                                                                  styleDefinition.IsBuiltInStyle,
                                                                  styleDefinition.BrandingImage,
                                                                  styleDefinition.PoweredByImage,
                                                                  styleDefinition.IsProprietaryBranding) as UpdateStyleCommand;
            }
            catch (System.Exception ex)
            {
                // Tracing the exception before rethrowing keeps enter and leave records paired in
                // the log.
                Log.TraceLeave(nameof(NewUpdateStyleCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(NewUpdateStyleCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { styleCommand });
            return styleCommand;
        }

        public static UpdateStyleCustomOptionCommand NewUpdateStyleCustomOptionCommand(this IStyleReaderService styleService,
                                                                                       StyleId styleId,
                                                                                       CheckId checkId,
                                                                                       string checkOptionTypeKey,
                                                                                       CheckPreferenceTypeKey preferenceTypeKey,
                                                                                       StyleInstructions instructions,
                                                                                       StyleAnnotations annotations,
                                                                                       StyleUniqueId uniqueId)
        {
            Log.TraceEnter(nameof(NewUpdateStyleCustomOptionCommand),
                           null,
                           new[]
                           {
                               nameof(styleService),
                               nameof(styleId),
                               nameof(checkId),
                               nameof(checkOptionTypeKey),
                               nameof(preferenceTypeKey),
                               nameof(instructions),
                               nameof(annotations),
                               nameof(uniqueId)
                           },
                           new object[]
                           {
                               styleService,
                               styleId,
                               checkId,
                               checkOptionTypeKey,
                               preferenceTypeKey,
                               instructions,
                               annotations,
                               uniqueId
                           });

            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            UpdateStyleCustomOptionCommand styleCommand;
            try
            {
                // The option is always built as editable, with no except terms and an empty
                // detailed explanation. Those values on the stored option are replaced, not
                // merged.
                var customOption = StyleCustomOption.New(StyleCustomOptionKey.New(checkOptionTypeKey),
                                                         preferenceTypeKey,
                                                         exceptTerms: ExceptTerms.Empty,
                                                         instructions: instructions,
                                                         annotations: annotations,
                                                         hidden: false,
                                                         detailedExplanation: DetailedExplanation.Empty,
                                                         uniqueId: uniqueId);

                // The command targets the option by style id and check id. The uniqueId passed in
                // is carried inside the option itself.
                styleCommand                                  = new UpdateStyleCustomOptionCommand(styleId,
                                                                                                   checkId,
                                                                                                   customOption);
            }
            catch (System.Exception ex)
            {
                Log.TraceLeave(nameof(NewUpdateStyleCustomOptionCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(NewUpdateStyleCustomOptionCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { styleCommand });
            return styleCommand;
        }

        // The members below were joined from the older copy of this class (040 Helpers/StyleServiceCommandsExtension.cs),
        // which the older editor presenters call; they build the same commands over the current style types.

        /// <summary>
        /// Get a command to delete the style choice with the given id (must exist). The choice is looked up in every group of
        /// the check; a missing check or an unmatched id gives a null choice, which is passed into the command as it is.
        /// </summary>
        public static DeleteStyleChoiceCommand NewDeleteStyleChoiceCommand(this IStyleReaderService styleService, StyleId styleId, CheckId checkId, StyleUniqueId uniqueId)
        {
            Log.TraceEnter(nameof(NewDeleteStyleChoiceCommand), null, new[] { nameof(styleService), nameof(styleId), nameof(checkId), nameof(uniqueId) },
                           new object[] { styleService, styleId, checkId, uniqueId });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            var found = styleService.GetStyle(styleId)
                                    .Bind(definition => definition.Rules.Find(checkId))
                                    .Map(rules => rules.Choices.AsEnumerable()
                                                       .SelectMany(group => group.Value.Select(choice => (group: group.Key, choice)))
                                                       .FirstOrDefault(pair => pair.choice.UniqueId == uniqueId))
                                    .IfNone(default((StyleChoiceGroup group, StyleChoice choice)));
            var command = new DeleteStyleChoiceCommand(styleId, checkId, found.group ?? StyleChoiceGroup.Empty, found.choice);

            Log.TraceLeave(nameof(NewDeleteStyleChoiceCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { command });
            return command;
        }

        /// <summary>
        /// Get a command to create a style custom option. The option is editable, has no except terms and gets a new unique id.
        /// </summary>
        public static CreateStyleCustomOptionCommand NewCreateStyleCustomOptionCommand(this IStyleReaderService styleService, StyleId styleId,
            CheckId checkId, string textKey, CheckPreferenceTypeKey preferenceTypeKey, StyleInstructions comments, StyleAnnotations notes)
        {
            Log.TraceEnter(nameof(NewCreateStyleCustomOptionCommand), null,
                           new[] { nameof(styleService), nameof(styleId), nameof(checkId), nameof(textKey), nameof(preferenceTypeKey), nameof(comments), nameof(notes) },
                           new object[] { styleService, styleId, checkId, textKey, preferenceTypeKey, comments, notes });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            var option = StyleCustomOption.New(StyleCustomOptionKey.New(textKey), preferenceTypeKey, ExceptTerms.Empty, comments, notes, false,
                                               DetailedExplanation.Empty, StyleUniqueId.New());
            var command = new CreateStyleCustomOptionCommand(styleId, checkId, option);

            Log.TraceLeave(nameof(NewCreateStyleCustomOptionCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { command });
            return command;
        }

        /// <summary>
        /// Get a command to update a style fine-tuning; the caller's uniqueId is kept so the update applies to that entry.
        /// </summary>
        public static UpdateStyleFineTuningCommand NewUpdateStyleFineTuningCommand(this IStyleReaderService styleService, StyleId styleId, CheckId checkId,
            StyleFineTuningKey key, StyleFineTuningValue preference, StyleInstructions comments, StyleAnnotations notes, StyleUniqueId uniqueId)
        {
            Log.TraceEnter(nameof(NewUpdateStyleFineTuningCommand), null,
                           new[] { nameof(styleService), nameof(styleId), nameof(checkId), nameof(key), nameof(preference), nameof(comments), nameof(notes), nameof(uniqueId) },
                           new object[] { styleService, styleId, checkId, key, preference, comments, notes, uniqueId });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            var tuning = new StyleFineTuning(key, preference, comments, notes, false, DetailedExplanation.Empty, uniqueId);
            var command = new UpdateStyleFineTuningCommand(styleId, checkId, tuning);

            Log.TraceLeave(nameof(NewUpdateStyleFineTuningCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { command });
            return command;
        }

        /// <summary>
        /// Global settings belong to the style, not to a check, so no CheckId is taken. The comment (instructions) field is
        /// always empty.
        /// </summary>
        public static UpdateStyleGlobalSettingCommand NewUpdateStyleGlobalSettingCommand(this IStyleReaderService styleService, StyleId styleId,
            CheckOptionType settingOptionType, StyleGlobalSettingValue preference, StyleAnnotations notes, StyleUniqueId uniqueId)
        {
            Log.TraceEnter(nameof(NewUpdateStyleGlobalSettingCommand), null,
                           new[] { nameof(styleService), nameof(styleId), nameof(settingOptionType), nameof(preference), nameof(notes), nameof(uniqueId) },
                           new object[] { styleService, styleId, settingOptionType, preference, notes, uniqueId });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            var setting = new StyleGlobalSetting(settingOptionType.Key, preference, StyleInstructions.Empty, notes, false, uniqueId);
            var command = new UpdateStyleGlobalSettingCommand(styleId, setting);

            Log.TraceLeave(nameof(NewUpdateStyleGlobalSettingCommand), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { command });
            return command;
        }

        /// <summary>
        /// Processes the fine-tuning update and returns the style's rules for the command's check as they are afterwards
        /// (written new: the older fine-tuning presenter calls it).
        /// </summary>
        public static LanguageExt.Either<TorvoTor.DataTypes.Failure, StyleRules> UpdateFineTuning(this IStyleReaderWriterService styleService, StyleId styleId,
            UpdateStyleFineTuningCommand command) =>
            styleService.ProcessCommand(command)
                        .Bind(_ => styleService.GetStyleRulesForCheckAsEither(styleId, command.CheckId));
    }
}
