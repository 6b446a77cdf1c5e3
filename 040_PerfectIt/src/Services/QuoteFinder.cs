/*
 * Finds quoted passages inside one Word paragraph and returns each as a document range. The
 * constructor turns the style's quote settings into Word wildcard patterns once, through
 * setQuotes. Each Invoke call then runs Word's Find over the paragraph, either on the passed range
 * or through the application Selection. It first locates an opening mark, then locates the next
 * mark from the forward pattern. isCharBetweenQuotes tells apostrophes apart from quote marks by
 * checking whether a letter touches the mark. While searching, Invoke narrows and moves the
 * caller's paragraph range, then resets it to the paragraph bounds held in SectionsData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt.UnsafeValueAccess;
using Microsoft.Office.Interop.Word;

namespace PerfectIt.Services
{
    public class QuoteFinder
    {
        /// <summary>
        /// When true, every Find runs through the application's Selection instead of the paragraph
        /// range, so the user's selection is moved during a search.
        /// </summary>
        private readonly bool _selectionSearch;
        /// <summary>
        /// Built once in the constructor from the style, so a later change to the style's settings
        /// is not seen by this instance.
        /// </summary>
        private readonly QuotePatterns _searchTerms;
        private readonly StyleDefinition _style;
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(QuoteFinder));
        private readonly Application _wordApp;
        private readonly Document _doc;

        public QuoteFinder(Application WordApp, Document doctesting, StyleDefinition currentStyle, bool blnSelectionSearch)
        {
            _wordApp = WordApp;
            _doc = doctesting;
            _style = currentStyle;
            _selectionSearch = blnSelectionSearch;

            // setQuotes is static and reads only the style, so the patterns are ready before
            // Invoke is first called.
            _searchTerms = setQuotes(currentStyle);
        }

        /// <summary>
        /// Check whether the character next to the supplied range is a letter
        /// </summary>
        /// <param name="rng">The range to examine</param>
        /// <param name="findprev">True to test the character before the range, false for the character after it</param>
        private bool isCharBetweenQuotes(Range rng, bool findprev)
        {
            // The result is true when the neighbouring character is a letter. Callers read that as
            // an apostrophe inside a word rather than a quote mark.
            bool isBetweenQuotes = false;

            char singleChar;
            if (!findprev)
            {
                // Grows the range by one character, reads that last character, then shrinks the
                // range back, so the caller's bounds come out unchanged.
                rng.MoveEnd(WdUnits.wdCharacter, 1);
                singleChar = rng.Text.Last();
                rng.MoveEnd(WdUnits.wdCharacter, -1);
            }
            else
            {
                // Same round trip on the start side: step back one character, read the first
                // character, step forward again.
                rng.MoveStart(WdUnits.wdCharacter, -1);
                singleChar = rng.Text.First();
                rng.MoveStart(WdUnits.wdCharacter, 1);
            }

            if (singleChar.IsEnglishLetter()) isBetweenQuotes = true;
            else if (singleChar.IsForeignLetter()) isBetweenQuotes = true;

            return isBetweenQuotes;
        }

        /// <summary>
        /// Each enabled quote type appends its piece to the full pattern (tk) and its opening mark
        /// to the forward pattern (tl). Only guillemets also set the single-mark fallbacks tm and
        /// tn. With only smart double quotes enabled, tk ends as &lt;(“(*)”)&gt; and tl as
        /// &lt;(“)&gt;. When quotes are switched off, all four stay empty.
        /// </summary>
        private static QuotePatterns setQuotes(StyleDefinition currentStyle)
        {
            string searchterms = string.Empty;
            string searchforward = string.Empty;

            string searchatstart = string.Empty;
            string searchatend = string.Empty;

            //quotes
            if (!currentStyle.GlobalSettings.GetIgnoreQuotesOff())
            {
                if (currentStyle.GlobalSettings.GetIgnoreStraightSingle())
                {
                    searchterms += @"'";
                    searchforward += @"'";
                }

                if (currentStyle.GlobalSettings.GetIgnoreStraightDouble())
                {
                    // Appends the character with code 34, the same straight double quote that
                    // Invoke later looks for with IndexOf('"').
                    searchterms += System.Convert.ToString(System.Convert.ToChar(34));
                    searchforward += System.Convert.ToString(System.Convert.ToChar(34));
                }

                //std guillemet
                if (currentStyle.GlobalSettings.GetIgnoreGuillemet())
                {
                    // The string concatenation turns the number into text, so this piece reads
                    // «^032(*)^032».
                    searchterms += @"«^0" + 32 + @"(*)^0" + 32 + @"»";
                    searchforward += @"« ";
                    searchatstart = @"«";
                    searchatend = @"»";
                }

                if (currentStyle.GlobalSettings.GetIgnoreSmartDouble())
                {
                    searchterms += @"“(*)”";
                    searchforward += @"“";
                }

                if (currentStyle.GlobalSettings.GetIgnoreSmartSingle())
                {
                    searchterms += @"‘(*)’";
                    searchforward += @"‘";
                }

                // An empty list is left empty rather than wrapped, so no bare <()> pattern is ever
                // produced.
                if (string.IsNullOrEmpty(searchterms))
                {
                    searchterms = string.Empty;
                }
                else
                {
                    // In Word wildcard syntax, < and > anchor to the start and end of a word, and
                    // the parentheses group the alternatives built above.
                    searchterms = @"<(" + searchterms + @")>";
                }

                if (string.IsNullOrEmpty(searchforward))
                {
                    searchforward = string.Empty;
                }
                else
                {
                    searchforward = @"<(" + searchforward + @")>";
                }

                if (currentStyle.GlobalSettings.GetIgnoreGuillemet())
                {
                    // These suffixes are added after wrapping, and Invoke strips them again before
                    // searching, at the Replace calls on tk and tl.
                    searchterms += @"^0" + 32 + "(*)";
                    searchforward += @"^0" + 32;
                }
            }

            var s = new QuotePatterns
            {
                tk = searchterms,
                tl = searchforward,
                tm = searchatstart,
                tn = searchatend
            };
            //tk is fullsearch
            //tl is start sentence search
            //tm specific start quote
            //tn specific end quote

            return s;
        }

        /// <summary>
        /// Searches one paragraph and returns the quote ranges in the order found, or an empty list
        /// when quotes are off or the pre-check fails. paragraphKey must be present in
        /// sections.ParagraphRanges, whose Start and End values are read unchecked. The passed
        /// range is reused as the search cursor and is reset to the paragraph bounds at the end.
        /// </summary>
        public List<Range> Invoke(Range paragraph,
            SectionsData sections,
            string paragraphText,
            ParagraphKey paragraphKey)
        {
            var quotes = new List<Range>();

            if (!_style.GlobalSettings.GetIgnoreQuotesOff())
            {
                bool hasQuotes;
                try
                {
                    // The Word Find calls below run only when the tk pattern, read as a .NET
                    // regex, matches paragraphText, or when it cannot be parsed as one.
                    hasQuotes = Regex.Match(paragraphText, _searchTerms.tk).Success; //ignore if this sentence doesn't contain quotes
                }
                catch (ArgumentException)
                {
                    // Word-only wildcard syntax that Regex cannot read is left to Word's Find.
                    hasQuotes = true;
                }
                if (hasQuotes)
                {
                    // Clear search parameters in paragraph Find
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
                    // Find settings stay on the Find object between calls, so each flag is set
                    // here. Wildcards must be on for < > ( ) and * to be read as pattern syntax.
                    paragraph.Find.MatchWildcards = true;

                    // In selection mode the searches go through Selection.Find. It gets the same
                    // settings, and ClearFormatting drops any format criteria left from earlier
                    // searches.
                    if (_selectionSearch)
                    {
                        _wordApp.Selection.Find.ClearFormatting();
                        _wordApp.Selection.Find.MatchAlefHamza = false;
                        _wordApp.Selection.Find.MatchCase = false;
                        _wordApp.Selection.Find.MatchWholeWord = false;
                        _wordApp.Selection.Find.MatchAllWordForms = false;
                        _wordApp.Selection.Find.Format = false;
                        _wordApp.Selection.Find.MatchKashida = false;
                        _wordApp.Selection.Find.MatchDiacritics = false;
                        _wordApp.Selection.Find.MatchControl = false;
                        _wordApp.Selection.Find.MatchSoundsLike = false;
                        _wordApp.Selection.Find.MatchAllWordForms = false;
                        _wordApp.Selection.Find.Forward = true;
                        _wordApp.Selection.Find.MatchWildcards = true;
                    }

                    // At most four passes per paragraph. Each pass either records one quote, skips
                    // past an in-word apostrophe (which still uses up a pass), or stops the
                    // search.
                    for (var i = 0; i < 4; i++)
                    {
                        try
                        {
                            var startquote = 0;
                            var endquote = 0;

                            // Replace removes every occurrence of ^032(*). With guillemets
                            // enabled, the piece inside the group is cut too. For example,
                            // «^032(*)^032» becomes «^032».
                            var strsearchwords = _searchTerms.tk.Replace(@"^0" + 32 + "(*)", string.Empty);
                            if (!_selectionSearch)
                            {
                                // On success, Find.Execute redefines the paragraph range to the
                                // matched text, so paragraph.Start is now the start of the match.
                                if (paragraph.Find.Execute(FindText: strsearchwords))
                                {
                                    // The apostrophe test applies only when straight quotes are
                                    // enabled and the matched text contains one. A smart or
                                    // guillemet match is taken as an opening quote directly.
                                    if (_style.GlobalSettings.GetIgnoreStraightSingle() ||
                                        _style.GlobalSettings.GetIgnoreStraightDouble())
                                    {
                                        if (!string.IsNullOrEmpty(paragraph.Text))
                                        {
                                            if (paragraph.Text.IndexOf(@"'") > -1 ||
                                                paragraph.Text.IndexOf('"') > -1)
                                            {
                                                // A letter just before a straight mark means it
                                                // belongs to a word, so it is not taken as an
                                                // opening quote.
                                                if (!isCharBetweenQuotes(paragraph, true))
                                                    startquote = paragraph.Start;
                                                else if (paragraph.Start < sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
                                                {
                                                    // The search goes on after the apostrophe.
                                                    paragraph.SetRange(paragraph.Start + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
                                                    // This narrowed range, starting one character past
                                                    // the apostrophe, is where the next pass resumes.
                                                    continue;
                                                }
                                            }
                                            else
                                                startquote = paragraph.Start;
                                        }
                                        else
                                            startquote = paragraph.Start;
                                    }
                                    else
                                        startquote = paragraph.Start;
                                }
                                else if (!string.IsNullOrEmpty(_searchTerms.tm))
                                {
                                    // When the full pattern finds nothing, the lone opening
                                    // guillemet held in tm is tried instead, if one is set.
                                    if (paragraph.Find.Execute(FindText: _searchTerms.tm))
                                        startquote = paragraph.Start;
                                }
                            }
                            else
                            {
                                _wordApp.Selection.SetRange(paragraph.Start, paragraph.End);

                                if (_wordApp.Selection.Find.Execute(FindText: strsearchwords))
                                {
                                    paragraph.SetRange(_wordApp.Selection.Start, _wordApp.Selection.End);

                                    if (_style.GlobalSettings.GetIgnoreStraightSingle() ||
                                        _style.GlobalSettings.GetIgnoreStraightDouble())
                                    {
                                        if (paragraph.Text.IndexOf(@"'") > -1 ||
                                            paragraph.Text.IndexOf('"') > -1)
                                        {
                                            if (!isCharBetweenQuotes(paragraph, true))
                                                startquote = paragraph.Start;
                                            else if (paragraph.Start < sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
                                            {
                                                // An apostrophe inside a word opens no quote; the
                                                // search goes on after it.
                                                paragraph.SetRange(paragraph.Start + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
                                                continue;
                                            }
                                        }
                                        else
                                            startquote = paragraph.Start;
                                    }
                                    else
                                        startquote = paragraph.Start;
                                }
                                else if (!string.IsNullOrEmpty(_searchTerms.tm))
                                {
                                    if (_wordApp.Selection.Find.Execute(FindText: _searchTerms.tm))
                                        startquote = paragraph.Start;
                                }
                            }

                            // An opening mark past the paragraph's end stops the search.
                            if (startquote > sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
                            {
                                break;
                            }

                            // A startquote of 0 means no opening mark was accepted on this pass.
                            if (startquote != 0)
                            {
                                // The forward search covers only the text from one character after
                                // the opening mark to the paragraph's end.
                                paragraph.SetRange(startquote + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);

                                // Strips the ^032 suffix, leaving only the opening marks collected
                                // in tl. For straight quotes the forward search therefore finds
                                // the same character again as the closing mark.
                                var strsearchforward = _searchTerms.tl.Replace(@"^0" + 32, string.Empty);

                                if (!_selectionSearch)
                                {
                                    if (paragraph.Find.Execute(FindText: strsearchforward))
                                    {
                                        // The curly ’ is checked here as well as the straight
                                        // marks. When a letter follows the found mark, as in ’s,
                                        // endquote stays 0 and the pass ends at the
                                        // startquote/endquote check without recording a quote.
                                        if ((_style.GlobalSettings.GetIgnoreStraightSingle() ||
                                             _style.GlobalSettings.GetIgnoreStraightDouble() ||
                                             _style.GlobalSettings.GetIgnoreSmartSingle()) &&
                                            (paragraph.Text.IndexOf(@"'") > -1 ||
                                             paragraph.Text.IndexOf('"') > -1 ||
                                             paragraph.Text.IndexOf('’') > -1))
                                        {
                                            if (!isCharBetweenQuotes(paragraph, false))
                                                endquote = paragraph.Start;
                                        }
                                        else
                                            endquote = paragraph.Start;
                                    }
                                    else if (!string.IsNullOrEmpty(_searchTerms.tn))
                                    {
                                        // The closing-guillemet fallback held in tn is tried the
                                        // same way as tm.
                                        if (paragraph.Find.Execute(FindText: _searchTerms.tn))
                                            endquote = paragraph.Start;
                                    }
                                }
                                else
                                {
                                    _wordApp.Selection.SetRange(paragraph.Start, paragraph.End);

                                    if (_wordApp.Selection.Find.Execute(FindText: strsearchforward))
                                    {
                                        paragraph.SetRange(_wordApp.Selection.Start, _wordApp.Selection.End);
                                        if ((_style.GlobalSettings.GetIgnoreStraightSingle() ||
                                             _style.GlobalSettings.GetIgnoreStraightDouble() ||
                                             _style.GlobalSettings.GetIgnoreSmartSingle()) &&
                                            (paragraph.Text.IndexOf(@"'") > -1 ||
                                             paragraph.Text.IndexOf('"') > -1 ||
                                             paragraph.Text.IndexOf('’') > -1))
                                        {
                                            if (!isCharBetweenQuotes(paragraph, false))
                                                endquote = paragraph.Start;
                                        }
                                        else
                                            endquote = paragraph.Start;
                                    }
                                    else if (!string.IsNullOrEmpty(_searchTerms.tn))
                                    {
                                        if (_wordApp.Selection.Find.Execute(FindText: _searchTerms.tn))
                                            endquote = paragraph.Start;
                                    }
                                }

                                // A closing mark found past the paragraph's end stops the search.
                                if (endquote > sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
                                {
                                    break;
                                }
                            }

                            // For example, an opening mark at 108 and a forward match at 111 add
                            // the document range 108 to 111. That range runs up to the start of
                            // the closing mark but does not include it. The next pass then
                            // searches from 109.
                            if (startquote > 0 & endquote > 0)
                            {
                                quotes.Add(_doc.Range(startquote, endquote));
                                paragraph.SetRange(startquote + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (
                            System.Runtime.InteropServices.COMException)
                        {
                            // Breaks into an attached debugger on a COM failure and then
                            // stops searching this paragraph.
                            if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                            break;
                        }
                    }

                    // Every Find call narrowed or moved the caller's range, so it is restored to
                    // the full paragraph bounds before returning.
                    paragraph.Start = sections.ParagraphRanges[paragraphKey].Start.ValueUnsafe().Value;
                    paragraph.End = sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value;
                }
            }

            return quotes;
        }

    }

}
