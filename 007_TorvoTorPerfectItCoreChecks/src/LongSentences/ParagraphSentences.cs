/*
 * Splits a paragraph into sentences and into quoted passages, storing each piece's trimmed text
 * and its whitespace word count in parallel public arrays. The constructor keeps the text in
 * _paragraph. SplitSentences and SplitQuotes each scan that text with a regular expression built
 * around the separator character from Convert.ToChar(2), and each fills its own pair of arrays.
 * SplitQuotes prepends a period to _paragraph, and SplitSentences can strip newlines and italic
 * tags from it, so the order of calls changes what the later call sees. returnType maps a quote
 * mark to a QuotesToIgnore kind so that opening and closing marks can be paired.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    public class ParagraphSentences
    {
        #region Static loggers


        /// <summary>
        /// Every method logs entry and exit through this shared logger, passing the entry
        /// timestamp; exceptions are logged and rethrown unchanged.
        /// </summary>
        private static readonly LoggerAdapter _traceLogger = LogManagerAdapter.GetLogger(typeof(ParagraphSentences));
        #endregion

        /// <summary>
        /// SplitQuotes prepends a period here and the no-match branch of SplitSentences removes
        /// newlines and italic tags, so results depend on which method ran first.
        /// </summary>
        private string _paragraph;

        /// <summary>
        /// Null until the matching split method runs. Each array has one slot more than there are
        /// regex matches, so the write index never runs past the end, and unused trailing slots
        /// stay null or 0.
        /// </summary>
        public string[] arrQuotesText;
        public string[] arrSentencesText;
        public int[] arrLengthQuotes;
        public int[] arrLengthSentences;


        public ParagraphSentences(string inputParagraphText)
        {
            _traceLogger.TraceEnter("inputParagraphText", inputParagraphText);
            var tuple = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                _paragraph = inputParagraphText;
            }
            catch (Exception e)
            {
                _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), "Exception", e);
                throw;
            }
            _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp());
        }
        public void SplitSentences()
        {
            _traceLogger.TraceEnter();
            var tuple = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                string c2 = Convert.ToString(Convert.ToChar(2));
                // A candidate break is a non-space, non-period character, then one of ! ? . : ( ),
                // an optional closing italic tag, then one more non-period character. The
                // separator must follow, checked by lookahead so it is not consumed. The match
                // index points at the character before the punctuation.
                string strSplit = @"[^\s.][!?.:()](?:</i>)?(?:[^.])" + @"(?=[" + c2 + "])";

                strSplit = @"((?:" + strSplit + @"))";
                MatchCollection matchSentences = Regex.Matches(_paragraph, strSplit);
                var intSentences = matchSentences.Count;
                arrSentencesText = new string[intSentences + 1];
                arrLengthSentences = new int[intSentences + 1];
                var j = 0;
                var lastMatch = 0;
                var count = 0;

                if (matchSentences.Count > 0)
                {
                    foreach (Match m in matchSentences)
                    {
                        var index = m.Index;
                        count = count + 1;

                        // The text runs from the last accepted break to this match; a rejected
                        // candidate leaves lastMatch where it was, so its text merges into the
                        // next sentence.
                        var tempSentence = _paragraph.Substring(lastMatch, index - lastMatch);

                        // With no period, LastIndexOf gives -1 and the tail is the whole
                        // candidate; otherwise the tail is whatever follows the last period.
                        var indexOfStop = tempSentence.LastIndexOf(".");
                        var tempLastSubString = tempSentence.Substring(indexOfStop + 1, tempSentence.Length - indexOfStop - 1);

                        var isSentenceBreak = true;

                        var indexOfPeriod = tempLastSubString.IndexOf(".");

                        if (indexOfPeriod > -1 && indexOfPeriod < tempLastSubString.Length - 1)
                        {
                            isSentenceBreak = false;
                        }
                        else if (GlobalVars.Phrases.strNotEnd.IndexOf(tempLastSubString) > -1)
                        {
                            // This branch runs when the tail occurs anywhere inside the strNotEnd
                            // string; an empty tail also lands here, because String.IndexOf finds
                            // an empty string at position 0.
                            isSentenceBreak = false;
                        }

                        if (isSentenceBreak == true)
                        {
                            // A sentence can begin with the separator left over from the previous
                            // break, so one leading separator is dropped.
                            if (tempSentence.Substring(0, 1) == c2)
                            {
                                tempSentence = tempSentence.Substring(1, tempSentence.Length - 1);
                            }

                            arrSentencesText[j] = tempSentence.Trim();
                            // The count is the number of String.Split() pieces on whitespace, so
                            // "a  b" with two spaces counts 3.
                            arrLengthSentences[j] = arrSentencesText[j].Split().Length;
                            j = j + 1;
                            lastMatch = index;
                        }

                        // On the final match, the rest of the paragraph from this index onward
                        // becomes the last sentence.
                        if (count == matchSentences.Count)
                        {
                            var remainingText = _paragraph.Substring(index, _paragraph.Length - index);
                            remainingText = remainingText.Replace(Environment.NewLine, string.Empty);
                            remainingText = remainingText.Replace("<i>", string.Empty);
                            remainingText = remainingText.Replace("</i>", string.Empty);

                            if (!string.IsNullOrEmpty(remainingText))
                            {
                                // If the last candidate was accepted, the remainder stands alone
                                // and is trimmed; otherwise it is joined to the pending text from
                                // lastMatch, and that joined result is not trimmed.
                                if(lastMatch == index)
                                {
                                    remainingText = remainingText.Trim();
                                }
                                
                                if (remainingText.Substring(0, 1) == c2)
                                {
                                    remainingText = remainingText.Substring(1, remainingText.Length - 1);
                                }
                                if (remainingText.Substring(remainingText.Length - 1, 1) == c2)
                                {
                                    remainingText = remainingText.Substring(0, remainingText.Length - 1);
                                }
                                
                                if(lastMatch == index)
                                {
                                    arrSentencesText[j] = remainingText.Trim();
                                }
                                else
                                {
                                    arrSentencesText[j] = _paragraph.Substring(lastMatch, index - lastMatch) + remainingText;
                                }

                                var tempArrSentences = arrSentencesText[j].Split();
                                arrLengthSentences[j] = tempArrSentences.Length;
                            }
                        }
                    }
                }
                else
                {
                    // With no candidate at all, the cleaned paragraph becomes the single sentence
                    // in slot 0, but its word count is never computed, so arrLengthSentences[0]
                    // stays 0. An empty paragraph leaves slot 0 null.
                    if (!string.IsNullOrEmpty(_paragraph))
                    {
                        _paragraph = _paragraph.Replace(Environment.NewLine, string.Empty);
                        _paragraph = _paragraph.Replace("<i>", string.Empty);
                        _paragraph = _paragraph.Replace("</i>", string.Empty);
                        arrSentencesText[0] = _paragraph;
                    }
                }
            }
            catch (Exception e)
            {
                _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), "Exception", e);
                throw;
            }
            _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp());
        }

        public void SplitQuotes()
        {
            _traceLogger.TraceEnter();
            var tuple = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                string sq = Convert.ToString(Convert.ToChar(2));
                // The period shifts every position by one and stays in _paragraph after this
                // method returns.
                _paragraph = @"." + _paragraph;
                // Each match is an underscore and up to two characters, then the separator and a
                // quote mark, then the shortest run up to a quote mark followed by the separator,
                // then an underscore and one or two characters. The quote marks passed to
                // returnType are taken from group 2 and group 6, without the separator.
                string strQuotes = @"_(.{1,2})?((" + sq + @")[“’‘’‘”«»""'])" + @"((.*?)+?)" + @"([“”’‘‘’”«»""']" + sq + @")" + @"(_.{1,2})";
                MatchCollection matchQuotes = Regex.Matches(_paragraph, strQuotes);
                var quotesCount = matchQuotes.Count;
                arrQuotesText = new string[quotesCount + 1];
                arrLengthQuotes = new int[quotesCount + 1];
                var nextQuote = 0;
                var count = 0;
                var start = 0;
                var end = 0;
                var stringQuote1 = String.Empty;
                var stringQuote2 = String.Empty;
               
                GlobalVars.SpellingPrefs.QuotesToIgnore quote1 = new GlobalVars.SpellingPrefs.QuotesToIgnore();
                GlobalVars.SpellingPrefs.QuotesToIgnore quote2 = new GlobalVars.SpellingPrefs.QuotesToIgnore();

                foreach (Match mQuotes in matchQuotes)
                {
                    count = count + 1;

                    // With no quote open, this match opens one. The text starts one character
                    // after the match index, so start is never 0 once set. The quote's kind comes
                    // from group 2 with its leading separator cut off.
                    if (start == 0)
                    {
                        if (!string.IsNullOrEmpty(mQuotes.Groups[2].Value))
                        {
                            start = mQuotes.Index + 1;
                            stringQuote1 = mQuotes.Groups[2].Value.Substring(1);
                            quote1 = returnType(stringQuote1);
                        }
                    }
                    else
                    {
                        // With a quote open, a later match closes it only if the first character
                        // of group 6 has the same kind as the opener. Because returnType gives ‘
                        // and ’ the same kind, a curly opening and closing pair match.
                        if (!string.IsNullOrEmpty(mQuotes.Groups[4].Value))
                        {
                            stringQuote2 = mQuotes.Groups[6].Value.Substring(0, 1);
                            quote2 = returnType(stringQuote2);

                            if (quote1 == quote2)
                            {
                                // end is measured from the closing match's index, not from its
                                // closing mark; for example, a match at index 40 with a
                                // 5-character body gives end 44.
                                end = mQuotes.Index + mQuotes.Groups[4].Value.Length - 1;
                            }
                        }
                    }

                    // A quote is stored once both ends are known, or when one is still open at the
                    // last match; in that case it runs to the end of the paragraph, even if that
                    // last match only opened it.
                    if ((end > 0 && start > 0) || ( start > 0 && count == matchQuotes.Count))
                    {
                        if (end == 0)
                        {
                            end = _paragraph.Length;
                        }

                        // The stored text is trimmed, but the word count uses the untrimmed text,
                        // so leading or trailing whitespace adds empty pieces to the count.
                        var tempQuoteText = _paragraph.Substring(start, end - start);

                        arrQuotesText[nextQuote] = tempQuoteText.Trim();
                        var tempArrQuotes = tempQuoteText.Split();
                        arrLengthQuotes[nextQuote] = tempArrQuotes.Length;
                        nextQuote = nextQuote + 1;

                        end = 0;
                        start = 0;
                    }
                }
            }
            catch (Exception e)
            {
                _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), "Exception", e);
                throw;
            }
            _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp());
        }

        /// <summary>
        /// Straight and curly marks get different kinds, left and right curly marks of the same
        /// width share one kind, all guillemet forms share one, and any other string gives None.
        /// </summary>
        public GlobalVars.SpellingPrefs.QuotesToIgnore returnType(string strQuote)
        {
            _traceLogger.TraceEnter("strQuote", strQuote);
            var tuple = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                GlobalVars.SpellingPrefs.QuotesToIgnore quote = GlobalVars.SpellingPrefs.QuotesToIgnore.None;
                switch (strQuote)
                {
                    case "\"":
                        quote = GlobalVars.SpellingPrefs.QuotesToIgnore.DoubleAscii;
                        break;
                    case "'":
                        quote = GlobalVars.SpellingPrefs.QuotesToIgnore.SingleAscii;
                        break;
                    case "‘":
                        quote = GlobalVars.SpellingPrefs.QuotesToIgnore.SmartSingle;
                        break;
                    case "’":
                        quote = GlobalVars.SpellingPrefs.QuotesToIgnore.SmartSingle;
                        break;
                    case "“":
                        quote = GlobalVars.SpellingPrefs.QuotesToIgnore.SmartDouble;
                        break;
                    case "”":
                        quote = GlobalVars.SpellingPrefs.QuotesToIgnore.SmartDouble;
                        break;
                    case "«":
                    case "<<":
                    case "»":
                    case ">>":
                        quote = GlobalVars.SpellingPrefs.QuotesToIgnore.Guillemet;
                        break;
                    default:
                        break;
                }

                _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), null, quote);
                return quote;
            }
            catch (Exception e)
            {
                _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), "Exception", e);
                throw;
            }
        }
    }
}
