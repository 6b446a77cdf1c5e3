namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    public sealed partial class ExceptTerms
    {
        /// <summary>
        /// Markers in instruction text after which except terms follow as quoted strings, as
        /// ExceptTermsHelpers writes them (" -except for ", " -except before ", " -except after ");
        /// StyleInstructionsExceptTermsExtensions moves them out of the instructions.
        /// </summary>
        public const string ExceptText = "-except for";
        public const string ExceptTermsText = "-except terms";
        public const string ExceptIfStart = "-except before";
        public const string ExceptIfEnd = "-except after";
    }
}
