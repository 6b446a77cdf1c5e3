namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Numbers of the legacy test types named in switch statements. Their numbers are not in the first commit: each takes its own number above the built-in check numbers of GlobalVar and the legacy CheckTypeId numbers.
    /// </summary>
    public static class TestTypes
    {
        public const int AusRefDuplicateYear = 2001;
        public const int AusRefEtAlItalicized = 2002;
        public const int AusRefdTabDash = 2003;
        public const int CapitalisedHeading = 2004;
        public const int DoubleNumberedBulletedNoPuncWithLegalWriting = 2005;
        public const int DoubleNumberedBulletedNoPuncWithStyleGuide = 2006;
        public const int DoubleTablePunctuationWithLegalWriting = 2007;
        public const int DoubleTablePunctuationWithStyleGuide = 2008;
        public const int UncapitalisedHeading = 2009;
    }
}
