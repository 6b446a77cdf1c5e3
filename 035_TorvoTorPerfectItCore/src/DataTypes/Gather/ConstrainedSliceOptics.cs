namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    using TorvoTor.Optics;
    using TorvoTor.PerfectIt.DataTypes.DraftModel;

    /// <summary>
    /// Optics over slice metadata. Getting isAbstract yields None when the slice holds no
    /// AbstractMetadata, rather than false.
    /// </summary>
    public static class ConstrainedSliceOptics
    {
        /// <summary>
        /// Provides an optional that, when operated upon, gets or sets an indicator in
        /// the slice that marks it as an Abstract.
        /// </summary>
        /// <typeparam name="TMarker">A type of markers which identifies a slice.</typeparam>
        /// <returns>An optic that works on a class of types.</returns>
        public static Optional<ConstrainedSlice<TMarker>, bool> isAbstract<TMarker>()
            where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.metadataItem<AbstractMetadata>().Compose(AbstractMetadata.isAbstract.ToLens());
    }
}
