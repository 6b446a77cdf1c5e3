/*
 * Returns the options XML title, with a possessive prefix when the flag is true.
 */
namespace TorvoTor.PerfectIt.Core
{
    public static class ProgramProperties
    {
        public static string PerfectItName(bool solriza)
        {
            return (solriza)
                ? "Solriza's PerfectIt Options XML"
                : "PerfectIt Options XML";
        }
    }
}
