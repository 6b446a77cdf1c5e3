/*
 * Bundles a style id, a check id and an updated fine-tuning value into one immutable command.
 * LanguageExt Record derives equality and hashing from the three fields.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class UpdateStyleFineTuningCommand : Record<UpdateStyleFineTuningCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleFineTuning FineTuning;

        /// <summary>
        /// Stores the arguments unchanged. The NotNull attributes do not reject null at runtime.
        /// </summary>
        public UpdateStyleFineTuningCommand(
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
