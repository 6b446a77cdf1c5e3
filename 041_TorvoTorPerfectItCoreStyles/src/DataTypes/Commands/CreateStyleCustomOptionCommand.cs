/*
 * Bundles a style id, a check id and a custom option into one immutable command. Its LanguageExt
 * Record base gives equality and hashing over these three fields, so two commands with equal
 * values compare equal.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class CreateStyleCustomOptionCommand : Record<CreateStyleCustomOptionCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleCustomOption CustomOption;

        /// <summary>
        /// Arguments are stored exactly as passed. NotNull is a JetBrains analysis hint and adds no
        /// runtime null check.
        /// </summary>
        public CreateStyleCustomOptionCommand(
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
