/*
 * Bundles a style id, a check id and the style option to delete into one immutable command. Record
 * makes equality and hash codes depend on all three field values.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class DeleteStyleOptionCommand : Record<DeleteStyleOptionCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleOption Option;

        /// <summary>
        /// Stores each argument as given, with no validation. The NotNull attributes only guide
        /// analyzers.
        /// </summary>
        public DeleteStyleOptionCommand(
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
