/*
 * Holds the open and close quote and guillemet strings as mutable public fields.
 */
using Microsoft.Office.Interop.Word;
using PerfectIt.Shared.Extensions;


namespace PerfectIt.Word.Services
{
    internal struct QuoteSymbols
    {
        public string openQuote;
        public string closeQuote;
        public string openGuillemet;
        public string closeGuillemet;
    }
}
