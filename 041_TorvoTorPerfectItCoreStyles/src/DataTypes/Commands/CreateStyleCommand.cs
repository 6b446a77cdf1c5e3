/*
 * Wraps one StyleDefinition in an immutable command whose LanguageExt Record base compares two
 * commands by their Style field.
 */
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class CreateStyleCommand : Record<CreateStyleCommand>
    {
        [NotNull]
        public readonly StyleDefinition Style;

        public CreateStyleCommand([NotNull] StyleDefinition style)
        {
            Style = style;
        }
    }
}
