/*
 * Defines an immutable style choice: search and replace terms, case-sensitivity, ignore and hidden
 * flags, instructions, annotations, exception terms, a detailed explanation and an identifier.
 * Newtonsoft builds instances through the JSON constructor, which swaps null for the Empty value
 * of four optional parts. The ShouldSerialize methods keep empty exception terms and explanations
 * out of the written JSON.
 */
using LanguageExt;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <Description>Defines a StyleChoice used in a consistency checking Style</Description>
    [Record, ChecksumHash]
    public partial class StyleChoice
    {
        [JsonProperty(Order = 1)]
        public readonly Lst<SearchTerm> SearchTerms;
        [JsonProperty(Order = 2)]
        public readonly Lst<ReplaceTerm> ReplaceTerms;
        [JsonProperty(Order = 6)]
        public readonly StyleInstructions Instructions;
        [JsonProperty(Order = 3)]
        public readonly bool CaseSensitiveFind;
        [JsonProperty(Order = 4)]
        public readonly bool CaseSensitiveReplace;
        /// <summary>
        /// Has no Order, so Newtonsoft treats it as -1. It is written after UniqueId (-2) and
        /// before the fields ordered 1 to 9.
        /// </summary>
        public readonly ExceptTerms ExceptTerms;
        [JsonProperty(Order = 5)]
        public readonly bool Ignore;
        [JsonProperty(Order = 7)]
        public readonly StyleAnnotations Annotations;
        [JsonProperty(Order = 8)]
        public readonly bool Hidden;
        [JsonProperty(Order = 9)]
        public readonly DetailedExplanation DetailedExplanation;
        /// <summary>
        /// Order -2 puts the identifier first in the output. Fields are written by their Order
        /// numbers, not their declaration order, so Instructions (6) follows Ignore (5).
        /// </summary>
        [JsonProperty(Order = -2)]
        public readonly StyleUniqueId UniqueId;


        [JsonConstructor]
        public StyleChoice(Lst<SearchTerm> searchTerms,
                           Lst<ReplaceTerm> replaceTerms,
                           StyleInstructions instructions,
                           bool caseSensitiveFind,
                           bool caseSensitiveReplace,
                           ExceptTerms exceptTerms, 
                           bool ignore, 
                           StyleAnnotations annotations,
                           bool hidden,
                           DetailedExplanation detailedExplanation,
                           StyleUniqueId uniqueId)
{
            UniqueId = uniqueId;
            SearchTerms = searchTerms;
            ReplaceTerms = replaceTerms;
            CaseSensitiveFind = caseSensitiveFind;
            CaseSensitiveReplace = caseSensitiveReplace;
            // Null is replaced with Empty only for ExceptTerms, Instructions, Annotations and
            // DetailedExplanation. SearchTerms, ReplaceTerms and UniqueId are stored exactly as
            // passed.
            ExceptTerms = exceptTerms ?? DataTypes.Styles.ExceptTerms.Empty;
            Ignore = ignore;
            Instructions = instructions ?? StyleInstructions.Empty;
            Annotations = annotations ?? StyleAnnotations.Empty;
            DetailedExplanation = detailedExplanation ?? DataTypes.Styles.DetailedExplanation.Empty;
            Hidden = hidden;
        }

        /// <summary>
        /// Shared default built from empty parts and all flags false.
        /// </summary>
        public static readonly StyleChoice Empty = new StyleChoice(Lst<SearchTerm>.Empty,
                                                                   Lst<ReplaceTerm>.Empty, 
                                                                   StyleInstructions.Empty, 
                                                                   false, 
                                                                   false,
                                                                   DataTypes.Styles.ExceptTerms.Empty,
                                                                   false, 
                                                                   StyleAnnotations.Empty, 
                                                                   false, 
                                                                   DataTypes.Styles.DetailedExplanation.Empty,
                                                                   StyleUniqueId.Empty);

        /// <summary>
        /// Newtonsoft calls this by naming convention before writing DetailedExplanation. Returning
        /// false omits the field, and a missing field reaches the constructor as null, which
        /// restores Empty.
        /// </summary>
        public bool ShouldSerializeDetailedExplanation()
        {
            return DetailedExplanation != DataTypes.Styles.DetailedExplanation.Empty && DetailedExplanation != null;
        }
        /// <summary>
        /// Same convention for ExceptTerms: it is written only when it is neither Empty nor null.
        /// </summary>
        public bool ShouldSerializeExceptTerms()
        {
            return ExceptTerms != DataTypes.Styles.ExceptTerms.Empty && ExceptTerms != null;
        }
    }
}
