/*
 * Returns a legacy style unchanged as a successful Either; this transform never produces a
 * Failure.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.Transforms.Legacy
{
    public static class PerfectIt2Transforms
    {
        public static Either<Failure, Style> Transform(Style style)
        {
            return style;
        }
    }
}
