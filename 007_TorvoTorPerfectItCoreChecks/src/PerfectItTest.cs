/*
 * Base class for one proofreading check. It turns a legacy result table (TestData) into an Issue,
 * either as per-paragraph locations or as one summary row, and fills in texts, counts and style
 * tips. Subclasses supply the fix and option strings and may override hooks for filtering, extra
 * locations, casing and validation. MatchCapitalization makes a suggested word follow the casing
 * of the word it replaces, and its rules depend on CheckType.Id. Progress is reported through
 * OnProgressUpdated, which is raised only by UpdateProgress.
 */
using System.Collections.Generic;
using System.Linq;

using LanguageExt;

using TorvoTor.DataTypes;
using TorvoTor.Utilities;
using TorvoTor.Spelling;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public abstract class PerfectItTest
    {
        #region ProgressUpdateHandler delegate
        /// <summary>
        /// All four progress values default to 0, so a subclass can pass only the ones it uses.
        /// </summary>
        public delegate void ProgressUpdateHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);
        public event ProgressUpdateHandler OnProgressUpdated;
        #endregion

        private CheckType m_CheckType;
        public CheckType CheckType
        {
            get
            {
                return m_CheckType;
            }
            set
            {
                m_CheckType = value;
            }
        }

        /// <summary>
        /// A null checkType becomes CheckType.Empty, so after construction CheckType is non-null
        /// unless the setter later assigns null.
        /// </summary>
        protected PerfectItTest(CheckType checkType)
        {
            CheckType = checkType ?? CheckType.Empty;
        }

        /// <summary>
        /// Traces entry to the calling method with its argument names and values, and its leave when disposed.
        /// </summary>
        protected System.IDisposable EnterExit(params object[] namesAndValues) =>
            TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(GetType()).TraceEnterAndLeave(new System.Diagnostics.StackFrame(1).GetMethod()?.Name, namesAndValues);

        private string m_Text;
        public string InputText
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

        private StyleResults m_style;
        public StyleResults StyleData
        {
            get
            {
                return m_style;
            }
            set
            {
                m_style = value;
            }
        }

        public abstract string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, int locationIndex);
        public abstract string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, string fixWord);
        public abstract string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue, string oldWord, string fixWord);
        public abstract string GetResultSummaryString(Issue issue);
        /// <summary>
        /// The base check asks for no minimum number of spelling variations.
        /// </summary>
        public virtual int MinSpellingVariations => 0;
        public virtual string GetResultSummaryExamples(Issue textResult, string[,] data) { return string.Empty; }

        /// <summary>
        /// By default no location is extra. ProcessBasedOnParagraphTest asks the issue's own check
        /// type for this answer, which decides between the main and extra location lists.
        /// </summary>
        public virtual bool IsExtraLocation(TestData oldResult, int oldArrayIndex) { return false; }

        /// <summary>
        /// The fixes of an issue that the spelling service accepts. A check that builds no such fixes yields none.
        /// </summary>
        public virtual IEnumerable<Legacy.TestResultCompilation> GetSpellingFixedResults(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, bool justCheckIfFixable)
        {
            return Enumerable.Empty<Legacy.TestResultCompilation>();
        }

        public virtual string MatchCapitalization(string oldWord, string newWord) {
            // Set only for SpellingEitherOr when the old word has accents and the new one does
            // not. That case then skips the per-character copy below and goes to the whole-word
            // casing branch.
            var bChangeApostrophe = false;
            if (CheckType.Id == KnownCheckTypeIds.SpellingEitherOr)
                if (oldWord.ContainsAccents())
                    if (!newWord.ContainsAccents())
                        bChangeApostrophe = true;
            // Same-length words copy case letter by letter. For old "Grey" and new "gray", 'G' is
            // uppercase and gives "G", then "ray" follows the lowercase letters, so the result is
            // "Gray". Where the old letter is a foreign lower or upper letter, the old letter
            // itself is kept instead of the new one.
            if ((newWord.Length == oldWord.Length) && (CheckType.Id != KnownCheckTypeIds.Hyphen5) && (!bChangeApostrophe))
            {
                var strNewWord = string.Empty;
                for (var i = 0; i < oldWord.Length; i++)
                {
                    var oChar = oldWord[i];
                    if (oChar.IsUppercase()) strNewWord += newWord.Substring(i, 1).ToUpper();
                    else if (oChar.IsLowercase()) strNewWord += newWord.Substring(i, 1).ToLower();
                    else if (oChar.IsLowerCaseForeign()) strNewWord += oChar.ToForeignLower();
                    else if (oChar.IsUpperCaseForeign()) strNewWord += oChar.ToUpperForeign();
                    else strNewWord += newWord.Substring(i, 1).ToLower();  //defaults to lower?
                }
                newWord = strNewWord;
            }
            else if ((CheckType.Id == KnownCheckTypeIds.Hyphen1) || (CheckType.Id == KnownCheckTypeIds.Hyphen2) || (CheckType.Id == KnownCheckTypeIds.Hyphen4) || (CheckType.Id == KnownCheckTypeIds.Hyphen3))
            {
                // Hyphen checks 1–4. An all-lower or all-upper old word forces the same case on
                // the whole new word. Mixed case is handled only when the lengths differ by one or
                // two, so other differences return newWord unchanged.
                if (oldWord.ToLower() == oldWord)
                    newWord = newWord.ToLower();
                else if (oldWord.ToUpper() == oldWord)
                    newWord = newWord.ToUpper();
                else
                {
                    var lenDiff = newWord.Length - oldWord.Length;
                    if ((lenDiff == 1) || (lenDiff == -1))
                    {
                        if ((newWord.IndexOf("^", System.StringComparison.Ordinal) == -1) && (oldWord.IndexOf("^", System.StringComparison.Ordinal) == -1))
                        {
                            // Hyphen3 is skipped when the old word has a curly apostrophe and the
                            // new one has a hyphen.
                            if (CheckType.Id != KnownCheckTypeIds.Hyphen3 || (!((oldWord.IndexOf("’", System.StringComparison.Ordinal) > -1) && (newWord.IndexOf("-", System.StringComparison.Ordinal) > -1))))
                            {
                                // If the old word has no hyphen, the old word is rebuilt with a
                                // hyphen where the new word has one. For old "Email" and new
                                // "e-mail", the index is 1, giving "E" + "-" + "mail" = "E-mail".
                                // Otherwise the hyphens are removed and everything after the first
                                // letter is lowered, so "E-Mail" becomes "Email".
                                var intItem = oldWord.IndexOf("-", System.StringComparison.Ordinal);
                                if (intItem == -1)
                                {
                                    intItem = newWord.IndexOf("-", System.StringComparison.Ordinal);
                                    newWord = oldWord.Substring(0, intItem) + "-" + oldWord.Substring(intItem, oldWord.Length - intItem);
                                }
                                else
                                {
                                    newWord = oldWord.Replace("-", string.Empty);
                                    newWord = newWord.Substring(0, 1) + newWord.Substring(1, newWord.Length - 1).ToLower();
                                }
                            }
                        }
                    }
                    else if ((lenDiff == 2) || (lenDiff == -2))
                    {
                        if ((newWord.IndexOf("^", System.StringComparison.Ordinal) == -1) && (oldWord.IndexOf("^", System.StringComparison.Ordinal) == -1))
                        {
                            // For a length difference of two, only one hyphen is inserted, at the
                            // new word's first hyphen. When the old word has hyphens, they are all
                            // removed: "Re-Co-Op" becomes "ReCoOp" and then "Recoop".
                            var int2 = oldWord.IndexOf("-", System.StringComparison.Ordinal);
                            if (int2 == -1)
                            {
                                int2 = newWord.IndexOf("-", System.StringComparison.Ordinal);
                                newWord = oldWord.Substring(0, int2) + "-" + oldWord.Substring(int2, oldWord.Length - int2);
                            }
                            else
                            {
                                newWord = oldWord.Replace("-", string.Empty);
                                newWord = newWord.Substring(0, 1) + newWord.Substring(1, newWord.Length - 1).ToLower();
                                int2 = oldWord.LastIndexOf("-", System.StringComparison.Ordinal);
                                if ((int2 > -1) && (int2 != oldWord.IndexOf("-", System.StringComparison.Ordinal)))
                                    newWord = newWord.Substring(0, 1) + newWord.Substring(1, newWord.Length - 1).ToLower();
                            }
                        }
                    }
                }
            }
            else if ((CheckType.Id == KnownCheckTypeIds.SpellingAcronym) || (CheckType.Id == KnownCheckTypeIds.Capitalization) || (CheckType.Id == KnownCheckTypeIds.SpellingEitherOr) || (CheckType.Id == KnownCheckTypeIds.ForeignCapitalization) || (CheckType.Id == KnownCheckTypeIds.Hyphen5))
            {
                // if the casing of the whole word is lower or upper, we can just do that
                if (oldWord.ToLower() == oldWord)
                    newWord = newWord.ToLower();
                else if (oldWord.ToUpper() == oldWord)
                    newWord = newWord.ToUpper();
                else
                {
                    // A word reaching here is mixed case, so it has at least two characters and
                    // oldWord[1] exists. The first letter follows the old first letter's case. An
                    // uppercase second letter makes the rest uppercase. A length change makes the
                    // rest lowercase.
                    var strFirst = oldWord[0].IsUppercase() ? newWord.Substring(0, 1).ToUpper() : newWord.Substring(0, 1).ToLower();
                    if (oldWord[1].IsUppercase())
                        newWord = strFirst + newWord.Substring(1, newWord.Length - 1).ToUpper();
                    else if (newWord.Length != oldWord.Length)
                        newWord = strFirst + newWord.Substring(1, newWord.Length - 1).ToLower();
                    else
                    {
                        // For equal lengths, a letter that matches apart from case keeps the old
                        // letter, and a different letter takes the new one. Old "McKay" and new
                        // "mckay" give "M", then 'c' and 'K' from the old word, so "McKay".
                        for (var i = 1; i < oldWord.Length; i++)
                        {
                            if (newWord.Substring(i, 1).ToUpper() == oldWord.Substring(i, 1).ToUpper())
                                strFirst += oldWord.Substring(i, 1);
                            else
                                strFirst += newWord.Substring(i, 1);
                        }
                        newWord = strFirst;
                    }
                }
            }
            else if ((newWord.Substring(0, 1).ToUpper() == oldWord.Substring(0, 1).ToUpper()))
            {
                // Only when both words start with the same letter ignoring case. If the old first
                // letter is uppercase (or not a letter), an all-lowercase new word is capitalised
                // when the old word's tail is lowercase: old "Colour" and new "color" give
                // "Color".
                if (oldWord.Substring(0, 1).ToUpper() == oldWord.Substring(0, 1))
                {
                    if (newWord.Length > 1 && (newWord.ToLower() == newWord) && (oldWord.Substring(1, oldWord.Length - 1).ToLower() == oldWord.Substring(1, oldWord.Length - 1)))
                        newWord = newWord.Substring(0, 1).ToUpper() + newWord.Substring(1, newWord.Length - 1);
                }
                else if (CheckType.Id == KnownCheckTypeIds.SpellingHyphen)
                {
                    // SpellingHyphen goes the other way. A title-cased new word is lowered when
                    // the old word is all lowercase.
                    if ((oldWord.ToLower() == oldWord) && (newWord.Length > 1) && (newWord.Substring(0, 1).ToUpper() == newWord.Substring(0, 1)) && (newWord.Substring(1, newWord.Length - 1).ToLower() == newWord.Substring(1, newWord.Length - 1)))
                        newWord = newWord.ToLower();
                }
            }

            return newWord;
        }

        /// <summary>
        /// Overrides and the detailed explanation are read at oldArrayIndex. A missing override or
        /// explanation gives null or ParsedDetailedExplanation.Empty rather than failing.
        /// </summary>
        public virtual Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            newResult.TestType = CheckType;
            newResult.CheckNameOverride = oldResult.CheckNameOverride?.ElementAtOrDefault(oldArrayIndex);
            newResult.CheckDescriptionOverride = oldResult.CheckDescriptionOverride?.ElementAtOrDefault(oldArrayIndex);

            newResult.DetailedExplanation = DetailedExplanationHelpers
                .GetDetailedExplanationFromResults(oldResult.TestType.Id, oldResult.arrResultsString, oldResult.arrResultsCount, oldArrayIndex)
                .Apply(DetailedExplanationHelpers.BuildDetailedExplanation)
                .IfNone(ParsedDetailedExplanation.Empty);

            // Paragraph-based checks turn every matching row of the table into a location. Other
            // checks read the single row oldArrayIndex as counts and texts.
            if (CheckType.BasedOnParagraph)
            {
                ProcessBasedOnParagraphTest(newResult, oldResult);
            } else {
                ProcessNormalTest(newResult, oldResult, oldArrayIndex);
            }

            // Found means at least one main location. The paragraph branch assigns no count
            // itself.
            newResult.ResultIsFound = newResult.MainLocationsCount > 0;
            return newResult;
        }

        private void ProcessBasedOnParagraphTest(Issue i, TestData s)
        {
            // Each row of arrResultsCount is one paragraph. Column 0 holds the group the paragraph
            // belongs to, and the row index becomes the paragraph number.
            for (int t1 = 0; t1 <= s.arrResultsCount.GetUpperBound(0); t1++)
            {
                if (s.arrResultsCount[t1, 0] != i.ClassicGroupNumber)
                    continue;

                i.ParagraphNumbers.Add(t1);
                var x = new Location
                {
                    ParagraphNumber = t1,
                    OriginalText = s.arrResultsString[t1, 0] ?? string.Empty
                };

                // The issue's own check type answers IsExtraLocation, falling back to an
                // UnimplimentedTest when it has no implementation.
                bool isExtra = i.TestType
                    .GetPerfectItTest()
                    .IfNone(new UnimplimentedTest(i.TestType))
                    .IsExtraLocation(s, t1);

                if (!isExtra)
                {
                    // A reverse location needs CheckReverse and equal values in count columns 1
                    // and 2. For example, a row [5, 2, 2] in group 5 with CheckReverse set and not
                    // extra goes to ReverseLocations. With [5, 2, 3] it would go to MainLocations.
                    if (i.CheckReverse && s.arrResultsCount[t1, 1] == s.arrResultsCount[t1, 2])
                    {
                        i.ReverseLocations.Add(x);
                    }
                    else
                    {
                        i.MainLocations.Add(x);
                    }
                }
                else if (i.CheckReverse && s.arrResultsCount[t1, 1] == s.arrResultsCount[t1, 2])
                {
                    i.ExtraReverseLocations.Add(x);
                }
                else
                {
                    i.ExtraMainLocations.Add(x);
                }
            }
        }

        private void ProcessNormalTest(Issue i, TestData s, int t)
        {
            // Row t holds the main count and text in column 0 and the reverse count and text in
            // column 1. Missing texts become empty strings, so the uppercase copies and button
            // defaults are never null.
            i.RegexPattern = s.RegexPattern ?? string.Empty;
            i.MainLocationsCount = s.arrResultsCount.ElementAtOrDefault(t, 0);
            i.ReverseLocationsCount = s.arrResultsCount.ElementAtOrDefault(t, 1);
            i.GroupNumber = t;
            i.MainTextFound = s.arrResultsString.ElementAtOrDefault(t, 0) ?? string.Empty;
            i.MainTextFoundUCase = CaseConverters.ToUpper(i.MainTextFound);
            i.ReverseTextFound = s.arrResultsString.ElementAtOrDefault(t, 1) ?? string.Empty;
            i.ReverseTextFoundUCase = CaseConverters.ToUpper(i.ReverseTextFound);
            // The top option button starts as the reverse text and the bottom one as the main
            // text. GetMostLowercaseVersion may later lower them.
            i.DefaultTopOptionButtonText = i.ReverseTextFound;
            i.DefaultBottomOptionButtonText = i.MainTextFound;

            try
            {
                // A style comment exists only when the string table has at least three columns.
                // The column used is CheckType.StyleIndex, and its text is split into a style tip
                // and an exception text.
                if (s.arrResultsString.GetUpperBound(1) >= 2)
                {
                    string commentText = s.arrResultsString.ElementAtOrDefault(t, CheckType.StyleIndex) ?? string.Empty;
                    var tips = TextAdjuster.GetCommentAndException(commentText, string.Empty);
                    i.StyleTip = tips.Item1;
                    i.ExceptForText = tips.Item2;
                }
            }
            catch
            {
                // column might contain unexpected data. We'll just ignore it
            }

            // Bespoke issues keep an empty tip. Others fall back to the check type's general tip.
            if (!i.Bespoke && string.IsNullOrEmpty(i.StyleTip))
            {
                i.StyleTip = CheckType.StyleTip ?? string.Empty;
            }
        }

        /// <summary>
        /// The button texts are reset to the found texts, then lowered if a location shows a
        /// lowercase form. An exact lowercase location stops the scan. A location whose last
        /// character is not uppercase also lowers the text, and the scan goes on. For reverse text
        /// "NATO", a location "NATO" keeps "NATO", while "Nato" ends in 'o' and gives "nato".
        /// </summary>
        public virtual Issue GetMostLowercaseVersion(Issue newResult, bool includeReverse)
        {
            newResult.DefaultTopOptionButtonText = newResult.ReverseTextFound ?? string.Empty;
            newResult.DefaultBottomOptionButtonText = newResult.MainTextFound ?? string.Empty;
            var strReveseLower = newResult.DefaultTopOptionButtonText.ToLowerInvariant();
            var strMainLower = newResult.DefaultBottomOptionButtonText.ToLowerInvariant();
            //Look through reverse and mains to see if any of them are already set to lowercase
            foreach (Location i in newResult.ReverseLocations)
            {
                if (i.OriginalText == strReveseLower)
                {
                    newResult.DefaultTopOptionButtonText = strReveseLower;
                    break;
                }
                // Empty OriginalText is skipped, since Substring would throw.
                if (string.IsNullOrEmpty(i.OriginalText))
                    continue;
                var strText = i.OriginalText.Substring(i.OriginalText.Length - 1, 1);
                if (strText.ToLower() == strText)  //might still end in punctuation, but lower case
                {
                    newResult.DefaultTopOptionButtonText = strReveseLower;
                    //but we keep going iin case there is a complete lower ome
                    continue;
                }
            }
            // Main locations are scanned only when includeReverse is true. Reverse locations are
            // always scanned.
            if (includeReverse)
            {
                foreach (Location i in newResult.MainLocations)
                {
                    if (i.OriginalText == strMainLower)
                    {
                        newResult.DefaultBottomOptionButtonText = strMainLower;
                        break;
                    }
                    if (string.IsNullOrEmpty(i.OriginalText))
                        continue;
                    var strText = i.OriginalText.Substring(i.OriginalText.Length - 1, 1);
                    if (strText.ToLower() == strText)  //might still end in punctuation, but lower case
                    {
                        newResult.DefaultBottomOptionButtonText = strMainLower;
                        //but we keep going iin case there is a complete lower ome
                        continue;
                    }
                }
            }
            return newResult;
        }

        /// <summary>
        /// By default no location is dropped before grouping (false keeps it).
        /// </summary>
        public virtual bool FilterLocationBeforeGroup(TestData testResults, System.Text.RegularExpressions.Match oMatch, string strToTestUpper, ParagraphInfo paragraph, string paragraphText, ref ServerRangeBuilder serverRange)
        {
            return false;
        }

        /// <summary>
        /// A check may drop a location once its group is known; by default none is dropped (false keeps it).
        /// </summary>
        public virtual bool FilterLocationAfterGroup(TestData testResults, ref Issue issue, System.Text.RegularExpressions.Match oMatch, int itemResult, string objectText, string objectTextUCase, ParagraphInfo paragraph, string paragraphText, IStringCheckingService debugInfo, ref ServerRangeBuilder serverRange, ref LocationTypes searchType, ref bool serverCheck, ref string addValue)
        {
            return false;
        }

        public virtual int[] TransformParagraphsToTestSpecific(int[] paragraphTypes)
        {
            // A copy is returned, so an override can change its array without altering the
            // caller's. A null input throws.
            return paragraphTypes.Clone() as int[];
        }

        protected void UpdateProgress(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0)
        {
            // With no subscribers nothing happens.
            OnProgressUpdated?.Invoke(count, topValue, proportionOfBar, countDirect);
        }


        public virtual Validation<Failure, StyleChoice> Validate(StyleChoice choice)
        {
            // Each step runs only if the previous one succeeded. A search term is always required.
            // A replace term is required unless the choice is ignored. The same-terms check runs
            // on ignored choices too.
            return CommonValidators.ShouldHaveSearchTerm(choice)
            .Bind(i => i.Ignore ? i : CommonValidators.ShouldHaveReplaceTerm(i))
            .Bind(CommonValidators.ShouldNotHaveSameTerms);
        }

        public virtual Validation<Failure, StyleOption> Validate(StyleOption option)
        {
            // Options, custom options and fine tuning are accepted as they are unless a check
            // overrides these methods.
            return option;
        }

        public virtual Validation<Failure, StyleCustomOption> Validate(StyleCustomOption customOption)
        {
            return customOption;
        }

        public virtual Validation<Failure, StyleFineTuning> Validate(StyleFineTuning fineTuning)
        {
            return fineTuning;
        }
    }
}
