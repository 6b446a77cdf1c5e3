/*
 * Loosely matches paragraph alignments by how many characters must be inserted or deleted to turn
 * one trimmed first word into the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.Gather.Helpers;
using NetDiff;
namespace TorvoTor.PerfectIt.Core.Gather.Alignment.Comparers
{
    public class SecondaryParagraphComparer : IEqualityComparer<ParagraphAlignment>
    {
        public SecondaryParagraphComparer(){}

        public bool Equals(ParagraphAlignment x, ParagraphAlignment y)
        {
            
            var diffs = DiffUtil.Diff(x.TrimmedFirstWord(), y.TrimmedFirstWord()).Count(d => d.Status == DiffStatus.Inserted || d.Status == DiffStatus.Deleted);
            if (diffs == 0)
                return true;
            // Matches while edits stay under half of x's word length: 4 edits on a 10-letter word
            // give 20 and match, while 5 give 25 and fail.
            return (float)(50 * diffs) / x.TrimmedFirstWord().Length < 25f;
        }

        public int GetHashCode(ParagraphAlignment obj)
        {
            return 17 + obj.firstWord.Trim().ToUpper().GetHashCode() * 23;
        }
    }
}
