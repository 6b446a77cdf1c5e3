/*
 * Returns the preference types that a custom option can set for a check type. Lists exist only for
 * compound words, italics and superscript.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

using JetBrains.Annotations;

using LanguageExt;


using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.Styles.Helpers
{
    [PublicAPI]
    public static class StyleCustomOptionHelpers
    {
        public static Lst<CheckPreferenceType> GetCheckPreferences(CheckType checkType)
        {
            // Any other check type gets an empty list rather than null, so callers can enumerate
            // the result without checking.
            if (checkType == CheckTypes.CompoundWords)
                return CheckPreferenceTypes.CompoundWordsStylePreferences;
            else if (checkType == CheckTypes.Italics)
                return CheckPreferenceTypes.ItalicsStylePreferences;
            else if (checkType == CheckTypes.Superscript)
               return CheckPreferenceTypes.SuperscriptStylePreferences;
            else
                return Lst<CheckPreferenceType>.Empty;
        }
    }
}
