/*
 * Aligns two lists of paragraph records, one named aspose and one named vsto, by diffing them and
 * building a new list in diff order. Align runs a primary diff. Each deleted and inserted pair is
 * diffed again, one record against one, with a second comparer. Process walks every diff result
 * and appends to alignedStyles, while asposeIndex points at the next aspose record not yet used.
 * All three fields are reset at the start of Align and shared by the nested Process calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.Gather.Alignment.Comparers;
using LanguageExt;
using NetDiff;

namespace TorvoTor.PerfectIt.Core.Gather.Alignment
{
    public class ParagraphAligner
    {
        public ParagraphAligner() : base() {
        }
        
        private LanguageExt.Seq<ParagraphAlignment> asposeStyles;
        private LanguageExt.Seq<ParagraphAlignment> alignedStyles;
        /// <summary>
        /// Equal results and pairs advance this by one, and lone deletions skip a record. Lone
        /// insertions leave it unchanged.
        /// </summary>
        private int asposeIndex;

        public LanguageExt.Seq<ParagraphAlignment> Align(LanguageExt.Seq<ParagraphAlignment> aspose, LanguageExt.Seq<ParagraphAlignment> vsto)
        {
            asposeStyles = aspose;
            // The default Seq is empty, so each call starts with no output.
            alignedStyles = default(LanguageExt.Seq<ParagraphAlignment>);
            asposeIndex = 0;
            var vsTOStyles =  vsto;
            var comparison = DiffUtil.Diff(asposeStyles, vsTOStyles, new DiffOption<ParagraphAlignment>{EqualityComparer = new PrimaryParagraphComparer(), Limit = 1000});

            // Each replaced pair is diffed again as one record against one. The inner results are
            // therefore either a single equal result or a deletion plus an insertion. The inner
            // Process shares asposeIndex, so an inner equal result reads the aspose record at the
            // current position.
            Process(DiffUtil.Order(comparison, DiffOrderType.GreedyInsertFirst), (first, second) => {
                var before = first.Status == DiffStatus.Deleted ? first.Obj1 : first.Obj2;
                var after = second.Status == DiffStatus.Deleted ? second.Obj1 : second.Obj2;
                var inner = DiffUtil.Diff(new List<ParagraphAlignment> {before}, new List<ParagraphAlignment> {after}, new DiffOption<ParagraphAlignment>{
                        EqualityComparer = new SecondaryParagraphComparer(), Limit = 1000});

                Process(DiffUtil.Order(inner, DiffOrderType.GreedyInsertFirst), TakeLastStyle);
            });
  
            // Example: aspose [A,B,C] and vsto [A,X,C], where B and X differ by the primary
            // comparer. A adds one entry, B/X adds one through the inner diff, and C adds one,
            // giving three entries with asposeIndex at 3.
            return alignedStyles;
        }
        
        /// <summary>
        /// Process passes the deleted result first and the inserted one second, so Obj2 is the vsto
        /// record, added unchanged. The pair used up one aspose record, so the index still
        /// advances.
        /// </summary>
        private void TakeLastStyle(DiffResult<ParagraphAlignment> first, DiffResult<ParagraphAlignment> second)  {
            alignedStyles = alignedStyles.Add(second.Obj2);
            asposeIndex++;
        }
        
        private void HandlePairWise(DiffResult<ParagraphAlignment> first, DiffResult<ParagraphAlignment> second) {            
            var before = first.Status == DiffStatus.Deleted ? first.Obj1 : first.Obj2;
            var after = second.Status == DiffStatus.Deleted ? second.Obj1 : second.Obj2;
            var inner = DiffUtil.Diff(new List<ParagraphAlignment> {before}, new List<ParagraphAlignment> {after}, new DiffOption<ParagraphAlignment> {
                    EqualityComparer = new SecondaryParagraphComparer(), Limit = 1000});
            
            Process(DiffUtil.Order(inner, DiffOrderType.GreedyInsertFirst), TakeLastStyle);
        }

        /// <summary>
        /// Each insertion or equal result adds exactly one entry, and a pair adds one through
        /// pairCallback. A lone deletion adds nothing.
        /// </summary>
        private void Process(IEnumerable<DiffResult<ParagraphAlignment>> results, Action<DiffResult<ParagraphAlignment>, DiffResult<ParagraphAlignment>> pairCallback)
        {
            var arr = results.ToArray();
            for (var i = 0; i < arr.Length; i++)
            {
                var current = arr[i];
                var peekNext = PeekNext(arr, i);
                switch (current.Status)
                {
                    case DiffStatus.Inserted:
                        // GreedyInsertFirst ordering can place an insertion before its matching
                        // deletion, so the next result is checked for a deletion to pair with.
                        peekNext.Match(
                            preceding =>
                            {
                                if (preceding.Status == DiffStatus.Deleted)
                                {
                                    pairCallback(preceding, current);
                                    // Skips the partner already handled by the callback.
                                    i++;
                                }
                                else
                                {
                                    // A lone insertion has no aspose record, so a Blank fills its
                                    // slot and asposeIndex stays put.
                                    alignedStyles = alignedStyles.Add(ParagraphAlignment.Blank());
                                }
                            },
                            () =>
                            {
                                alignedStyles = alignedStyles.Add(ParagraphAlignment.Blank());
                            });
                        break;
                    case DiffStatus.Deleted:
                        peekNext.Match(
                            preceding =>
                            {
                                if (preceding.Status == DiffStatus.Inserted)
                                {
                                    pairCallback(current, preceding);
                                    i++;
                                }
                                else
                                {
                                    // A lone deletion drops that aspose record from the output.
                                    asposeIndex++;
                                }
                            },
                            () =>
                            {
                                asposeIndex++;
                            });
                        break;
                    default:
                        // An equal result keeps the aspose record's type, word count, first word
                        // and original index. It takes text and vstoStyleWordCount from Obj2 when
                        // that text is non-empty, otherwise from Obj1.
                        var existingStyle = asposeStyles[asposeIndex];
                        
                        if (!string.IsNullOrEmpty(current.Obj2?.text))
                        {
                            existingStyle = new ParagraphAlignment(existingStyle.expectedParagraphType, existingStyle.wordsPerParagraph, existingStyle.firstWord, current.Obj2.text ?? string.Empty, current.Obj2.vstoStyleWordCount, existingStyle.originalIndex);
                        }
                        else
                        {
                            existingStyle = new ParagraphAlignment(existingStyle.expectedParagraphType, existingStyle.wordsPerParagraph, existingStyle.firstWord, current.Obj1.text ?? string.Empty, current.Obj1.vstoStyleWordCount, existingStyle.originalIndex);
                        }
                        alignedStyles = alignedStyles.Add(existingStyle);

                        asposeIndex++;
                        break;
                }
            }
        }
        
        private static Option<DiffResult<ParagraphAlignment>> PeekNext(
            IReadOnlyList<DiffResult<ParagraphAlignment>> results,
            int i)
        {
            // Past the end this returns null as the Option, and callers then take the Match branch
            // with no next result.
            return i + 1 < results.Length() ? results[i + 1] : null;
        }
    }
}
