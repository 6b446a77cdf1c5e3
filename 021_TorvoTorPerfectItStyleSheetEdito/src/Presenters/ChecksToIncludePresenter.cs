/*
 * Adds or updates one check's fine-tuning preference within a single style, through the style
 * reader/writer service. AddOrUpdate rejects the Empty check, reads the style definition, builds
 * an update command and hands it to the service, stopping at the first Failure. When the check's
 * rules already hold an entry with the given unique id, the command reuses that entry's key,
 * annotations and id; otherwise it describes a new entry.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public class ChecksToIncludePresenter
    {
        /// <summary>
        /// Every command built here targets the style fixed at construction, and the definition is
        /// read again on each AddOrUpdate call.
        /// </summary>
        private readonly IStyleReaderWriterService service;
        private readonly StyleId styleId;

        public ChecksToIncludePresenter(IStyleReaderWriterService service, StyleId styleId)
        {
            this.service = service;
            this.styleId = styleId;
        }

        /// <summary>
        /// Short-circuits on the first Left: an Empty check never reaches GetStyleAsEither, and a
        /// failed ProcessCommand returns its Failure rather than the fine-tuning.
        /// </summary>
        public Either<Failure, StyleFineTuning> AddOrUpdate(CheckId checkId, StyleUniqueId uniqueId, CheckPreferenceType preference, StyleInstructions comments = null)
        {
            // Map swaps ProcessCommand's Unit for the command's fine-tuning, so the caller gets
            // the entry as built, including a newly allocated unique id.
            return CheckIfCheckExists(checkId)
                .Bind(unit => service.GetStyleAsEither(styleId))
                .Bind(definition => GetUpdateStyleFineTuningCommand(checkId, definition, uniqueId, preference, comments))
                .Bind(command => service.ProcessCommand(command).Map(unit => command.FineTuning));
        }

        private Either<Failure, Unit> CheckIfCheckExists(CheckId checkId)
        {
            // Only the id is compared, so an id that CheckTypes does not know also passes here.
            if (checkId != CheckType.Empty.Id)
                return Right(Unit.Default);
            return new Failure("A check to be updated cannot be the Empty check.");
        }

        private Either<Failure, UpdateStyleFineTuningCommand> GetUpdateStyleFineTuningCommand(CheckId checkId, StyleDefinition styleDefinition, StyleUniqueId uniqueId, CheckPreferenceType preference, StyleInstructions comments)
        {
            var rules = styleDefinition.Rules;
            // With no rules for this check, the uniqueId argument is ignored and a new entry is
            // built.
            return rules.Find(checkId)
                .Match(_ => UpdateStyleFineTuningCommand(checkId, styleDefinition, uniqueId, preference, comments, _), () => GetUpdateStyleFineTuningCommand(checkId, styleDefinition, preference, comments));
        }

        private Either<Failure, UpdateStyleFineTuningCommand> UpdateStyleFineTuningCommand(CheckId checkId, StyleDefinition styleDefinition, StyleUniqueId uniqueId, CheckPreferenceType preference, StyleInstructions comments, StyleRules rules)
        {
            // A match keeps the entry's key, annotations and unique id, with the new value and
            // instructions in the command. If no entry has uniqueId, a new entry is built instead
            // of returning a Failure.
            return ListExtensions.Find(rules.FineTuning, _ => _.UniqueId == uniqueId).Match(_ =>
              service.NewUpdateStyleFineTuningCommand(styleId, checkId, _.Key, StyleFineTuningValue.New(preference.Value.Key.ToString()), comments, _.Annotations, _.UniqueId),
              () => GetUpdateStyleFineTuningCommand(checkId, styleDefinition, preference, comments));
        }

        private Either<Failure, UpdateStyleFineTuningCommand> GetUpdateStyleFineTuningCommand(CheckId checkId, StyleDefinition styleDefinition, CheckPreferenceType preferenceType, StyleInstructions notes)
        {
            // The key is the check's display name, or the Empty check's name when CheckTypes lacks
            // the id. Annotations start empty, and GetNextUID supplies the unique id.
            return
                service.NewUpdateStyleFineTuningCommand(styleId, checkId, StyleFineTuningKey.New(CheckTypes.GetById(checkId)
                    .IfNone(CheckType.Empty).DisplayName.Value), StyleFineTuningValue.New(preferenceType.Value.Key.ToString()), notes, StyleAnnotations.Empty, StyleUniqueId.New(styleDefinition.GetNextUID()));
        }
    }
}
