namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    public sealed partial class ExceptTerms
    {
        /// <summary>
        /// Markers in legacy instruction text after which the except terms follow, as quoted
        /// strings; StyleInstructionsExceptTermsExtensions moves them out of the instructions.
        /// </summary>
        public const string ExceptText = "Except:";
        public const string ExceptTermsText = "Except terms:";
        public const string ExceptIfStart = "Except if at start:";
        public const string ExceptIfEnd = "Except if at end:";
    }
}
