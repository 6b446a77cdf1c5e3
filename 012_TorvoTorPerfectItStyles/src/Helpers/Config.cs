using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    /// <summary>
    /// The markers that start an except clause in a rule's instructions, as ExceptTerms names them.
    /// </summary>
    internal static class Config
    {
        public const string ExceptInsensitive = ExceptTerms.ExceptText;
        public const string InstanceInsensitive = ExceptTerms.ExceptTermsText;
        public const string ExceptCaseInsensitive = ExceptTerms.ExceptIfStart;
        public const string InstanceCaseInsensitive = ExceptTerms.ExceptIfEnd;
    }
}
