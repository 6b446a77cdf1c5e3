namespace PerfectIt.Services
{
    /// <summary>
    /// Written anew from its caller (QuoteFinder.Populate): the regular-expression parts built from a
    /// style's quote settings, for single/straight quotes and for double Arabic quotes.
    /// </summary>
    internal class QuoteRegexes
    {
        public string Start { get; set; }

        public string End { get; set; }

        public string StartDoubleArabic { get; set; }

        public string EndDoubleArabic { get; set; }
    }
}
