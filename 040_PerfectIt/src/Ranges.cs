/*
 * Collects highlighted runs of text from a Word document into a results model, one search group at
 * a time. The constructor stores the injected services and the Word application and document;
 * SearchHighlight then loops Word's Find over highlighted text from the start of the main story.
 * Each run has trailing control characters trimmed and passes length, colour, character and
 * section filters. A run is also rejected if its sentence was already taken, or, for group 1, if
 * it sits inside a group 0 match. HaveWeFoundPointBefore tracks the positions already visited, and
 * EmergencyEscapeJump is called when a found position repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core;
using TorvoTor.Spelling;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes;
using PerfectIt.Models;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using Microsoft.Office.Interop.Word;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.Preferences;
using TorvoTor.PerfectIt.Core.Styles;


namespace PerfectIt
{
    public partial class Ranges
    {
        private readonly IFeaturesService featuresService;
        private readonly ISpellingService spellingService;
        private readonly ILoggerService loggerService;
        private readonly IStyleService styleService;
        private readonly Microsoft.Office.Interop.Word.Application wordApp;
        public readonly int gbLngWordVer;
        public readonly Microsoft.Office.Interop.Word.Document docTesting;
        private UpdateFormHandler updateForm;

        /// <summary>
        /// The add and remove accessors retry a compare-exchange on the backing delegate until no
        /// other thread has changed it in between, so concurrent subscribe and unsubscribe calls
        /// don't lose each other's handlers.
        /// </summary>
        public event UpdateFormHandler UpdateForm
        {
            add
            {
                var handler = updateForm;
                UpdateFormHandler prev;
                do
                {
                    prev = handler;
                    var next = (UpdateFormHandler)Delegate.Combine(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref updateForm, next, prev);
                } while (handler != prev);
            }
            remove
            {
                var handler = updateForm;
                UpdateFormHandler prev;
                do
                {
                    prev = handler;
                    var next = (UpdateFormHandler)Delegate.Remove(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref updateForm, next, prev);
                } while (handler != prev);
            }
        }
        public bool blnHitError { get; set; }
        public UserPreferences oPrefs { get; set; }
        public StyleResults oStyle { get; set; }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(Ranges));

        /// <summary>
        /// Every dependency except wordVersion must be non-null, or an ArgumentNullException naming
        /// that parameter is thrown before any field is assigned.
        /// </summary>
        public Ranges(
            IFeaturesService featuresService,
            ISpellingService spellingService,
            ILoggerService logger,
            IStyleService styleService,
            Microsoft.Office.Interop.Word.Application wordApp,
            int wordVersion,
            Microsoft.Office.Interop.Word.Document docTesting)
        {
            if (featuresService == null) throw new ArgumentNullException(nameof(featuresService));
            if (spellingService == null) throw new ArgumentNullException(nameof(spellingService));
            if (logger == null) throw new ArgumentNullException(nameof(logger));
            if (wordApp == null) throw new ArgumentNullException(nameof(wordApp));
            if (docTesting == null) throw new ArgumentNullException(nameof(docTesting));
            if (styleService == null) throw new ArgumentNullException(nameof(styleService));

            this.featuresService = featuresService;
            this.spellingService = spellingService;
            loggerService = logger;
            this.docTesting = docTesting;
            this.wordApp = wordApp;
            this.styleService = styleService;

            gbLngWordVer = wordVersion;
        }

        public PerfectIt.Models.CheckDataModel SearchHighlight(
            Microsoft.Office.Interop.Word.Range rng, 
            PerfectIt.Models.CheckDataModel checkDataModel, 
            SectionsData oSections, 
            ref int iGroup, int[] arrExpected)
        {
            int i = 0;
            String sOldHighlight = string.Empty;
            bool blnContinue = true;
            var allMatches = new int[5000];
            bool blnFoundBefore = false;
            bool blnStuck = false;
            int iStuckPoint = 0;
            int iMatchCount = 0;
            Microsoft.Office.Interop.Word.Find oWordFind;

            // For the main text story the search restarts from an empty range at position 0 of the
            // whole document; any error reading StoryType is swallowed and the range is used as
            // passed in.
            try
            {
                if (rng.StoryType == Microsoft.Office.Interop.Word.WdStoryType.wdMainTextStory)
                {
                    rng = docTesting.Range();
                    rng.Start = 0;
                    rng.End = 0;
                }
            }
            catch { }

            while (blnContinue)
            {
                // The Find settings are applied on every pass because rng may have been replaced
                // by SetRange or by EmergencyEscapeJump. Highlight = 1 matches highlighted text,
                // and wdFindStop ends the search at the range end instead of wrapping back to the
                // start.
                rng.Find.Highlight = 1;
                rng.Find.Forward = true;
                rng.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindStop;
                rng.Find.Format = true;

                if (CheckForTableRange(ref rng))
                {
                }

                oWordFind = rng.Find;

                // A failed Execute means no further highlighted text was found, so the loop ends
                // at the else branch below.
                if (oWordFind.Execute())
                {
                    if (!string.IsNullOrEmpty(rng.Text))
                    {
                        // A position not seen before is processed as a new match; a repeated start
                        // position goes to the escape jump instead.
                        if (!HaveWeFoundPointBefore(ref allMatches, ref iMatchCount, rng.Start, ref blnFoundBefore, ref blnStuck, ref iStuckPoint))
                        {
                            // len is one less than the text length, so the trimming loop can
                            // remove at most length minus one characters and always leaves at
                            // least one.
                            int len = rng.Text.Length;
                            //
                            // Skip last space...
                            //
                            len--;

                            // Not a full sentence !
                            if (rng.Text.Length < 500)
                            {
                                // Trailing characters are dropped one at a time while
                                // CharExtensions.IsBelow32 holds for the last one. For example,
                                // with "ab" plus two control characters, length 4 gives len 3; two
                                // passes shrink the range to "ab" and the third pass breaks.
                                for (int h = 0; h < len; h++)
                                {
                                    if (!string.IsNullOrEmpty(rng.Text))
                                    {
                                        char cEnd = rng.Text.Last();
                                        if (TorvoTor.PerfectIt.Core.Helpers.CharExtensions.IsBelow32(cEnd) == true)
                                        {
                                            rng.MoveEnd(Microsoft.Office.Interop.Word.WdUnits.wdCharacter, -1);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                if (!string.IsNullOrEmpty(rng.Text))
                                {
                                    if (rng.Text.Length > 1)
                                    {
                                        // A run is kept only if its trimmed text has between 2 and
                                        // 799 characters.
                                        var blnAdd = false;

                                        var sHighlight = rng.Text.Trim();
                                        if ((!string.IsNullOrEmpty(sHighlight)))
                                        {
                                            if (sHighlight.Length > 1)
                                            {
                                                if (sHighlight.Length < 800)
                                                    blnAdd = true;
                                            }
                                        }

                                        if (blnAdd)
                                        {
                                            // Runs highlighted in gray 25 are left out.
                                            if (!(rng.HighlightColorIndex == WdColorIndex.wdGray25))
                                            {
                                                // Runs containing character code 7 are left out.
                                                if (rng.Text.IndexOf(System.Convert.ToString(System.Convert.ToChar(7))) == -1)
                                                {
                                                    // The match is widened to its whole sentence in a
                                                    // copy, so the found range itself keeps its bounds.
                                                    Microsoft.Office.Interop.Word.Range rngTemp = rng.Duplicate;
                                                    rngTemp.Expand(Microsoft.Office.Interop.Word.WdUnits.wdSentence);
                                                    //
                                                    // If we didnt add this yet do it now...
                                                    //
                                                    if (sOldHighlight.IndexOf(rngTemp.Text) == -1)
                                                    {
                                                        var blnOkToUse = true;

                                                        // For group 1, a match lying strictly inside a group
                                                        // 0 match is rejected. With a group 0 match at
                                                        // 10..50, a range at 12..40 is rejected, but one at
                                                        // 10..40 is kept because its Start is not greater.
                                                        if (iGroup == 1)
                                                        {
                                                            for (int i2 = 0; i2 < checkDataModel.arrResultsCount[0, 0]; i2++)
                                                            {
                                                                // Skip ranges that lie inside a range already matched in the first group
                                                                if (rng.Start > checkDataModel.arrMainMatches[0, i2].Start)
                                                                {
                                                                    if (rng.End < checkDataModel.arrMainMatches[0, i2].End)
                                                                        blnOkToUse = false;
                                                                }
                                                            }

                                                        }

                                                        // The section rules in oSections can also veto the
                                                        // match by its start and end positions.
                                                        TextBounds textBounds = TextBounds.New(rng.Start, rng.End);
                                                        if (oSections.IsRangeAllowed(textBounds) == false)
                                                            blnOkToUse = false;

                                                        if (blnOkToUse)
                                                        {
                                                            // The match is appended at the group's current
                                                            // count, which is then incremented, so
                                                            // arrResultsCount[iGroup, 0] stays the number of
                                                            // filled entries in row iGroup.
                                                            sOldHighlight += rngTemp.Text;
                                                            int iOtherResult = checkDataModel.arrResultsCount[iGroup, 0];
                                                            checkDataModel.arrMainMatches[iGroup, iOtherResult] = rng.Duplicate;
                                                            checkDataModel.arrResultsCount[iGroup, 0]++;

                                                            checkDataModel.arrResultsString[iGroup, 1] = "Checking for and logging matches. Located Multiple potential similar errors..";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // i is never reset during the call, so it counts rejected
                                        // runs over the whole search; the 21st rejection ends the
                                        // loop early.
                                        i++;
                                        if (i > 20)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    i++;
                                    if (i > 20)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                i++;
                                if (i > 20)
                                {
                                    break;
                                }
                            }

                            // Move on
                            rng.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                        }
                        else
                        {
                            //
                            // We didnt move on..try to jump
                            //
                            bool rtn = EmergencyEscapeJump(docTesting, ref blnFoundBefore, ref blnStuck, ref rng, arrExpected, iStuckPoint, string.Empty);
                            if (rtn)
                                blnContinue = false;
                        }
                    }
                    else
                    {
                        // An empty match at a new position moves the range from
                        // fnTrackChangeEnd(rng) to the end of the document. An empty match at a
                        // position already seen ends the search.
                        if (!HaveWeFoundPointBefore(ref allMatches, ref iMatchCount, rng.Start, ref blnFoundBefore, ref blnStuck, ref iStuckPoint))
                            rng.SetRange(fnTrackChangeEnd(rng), docTesting.Content.End);
                        else
                        {
                            //
                            // Finished.
                            //
                            blnContinue = false;
                            break;
                        }
                    }
                }
                else
                {
                    blnContinue = false;
                    break;
                }

            } // loop

            // The same model passed in is returned, with new matches added to row iGroup.
            return checkDataModel;
        }
    }
}
