using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    public class AutoFix : WildcardsBase
    {
        /// <summary>
        ///     Wildcards won't work going from one token to multiple letters so we need to deal with it
        /// </summary>
        public override IEnumerable<Legacy.TestResultCompilation> GetSpellingFixedResults(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData,
            Core.DataTypes.Issue textResult, bool justCheckIfFixable)
        {
            // nothing there to fix
            if (string.IsNullOrEmpty(textResult.MainTextFound))
                yield break;

            // The found text is passed as both the pattern and the old word, so variations are
            // built from the match itself.
            foreach (var variation in ReverseWildCardTest(textResult.ReverseTextFound, textResult.MainTextFound, textResult.MainTextFound, spellingService, draftData,
                false))
            {
                yield return variation;
            }
        }
    }
}
