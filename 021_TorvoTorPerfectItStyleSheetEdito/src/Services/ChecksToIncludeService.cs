/*
 * Records a preference for one check in a style sheet as a fine-tuning entry. AddOrUpdate rejects
 * the empty check, loads the style through the reader-writer service and passes it through the
 * preparer. A state that is an ExistingCustomStyle is returned unchanged with an empty fine
 * tuning. Otherwise the two GetCommand overloads choose an update command when the check's rules
 * hold a fine tuning with the same unique id, and a create command when the rules or that entry
 * are missing. The command is sent to the service, and its fine tuning is returned with the
 * prepared state.
 */
using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using FineTuning = TorvoTor.PerfectIt.DataTypes.Styles.StyleFineTuning;
using ChecksConfiguration = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using static LanguageExt.Prelude;
using LanguageExt.UnsafeValueAccess;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    public class ChecksToIncludeService
    {
        private readonly IStyleReaderWriterService m_service;

        private readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> m_styleEditInputPreparer;

        public ChecksToIncludeService (IStyleReaderWriterService service, Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer = null)
        {
            m_service = service;
            // Without a preparer, the presenter utilities' default decides how a loaded style
            // becomes an edit state.
            m_styleEditInputPreparer = preparer ?? StyleSheetEditorPresenterUtilities.DefaultStylePreparer;
        }

        public Either<Failure, (CustomStyleReturnState NewState, StyleFineTuning FineTuning)> AddOrUpdate (
            StyleId styleId, 
            CheckId checkId, 
            StyleUniqueId uniqueId, 
            CheckPreferenceType preference,
            StyleInstructions instructions = null
            )
        {
            // This stops the whole chain: for the empty check id, no style is loaded and no
            // command runs.
            var emptyCheCkPrecheck = BeNotEmptyCheckType(checkId);
            var preparedInput = emptyCheCkPrecheck.Bind(_ => m_service.GetStyleAsEither(styleId))
                .Bind(style => m_styleEditInputPreparer(style))
                .Bind(state =>
                {
                    // An ExistingCustomStyle state skips building and processing a command, so
                    // nothing is written for it.
                    if (state is ExistingCustomStyle)
                    {
                        return Right<Failure, (CustomStyleReturnState NewState, StyleFineTuning FineTuning)>((state, FineTuning.Empty));
                    }

                    var style = state.GetStyle();
                    // The fine tuning is reported only when ProcessCommand succeeds. A failure
                    // from ProcessCommand becomes the result.
                    return GetCommand(style.Id,
                            checkId,
                            style,
                            uniqueId,
                            preference,
                            instructions ?? StyleInstructions.Empty)
                        .Bind(command => m_service.ProcessCommand(command).Map(_ =>
                            (NewState: state, FineTuning: GetFineTuning(command))));
                });

            return preparedInput;
        }

        /// <summary>
        /// GetCommand produces only create or update commands, so any command that is not a create
        /// is read as an update.
        /// </summary>
        private static FineTuning GetFineTuning (StyleCommand styleCommand) =>
            styleCommand is CreateStyleFineTuningCommand cmd
                ? cmd.FineTuning
                : (styleCommand as UpdateStyleFineTuningCommand).FineTuning;

        private Either<Failure, StyleCommand> GetCommand (
            StyleId styleId,
            CheckId checkId,
            StyleDefinition style,
            StyleUniqueId uniqueId,
            CheckPreferenceType preference,
            StyleInstructions instructions)
        {
            // This failure message is never returned, because BiBind sends a missing rule set to
            // the create branch.
            return style.Rules.Find(checkId)
                .ToEither(Failure.New(string.Format("Could not find the rules for check {0}", checkId)))
                .BiBind(rules => GetCommand(styleId, checkId, uniqueId, preference, instructions, rules), _ => CreateNewFineTuning(styleId, checkId, preference, instructions));
        }

        private Either<Failure, StyleCommand> GetCommand (
            StyleId styleId,
            CheckId checkId,
            StyleUniqueId uniqueId,
            CheckPreferenceType preference,
            StyleInstructions instructions,
            StyleRules rules)
        {
            // The match is on the unique id's value, so an id with no entry under this check gets
            // a new fine tuning rather than an error.
            return ListExtensions.Find<FineTuning>(rules.FineTuning, fineTuning => fineTuning.UniqueId.Value == uniqueId.Value)
                .ToEither(Failure.New("Could not find the required fine tuning"))
                .BiBind(m => UpdateFineTuning(styleId, checkId, m, preference, instructions), _ => CreateNewFineTuning(styleId, checkId, preference, instructions));

        }
        
        private Either<Failure, StyleCommand> CreateNewFineTuning(StyleId styleId, CheckId checkId, CheckPreferenceType preference, StyleInstructions instructions)
        {
            // The key is the check's display name from the check configuration, or the empty check
            // type's name when the id is unknown. The value is the preference key as text.
            return CreateStyleFineTuningCommand.New(styleId,
                checkId,
                FineTuning.Empty.With(StyleFineTuningKey.New(ChecksConfiguration.GetById(checkId).IfNone(CheckType.Empty).DisplayName.Value),
                    StyleFineTuningValue.New(preference.Value.Key.ToString()), 
                    instructions));
        }

        private Either<Failure, StyleCommand> UpdateFineTuning(StyleId styleId, CheckId checkId, FineTuning fineTuning, CheckPreferenceType preference, StyleInstructions instructions)
        {
            // Null is passed as the key, so this call supplies only the value and the
            // instructions.
            return UpdateStyleFineTuningCommand.New(styleId,  checkId, fineTuning.With(null, StyleFineTuningValue.New(preference.Value.Key.ToString()), instructions));
        }

        private Either<Failure, Unit> BeNotEmptyCheckType (CheckId id)
        {
            // The Failure on the false branch converts implicitly to a Left.
            return !(id == CheckType.Empty.Id) ? Right<Failure, Unit>(Unit.Default) : Failure.New("Cannot add 'empty' check to stylesheet");
        }

    }
}
