/*
 * Matches paragraph alignments whose trimmed first words agree case-insensitively and whose word
 * counts differ by at most one.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Gather.Helpers;
namespace TorvoTor.PerfectIt.Core.Gather.Alignment.Comparers
{
    public class PrimaryParagraphComparer : IEqualityComparer<ParagraphAlignment>
    {
        public PrimaryParagraphComparer(){}

        public bool Equals(ParagraphAlignment x, ParagraphAlignment y)
        {
            return x.TrimmedFirstWord().Equals(y.TrimmedFirstWord(), StringComparison.CurrentCultureIgnoreCase) &&
                Math.Abs(x.wordsPerParagraph - y.wordsPerParagraph) < 2;
        }

        public int GetHashCode(ParagraphAlignment obj)
        {
            // Word count is left out of the hash because matching tolerates a one-word difference.
            return 17 + obj.firstWord.Trim().ToUpper().GetHashCode() * 31;
        }
    }
}
