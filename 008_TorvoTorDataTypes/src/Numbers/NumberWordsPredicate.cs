/*
 * Accepts the empty string, or non-null text that WithoutMatches reduces to nothing.
 */
using System.Collections.Generic;
using LanguageExt;
using LanguageExt.TypeClasses;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
    public partial struct NumberWordsPredicate:Pred<string>
    {
        public bool True(string value)
        {
            return value==string.Empty || (value is not null && WithoutMatches(value).Length==0);
        }

        private static string WithoutMatches(IEnumerable<string> match, string value)
        {
            // Folds from the last entry back, deleting every occurrence of each entry; with the
            // list ("one","two"), "twoone" becomes empty.
            return match.FoldBack(value, (val, existingVal) => val.Replace(existingVal, string.Empty));
        }
    }
}
