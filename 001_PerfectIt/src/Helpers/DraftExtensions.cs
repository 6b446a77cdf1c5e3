using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;

namespace PerfectIt.Helpers
{
    public static class DraftExtensions
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(DraftExtensions));

        /// <summary>
        /// Gets a copy of this draft with a new source document text 
        /// </summary>
        /// <param name="value">The new source document text</param>
        /// <returns>A new draft</returns>
        public static Draft WithVstoDocumentText(this Draft data, string value)
        {
            // The optic sets the VstoDocumentText metadata item on the draft, which is then
            // returned.
            return DraftOptics.metadataItem<VstoDocumentText>().Set(data, VstoDocumentText.New(value));
        }
    }
}
