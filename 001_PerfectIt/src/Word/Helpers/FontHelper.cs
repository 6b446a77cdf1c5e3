/*
 * Decides whether two Word fonts would format text the same way by comparing them property by
 * property. The public overload checks the font's own attributes and then hands off to private
 * overloads for its borders and shading. The borders overload in turn compares each individual
 * border, so two fonts count as equivalent only when every level matches.
 */
using System.Linq;
using TorvoTor.PerfectIt.Interop.Word;
using Font = TorvoTor.PerfectIt.Interop.Word.Font;

namespace PerfectIt.Word.Helpers
{
    public static class FontHelper
    {
        /// <summary>
        /// Returns true only when every listed attribute matches. &amp;&amp; short-circuits, so
        /// comparison stops at the first difference and later properties, including borders and
        /// shading, are not read. Kerning, Size and Spacing are floating-point values and go
        /// through FloatingPointHelpers.AreEqual instead of ==.
        /// </summary>
        public static bool AreEquivalent(TorvoTor.PerfectIt.Interop.Word.Font a, TorvoTor.PerfectIt.Interop.Word.Font b)
        {
            return a.Name == b.Name && a.AllCaps == b.AllCaps && a.Animation == b.Animation && a.Bold == b.Bold &&
                a.Color == b.Color && a.DiacriticColor == b.DiacriticColor && a.DoubleStrikeThrough == b.DoubleStrikeThrough &&
                a.Emboss == b.Emboss && a.EmphasisMark == b.EmphasisMark && a.Engrave == b.Engrave && a.Hidden == b.Hidden &&
                a.Italic == b.Italic && TorvoTor.PerfectIt.Core.Helpers.FloatingPointHelpers.AreEqual(a.Kerning, b.Kerning) && a.Outline == b.Outline && a.Position == b.Position &&
                a.Scaling == b.Scaling && a.Shadow == b.Shadow && TorvoTor.PerfectIt.Core.Helpers.FloatingPointHelpers.AreEqual(a.Size, b.Size) &&
                a.SmallCaps == b.SmallCaps && TorvoTor.PerfectIt.Core.Helpers.FloatingPointHelpers.AreEqual(a.Spacing, b.Spacing) && a.StrikeThrough == b.StrikeThrough &&
                a.Subscript == b.Subscript && a.Superscript == b.Superscript && a.Underline == b.Underline && a.UnderlineColor == b.UnderlineColor &&
                AreEquivalent(a.Borders, b.Borders) && AreEquivalent(a.Shading, b.Shading);
        }

        /// <summary>
        /// Compares the collection-level settings first, including Count, and only then pairs up
        /// the individual borders with Zip and folds them into one result starting from true.
        /// Because Count is checked before Zip runs, both sides have the same number of borders
        /// when they are paired. Once the fold state is false, s &amp;&amp; skips the remaining
        /// per-border comparisons.
        /// </summary>
        private static bool AreEquivalent(TorvoTor.PerfectIt.Interop.Word.Borders a, TorvoTor.PerfectIt.Interop.Word.Borders b) =>
            a.AlwaysInFront == b.AlwaysInFront && a.Count == b.Count && a.DistanceFrom == b.DistanceFrom && a.Enable == b.Enable && a.EnableFirstPageInSection == b.EnableFirstPageInSection &&
            a.EnableOtherPagesInSection == b.EnableOtherPagesInSection && a.HasHorizontal == b.HasHorizontal && a.HasVertical == b.HasVertical && a.InsideColor == b.InsideColor &&
            a.InsideLineStyle == b.InsideLineStyle && a.InsideLineWidth == b.InsideLineWidth && a.JoinBorders == b.JoinBorders && a.OutsideColor == b.OutsideColor &&
            a.OutsideLineStyle == b.OutsideLineStyle && a.OutsideLineWidth == b.OutsideLineWidth && a.Shadow == b.Shadow && a.SurroundFooter == b.SurroundFooter &&
            a.SurroundHeader == b.SurroundHeader && a.Zip(b).Fold(true, (s, x) => s && AreEquivalent(x.Item1, x.Item2));

        private static bool AreEquivalent(TorvoTor.PerfectIt.Interop.Word.Border a, TorvoTor.PerfectIt.Interop.Word.Border b) =>

            a.Color == b.Color && a.ColorIndex == b.ColorIndex && a.Inside == b.Inside && a.LineStyle == b.LineStyle && a.LineWidth == b.LineWidth && a.Visible == b.Visible;

        /// <summary>
        /// Compares pattern colours both as colour values and as colour indexes, plus the texture.
        /// </summary>
        private static bool AreEquivalent(TorvoTor.PerfectIt.Interop.Word.Shading a, TorvoTor.PerfectIt.Interop.Word.Shading b) =>
            a.BackgroundPatternColor == b.BackgroundPatternColor && a.BackgroundPatternColorIndex == b.BackgroundPatternColorIndex && a.ForegroundPatternColor == b.ForegroundPatternColor &&
            a.ForegroundPatternColorIndex == b.ForegroundPatternColorIndex && a.Texture == b.Texture;
    }
}
