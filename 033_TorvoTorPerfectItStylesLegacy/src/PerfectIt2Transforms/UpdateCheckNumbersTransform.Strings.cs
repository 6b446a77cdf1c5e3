namespace TorvoTor.PerfectIt.Styles.Legacy.PerfectIt2Transforms
{
    // Key-based strings of UpdateCheckNumbersTransform left by the obfuscator; their texts are not part
    // of the source. No string is decoded: each member is a placeholder made from its key.
    public static partial class UpdateCheckNumbersTransform
    {
        private static readonly string CompoundExpressionRelatedProbab = "UpdateCheckNumbersTransform:CompoundExpressionRelatedProbab";

        private static readonly string CompoundExpressionRelatedBased = "UpdateCheckNumbersTransform:CompoundExpressionRelatedBased";
    }
}
