/*
 * Finds sentences or quotes that are long for their document and reports them as legacy result
 * rows. GetInitialList splits every non-empty paragraph, keeps each split in arrParaDetails by
 * paragraph index, and counts the words of each text. A percentile of all those counts becomes the
 * threshold: texts strictly above it become rows, and the method returns their escaped texts
 * joined by '|'. GetPreference chooses the percentile from the style settings. The UI overrides
 * offer no replacement, show a '>' button, and list each location cut to 60 characters.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using System.Linq;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    public class LongSentencesBase : PerfectItTest
    {

        public LongSentencesBase(CheckType checkType) : base(checkType) { }

        /// <summary>
        /// One entry per paragraph, indexed like the paragraphs array; empty paragraphs leave null.
        /// The array is replaced on each GetInitialList call.
        /// </summary>
        public ParagraphSentences[] arrParaDetails;

        /// <summary>
        /// Long sentences (38) or long quotes (37): each paragraph is split into its sentences or
        /// quotes (kept in arrParaDetails), and every one with more words than the document's 90th
        /// percentile (the 75th where the style's preference for the check is 2) is reported. Each
        /// row: string column 0 the sentence or quote; count columns 0 one location, 2 its words,
        /// 3 its paragraph. The pattern returned lists the texts reported.
        /// </summary>
        public string GetInitialList(ref string[,] arrResultsString, ref int[,] arrResultsCount, int[] paragraphTypes, string[] paragraphs, CheckId checkId)
        {
            using (EnterExit($"{nameof(checkId)}", checkId))
            {
                // Check id 37 splits quotes; every other id splits sentences.
                var quotes = (int)checkId == 37;
                // A null paragraph array counts as having no paragraphs and gives an empty result.
                paragraphs = paragraphs ?? new string[0];
                arrParaDetails = new ParagraphSentences[paragraphs.Length];
                var items = new System.Collections.Generic.List<System.Tuple<string, int, int>>();
                for (var p = 0; p < paragraphs.Length; p++)
                {
                    UpdateProgress(p, paragraphs.Length);
                    if (string.IsNullOrEmpty(paragraphs[p]))
                        continue;
                    var details = new ParagraphSentences(paragraphs[p]);
                    if (quotes) details.SplitQuotes(); else details.SplitSentences();
                    arrParaDetails[p] = details;
                    // Texts and their precomputed lengths are parallel arrays from the chosen
                    // split.
                    var texts = quotes ? details.arrQuotesText : details.arrSentencesText;
                    var lengths = quotes ? details.arrLengthQuotes : details.arrLengthSentences;
                    for (var i = 0; i < texts.Length; i++)
                    {
                        if (string.IsNullOrWhiteSpace(texts[i]))
                            continue;
                        // A text left unsplit has no word count yet.
                        var words = lengths[i] > 0 ? lengths[i] : texts[i].Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries).Length;
                        items.Add(System.Tuple.Create(texts[i], words, p));
                    }
                }

                if (items.Count == 0)
                    return string.Empty;

                // All word counts, across every paragraph, in ascending order, for a nearest-rank
                // percentile.
                var sorted = items.Select(i => i.Item2).OrderBy(i => i).ToList();
                // The two setting names differ in casing, which the case-insensitive lookup
                // ignores; a missing or non-numeric setting gives 0 and so the 90th percentile.
                var percentile = GetPreference(quotes ? "FlaglongQuote" : "FlagLongSenLen") == 2 ? 0.75 : 0.9;
                // Nearest rank: with 20 items, 0.9 gives Ceiling(18) - 1 = 17, the 18th smallest
                // count, and 0.75 gives 15 - 1 = 14. The index is never negative because there is
                // at least one item.
                var limit = sorted[(int)System.Math.Ceiling(percentile * sorted.Count) - 1];
                // Strictly above, so texts tied with the threshold are not reported; a single
                // text, or texts all of one length, yield nothing.
                var longItems = items.Where(i => i.Item2 > limit).ToList();
                if (longItems.Count == 0)
                    return string.Empty;

                // Three string columns are allocated, but only column 0 is filled.
                arrResultsString = new string[longItems.Count, 3];
                arrResultsCount = new int[longItems.Count, 4];
                for (var i = 0; i < longItems.Count; i++)
                {
                    arrResultsString[i, 0] = longItems[i].Item1;
                    // Each row stands for one location; count column 1 stays 0.
                    arrResultsCount[i, 0] = 1;
                    arrResultsCount[i, 2] = longItems[i].Item2;
                    arrResultsCount[i, 3] = longItems[i].Item3;
                }
                // Escaped texts are joined as bare alternatives with no group or word bounds; a
                // text reported twice appears twice.
                return string.Join("|", longItems.Select(i => System.Text.RegularExpressions.Regex.Escape(i.Item1)));
            }
        }

        /// <summary>
        /// The preference (column 1) of the style's settings row with the given name, 0 when there
        /// is none.
        /// </summary>
        private int GetPreference(string name)
        {
            // The first row whose column 0 equals the name, ignoring case, decides the value; a
            // null settings table gives 0.
            var settings = StyleData?.Settings;
            for (var i = 0; settings != null && i <= settings.GetUpperBound(0); i++)
            {
                if (string.Equals(settings[i, 0], name, System.StringComparison.OrdinalIgnoreCase))
                    return int.TryParse(settings[i, 1], out var value) ? value : 0;
            }
            return 0;
        }

        #region UI methods

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            using (EnterExit($"{nameof(spellingService)}", spellingService,
                $"{nameof(locationType)}", locationType,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(locationIndex)}", locationIndex))
            {
                // No replacement text is offered for a long sentence or quote.
                return string.Empty;
            }

        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (EnterExit($"{nameof(locationType)}", locationType,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(fixWord)}", fixWord))
            {
                return ">";
            }
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (EnterExit($"{nameof(locationType)}", locationType,
                $"{nameof(locationIndex)}", locationIndex,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(fixWord)}", fixWord))
            {
                return string.Empty;
            }
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            using (EnterExit($"{nameof(textResult)}", textResult))
            {
                var sb = new StringBuilder();

                // One line per main location: at most 60 characters, then '…' when cut, then two
                // tabs and "# " with the location's index. A 75-character sentence shows its first
                // 60 characters followed by '…'.
                for (var i = 0; i < textResult.MainLocations.Count; i++)
                {
                    var location = textResult.MainLocations[i];
                    if (location.OriginalText.Length > 60)
                    {
                        sb.Append(location.OriginalText, 0, 60).Append('…');
                    }
                    else
                    {
                        sb.Append(location.OriginalText);
                    }
                    sb.AppendFormat($"\t\t# {i}").AppendLine();
                }
                return sb.ToString();
            }
        }

        #endregion

    }
}
