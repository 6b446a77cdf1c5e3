/*
 * Pairs a style id with an updated StyleCustomCheck, with no CheckId. The command is immutable,
 * and Record equality covers both fields.
 */
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class UpdateStyleCustomCheckCommand : Record<UpdateStyleCustomCheckCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly StyleCustomCheck CustomCheck;

        /// <summary>
        /// Sets both fields once. NotNull is only an analysis annotation.
        /// </summary>
        public UpdateStyleCustomCheckCommand(
            [NotNull] StyleId id,
            [NotNull] StyleCustomCheck customCheck
        )
        {
            Id = id;
            CustomCheck = customCheck;
        }
    }
}
