/*
 * Holds the paragraph data used when lining up paragraphs, and a comparer that pairs them more
 * loosely than value equality does. ParagraphAlignment equality covers type, word count, first
 * word and text. PrimaryParagraphComparer looks only at the first word and at word counts within
 * one of each other. Two paragraphs can therefore pair under the comparer yet differ by value.
 */
using System;
using System.Collections.Generic;

namespace PerfectIt.Services
{
    [System.Diagnostics.DebuggerDisplay("Type: {expectedParagraphType} - First: \"{firstWord}\"")]
    public class ParagraphAlignment
    {
        public readonly int expectedParagraphType;
        public readonly int wordsPerParagraph;
        public readonly string firstWord;
        public readonly string text;
        public readonly int originalIndex;

        public ParagraphAlignment(int expectedParagraphType, int wordsPerParagraph, string firstWord, string text, int originalIndex)
        {
            this.expectedParagraphType = expectedParagraphType;
            this.wordsPerParagraph = wordsPerParagraph;
            this.firstWord = firstWord;
            this.text = text;
            this.originalIndex = originalIndex;
        }

        /// <summary>
        /// Placeholder paragraph with no words, an empty first word and text, and an index of -1,
        /// which lies outside any list.
        /// </summary>
        public static ParagraphAlignment Blank()
        {
            return new ParagraphAlignment(17, 0, string.Empty, string.Empty, -1);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ParagraphAlignment;

            // originalIndex is left out, so the same paragraph at two positions compares equal.
            // GetHashCode leaves it out too, so equal objects keep equal hashes.
            return other != null &&
                   expectedParagraphType == other.expectedParagraphType &&
                   wordsPerParagraph == other.wordsPerParagraph &&
                   firstWord == other.firstWord &&
                   text == other.text;
        }

        public override int GetHashCode()
        {
            var hashCode = -1410517343;
            hashCode = hashCode * -1521134295 + expectedParagraphType.GetHashCode();
            hashCode = hashCode * -1521134295 + wordsPerParagraph.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(firstWord);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(text);
            return hashCode;
        }
    }

    public class PrimaryParagraphComparer : IEqualityComparer<ParagraphAlignment>
    {
        public PrimaryParagraphComparer()
        {
        }

        public bool Equals(ParagraphAlignment x, ParagraphAlignment y)
        {
            // A null or empty first word never matches, not even another empty one, so blank
            // paragraphs never pair up.
            if (string.IsNullOrEmpty(x.firstWord) || string.IsNullOrEmpty(y.firstWord))
                return false;

            // Example: " The" with 10 words and "the" with 11 match, since the trimmed words agree
            // ignoring case and |10 - 11| = 1 < 2. With 12 words the gap of 2 fails.
            return x.firstWord.Trim().Equals(y.firstWord.Trim(), StringComparison.CurrentCultureIgnoreCase)
                   && Math.Abs(x.wordsPerParagraph - y.wordsPerParagraph) < 2;
        }

        /// <summary>
        /// The word count stays out of the hash, so 10 and 11 words land in the same bucket
        /// as Equals accepts them as a pair.
        /// </summary>
        public int GetHashCode(ParagraphAlignment obj)
        {
            return 17 + StringComparer.CurrentCultureIgnoreCase.GetHashCode(obj.firstWord.Trim()) * 31;
        }
    }
}
