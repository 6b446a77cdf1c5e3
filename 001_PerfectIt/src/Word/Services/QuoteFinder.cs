/*
 * Finds quoted spans inside one Word paragraph. The constructor turns the style's quote settings
 * into patterns once. Invoke checks the paragraph's plain text with a .NET regex, then runs Word
 * wildcard searches that pair an opening mark with the next closing mark, for up to four rounds.
 * Straight and single marks that touch a letter are treated as apostrophes through
 * IsRangeReallyOpenOrClosed. The searches move the passed paragraph range, or the Word selection
 * in selection mode, and Invoke puts the range back to the paragraph's stored bounds before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.Utilities;
using LanguageExt.UnsafeValueAccess;

namespace PerfectIt.Word.Services;

public class QuoteFinder
{
  /// <summary>
  /// Stores its arguments and builds the quote patterns at once, so currentStyle and its
  /// GlobalSettings must be non-null here.
  /// </summary>
  public QuoteFinder(Application WordApp, Document doctesting, StyleDefinition currentStyle, bool blnSelectionSearch)
  {
    this.WordApp = WordApp;
    this.doctesting = doctesting;
    this.currentStyle = currentStyle;
    this.blnSelectionSearch = blnSelectionSearch;
    quotes = QuoteSymbolsForStyle(currentStyle);
  }

  /// <summary>
  /// Returns true when the character on the outer side of the found mark is a letter, English or
  /// foreign. For an opening mark that is the character just before it, and for a closing mark the
  /// one just after it. True marks the quote character as part of a word, as in don't. The range
  /// grows by one character and shrinks back, so its bounds are unchanged on return.
  /// </summary>
  private bool IsRangeReallyOpenOrClosed(TorvoTor.PerfectIt.Interop.Word.Range rng, bool blnOpen)
  {
    var blnWordQuote = false;

    // When blnOpen is true this holds the character before the mark, despite its name.
    char characterAfter;
    if (!blnOpen)
    {
      rng.MoveEnd(WdUnits.wdCharacter, 1);
      characterAfter = rng.Text.Last();
      rng.MoveEnd(WdUnits.wdCharacter, -1);
    }
    else
    {
      rng.MoveStart(WdUnits.wdCharacter, -1);
      characterAfter = rng.Text.First();
      rng.MoveStart(WdUnits.wdCharacter, 1);
    }

    if (characterAfter.IsEnglishLetter())
    {
      blnWordQuote = true;
    }
    else if (characterAfter.IsForeignLetter())
    {
      blnWordQuote = true;
    }

    return blnWordQuote;
  }

  /// <summary>
  /// Builds two forms of each pattern: a .NET regex, and a Word wildcard form. Each enabled setting
  /// adds its mark to a bracketed character class. Doubled angle brackets are added as a
  /// "|&lt;&lt;" alternative for .NET and as the escaped \&lt;\&lt; for Word, where a bare &lt;
  /// means start of word. With straight double and smart double enabled, openQuote is ["“] and
  /// closeQuote is ["”]. When quotes are off, every pattern stays empty.
  /// </summary>
  private static QuoteSymbols QuoteSymbolsForStyle(StyleDefinition currentStyle)
  {
    var openQuote = "";
    var closeQuote = "";
    var openGuillemet = "";
    var closeGuillemet = "";
    if (!currentStyle.GlobalSettings.GetIgnoreQuotesOff())
    {
      if (currentStyle.GlobalSettings.GetIgnoreStraightSingle())
      {
        openQuote += "'";
        closeQuote += "'";
      }

      if (currentStyle.GlobalSettings.GetIgnoreStraightDouble())
      {
        openQuote += Convert.ToString('"');
        closeQuote += Convert.ToString('"');
      }

      if (currentStyle.GlobalSettings.GetIgnoreGuillemet())
      {
        openQuote += "«";
        closeQuote += "»";
        openGuillemet = @"\<\<";
        closeGuillemet = @"\>\>";
      }

      if (currentStyle.GlobalSettings.GetIgnoreSmartDouble())
      {
        openQuote += "“";
        closeQuote += "”";
      }

      if (currentStyle.GlobalSettings.GetIgnoreSmartSingle())
      {
        openQuote += "‘";
        closeQuote += "’";
      }

      // Brackets are added only when at least one mark was collected, so no empty class is built.
      openQuote = string.IsNullOrEmpty(openQuote) ? string.Empty : "[" + openQuote + "]";
      closeQuote = string.IsNullOrEmpty(closeQuote) ? string.Empty : "[" + closeQuote + "]";

      // The alternative sits outside the brackets, and Invoke strips it again before any Word
      // search.
      if (currentStyle.GlobalSettings.GetIgnoreGuillemet())
      {
        openQuote += "|<<";
        closeQuote += "|>>";
      }


    }

    return new QuoteSymbols {openQuote = openQuote, closeQuote = closeQuote, openGuillemet = openGuillemet, closeGuillemet = closeGuillemet};
  }

  /// <summary>
  /// Each returned range starts at an opening mark and ends just before its closing mark, so it
  /// holds the opening mark but not the closing one. For example, “ at 10 and ” at 20 give
  /// Range(10, 20). The list is empty for empty text, when quotes are off, or when the key is
  /// missing from sections.
  /// </summary>
  public List<TorvoTor.PerfectIt.Interop.Word.Range> Invoke(TorvoTor.PerfectIt.Interop.Word.Range paragraph, SectionsData sections, string paragraphText, ParagraphKey paragraphKey)
  {
    var listOfPotentialQuotes = new List<TorvoTor.PerfectIt.Interop.Word.Range>();
    if (paragraphText.IsEmpty() || currentStyle.GlobalSettings.GetIgnoreQuotesOff() || !sections.ParagraphRanges.ContainsKey(paragraphKey))
    {
      return listOfPotentialQuotes;
    }

    // A quick check on plain text before any Word search, using the .NET form that includes the
    // "|<<" alternative.
    var mMatch = System.Text.RegularExpressions.Regex.Match(paragraphText, quotes.openQuote);
    
    
    if (!mMatch.Success)
    {
      return listOfPotentialQuotes;
    }
    
    

    // Wildcards must be on for the bracket class and the escaped guillemet pattern to work. The
    // other match options are off so that only the literal marks match.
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

    // In selection mode the searches run on WordApp.Selection. It is set to the paragraph range
    // before each search, and the bounds it finds are copied back into paragraph.
    if (blnSelectionSearch)
    {
      WordApp.Selection.Find.ClearFormatting();
      WordApp.Selection.Find.MatchAlefHamza = false;
      WordApp.Selection.Find.MatchCase = false;
      WordApp.Selection.Find.MatchWholeWord = false;
      WordApp.Selection.Find.MatchAllWordForms = false;
      WordApp.Selection.Find.Format = false;
      WordApp.Selection.Find.MatchKashida = false;
      WordApp.Selection.Find.MatchDiacritics = false;
      WordApp.Selection.Find.MatchControl = false;
      WordApp.Selection.Find.MatchSoundsLike = false;
      WordApp.Selection.Find.MatchAllWordForms = false;
      WordApp.Selection.Find.Forward = true;
      WordApp.Selection.Find.MatchWildcards = true;
    }

    // At most four rounds, so at most four quotes per call. A round spent skipping an apostrophe
    // counts toward the four.
    for (var i = 0; i < 4; i++)
    {
      try
      {
        var intOpen = 0;
        var intClose = 0;

        // The single-character class is searched first, and the doubled guillemet pattern is tried
        // only when it finds nothing.
        var replace = quotes.openQuote.Replace("|<<", "");

        if (!blnSelectionSearch)
        {
          if (paragraph.Find.Execute(replace))
          {
            //if the last quote is a straight quote, it's not an open
            if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() || currentStyle.GlobalSettings.GetIgnoreStraightDouble())
                && !string.IsNullOrEmpty(paragraph.Text) && (paragraph.Text.Contains("'") || paragraph.Text.Contains('"')))
            {
              // A straight mark preceded by a letter is taken as an apostrophe, and the next round
              // searches from one character later.
              if (!IsRangeReallyOpenOrClosed(paragraph, true))
              {
                intOpen = paragraph.Start;
              }
              else if (paragraph.Start < sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
              {
                // An apostrophe inside a word opens no quote; the search goes on after it.
                paragraph.SetRange(paragraph.Start + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
                continue;
              }
            }
            else
            {
              intOpen = paragraph.Start;
            }
          }
          else if (quotes.openGuillemet.IsNotEmpty() && paragraph.Find.Execute(quotes.openGuillemet))
          {
            intOpen = paragraph.Start;
          }
        }
        else
        {
          WordApp.Selection.SetRange(paragraph.Start, paragraph.End);
          if (WordApp.Selection.Find.Execute(replace))
          {
            paragraph.SetRange(WordApp.Selection.Start, WordApp.Selection.End);

            //if the last quote is a straight quote, it's not an open
            if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() || currentStyle.GlobalSettings.GetIgnoreStraightDouble())
                && !string.IsNullOrEmpty(paragraph.Text) && (paragraph.Text.Contains("'") || paragraph.Text.Contains('"')))
            {
              if (!IsRangeReallyOpenOrClosed(paragraph, true))
              {
                intOpen = paragraph.Start;
              }
              else if (paragraph.Start < sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
              {
                // An apostrophe inside a word opens no quote; the search goes on after it.
                paragraph.SetRange(paragraph.Start + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
                continue;
              }
            }
            else
            {
              intOpen = paragraph.Start;
            }
          }
          else if (quotes.openGuillemet.IsNotEmpty() && WordApp.Selection.Find.Execute(quotes.openGuillemet))
          {
            paragraph.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
            intOpen = paragraph.Start;
          }
        }

        // A match past the paragraph's stored end stops the search.
        if (intOpen > sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
        {
          break;
        }

        // 0 also stands for no opening found, so an opening at position 0 is never paired.
        if (intOpen != 0)
        {
          // The closing search starts one character after the opening mark, so one straight mark
          // cannot serve as both ends.
          paragraph.SetRange(intOpen + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
          var replace1 = quotes.closeQuote.Replace("|>>", "");

          if (!blnSelectionSearch)
          {
            if (paragraph.Find.Execute(replace1))
            {
              //if the last quote is a straight quote, it's not a close
              if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() || currentStyle.GlobalSettings.GetIgnoreStraightDouble() || currentStyle.GlobalSettings.GetIgnoreSmartSingle())
                  && !string.IsNullOrEmpty(paragraph.Text) && (paragraph.Text.Contains("'") || paragraph.Text.Contains('"') || paragraph.Text.Contains('’')))
              {
                // ’ counts here too: a closing single mark followed by a letter is an apostrophe.
                // intClose then stays 0 and the loop ends below.
                if (!IsRangeReallyOpenOrClosed(paragraph, false))
                {
                  intClose = paragraph.Start;
                }
              }
              else
              {
                intClose = paragraph.Start;
              }
            }
            else if (quotes.closeGuillemet.IsNotEmpty() && paragraph.Find.Execute(quotes.closeGuillemet))
            {
              intClose = paragraph.Start;
            }
          }
          else
          {
            WordApp.Selection.SetRange(paragraph.Start, paragraph.End);
            if (WordApp.Selection.Find.Execute(replace1))
            {
              paragraph.SetRange(WordApp.Selection.Start, WordApp.Selection.End);

              //if the last quote is a straight quote, it's not a close
              if ((currentStyle.GlobalSettings.GetIgnoreStraightSingle() || currentStyle.GlobalSettings.GetIgnoreStraightDouble() || currentStyle.GlobalSettings.GetIgnoreSmartSingle())
                  && !string.IsNullOrEmpty(paragraph.Text) && (paragraph.Text.Contains("'") || paragraph.Text.Contains('"') || paragraph.Text.Contains('’')))
              {
                if (!IsRangeReallyOpenOrClosed(paragraph, false))
                {
                  intClose = paragraph.Start;
                }
              }
              else
              {
                intClose = paragraph.Start;
              }
            }
            else if (quotes.closeGuillemet.IsNotEmpty() && WordApp.Selection.Find.Execute(quotes.closeGuillemet))
            {
              paragraph.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
              intClose = paragraph.Start;
            }
          }

          if (intClose > sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value)
          {
            break;
          }
        }

        if (intOpen > 0 && intClose > 0)
        {
          listOfPotentialQuotes.Add(doctesting.Range(intOpen, intClose));
          // The next round starts just after this closing mark. After a successful Find, paragraph
          // has shrunk to the closing mark, so it has to be widened again here.
          paragraph.SetRange(intClose + 1, sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value);
        }
        else
        {
          // Ends the search when either mark is missing, including a closing mark rejected as an
          // apostrophe.
          break;
        }
      }
      catch (System.Runtime.InteropServices.COMException)
      {
        // A COM error from Word ends only the current round, and the loop goes on with the range
        // as it was left.
        if (System.Diagnostics.Debugger.IsAttached)
        {
          System.Diagnostics.Debugger.Break();
        }
      }
    }

    // Restores the caller's range, since each successful Find shrank it to the mark it found.
    paragraph.Start = sections.ParagraphRanges[paragraphKey].Start.ValueUnsafe().Value;
    paragraph.End = sections.ParagraphRanges[paragraphKey].End.ValueUnsafe().Value;

    return listOfPotentialQuotes;
  }

  #region Declarations

  /// <summary>
  /// Fixed at construction. quotes holds the patterns that QuoteSymbolsForStyle builds from
  /// currentStyle.
  /// </summary>
  private readonly bool blnSelectionSearch;
  private readonly QuoteSymbols quotes;
  private readonly StyleDefinition currentStyle;
  private readonly Application WordApp;
  private readonly Document doctesting;

  #endregion
}
