/*
 * Bundles the style id, check id and StyleChoice that identify a choice to delete. The command is
 * immutable, and its Record base makes equality value-based across all three fields.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class DeleteStyleChoiceCommand : Record<DeleteStyleChoiceCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly CheckId CheckId;

        [NotNull]
        public readonly StyleChoice Choice;

        /// <summary>
        /// Stores the references unchanged. NotNull does not throw on null; it only guides static
        /// analysis.
        /// </summary>
        public DeleteStyleChoiceCommand(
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
