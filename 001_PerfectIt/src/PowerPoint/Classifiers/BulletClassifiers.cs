/*
 * Marks slices that carry bullet metadata as bullets. The public draft-level BulletClassifier
 * passes the private slice-level overload to FilterAndProcessDraft.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Bullets;
using TorvoTor.Logging;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Styles.Database;
using TorvoTor.PerfectIt.Core.Application;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    ///     An implementation of <see cref="Classifiers.Classifier" /> that
    ///     detects bullets.
    /// </summary>
    public static class BulletClassifiers
    {
        private static Option<BulletMarker> GetBulletMarker(this ConstrainedSlice<TextBlockMarker> slice)
        {
            return ConstrainedSlice<TextBlockMarker>.metadataItem<BulletMarker>().Get(slice);
        }

        private static ConstrainedSlice<TextBlockMarker> BulletClassifier(ConstrainedSlice<TextBlockMarker> slice)
        {
            // A slice without a BulletMarker comes back as it is, so slices of other kinds pass
            // through untouched.
            return slice.GetBulletMarker().Match(marker => slice.WithTextBlockType(TextBlockTypeCon.Bullet()), () => slice);
        }
        
        public static Draft BulletClassifier(Draft draft)
        {
            // A null draft yields Draft.Empty instead of failing, so this can sit anywhere in a
            // classifier chain.
            return draft == null ? Draft.Empty : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, BulletClassifier);
        }
    }
}
