namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Markers of the editorial comment check. Their texts are not in the first commit: each holds a placeholder made from its key.
    /// </summary>
    public static class LegacyConstants
    {
        public const string Comment_CheckingWordEndings = "LegacyConstants.Comment_CheckingWordEndings";
        public const string Comment_End = "LegacyConstants.Comment_End";
        public const string Comment_SingleEndings = "LegacyConstants.Comment_SingleEndings";
        public const string Comment_Start = "LegacyConstants.Comment_Start";
        public const string Comment_Start_Multi = "LegacyConstants.Comment_Start_Multi";
        public const string Comment_Start_Single_End = "LegacyConstants.Comment_Start_Single_End";
        public const string Comment_Start_Single_Front = "LegacyConstants.Comment_Start_Single_Front";
    }
}
