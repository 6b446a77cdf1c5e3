/*
 * Composes the slice's AbstractMetadata item optic with that item's isAbstract lens, giving one
 * Optional through which IsAbstract reads and WithIsAbstract sets the abstract flag.
 */
using TorvoTor.Optics;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;
using static TorvoTor.Optics.OptionalComposition;

namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    public static class ConstrainedSliceOptics
    {
        public static Optional<ConstrainedSlice<TMarker>, bool> isAbstract<TMarker>()
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<AbstractMetadata>()
                .Compose(AbstractMetadata.isAbstract.ToLens());
        }
    }
}
