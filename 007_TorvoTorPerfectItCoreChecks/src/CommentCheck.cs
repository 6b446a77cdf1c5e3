/*
 * Finds editorial comments in the input text and returns them as candidate results for the
 * EditorialComments check. GetInitialList builds one case-insensitive regex from the legacy
 * comment start and end fragments plus any bespoke find terms. It runs each match through
 * character and word heuristics that can reject it, and stores accepted spans in parallel arrays
 * that it hands back through its ref parameters. It then adds whole paragraphs that start with '['
 * and end with ']', using IsItInAnotherBookmark to skip those overlapping spans already recorded.
 * The other overrides supply fixed UI text, trim a trailing '<' from ranges and require a search
 * term with no replace term.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using global::LanguageExt;
    using Helpers;
    using TorvoTor.DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
    using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.Utilities;
    using PerfectIt.Core.Helpers;
    using System;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    public class CommentCheck : PerfectItTest
    {
        /// <summary>
        /// Binds this test to the EditorialComments check type, the same type CommentCheckAnalyzer
        /// passes to its base.
        /// </summary>
        public CommentCheck() : base(Configuration.CheckTypes.EditorialComments) { }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CommentCheck));

        /// <summary>
        /// Adds any bespoke replacements to the given list of comments before continuing the initial run.
        /// </summary>
        /// <param name="arrString">The string array containing the blind results.</param>
        /// <param name="arrInt">The integer array containing the locations for each result.</param>
        /// <param name="arrFirstWords">The list of first words of each paragraph.</param>
        /// <param name="arrDocumentText">This should be a list of paragraphs in a document, it is used to consume a whole paragraph if the comment is in its entirety.</param>
        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, string[] arrFirstWords, string[] arrDocumentText)
        {
            // Bespoke terms are gathered only when the style data reports they exist. Otherwise
            // both builders stay empty and the pattern is just the legacy start and end fragments.
            var blnBespokeExist = StyleData.BespokeExists;
            var sb1 = new StringBuilder();
            var sb2 = new StringBuilder();

            if (blnBespokeExist)
            {
                if (StyleData.FindReplace != null)
                {
                    // Column 0 of FindReplace is the find term and column 2 its optional
                    // expansion. Rows with an empty find term add nothing to either builder.
                    for (var i = 0; i <= StyleData.FindReplace.GetUpperBound(0); i++)
                    {
                        if (!StyleData.FindReplace[i, 0].IsEmpty())
                        {
                            // Each non-empty find term is appended with a trailing "|" so the
                            // terms become alternatives inside the comment pattern. The term is
                            // escaped, so it is matched as the text written.
                            sb1.Append(Regex.Escape(StyleData.FindReplace[i, 0])).Append("|");
                            // sb2 gets an unescaped "|"-separated list of pairs: each find term,
                            // then its expansion or nothing. For example, rows ("TK", _, "to
                            // come") and ("XX", _, "") give "TK|to come|XX||".
                            sb2.Append(StyleData.FindReplace[i, 0]).Append("|");

                            if (StyleData.FindReplace[i, 2].IsNotEmpty())
                            {
                                sb2.Append(StyleData.FindReplace[i, 2]);
                            }

                            sb2.Append("|");
                        }
                    }
                }
            }

            var strBespokeExpression = sb1.ToString();
            var strBespokeExpand = sb2.ToString();
            int sentenceCount;
            var intBeginBracketCount = 0;
            // arrBeginParaIsFirst is indexed like arrFirstWords and marks paragraphs whose first
            // word begins with '['. The loop starts at 1, so index 0 is never marked. The count
            // reserves extra rows in the result arrays for the bracketed-paragraph pass.
            var arrBeginParaIsFirst = new bool[arrFirstWords.Length];
            string strExpr;

            for (var i = 1; i <= arrFirstWords.GetUpperBound(0); i++)
            {
                if (arrFirstWords[i].IsNotEmpty() && arrFirstWords[i].First() == '[')
                {
                    intBeginBracketCount += 1;
                    arrBeginParaIsFirst[i] = true;
                }
            }

            strExpr = LegacyConstants.Comment_Start + strBespokeExpression + LegacyConstants.Comment_End;
            // Matching runs case-insensitively over the whole InputText. The match count sizes the
            // result arrays and drives progress reporting.
            var comments = System.Text.RegularExpressions.Regex.Matches(InputText, strExpr, RegexOptions.IgnoreCase);
            UpdateProgress(0, comments.Count, 30);
            sentenceCount = comments.Count;

            var intBookmarkIndex = 0;
            // The arrays have one row per possible result plus one spare. arrSentenceText column 0
            // holds the found text and column 1 the bespoke expansion list. arrMinMax column 0 is
            // set to 1 on each used row. arrTopAndBottom columns 1 and 2 hold start and stop
            // offsets.
            string[,] arrSentenceText = new string[intBeginBracketCount + sentenceCount + 1, 2];
            int[,] arrMinMax = new int[intBeginBracketCount + sentenceCount + 1, 2];
            int[,] arrTopAndBottom = new int[intBeginBracketCount + sentenceCount + 1, 3];

            if (sentenceCount > 0)
            {
                var intBeginSingleCount = 0;
                var intEndSingleCount = 0;
                var intLastSentenceLocation = 0;
                var strFoundExpression = string.Empty;

                // The first pass only counts matches that begin with the single-front or
                // single-end fragment. These totals decide later whether such matches are skipped
                // wholesale.
                foreach (Match oMatch in comments)
                {
                    UpdateProgress(1);
                    var strReplaceTest = oMatch.Value.ToString();
                    if (strReplaceTest.IndexOf(LegacyConstants.Comment_Start_Single_Front) == 0)
                    {
                        intBeginSingleCount += 1;
                    }
                    else if (strReplaceTest.IndexOf(LegacyConstants.Comment_Start_Single_End) == 0)
                    {
                        intEndSingleCount += 1;
                    }
                }

                UpdateProgress(0, comments.Count, 70);
                foreach (Match oMatch in comments)
                {
                    UpdateProgress(1);
                    string tempStr = oMatch.Value.ToString();

                    if (!string.IsNullOrEmpty(tempStr))
                    {
                        // Matches longer than 256 characters are never processed. A match starting
                        // with the multi fragment is skipped when 12 or more matches began with
                        // the single-front fragment, or otherwise when it is longer than 60
                        // characters. Single-end matches are skipped when more than 11 were
                        // counted.
                        var intSkipCounter = tempStr.Length > 256;

                        if (tempStr.IndexOf(LegacyConstants.Comment_Start_Multi) == 0)
                        {
                            if (intBeginSingleCount >= 12)
                            {
                                intSkipCounter = true;
                            }
                            else
                            {
                                if (tempStr.Length > 60)
                                {
                                    intSkipCounter = true;
                                }
                            }
                        }
                        else if (tempStr.IndexOf(LegacyConstants.Comment_Start_Single_End) == 0)
                        {
                            if (intEndSingleCount > 11)
                            {
                                intSkipCounter = true;
                            }
                        }

                        // The loop searches for the match text forward from the end of the last
                        // located occurrence, so identical matches map to successive occurrences
                        // in order. If an occurrence's expanded word no longer matches the
                        // pattern, the loop tries the next occurrence. It stops once one passes or
                        // the text is not found.
                        while (!intSkipCounter)
                        {
                            var intFoundLocation = InputText.IndexOf(tempStr, intLastSentenceLocation);

                            if (intFoundLocation > -1)
                            {
                                intLastSentenceLocation = intFoundLocation + tempStr.Length;
                                var abbreviations = new AbbreviationsBase(CheckType)
                                {
                                    InputText = InputText
                                };

                                var intStartCounter = intFoundLocation;
                                var intEndCounter = intLastSentenceLocation;
                                // ExpandWord widens the span to the surrounding word, which is
                                // matched again against the full pattern. An occurrence counts
                                // only if its expanded word still contains a comment match.
                                if (System.Text.RegularExpressions.Regex.Matches(abbreviations.ExpandWord(ref intStartCounter, ref intEndCounter), strExpr, RegexOptions.IgnoreCase).Count > 0)
                                {
                                    var thisSentence = SearchFunctions.ReturnSentence(InputText, intFoundLocation, intFoundLocation + tempStr.Length, false, false);
                                    // The sentence around each accepted occurrence is appended to
                                    // strFoundExpression, and an occurrence whose sentence is
                                    // already there is dropped. For example, two comments in one
                                    // sentence yield a single result.
                                    if (strFoundExpression.IndexOf(thisSentence) == -1)
                                    {
                                        strFoundExpression += thisSentence;
                                        // A leading '<' is left out of the recorded span by moving
                                        // the start right by one.
                                        if (InputText.Substring(intFoundLocation, 1) == "<")
                                        {
                                            intFoundLocation += 1;
                                        }

                                        // A control or space character (code 32 or below) just
                                        // after the match is pulled into the span. A control
                                        // character (31 or below) at the start is stepped past.
                                        if (Convert.ToInt32(Convert.ToChar(InputText.Substring(intLastSentenceLocation, 1))) <= 32)
                                        {
                                            intLastSentenceLocation += 1;
                                        }

                                        if (Convert.ToInt32(Convert.ToChar(InputText.Substring(intFoundLocation, 1))) <= 31)
                                        {
                                            intFoundLocation += 1;
                                        }

                                        var intStart = intFoundLocation;
                                        var intStop = intLastSentenceLocation;
                                        bool blnIsNot = false;

                                        string thisWord = InputText.Substring(intStart, intStop - intStart);

                                        // For spans starting with the multi fragment at offset
                                        // above 4, the stop is extended by one character. If that
                                        // new last character equals Comment_Start_Multi, the match
                                        // is rejected.
                                        if (thisWord.IndexOf(LegacyConstants.Comment_Start_Multi) == 0 && intStart > 4)
                                        {
                                            if (intStop < InputText.Length)
                                            {
                                                intStop += 1;
                                            }

                                            thisWord = InputText.Substring(intStart, intStop - intStart);

                                            if (thisWord.Substring(thisWord.Length - 1, 1) == LegacyConstants.Comment_Start_Multi)
                                            {
                                                blnIsNot = true;
                                                thisWord = SearchFunctions.ReturnSentence(InputText, intStart, intStart + thisWord.Length, false, false);
                                            }
                                            else
                                            {
                                                // Otherwise the scan steps back over up to four
                                                // characters, skipping the one just before the
                                                // match. For a match at offset 10, it checks offsets
                                                // 8, 7, 6 and 5. The "intStart > 4" guard keeps
                                                // these indexes at zero or above.
                                                intStart -= 1;
                                                intStop = intStart;
                                                for (var intCount = 1; intCount <= 4; intCount++)
                                                {
                                                    intStart -= 1;
                                                    thisWord = InputText.Substring(intStart, intStop - intStart);

                                                    var chrTemp = thisWord[0];
                                                    // An uppercase letter accepts the match. A lowercase
                                                    // letter expands that word, and the match is
                                                    // rejected if the word, wrapped in
                                                    // Comment_CheckingWordEndings, appears in
                                                    // Comment_SingleEndings. Either way, scanning stops.
                                                    if (chrTemp.IsUppercase())
                                                    {
                                                        break;
                                                    }

                                                    if (chrTemp.IsLowercase())
                                                    {
                                                        thisWord = abbreviations.ExpandWord(ref intStart, ref intStop);
                                                        string tempCheckingStr = thisWord.ToLower();
                                                        if (LegacyConstants.Comment_SingleEndings.IndexOf(LegacyConstants.Comment_CheckingWordEndings + tempCheckingStr.Trim() + LegacyConstants.Comment_CheckingWordEndings) > -1)
                                                        {
                                                            blnIsNot = true;
                                                        }

                                                        break;
                                                    }

                                                    // A tab, a digit, or one of the listed character
                                                    // codes rejects the match. Any other control
                                                    // character ends the scan and leaves the match
                                                    // accepted.
                                                    if (chrTemp == '\t')
                                                    {
                                                        blnIsNot = true;
                                                        break;
                                                    }
                                                    else if (chrTemp.IsBelow32())
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if (chrTemp.IsNumeric())
                                                        {
                                                            blnIsNot = true;
                                                            break;
                                                        }

                                                        var intConvert = Convert.ToInt32(chrTemp);
                                                        if (intConvert == 35 || intConvert == 58 || intConvert == 63 || intConvert == 41)
                                                        {
                                                            blnIsNot = true;
                                                            break;
                                                        }

                                                        if (intConvert == 36 || intConvert == 163)
                                                        {
                                                            blnIsNot = true;
                                                            break;
                                                        }
                                                    }

                                                    if (intStart == 0)
                                                    {
                                                        break;
                                                    }
                                                }

                                                // intStart and intStop were reused by the scan, so
                                                // the span is reset to the found bounds.
                                                intStart = intFoundLocation;
                                                intStop = intLastSentenceLocation;
                                            }
                                        }
                                        else
                                        {
                                            // Matches not starting with the multi fragment get
                                            // word checks. "FI" is rejected when a lowercase
                                            // letter follows it.
                                            string thisUpperWord = thisWord.ToUpper();
                                            const string str = "FI";

                                            if (thisUpperWord == str)
                                            {
                                                if (InputText[intStop].IsLowercase())
                                                {
                                                    blnIsNot = true;
                                                }
                                            }
                                            else if (thisUpperWord.IndexOf("HON") > -1)
                                            {
                                                var intHonIndex = thisUpperWord.IndexOf("HON");
                                                // When "HON" starts the match, the character before
                                                // it is read from the text. A hit at index 0 has no
                                                // character before it and is treated as a space.
                                                var chrBefore = intHonIndex > 0 ? thisWord[intHonIndex - 1] : intStart > 0 ? InputText[intStart - 1] : ' ';
                                                if (chrBefore.IsForeignLetter())
                                                {
                                                    blnIsNot = true;
                                                }
                                            }
                                            else if (thisUpperWord == "NO")
                                            {
                                                // For "NO", the stop moves two characters on and the
                                                // word is expanded again. If the result is "NOT",
                                                // the match is rejected, as with "no" inside "not".
                                                // The span is then restored.
                                                intStop += 2;
                                                thisWord = abbreviations.ExpandWord(ref intStart, ref intStop);
                                                if (thisWord.ToUpper().Trim() == "NOT")
                                                {
                                                    blnIsNot = true;
                                                }

                                                intStart = intFoundLocation;
                                                intStop = intLastSentenceLocation;
                                            }
                                        }

                                        // The stored text is re-read from the final span, so
                                        // earlier reassignments of thisWord (sentences,
                                        // expansions) never reach the result.
                                        thisWord = InputText.Substring(intStart, intStop - intStart);

                                        if (!blnIsNot)
                                        {
                                            arrSentenceText[intBookmarkIndex, 0] = thisWord;
                                            arrMinMax[intBookmarkIndex, 0] = 1;
                                            arrTopAndBottom[intBookmarkIndex, 1] = intStart;
                                            arrTopAndBottom[intBookmarkIndex, 2] = intStop;
                                            // Every accepted row carries the same full bespoke
                                            // list, not just the term that matched.
                                            if (!string.IsNullOrEmpty(strBespokeExpand))
                                            {
                                                arrSentenceText[intBookmarkIndex, 1] = strBespokeExpand;
                                            }
                                            intBookmarkIndex += 1;
                                        }
                                    }

                                    // This is set after any occurrence whose expansion matched,
                                    // accepted or not. Each regex match therefore adds at most one
                                    // row.
                                    intSkipCounter = true;
                                }
                            }
                            else
                            {
                                intSkipCounter = true;
                            }
                        }
                    }
                }
            }

            // We now add any paragraphs that are bookmarked to the comments detected from the document.
            if (intBeginBracketCount > 0)
            {
                // intLeakCounter approximates paragraph i's character offset as the sum of earlier
                // non-empty paragraph lengths plus one separator each. Paragraphs "Ab" then "[x]"
                // place the second at 3, so it is tested as 3 to 6.
                var intLeakCounter = 0;
                for (var i = 1; i < arrDocumentText.Length; i++)
                {
                    if (arrBeginParaIsFirst[i] && arrDocumentText[i].IsNotEmpty())
                    {
                        // The trimmed paragraph is written back into the caller's array, and the
                        // trimmed length feeds intLeakCounter.
                        arrDocumentText[i] = arrDocumentText[i].Trim();
                        string currentDocText = arrDocumentText[i];

                        // The overlap test also writes this paragraph's range into empty rows of
                        // arrTopAndBottom. Later bracketed paragraphs are then compared against
                        // it.
                        if (currentDocText.IsNotEmpty() && currentDocText.Last() == ']' &&
                            !IsItInAnotherBookmark(ref arrTopAndBottom, intLeakCounter, intLeakCounter + currentDocText.Length, true) && !currentDocText.IsExamMark())
                        {
                            // It's not empty, it ends with a bracket, it's not already expanded, and it's not a prep exam standard. Add it.
                            arrSentenceText[intBookmarkIndex, 0] = arrDocumentText[i];
                            // Rows added here carry text and the flag but no offsets or bespoke
                            // list.
                            arrMinMax[intBookmarkIndex, 0] = 1;
                            intBookmarkIndex += 1;
                        }
                    }

                    if (arrDocumentText[i].IsNotEmpty())
                    {
                        intLeakCounter += arrDocumentText[i].Length + 1;
                    }
                }
            }

            if (arrMinMax != null)
            {
                var m1 = arrMinMax.GetUpperBound(0);
                // If no row has its flag set, both outputs become null. Callers then receive null
                // rather than arrays of empty rows.
                for (var i = 0; i <= m1; i++)
                {
                    if (arrMinMax[i, 0] > 0)
                    {
                        break;
                    }

                    if (i == m1)
                    {
                        arrMinMax = null;
                        arrSentenceText = null;
                    }
                }
            }

            // Now strip any returns from the end of the text in sentence text.
            if (arrSentenceText != null)
            {
                // One trailing carriage return is removed from each stored text.
                for (var i = 0; i <= arrSentenceText.GetUpperBound(0); i++)
                {
                    if (arrSentenceText[i, 0].IsNotEmpty() && arrSentenceText[i, 0].Last() == '\r')
                    {
                        arrSentenceText[i, 0] = arrSentenceText[i, 0].Substring(0, arrSentenceText[i, 0].Length - 1);
                    }
                }
            }

            // Results travel only through the ref parameters; the returned string is always empty.
            arrInt = arrMinMax;
            arrString = arrSentenceText;

            return string.Empty;
        }

        /// <summary>
        /// Take row, column array and check if passed through values are already contained within any of them.
        /// </summary>
        /// <param name="arrTopAndBottom">Two dimension array with row being current added bookmarks and column being the Top and Bottom values.</param>
        /// <param name="lngLow">Low value to check if is in an existing range.</param>
        /// <param name="lngHigh">High value to check if is in an existing range.</param>
        /// <param name="blnGrowArray">Pass by reference and will always grow the array by lngLow and lngHigh if lngLow and lngHigh doesn't exist in the array.</param>
        /// <returns>True if is in another bookmark.</returns>
        public bool IsItInAnotherBookmark(ref int[,] arrTopAndBottom, int lngLow, int lngHigh, bool blnGrowArray)
        {
            // A range overlaps a row when lngLow lies within the row's top and bottom inclusive,
            // or the row's top lies within lngLow to lngHigh. With a row 10–20, the ranges 15–30
            // and 5–12 overlap but 21–30 does not. An unused (0,0) row matches any range with
            // lngLow 0.
            var isInAnotherBookmark = false;
            for (var i = 0; i <= arrTopAndBottom.GetUpperBound(0); i++)
            {
                if (lngLow >= arrTopAndBottom[i, 1] && lngLow <= arrTopAndBottom[i, 2])
                {
                    isInAnotherBookmark = true;
                    break;
                }

                if (arrTopAndBottom[i, 1] >= lngLow && arrTopAndBottom[i, 1] <= lngHigh)
                {
                    isInAnotherBookmark = true;
                    break;
                }
            }

            // When growing, the range is copied into every row still at (0,0) before the last
            // index. The last row is never written by this loop.
            if (blnGrowArray && !isInAnotherBookmark)
            {
                for (var i = 0; i < arrTopAndBottom.GetUpperBound(0); i++)
                {
                    if (arrTopAndBottom[i, 1] == 0 && arrTopAndBottom[i, 2] == 0)
                    {
                        arrTopAndBottom[i, 1] = lngLow;
                        arrTopAndBottom[i, 2] = lngHigh;
                    }
                }
            }

            return isInAnotherBookmark;
        }

        public override string GetFixString(
            Spelling.ISpellingService spellingService,
            LocationTypes locationType,
            IDraftData draftData,
            Issue textResult,
            string oldWord,
            int locationIndex)
        {
            // No replacement text is produced for editorial comments.
            return string.Empty;
        }

        public override string GetOptionButtonString(
            LocationTypes locationType,
            IDraftData draftData,
            Issue textResult,
            string oldWord,
            string fixWord)
        {
            return string.Empty;
        }

        public override string GetOptionInstructionString(
            LocationTypes locationType,
            int locationIndex,
            IDraftData draftData,
            Issue textResult,
            string oldWord,
            string fixWord)
        {
            // The instruction text is fixed regardless of location or result.
            return "2. Do not expand comment";
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < textResult.MainLocationsCount; i++)
            {
                // Writes one line per main location: the found text, a tab, then the zero-based
                // index. Two locations of "[TK]" give "[TK]\t0" and "[TK]\t1".
                sb.Append(textResult.MainTextFound).AppendFormat("\t{0}", i).AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Hook to give an opportunity to re-check wrapped locations.
        /// </summary>
        public override bool FilterLocationBeforeGroup(
            TestData testResults,
            Match oMatch,
            string strToTestUpper,
            ParagraphInfo paragraph,
            string paragraphText,
            ref ServerRangeBuilder serverRange)
        {
            // When the range ends with '<', it is rebuilt at the same start without that
            // character. The method then returns false, so the location is kept.
            if (serverRange.rangeText.Substring(serverRange.rangeText.Length - 1, 1) == "<")
            {
                serverRange = new ServerRangeBuilder(serverRange.rangeStartIndex, paragraphText, serverRange.rangeText.Substring(0, serverRange.rangeText.Length - 1));
            }

            return false;
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            // The base wrapping runs first, then the default bottom option button text is cleared.
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);

            newResult.DefaultBottomOptionButtonText = string.Empty;
            return newResult;
        }

        public override Validation<Failure, StyleChoice> Validate(StyleChoice choice)
        {
            // A style choice must have a search term and no replace term. Bind runs the second
            // validator only when the first succeeds.
            return CommonValidators.ShouldHaveSearchTerm(choice).Bind(CommonValidators.ShouldNotHaveReplaceTerm);
        }
    }
}
