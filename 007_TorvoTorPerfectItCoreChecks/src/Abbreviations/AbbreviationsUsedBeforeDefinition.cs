using System;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using TorvoTor.PerfectIt.Core.Helpers;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    /// <summary>
    /// Flags an abbreviation that appears before the place where it is defined, and builds fix text
    /// that moves the definition to the first usage while keeping the original punctuation.
    /// </summary>
    public class AbbreviationsUsedBeforeDefinition : AbbreviationsBase
    {
        public AbbreviationsUsedBeforeDefinition() : base(Configuration.CheckTypes.AbbrevUsedBeforeDefinition) { }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsUsedBeforeDefinition));

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            using (log.TraceEnter(new Params { { nameof(spellingService), spellingService }, { nameof(locationType), locationType }, { nameof(draftData), draftData }, { nameof(textResult), textResult }, { nameof(oldWord), oldWord }, { nameof(locationIndex), locationIndex } }))
            {
                try
                {
                    //We need to work out if we need to return the word upon its first usage, otherwise we can just return it during a non-first mention as normal

                    //Get of version of the oldWord used in determining the fix
                    var oldWordUCase = oldWord.ToUpper();

                    //This makes it so the order of fixes works
                    var termOrderWhenFixed = StyleData != null && StyleData.Settings != null
                        ? AbbreviationsChecksHelpers.GetAbbreviationTermOrderFromSettings(StyleData.Settings)
                        : textResult.AbbreviationTermOrderWhenFixed;

                    //Get the main text that was found at the location (basically the term text itself (not the abbreviation))
                    var searchTextResultFoundText = GetSearchTextResultFoundText(textResult);

                    // Every location except the last is an early usage and gets the full term plus
                    // the bracketed form; the last location is the definition, so it is reduced
                    // back to the bare abbreviation.
                    if (locationIndex < textResult.MainLocations.Count - 1)
                    {
                        // In this check DefinitionText holds the abbreviation and the found text
                        // holds the term, so the bracket order below is built from these two
                        // strings.
                        var replaceText = textResult.DefinitionText;
                        // Both helpers run against the untouched found text, so the punctuation
                        // suffix is added to each side exactly once.
                        replaceText = GetInternalReplaceTextForEarlyUsage(oldWord, searchTextResultFoundText, replaceText);
                        searchTextResultFoundText = GetNormalSearchTextResultFoundTextForEarlyUsage(oldWord, searchTextResultFoundText);

                        // With AbbreviationTermAbbreviation the result reads like "ABC (Term)";
                        // otherwise it reads like "Term (ABC)".
                        if (termOrderWhenFixed == AbbreviationTermOrderWhenFixedOption.AbbreviationTermAbbreviation)
                        {
                            return searchTextResultFoundText + StringLookups.OPEN_BRACKET_TEXT + replaceText + StringLookups.CLOSE_BRACKET_TEXT;
                        }

                        return replaceText + StringLookups.OPEN_BRACKET_TEXT + searchTextResultFoundText + StringLookups.CLOSE_BRACKET_TEXT;
                    }

                    //We've found it, so lets fix it

                    //Support the case where the text contains the abbreviation, or just the term if we're looking for State and we see NSW
                    if (oldWordUCase.Contains(textResult.DefinitionText.ToUpper() + StringLookups.FULL_STOP_TEXT))
                    {
                        // The comparison is upper-cased on both sides, so "abc." still matches an
                        // abbreviation "ABC"; only the found text is returned, with the mark kept.
                        return searchTextResultFoundText + StringLookups.FULL_STOP_TEXT;
                    }
                    if (oldWordUCase.Contains(textResult.DefinitionText.ToUpper() + StringLookups.COMMA_TEXT))
                    {
                        return searchTextResultFoundText + StringLookups.COMMA_TEXT;
                    }
                    if (oldWordUCase.Contains(textResult.DefinitionText.ToUpper() + StringLookups.COLON_TEXT))
                    {
                        return searchTextResultFoundText + StringLookups.COLON_TEXT;
                    }
                    //Matching closing brackets etc will be handled via the calling function, but as long as we contain the letters of the term in order we'll replace
                    return GetNormalSearchTextResultFoundTextForEarlyUsage(oldWord, searchTextResultFoundText);
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the found text up to the term separator, or the whole text when there is no
        /// separator; a separator at the start gives an empty string.
        /// </summary>
        private static string GetSearchTextResultFoundText(Issue i)
        {
            //Condense truncated entries where NSW is crunched up with State like StateNSW.  We want to look to replace just NSW, not StateNSW
            if (!i.MainTextFound.Contains(StringLookups.ABBREVIATION_TERM_SEPARATOR))
            {
                return i.MainTextFound;
            }
            return i.MainTextFound.Substring(0, i.MainTextFound.IndexOf(StringLookups.ABBREVIATION_TERM_SEPARATOR));
        }

        /// <summary>
        /// Returns t with the first of comma, full stop or colon that follows s inside i, or t
        /// unchanged if none follows.
        /// </summary>
        private static string GetInternalReplaceTextForEarlyUsage(string i, string s, string t)
        {
            //Ensure the replacement term retains the punctuation of the original abbreviation
            //Check AB first, so it doesn't pick up ABC.  Quite possibly becomes an issue with commas too with comma lists, but correcting lists doesn't seem to work at all
            if (i.Contains(s + StringLookups.COMMA_TEXT))
            {
                return t + StringLookups.COMMA_TEXT;
            }
            if (i.Contains(s + StringLookups.FULL_STOP_TEXT))
            {
                return t + StringLookups.FULL_STOP_TEXT;
            }
            if (i.Contains(s + StringLookups.COLON_TEXT))
            {
                return t + StringLookups.COLON_TEXT;
            }
            return t;
        }

        /// <summary>
        /// Same suffix rule as GetInternalReplaceTextForEarlyUsage, applied to s, so the found text
        /// keeps the mark the fix would otherwise drop.
        /// </summary>
        private static string GetNormalSearchTextResultFoundTextForEarlyUsage(string i, string s)
        {
            //Keep the punctuation so that we don't remove it during fix
            //Check AB first, so it doesn't pick up ABC.  Quite possibly becomes an issue with commas too with comma lists, but correcting lists doesn't seem to work at all
            if (i.Contains(s + StringLookups.COMMA_TEXT))
            {
                return s + StringLookups.COMMA_TEXT;
            }
            if (i.Contains(s + StringLookups.FULL_STOP_TEXT))
            {
                return s + StringLookups.FULL_STOP_TEXT;
            }
            if (i.Contains(s + StringLookups.COLON_TEXT))
            {
                return s + StringLookups.COLON_TEXT;
            }
            return s;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (log.TraceEnter(new Params { { nameof(locationType), locationType }, { nameof(draftData), draftData }, { nameof(textResult), textResult }, { nameof(oldWord), oldWord }, { nameof(fixWord), fixWord } }))
            {
                try
                {
                    // This check shows no option button text.
                    return string.Empty;
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (log.TraceEnter(new Params { { nameof(locationType), locationType }, { nameof(locationIndex), locationIndex }, { nameof(draftData), draftData }, { nameof(textResult), textResult }, { nameof(oldWord), oldWord }, { nameof(fixWord), fixWord } }))
            {
                try
                {
                    return textResult.AbbreviationsUsedBeforeDefinitionFixDescriptionText(oldWord, fixWord);
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            using (log.TraceEnter(new Params { { nameof(textResult), textResult } }))
            {
                try
                {
                    // MainLocationsCount counts the definition as well, so 4 locations report 3
                    // early uses; with a count of 1 the summary says 0.
                    int timesExclFirstAndLast = textResult.MainLocationsCount - 1;
                    // TIMES_TEXT is used only for counts above 1, so 0 and 1 both take TIME_TEXT.
                    return string.Format(Resources.AbbreviationChecksResources.AbbreviationChecksDescriptionsUsedBeforeDeclared, textResult.AbbreviationText, timesExclFirstAndLast, (timesExclFirstAndLast > 1) ? StringLookups.TIMES_TEXT : StringLookups.TIME_TEXT, textResult.DefinitionText);
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            using (log.TraceEnter(new Params { { nameof(newResult), newResult }, { nameof(oldResult), oldResult }, { nameof(oldArrayIndex), oldArrayIndex } }))
            {
                try
                {
                    base.WrapOldResult(newResult, oldResult, oldArrayIndex);
                    // The upper-case fields are filled from PreserveCaseAndRemoveTrailingDots, so
                    // they keep the original case and drop trailing dots.
                    newResult.MainTextFoundUCase = CaseConverters.PreserveCaseAndRemoveTrailingDots(newResult.MainTextFound);
                    newResult.ReverseTextFoundUCase = CaseConverters.PreserveCaseAndRemoveTrailingDots(newResult.ReverseTextFound);

                    // In this check slot 3 holds the abbreviation and slot 2 the definition;
                    // AbbreviationsUsedOnlyOnce reads them the other way round.
                    newResult.AbbreviationText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);
                    newResult.DefinitionText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2);
                    newResult.AllDefinitions = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 4);

                    //Turn off button text and style tip etc
                    WrapOldResultInternalPhrases(newResult, oldResult, oldArrayIndex);
                    // The blanking comes after WrapOldResultInternalPhrases so that call cannot
                    // put the button text or style tip back.
                    newResult.DefaultBottomOptionButtonText = string.Empty;
                    newResult.DefaultTopOptionButtonText = string.Empty;
                    newResult.StyleTip = string.Empty;

                    return newResult;
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }
    }
}
