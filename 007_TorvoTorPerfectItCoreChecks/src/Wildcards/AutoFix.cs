using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    public class AutoFix : WildcardsBase
    {
        public AutoFix() : base(Configuration.CheckTypes.AutoFix) { }

        /// <summary>
        /// The first fix of the found text that the spelling service accepts; empty when there is none.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord,
            int locationIndex)
        {
            return GetSpellingFixedResults(spellingService, locationType, draftData, textResult, false).Select(r => r.FixWord).FirstOrDefault() ?? string.Empty;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            return fixWord;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, Int32 locationIndex, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord,
            string fixWord)
        {
            return string.IsNullOrEmpty(fixWord) ? string.Empty : "Replace with '" + fixWord + "'";
        }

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
