/*
 * Serializable struct pairing a sentence's text with range and sentence start and end positions.
 */
using System;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    [Serializable]
    public struct Sentence
    {
        public string Text { get; set; }
        public int RangeStart { get; set; }
        public int RangeEnd { get; set; }
        public int SentenceStart { get; set; }
        public int SentenceEnd { get; set; }
    }
}
