/*
 * Decides which fix controls the working area offers for a check type: whether one result gets a
 * fix button, and whether a fix-all action is enabled. Both methods are pure lookups against known
 * check types, with no shared state, so they can be called in any order.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Pack.FormattingChecks.Checks;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.Utilities;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace PerfectIt.Helpers
{
    static partial class WorkingAreaHelpers
    {
        public static bool ShowFixButton(CheckType checkType, int locationNumber, string locationText, string fixText, string currentText, int useType)
        {
            // A null check type, and checks whose results are only flagged for review, get no
            // button.
            if (checkType is null || checkType == CheckTypes.EditorialComments || checkType == CheckTypes.TableTitlesMissing || checkType == CheckTypes.WarningWords
                || checkType == CheckTypes.LongSentences || checkType == CheckTypes.LongQuotes || checkType == CheckTypes.OpenBrackets || checkType == HeadingsWithoutStyle.CheckType
                || checkType == BulletFormatting.CheckType || checkType == NumberedListFormatting.CheckType)
            {
                return false;
            }
            else if (checkType == CheckTypes.Wildcards)
            {
                // A wildcard result can only be fixed when it has a replacement text.
                return (fixText.IsNotEmpty());
            }
            else if (checkType == CheckTypes.AbbrevUsedOnlyOnce)
            {
                return false;
            }
            else if (checkType == CheckTypes.AbbrevDefinedTwice || checkType == CheckTypes.AbbrevNotUsed)
            {
                // The first occurrence has locationNumber 0 and keeps its button hidden, so only
                // later occurrences offer a fix.
                return locationNumber != 0;
            }
            else if (checkType == CheckTypes.Italics)
            {
                // The button is hidden only when both hold: this is the first location and the
                // preference is FirstUseButFirstUseRight. For example, location 0 with any other
                // preference still shows it.
                return locationNumber != 0 || useType != (int)ItalicsPreferenceTypes.FirstUseButFirstUseRight;
            }
            else if (checkType == HeadingsWithModifiedFormat.CheckType)
            {
                // Once the status text reads "Fixed" or "Changed", the heading is treated as
                // handled and the button disappears.
                return currentText != "Fixed" && currentText != "Changed";
            }

            // Any check type not matched above shows the button by default.
            return true;
        }

        /// <summary>
        /// Unlike ShowFixButton, this ignores location and text, so Italics and Wildcards get
        /// fix-all even where a single result has no button.
        /// </summary>
        public static bool ActivateFixAll(this CheckType checkType)
        {
            if (checkType == CheckTypes.HyphenationSpaces || checkType == CheckTypes.HyphenationWords || checkType == CheckTypes.EnDashSpaces || checkType == CheckTypes.EnDashHyphens
                || checkType == CheckTypes.CompoundWords || checkType == CheckTypes.Italics || checkType == CheckTypes.Superscript || checkType == CheckTypes.IntlSpelling
                || checkType == CheckTypes.NumCharacters || checkType == CheckTypes.CommonTypos || checkType == CheckTypes.PreferredSpelling || checkType == CheckTypes.Accents
                || checkType == CheckTypes.StylePoints || checkType == CheckTypes.ConfusedWords || checkType == CheckTypes.Wildcards || checkType == CheckTypes.Contractions
                || checkType == CheckTypes.AbbrevInTwoForms || checkType == CheckTypes.AbbrevDefinedTwice || checkType == CheckTypes.AbbrevNotUsed || checkType == CheckTypes.CapOfPhrases
                || checkType == CheckTypes.CapOfHeadings || checkType == CheckTypes.CapInTbls || checkType == CheckTypes.BulletPuncWithinAList
                || checkType == CheckTypes.PuncWithinANoList || checkType == CheckTypes.BulletCapWithinAList || checkType == CheckTypes.CapWithinANoList
                || checkType == CheckTypes.TablePunc || checkType == CheckTypes.OxfordComma || checkType == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType)
                return true;

            // Unlisted types, including null, never enable fix-all.
            return false;
        }
    }
}
