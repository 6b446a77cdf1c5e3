using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Sections;
using JetBrains.Annotations;
using LanguageExt;
using NetDiff;

namespace TorvoTor.PerfectIt.Core.Gather.Dynamic
{
    /// <summary>
    /// Takes in two strings and calculates specific output data for cache finalization API
    /// </summary>
    public static class DiffAssessor
    {
        #region public API

        /// <summary>
        /// Calls the original type function on a compatible data structure and calculates the status
        /// </summary>
        [NotNull]
        public static ModificationStatus Status(
            [NotNull] Func<Seq<ParagraphKey>, ModificationStatus> type,
            [NotNull, ItemNotNull] List<DiffResult<(string, ParagraphKey)>> diffs)
        {
            // Reports the Obj2 keys, meaning paragraph numbers in the updated text.
            return type(Seq.createRange(diffs.Select(x => x.Obj2.Item2)));
        }

        /// <summary>
        /// Assesses a set of changes made to text and returns paragraph numbers of the changes (if only textual changes were made)
        /// </summary>
        [NotNull]
        public static ModificationStatus AssessChanges([NotNull] string originalText,
            [NotNull] string updatedText)
        {
            // Null input is classed as Complex instead of throwing.
            if (originalText == null || updatedText == null)
            {
                return ModificationStatusCon.Complex();
            }

            // get the paragraph enumerables of text that match up against their index
            var orig = ParseParagraphs(originalText);
            // Both sides use 1-based keys from ParseParagraphs, counted independently.
            var upd = ParseParagraphs(updatedText);

            // Difference between the original text and the changed text
            var difference = DiffUtil.OptimizeCaseDeletedFirst(DiffUtil.Diff(orig, upd,
                new DiffOption<(string, ParagraphKey)> { EqualityComparer = new TupleKeyComparer() }));

            // all paragraphs that have been changed (one of Deleted, Inserted or Modified)
            var changedParagraphs = difference.Where(x => x.Status != DiffStatus.Equal).ToList();
            // No differing paragraphs means the texts split into identical paragraph sequences.
            if (!changedParagraphs.Any())
            {
                return ModificationStatusCon.None();
            }

            // if all we have is insertions, return the inserted paragraph indices for comparison later
            var insertedParagraphs = changedParagraphs;
            if (insertedParagraphs.All(x => x.Status == DiffStatus.Inserted))
            {
                // Inserted entries carry their keys in Obj2, the updated text.
                return Status(ModificationStatusCon.Added, insertedParagraphs);
            }

            // if all we have is deletions, return the original paragraph indices for comparison later
            var deletedParagraphs = changedParagraphs;
            if (deletedParagraphs.All(x => x.Status == DiffStatus.Deleted))
            {
                // Deleted paragraphs only exist in the original, so their keys come from Obj1
                // rather than through Status.
                return ModificationStatusCon.Removed(Seq.createRange(deletedParagraphs.Select(x => x.Obj1.Item2)));
            }

            // if all we have is modifications, we now know that modifications only replace text
            var modifiedParagraphs = changedParagraphs;
            if (modifiedParagraphs.All(x => x.Status == DiffStatus.Modified))
            {
                // Only replacements with no insert or delete, so paragraph counts and alignment
                // are unchanged.
                return Status(ModificationStatusCon.TextOnly, modifiedParagraphs);
            }

            // we have a more complicated set of changes than simple ones
            return ModificationStatusCon.Complex();
        }

        #endregion

        #region internal API

        /// <summary>
        /// Splits the original text into paragraphs and zips them up against their actual paragraph index in the text
        /// The index starts at 1 so we don't have to worry about special casing for the 'None' and 'ModificationStatus' values 
        /// </summary>
        [NotNull, ItemNotNull]
        internal static IEnumerable<(string, ParagraphKey)> ParseParagraphs([NotNull] string text)
        {
            return text.Split('\r')
                .Zip(Enumerable.Range(1, int.MaxValue).Select(x => ParagraphKey.New(x)));
        }

        #endregion
    }
}
