/*
 * Wraps style instruction text in a string newtype and adds string helpers that treat a null
 * instance as Empty. ExtractExceptTerms uses them to cut the text at the first except indicator,
 * keep what comes before as the instructions, and repeatedly strip indicator-led sections from the
 * rest. Each section's quoted list becomes ExceptTerm values. The plain and terms indicators share
 * one list, the if-start and if-end indicators fill their own, and the three lists form one
 * ExceptTerms.
 */
using TorvoTor.DataTypes;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    public static class StyleInstructionsExtensions
    {
        public static bool StartsWith(this StyleInstructions instructions, string term)
        {
             // An empty term returns false here, where string.StartsWith would report a match.
             if (string.IsNullOrEmpty(term))
             {
                 return false;
             }
            
            return (instructions ?? StyleInstructions.Empty).Value.StartsWith(term);
        }

        public static bool DoesNotStartWith(this StyleInstructions instructions, string term)
        {
            return !(instructions ?? StyleInstructions.Empty).StartsWith(term);
        }
        
        public static StyleInstructions Substring(this StyleInstructions instructions, int startIndex) =>
            (instructions ?? StyleInstructions.Empty).Map(x =>
            {
                // A start at or past the end yields empty text, and a negative start is treated as
                // 0.
                if (string.IsNullOrEmpty(x) || startIndex >= x.Length) return string.Empty;

                startIndex = startIndex < 0 ? 0 : startIndex;

                return x.Substring(startIndex);
            });
        
        public static StyleInstructions Substring(this StyleInstructions instructions, int startIndex, int length) =>
            (instructions ?? StyleInstructions.Empty).Map(x =>
            {
                if (string.IsNullOrEmpty(x) || startIndex >= x.Length)
                {
                    return string.Empty;
                }

                // A negative start shortens the length by the same amount before clamping. For
                // "abcdef", start -2 with length 4 takes "ab", and start 4 with length 5 is cut
                // back to length 2 and takes "ef".
                if (startIndex < 0)
                {
                    length += startIndex;
                    startIndex = 0;
                }

                if (length < 0)
                {
                    length = 0;
                }

                if (startIndex + length > x.Length)
                {
                    length = x.Length - startIndex;
                }

                return x.Substring(startIndex, length);
            });
        
        public static StyleInstructions Trim(this StyleInstructions instructions) =>
            (instructions ?? StyleInstructions.Empty).Map(x => x.Trim());
        
        public static StyleInstructions TrimStart(this StyleInstructions instructions) =>
            (instructions ?? StyleInstructions.Empty).Map(x => x.TrimStart());
        
        public static StyleInstructions TrimEnd(this StyleInstructions instructions) =>
            (instructions ?? StyleInstructions.Empty).Map(x => x.TrimEnd());
        
        public static int IndexOf(this StyleInstructions instructions, string value) =>
            (instructions ?? StyleInstructions.Empty).Value.IndexOf(value, StringComparison.Ordinal);
        
        public static int IndexOfFirst(this StyleInstructions instructions, params string[] terms) =>
            (instructions ?? StyleInstructions.Empty).Value.IndexOfFirst(terms);
    }
            
    [JsonConverter(typeof(JsonStringConverter<StyleInstructions>))]
    public class StyleInstructions : NewType<StyleInstructions, string>
    {
        /// <summary>
        /// Null becomes an empty string, so the helpers can call Value without a null check.
        /// </summary>
        public StyleInstructions(string value) : base(value ?? string.Empty) { }
        
        public static readonly StyleInstructions Empty = StyleInstructions.New(string.Empty);

        public static int GetChecksumHash(StyleInstructions value) =>
            Calculate(
                (HashCalculator<string>.Hash, value.Value)
            );
    }    
    
    public static class StyleInstructionsExceptTermsExtensions
    {
        /// <summary>
        /// Any index above -1 from IndexOfFirst counts as an indicator being present.
        /// </summary>
        private static bool HasAnyTerms(this StyleInstructions a) => a.IndexOfAnyTerms() > -1;

        private static int IndexOfAnyTerms(this StyleInstructions a) =>
            a.IndexOfFirst(ExceptTerms.ExceptText, ExceptTerms.ExceptTermsText, ExceptTerms.ExceptIfStart, ExceptTerms.ExceptIfEnd);
        
        public static (StyleInstructions instructions, ExceptTerms exceptTerms) ExtractExceptTerms(this StyleInstructions styleInstructions)
        {
            if (styleInstructions == StyleInstructions.Empty) return (styleInstructions, ExceptTerms.Empty);
            
            var exceptTerms = Lst<ExceptTerm>.Empty;
            var exceptIfStart = Lst<ExceptTerm>.Empty;
            var exceptIfEnd = Lst<ExceptTerm>.Empty;

            var (instructions, workingInstructions) = styleInstructions.Split();
            
            // Each pass tries all four indicators in a fixed order. An attempt only consumes text
            // if the working text starts with that indicator at that moment. The counter stops the
            // loop after 1000 passes even if indicators remain.
            for (var i = 0; workingInstructions.HasAnyTerms() && i < 1000; i++)
            {
                (exceptTerms, workingInstructions) = workingInstructions.ExtractExceptTermsByTerm(ExceptTerms.ExceptText, exceptTerms);
                (exceptTerms, workingInstructions) = workingInstructions.ExtractExceptTermsByTerm(ExceptTerms.ExceptTermsText, exceptTerms);
                (exceptIfStart, workingInstructions) = workingInstructions.ExtractExceptTermsByTerm(ExceptTerms.ExceptIfStart, exceptIfStart);
                (exceptIfEnd, workingInstructions) = workingInstructions.ExtractExceptTermsByTerm(ExceptTerms.ExceptIfEnd, exceptIfEnd);
            }
     
            // Only the text before the first indicator is returned as instructions; everything
            // from that indicator on goes to the loop.
            return (instructions.Trim(), ExceptTerms.New(exceptTerms, exceptIfStart, exceptIfEnd));
        }
        
        private static (StyleInstructions instructions, StyleInstructions workingInstructions) Split(this StyleInstructions instructions)
        {
            // With no indicator, the whole text is instructions and the working part is Empty.
            // Otherwise the text splits at the indicator, which stays at the head of the second
            // part.
            var index = instructions.IndexOfAnyTerms();
            return index < 0
                ? (instructions, StyleInstructions.Empty)
                : (instructions.Substring(0, index), instructions.Substring(index));
        }
        
        /// <summary>
        /// New terms are appended to the list passed in, so terms from earlier passes are kept.
        /// </summary>
        private static (Lst<ExceptTerm> exceptTerms, StyleInstructions workingInstructions) ExtractExceptTermsByTerm(
            this StyleInstructions a, 
            string exceptTermIndicatorText, 
            Lst<ExceptTerm> exceptTerms) =>
            a.ExtractExceptTermsByTerm(exceptTermIndicatorText)
                .Apply(x => (exceptTerms.AddRange(x.exceptTerms), x.workingInstructions));

        private static (IEnumerable<ExceptTerm> exceptTerms, StyleInstructions workingInstructions) ExtractExceptTermsByTerm(
            this StyleInstructions a,
            string exceptTermIndicatorText)
        {
            // Text that does not begin with this indicator comes back unchanged with no terms,
            // left for the next indicator's attempt.
            if (a == null || exceptTermIndicatorText == null || a.DoesNotStartWith(exceptTermIndicatorText))
            {
                return (LanguageExt.Seq<ExceptTerm>.Empty, a);
            }

            // The text after the indicator is cut at the next indicator: the part before it is
            // this indicator's list, and the rest becomes the new working text.
            var (instructions, workingInstructions) = a
                                            .Substring(exceptTermIndicatorText.Length)
                                            .Trim()
                                            .Split();

            instructions = instructions.Trim();

            if (instructions == StyleInstructions.Empty) return (LanguageExt.Seq<ExceptTerm>.Empty, workingInstructions);
          
            // Splitting "a", "b" on quotes gives "", a, ", ", b and "". Empty pieces and pieces
            // that trim to a comma are dropped, which leaves a and b. Pieces are kept untrimmed.
            return (instructions.Value.Split('"').Where(x => x.IsNotEmpty() && x.Trim() != ",").Map(ExceptTerm.New), workingInstructions);
        }
    }
}
