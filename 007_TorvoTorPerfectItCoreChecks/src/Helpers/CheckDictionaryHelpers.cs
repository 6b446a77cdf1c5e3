/*
 * Reads one number from a per-check table of arrays, giving 0 instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class CheckDictionaryHelpers
    {
        public static int SafeGet(this Dictionary<CheckId, int[]> dictionary,CheckId checkId,int index)
        {
            // The check id's number picks the entry by its position in the dictionary, not by its
            // key. A null anywhere along the way gives 0.
            return dictionary?.ElementAtOrDefault((int) checkId).Value?.ElementAtOrDefault(index) ?? default(int);
        }
    }
}
