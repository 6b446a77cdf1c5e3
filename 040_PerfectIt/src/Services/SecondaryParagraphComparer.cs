/*
 * Matches first words more loosely than PrimaryParagraphComparer, by a character diff that ignores
 * word counts. Its hash uses the trimmed, upper-cased first word.
 */
using NetDiff;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PerfectIt.Services
{
    public class SecondaryParagraphComparer : IEqualityComparer<ParagraphAlignment>
    {
        public SecondaryParagraphComparer()
        {
        }

        public bool Equals(ParagraphAlignment x, ParagraphAlignment y)
        {
            if (string.IsNullOrEmpty(x.firstWord) || string.IsNullOrEmpty(y.firstWord))
                return false;

            var diffs = DiffUtil.Diff(x.firstWord.Trim(), y.firstWord.Trim());
            var diffCount = diffs.Count(z => z.Status == DiffStatus.Inserted || z.Status == DiffStatus.Deleted);
            if (diffCount == 0)
                return true;

            // Inserts and deletes are scaled by x's trimmed length. For example, "colour" against
            // "color" is one deletion, 50 * 1 / 6 ≈ 8.3, below 25, so they match. The limit means
            // fewer edits than half of x's length.
            var ratio = 50 * diffCount / (float)x.firstWord.Trim().Length;
            
            // 25% difference is too much.
            return ratio < 25;
        }

        public int GetHashCode(ParagraphAlignment obj)
        {
            return 17 + obj.firstWord.Trim().ToUpper().GetHashCode() * 23;
        }
    }
}
