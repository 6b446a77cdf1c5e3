/*
 * StyleChoice is an immutable find-and-replace style rule: search and replacement terms,
 * case-sensitivity and visibility flags, except terms, instructions, annotations, an explanation
 * and an id. Values are built through the JSON constructor, New or With, and With is also the
 * setter behind every lens, so all changes go through the constructor's null-to-Empty
 * normalisation. Newtonsoft.Json reads and writes the fields in the order their attributes give,
 * and the ShouldSerialize methods drop two empty fields from the output. GetChecksumHash folds
 * every field into a single int through ChecksumHashHelper.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using TorvoTor.Utilities.Extensions;
using LanguageExt;
using Newtonsoft.Json;
// ReSharper disable ReplaceAutoPropertyWithComputedProperty
#pragma warning disable 659

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// Equality comes from the LanguageExt Record base, while the checksum is computed field by
    /// field in GetChecksumHash below.
    /// </summary>
    [ChecksumHash]
    public class StyleChoice: Record<StyleChoice>
    {
        /// <summary>
        /// Default value with every flag false, both term lists empty, and every other member set
        /// to its own type's Empty.
        /// </summary>
        public static readonly StyleChoice Empty = new StyleChoice(
            Lst<SearchTerm>.Empty,
            Lst<ReplaceTerm>.Empty,
            StyleInstructions.Empty,
            false,
            false,
            ExceptTerms.Empty,
            false,
            StyleAnnotations.Empty,
            false,
            DetailedExplanation.Empty,
            StyleUniqueId.Empty);

        /// <summary>
        /// The Order values put UniqueId (-2) first in the JSON, then SearchTerms (1) through
        /// DetailedExplanation (9), which is not the order of the field declarations.
        /// </summary>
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
        /// Unlike its neighbours this field has no JsonProperty attribute, so it gets no explicit
        /// Order; whether it is written at all is decided by ShouldSerializeExceptTerms.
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
        /// Order -2 places the id ahead of every other property in the JSON output.
        /// </summary>
        [JsonProperty(Order = -2)]
        public readonly StyleUniqueId UniqueId;

        /// <summary>
        /// Holds one lens per field, each made of a getter that reads the field and a setter that
        /// calls With with only that field named. Because With treats null as "keep the current
        /// value", setting a reference-typed field to null through a lens leaves it unchanged.
        /// </summary>
        static class Lenses
        {
            /// <summary>
            /// For example, applying this lens's setter with a new list to a choice c returns
            /// c.With(SearchTerms: list): a new StyleChoice with every other field copied from c.
            /// </summary>
            public static readonly Lens<StyleChoice, Lst<SearchTerm>> searchTerms = Lens<StyleChoice, Lst<SearchTerm>>.New (
                a => a.SearchTerms, 
                a => b => b.With(SearchTerms: a));
            public static readonly Lens<StyleChoice, Lst<ReplaceTerm>> replaceTerms = Lens<StyleChoice, Lst<ReplaceTerm>>.New (
                    a => a.ReplaceTerms, 
                    a => b => b.With(ReplaceTerms: a));
            public static readonly Lens<StyleChoice, StyleInstructions> instructions = Lens<StyleChoice, StyleInstructions>.New (
                    a => a.Instructions, 
                    a => b => b.With(Instructions: a));
            public static readonly Lens<StyleChoice, bool> caseSensitiveFind = Lens<StyleChoice, bool>.New (
                    a => a.CaseSensitiveFind, 
                    a => b => b.With(CaseSensitiveFind: a));
            public static readonly Lens<StyleChoice, bool> caseSensitiveReplace = Lens<StyleChoice, bool>.New (
                    a => a.CaseSensitiveReplace, 
                    a => b => b.With(CaseSensitiveReplace: a));
            public static readonly Lens<StyleChoice, ExceptTerms> exceptTerms = Lens<StyleChoice, ExceptTerms>.New (
                    a => a.ExceptTerms, 
                    a => b => b.With(ExceptTerms: a));
            public static readonly Lens<StyleChoice, bool> ignore = Lens<StyleChoice, bool>.New (
                    a => a.Ignore, 
                    a => b => b.With(Ignore: a));
            public static readonly Lens<StyleChoice, StyleAnnotations> annotations = Lens<StyleChoice, StyleAnnotations>.New (
                    a => a.Annotations, 
                    a => b => b.With(Annotations: a));
            public static readonly Lens<StyleChoice, bool> hidden = Lens<StyleChoice, bool>.New (
                    a => a.Hidden, 
                    a => b => b.With(Hidden: a));
            public static readonly Lens<StyleChoice, DetailedExplanation> detailedExplanation = Lens<StyleChoice, DetailedExplanation>.New (
                    a => a.DetailedExplanation, 
                    a => b => b.With(DetailedExplanation: a));
            public static readonly Lens<StyleChoice, StyleUniqueId> uniqueId = Lens<StyleChoice, StyleUniqueId>.New (
                    a => a.UniqueId, 
                    a => b => b.With(UniqueId: a));
        }
        /// <summary>
        /// Lens of terms to match exactly in regular expression search, or the whole line
        /// for a wholeLineExceptRegex search
        /// </summary>
        public static Lens<StyleChoice, Lst<SearchTerm>> searchTerms => Lenses.searchTerms;
        /// <summary>
        /// Lens of terms to replace with, for find and change
        /// </summary>
        public static Lens<StyleChoice, Lst<ReplaceTerm>> replaceTerms => Lenses.replaceTerms;
        /// <summary>
        /// Lens of instructions for how to handle the search/replace
        /// </summary>
        public static Lens<StyleChoice, StyleInstructions> instructions => Lenses.instructions;
        /// <summary>
        /// Lens of whether the searchTerms are case sensitive
        /// </summary>
        public static Lens<StyleChoice, bool> caseSensitiveFind => Lenses.caseSensitiveFind;
        /// <summary>
        /// Lens of whether the replaceTerms are case sensitive
        /// </summary>
        public static Lens<StyleChoice, bool> caseSensitiveReplace => Lenses.caseSensitiveReplace;
        /// <summary>
        /// Lens of terms which should be excepted from this choice. Use for anymore common variations
        /// which are very similar to the search term.
        /// </summary>
        public static Lens<StyleChoice, ExceptTerms> exceptTerms => Lenses.exceptTerms;
        /// <summary>
        /// Lens of whether this style choice should be ignored.
        /// </summary>
        public static Lens<StyleChoice, bool> ignore => Lenses.ignore;
        /// <summary>
        /// Lens of annotations for additional data
        /// </summary>
        public static Lens<StyleChoice, StyleAnnotations> annotations => Lenses.annotations;
        /// <summary>
        /// Lens of whether this style choice is hidden and not used by default
        /// </summary>
        public static Lens<StyleChoice, bool> hidden => Lenses.hidden;
        /// <summary>
        /// Lens of a more detailed explanation of why the choices are required.
        /// </summary>
        public static Lens<StyleChoice, DetailedExplanation> detailedExplanation => Lenses.detailedExplanation;
        /// <summary>
        /// Lens of unique id for the style choice
        /// </summary>
        public static Lens<StyleChoice, StyleUniqueId> uniqueId => Lenses.uniqueId;

        /// <summary>
        /// Reference-typed parts that arrive as null, such as those missing from JSON, are replaced
        /// with their Empty value. The two Lst fields, the flags and UniqueId are stored exactly as
        /// given, so a null UniqueId stays null.
        /// </summary>
        [JsonConstructor]
        public StyleChoice(Lst<SearchTerm> searchTerms, Lst<ReplaceTerm> replaceTerms, StyleInstructions instructions, bool caseSensitiveFind, bool caseSensitiveReplace, ExceptTerms exceptTerms, bool ignore, StyleAnnotations annotations, bool hidden, DetailedExplanation detailedExplanation, StyleUniqueId uniqueId)
        {
            UniqueId = uniqueId;
            SearchTerms = searchTerms;
            ReplaceTerms = replaceTerms;
            CaseSensitiveFind = caseSensitiveFind;
            CaseSensitiveReplace = caseSensitiveReplace;
            // The Styles. prefix is needed because the field ExceptTerms has the same name as its
            // type, and inside the class the bare name would refer to the field.
            ExceptTerms = exceptTerms ?? Styles.ExceptTerms.Empty;
            Ignore = ignore;
            Instructions = instructions ?? StyleInstructions.Empty;
            Annotations = annotations ?? StyleAnnotations.Empty;
            DetailedExplanation = detailedExplanation ?? Styles.DetailedExplanation.Empty;
            Hidden = hidden;
        }

        /// <summary>
        /// Serialization constructor that hands the SerializationInfo to the Record base, which
        /// populates the fields; none of the constructor's Empty substitution runs on this path.
        /// </summary>
        StyleChoice(System.Runtime.Serialization.SerializationInfo f, System.Runtime.Serialization.StreamingContext c) : base(f, c) { }

        /// <summary>
        /// Static factory with the same parameters and behaviour as the public constructor,
        /// including its null-to-Empty normalisation.
        /// </summary>
        public static StyleChoice New(Lst<SearchTerm> searchTerms, Lst<ReplaceTerm> replaceTerms, StyleInstructions instructions, bool caseSensitiveFind, bool caseSensitiveReplace, ExceptTerms exceptTerms, bool ignore, StyleAnnotations annotations, bool hidden, DetailedExplanation detailedExplanation, StyleUniqueId uniqueId) =>
            new StyleChoice(searchTerms, replaceTerms, instructions, caseSensitiveFind, caseSensitiveReplace, exceptTerms, ignore, annotations, hidden, detailedExplanation, uniqueId);

        /// <summary>
        /// Newtonsoft.Json calls ShouldSerialize followed by a member name to decide whether to
        /// write that member. DetailedExplanation is left out of the JSON when it is Empty, and
        /// reading such JSON back gives Empty again through the constructor.
        /// </summary>
        public bool ShouldSerializeDetailedExplanation() =>
            DetailedExplanation != Styles.DetailedExplanation.Empty && DetailedExplanation != null;
        
        /// <summary>
        /// Same convention for ExceptTerms: an empty set of except terms is not written, and on
        /// load the missing value becomes Empty in the constructor.
        /// </summary>
        public bool ShouldSerializeExceptTerms() =>
            ExceptTerms != Styles.ExceptTerms.Empty && ExceptTerms != null;

        /// <summary>
        /// Each argument left at null keeps this instance's current value, and the nullable bool
        /// and Lst parameters allow false or an empty list to be passed as real changes. A
        /// reference field cannot be cleared through With: null means "keep", and the constructor
        /// would turn null into Empty anyway. Any new field must be added here, to the constructor,
        /// to Empty and to GetChecksumHash, or copies will lose it and the checksum will ignore it.
        /// </summary>
        public StyleChoice With(Lst<SearchTerm>? SearchTerms = null, Lst<ReplaceTerm>? ReplaceTerms = null, StyleInstructions Instructions = null, bool? CaseSensitiveFind = null, bool? CaseSensitiveReplace = null, ExceptTerms ExceptTerms = null, bool? Ignore = null, StyleAnnotations Annotations = null, bool? Hidden = null, DetailedExplanation DetailedExplanation = null, StyleUniqueId UniqueId = null) =>
            new StyleChoice(
                SearchTerms ?? this.SearchTerms,
                ReplaceTerms ?? this.ReplaceTerms,
                Instructions ?? this.Instructions,
                CaseSensitiveFind ?? this.CaseSensitiveFind,
                CaseSensitiveReplace ?? this.CaseSensitiveReplace,
                ExceptTerms ?? this.ExceptTerms,
                Ignore ?? this.Ignore,
                Annotations ?? this.Annotations,
                Hidden ?? this.Hidden,
                DetailedExplanation ?? this.DetailedExplanation,
                UniqueId ?? this.UniqueId);
        
        /// <summary>
        /// Get checksum hashcode of the object
        /// </summary>
        /// <param name="value">The object to calculate the checksum of</param>
        /// <returns>The checksum hashcode of the object</returns>
        public static int GetChecksumHash(StyleChoice value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<Lst<SearchTerm>>.Hash, value.SearchTerms),
            (ChecksumHashHelper.HashCalculator<Lst<ReplaceTerm>>.Hash, value.ReplaceTerms),
            (ChecksumHashHelper.HashCalculator<StyleInstructions>.Hash, value.Instructions),
            (ChecksumHashHelper.HashCalculator<bool>.Hash, value.CaseSensitiveFind),
            (ChecksumHashHelper.HashCalculator<bool>.Hash, value.CaseSensitiveReplace),
            (ChecksumHashHelper.HashCalculator<ExceptTerms>.Hash, value.ExceptTerms),
            (ChecksumHashHelper.HashCalculator<bool>.Hash, value.Ignore),
            (ChecksumHashHelper.HashCalculator<StyleAnnotations>.Hash, value.Annotations),
            (ChecksumHashHelper.HashCalculator<bool>.Hash, value.Hidden),
            (ChecksumHashHelper.HashCalculator<DetailedExplanation>.Hash, value.DetailedExplanation),
            (ChecksumHashHelper.HashCalculator<StyleUniqueId>.Hash, value.UniqueId));
    }
}
