/*
 * Marks slices that carry table-bullet metadata as bullets inside table cells. It works the same
 * way as the plain bullet classifier, with a different marker and block type. The draft-level
 * overload hands the private slice-level one to FilterAndProcessDraft.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.Database;
using TorvoTor.PerfectIt.Core.Application;
using TorvoTor.PerfectIt.DataTypes.Styles;
using static LanguageExt.Prelude;
using LanguageExt.Common;

using TorvoTor.Logging;
using System.Text.RegularExpressions;
using TorvoTor.Spelling;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    ///     An implementation of <see cref="Classifiers.Classifier" /> that
    ///     detects bullets in tables.
    /// </summary>
    public static class BulletInTableClassifiers
    {
        
        private static Option<BulletInTableMarker> GetBulletInTableMarker(this ConstrainedSlice<TextBlockMarker> slice)
        {
            return ConstrainedSlice<TextBlockMarker>.metadataItem<BulletInTableMarker>().Get(slice);
        }


        private static ConstrainedSlice<TextBlockMarker> BulletInTableClassifier(ConstrainedSlice<TextBlockMarker> slice)
        {
            // The resulting type nests a bullet cell kind inside the table type. A slice with no
            // BulletInTableMarker is returned as it is.
            return slice.GetBulletInTableMarker().Match(marker => slice.WithTextBlockType(TextBlockTypeCon.Table(TableCellTypeCon.Bullet())), () => slice);

        }
        
        public static Draft BulletInTableClassifier(Draft draft)
        {
            // A null draft gives Draft.Empty, matching the plain bullet classifier.
            return draft == null ? Draft.Empty : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, BulletInTableClassifier);
        }
    }
}
