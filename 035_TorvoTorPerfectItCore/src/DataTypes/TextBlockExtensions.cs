/*
 * Derives word facts from a paragraph held as a list of text chunks. The chunks are joined into
 * one string and passed to memoised functions, so repeated queries on the same text reuse earlier
 * results.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;
using static LanguageExt.Prelude;
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    public static class TextBlockExtensions
    {
        static readonly Func<string, string> FirstWordFunc = memo((string text) => TextBlockHelpers.FirstWord(text));
        
        /// <summary>
        /// A null separator splits on any whitespace, and empty pieces are dropped. So "  two
        /// words " counts 2, an empty string counts 0, and null text counts 0 through the ??
        /// fallback.
        /// </summary>
        static readonly Func<string,int> WordCountFunc = memo((string text)=>text?.Trim().Split(default(char[]), StringSplitOptions.RemoveEmptyEntries).Length??0);
        
        static readonly Func<string, string> UpperFirstWord = memo((string input) => FirstWordFunc(input).ToUpper());
        
        // ReSharper disable once InconsistentNaming
        public static string Text(this Lst<TextChunk> chunks) => string.Join(string.Empty, chunks.Map(a=>a.Text));

        public static string FirstWord(this Lst<TextChunk> paragraph)=> FirstWordFunc(paragraph.Text());

        public static int WordCount(this Lst<TextChunk> paragraph) => WordCountFunc(paragraph.Text());

        public static string UpperCaseFirstWord(this Lst<TextChunk> paragraph) => UpperFirstWord(paragraph.Text());
    }
}
