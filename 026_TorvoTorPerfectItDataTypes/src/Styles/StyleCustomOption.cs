/*
 * Holds one custom style option as an immutable record: an option key paired with a check
 * preference value, plus exception terms, instructions, annotations, a hidden flag, a detailed
 * explanation and a unique id. Instances come from the JSON constructor, New or With, and all of
 * them run the one constructor, which swaps null optional parts for their Empty instances. The
 * nested lenses update a field by calling With, and With builds a fresh record rather than
 * changing this one. GetChecksumHash folds every field into a single checksum.
 * StyleCustomOptionKey wraps the option's string key and turns null into an empty string.
 */
using System.Runtime.Serialization;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using JetBrains.Annotations;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [ChecksumHash]
    public class StyleCustomOption : Record<StyleCustomOption>
    {
        public readonly StyleCustomOptionKey Key;
        public readonly CheckPreferenceTypeKey Value;
        public readonly ExceptTerms ExceptTerms;
        public readonly StyleInstructions Instructions;
        public readonly StyleAnnotations Annotations;
        public readonly bool Hidden;
        public readonly DetailedExplanation DetailedExplanation;
        /// <summary>
        /// Json.NET sorts members by Order, so -2 writes UniqueId ahead of members that set no
        /// explicit order.
        /// </summary>
        [JsonProperty(Order = -2)]
        public readonly StyleUniqueId UniqueId;
        [UsedImplicitly]
        [JsonConstructor]
        public StyleCustomOption(
            StyleCustomOptionKey key, CheckPreferenceTypeKey value, ExceptTerms exceptTerms, StyleInstructions instructions, StyleAnnotations annotations, bool hidden,
            DetailedExplanation detailedExplanation, StyleUniqueId uniqueId)
        {
            UniqueId = uniqueId;
            Key = key;
            Value = value;
            // Only the four optional parts fall back to Empty. Key, Value and UniqueId are stored
            // exactly as passed and can still be null.
            ExceptTerms = exceptTerms ?? Styles.ExceptTerms.Empty;
            Instructions = instructions ?? StyleInstructions.Empty;
            Annotations = annotations ?? StyleAnnotations.Empty;
            DetailedExplanation = detailedExplanation ?? Styles.DetailedExplanation.Empty;
            Hidden = hidden;
        }
        /// <summary>
        /// A shared placeholder in which every part is its Empty instance and Hidden is false.
        /// </summary>
        public static readonly StyleCustomOption Empty =
            new StyleCustomOption(StyleCustomOptionKey.Empty, CheckPreferenceTypeKey.New(-1), Styles.ExceptTerms.Empty, StyleInstructions.Empty, StyleAnnotations.Empty, false, Styles.DetailedExplanation.Empty, StyleUniqueId.Empty);
        /// <summary>
        /// Serialization constructor that assigns nothing itself and leaves all the work to the
        /// base Record.
        /// </summary>
        private StyleCustomOption(SerializationInfo a, StreamingContext b) : base(a, b)
        {
        }
        
        public static StyleCustomOption New(StyleCustomOptionKey key, CheckPreferenceTypeKey value, ExceptTerms exceptTerms, StyleInstructions instructions, StyleAnnotations annotations, bool hidden,
            DetailedExplanation detailedExplanation, StyleUniqueId uniqueId)
        {
            return new StyleCustomOption(key, value, exceptTerms, instructions, annotations, hidden, detailedExplanation, uniqueId);
        }
        /// <summary>
        /// Json.NET calls ShouldSerializeX to decide whether to write member X. The member is left
        /// out when it is Empty or null. On reading, the missing member arrives as null and the
        /// constructor turns it back into Empty, so the value survives a round trip.
        /// </summary>
        public bool ShouldSerializeDetailedExplanation()
        {
            return DetailedExplanation != Styles.DetailedExplanation.Empty && null != DetailedExplanation;
        }
        public bool ShouldSerializeExceptTerms()
        {
            return ExceptTerms != Styles.ExceptTerms.Empty && null != ExceptTerms;
        }
        /// <summary>
        /// A null argument means "keep the current value", so With cannot clear a field to null.
        /// For example, With(Hidden: true) copies the other seven fields unchanged. Hidden is a
        /// bool?, so false can still be set explicitly.
        /// </summary>
        public StyleCustomOption
            With(StyleCustomOptionKey Key = null, CheckPreferenceTypeKey Value = null, ExceptTerms ExceptTerms = null, StyleInstructions Instructions = null,
                StyleAnnotations Annotations = null, bool? Hidden = null, DetailedExplanation DetailedExplanation = null, StyleUniqueId UniqueId = null)
        {
            return
                new StyleCustomOption(Key ?? this.Key, Value ?? this.Value, ExceptTerms ?? this.ExceptTerms, Instructions ?? this.Instructions, Annotations ?? this.Annotations,
                    Hidden ?? this.Hidden, DetailedExplanation ?? this.DetailedExplanation, UniqueId ?? this.UniqueId);
        }
        
        /// <summary>
        /// These properties return lenses stored once in the nested Lenses class, so each call does
        /// not build a new lens.
        /// </summary>
        public static Lens<StyleCustomOption, StyleCustomOptionKey> key => Lenses.KeyLens;
        public static Lens<StyleCustomOption, CheckPreferenceTypeKey> value =>
            Lenses.ValueLens;
        public static Lens<StyleCustomOption, ExceptTerms> exceptTerms => Lenses.ExceptTermsLens;
        public static Lens<StyleCustomOption, StyleInstructions> instructions =>
            Lenses.InstructionsLens;
        public static Lens<StyleCustomOption, StyleAnnotations> annotations =>
            Lenses.AnnotationsLens;
        public static Lens<StyleCustomOption, bool> hidden => Lenses.HiddenLens;
        public static Lens<StyleCustomOption, DetailedExplanation> detailedExplanation =>
            Lenses.DetailedExplanationLens;
        public static Lens<StyleCustomOption, StyleUniqueId> uniqueId => Lenses.UniqueIdLens;
        /// <summary>
        /// Each field is paired with the hash function for its own type. The pairs go to
        /// ChecksumHashHelper.Calculate in the order the fields are declared.
        /// </summary>
        public static int GetChecksumHash(StyleCustomOption value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<StyleCustomOptionKey>.Hash, value.Key),
                (ChecksumHashHelper.HashCalculator<CheckPreferenceTypeKey>.Hash, value.Value),
                (ChecksumHashHelper.HashCalculator<ExceptTerms>.Hash, value.ExceptTerms),
                (ChecksumHashHelper.HashCalculator<StyleInstructions>.Hash, value.Instructions),
                (ChecksumHashHelper.HashCalculator<StyleAnnotations>.Hash, value.Annotations),
                (ChecksumHashHelper.HashCalculator<bool>.Hash, value.Hidden),
                (ChecksumHashHelper.HashCalculator<DetailedExplanation>.Hash, value.DetailedExplanation),
                (ChecksumHashHelper.HashCalculator<StyleUniqueId>.Hash, value.UniqueId)
            );
        }

        /// <summary>
        /// In each lens, the first delegate reads a field. The second takes a new value and returns
        /// a function that applies With. Because the setter goes through With, setting a reference
        /// field to null leaves the old value in place.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<StyleCustomOption, StyleCustomOptionKey> KeyLens =
                Lens<StyleCustomOption, StyleCustomOptionKey>.New(a => a.Key, a => g => g.With(Key: a));
            public static readonly Lens<StyleCustomOption, CheckPreferenceTypeKey> ValueLens =
                Lens<StyleCustomOption, CheckPreferenceTypeKey>.New(a => a.Value, a => g => g.With(Value: a));
            public static readonly Lens<StyleCustomOption, ExceptTerms> ExceptTermsLens =
                Lens<StyleCustomOption, ExceptTerms>.New(a => a.ExceptTerms, a => g => g.With(ExceptTerms: a));
            public static readonly Lens<StyleCustomOption, StyleInstructions> InstructionsLens =
                Lens<StyleCustomOption, StyleInstructions>.New(a => a.Instructions, a => g => g.With(Instructions: a));
            public static readonly Lens<StyleCustomOption, StyleAnnotations> AnnotationsLens =
                Lens<StyleCustomOption, StyleAnnotations>.New(a => a.Annotations, a => g => g.With(Annotations: a));
            public static readonly Lens<StyleCustomOption, bool> HiddenLens =
                Lens<StyleCustomOption, bool>.New(a => a.Hidden, a => g => g.With(Hidden: a));
            public static readonly Lens<StyleCustomOption, DetailedExplanation> DetailedExplanationLens =
                Lens<StyleCustomOption, DetailedExplanation>.New(a => a.DetailedExplanation, a => g => g.With(DetailedExplanation: a));
            public static readonly Lens<StyleCustomOption, StyleUniqueId> UniqueIdLens =
                Lens<StyleCustomOption, StyleUniqueId>.New(a => a.UniqueId, a => g => g.With(UniqueId: a));
        }
    }
    
    /// <summary>
    /// JSON conversion for this key goes through JsonStringConverter and not through the default
    /// object handling.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<StyleCustomOptionKey>))]
    public class StyleCustomOptionKey : NewType<StyleCustomOptionKey, string>
    {
        public static readonly StyleCustomOptionKey Empty = new StyleCustomOptionKey(string.Empty);
        /// <summary>
        /// Null becomes string.Empty, so Value is never null. As a result, new
        /// StyleCustomOptionKey(null) holds the same string as Empty.
        /// </summary>
        public StyleCustomOptionKey(string value) : base(value ?? string.Empty)
        {}
        /// <summary>
        /// The key's checksum depends only on its wrapped string.
        /// </summary>
        public static int GetChecksumHash(StyleCustomOptionKey value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            );
        }
    }
}
