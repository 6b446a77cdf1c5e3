/*
 * Bundles a style id, a check id and the fine-tuning value to delete into one immutable command.
 * Equality and hashing come from LanguageExt Record over all three fields.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class DeleteStyleFineTuningCommand : Record<DeleteStyleFineTuningCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleFineTuning FineTuning;

        /// <summary>
        /// Assigns the arguments unchanged. A null passes through, because NotNull only informs
        /// static analysis.
        /// </summary>
        public DeleteStyleFineTuningCommand(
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
