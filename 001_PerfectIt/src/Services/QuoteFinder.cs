/*
 * Finds quoted spans inside a Word paragraph by running wildcard Find over a Word Range, either
 * directly or through the application Selection. The constructor turns the style's quote settings
 * into pattern strings once, through Populate. Invoke then uses them per paragraph, alternating an
 * opening-quote search and a closing-quote search, and collects a document Range for each pair.
 * Invoke moves the caller's paragraph Range while it searches and resets it to the bounds stored
 * in the sections data before returning. InternalIsArabicPunctuation checks the character beside a
 * straight-quote match to decide whether the match counts.
 */
namespace PerfectIt.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using TorvoTor.Logging.NLog.Tracer;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.PerfectIt.DataTypes.Sections;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Interop.Word;
    using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
    using TorvoTor.Utilities;
    using LanguageExt.Common;
    using LanguageExt.UnsafeValueAccess;
    using Application = TorvoTor.PerfectIt.Interop.Word.Application;
    using Range = TorvoTor.PerfectIt.Interop.Word.Range;

    public class QuoteFinder
    {

        #region Fields

        /// <summary>
        /// Chooses whether Invoke searches through wordApp.Selection, which moves the selection in
        /// the Word window, or through the paragraph Range alone.
        /// </summary>
        private readonly bool isSelectionSearch;

        /// <summary>
        /// Patterns built once in the constructor from currentStyle; all four strings are empty
        /// when the quotes-off setting is on.
        /// </summary>
        private readonly QuoteRegexes quoteRegexes;

        private readonly StyleDefinition currentStyle;

        private readonly Application wordApp;

        /// <summary>
        /// Document from which the returned quoted ranges are created, by character position.
        /// </summary>
        private readonly Document doctesting;

        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(QuoteFinder));

        #endregion

        /// <summary>
        /// Reads the character just outside the range: before its start when start is true, after
        /// its end otherwise. It widens the range by one character, reads that character and
        /// shrinks the range back, so the range ends unchanged. Returns true when the character
        /// passes IsEnglishLetter or IsForeignLetter; Invoke drops a straight-quote match when this
        /// returns false.
        /// </summary>
        private bool InternalIsArabicPunctuation(Range r, bool start)
        {
            var res = false;

            char c;
            if (!start)
            {
                r.MoveEnd(WdUnits.wdCharacter, 1);
                c = r.Text.Last();
                r.MoveEnd(WdUnits.wdCharacter, -1);

            }
            else
            {
                r.MoveStart(WdUnits.wdCharacter, -1);
                c = r.Text.First();
                r.MoveStart(WdUnits.wdCharacter, 1);
            }

            if (c.IsEnglishLetter()) res = true;
            else if (c.IsForeignLetter()) res = true;

            return res;
        }

        /// <summary>
        /// Stores the collaborators and builds the patterns once; any failure is logged and
        /// rethrown, so no half-built finder is returned.
        /// </summary>
        public QuoteFinder(
            Application WordApp,
            Document doctesting,
            StyleDefinition currentStyle,
            bool blnSelectionSearch)
        {
            using (Logger.TraceMethodWithResultOnLeave(WordApp, doctesting, currentStyle, blnSelectionSearch))
            {
                try
                {
                    this.wordApp = WordApp;
                    this.doctesting = doctesting;
                    this.currentStyle = currentStyle;
                    isSelectionSearch = blnSelectionSearch;
                    quoteRegexes = Populate(currentStyle);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    throw;
                }
            }
        }



        /// <summary>
        /// Set the quote patterns to search for in paragraphs
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        private static QuoteRegexes Populate(StyleDefinition style)
        {
            // The start and end strings first collect the quote characters to match, as
            // character-class contents. The dquote pair collects only the single guillemets and is
            // searched for as-is, not wrapped into a pattern.
            var squoteStartRegex = string.Empty;
            var squoteEndRegex = string.Empty;
            var dquoteStartRegex = string.Empty;
            var dquoteEndRegex = string.Empty;

            if (!style.GlobalSettings.GetIgnoreQuotesOff())
            {
                if (style.GlobalSettings.GetIgnoreStraightSingle())
                {
                    squoteStartRegex += @"'";
                    squoteEndRegex += @"'";
                }

                if (style.GlobalSettings.GetIgnoreStraightDouble())
                {
                    // The straight double quote joins the same class as the single quote, so one
                    // pattern covers both.
                    squoteStartRegex += Convert.ToString('"');
                    squoteEndRegex += Convert.ToString('"');
                }

                if (style.GlobalSettings.GetIgnoreGuillemet())
                {
                    // « and » go into different classes, so an opening guillemet is looked for
                    // only by the start pattern and a closing one only by the end pattern.
                    squoteStartRegex += "«";
                    squoteEndRegex += "»";
                    dquoteStartRegex += "‹";
                    dquoteEndRegex += "›";
                }

                if (style.GlobalSettings.GetIgnoreSmartDouble())
                {
                    squoteStartRegex += "“";
                    squoteEndRegex += "”";
                }

                if (style.GlobalSettings.GetIgnoreSmartSingle())
                {
                    squoteStartRegex += "‘";
                    squoteEndRegex += "’";
                }

                // Wraps the collected characters into a three-group pattern. The first group is a
                // line start, whitespace, bracket, parenthesis, straight quote or “ before the
                // quote; the second is the quote itself. The third is either an empty match not
                // followed by a digit or a run of characters ending on a non-punctuation
                // character. Example: with only straight single quotes on, the class is ['], and '
                // after a space in 'term' matches. An empty class yields an empty pattern.
                squoteStartRegex = (string.IsNullOrEmpty(squoteStartRegex) ? string.Empty : @"(^|[\s\[\(""']|“)(["
                                                                            + squoteStartRegex + "])(" 
                                                                            + "(?![0-9]\\.*)" //check if apostrophe comes before a number
                                                                            + @"|[^()\[\]{}\/\-0-9]+[^\s\.,\?\!,;:""\)\]\}])");;
                // The end pattern uses the same frame as the start pattern, so it also requires a
                // boundary character before the closing quote; only the character class differs.
                squoteEndRegex = (string.IsNullOrEmpty(squoteEndRegex) ? string.Empty : @"(^|[\s\[\(""']|“)(["
                                                                            + squoteEndRegex + "])("
                                                                            + "(?![0-9]\\.*)"
                                                                            + @"|[^()\[\]{}\/\-0-9]+[^\s\.,\?\!,;:""\)\]\}])");

                // These fixed guillemet sub-patterns are appended here and later cut back out by
                // Invoke with string Replace on the exact same text, so editing one side needs the
                // same edit on the other.
                if (style.GlobalSettings.GetIgnoreGuillemet())
                {
                    squoteStartRegex += @"(^|[\s\[\(']|“)(([‹]))([^$()\[\]{}\/\-0-9]+[^\s\.,\?\!,;:""\)\]])";

                    squoteEndRegex += @"([^\s\.,\?\!,;:""\[\(])(([›]))([^'a-zA-Z0-9]|$)";
                }
            }
            return new QuoteRegexes { Start = squoteStartRegex, End = squoteEndRegex, StartDoubleArabic = dquoteStartRegex, EndDoubleArabic = dquoteEndRegex };
        }


        /// <summary>
        /// Find all the quoted defined words in the paragraph text
        /// </summary>
        /// <param name="paragraph"></param>
        /// <param name="sections"></param>
        /// <param name="paragraphText"></param>
        /// <param name="paragraphKey"></param>
        /// <returns></returns>
        public List<Range> Invoke(Range paragraph, SectionsData sections, string paragraphText,
            ParagraphKey paragraphKey)
        {
            using (Logger.TraceMethodWithResultOnLeave(paragraph,sections,paragraphText,paragraphKey))
            {
                try
                {   
                    var quotedRanges = new List<Range>();

                    // Nothing is searched when quotes are ignored or the sections data holds no
                    // stored range for this key, since every later step reads that range.
                    if (currentStyle.GlobalSettings.GetIgnoreQuotesOff() || !sections.ParagraphRanges.ContainsKey(paragraphKey))
                    {
                        return quotedRanges;
                    }

                    // Removes the appended ‹ sub-pattern so only the main start pattern is used
                    // below.
                    var squoteStart = quoteRegexes.Start.Replace(@"(^|[\s\[\(']|“)(([‹]))([^$()\[\]{}\/\-0-9]+[^\s\.,\?\!,;:""\)\]])", string.Empty);

                    // A text-only test first: when the start pattern does not match the plain
                    // paragraph text and the text does not contain the dquote start string, no
                    // Word Find call is made.
                    if (!Regex.IsMatch(paragraphText, squoteStart) &&
                        !(quoteRegexes.StartDoubleArabic.IsNotEmpty() && paragraphText.Contains(quoteRegexes.StartDoubleArabic)))
                    {
                        return quotedRanges;
                    }

                    // Every option is set before searching so settings left on the Find object by
                    // earlier searches cannot change the result; MatchWildcards makes Word read
                    // the pattern as a wildcard expression.
                    paragraph.Find.MatchAlefHamza = false;
                    paragraph.Find.MatchCase = false;
                    paragraph.Find.MatchWholeWord = false;
                    paragraph.Find.MatchAllWordForms = false;
                    paragraph.Find.Format = false;
                    paragraph.Find.MatchKashida = false;
                    paragraph.Find.MatchDiacritics = false;
                    paragraph.Find.MatchControl = false;
                    paragraph.Find.MatchSoundsLike = false;
                    paragraph.Find.MatchAllWordForms = false;
                    paragraph.Find.Forward = true;
                    paragraph.Find.MatchWildcards = true;

                    // The Selection has its own Find object, which needs the same options for the
                    // selection path.
                    if (isSelectionSearch)
                    {
                        wordApp.Selection.Find.ClearFormatting();
                        wordApp.Selection.Find.MatchAlefHamza = false;
                        wordApp.Selection.Find.MatchCase = false;
                        wordApp.Selection.Find.MatchWholeWord = false;
                        wordApp.Selection.Find.MatchAllWordForms = false;
                        wordApp.Selection.Find.Format = false;
                        wordApp.Selection.Find.MatchKashida = false;
                        wordApp.Selection.Find.MatchDiacritics = false;
                        wordApp.Selection.Find.MatchControl = false;
                        wordApp.Selection.Find.MatchSoundsLike = false;
                        wordApp.Selection.Find.MatchAllWordForms = false;
                        wordApp.Selection.Find.Forward = true;
                        wordApp.Selection.Find.MatchWildcards = true;
                    }

                    // Each pass looks for one opening quote and then one closing quote, so one
                    // call returns at most four quoted ranges. start and end stay 0 when nothing
                    // is accepted, and a 0 ends the loop.
                    for (var intErrorCounter = 0; intErrorCounter < 4; intErrorCounter++)
                    {
                        try
                        {
                            var start = 0;
                            var end = 0;

                            if (!isSelectionSearch)
                            {
                                // A successful Find.Execute moves the paragraph Range onto the
                                // match, so paragraph.Text and paragraph.Start below refer to the
                                // found text, not to the whole paragraph.
                                if (paragraph.Find.Execute(squoteStart, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                {
                                    // When straight-quote settings are on and the found text holds
                                    // a straight quote, the match is kept only if the character
                                    // before it passes the letter checks in
                                    // InternalIsArabicPunctuation. Otherwise start stays 0.
                                    // Matches without a straight quote skip the check and are
                                    // kept.
                                    if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() ||
                                         currentStyle.GlobalSettings.GetIgnoreStraightDouble()) &&
                                        !string.IsNullOrEmpty(paragraph.Text) &&
                                        (paragraph.Text.Contains(@"'") || paragraph.Text.Contains('"')) &&
                                        InternalIsArabicPunctuation(paragraph, true) == false)
                                    {
                                    }
                                    else
                                    {
                                        start = paragraph.Start;
                                    }
                                }
                                else if (quoteRegexes.StartDoubleArabic.IsNotEmpty() &&
                                paragraph.Find.Execute(quoteRegexes.StartDoubleArabic, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                {
                                    // Reached only when the main pattern found nothing; a dquote
                                    // start match is kept with no letter check.
                                    start = paragraph.Start;
                                }
                            }
                            else
                            {
                                // The selection is set to the current search range so Find is
                                // limited to it; the selection is left on the last match
                                // afterwards.
                                wordApp.Selection.SetRange(paragraph.Start, paragraph.End);

                                if (wordApp.Selection.Find.Execute(squoteStart, Type.Missing, Type.Missing, Type.Missing,
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                        Type.Missing,
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                {
                                    // Copying the selection bounds into paragraph lets the shared
                                    // steps below read the match through paragraph, as in the
                                    // other path.
                                    paragraph.SetRange(wordApp.Selection.Start, wordApp.Selection.End);
                                    if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() ||
                                         currentStyle.GlobalSettings.GetIgnoreStraightDouble()) &&
                                        !string.IsNullOrEmpty(paragraph.Text) &&
                                        (paragraph.Text.Contains(@"'") || paragraph.Text.Contains('"')) &&
                                        InternalIsArabicPunctuation(paragraph, true) == false)
                                    {
                                    }
                                    else
                                    {
                                        start = paragraph.Start;
                                    }
                                }
                                else if (quoteRegexes.StartDoubleArabic.IsNotEmpty() &&
                                         wordApp.Selection.Find.Execute(quoteRegexes.StartDoubleArabic, Type.Missing, Type.Missing,
                                             Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                             Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                {
                                    paragraph.SetRange(wordApp.Selection.Start, wordApp.Selection.End);
                                    start = paragraph.Start;
                                }
                            }

                            // An opening match beyond the stored paragraph end lies outside this
                            // paragraph and stops the search.
                            if (start > sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
                            {
                                break;
                            }

                            if (start != 0)
                            {
                                // The closing search begins one character after the opening match
                                // and runs to the stored paragraph end, so the opening quote
                                // itself cannot be found again as the closing one.
                                paragraph.SetRange(start + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);

                                // Strips the appended › sub-pattern, mirroring the start side.
                                var squoteEnd = quoteRegexes.End.Replace(@"([^\s\.,\?\!,;:""\[\(])(([›]))([^'a-zA-Z0-9]|$)", string.Empty);
                                if (!isSelectionSearch)
                                {
                                    if (paragraph.Find.Execute(squoteEnd, Type.Missing, Type.Missing, Type.Missing,
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                    {
                                        // Same filter as for the opening match, but it checks the
                                        // character after the match and also covers smart single
                                        // quotes; a rejected match leaves end at 0.
                                        if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() ||
                                             currentStyle.GlobalSettings.GetIgnoreStraightDouble() ||
                                             currentStyle.GlobalSettings.GetIgnoreSmartSingle()) &&
                                            !string.IsNullOrEmpty(paragraph.Text) && (paragraph.Text.Contains(@"'") ||
                                            paragraph.Text.Contains('"') ||
                                            paragraph.Text.Contains('’')) &&
                                            InternalIsArabicPunctuation(paragraph, false) == false)
                                        {
                                        }
                                        else
                                        {
                                            end = paragraph.Start;
                                        }
                                    }
                                    else if (quoteRegexes.EndDoubleArabic.IsNotEmpty() &&
                                    paragraph.Find.Execute(quoteRegexes.EndDoubleArabic, Type.Missing, Type.Missing, Type.Missing,
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                    {
                                        // Reached only when the main end pattern found nothing.
                                        end = paragraph.Start;
                                    }
                                }
                                else
                                {
                                    wordApp.Selection.SetRange(paragraph.Start, paragraph.End);

                                    if (wordApp.Selection.Find.Execute(squoteEnd, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                    {
                                        paragraph.SetRange(wordApp.Selection.Start, wordApp.Selection.End);

                                        if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() ||
                                             currentStyle.GlobalSettings.GetIgnoreStraightDouble() ||
                                             currentStyle.GlobalSettings.GetIgnoreSmartSingle()) &&
                                            !string.IsNullOrEmpty(paragraph.Text) && (paragraph.Text.Contains(@"'") ||
                                            paragraph.Text.Contains('"') ||
                                            paragraph.Text.Contains('’')) &&
                                            InternalIsArabicPunctuation(paragraph, false) == false)
                                        {
                                        }
                                        else
                                        {
                                            end = paragraph.Start;
                                        }
                                    }
                                    else if (quoteRegexes.EndDoubleArabic.IsNotEmpty() &&
                                             wordApp.Selection.Find.Execute(quoteRegexes.EndDoubleArabic, Type.Missing, Type.Missing,
                                                 Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                 Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
                                    {
                                        paragraph.SetRange(wordApp.Selection.Start, wordApp.Selection.End);
                                        end = paragraph.Start;
                                    }
                                }

                                if (end > sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
                                {
                                    break;
                                }
                            }

                            // A pair is recorded only when both searches succeeded, and the range
                            // runs from the opening match's start to the closing match's start.
                            // Example: stored paragraph 100–160, opening at 110 and closing at 125
                            // give Range(110, 125). The next pass then searches 111–160, so it
                            // restarts just after the opening quote, not after the closing one.
                            if (start > 0 && end > 0)
                            {
                                quotedRanges.Add(doctesting.Range(start, end));
                                paragraph.SetRange(start + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (COMException ex)
                        {
                            // A COM failure from Word ends the search but keeps the ranges already
                            // found.
                            Logger.Error(ex);
                            break;
                        }
                    }

                    // Find and SetRange have moved the caller's paragraph Range, so it is reset to
                    // the stored bounds before returning.
                    paragraph.Start = sections.ParagraphRanges[paragraphKey].Start.ValueUnsafe().Value;
                    paragraph.End = sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value;
                    return quotedRanges;
                }
                catch (Exception ex)
                {
                    // Other failures are logged and rethrown.
                    Logger.Error(ex);
                    throw;
                }
            }
        }
    }
}
