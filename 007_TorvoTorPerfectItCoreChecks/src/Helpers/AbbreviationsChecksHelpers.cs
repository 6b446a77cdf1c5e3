/*
 * Reads the abbreviation term-order preference from a two-dimensional settings table and builds
 * the fix text shown for abbreviation issues. The order lookup finds the cell that holds the term
 * location key, then compares the cells one and three columns to its right. The two text builders
 * choose a sentence by comparing the old and fix words with the issue's abbreviation.
 */
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class AbbreviationsChecksHelpers
    {
        public static bool GetAbbreviationTermOrderFromSettings(this string[,] settings)
        {
            // The result is false only when the key is found, the cell one column to the right
            // equals Before, and the cell three columns to the right equals
            // AbbreviationLabelAfter. A missing key or any other combination gives true.
            return settings.GetIndexCoordinatesOf2dArrayElement(StyleOptionsAbbreviationsMap.TermLocationKey).Map(x =>
            {
                var (y, z) = x;

                if (settings != null)
                {
                    if (settings.ElementAtOrDefault(y, z + 1) == BeforeDefinitionPreferencesMap.Before &&
                        settings.ElementAtOrDefault(y, z + 3) ==
                        BeforeDefinitionPreferencesMap.AbbreviationLabelAfter)
                    {
                        return false;
                    }

                    if (settings.ElementAtOrDefault(y, z + 1) ==
                        BeforeDefinitionPreferencesMap.AbbreviationLabel)
                    {
                        settings.ElementAtOrDefault(y, z + 3);

                        return true;
                    }

                    return true;
                }

                return true;
            }).IfNone(true);
        }
        public static string AbbreviationsUsedBeforeDefinitionFixDescriptionText(this Issue issue,string oldWord,string fixWord)
        {
            // The old word is named only when it differs from the abbreviation. When the old word
            // is the abbreviation itself, only the spelled-out form is shown.
            return oldWord != issue.AbbreviationText
                ? $"Spell out '<strong>{oldWord}</strong>' as '<strong>{fixWord}</strong>'."
                : $"Spell out '<strong>{fixWord}</strong>'."; 
        }

        public static string AbbreviationsNotUsedFixDescriptionText(this Issue issue, string oldWord, string fixWord)
        {
            // The 'Change' wording is used only when oldWord contains the abbreviation and fixWord
            // is not the abbreviation. Otherwise the plain spell-out sentence is used.
            return oldWord.SafeContains(issue.AbbreviationText) && fixWord != issue.AbbreviationText
                ? $"Change '<strong>{issue.AbbreviationText}</strong>' to '<strong>{fixWord}</strong>'."
                : $"Spell out '<strong>{fixWord}</strong>'.";
        }
    }
}
