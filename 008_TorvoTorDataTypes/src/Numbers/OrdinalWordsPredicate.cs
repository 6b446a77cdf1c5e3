/*
 * Accepts the empty string, or non-null text that ContainsOrdinalWord approves and that
 * WithoutMatches reduces to nothing.
 */
using System;
using System.Collections.Generic;
using LanguageExt;
using LanguageExt.TypeClasses;
using static LanguageExt.Prelude;
using static TorvoTor.DataTypes.Numbers.NumberMaps;
using static TorvoTor.DataTypes.Numbers.OrdinalNumeralsPredicate;

namespace TorvoTor.DataTypes.Numbers
{
    public partial struct OrdinalWordsPredicate
        : Pred<string>
    {
        public bool True(string value)
        {
           return  value == string.Empty || (value is not null && ContainsOrdinalWord(value) && WithoutMatches(value).Length == 0);
        }

        private static string WithoutMatches(IEnumerable<string> match, string value)
        {
            // Entries nearer the end of the list are removed first; every occurrence of an entry
            // is removed, not only the first.
            return match.FoldBack(value, (val, existingVal) => val.Replace(existingVal, string.Empty));
        }
    }
}
