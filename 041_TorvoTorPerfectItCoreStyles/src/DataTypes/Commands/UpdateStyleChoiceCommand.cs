/*
 * Bundles a style id, a check id and a replacement StyleChoice into one immutable command.
 * LanguageExt Record gives field-wise equality and hashing.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class UpdateStyleChoiceCommand : Record<UpdateStyleChoiceCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleChoice Choice;

        /// <summary>
        /// Assigns the references directly. NotNull produces no runtime null check.
        /// </summary>
        public UpdateStyleChoiceCommand(
            [NotNull] StyleId id,
            [NotNull] CheckId checkId,
            [NotNull] StyleChoice choice
        )
        {
            Id = id;
            CheckId = checkId;
            Choice = choice;
        }
    }
}
