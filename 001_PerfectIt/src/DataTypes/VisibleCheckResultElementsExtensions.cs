/*
 * Maps a check type to the set of result-view elements shown for it, combined as flags with |.
 * Types are tested group by group with ==, and the first group that contains the type decides the
 * result; a type in no group gets None. Most types come from CheckTypes, while a few are read from
 * the CheckType member of a check class such as Ellipses.
 */
using System.Windows;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Pack.FormattingChecks.Checks;

namespace PerfectIt.DataTypes
{
    internal static class VisibleCheckResultElementsExtensions
    {
        /// <summary>
        /// Declared as an extension on CheckType, so callers can write
        /// checkType.GetVisibleCheckResultElements().
        /// </summary>
        public static VisibleCheckResultElements GetVisibleCheckResultElements(this CheckType checkType)
        {
            // This group offers both a main and a reverse option button; for example, Italics
            // yields MainOptionButton | ReverseOptionButton with no fix instructions.
            if (checkType == CheckTypes.HyphenationSpaces ||
                checkType == CheckTypes.HyphenationWords ||
                checkType == CheckTypes.EnDashSpaces ||
                checkType == CheckTypes.EnDashHyphens ||
                checkType == CheckTypes.IntlSpelling ||
                checkType == CheckTypes.Accents ||
                checkType == CheckTypes.NumCharacters ||
                checkType == CheckTypes.CompoundWords ||
                checkType == CheckTypes.Italics ||
                checkType == CheckTypes.Superscript ||
                checkType == CheckTypes.AbbrevInTwoForms ||
                checkType == CheckTypes.AbbrevWithTwoDefinitions ||
                checkType == CheckTypes.CapOfPhrases ||
                checkType == CheckTypes.CapOfHeadings ||
                checkType == CheckTypes.BulletPuncWithinAList ||
                checkType == CheckTypes.PuncWithinANoList ||
                checkType == CheckTypes.BulletCapWithinAList ||
                checkType == CheckTypes.CapWithinANoList ||
                checkType == CheckTypes.ConfusedWords ||
                checkType == CheckTypes.TablePunc ||
                checkType == CheckTypes.CapInTbls ||
                checkType == Ellipses.CheckType)
            {
                return VisibleCheckResultElements.MainOptionButton | VisibleCheckResultElements.ReverseOptionButton;
            }
            else if (checkType == CheckTypes.Contractions ||
                checkType == CheckTypes.CommonTypos ||
                checkType == CheckTypes.PreferredSpelling ||
                checkType == CheckTypes.OxfordComma ||
                checkType == CheckTypes.StylePoints)
            {
                // This group gets one option button plus fix instructions placed at the bottom;
                // OxfordComma, for example, returns these three flags together.
                return VisibleCheckResultElements.MainOptionButton | VisibleCheckResultElements.DisplayFixInstructions | VisibleCheckResultElements.FixInstructionsAtBottom;
            }
            else if (checkType == CheckTypes.AbbrevUsedBeforeDefinition ||
                checkType == CheckTypes.AbbrevDefinedTwice ||
                checkType == CheckTypes.AbbrevWithoutDefinitions ||
                checkType == CheckTypes.AbbrevNotUsed ||
                checkType == CheckTypes.AbbrevUsedOnlyOnce ||
                checkType == CheckTypes.TableTitlesConsistency ||
                checkType == CheckTypes.TableBoxFigureOrder ||
                checkType == CheckTypes.TableTitlesMissing ||
                checkType == CheckTypes.EditorialComments ||
                checkType == CheckTypes.OpenBrackets ||
                checkType == CheckTypes.WarningWords ||
                checkType == CheckTypes.Wildcards ||
                checkType == CheckTypes.LongSentences ||
                checkType == CheckTypes.LongQuotes ||
                checkType == HeadingsWithoutStyle.CheckType ||
                checkType == HeadingsWithModifiedFormat.CheckType ||
                checkType == BulletFormatting.CheckType ||
                checkType == NumberedListFormatting.CheckType
                )
            {
                // This group shows only fix instructions and no option buttons. It covers the
                // listed abbreviation and table checks, several text checks, and four check
                // classes read through their CheckType member.
                return VisibleCheckResultElements.DisplayFixInstructions;
            }

            // Reached by every check type not listed above, which then shows none of these
            // elements.
            return VisibleCheckResultElements.None;
        }
    }
}
