/*
 * Pairs a style id with a StyleCustomCheck in an immutable command. Unlike the per-check commands,
 * it carries no CheckId, and Record compares its two fields.
 */
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class DeleteStyleCustomCheckCommand : Record<DeleteStyleCustomCheckCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly StyleCustomCheck CustomCheck;

        /// <summary>
        /// Sets both fields once. NotNull adds no runtime check.
        /// </summary>
        public DeleteStyleCustomCheckCommand(
            [NotNull] StyleId id,
            [NotNull] StyleCustomCheck customCheck
        )
        {
            Id = id;
            CustomCheck = customCheck;
        }
    }
}
