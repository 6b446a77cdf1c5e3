/*
 * Bundles a style id, a check id and a custom option to delete into one immutable command. Record
 * equality means two commands built from equal values are treated as the same.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class DeleteStyleCustomOptionCommand : Record<DeleteStyleCustomOptionCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleCustomOption CustomOption;

        /// <summary>
        /// No argument is checked or copied deeply. Each reference is assigned to its readonly
        /// field, and NotNull is only an analysis hint.
        /// </summary>
        public DeleteStyleCustomOptionCommand(
            [NotNull] StyleId id,
            [NotNull] CheckId checkId,
            [NotNull] StyleCustomOption customOption
        )
        {
            Id = id;
            CheckId = checkId;
            CustomOption = customOption;
        }
    }
}
