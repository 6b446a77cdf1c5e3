/*
 * Bundles a style id, a check id and a fine-tuning value into one immutable command. The readonly
 * fields are set only in the constructor, and Record compares instances field by field.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class CreateStyleFineTuningCommand : Record<CreateStyleFineTuningCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleFineTuning FineTuning;

        /// <summary>
        /// No validation runs here. A null argument would be stored as is despite the NotNull
        /// hints, which only inform static analysis.
        /// </summary>
        public CreateStyleFineTuningCommand(
            [NotNull] StyleId id,
            [NotNull] CheckId checkId,
            [NotNull] StyleFineTuning fineTuning
        )
        {
            Id = id;
            CheckId = checkId;
            FineTuning = fineTuning;
        }
    }
}
