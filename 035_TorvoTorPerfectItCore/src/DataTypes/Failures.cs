namespace TorvoTor.PerfectIt.DataTypes
{
    /// <summary>
    /// Failure messages shared by the draft helpers; written from the callers in
    /// Helpers/DraftHelpers.cs, which import it with using static.
    /// </summary>
    public static class Failures
    {
        /// <summary>
        /// The draft carries no DocumentMetadata, so its paragraph flags cannot be kept in step.
        /// </summary>
        public const string IncorrectDraftMetadataError = "The draft has no document metadata.";
    }
}
