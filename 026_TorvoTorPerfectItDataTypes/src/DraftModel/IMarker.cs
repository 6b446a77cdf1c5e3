namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Marks the metadata keys (row numbers, text frames, table cells, list markers ...) that can
    /// constrain a ConstrainedSlice.
    /// </summary>
    public interface IMarker
    {
    }
}
