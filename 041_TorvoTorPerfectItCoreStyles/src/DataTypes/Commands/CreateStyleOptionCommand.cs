/*
 * Bundles a style id, a check id and a style option into one immutable command. LanguageExt Record
 * derives equality and hash codes from all three readonly fields.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class CreateStyleOptionCommand : Record<CreateStyleOptionCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleOption Option;

        /// <summary>
        /// Copies each argument reference into its field without checks. The NotNull attributes are
        /// hints for analyzers only.
        /// </summary>
        public CreateStyleOptionCommand(
            [NotNull] StyleId id,
            [NotNull] CheckId checkId,
            [NotNull] StyleOption option
        )
        {
            Id = id;
            CheckId = checkId;
            Option = option;
        }
    }
}
