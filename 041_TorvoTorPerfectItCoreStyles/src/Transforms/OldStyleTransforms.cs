/*
 * Renames a style whose id is already in the available list by adding " Updated" to its name and
 * keeping its edition. For example, "House" edition 2 becomes "House Updated" edition 2. Any other
 * style is returned unchanged.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static ListExtensions;

namespace TorvoTor.PerfectIt.Core.Styles.Transforms
{
    public static class OldStyleTransforms
    {
        public static Either<Failure, StyleDefinition> Transform(Lst<StyleId> availableStyleIds, StyleDefinition style)
        {
            if (availableStyleIds.Any(s => s == style.Id))
            {
                return style.With(
                    id: new StyleId(style.Id.Name + " Updated", style.Id.Edition)
                );
            }

            return style;
        }
    }
}
