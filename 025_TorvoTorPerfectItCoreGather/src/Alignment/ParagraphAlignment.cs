/*
 * Holds one paragraph's expected type, word counts, first word, text and original position as a
 * LanguageExt Record, which compares instances by their field values. The aligner uses these
 * records as diff items and as output. Blank supplies a filler record for slots with no aspose
 * counterpart.
 */
using System;
using System.Diagnostics;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Gather.Alignment
{
    [DebuggerDisplay("Type: {expectedParagraphType} - First: \"{firstWord}\" - Count: {wordsPerParagraph} - OI: {originalIndex}")]
    public class ParagraphAlignment : Record<ParagraphAlignment>
    {
        public ParagraphAlignment(int expectedParagraphType, int wordsPerParagraph, string firstWord, string text, int vstoStyleWordCount, int originalIndex) : base()
        {
            // The casts narrow without throwing even in a checked build, and out-of-range values
            // wrap: a type of 300 becomes 44, and a word count of 40000 becomes -25536.
            unchecked
            {
                this.expectedParagraphType = (byte) expectedParagraphType;
                this.wordsPerParagraph = (short) wordsPerParagraph;
                this.vstoStyleWordCount = (short)vstoStyleWordCount;
                this.firstWord = firstWord;
                this.text = text;
                this.originalIndex = originalIndex;
            }
        }
        
        public readonly byte expectedParagraphType;
        public readonly short wordsPerParagraph;
        public readonly string firstWord;
        public readonly string text;
        public readonly int originalIndex;
        public readonly short vstoStyleWordCount;

        /// <summary>
        /// Returns an entry with type 17, zero counts, empty strings and originalIndex -1.
        /// </summary>
        public static ParagraphAlignment Blank()
        {
            {
                return new ParagraphAlignment(
                                        17,
                                        0,
                                        string.Empty,
                                        string.Empty,
                                        0,
                                        -1);
            }
        }
    }
}
