/*
 * Turns checker results into replacement text and into the labels shown for each choice. There are
 * two routes. BuildFixArray and BuildOptionButtonArray read the two-dimensional arrays in FixData,
 * indexed by result row and capture group, and switch on the numeric check-type id. BuildFixText
 * and BuildOptionText walk an Issue's location lists and pass each location to the test object
 * from CheckTypeExtensions.GetPerfectItTest. The label step reads what the fix step produced (the
 * fix array, or each location's FixText), so fixes must be built first. Both routes add
 * "~old=fix~" keys to FixData.preventDuplicates; a failure on one item is logged, sets
 * FixData.blnHitError, and processing continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;

using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// A class that builds the fix and fix description strings for use in the main panel.
    /// </summary>
    /// <seealso cref="TorvoTor.PerfectIt.Core.Services.IFixService" />
    public class Fix : Services.IFixService
    {
        /// <summary>
        /// Used as a regular expression: WildcardReplaceWord builds "^" + this value + "?$" to test
        /// whether the found word carries formatting. Regex metacharacters in the value therefore
        /// take effect, and the appended "?" makes only the value's final character optional.
        /// </summary>
        private const string FormattingPattern = "<formatting>";
        /// <summary>
        /// Regex pattern whose matches ConvertWordToAscii passes, one match at a time, to
        /// MatchExtensions.ConvertWordToAscii.
        /// </summary>
        private const string UnicodeCharactersPattern = "<unicode-characters>";
        /// <summary>
        /// Regex pattern whose matches ConvertWordToUnicode passes, one match at a time, to
        /// MatchExtensions.ConvertWordToUnicode.
        /// </summary>
        private const string ExtendedCharactersPattern = "<extended-characters>";
        /// <summary>
        /// A plain-text pair swapped with string.Replace in WildcardReplaceWord. The swap only
        /// happens when the replacement contains a repeat-count brace.
        /// </summary>
        private const string WildcardRangeFind = "<wildcard-range>";
        private const string WildcardRangeReplacement = "<wildcard-range-replacement>";
        /// <summary>
        /// SoftHyphenPattern through OtherDashPattern are regex patterns in the final Regex.Replace
        /// chain of WildcardReplaceWord. Each one turns a token in the replacement into one
        /// character or a short string, and the chain applies them in the order they are written
        /// there.
        /// </summary>
        private const string SoftHyphenPattern = "<soft-hyphen>";
        private const string SpecialCharacterPattern = "<special-character>";
        /// <summary>
        /// Passed as the replacement argument of Regex.Replace, where "$" sequences are read as
        /// substitution syntax rather than as literal text.
        /// </summary>
        private const string SpecialCharacterReplacement = "<special-character-replacement>";
        private const string SpacePattern = "<space>";
        private const string LineBreakPattern = "<line-break>";
        private const string PageBreakPattern = "<page-break>";
        private const string ColumnBreakPattern = "<column-break>";
        private const string TabPattern = "<tab>";
        private const string ParagraphPattern = "<paragraph>";
        private const string NonBreakingSpacePattern = "<non-breaking-space>";
        private const string EnDashPattern = "<en-dash>";
        private const string OtherDashPattern = "<other-dash>";
        /// <summary>
        /// This is the text inserted for OtherDashPattern. BuildOptionButtonArray also searches for
        /// it when it adds "(with spaces)" to Style Points dash labels.
        /// </summary>
        private const string OtherDash = "<other-dash-character>";
        /// <summary>
        /// Used by the Preferred en-dashing case of BuildFixArray. A fix that contains
        /// PreferredTrimMarker loses its last character, and a fix containing a full stop whose
        /// last two characters equal PreferredEndingPair gains a full stop.
        /// </summary>
        private const string PreferredTrimMarker = "<trim-marker>";
        private const string PreferredEndingPair = "<ending-pair>";
        /// <summary>
        /// Suffix markers for the symbol, prefix-whitelist, suffix-whitelist and spelling-variant
        /// cases. The upper-case forms are searched for in upper-cased text, and the lower-case
        /// forms are appended to the fix. The match is therefore case-insensitive, but the result
        /// is always written with the lower-case marker.
        /// </summary>
        private const string SuffixUpperA = "<SUFFIX-A>";
        private const string SuffixLowerA = "<suffix-a>";
        private const string SuffixUpperB = "<SUFFIX-B>";
        private const string SuffixLowerB = "<suffix-b>";
        private const string SuffixUpperC = "<SUFFIX-C>";
        private const string SuffixLowerC = "<suffix-c>";
        /// <summary>
        /// Joiners for the prefix-whitelist fix. The option text is one part, then PrefixSeparator,
        /// then the other part, then PrefixTerminator; which part comes first depends on the
        /// smart-case setting read for abbreviations.
        /// </summary>
        private const string PrefixSeparator = "<separator>";
        private const string PrefixTerminator = "<terminator>";

        /// <summary>
        /// Passed to HeaderCapsBase.ConvertCase for the capitalization cases, and to each test
        /// object's GetFixString in the location-based route.
        /// </summary>
        private readonly Spelling.ISpellingService spellingService;
        /// <summary>
        /// Receives the per-item error reports. Those errors are caught, so one bad result does not
        /// stop the rest of the results from being built.
        /// </summary>
        private readonly ILoggerService logger;
        /// <summary>
        /// Static, so one tracer serves every Fix instance. The public methods pair TraceEnter with
        /// TraceLeave through it and pass Stopwatch timestamps so the tracer can time each call.
        /// </summary>
        private static LoggerAdapter logWrap = LogManagerAdapter.GetLogger(typeof(Fix));

        /// <summary>
        /// Gets the <see cref="FixData"/> callers fill before passing it to the Build methods.
        /// </summary>
        public FixData Data { get; } = new FixData();

        /// <summary>
        /// Initializes a new instance of the <see cref="Fix"/> class.
        /// </summary>
        /// <param name="spellingService">a spelling service.</param>
        /// <param name="logger">a logger service.</param>
        public Fix(Spelling.ISpellingService spellingService, ILoggerService logger)
        {
            // Traces entry with both arguments before the null checks, so a null argument still
            // shows in the trace.
            logWrap.TraceEnter("Core.Checks.Fix - .ctor", null, new[] { "spellingService", "logger" }, new[] { spellingService, (object)logger });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Both dependencies are required. A null argument throws ArgumentNullException,
                // which the catch below traces and rethrows, so construction fails instead of
                // returning an instance missing a service.
                this.spellingService = spellingService ?? throw new ArgumentNullException(nameof(spellingService));
                this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                // The exception is traced as the call's result before being rethrown unchanged.
                // The same pattern guards every public method here.
                logWrap.TraceLeave("Core.Checks.Fix - .ctor", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - .ctor", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Returns the largest count in column iPosition of arrCountResults. The undo builders use
        /// it as the width of their arrays: column 0 for the main side, column 1 for the reverse
        /// side.
        /// </summary>
        private int GetMaxResults(FixData data, int iPosition)
        {
            int iMaxResults;
            iMaxResults = 0;
            // Scans rows 0 to GetUpperBound(0) - 1. For example, with four rows (upper bound 3) it
            // reads rows 0, 1 and 2; with one row the loop body never runs.
            for (int iSearchResult = 0; iSearchResult<data.arrCountResults.GetUpperBound(0); iSearchResult++)
            {
                if (data.arrCountResults[iSearchResult, iPosition] > iMaxResults)
                {
                    iMaxResults = data.arrCountResults[iSearchResult, iPosition];
                }
            }
            // Stays 0 when no scanned row holds a positive count, so a caller sizing an array from
            // it gets a zero-width second dimension.
            return iMaxResults;
        }
        
        /// <summary>
        /// Works out what capitalization the fix should use.
        /// </summary>
        /// <param name="checkType">the type of check being investigated.</param>
        /// <param name="strOldWord">the word being investigated.</param>
        /// <param name="strNewWord">the text to use as the fix.</param>
        public void MatchCapitalization(CheckType checkType, string strOldWord, ref string strNewWord)
        {
            // The incoming strNewWord is traced as well. The trace therefore shows the fix before
            // its case is changed, and the TraceLeave at the end shows it afterwards.
            logWrap.TraceEnter("Core.Checks.Fix - MatchCapitalization", null, new[] { "checkType", "strOldWord", "strNewWord" }, new[] { checkType, strOldWord, (object)strNewWord });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // When set, the per-character copy of case is skipped and the word-level rules for
                // the spelling types decide the result.
                bool blnLeaveCapitalisationAsIs;
                blnLeaveCapitalisationAsIs = false;

                // Only PreferredSpelling can set the flag: the old word has accents and the fix
                // has none. Copying case letter by letter across such a pair would line up the
                // wrong characters, so the word falls through to the spelling branch below.
                if (checkType == PreferredSpelling)
                {
                    if (strOldWord.ContainsAccents() && !strNewWord.ContainsAccents())
                    {
                        blnLeaveCapitalisationAsIs = true;
                    }
                }

                // When old and new have the same length, case is copied position by position from
                // the old word. For example, old "TEH" with new "the" gives "THE", and old "Teh"
                // gives "The". Accents checks skip this branch and go to the word-level rules
                // below.
                if (strNewWord.Length == strOldWord.Length && 
                    checkType != CheckTypes.Accents &&
                    !blnLeaveCapitalisationAsIs)
                {
                    string strText;
                    strText = string.Empty;

                    // strNewWord.Substring(iChar, 1) is in range for every iChar, because this
                    // branch requires both words to have the same length.
                    for (int iChar = 0; iChar < strOldWord.Length; iChar++)
                    {
                        char origChar;
                        origChar = strOldWord[iChar];

                        // IsUppercase and IsLowercase are tested before the foreign-letter tests,
                        // so the foreign branches only see characters the first two tests reject.
                        if (origChar.IsUppercase())
                        {
                            // ToUpper and ToLower here use the current culture, so locale casing
                            // rules apply to the copied letter.
                            strText = strText + (strNewWord.Substring(iChar, 1)).ToUpper();
                        }
                        else if (origChar.IsLowercase())
                        {
                            strText = strText + strNewWord.Substring(iChar, 1).ToLower();
                        }
                        else if (origChar.IsLowerCaseForeign())
                        {
                            // In both foreign branches the old word's own character is kept
                            // (re-cased), not the fix's character at that position. An accented
                            // letter in the old word therefore survives into the fix.
                            strText = strText + origChar.ToForeignLower().ToString();
                        }
                        else if (origChar.IsUpperCaseForeign())
                        {
                            strText = strText + origChar.ToUpperForeign().ToString();
                        }
                        else
                        {
                            // Characters with no case, such as digits or punctuation in the old
                            // word, give the fix's character in lower case.
                            strText = strText + strNewWord.Substring(iChar, 1).ToLower();
                        }
                    }

                    // The rebuilt string replaces the caller's value through the ref parameter.
                    // This is the only output of the method.
                    strNewWord = strText;
                }
                // Hyphenation and en-dash.
                else if (checkType == HyphenationSpaces || 
                    checkType == HyphenationWords || 
                    checkType == EnDashSpaces || 
                    checkType == EnDashHyphens)
                {
                    int iDifferenceInLength;
                    // Positive when the fix is longer. For example, old "email" (5) and new
                    // "e-mail" (6) give 1; the reverse pair gives -1.
                    iDifferenceInLength = strNewWord.Length - strOldWord.Length;

                    // If there is only one additional dash/space.
                    if (iDifferenceInLength == 1 || iDifferenceInLength == -1)
                    {
                        // If the old and the fix differ by a space, or an en-dash is swapped for a hyphen, leave the fix as it is.
                        if (!(strNewWord.IndexOf(" ") != -1 || strOldWord.IndexOf(" ") != -1 || checkType == EnDashHyphens && strOldWord.IndexOf("–") > -1 && strNewWord.IndexOf("-") > -1))
                        {
                            int intPositionOfDash;
                            // The fix is rebuilt from the old word's letters so the old word's
                            // capitalisation survives. Only the position of the dash is taken from
                            // the fix.
                            intPositionOfDash = strOldWord.IndexOf("-");

                            // If there is no dash.
                            if (intPositionOfDash == -1)
                            {
                                intPositionOfDash = strNewWord.IndexOf("-");
                                // A hyphen is inserted into the old word at the position where the
                                // fix has one. For example, old "Email" with new "e-mail" gives
                                // dash position 1 and "E-mail". If the fix also has no hyphen,
                                // Substring receives -1 and throws; the catch below traces the
                                // exception and rethrows it.
                                strNewWord = strOldWord.Substring(0, intPositionOfDash) + "-" + strOldWord.Substring(intPositionOfDash, strOldWord.Length- intPositionOfDash);
                            }
                            // If there is a dash in the old, the fix is the old without it.
                            else
                            {
                                // The old word already has the dash, so the fix is the old word
                                // with every hyphen removed, first character kept and the rest
                                // lower-cased. For example, "E-Mail" becomes "EMail" and then
                                // "Email".
                                strNewWord = strOldWord.Replace("-", string.Empty);
                                strNewWord = strNewWord.Substring(0, 1) + strNewWord.Substring(1, strNewWord.Length - 1).ToLower();
                            }
                        }
                    }
                    // Check for when there are two extra spaces/dashes, i.e. the search result is one word length and the word we are fixing is three.
                    // Only run if there are no spaces in old or new.
                    else if ((iDifferenceInLength == 2 || iDifferenceInLength == -2) && 
                        (strNewWord.IndexOf(" ") == -1 && strOldWord.IndexOf(" ") == -1))
                    {
                        int intPositionOfDash;
                        intPositionOfDash = strOldWord.IndexOf("-");

                        if (intPositionOfDash == -1)
                        {
                            // Only the first hyphen of the fix is copied into the old word. When
                            // the fix has no hyphen at all, the fix is simply lower-cased.
                            intPositionOfDash = strNewWord.IndexOf("-");
                            if (intPositionOfDash > -1)
                            {
                                strNewWord = strOldWord.Substring(0, intPositionOfDash) + "-" + strOldWord.Substring(intPositionOfDash, strOldWord.Length - intPositionOfDash);
                            }
                            else
                            {
                                strNewWord = strNewWord.ToLower();
                            }
                        }
                        else
                        {
                            // All hyphens are removed and the result is re-cased with only the
                            // first letter kept as written. For example, "Well-To-Do" becomes
                            // "WellToDo" and then "Welltodo".
                            strNewWord = strOldWord.Replace("-", string.Empty);
                            strNewWord = strNewWord.Substring(0, 1) + strNewWord.Substring(1, strNewWord.Length - 1).ToLower();
                            intPositionOfDash = strOldWord.LastIndexOf("-");
                            if (intPositionOfDash > -1 && intPositionOfDash != strOldWord.IndexOf("-"))
                            {
                                strNewWord = strNewWord.Substring(0, 1) + strNewWord.Substring(1, strNewWord.Length - 1).ToLower();
                            }
                        }
                    }
                }
                // Intl. Spelling, Common Typos, Preferred Spelling.
                else if (checkType == CheckTypes.IntlSpelling ||
                    checkType == CommonTypos ||
                    checkType == PreferredSpelling ||
                    checkType == Contractions ||
                    checkType == CheckTypes.Accents)
                {
                    // If the word being changed is all in lower case apply lower case to the fix.
                    if (strOldWord.ToLower() == strOldWord)
                    {
                        strNewWord = strNewWord.ToLower();
                    }
                    // If the word being changed is all in upper case apply upper case to the fix.
                    else if (strOldWord.ToUpper() == strOldWord)
                    {
                        strNewWord = strNewWord.ToUpper();
                    }
                    else
                    {
                        // Reaching here means the old word is neither all lower nor all upper
                        // case. It therefore has at least two characters, and strOldWord[1] below
                        // is in range. The fix must be non-empty for Substring(0, 1).
                        char fc = strOldWord[0];
                        string strFirstCharacter = string.Empty;

                        // The first letter of the fix follows the first letter of the old word.
                        if (fc.IsUppercase())
                            strFirstCharacter = strNewWord.Substring(0, 1).ToUpper();
                        else
                            strFirstCharacter = strNewWord.Substring(0, 1).ToLower();

                        // If the second letter of the old word is upper case, use upper case for the rest.
                        if (strOldWord[1].IsUppercase())
                        {
                            strNewWord = strFirstCharacter + strNewWord.Substring(1, strNewWord.Length - 1).ToUpper();
                        }
                        // If neither of the words is all upper or all lower case...
                        // And the fix and the old words aren't the equal in number of characters.
                        else if (strNewWord.Length != strOldWord.Length)
                        {
                            // Just set lower case, since it's not worth trying to set perfectly.
                            strNewWord = strFirstCharacter + strNewWord.Substring(1, strNewWord.Length - 1).ToLower();
                        }
                        else
                        {
                            // If the fix and the old words have the same number of characters.
                            for (int iCounter = 1; iCounter < strOldWord.Length; iCounter++)
                            {
                                // Where the character of the new word matches the character in the old word, and the new character isn't just
                                // the same as the old character in upper or lower...
                                if (strNewWord.Substring(iCounter, 1).ToUpper() == strOldWord.Substring(iCounter, 1).ToUpper())
                                {
                                    strFirstCharacter = strFirstCharacter + strOldWord.Substring(iCounter, 1);
                                }
                                else
                                {
                                    strFirstCharacter = strFirstCharacter + strNewWord.Substring(iCounter, 1);
                                }
                            }

                            // strFirstCharacter now holds the whole rebuilt word, not just the
                            // first letter.
                            strNewWord = strFirstCharacter;
                        }
                    }
                }
                else
                {
                    // If the first letter of each of words is the same, make the capitalisation of the fix the same as the old.
                    if (strNewWord.Substring(0, 1).ToUpper() == strOldWord.Substring(0, 1).ToUpper())
                    {
                        // If the old is upper case for the first letter...
                        if (strOldWord.Substring(0, 1).ToUpper() == strOldWord.Substring(0, 1))
                        {
                            // If both words other than the first letter are lower case, set the fix to apply upper case to the first letter.
                            if (strNewWord.Length > 1 && strNewWord.ToLower() == strNewWord && strOldWord.Substring(1, strOldWord.Length - 1).ToLower() == strOldWord.Substring(1, strOldWord.Length - 1))
                            {
                                strNewWord = strNewWord.Substring(0, 1).ToUpper() + strNewWord.Substring(1, strNewWord.Length - 1);
                            }
                        }
                        else if (checkType == ConfusedWords)
                        {
                            // Check the capitalisation of the fix in the confused words.
                            if (strOldWord.ToLower() == strOldWord && strNewWord.Length > 1 &&
                                strNewWord.Substring(0, 1).ToUpper() == strNewWord.Substring(0, 1) &&
                                strNewWord.Substring(1, strNewWord.Length - 1).ToLower() == strNewWord.Substring(1, strNewWord.Length - 1))
                            {
                                strNewWord = strNewWord.ToLower();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - MatchCapitalization", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - MatchCapitalization", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "strNewWord" }, new object[] { strNewWord });
        }

        /// <summary>
        /// Builds the fix text for use in the document.
        /// </summary>
        /// <param name="data">the <see cref="FixData"/> containing the variables to work with.</param>
        /// <param name="iMain">0 if looking at the main search text, or 1 if looking at the reverse search text.</param>
        /// <returns>two dimensional string array of fix text options.</returns>
        [System.Obsolete("BuildFixText should be used instead.")]
        public string[,] BuildFixArray(FixData data, int iMain = 0)
        {
            // Marked Obsolete in favour of BuildFixText. The result has the same shape as
            // arrTextFromRanges and holds one fix per [row, capture group]. Cells that are skipped
            // or fail stay null.
            logWrap.TraceEnter("Core.Checks.Fix - BuildFixArray", null, new[] { "data", "iMain" }, new[] { data, (object)iMain });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            string[,] arrFixResult;

            try
            {
                // With no captured text there is nothing to fix. An empty 0-by-0 array is returned
                // rather than null, so callers can still read its bounds.
                if (data.arrTextFromRanges == null)
                {
                    arrFixResult = new string[0, 0];
                    logWrap.TraceLeave("Core.Checks.Fix - BuildFixArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { arrFixResult });
                    return arrFixResult;
                }

                // GetUpperBound returns the last index, so the +1 gives the size. This makes every
                // [row, group] of the input addressable in the result.
                string[,] arrFixResultLocal = new string[data.arrTextFromRanges.GetUpperBound(0) + 1, data.arrTextFromRanges.GetUpperBound(1) + 1];

                // Only the abbreviation check sets this flag. It is read later by the
                // prefix-whitelist case to decide which part comes first in the option.
                bool blnUsingSmartCase = false;

                // These lists start from the global smart-case values. For heading and table
                // capitalization checks, GetLowerCaseForSmartCase may adjust them by ref from the
                // style before they reach ConvertCase.
                var smartLowerList = GlobalVars.SmartCase.smartLowerList + GlobalVars.SmartCase.smartTestingOnlyExtraWordsInOldFormat;
                var smartUpperList = GlobalVars.SmartCase.SmartUpperListCaseTestingOnly;

                if (data.TestType == CapOfHeadings || data.TestType == CapInTbls)
                {
                    if (data.oStyle != null)
                    {
                        Services.TextAdjuster.GetLowerCaseForSmartCase(data.oStyle, ref smartLowerList, ref smartUpperList, true);
                    }
                }
                else if (data.TestType == AbbrevUsedBeforeDefinition)
                {
                    // The abbreviation check reads its term order from the style settings. Without
                    // a style or settings the flag stays false.
                    if (data.oStyle != null && data.oStyle.Settings != null)
                    {
                        blnUsingSmartCase = AbbreviationsChecksHelpers.GetAbbreviationTermOrderFromSettings(data.oStyle.Settings);
                    }
                }

                // Every row and every capture group is visited. Each cell is handled on its own,
                // and its errors are caught inside, so later cells are still built.
                for (int iMainText = 0; iMainText <= data.arrTextFromRanges.GetUpperBound(0); iMainText++)
                {
                    for (int iCapturedGroup = 0; iCapturedGroup <= data.arrTextFromRanges.GetUpperBound(1); iCapturedGroup++)
                    {
                        bool blnContinue;
                        blnContinue = true;

                        // if the text is blank.
                        if (string.IsNullOrEmpty(data.arrTextFromRanges[iMainText, iCapturedGroup]))
                        {
                            blnContinue = false;
                        }
                        // If there were several capture groups and there are multiple matches against the same text, only get the first result. Otherwise we end up with duplicates in multiple spots.
                        else if (iCapturedGroup > 0)
                        {
                            // The inner loop does not stop at the first match. Every earlier group
                            // with the same text holds the same fix anyway, because each of them
                            // was either built from or copied from the first one.
                            for (int i = 0; i < iCapturedGroup; i++)
                            {
                                if (data.arrTextFromRanges[iMainText, iCapturedGroup] == data.arrTextFromRanges[iMainText, i])
                                {
                                    arrFixResultLocal[iMainText, iCapturedGroup] = arrFixResultLocal[iMainText, i];
                                    blnContinue = false;
                                }
                            }
                        }

                        if (blnContinue)
                        {
                            string strOld;
                            strOld = data.arrTextFromRanges[iMainText, iCapturedGroup];

                            // Test types which need to match words exactly (such as Wildcards) should not be trimmed.
                            if (data.TestType != CheckTypes.Wildcards && data.TestType != OxfordComma && data.TestType != Ellipses.CheckType)
                            {
                                strOld = strOld.Trim();
                            }

                            string strOldUpperCase;
                            // The upper-case copy is used for the case-insensitive IndexOf
                            // searches in several cases below.
                            strOldUpperCase = strOld.ToUpper();

                            string strFix;
                            strFix = string.Empty;

                            try
                            {
                                // Calculate the current position into the classic table to use to read data from 
                                // new results that exist in the classic format alone
                                int iResultIndex = GetClassicArrayIndexForKeyDataValue(data, iMain, iMainText, iCapturedGroup);

                                // The switch uses the numeric id of the check type. An id with no
                                // case here leaves strFix empty, unless the Ellipses block below
                                // sets it.
                                switch ((int)data.TestType.Id)
                                {
                                    case 1:     // IntlSpelling
                                    case 2:     // CommonTypos
                                    case 3:     // PreferredSpelling
                                    case 4:     // Contractions
                                        // Columns 0 and 1 of arrStringResults hold the pair being
                                        // swapped, in either direction. For example, with "colour"
                                        // and "color", "colours" becomes "colors". IndexOf(string)
                                        // here compares using the current culture.
                                        if (strOld.IndexOf(data.arrStringResults[iMainText, 0]) > -1)
                                        {
                                            strFix = strOld.Replace(data.arrStringResults[iMainText, 0], data.arrStringResults[iMainText, 1]);
                                        }
                                        else if (strOld.IndexOf(data.arrStringResults[iMainText, 1]) > -1)
                                        {
                                            strFix = strOld.Replace(data.arrStringResults[iMainText, 1], data.arrStringResults[iMainText, 0]);
                                        }
                                        else if (data.TestType == HyphenationSpaces && strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 0].ToUpper()) > -1)
                                        {
                                            strFix = DeriveFixForSpaceHyphenations(data.arrStringResults[iMainText, 1], strOld, true);
                                        }
                                        else if (data.TestType == HyphenationSpaces && strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 1].ToUpper()) > -1)
                                        {
                                            strFix = DeriveFixForSpaceHyphenations(data.arrStringResults[iMainText, 0], strOld, true);
                                        }
                                        else if ((data.TestType == EnDashSpaces || data.TestType == EnDashHyphens) && strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 0].ToUpper()) > -1)
                                        {
                                            strFix = DeriveFixForSpaceHyphenations(data.arrStringResults[iMainText, 1], strOld, false);
                                        }
                                        else if ((data.TestType == EnDashSpaces || data.TestType == EnDashHyphens) && strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 1].ToUpper()) > -1)
                                        {
                                            strFix = DeriveFixForSpaceHyphenations(data.arrStringResults[iMainText, 0], strOld, false);
                                        }
                                        else if (strOld.IndexOf(" ") > -1)
                                        {
                                            if (data.TestType == EnDashSpaces || data.TestType == EnDashHyphens)
                                            {
                                                strFix = strOld.Replace(' ', '–');
                                            }
                                            else
                                            {
                                                strFix = strOld.Replace(' ', '-');
                                            }
                                        }
                                        else if (strOld.IndexOf("-") > -1)
                                        {
                                            if (data.TestType == HyphenationSpaces)
                                            {
                                                strFix = strOld.Replace('-', ' ');
                                            }
                                            else if (data.TestType == EnDashHyphens)
                                            {
                                                strFix = strOld.Replace('-', '–');
                                            }
                                            else
                                            {
                                                strFix = strOld.Replace("-", string.Empty);
                                            }
                                        }
                                        else if (iMain == 0)
                                        {
                                            strFix = data.arrStringResults[iMainText, 1];
                                        }
                                        else
                                        {
                                            strFix = data.arrStringResults[iMainText, 0];
                                        }

                                        // The fix's case is made to follow the found text. For
                                        // example, a capitalised word at the start of a sentence
                                        // gets a capitalised fix.
                                        MatchCapitalization(data.TestType, strOld, ref strFix);
                                        break;
                                    case 19:    // Inconsistent Numbers
                                        // Column 3 of arrCountResults chooses the kind of fix.
                                        // Rows whose column 2 is 4 and column 3 is non-zero use
                                        // the split-point path further down; all others swap or
                                        // delete separators here.
                                        if (data.arrCountResults[iMainText, 2] != 4 || data.arrCountResults[iMainText, 3] == 0)
                                        {
                                            // Kind 3 removes the separator. All hyphens are
                                            // removed if there are any, otherwise all spaces; with
                                            // neither, strFix stays empty.
                                            if (data.arrCountResults[iMainText, 3] == 3)
                                            {
                                                if (strOld.IndexOf("-") > -1)
                                                {
                                                    strFix = strOld.Replace("-", string.Empty);
                                                }
                                                else if (strOld.IndexOf(" ") > -1)
                                                {
                                                    strFix = strOld.Replace(" ", string.Empty);
                                                }
                                            }
                                            else if (strOld.IndexOf("-") > -1)
                                            {
                                                strFix = strOld.Replace('-', ' ');
                                            }
                                            else if (strOld.IndexOf(" ") > -1)
                                            {
                                                strFix = strOld.Replace(' ', '-');
                                            }
                                        }
                                        else if (data.arrStringResults[iMainText, 7].IsNotBlank())
                                        {
                                            int intLengthOfPart1;
                                            intLengthOfPart1 = data.arrStringResults[iMainText, 7].Length;

                                            if (data.arrCountResults[iMainText, 3] == 1)
                                            {
                                                if (strOld.IndexOf(" ") > -1)
                                                {
                                                    strFix = strOld.Replace(' ', '-');
                                                }
                                                else
                                                {
                                                    // For example, with part "well" and found text
                                                    // "wellknown", the fix is "well" + "-" + "known",
                                                    // which gives "well-known".
                                                    strFix = strOld.Substring(0, intLengthOfPart1) + "-" + strOld.Substring(intLengthOfPart1, strOld.Length - intLengthOfPart1);
                                                }
                                            }
                                            else if (data.arrCountResults[iMainText, 3] == 2)
                                            {
                                                if (strOld.IndexOf("-") > -1)
                                                {
                                                    strFix = strOld.Replace('-', ' ');
                                                }
                                                else
                                                {
                                                    // Same split as the hyphen case, but inserting a
                                                    // space. For example, "wellknown" becomes "well
                                                    // known".
                                                    strFix = strOld.Substring(0, intLengthOfPart1) + " " + strOld.Substring(intLengthOfPart1, strOld.Length - intLengthOfPart1);
                                                }
                                            }
                                            else if (data.arrCountResults[iMainText, 3] == 3)
                                            {
                                                int intPositionOfSpace;
                                                // This records the position of the first hyphen, or
                                                // of the first space if there is no hyphen, or -1.
                                                // The re-casing below reads from this position.
                                                intPositionOfSpace = strOld.IndexOf("-");
                                                if (intPositionOfSpace > -1)
                                                {
                                                    strFix = strOld.Replace("-", string.Empty);
                                                }
                                                else
                                                {
                                                    intPositionOfSpace = strOld.IndexOf(" ");
                                                    if (intPositionOfSpace > -1)
                                                    {
                                                        strFix = strOld.Replace(" ", string.Empty);
                                                    }
                                                }

                                                try
                                                {
                                                    string strPartAfterDashOrSpace;
                                                    // Reads the separator and the character after it. If
                                                    // that is unchanged by ToUpper and the text has a
                                                    // third character, the fix is lower-cased after its
                                                    // first letter when those three characters are not
                                                    // all capitals. For example, "Co-Op" gives "-O",
                                                    // then "-Op", so "CoOp" becomes "Coop".
                                                    strPartAfterDashOrSpace = strOld.Substring(intPositionOfSpace, 2);
                                                    if (strPartAfterDashOrSpace == strPartAfterDashOrSpace.ToUpper() && (intPositionOfSpace + 3) <= strOld.Length)
                                                    {
                                                        string strThreeChr;
                                                        strThreeChr = strOld.Substring(intPositionOfSpace, 3);
                                                        if (strThreeChr != strThreeChr.ToUpper())
                                                        {
                                                            strFix = strFix.Substring(0, 1) + strFix.Substring(1, strFix.Length - 1).ToLower();
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // Doesn't have 3 letters after the symbol.
                                                }
                                            }
                                        }
                                        break;
                                    case 12:    // Words and Figures
                                        // Column 1 on the main pass, or column 0 on the reverse
                                        // pass, lists the candidate spellings separated by "|".
                                        string strResults;
                                        strResults = string.Empty;
   
                                        if (iMain == 0)
                                        {
                                            strResults = data.arrStringResults[iMainText, 1];
                                        }
                                        else
                                        {
                                            strResults = data.arrStringResults[iMainText, 0];
                                        }

                                        string[] arrNumbers;
                                        arrNumbers = strResults.Split('|');

                                        int[] arrDifferences;
                                        arrDifferences = new int[arrNumbers.Length];

                                        var l = new LevenshteinDistance(data.TestType);

                                        int iSmallestDifference;
                                        iSmallestDifference = 0;

                                        int iChosenArrayPosition;
                                        iChosenArrayPosition = 0;

                                        // Only non-empty candidates of the same length as the
                                        // found text are scored. The one with the smallest
                                        // non-zero distance wins; an exact match scores 0 and is
                                        // passed over. For example, for "twx" among "one|two|six",
                                        // the distances are 3, 1 and 2, so "two" is chosen.
                                        for (int iNumbersRow = 0; iNumbersRow <= arrNumbers.GetUpperBound(0); iNumbersRow++)
                                        {
                                            if (!string.IsNullOrEmpty(arrNumbers[iNumbersRow]) && arrNumbers[iNumbersRow].Length == strOld.Length)
                                            {
                                                arrDifferences[iNumbersRow] = MeasureLevenshteinDistance.Compute(arrNumbers[iNumbersRow], strOld);

                                                if (arrDifferences[iNumbersRow] > 0 && (iSmallestDifference == 0 || arrDifferences[iNumbersRow] < iSmallestDifference))
                                                {
                                                    iSmallestDifference = arrDifferences[iNumbersRow];
                                                    iChosenArrayPosition = iNumbersRow;
                                                }
                                            }
                                        }

                                        // If no candidate qualified, index 0 is used. That
                                        // candidate may differ in length from the found text,
                                        // which the block below handles.
                                        strFix = arrNumbers[iChosenArrayPosition];

                                        // If the fix is a different length, insert or remove parts of the strings.
                                        if (strFix.Length != strOld.Length)
                                        {
                                            if (strFix.Length < strOld.Length)
                                            {
                                                string newString;
                                                // If the found text begins with the candidate
                                                // without its accents, the candidate is kept and the
                                                // rest of the found text follows. For example,
                                                // candidate "café" with found text "cafeteria" gives
                                                // "caféteria".
                                                newString = strFix.RemoveAccents();

                                                if (strOld.Substring(0, newString.Length) == newString)
                                                {
                                                    strFix = strFix.Substring(0, strFix.Length) + strOld.Substring(strFix.Length, strOld.Length - strFix.Length);
                                                }
                                                else
                                                {
                                                    // Otherwise the found text is rebuilt position by
                                                    // position. An accented character from the candidate
                                                    // is kept; any other differing character is taken
                                                    // from the found text; positions past the candidate
                                                    // are appended from it. For example, candidate "éa"
                                                    // with found text "ebc" gives "ébc".
                                                    for (int iCounter = 0; iCounter < strOld.Length; iCounter++)
                                                    {
                                                        if (iCounter < strFix.Length)
                                                        {
                                                            if (!strFix.Substring(iCounter, 1).ContainsAccents())
                                                            {
                                                                if (strFix.Substring(iCounter, 1) != strOld.Substring(iCounter, 1))
                                                                {
                                                                    if (iCounter == 0)
                                                                    {
                                                                        strFix = strOld.Substring(0, 1) + strFix.Substring(1, strFix.Length - 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        strFix = strFix.Substring(0, iCounter) + strOld.Substring(iCounter, 1) + strFix.Substring(iCounter + 1, strFix.Length - iCounter - 1);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            strFix = strFix + strOld.Substring(iCounter, 1);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (strFix.Length > strOld.Length)
                                            {
                                                // A longer candidate is cut to the length of the
                                                // found text.
                                                strFix = strFix.Substring(0, strOld.Length);
                                            }
                                        }

                                        MatchCapitalization(data.TestType, strOld, ref strFix);
                                        break;
                                    case 9: // British/American English
                                        // Columns 2 and 3 hold the two regional spellings; on the
                                        // main pass column 2 is replaced by column 3. Everything
                                        // is upper case at this point, and MatchCapitalization
                                        // below restores the case. If column 2 is empty on the
                                        // main pass, the reverse direction is used.
                                        if (iMain == 0 && data.arrStringResults[iMainText, 2].IsNotEmpty())
                                        {
                                            strFix = strOldUpperCase.Replace(data.arrStringResults[iMainText, 2].ToUpper(), data.arrStringResults[iMainText, 3].ToUpper());
                                        }
                                        else if (data.arrStringResults[iMainText, 3].IsNotEmpty())
                                        {
                                            strFix = strOldUpperCase.Replace(data.arrStringResults[iMainText, 3].ToUpper(), data.arrStringResults[iMainText, 2].ToUpper());
                                        }

                                        if (data.arrCountResults[iMainText, 2] == 11)
                                        {
                                            // Only fixes longer than three characters are examined
                                            // here, so slicing off the last three characters is
                                            // always in range.
                                            if (strFix.Length > 3)
                                            {
                                                if (strFix.Substring(strFix.Length - 3, 3) == "ise")
                                                {
                                                    strFix = strFix.Substring(0, strFix.Length - 1) + "e";
                                                }
                                                else if (strFix.Substring(strFix.Length - 3, 3).ToUpper() == "ISE")
                                                {
                                                    strFix = strFix.Substring(0, strFix.Length - 1) + "E";
                                                }

                                                if (strFix.IndexOf("Isee") > -1)
                                                {
                                                    strFix = strFix.Replace("Isee", "Ysee");
                                                }
                                            }
                                        }
                                        else if (data.arrCountResults[iMainText, 2] == 12) // Americanis match
                                        {
                                            // When the fix begins with "US" or "U.S", the
                                            // upper-cased found text picks a fixed replacement
                                            // from the table below. Found text not listed keeps
                                            // the computed fix.
                                            if (strFix.IndexOf("US") == 0 || strFix.IndexOf("U.S") == 0)
                                            {
                                                switch (strOldUpperCase)
                                                {
                                                    case "DE":
                                                        strFix = "US";
                                                        break;
                                                    case "DC":
                                                        strFix = "U.S.";
                                                        break;
                                                    case "IS":
                                                        strFix = "U.S.";
                                                        break;
                                                    case "NOI":
                                                        strFix = "U.S.";
                                                        break;
                                                    case "SE":
                                                        strFix = "SO";
                                                        break;
                                                    case "SO":
                                                        strFix = "SE";
                                                        break;
                                                }
                                            }
                                        }

                                        MatchCapitalization(data.TestType, strOld, ref strFix);
                                        break;
                                    case 13:    // Numbers in Text
                                        // Numerals are turned into words by using the number as an
                                        // index into NumbersInText.SpelledNumbers. A number past
                                        // the end of the list throws; the catch below logs it and
                                        // marks the cell as failed.
                                        if (strOld.IsNumeric())
                                        {
                                            // Ordinals.
                                            if (strOld.LastIndexOf(".") == (strOld.Length - 1))
                                            {
                                                // A trailing full stop is removed before the number
                                                // is converted, then added back after the word.
                                                strFix = NumbersInText.SpelledNumbers[Convert.ToInt32(strOld.Substring(0, strOld.Length - 1))] + ".";
                                            }
                                            else
                                            {
                                                // Ignored if it is zero.
                                                if (Convert.ToInt32(strOld) > 0)
                                                {
                                                    strFix = NumbersInText.SpelledNumbers[Convert.ToInt32(strOld)];
                                                }
                                                else
                                                {
                                                    // Zero gets no spelled form. It is given the marker
                                                    // "~" instead.
                                                    strFix = "~";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Words are normalised to lower case with hyphens for
                                            // spaces, so "Twenty One" becomes "twenty-one". This
                                            // only matches if the list stores that form.
                                            strOld = strOld.Replace(' ', '-').ToLower();

                                            // Spelled numbers to numerals.
                                            int iPositionOfNumeral;
                                            // The position in the list is taken as the numeral, so
                                            // the list's order must match the numbers it spells,
                                            // as the numeral-to-word lookup above also assumes.
                                            // Words not in the list leave strFix empty.
                                            iPositionOfNumeral = NumbersInText.SpelledNumbers.IndexOf(strOld);

                                            if (iPositionOfNumeral >= 0)
                                            {
                                                strFix = Convert.ToString(iPositionOfNumeral);
                                            }
                                        }
                                        break;
                                    case 7:     // Wildcards
                                        // Column 1 is the replacement pattern and column 0 is the
                                        // wildcard search pattern. WildcardReplaceWord fills
                                        // captured groups from the found text into the
                                        // replacement.
                                        strFix = WildcardReplaceWord(data.arrStringResults[iMainText, 1], data.arrStringResults[iMainText, 0], strOld);
                                        break;
                                    case 20:    // Italics
                                        strFix = strOld;
                                        break;
                                    case 42:    // Superscript Consistency
                                        strFix = strOld.Replace(" ", string.Empty);
                                        break;
                                    case 39:    // Oxford Comma
                                        // Column 2 holds the comma preference. Each Replace acts
                                        // on the output of the one before it, so the order of the
                                        // chain decides the final text.
                                        if ((OxfordCommaPreferenceTypes)data.arrCountResults[iMainText, 2] == OxfordCommaPreferenceTypes.UseOxfordComma)
                                        {
                                            strFix = strOld.Replace(", and ", ", and ");
                                            strFix = strFix.Replace(", and", ", and");
                                            strFix = strFix.Replace(",and ", ", and ");
                                            strFix = strFix.Replace(",and", ", and");
                                            strFix = strFix.Replace(",and ", ", and ");
                                            strFix = strFix.Replace(", and,", ",");
                                            strFix = strFix.Replace(", and ", ", and ");
                                            strFix = strFix.Replace(", and,", ",");
                                            strFix = strFix.Replace(" }or { \t", ", or ");
                                        }
                                        else
                                        {
                                            strFix = strOld.Replace(", and ", ", and ");
                                            strFix = strFix.Replace(", and", ", and");
                                            strFix = strFix.Replace(", and ", ",and ");
                                            strFix = strFix.Replace(", and", ",and");
                                            strFix = strFix.Replace(", and ", ",and ");
                                            strFix = strFix.Replace(",", ", and,");
                                            strFix = strFix.Replace(", and ", ", and ");
                                            strFix = strFix.Replace(",", ", and,");
                                            strFix = strFix.Replace(", or ", " }or { \t");
                                        }
                                        break;
                                    case 6:     // AtypicalTerms
                                        // The opposite entry is the fix. When column 3 is 1, the
                                        // entry is used exactly as written, without case matching.
                                        if (iMain == 0)
                                        {
                                            strFix = data.arrStringResults[iMainText, 1];
                                        }
                                        else
                                        {
                                            strFix = data.arrStringResults[iMainText, 0];
                                        }

                                        if (data.arrCountResults[iMainText, 3] != 1)
                                        {
                                            MatchCapitalization(data.TestType, strOld, ref strFix);
                                        }
                                        break;
                                    case 8:     // CommonErrors
                                    case 16:     // Common Typos
                                    case 18:     // Commonly Misused Words
                                        if (iMain == 0)
                                        {
                                            strFix = data.arrStringResults[iMainText, 1];
                                        }
                                        else
                                        {
                                            strFix = data.arrStringResults[iMainText, 0];
                                        }

                                        // Keep any ending that follows the matched typo.
                                        if (data.TestType == CommonTypos && strOld.Length > data.arrStringResults[iMainText, 0].Length && strOld.IndexOf(data.arrStringResults[iMainText, 0]) == 0)
                                        {
                                            string strEnding;
                                            strEnding = strOld.Substring(data.arrStringResults[iMainText, 0].Length, strOld.Length - data.arrStringResults[iMainText, 0].Length);
                                            strFix = strFix + strEnding;
                                        }

                                        // PreferredSpelling keeps its listed case when column 2 is
                                        // 1; every other check matches case to the found text.
                                        if (data.TestType != PreferredSpelling)
                                        {
                                            MatchCapitalization(data.TestType, strOld, ref strFix);
                                        }
                                        else if (data.arrCountResults[iMainText, 2] != 1)
                                        {
                                            MatchCapitalization(data.TestType, strOld, ref strFix);
                                        }
                                        break;
                                    case 14:     // Style Points
                                        // Style Points delegates to StylePointsFixText. It passes
                                        // the style in column 2, the fix kind in column 3 and the
                                        // string from column 1.
                                        strFix = Legacy.PerfectItTests.StylePoints.StylePointsFixText.GetFixText(data.arrCountResults[iMainText, 2], strOld, data.arrCountResults[iMainText, 3], data.arrStringResults[iMainText, 1]);
                                        break;
                                    case 21:     // Preferred en-dashing
                                        // The pair is swapped in the direction of the pass: column
                                        // 0 to column 1 on the main pass, and the reverse
                                        // otherwise.
                                        if (iMain == 0)
                                        {
                                            strFix = strOld.Replace(data.arrStringResults[iMainText, 0], data.arrStringResults[iMainText, 1]);
                                        }
                                        else
                                        {
                                            strFix = strOld.Replace(data.arrStringResults[iMainText, 1], data.arrStringResults[iMainText, 0]);
                                        }

                                        // If the swap changed nothing, the fix is the found text
                                        // with its full stops removed.
                                        if (strOld == strFix.Trim())
                                        {
                                            strFix = strOld.Replace(".", string.Empty);
                                        }

                                        if (strFix.IndexOf(PreferredTrimMarker) > -1)
                                        {
                                            strFix = strFix.Substring(0, strFix.Length - 1);
                                        }

                                        // Substring(Length - 2, 2) needs a fix of at least two
                                        // characters. A shorter fix throws, and the catch below
                                        // records it as a failed cell.
                                        if (strFix.IndexOf(".") > -1 && strFix.Substring(strFix.Length - 2, 2) == PreferredEndingPair)
                                        {
                                            strFix = strFix + ".";
                                        }
                                        break;
                                    case 23:     // Preferred Symbols
                                        string strOtherSymbol;
                                        strOtherSymbol = string.Empty;

                                        // The reverse pass uses column 3 as the symbol and column
                                        // 2 as the other form; the main pass swaps them.
                                        if (iMain == 1)
                                        {
                                            strFix = data.arrStringResults[iMainText, 3];
                                            strOtherSymbol = data.arrStringResults[iMainText, 2];
                                        }
                                        else
                                        {
                                            strFix = data.arrStringResults[iMainText, 2];
                                            strOtherSymbol = data.arrStringResults[iMainText, 3];
                                        }

                                        if (!strOtherSymbol.IsEmpty())
                                        {
                                            string strOtherUpper;
                                            strOtherUpper = strOtherSymbol.ToUpper();

                                            // If the found text contains the other form, a
                                            // matching suffix marker is appended after it. Both
                                            // markers can be appended if both are present.
                                            if (strOldUpperCase.IndexOf(strOtherUpper) > -1)
                                            {
                                                if (strOldUpperCase.IndexOf(strOtherUpper + SuffixUpperA) > -1)
                                                {
                                                    strFix = strFix + SuffixLowerA;
                                                }

                                                if (strOldUpperCase.IndexOf(strOtherUpper + SuffixUpperB) > -1)
                                                {
                                                    strFix = strFix + SuffixLowerB;
                                                }
                                            }
                                            else if (strFix.Substring(strFix.Length - 1, 1).ToUpper() != SuffixUpperA)
                                            {
                                                // Column 4 holds an alternative form. It is checked
                                                // for suffix markers when the other form is not in
                                                // the found text.
                                                string strAlternativeUpper;
                                                strAlternativeUpper = data.arrStringResults[iMainText, 4].ToUpper();

                                                if (strOldUpperCase.IndexOf(strAlternativeUpper + SuffixUpperA) > -1)
                                                {
                                                    strFix = strFix + SuffixLowerA;
                                                }

                                                if (strOldUpperCase.IndexOf(strAlternativeUpper + SuffixUpperB) > -1)
                                                {
                                                    strFix = strFix + SuffixLowerB;
                                                }
                                            }
                                        }
                                        break;
                                    case 25:    // Hyphenation with prefix whitelist
                                        string[] arrPrefixes;
                                        // Column 0 lists the prefixes separated by "|". The first
                                        // non-empty one is used, and strPrefix stays empty if
                                        // there is none.
                                        arrPrefixes = data.arrStringResults[iMainText, 0].Split('|');

                                        string strPrefix;
                                        strPrefix = string.Empty;

                                        for (int iPrefix = 0; iPrefix < arrPrefixes.Length; iPrefix++)
                                        {
                                            if (!string.IsNullOrEmpty(arrPrefixes[iPrefix]))
                                            {
                                                strPrefix = arrPrefixes[iPrefix];
                                                break;
                                            }
                                        }

                                        // Column 0 of arrCountResults gives the group count. Every
                                        // group except the last builds a two-part whitelist
                                        // option; the last group gets the plain prefix fix below.
                                        if (iCapturedGroup < data.arrCountResults[iMainText, 0] - 1)
                                        {
                                            string strPrefixFix;
                                            strPrefixFix = data.arrStringResults[iMainText, 2];

                                            // In smart-case order the prefix comes first, followed
                                            // by the fix from column 2. A suffix marker found
                                            // after the prefix in the found text is carried onto
                                            // the prefix.
                                            if (blnUsingSmartCase)
                                            {
                                                if (strOld.IndexOf(strPrefix + SuffixLowerB) > -1)
                                                {
                                                    strPrefix = strPrefix + SuffixLowerB;
                                                }
                                                else if (strOld.IndexOf(strPrefix + SuffixLowerA) > -1)
                                                {
                                                    strPrefix = strPrefix + SuffixLowerA;
                                                }
                                                else if (strOld.IndexOf(strPrefix + SuffixLowerC) > -1)
                                                {
                                                    strPrefix = strPrefix + SuffixLowerC;
                                                }

                                                strFix = strPrefix + PrefixSeparator + strPrefixFix + PrefixTerminator;
                                            }
                                            else
                                            {
                                                // In the default order the fix from column 2 comes
                                                // first. The suffix marker is carried onto the fix
                                                // unless the fix already ends in one.
                                                if (strPrefixFix.Substring(strPrefixFix.Length - 1, 1) != SuffixLowerA)
                                                {
                                                    if (strOld.IndexOf(strPrefix + SuffixLowerB) > -1)
                                                    {
                                                        strPrefixFix = strPrefixFix + SuffixLowerB;
                                                    }
                                                    else if (strOld.IndexOf(strPrefix + SuffixLowerA) > -1)
                                                    {
                                                        strPrefixFix = strPrefixFix + SuffixLowerA;
                                                    }
                                                    else if (strOld.IndexOf(strPrefix + SuffixLowerC) > -1)
                                                    {
                                                        strPrefixFix = strPrefixFix + SuffixLowerC;
                                                    }
                                                }
                                                else if (strOld.Substring(strOld.Length - 1, 1) == SuffixLowerA && strPrefix.Substring(strPrefix.Length - 1, 1) != SuffixLowerA)
                                                {
                                                    if (strOld.IndexOf(strPrefix + SuffixLowerB) > -1)
                                                    {
                                                        strPrefix = strPrefix + SuffixLowerB;
                                                    }
                                                    else if (strOld.IndexOf(strPrefix + SuffixLowerA) > -1)
                                                    {
                                                        strPrefix = strPrefix + SuffixLowerA;
                                                    }
                                                    else if (strOld.IndexOf(strPrefix + SuffixLowerC) > -1)
                                                    {
                                                        strPrefix = strPrefix + SuffixLowerC;
                                                    }
                                                }

                                                strFix = strPrefixFix + PrefixSeparator + strPrefix + PrefixTerminator;
                                            }
                                        }
                                        else if (!data.arrStringResults[iMainText, 2].IsEmpty())
                                        {
                                            if (strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 2].ToUpper() + SuffixUpperA) > -1)
                                            {
                                                strFix = strPrefix + SuffixLowerA;
                                            }
                                            else if (strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 2].ToUpper() + SuffixUpperB) > -1)
                                            {
                                                strFix = strPrefix + SuffixLowerB;
                                            }
                                            else if (strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 2].ToUpper() + SuffixUpperC) > -1)
                                            {
                                                strFix = strPrefix + SuffixLowerC;
                                            }
                                            else if (strOld.IndexOf(strPrefix + SuffixLowerA) > -1)
                                            {
                                                strFix = strPrefix + SuffixLowerA;
                                            }
                                            else if (strOld.IndexOf(strPrefix + SuffixLowerB) > -1)
                                            {
                                                strFix = strPrefix + SuffixLowerB;
                                            }
                                            else if (strOld.IndexOf(strPrefix + SuffixLowerC) > -1)
                                            {
                                                strFix = strPrefix + SuffixLowerC;
                                            }
                                            else
                                            {
                                                strFix = strPrefix;
                                            }
                                        }
                                        break;
                                    case 27:    // Hyphenation with suffix whitelist
                                        // Column 1 is the fix, with a suffix marker carried over
                                        // when the found text has one after that form.
                                        if (strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 1].ToUpper() + SuffixUpperA) > -1)
                                        {
                                            strFix = data.arrStringResults[iMainText, 1] + SuffixLowerA;
                                        }
                                        else if (strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 1].ToUpper() + SuffixUpperB) > -1)
                                        {
                                            strFix = data.arrStringResults[iMainText, 1] + SuffixLowerB;
                                        }
                                        else
                                        {
                                            strFix = data.arrStringResults[iMainText, 1];
                                        }
                                        break;
                                    case 29:    // Ask for correct spellings
                                        // This case only runs when the style has bespoke
                                        // find-and-replace entries.
                                        if (data.oStyle != null && data.oStyle.BespokeExists)
                                        {
                                            try
                                            {
                                                string strFindText;
                                                // Row 0 is read for every result row, at the current
                                                // capture group. A blank value breaks out of the
                                                // switch, so the cell gets an empty fix.
                                                strFindText = data.arrTextFromRanges.ElementAtOrDefault(0, iCapturedGroup);

                                                if (string.IsNullOrEmpty(strFindText))
                                                {
                                                    break;
                                                }

                                                // The first entry whose find text equals the found
                                                // text ignoring case (ordinal comparison) supplies
                                                // the fix from column 1. Later duplicates are never
                                                // reached.
                                                for (int iFindReplace = 0; iFindReplace <= data.oStyle.FindReplace.GetUpperBound(0); iFindReplace++)
                                                {
                                                    string strFindEntry;
                                                    strFindEntry = data.oStyle.FindReplace.ElementAtOrDefault(iFindReplace, 0);

                                                    if (!string.IsNullOrEmpty(strFindEntry) && strFindText.Equals(strFindEntry, StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        strFix = data.oStyle.FindReplace[iFindReplace, 1];
                                                        break;
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // No replacement could be read from the style.
                                            }
                                        }
                                        break;
                                    case 31:    // Spelling variants.
                                        // Later groups depend on group 0's text, so group 0 must
                                        // be non-blank for them to get a fix. Group 0 itself takes
                                        // the first "|" entry of column 1.
                                        if (iCapturedGroup > 0)
                                        {
                                            if (!data.arrTextFromRanges[iMainText, 0].IsEmpty())
                                            {
                                                string strFirstText;
                                                strFirstText = data.arrTextFromRanges[iMainText, 0].Trim();
                                                strFirstText = strFirstText.ToUpper();

                                                string strFirstFix;
                                                strFirstFix = string.Empty;

                                                if (strFirstText.IndexOf(data.arrStringResults[iMainText, 2].ToUpper() + SuffixUpperA) > -1)
                                                {
                                                    strFirstFix = data.arrStringResults[iMainText, 2] + SuffixLowerA;
                                                }
                                                else if (strFirstText.IndexOf(data.arrStringResults[iMainText, 2].ToUpper() + SuffixUpperB) > -1)
                                                {
                                                    strFirstFix = data.arrStringResults[iMainText, 2] + SuffixLowerB;
                                                }

                                                // A suffix marker in the found text after column 3's
                                                // form is carried onto column 2's form. Otherwise
                                                // the marker found in group 0 is reused, but only if
                                                // group 0 contains this group's text.
                                                if (strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 3].ToUpper() + SuffixUpperA) > -1)
                                                {
                                                    strFix = data.arrStringResults[iMainText, 2] + SuffixLowerA;
                                                }
                                                else if (strOldUpperCase.IndexOf(data.arrStringResults[iMainText, 3].ToUpper() + SuffixUpperB) > -1)
                                                {
                                                    strFix = data.arrStringResults[iMainText, 2] + SuffixLowerB;
                                                }
                                                else if (!string.IsNullOrEmpty(strFirstFix))
                                                {
                                                    if (strFirstText.IndexOf(strOldUpperCase) > -1)
                                                    {
                                                        strFix = strFirstFix;
                                                    }
                                                    else
                                                    {
                                                        strFix = data.arrStringResults[iMainText, 2];
                                                    }
                                                }
                                                else
                                                {
                                                    strFix = data.arrStringResults[iMainText, 2];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            strFix = data.arrStringResults[iMainText, 1].Split('|')[0];
                                        }
                                        break;
                                    case 35:
                                        // The opposite entry is the fix, with no case matching.
                                        if (iMain == 0)
                                        {
                                            strFix = data.arrStringResults[iMainText, 1];
                                        }
                                        else
                                        {
                                            strFix = data.arrStringResults[iMainText, 0];
                                        }
                                        break;
                                    case 36:    // Capitalization of terms
                                    case 49:    // Capitalization of headings
                                        int[] arrCaseLevels;
                                        // This table maps the level stored in
                                        // arrCountResultsClassic to the level ConvertCase expects.
                                        // Indexes not set map to 0, and a stored value above 10
                                        // throws IndexOutOfRangeException.
                                        arrCaseLevels = new int[11];
                                        arrCaseLevels[7] = 1;
                                        arrCaseLevels[2] = 2;
                                        arrCaseLevels[6] = 3;
                                        arrCaseLevels[4] = 4;

                                        Capitals.HeaderCapsBase oHeaderCaps;
                                        // The converter gets the whole draft text, so it can judge
                                        // case against the rest of the document.
                                        oHeaderCaps = new Capitals.HeaderCapsBase(data.TestType) { InputText = data.DraftData.Text };

                                        bool blnCaseChanged;
                                        blnCaseChanged = false;

                                        if (iMain == 0)
                                        {
                                            // On the main pass the level comes from column 2 of
                                            // the classic row chosen by
                                            // GetClassicArrayIndexForKeyDataValue; on the reverse
                                            // pass it comes from column 3.
                                            strFix = oHeaderCaps.ConvertCase(spellingService, arrCaseLevels[data.arrCountResultsClassic[iResultIndex, 2]], strOld, data.DraftData.Acros, data.DraftData.CappedPhrases, ref blnCaseChanged, smartLowerList, smartUpperList);
                                        }
                                        else
                                        {
                                            strFix = oHeaderCaps.ConvertCase(spellingService, arrCaseLevels[data.arrCountResultsClassic[iResultIndex, 3]], strOld, data.DraftData.Acros, data.DraftData.CappedPhrases, ref blnCaseChanged, smartLowerList, smartUpperList);
                                        }
                                        break;
                                    case 44:
                                    case 45:
                                        PunctuationSigns oPunctuationSigns;
                                        oPunctuationSigns = new PunctuationSigns();

                                        string[] arrPunctuation;
                                        // The fix is a punctuation symbol, chosen by the index
                                        // stored in column 2 (main pass) or column 3 (reverse
                                        // pass) of the classic row.
                                        arrPunctuation = oPunctuationSigns.PunctuationSymbols(true);

                                        if (iMain == 0)
                                        {
                                            strFix = arrPunctuation[data.arrCountResultsClassic[iResultIndex, 2]];
                                        }
                                        else
                                        {
                                            strFix = arrPunctuation[data.arrCountResultsClassic[iResultIndex, 3]];
                                        }
                                        break;
                                    case 46:
                                    case 47:
                                        int iUserLevel;
                                        // The code of the first character is read. Only ASCII
                                        // letters are handled: 32 separates an ASCII upper-case
                                        // letter from its lower-case form, so "Apple" becomes
                                        // "apple" and "apple" becomes "Apple". Any other first
                                        // character leaves strFix empty.
                                        iUserLevel = Convert.ToInt32(Convert.ToChar(strOld.Substring(0, 1)));

                                        if (iUserLevel >= 65 && iUserLevel <= 90) // A-Z
                                        {
                                            strFix = Convert.ToString(Convert.ToChar(iUserLevel + 32)) + strOld.Substring(1, strOld.Length - 1);
                                        }

                                        // This test uses the original code, so a letter lowered by
                                        // the branch above is not raised again.
                                        if (iUserLevel >= 97 && iUserLevel <= 122) // a-z
                                        {
                                            strFix = Convert.ToString(Convert.ToChar(iUserLevel - 32)) + strOld.Substring(1, strOld.Length - 1);
                                        }

                                        break;
                                    case 48:
                                        // The fix is a full stop when the found text has none, and
                                        // empty when it already has one.
                                        if (string.IsNullOrEmpty(data.arrTextFromRanges[iMainText, iCapturedGroup]))
                                        {
                                            strFix = ".";
                                        }
                                        else if (data.arrTextFromRanges[iMainText, iCapturedGroup].IndexOf(".") == -1)
                                        {
                                            strFix = ".";
                                        }
                                        else
                                        {
                                            strFix = string.Empty;
                                        }
                                        break;
                                }

                                // Ellipses work out the fix from the comment and the original text.
                                if (data.TestType.Id == Ellipses.CheckType.Id)
                                {
                                    string strOriginalT;
                                    // The main pass reads row 0, column 0 of the reverse text, and
                                    // the reverse pass reads the main text.
                                    strOriginalT = iMain == 0 ? data.arrReverseTextFromRanges[0,0] : data.arrMainTextFromRanges[0,0];

                                    string strComment;
                                    strComment = string.Empty;

                                    bool blnMain = iMain == 0;
                                    bool blnReverse = iMain == 1;
                                    string strMainTextToFind = data.arrStringResults[iMainText, 2];
                                    string strMainReplacement = data.arrStringResults[iMainText, 1];
                                    string strMainReplacementToIgnoreSpace = data.arrStringResults[iMainText, 4];

                                    // On the main pass the comment is the "|" entry for this
                                    // capture group from column 2. Column 4's entry is used
                                    // instead when that comment does not contain the opposite text
                                    // and column 4 is set.
                                    if (blnMain && strMainTextToFind.IsNotEmpty())
                                    {
                                        // Replacement involved a comment that might need to be inserted back in
                                        strComment = strMainTextToFind.Split('|').ElementAtOrDefault(iCapturedGroup);
                                        if (strComment.DoesNotContain(strOriginalT) && strMainReplacementToIgnoreSpace.IsNotEmpty())
                                        {
                                            // Ellipses DoubleSpaceAfterFullStop spaces are expected and no comments need to be considered
                                            strComment = strMainReplacementToIgnoreSpace.Split('|').ElementAtOrDefault(iCapturedGroup);
                                        }
                                    }
                                    else if (blnReverse && strMainReplacement.IsNotEmpty())
                                    {
                                        strComment = strMainReplacement.Split('|').ElementAtOrDefault(iCapturedGroup);
                                    }
                                    
                                    // Column 5 of row 0 is passed for every row, so one setting
                                    // applies to all Ellipses cells.
                                    strFix = EllipsesFixText.GetEllipsesFixString(strOld, strComment, strOriginalT, data.arrCountResults[0, 5]);
                                }

                                // The cell is stored before the duplicate bookkeeping, so a
                                // failure in that bookkeeping still leaves this fix in place.
                                arrFixResultLocal[iMainText, iCapturedGroup] = strFix;

                                switch ((int)data.TestType.Id)
                                {
                                    case 1:     // IntlSpelling
                                    case 2:     // CommonTypos
                                    case 3:     // PreferredSpelling
                                    case 4:     // Contractions
                                    case 7:     // Wildcards
                                    case 8:     // CommonErrors
                                    case 9:     // British/American English
                                    case 16:     // Common Typos
                                    case 18:     // Commonly Misused Words
                                    case 19:     // Inconsistent Use of Hyphenation, En-Dashes, Spaces and Slash
                                    case 21:     // Preferred en-dashing
                                    case 35:
                                        // The key wraps the pair in "~" delimiters, for example
                                        // "~Colour=Color~". It is appended in lower case to the
                                        // string shared through FixData, so the key survives into
                                        // later calls that use the same FixData.
                                        string strPreventDup;
                                        strPreventDup = "~" + strOld + "=" + strFix + "~";

                                        if (string.IsNullOrEmpty(data.preventDuplicates) || data.preventDuplicates.IndexOf(strPreventDup) == -1)
                                        {
                                            data.preventDuplicates = data.preventDuplicates + strPreventDup.ToLower();
                                        }

                                        break;
                                }
                            }
                            catch (Exception e)
                            {
                                // A failure in one cell is logged with the found text and the
                                // partial fix, and the error flag is set. The cell keeps whatever
                                // was stored before, and the loops carry on.
                                string message;
                                message = string.Empty;
                                message += "An error occurred building the fix string. The properties of the search object may not be correct. Check the check definition and your custom styles.";
                                message = message + "Result: " + strOld + "\r";
                                message = message + "Fix Text: " + strFix + "\r";

                                logger.LogError(message, e);
                                data.blnHitError = true;
                            }
                        }
                    }
                }

                // The result is only assigned once every cell has been tried. Any exception
                // outside the per-cell catch is traced and rethrown instead.
                arrFixResult = arrFixResultLocal;
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - BuildFixArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - BuildFixArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { arrFixResult });
            return arrFixResult;
        }

        /// <summary>
        /// Works out the fix text for a wildcard replacement, filling in the captured groups of the matched text.
        /// </summary>
        /// <param name="strNewWord">the replacement text.</param>
        /// <param name="strOldPattern">the wildcard search pattern.</param>
        /// <param name="strOldWord">the text that was found.</param>
        /// <returns>the fix text.</returns>
        public string WildcardReplaceWord(string strNewWord, string strOldPattern, string strOldWord)
        {
            // Builds the text that replaces a wildcard match. Backslash references in the
            // replacement are filled with the groups captured from the found text, then tokens are
            // turned into the characters they stand for.
            logWrap.TraceEnter("Core.Checks.Fix - WildcardReplaceWord", null, new[] { "strNewWord", "strOldPattern", "strOldWord" }, new[] { strNewWord, strOldPattern, (object)strOldWord });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Only do wildcard if not empty.
                // May have \1 in the replacement word, in which case check the reg expression found these and store the variables in the correct places in Search Replace.
                // if the replacement is empty then the match must be to delete text based on a pattern.

                if (string.IsNullOrEmpty(strNewWord))
                {
                    strNewWord = string.Empty;
                }
                else
                {
                    // The pattern is a backslash followed by zero or more digits, so any backslash
                    // at all sends the replacement through group filling.
                    if (Regex.IsMatch(strNewWord, @"\\\d*"))
                    {
                        string mainFormat;
                        // Formatting is stripped from the search pattern, its escaped characters
                        // are restored, and the result is converted to a .NET regular expression.
                        // This regex is run against the found text to recover the groups.
                        mainFormat = SearchFunctions.WordToRegex(ConvertWordToAscii(SearchFunctions.PatternWithoutFormatting(strOldPattern)));

                        string strOldWord2;
                        strOldWord2 = SearchFunctions.PatternWithoutFormatting(strOldWord);

                        MatchCollection theMatches2;
                        theMatches2 = Regex.Matches(strOldWord2, mainFormat);

                        string[] matches;
                        // The default is a single empty element, so if nothing matches, the
                        // substitution loop below (which stops at index 1) does nothing.
                        matches = new string[1] { string.Empty };

                        foreach (Match m in theMatches2)
                        {
                            bool hasGroupValues;
                            hasGroupValues = false;

                            // Index 0 holds the whole match, and each index i holds group i, so
                            // matches[i] is the text for the reference "\i".
                            matches = new string[m.Groups.Count];

                            int i;
                            i = 0;

                            foreach (Group g in m.Groups)
                            {
                                matches[i] = g.Value;

                                if (!string.IsNullOrEmpty(matches[i]))
                                {
                                    hasGroupValues = true;
                                }
                                
                                i++;
                            }

                            // Group 0 is the whole match, so any match with non-empty text ends
                            // the loop. If every match is empty, the groups of the last match
                            // remain.
                            if (hasGroupValues)
                            {
                                // Only the first match with captured values is used.
                                break;
                            }
                        }

                        // References are replaced from the highest number down. With twelve
                        // groups, "\12" is filled before "\1" could consume its first two
                        // characters.
                        for (int i = matches.GetUpperBound(0); i > 0; i--)
                        {
                            string strMatchText;
                            strMatchText = "\\" + System.Convert.ToString(i);

                            strNewWord = strNewWord.Replace(strMatchText, matches[i]);
                        }

                        // The found text carried formatting that was stripped for matching. The
                        // code below puts matching formatting markers around the filled-in text.
                        if (strOldWord2 != strOldWord)
                        {
                            var formattingCheck = Regex.Matches(strOldWord, "^" + FormattingPattern + "?$", RegexOptions.IgnoreCase);

                            var formatValueAtStart = false;
                            var formatValueAtEnd = false;
                            var noFormattingValue = false;
                            var addFormatting = false;

                            // This should only capture 1 or 2 matches identifying that the oldWord contains formatting at the start
                            // and possibly the end.
                            foreach (Match formatMatch in formattingCheck)
                            {
                                // Check that the match was the start of the word.
                                if (formatMatch.Index == 0)
                                {
                                    formatValueAtStart = true;
                                }
                                else if (formatMatch.Index + formatMatch.Value.Length == strOldWord.Length)
                                {
                                    formatValueAtEnd = true;
                                }
                                else
                                {
                                    noFormattingValue = true;
                                    break;
                                }
                            }
                            
                            // addFormatting is set only when one match starts at index 0 and
                            // another ends at the end of the string, with no match in between.
                            if (formatValueAtStart == true && formatValueAtEnd == true && noFormattingValue == false) {
                                addFormatting = true;
                            }

                            if (!addFormatting)
                            {
                                // Now do string replacement if strOldPattern contained formatting that wasn't in strOldWord.
                                string[,] arrPatternFormat;
                                // PatternFormats returns pairs of text (column 0) and its
                                // formatting (column 1) taken from the found text.
                                arrPatternFormat = SearchFunctions.PatternFormats(strOldWord);

                                // Loop through each of the substitutions and replacements and see if the formatting
                                // has changed, if it has we need to account for this and add it to the fix string
                                for (int i = 1; i <= matches.GetUpperBound(0); i++)
                                {
                                    for (int j = 0; j <= arrPatternFormat.GetUpperBound(0); j++)
                                    {
                                        if (!string.IsNullOrEmpty(arrPatternFormat[j, 0]) && !string.IsNullOrEmpty(matches[i]))
                                        {
                                            // A captured group whose trimmed text equals a
                                            // formatted piece gets that formatting. Comparing
                                            // trimmed values lets surrounding spaces differ.
                                            if (matches[i].Trim() == arrPatternFormat[j, 0].Trim())
                                            {
                                                if (!string.IsNullOrEmpty(arrPatternFormat[j, 1]))
                                                {
                                                    string strFormat;
                                                    strFormat = "<!" + arrPatternFormat[j, 1] + "<!";

                                                    string findValue;
                                                    findValue = arrPatternFormat[j, 0];

                                                    if (!string.IsNullOrEmpty(arrPatternFormat[j, 0].Trim()))
                                                    {
                                                        findValue = arrPatternFormat[j, 0].Trim();
                                                    }

                                                    // Every occurrence of the piece in the replacement
                                                    // is wrapped in "<!" + format + "<!" markers, not
                                                    // just the one that came from group i.
                                                    strNewWord = strNewWord.Replace(findValue, strFormat + findValue + strFormat);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Find and replace additional wildcard characters that aren't requested by the user - but required to get things working as expected.
                    if (Regex.IsMatch(strNewWord, @"(.[^\\]?)({1,\d*})"))
                    {
                        strNewWord = strNewWord.Replace("{1,}", "{1↕∞}");
                        strNewWord = strNewWord.Replace("{0,∞}", "{0↕∞}");
                        strNewWord = strNewWord.Replace("{0,1}", "{0↕1}");
                        strNewWord = strNewWord.Replace(WildcardRangeFind, WildcardRangeReplacement);
                    }

                    // Triggered by a "?" after any character other than a backslash. Every "?" in
                    // the text then becomes "{0↕1}", and every "{1↕∞}" is rewritten to "{0↕1}" as
                    // well.
                    if (Regex.IsMatch(strNewWord, @"([^\\])([?])"))
                    {
                        strNewWord = strNewWord.Replace("?", "{0↕1}");
                        strNewWord = strNewWord.Replace("{1↕∞}", "{0↕1}");
                    }

                    // Escaped characters are restored to plain text first, and then the
                    // extended-character tokens are converted, so the second pass sees the output
                    // of the first.
                    strNewWord = ConvertWordToAscii(strNewWord);

                    // Replacement text should be a straight use of the extended characters.
                    strNewWord = ConvertWordToUnicode(strNewWord);

                    // Special characters in the replacement become the characters they stand for.
                    strNewWord = Regex.Replace(strNewWord, SoftHyphenPattern, System.Convert.ToString(System.Convert.ToChar(173)));
                    strNewWord = Regex.Replace(strNewWord, SpecialCharacterPattern, SpecialCharacterReplacement);
                    strNewWord = Regex.Replace(strNewWord, SpacePattern, " ");
                    strNewWord = Regex.Replace(strNewWord, LineBreakPattern, System.Convert.ToString(System.Convert.ToChar(11)));
                    strNewWord = Regex.Replace(strNewWord, PageBreakPattern, System.Convert.ToString(System.Convert.ToChar(12)));
                    strNewWord = Regex.Replace(strNewWord, ColumnBreakPattern, System.Convert.ToString(System.Convert.ToChar(14)));
                    strNewWord = Regex.Replace(strNewWord, TabPattern, System.Convert.ToString(System.Convert.ToChar(9)));
                    strNewWord = Regex.Replace(strNewWord, ParagraphPattern, System.Convert.ToString(System.Convert.ToChar(13)));
                    strNewWord = Regex.Replace(strNewWord, NonBreakingSpacePattern, System.Convert.ToString(System.Convert.ToChar(160)));
                    strNewWord = Regex.Replace(strNewWord, EnDashPattern, "–");
                    strNewWord = Regex.Replace(strNewWord, OtherDashPattern, OtherDash);
                }

                logWrap.TraceLeave("Core.Checks.Fix - WildcardReplaceWord", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { strNewWord });
                return strNewWord;
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - WildcardReplaceWord", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }
        }

        /// <summary>
        /// Returns a string that has changed some characters to unicode that would not appear in real text.
        /// </summary>
        private static string ConvertWordToUnicode(string i)
        {
            // Each match of the pattern is replaced with the string
            // MatchExtensions.ConvertWordToUnicode returns for it. Text that does not match is
            // left as it is.
            string strPattern = ExtendedCharactersPattern;
            i = Regex.Replace(i, strPattern, new MatchEvaluator(MatchExtensions.ConvertWordToUnicode));

            return i;
        }

        /// <summary>
        /// Converts the substituted escaped characters back to something displayable.
        /// </summary>
        private static string ConvertWordToAscii(string i)
        {
            // Get out all of our known escaped characters first and make them ASCII in the fix text.
            string strPattern = UnicodeCharactersPattern;
            // Each match of the pattern is replaced with the string
            // MatchExtensions.ConvertWordToAscii returns for it. WildcardReplaceWord runs this
            // both on the search pattern and on the replacement.
            i = Regex.Replace(i, strPattern, new MatchEvaluator(MatchExtensions.ConvertWordToAscii));

            return i;
        }

        /// <summary>
        /// Works out what the fix would be for Hyphen or Dash spacing.
        /// </summary>
        /// <param name="strDashHyphenPart">the section that is either a dash or a hyphen.</param>
        /// <param name="strText">the text we are searching (old word).</param>
        /// <param name="blnHyphenFix">is the fix a hyphen?</param>
        /// <returns>the new fix.</returns>
        private string DeriveFixForSpaceHyphenations(string strDashHyphenPart, string strText, bool blnHyphenFix)
        {
            // Walks the pair entry (strDashHyphenPart) and the found text side by side. strText
            // must be at least as long as the entry, or Substring throws.
            string strNewString;
            strNewString = string.Empty;

            string strHyphen;
            strHyphen = "-";

            // The character placed into the text is a hyphen for hyphenation checks, or an en-dash
            // for en-dash checks.
            if (!blnHyphenFix)
            {
                strHyphen = "–";
            }

            for (int iChrPtr = 0; iChrPtr < strDashHyphenPart.Length; iChrPtr++)
            {
                string strChrHyphen;
                strChrHyphen = strDashHyphenPart.Substring(iChrPtr, 1);

                string strChrSpace;
                strChrSpace = strText.Substring(iChrPtr, 1);

                // Where the text has a space and the entry has the dash character, the dash is
                // used. Any other entry character keeps the space.
                if (strChrSpace == " ")
                {
                    if (strChrHyphen == strHyphen)
                    {
                        strNewString = strNewString + strChrHyphen;
                    }
                    else
                    {
                        strNewString = strNewString + strChrSpace;
                    }
                }
                else if (strChrSpace == strHyphen)
                {
                    if (strChrHyphen == " ")
                    {
                        strNewString = strNewString + strChrHyphen;
                    }
                    else if (strChrHyphen == "–")
                    {
                        strNewString = strNewString + strChrHyphen;
                    }
                    else if (strChrHyphen == "-")
                    {
                        strNewString = strNewString + strChrHyphen;
                    }
                    else
                    {
                        strNewString = strNewString + strChrSpace;
                    }
                }
                else
                {
                    strNewString = strNewString + strChrSpace;
                }
            }

            // Every occurrence in strText of its first strNewString.Length characters is replaced
            // with the rebuilt run. For example, entry "e-mail" with text "e mail list" gives
            // "e-mail list".
            strText = strText.Replace(strText.Substring(0, strNewString.Length), strNewString);

            return strText;
        }

        /// <summary>
        /// Builds the fix text for use in the document.
        /// </summary>
        /// <param name="data">the <see cref="FixData"/> containing the variables to work with.</param>
        /// <param name="textResult">the fix text</param>
        /// <returns>the fix text.</returns>
        /// <seealso cref="Services.IFixService" />
        public Issue BuildFixText(FixData data, Issue textResult)
        {
            // Fixes are built for the four location lists in order: Main, Reverse, ExtraMain,
            // ExtraReverse. A failed location sets blnHitError, and the loops move on to the next
            // one.
            logWrap.TraceEnter("Core.Checks.Fix - BuildFixText", null, new[] { "data", "textResult" }, new object[] { data, textResult });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            Issue i;

            try
            {
                for (int j = 0; j < textResult.MainLocations.Count; j++)
                {
                    if (!BuildFixTextForIndividualResult(data, LocationTypes.Main, textResult, textResult.MainLocations, j))
                    {
                        data.blnHitError = true;
                    }
                }

                for (int j = 0; j < textResult.ReverseLocations.Count; j++)
                {
                    if (!BuildFixTextForIndividualResult(data, LocationTypes.Reverse, textResult, textResult.ReverseLocations, j))
                    {
                        data.blnHitError = true;
                    }
                }

                for (int j = 0; j < textResult.ExtraMainLocations.Count; j++)
                {
                    if (!BuildFixTextForIndividualResult(data, LocationTypes.ExtraMain, textResult, textResult.ExtraMainLocations, j))
                    {
                        data.blnHitError = true;
                    }
                }

                for (int j = 0; j < textResult.ExtraReverseLocations.Count; j++)
                {
                    if (!BuildFixTextForIndividualResult(data, LocationTypes.ExtraReverse, textResult, textResult.ExtraReverseLocations, j))
                    {
                        data.blnHitError = true;
                    }
                }

                // The same Issue instance is returned, after its locations were filled in place.
                i = textResult;
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - BuildFixText", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - BuildFixText", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { i });

            return i;
        }

        /// <summary>
        /// Builds and stores one location's FixText. It returns false only if the test object
        /// throws, and returns true when the location has no text to fix.
        /// </summary>
        private bool BuildFixTextForIndividualResult(FixData data, LocationTypes locationType, Issue result, IList<Location> results, int index)
        {
            Location location;
            location = results[index];

            string originalText;
            originalText = location.OriginalText;

            // A location with no original text keeps whatever FixText it already had.
            if (string.IsNullOrEmpty(originalText))
            {
                return true;
            }

            // An earlier location in the same list with identical original text supplies its fix
            // directly, which keeps repeated matches consistent. The suffix-whitelist check (id
            // 27) opts out of this.
            if (IsOverlapAvailableFromPreviousLocation(result))
            {
                Location thisPreviousLocation;
                thisPreviousLocation = GetFirstOverlappingLocation(results, index);
                if (thisPreviousLocation != null)
                {
                    results[index].FixText = thisPreviousLocation.FixText;
                    return true;
                }
            }

            string fixText;
            fixText = string.Empty;

            // Wildcards and OxfordComma keep their surrounding spaces, just as in BuildFixArray.
            // The comparison for reuse above uses the untrimmed text.
            if (result.TestType != CheckTypes.Wildcards && result.TestType != OxfordComma)
            {
                originalText = originalText.Trim();
            }

            try
            {
                // GetPerfectItTest yields an optional test. IfNone substitutes an
                // UnimplimentedTest for a check type with no test, so GetFixString always has an
                // object to call.
                fixText = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypeExtensions.GetPerfectItTest(result.TestType).IfNone(new UnimplimentedTest(result.TestType)).GetFixString(spellingService, locationType, data.DraftData, result, originalText, index);

                location.FixText = fixText;

                // Only the check types listed in AddToPreventedDuplicates are recorded; the rest
                // return early there.
                AddToPreventedDuplicates(data, result.TestType, originalText, fixText);
            }
            catch (Exception e)
            {
                string message;
                message = "There was an error when building the fix text for the document.\r\r";
                message = message + "Result: " + originalText + "\r";
                message = message + "Fix Text: " + fixText + "\r";

                // The location keeps its previous FixText. Returning false lets BuildFixText set
                // the error flag.
                logger.LogError(message, e.Message + e.StackTrace);

                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Returns the first location before index with exactly the same OriginalText, using
        /// ordinal string equality, or null if there is none. Each call scans every earlier
        /// location.
        /// </summary>
        private static Location GetFirstOverlappingLocation(IList<Location> locations, int index)
        {
            // Loop through the previous locations.
            for (int i = 0; i < index; i++)
            {
                if (locations[i].OriginalText == locations[index].OriginalText)
                {
                    return locations[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Works out the classic array position of the relevant checking run for consideration of upgrade.
        /// </summary>
        /// <param name="data">the data package.</param>
        /// <param name="isMain">0 if it is the main search text.</param>
        /// <param name="iChosenRun">the current classic check to use.</param>
        /// <param name="captureGroup">the current capture group.</param>
        /// <returns>the position in the array of the found check to consider.</returns>
        private int GetClassicArrayIndexForKeyDataValue(FixData data, int isMain, int iChosenRun, int captureGroup)
        {
            // Finds the row of arrCountResultsClassic for a classic capitalization or punctuation
            // check (id 36, or 44 to 49). It returns 0 for every other check.
            int iResultIndex = 0;

            int checkType;
            checkType = (int)data.TestType.Id;
            if (checkType == 36 || (checkType >= 44 && checkType <= 49))
            {
                int iFoundRun;
                // The run id to look for is read from column 2 of the current result row.
                iFoundRun = data.arrCountResults[iChosenRun, 2];

                // Rows for that run are filtered. On the main pass a row qualifies when its
                // columns 1 and 2 differ; on the reverse pass, when they are equal.
                for (int k = 0; k <= data.arrCountResultsClassic.GetUpperBound(0); k++)
                {
                    if (data.arrCountResultsClassic[k, 0] == iFoundRun)
                    {
                        bool blnThisCount;
                        blnThisCount = false;

                        int checkType1;
                        checkType1 = (int)data.TestType.Id;

                        if (checkType1 == 36 || (checkType1 >= 44 && checkType1 <= 49))
                        {
                            if (isMain == 0)
                            {
                                // Main search text: the counts differ.
                                if (data.arrCountResultsClassic[k, 1] != data.arrCountResultsClassic[k, 2])
                                {
                                    blnThisCount = true;
                                }
                            }
                            else
                            {
                                // Reverse search text: the counts are the same.
                                if (data.arrCountResultsClassic[k, 1] == data.arrCountResultsClassic[k, 2])
                                {
                                    blnThisCount = true;
                                }
                            }
                        }

                        if (blnThisCount)
                        {
                            // iResultIndex counts qualifying rows until the count equals
                            // captureGroup, and then holds that row's index. For example, with
                            // captureGroup 1 and qualifying rows 3 and 5, row 3 raises the count
                            // to 1 and row 5 returns 5.
                            if (iResultIndex == captureGroup)
                            {
                                iResultIndex = k;
                                break;
                            }
                            else
                            {
                                iResultIndex = iResultIndex + 1;
                            }
                        }
                    }
                }
            }

            // If fewer than captureGroup + 1 rows qualify, the count itself is returned rather
            // than a row index.
            return iResultIndex;
        }
        
        /// <summary>
        /// Adds the fix result to the prevented duplicates if it doesn't already exist.
        /// </summary>
        private void AddToPreventedDuplicates(FixData data, CheckType checkType, string originalText, string fix)
        {
            // Only the types below need duplicates prevented.
            if (checkType != HyphenationSpaces &&
                checkType != HyphenationWords &&
                checkType != EnDashSpaces &&
                checkType != EnDashHyphens &&
                checkType != CheckTypes.Wildcards &&
                checkType != PreferredSpelling &&
                checkType != CheckTypes.IntlSpelling &&
                checkType != CommonTypos &&
                checkType != Contractions &&
                checkType != CheckTypes.CompoundWords &&
                checkType != AbbrevInTwoForms &&
                checkType != CapOfPhrases)
            {
                return;
            }

            // The same "~old=fix~" form used in BuildFixArray, so both routes add to one shared
            // key string.
            var prevent = string.Format("~{0}={1}~", originalText, fix);

            // The key is added in lower case and only if not already found. preventDuplicates
            // grows over the life of the FixData.
            if (string.IsNullOrEmpty(data.preventDuplicates) || data.preventDuplicates.IndexOf(prevent) == -1)
            {
                data.preventDuplicates += prevent.ToLower();
            }
        }

        /// <summary>
        /// Method to add in comments from the list into the comment property.
        /// </summary>
        /// <param name="strStartText">starting text (fix text).</param>
        /// <param name="strComment">comment text to add.</param>
        public void AddCommentEnding(ref string strStartText, string strComment)
        {
            // Adds a comment to the fix text through the ref parameter. For example, "colour" with
            // comment "Spelling" becomes "colour⁞✎ Spelling".
            logWrap.TraceEnter("Core.Checks.Fix - AddCommentEnding", null, new[] { "strStartText", "strComment" }, new[] { strStartText, (object)strComment });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // If the comment is blank then only the end marker is added.
                if (string.IsNullOrEmpty(strComment))
                {
                    // With no comment, only a full stop is appended. For example, "colour" becomes
                    // "colour.".
                    strStartText = strStartText + ".";
                }
                else
                {
                    strStartText = strStartText + "⁞✎ " + strComment;
                }
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - AddCommentEnding", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - AddCommentEnding", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "strStartText" }, new object[] { strStartText });
        }

        /// <summary>
        /// Builds the fix option text for use in the document.
        /// </summary>
        /// <param name="data">the <see cref="FixData"/> containing the variables to work with.</param>
        /// <param name="textResult">the fix text</param>
        /// <returns>the fix text.</returns>
        public Issue BuildOptionText(FixData data, Issue textResult)
        {
            // Builds the button text and descriptions for the Main and Reverse lists only; the
            // Extra lists are not labelled here. It reads each location's FixText, so BuildFixText
            // must have run first.
            logWrap.TraceEnter("Core.Checks.Fix - BuildOptionText", null, new[] { "data", "textResult" }, new object[] { data, textResult });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            Issue i;

            try
            {
                for (int j = 0; j < textResult.MainLocations.Count; j++)
                {
                    if (!BuildOptionTextForIndividualResult(data, LocationTypes.Main, textResult, textResult.MainLocations, j))
                    {
                        data.blnHitError = true;
                    }
                }

                // SetLongestFixDescription is called after the whole Main list is labelled. It
                // works on that list's finished descriptions.
                textResult.MainLocations.SetLongestFixDescription();

                for (int j = 0; j < textResult.ReverseLocations.Count; j++)
                {
                    if (!BuildOptionTextForIndividualResult(data, LocationTypes.Reverse, textResult, textResult.ReverseLocations, j))
                    {
                        data.blnHitError = true;
                    }
                }

                textResult.ReverseLocations.SetLongestFixDescription();

                i = textResult;
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - BuildOptionText", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - BuildOptionText", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { i });

            return i;
        }

        /// <summary>
        /// Returns false only for check id 27, whose locations must each get their own fix and
        /// label, even when their text repeats.
        /// </summary>
        private bool IsOverlapAvailableFromPreviousLocation(Issue issue)
        {
            var overlapAvailable = true;

            switch ((int)issue.TestType.Id)
            {
                case 27:
                    overlapAvailable = false;
                    break;
            }

            return overlapAvailable;
        }

        /// <summary>
        /// Labels one location. The main side gets the top button text and a fix description; the
        /// reverse side gets the bottom button text only.
        /// </summary>
        private bool BuildOptionTextForIndividualResult(FixData data, LocationTypes locationType, Issue result, IList<Location> results, int index)
        {
            Location location;
            location = results[index];

            string originalText;
            // Null text is treated as empty, so the test object never receives null text or a null
            // fix.
            originalText = location.OriginalText ?? string.Empty;

            string fixText;
            fixText = location.FixText ?? string.Empty;

            // A location repeating an earlier one's text copies that location's labels, matching
            // how its fix was copied in BuildFixText.
            if (IsOverlapAvailableFromPreviousLocation(result))
            {
                Location thisPreviousLocation;
                thisPreviousLocation = GetFirstOverlappingLocation(results, index);
                if (thisPreviousLocation != null)
                {
                    if (locationType.IsMain)
                    {
                        location.TopOptionButtonText = thisPreviousLocation.TopOptionButtonText;
                        location.FixDescriptionText = thisPreviousLocation.FixDescriptionText;
                    }
                    else
                    {
                        location.BottomOptionButtonText = thisPreviousLocation.BottomOptionButtonText;
                    }
                    return true;
                }
            }

            if (result.TestType != CheckTypes.Wildcards && result.TestType != OxfordComma)
            {
                originalText = originalText.Trim();
            }

            string buttonText;
            buttonText = string.Empty;
            
            string fixInstructionText;
            fixInstructionText = string.Empty;

            try
            {
                // The same test lookup and fallback as in BuildFixTextForIndividualResult. The
                // button string is built from the original text and the already-built fix.
                buttonText = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypeExtensions.GetPerfectItTest(result.TestType).IfNone(new UnimplimentedTest(result.TestType)).GetOptionButtonString(locationType, data.DraftData, result, originalText, fixText);

                if (locationType.IsMain)
                {
                    location.TopOptionButtonText = buttonText;

                    // Only the main side gets an instruction line. The index is passed so the test
                    // can tailor the instruction to the location's position.
                    fixInstructionText = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypeExtensions.GetPerfectItTest(result.TestType).IfNone(new UnimplimentedTest(result.TestType)).GetOptionInstructionString(locationType, index, data.DraftData, result, originalText, fixText);
                    location.FixDescriptionText = fixInstructionText;
                }
                else
                {
                    location.BottomOptionButtonText = buttonText;
                }

                // The button text, not the fix, is recorded here, so the key differs from the one
                // recorded when the fix was built.
                AddToPreventedDuplicates(data, result.TestType, originalText, buttonText);

                return true;
            }
            catch (Exception e)
            {
                // Logs only the message and stack trace. Returning false lets BuildOptionText set
                // the error flag.
                logger.LogError(e.Message + e.StackTrace);

                return false;
            }
        }

        /// <summary>
        /// Builds the button text for use in the document using the bespoke options.
        /// </summary>
        /// <param name="data">the <see cref="FixData"/> containing the variables to work with.</param>
        /// <param name="fixArray">the fix array to work with.</param>
        /// <param name="iMain">0 if looking at the main search text, or 1 if looking at the reverse search text.</param>
        /// <returns>two dimensional string array of fix text options.</returns>
        /// <remarks>This function determines relationships between the main and the reverse yet converts only a single search result. (Other versions return a combined result set)</remarks>
        [System.Obsolete("BuildOptionText should be used instead.")]
        public string[,] BuildOptionButtonArray(FixData data, string[,] fixArray, int iMain = 0)
        {
            // Marked Obsolete in favour of BuildOptionText. fixArray must be the array
            // BuildFixArray produced for the same data and pass, because cells are read by the
            // same [row, group] indexes.
            logWrap.TraceEnter("Core.Checks.Fix - BuildOptionButtonArray", null, new[] { "data", "fixArray", "iMain" }, new[] { data, fixArray, (object)iMain });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            string[,] j;

            try
            {
                // Unlike BuildFixArray, there is no null check on arrTextFromRanges. A null array
                // throws here, and the outer catch traces and rethrows it.
                string[,] arrOptionButtonResult = new string[data.arrTextFromRanges.GetUpperBound(0) + 1, data.arrTextFromRanges.GetUpperBound(1) + 1];

                // eg. stop it going through for common typos, since there is a blank value that is that which is already correct.
                bool blnIsAlreadyCorrectVsFixSwap = false;

                int checkType;
                checkType = (int)data.TestType.Id;
                // For these ids the labels are the fixes themselves, so fixArray is taken via
                // MultiArrayAdjuster.Copy2DStringArray and only re-cased below. Ids 8, 16 and 18
                // do this on the main pass only. Style Points takes the copy but still goes
                // through the per-cell loop to get explanations added.
                switch (checkType)
                {
                    case 1:     // IntlSpelling
                    case 2:     // CommonTypos
                    case 3:     // PreferredSpelling
                    case 4:     // Contractions
                    case 6:     // Atypical
                    case 9:     // British/American English
                    case 12:     // Words and Figures
                    case 21:     // Preferred en-dashing
                    case 23:     // Preferred Symbols
                    case 35:
                        blnIsAlreadyCorrectVsFixSwap = true;
                        arrOptionButtonResult = MultiArrayAdjuster.Copy2DStringArray(fixArray);
                        break;
                    case 8:     // CommonErrors
                    case 16:     // Common Typos
                    case 18:     // Commonly Misused Words
                        if (iMain == 0)
                        {
                            blnIsAlreadyCorrectVsFixSwap = true;
                            arrOptionButtonResult = MultiArrayAdjuster.Copy2DStringArray(fixArray);
                        }
                        break;
                    case 14:     // Style Points
                        arrOptionButtonResult = MultiArrayAdjuster.Copy2DStringArray(fixArray);
                        break;
                }

                // Each cell gets a label built from its fix and the result arrays. The checks
                // below mirror the blank and duplicate skipping in BuildFixArray.
                if (!blnIsAlreadyCorrectVsFixSwap)
                {
                    for (int iMainText = 0; iMainText <= data.arrTextFromRanges.GetUpperBound(0); iMainText++)
                    {
                        for (int iCapturedGroup = 0; iCapturedGroup <= data.arrTextFromRanges.GetUpperBound(1); iCapturedGroup++)
                        {
                            bool blnContinue;
                            blnContinue = true;

                            // if the text is blank.
                            if (string.IsNullOrEmpty(data.arrTextFromRanges[iMainText, iCapturedGroup]))
                            {
                                // Blank cells are normally skipped. The typo and error ids still
                                // get labels; Numbers in Text needs a positive column 5; the
                                // hyphenation id needs fix kind 2 and a non-empty fix.
                                checkType = (int)data.TestType.Id;
                                switch (checkType)
                                {
                                    case 8:     // CommonErrors
                                    case 16:     // Common Typos
                                    case 18:     // Commonly Misused Words
                                        break;
                                    case 13:     // Numbers in Text
                                        blnContinue = false;

                                        if (iMainText <= data.arrCountResults.GetUpperBound(0) && data.arrCountResults[iMainText, 5] > 0)
                                        {
                                            blnContinue = true;
                                        }
                                        break;
                                    case 19:     // Inconsistent Use of Hyphenation, En-Dashes, Spaces and Slash
                                        blnContinue = false;
                                        if (iMainText <= data.arrCountResults.GetUpperBound(0) && data.arrCountResults[iMainText, 3] == 2 &&
                                            iCapturedGroup <= fixArray.GetUpperBound(0) && fixArray[iMainText, iCapturedGroup].IsNotEmpty())
                                        {
                                            blnContinue = true;
                                        }
                                        break;
                                    default:
                                        blnContinue = false;
                                        break;
                                }
                            }
                            // If there were several capture groups and there are multiple matches against the same text, only get the first result. Otherwise we end up with duplicates in multiple spots.
                            else if (iCapturedGroup > 0)
                            {
                                // Ids 25, 27 and 31 label group 0 differently from later groups,
                                // so repeated text is not copied across groups for them.
                                checkType = (int)data.TestType.Id;
                                switch (checkType)
                                {
                                    case 25:    // Hyphenation with prefix whitelist
                                        break;
                                    case 27:    // Hyphenation with suffix whitelist
                                        break;
                                    case 31:    // Spelling variants.
                                        break;
                                    default:
                                        for (int i = 0; i < iCapturedGroup; i++)
                                        {
                                            if (data.arrTextFromRanges[iMainText, iCapturedGroup] == data.arrTextFromRanges[iMainText, i])
                                            {
                                                arrOptionButtonResult[iMainText, iCapturedGroup] = arrOptionButtonResult[iMainText, i];
                                                blnContinue = false;
                                            }
                                        }
                                        break;
                                }
                            }

                            if (blnContinue)
                            {
                                // Calculate the current position into the classic table to use to read data from 
                                // new results that exist in the classic format alone
                                int iResultIndex = GetClassicArrayIndexForKeyDataValue(data, iMain, iMainText, iCapturedGroup);

                                string strFix;
                                strFix = string.Empty;

                                try
                                {
                                    switch ((int)data.TestType.Id)
                                    {
                                        case 19:    // Inconsistent Use of Hyphenation, En-Dashes, Spaces and Slash
                                            string numbersResult;
                                            numbersResult= string.Empty;
                                            string determinedFix;
                                            // The label starts as "Correct to: ", which is dropped
                                            // for the delete wording.
                                            determinedFix = "Correct to: ";

                                            // The label follows the same fix-type rules as case 19
                                            // in BuildFixArray, so the wording matches the change
                                            // made: type 3 deletes, type 1 hyphenates, type 2
                                            // spaces.
                                            if (data.arrCountResults[iMainText, 2] != 4 || data.arrCountResults[iMainText, 3] == 0)
                                            {
                                                // Checked in order: kind 3 deletes; a fix without a
                                                // hyphen means a space was used; a fix with a hyphen
                                                // but no space means a hyphen; a fix with both is
                                                // labelled as a delete.
                                                if (data.arrCountResults[iMainText, 3] == 3)
                                                {
                                                    determinedFix = string.Empty;
                                                    numbersResult = "delete";
                                                }
                                                else if (fixArray[iMainText, iCapturedGroup].IndexOf("-") == -1)
                                                {
                                                    numbersResult = "use a space";
                                                }
                                                else if (fixArray[iMainText, iCapturedGroup].IndexOf(" ") == -1)
                                                {
                                                    numbersResult = "use a hyphen";
                                                }
                                                else
                                                {
                                                    determinedFix = string.Empty;
                                                    numbersResult = "delete";
                                                }
                                            }
                                            else
                                            {
                                                // In the split-point path the wording comes straight
                                                // from column 3. A value other than 1, 2 or 3 leaves
                                                // the wording empty.
                                                if (data.arrCountResults[iMainText, 3] == 2)
                                                {
                                                    numbersResult = "use a space";
                                                }

                                                if (data.arrCountResults[iMainText, 3] == 1)
                                                {
                                                    numbersResult = "use a hyphen";
                                                }
                                                else if (data.arrCountResults[iMainText, 3] == 3)
                                                {
                                                    determinedFix = string.Empty;
                                                    numbersResult = "delete";
                                                }
                                            }

                                            string partAfterAdjacentFix;
                                            partAfterAdjacentFix = string.Empty;

                                            string[] mainResult;
                                            // Column 2 on the main pass, or column 3 on the
                                            // reverse pass, holds "|"-separated text. Only the
                                            // first entry is used to build the label.
                                            mainResult = data.arrStringResults[iMainText, iMain + 2].Split('|');

                                            if ((CompoundTypes)data.arrCountResults[iMainText, 2] == CompoundTypes.Fraction)
                                            {
                                                numbersResult = numbersResult.Substring(1, numbersResult.Length - 1);

                                                if (fixArray[iMainText, iCapturedGroup].IndexOf("-") == -1)
                                                {
                                                    determinedFix = determinedFix + " ";
                                                }
                                                else
                                                {
                                                    determinedFix = determinedFix + "-";
                                                }

                                                int iPositionOfSpace;
                                                if (fixArray[iMainText, iCapturedGroup].IndexOf("-") > -1)
                                                {
                                                    iPositionOfSpace = data.arrStringResults[iMainText, iMain + 2].IndexOf(" ");
                                                    partAfterAdjacentFix = mainResult[0].Substring(iPositionOfSpace + 1, mainResult[0].Length - iPositionOfSpace - 1);
                                                }
                                                else
                                                {
                                                    iPositionOfSpace = data.arrStringResults[iMainText, iMain + 2].IndexOf("-");
                                                    partAfterAdjacentFix = mainResult[0].Substring(iPositionOfSpace + 1, mainResult[0].Length - iPositionOfSpace - 1);
                                                }

                                                strFix = determinedFix + partAfterAdjacentFix + numbersResult;
                                            }
                                            else
                                            {
                                                // The leading part of the label is the first entry
                                                // cut at column 7's length. Without column 7, it is
                                                // cut at the first space (for a hyphen fix) or the
                                                // first hyphen (for a space fix).
                                                if (!string.IsNullOrEmpty(data.arrStringResults[iMainText, 7]))
                                                {
                                                    partAfterAdjacentFix = mainResult[0].Substring(0, data.arrStringResults[iMainText, 7].Length);
                                                }
                                                else if (fixArray[iMainText, iCapturedGroup].IndexOf("-") > -1)
                                                {
                                                    partAfterAdjacentFix = mainResult[0].Substring(0, data.arrStringResults[iMainText, iMain + 2].IndexOf(" "));
                                                }
                                                else if (fixArray[iMainText, iCapturedGroup].IndexOf(" ") > -1)
                                                {
                                                    partAfterAdjacentFix = mainResult[0].Substring(0, data.arrStringResults[iMainText, iMain + 2].IndexOf("-"));
                                                }

                                                // The label is the prefix, the leading part and the
                                                // wording, joined with no added separators.
                                                strFix = determinedFix + partAfterAdjacentFix + numbersResult;
                                            }
                                            break;
                                        case 14:     // Style Points
                                            // Style Points starts from the copied fix and adds an
                                            // explanation chosen by the style in column 2 and the
                                            // fix kind in column 3.
                                            if (!string.IsNullOrEmpty(arrOptionButtonResult[iMainText, iCapturedGroup]))
                                            {
                                                strFix = arrOptionButtonResult.ElementAtOrDefault(iMainText, iCapturedGroup);
                                                var intStyle = (StyleTypes)data.arrCountResults.ElementAtOrDefault(iMainText, 2);
                                                var intFixType = data.arrCountResults.ElementAtOrDefault(iMainText, 3);

                                                if (intStyle == StyleTypes.Ordinals)
                                                {
                                                    if (intFixType == 2)
                                                    {
                                                        strFix = strFix + " (in place of st, nd, rd and th)";
                                                    }
                                                    else if (intFixType == 3)
                                                    {
                                                        strFix = strFix + " (in place of publication-style ordinals st, nd, rd, th)";
                                                    }
                                                }
                                                else if (intStyle == StyleTypes.SpacingAroundDashes || intStyle == StyleTypes.ConvertHyphenToEnDash)
                                                {
                                                    // For dash styles, two notes can be added. The first
                                                    // depends on whether the fix contains OtherDash or
                                                    // an en-dash; the second depends on whether it
                                                    // contains a space.
                                                    if (strFix.IndexOf(OtherDash) > -1)
                                                    {
                                                        strFix = strFix + " (with spaces)";
                                                    }
                                                    else if ((strFix.IndexOf("–") > -1))
                                                    {
                                                        strFix = strFix + " (with a hyphen)";
                                                    }

                                                    if (arrOptionButtonResult.ElementAtOrDefault(iMainText, iCapturedGroup).IndexOf(" ") > -1)
                                                    {
                                                        strFix = strFix + " (with an en-dash)";
                                                    }
                                                    else
                                                    {
                                                        strFix = strFix + " (without spaces)";
                                                    }
                                                }
                                                else if (intStyle == StyleTypes.QuotesWithPunctuation)
                                                {
                                                    if (intFixType == 1)
                                                    {
                                                        strFix = strFix + " (placing the full stop or comma outside the quotes)";
                                                    }
                                                    else if (intFixType == 2)
                                                    {
                                                        strFix = strFix + " (placing the full stop or comma inside the quotes)";
                                                    }
                                                }
                                            }
                                            break;
                                        case 39:    // Oxford Comma
                                            // The label depends only on the comma preference in
                                            // column 2, not on which pass is running.
                                            if ((OxfordCommaPreferenceTypes)data.arrCountResults[iMainText, 2] == OxfordCommaPreferenceTypes.UseOxfordComma)
                                            {
                                                strFix = "Correct to comma before the final `and`";
                                            }
                                            else
                                            {
                                                strFix = "Correct to American comma before the final `and`";
                                            }
                                            break;
                                        case 42:    // Superscript Consistency
                                            var fixType1 = data.arrCountResults[iMainText, 3];

                                            if ((SuperscriptPreferenceTypes)fixType1 == SuperscriptPreferenceTypes.Consistency)
                                            {
                                                // Under Consistency the main pass asks for
                                                // superscript and the reverse pass for subscript.
                                                // The fixed preferences give the same label on both
                                                // passes.
                                                strFix = iMain == 0 ? "Correct to superscript" : "Use subscript";
                                            }
                                            else if ((SuperscriptPreferenceTypes)fixType1 == SuperscriptPreferenceTypes.Subscript)
                                            {
                                                strFix = "Use subscript";
                                            }
                                            else if ((SuperscriptPreferenceTypes)fixType1 == SuperscriptPreferenceTypes.Superscript)
                                            {
                                                strFix = "Correct to superscript";
                                            }
                                            else if ((SuperscriptPreferenceTypes)fixType1 == SuperscriptPreferenceTypes.NoSuperOrSubscript)
                                            {
                                                strFix = "Use subscript";
                                            }
                                            break;
                                        case 20:    // Italics
                                            var fixType2 = data.arrCountResults[iMainText, 3];

                                            if ((ItalicsPreferenceTypes)fixType2 == ItalicsPreferenceTypes.Consistency)
                                            {
                                                strFix = iMain == 0 ? "Apply italic" : "Remove italic";
                                            }
                                            else if ((ItalicsPreferenceTypes)fixType2 == ItalicsPreferenceTypes.NoItalics)
                                            {
                                                strFix = "Remove italic";
                                            }
                                            else if ((ItalicsPreferenceTypes)fixType2 == ItalicsPreferenceTypes.AlwaysItalics)
                                            {
                                                strFix = "Apply italic";
                                            }
                                            else if ((ItalicsPreferenceTypes)fixType2 == ItalicsPreferenceTypes.ItalicsFirstOnly)
                                            {
                                                // Under ItalicsFirstOnly, capture group 0 is
                                                // italicised and later groups have italics removed.
                                                strFix = iCapturedGroup == 0 ? "Apply italic" : "Remove italic";
                                            }
                                            break;
                                        case 13:    // Numbers in Text
                                            if (iMainText <= data.arrStringResults.GetUpperBound(0))
                                            {
                                                if (iMain == 0)
                                                {
                                                    // Column 4 holds markers for the number rule. On the
                                                    // main pass, "<less_than>" or "<up_to>" asks for
                                                    // numerals, and the reverse pass gives the opposite
                                                    // wording. The "or_equal_to" markers are checked
                                                    // before "more_than", which also occurs inside one
                                                    // of them.
                                                    if (data.arrStringResults[iMainText, 4].IndexOf("<less_than>") > -1 || data.arrStringResults[iMainText, 4].IndexOf("<up_to>") > -1)
                                                    {
                                                        strFix = "Use numerals (in place of spelled numbers)";
                                                    }
                                                    else if (data.arrStringResults[iMainText, 4].IndexOf("<less_than_or_equal_to>") > -1 || data.arrStringResults[iMainText, 4].IndexOf("<more_than_or_equal_to>") > -1)
                                                    {
                                                        strFix = "Use spelled numbers (in place of numerals)";
                                                    }
                                                    else if (data.arrStringResults[iMainText, 4].IndexOf("of") > -1 || data.arrStringResults[iMainText, 4].IndexOf("more_than") > -1)
                                                    {
                                                        strFix = "Indifferent";
                                                    }
                                                }
                                                else
                                                {
                                                    if (data.arrStringResults[iMainText, 4].IndexOf("<less_than>") > -1 || data.arrStringResults[iMainText, 4].IndexOf("<up_to>") > -1)
                                                    {
                                                        strFix = "Use spelled numbers (in place of numerals)";
                                                    }
                                                    else if (data.arrStringResults[iMainText, 4].IndexOf("<less_than_or_equal_to>") > -1 || data.arrStringResults[iMainText, 4].IndexOf("<more_than_or_equal_to>") > -1)
                                                    {
                                                        strFix = "Use numerals (in place of spelled numbers)";
                                                    }
                                                    else if (data.arrStringResults[iMainText, 4].IndexOf("of") > -1 || data.arrStringResults[iMainText, 4].IndexOf("more_than") > -1)
                                                    {
                                                        strFix = "Indifferent";
                                                    }
                                                }
                                            }
                                            break;
                                        case 8:     // CommonErrors
                                        case 16:     // Common Typos
                                        case 18:     // Commonly Misused Words
                                            // On the main pass these ids took the copied fixes and
                                            // never reach this switch. These labels therefore
                                            // appear only on the reverse pass.
                                            if (data.TestType == CommonTypos)
                                            {
                                                strFix = "Common typos only";
                                            }
                                            else if (data.TestType == Contractions)
                                            {
                                                strFix = "Contractions only";
                                            }
                                            break;
                                        case 25:    // Hyphenation with prefix whitelist
                                            // Groups before the last offer to add the prefix to
                                            // the whitelist, with the built fix inside <fix> tags.
                                            // The last group gets a bare "Correct to: ".
                                            if (iCapturedGroup < data.arrCountResults[iMainText, 0] - 1)
                                            {
                                                strFix = "Add this prefix to the whitelist and correct to:<fix> " + fixArray[iMainText, iCapturedGroup] + "</fix>";
                                            }
                                            else
                                            {
                                                strFix = "Correct to: ";
                                            }
                                            break;
                                        case 27:    // Hyphenation with suffix whitelist
                                            // For the suffix whitelist it is group 0 that carries
                                            // the whitelist offer, the reverse of the prefix case.
                                            if (iCapturedGroup > 0)
                                            {
                                                strFix = "Correct to: ";
                                            }
                                            else
                                            {
                                                strFix = "Add this to the whitelist and correct to: <fix> " + fixArray[iMainText, iCapturedGroup] + "</fix>";
                                            }
                                            break;
                                        case 29:    // Ask for correct spellings
                                            strFix = "Correct to ...";
                                            break;
                                        case 31:    // Spelling variants.
                                            if (iCapturedGroup > 0)
                                            {
                                                strFix = "Correct to: <fix> " + fixArray[iMainText, iCapturedGroup] + "</fix>";
                                            }
                                            else
                                            {
                                                strFix = "Add this to the whitelist and correct to: <fix> " + fixArray[iMainText, iCapturedGroup] + "</fix>";
                                            }
                                            break;
                                        case 36:    // Capitalization of terms
                                        case 49:    // Capitalization of headings
                                            string[] allCases;
                                            // The label is the case name at the index stored in
                                            // column 2 (main pass) or column 3 (reverse pass) of
                                            // the classic row.
                                            allCases = new GlobalVars.WordsForCase().arrWordsForCase();

                                            if (iMain == 0)
                                            {
                                                strFix = allCases[data.arrCountResultsClassic[iResultIndex, 2]];
                                            }
                                            else
                                            {
                                                strFix = allCases[data.arrCountResultsClassic[iResultIndex, 3]];
                                            }
                                            break;
                                        case 44:
                                        case 45:
                                            PunctuationSigns oSPFP;
                                            oSPFP = new PunctuationSigns();

                                            string[] arrSuperfPunc;
                                            // The punctuation names are indexed by the same
                                            // classic columns that chose the symbol in
                                            // BuildFixArray.
                                            arrSuperfPunc = oSPFP.PresentPunctuationNames();

                                            if (iMain == 0)
                                            {
                                                strFix = arrSuperfPunc[data.arrCountResultsClassic[iResultIndex, 2]];
                                            }
                                            else
                                            {
                                                strFix = arrSuperfPunc[data.arrCountResultsClassic[iResultIndex, 3]];
                                            }
                                            break;
                                        case 46:
                                        case 47:
                                            // If main search is all lower case based, check reverse search, if reverse search is all lower case based then check main search.
                                            string[] allCasesNameCaps;
                                            allCasesNameCaps = new GlobalVars.WordsForCase().arrNameCaps();

                                            if (iMain == 0)
                                            {
                                                strFix = allCasesNameCaps[data.arrCountResultsClassic[iResultIndex, 2]];
                                            }
                                            else if (allCasesNameCaps[data.arrCountResultsClassic[iResultIndex, 1]] == allCasesNameCaps[3])
                                            {
                                                strFix = allCasesNameCaps[4];
                                            }
                                            else
                                            {
                                                strFix = allCasesNameCaps[3];
                                            }
                                            break;
                                        case 48:
                                            PunctuationSigns oPunct;
                                            oPunct = new PunctuationSigns();

                                            string[] allPunct;
                                            allPunct = oPunct.PresentPunctuationNames();

                                            if (iMain == 0)
                                            {
                                                strFix = allPunct[data.arrCountResultsClassic[iResultIndex, 2]];
                                            }
                                            else if (allPunct[data.arrCountResultsClassic[iResultIndex, 1]] == allPunct[11])
                                            {
                                                strFix = allPunct[2];
                                            }
                                            else
                                            {
                                                strFix = allPunct[11];
                                            }
                                            break;
                                        case 50:    // simpleunits Deletion
                                            strFix = "Delete units";
                                            break;
                                        case 52:    // simpleunits Addition
                                            strFix = "Add units";
                                            break;
                                        case 51:    // simpleunits Adjx
                                            strFix = "Adjacent units";
                                            break;
                                        case 17:
                                        case 33:
                                        case 37:
                                        case 38:
                                        case 41:
                                        case 54:
                                            strFix = "Consistency";
                                            break;
                                        case 7:     // Wildcards
                                            // A wildcard with no replacement is labelled
                                            // "Consistency", and column 3 can supply a custom
                                            // label. Otherwise the fix is shown, and a fix with
                                            // "<!" formatting markers shows its stripped text as
                                            // well as the full fix.
                                            if (string.IsNullOrEmpty(data.arrStringResults[iMainText, 1]))
                                            {
                                                strFix = "Consistency";
                                            }
                                            else if (!string.IsNullOrEmpty(data.arrStringResults[iMainText, 3]))
                                            {
                                                strFix = data.arrStringResults[iMainText, 3];
                                            }
                                            else
                                            {
                                                if (fixArray[iMainText, iCapturedGroup].IndexOf("<!") == -1)
                                                {
                                                    strFix = "Correct to:<fix> " + fixArray[iMainText, iCapturedGroup] + "</fix>";
                                                }
                                                else
                                                {
                                                    string find;
                                                    find = SearchFunctions.PatternWithoutFormatting(fixArray[iMainText, iCapturedGroup]);

                                                    strFix = "Correct to:<fix> " + find + "</find><replace>" + fixArray[iMainText, iCapturedGroup] + "</fix>";
                                                }
                                            }
                                            break;
                                    }
                                    // Ellipses overrides any label from the switch. Column 5 of
                                    // row 0 picks a fixed label for the full-stop spacing
                                    // settings; otherwise the label comes from the find or replace
                                    // text of the pass.
                                    if (data.TestType.Id == Ellipses.CheckType.Id)
                                    {
                                        string escapeCode;
                                        // The format expands to two spaces, a non-breaking space,
                                        // a space, a non-breaking space and four more spaces,
                                        // placed before the label text.
                                        escapeCode = string.Format("{0}{0}{1}{0}{2}{0}{3}{0}{0}", ' ', '\u00A0', '\u00A0', ' ');

                                        if (data.arrCountResults[0, 5] == 1)
                                        {
                                            strFix = escapeCode + "Remove space after full stop";
                                        }
                                        else if (data.arrCountResults[0, 5] == 2)
                                        {
                                            strFix = string.Format("{0}{0}Add single space after full stop", '…');
                                        }
                                        else if (iMain == 0)
                                        {
                                            var strMainTextToFind = data.arrStringResults[0, 1];

                                            // Only the first option is used where the options are split by | characters.
                                            if (data.arrStringResults[0, 1].Contains("~"))
                                            {
                                                strMainTextToFind = data.arrStringResults[0, 1].Split('|')[0];
                                            }
                                            strFix = EllipsesConsistency.GetTopOrBottomOptionButtonString(strMainTextToFind);
                                        }
                                        else
                                        {
                                            var strMainReplacement = data.arrStringResults[0, 0];

                                            // Only the first option is used where the options are split by | characters.
                                            if (data.arrStringResults[0, 0].Contains("~"))
                                            {
                                                strMainReplacement = data.arrStringResults[0, 0].Split('|')[0];
                                            }
                                            strFix = EllipsesConsistency.GetTopOrBottomOptionButtonString(strMainReplacement);
                                        }
                                    }

                                    arrOptionButtonResult[iMainText, iCapturedGroup] = strFix;
                                }
                                catch (Exception e)
                                {
                                    // A failed cell is logged with its partial label and flagged,
                                    // and its slot stays unset. The loops continue with the next
                                    // cell.
                                    string message;
                                    message = string.Empty;
                                    message += "There was an error when building the fix action strings for the document.";
                                    message = message + "Fix Text: " + strFix + "\r";

                                    logger.LogError(message, e);
                                    data.blnHitError = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Adjusts the case of the copied fix values.
                    checkType = (int)data.TestType.Id;
                    switch (checkType)
                    {
                        case 1:     // IntlSpelling
                        case 2:     // CommonTypos
                        case 3:     // PreferredSpelling
                        case 4:     // Contractions
                        case 8:     // CommonErrors
                        case 9:     // British/American English
                        case 16:     // Common Typos
                        case 18:     // Commonly Misused Words
                            for (int iMainText = 0; iMainText <= arrOptionButtonResult.GetUpperBound(0); iMainText++)
                            {
                                if (!string.IsNullOrEmpty(arrOptionButtonResult[iMainText, 0]))
                                {
                                    string strStart;
                                    strStart = arrOptionButtonResult[iMainText, 0];

                                    // 0 None, 1 Common typos only, 2 Contractions only
                                    if (data.arrCountResults[iMainText, 2] != 1)
                                    {
                                        // Already correct post fixes that should be lower case
                                        if (TorvoTor.Utilities.CharExtensions.IsLowercase(strStart[0]))
                                        {
                                            strStart = strStart.ToLower();
                                        }
                                        else if (strStart.Substring(1, strStart.Length - 1).ToLower() == strStart.Substring(1, strStart.Length - 1))
                                        {
                                            // We only want to do this if the intFixType is 0, but it's also important that we don't adjust action
                                            // items, eg. `to bereave’ in common errors. Therefore here we test for vital upper case characters in the action item.
                                            if (strStart.IndexOf("’") == -1 && data.arrCountResults[iMainText, 2] == 0)
                                            {
                                                strStart = strStart.ToLower();
                                            }
                                        }
                                        else if (strStart.ToUpper() == strStart)
                                        {
                                            strStart = strStart.ToLower();
                                        }
                                    }
                                    arrOptionButtonResult[iMainText, 0] = strStart;
                                }
                            }
                            break;
                        case 6:     // AtypicalTerms
                            for (int iMainText = 0; iMainText <= arrOptionButtonResult.GetUpperBound(0); iMainText++)
                            {
                                if (!string.IsNullOrEmpty(arrOptionButtonResult[iMainText, 0]))
                                {
                                    string strStart;
                                    strStart = arrOptionButtonResult[iMainText, 0];

                                    // Remove the trailing marker and show `|` as `/`.
                                    if (strStart.Substring(strStart.Length - 1, 1) == "~")
                                    {
                                        strStart = strStart.Substring(0, strStart.Length - 1);
                                    }

                                    strStart = strStart.Replace('|', '/');
                                    arrOptionButtonResult[iMainText, 0] = strStart;
                                }
                            }
                            break;
                    }
                }

                // The labels are stored on FixData for the pass that ran, so the main and reverse
                // calls each fill their own array.
                if (iMain == 0)
                {
                    data.arrMainOptionButton = arrOptionButtonResult;
                }
                else
                {
                    data.arrReverseOptionButton = arrOptionButtonResult;
                }

                j = arrOptionButtonResult;
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - BuildOptionButtonArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - BuildOptionButtonArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { j });

            return j;
        }

        /// <summary>
        /// A special test type to send specific information to the editor for the Undo.
        /// </summary>
        /// <param name="data">the <see cref="FixData"/> containing the variables to work with.</param>
        public string[,] BuildMainUndoArray(FixData data)
        {
            // Returns an array of null cells sized from the data: rows from the upper bound of
            // arrStringResults and columns from the largest main count. For example, five string
            // rows (upper bound 4) and a maximum count of 3 give a 4 by 3 array.
            logWrap.TraceEnter("Core.Checks.Fix - BuildMainUndoArray", null, new[] { "data" }, new[] { (object)data });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            string[,] j;

            try
            {
                int iMaxResults;
                iMaxResults = GetMaxResults(data, 0);

                // The first dimension is GetUpperBound(0), not its length, so the array has one
                // row fewer than arrStringResults.
                string[,] arrFixResult = new string[data.arrStringResults.GetUpperBound(0), iMaxResults];

                j = arrFixResult;
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - BuildMainUndoArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - BuildMainUndoArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { j });

            return j;
        }

        /// <summary>
        /// A special test type to send specific information to the editor for the Undo.
        /// </summary>
        /// <param name="data">the <see cref="FixData"/> containing the variables to work with.</param>
        public string[,] BuildReverseUndoArray(FixData data)
        {
            // Same sizing as BuildMainUndoArray, but the width comes from column 1 of
            // arrCountResults, the reverse counts.
            logWrap.TraceEnter("Core.Checks.Fix - BuildReverseUndoArray", null, new[] { "data" }, new[] { (object)data });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();

            string[,] j;

            try
            {
                int iMaxResults;
                iMaxResults = GetMaxResults(data, 1);

                // A maximum count of 0 gives an array with no columns. Creating it does not throw.
                string[,] arrFixResult = new string[data.arrStringResults.GetUpperBound(0), iMaxResults];

                j = arrFixResult;
            }
            catch (Exception e)
            {
                object exception;
                exception = e;

                logWrap.TraceLeave("Core.Checks.Fix - BuildReverseUndoArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });

                throw;
            }

            logWrap.TraceLeave("Core.Checks.Fix - BuildReverseUndoArray", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { j });

            return j;
        }
    }
}
