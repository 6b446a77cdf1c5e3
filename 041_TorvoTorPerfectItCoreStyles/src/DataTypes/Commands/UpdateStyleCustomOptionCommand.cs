/*
 * Bundles a style id, a check id and an updated custom option into one immutable command. Record
 * base equality compares all three readonly fields.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class UpdateStyleCustomOptionCommand : Record<UpdateStyleCustomOptionCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleCustomOption CustomOption;

        /// <summary>
        /// No checks run. Each argument, even a null, is stored as passed, since NotNull is just a
        /// static-analysis hint.
        /// </summary>
        public UpdateStyleCustomOptionCommand(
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
