/*
 * Bundles a style id, a check id and an updated style option into one immutable command. Its
 * Record base makes two commands equal when all three fields are equal.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class UpdateStyleOptionCommand : Record<UpdateStyleOptionCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleOption Option;

        /// <summary>
        /// Copies each reference into its readonly field without validation. NotNull only informs
        /// analyzers.
        /// </summary>
        public UpdateStyleOptionCommand(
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
