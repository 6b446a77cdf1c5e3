/*
 * Holds one style option as an immutable record: a check option key paired with a chosen
 * preference key, plus except terms, instructions, annotations, a hidden flag, a detailed
 * explanation and a unique id. Every way of building one (New, With and each lens setter) ends in
 * the JSON constructor, so they all share its null defaulting. Changes always produce copies, and
 * Newtonsoft's ShouldSerialize hooks leave the two optional parts out of JSON while they hold
 * their Empty value.
 */
using System.Runtime.Serialization;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [ChecksumHash]
    public partial class StyleOption : Record<StyleOption>
    {
        /// <summary>
        /// Key, Value, UniqueId and Hidden are stored exactly as passed, so a null key or id stays
        /// null; only the four optional parts below are replaced when null.
        /// </summary>
        [JsonConstructor]
        public StyleOption(CheckOptionTypeKey key, 
            CheckPreferenceTypeKey value, 
            ExceptTerms exceptTerms,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            DetailedExplanation detailedExplanation,
            StyleUniqueId uniqueId)
        {
            UniqueId = uniqueId;
            Key = key;
            Value = value;
            // A null argument becomes ExceptTerms.Empty, which ShouldSerializeExceptTerms then
            // treats as absent when writing JSON.
            ExceptTerms = exceptTerms ?? DataTypes.Styles.ExceptTerms.Empty;
            Instructions = instructions ?? DataTypes.Styles.StyleInstructions.Empty;
            Annotations = annotations ?? DataTypes.Styles.StyleAnnotations.Empty;
            DetailedExplanation = detailedExplanation ?? DataTypes.Styles.DetailedExplanation.Empty;
            Hidden = hidden;
        }

        /// <summary>
        /// Runtime deserialization entry point; it adds nothing of its own and leaves restoring the
        /// fields to the Record base.
        /// </summary>
        private StyleOption(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Both keys are built from -1, and the four null parts become their Empty values in the
        /// constructor.
        /// </summary>
        public static readonly StyleOption Empty = StyleOption.New(CheckOptionTypeKey.New(-1), CheckPreferenceTypeKey.New(-1), null, null, null, false, null, StyleUniqueId.Empty);
        public static StyleOption New(
            CheckOptionTypeKey key,
            CheckPreferenceTypeKey value,
            ExceptTerms exceptTerms,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            DetailedExplanation detailedExplanation,
            StyleUniqueId uniqueId) =>
            new(key, value, exceptTerms, instructions, annotations, hidden, detailedExplanation, uniqueId);

        /// <summary>
        /// A negative Order makes Json.NET write the unique id ahead of members that have no
        /// explicit order.
        /// </summary>
        [JsonProperty(Order = - 2)] 
        public readonly StyleUniqueId UniqueId;

        public readonly CheckOptionTypeKey Key;
        public readonly CheckPreferenceTypeKey Value;
        public readonly ExceptTerms ExceptTerms;
        public readonly StyleInstructions Instructions;
        public readonly StyleAnnotations Annotations;


        public readonly bool Hidden;

        public readonly DetailedExplanation DetailedExplanation;

        /// <summary>
        /// Json.NET finds this method by naming convention before writing DetailedExplanation, and
        /// omits the property when it equals Empty.
        /// </summary>
        public bool ShouldSerializeDetailedExplanation() => DetailedExplanation != DataTypes.Styles.DetailedExplanation.Empty && DetailedExplanation != null;


        public bool ShouldSerializeExceptTerms() => ExceptTerms != DataTypes.Styles.ExceptTerms.Empty && ExceptTerms != null;

        /// <summary>
        /// Returns a copy in which each null argument keeps the current value, so this method
        /// cannot clear a part. For example, With(Hidden: true) changes only Hidden.
        /// </summary>
        public StyleOption With(
            CheckOptionTypeKey? Key = null,
            CheckPreferenceTypeKey? Value = null,
            ExceptTerms? ExceptTerms = null,
            StyleInstructions? Instructions = null,
            StyleAnnotations? Annotations = null,
            bool? Hidden = null,
            DetailedExplanation? DetailedExplanation = null,
            StyleUniqueId? UniqueId = null) =>
            new (Key ?? this.Key,
                Value ?? this.Value,
                ExceptTerms ?? this.ExceptTerms,
                Instructions ?? this.Instructions,
                Annotations ?? this.Annotations,
                Hidden ?? this.Hidden,
                DetailedExplanation ?? this.DetailedExplanation,
                UniqueId ?? this.UniqueId);

        /// <summary>
        /// The getter reads the field. The setter takes a new key and returns a function that
        /// copies an option through With. Every lens below has this shape, so setting a
        /// reference-typed field to null through a lens leaves the old value.
        /// </summary>
        public static Lens<StyleOption, CheckOptionTypeKey> key { get; } =
            Lens<StyleOption, CheckOptionTypeKey>.New(
                a => a.Key,
                a =>
                {
                    var v = a;
                    return s => s.With(Key: v);
                });

        public static Lens<StyleOption, CheckPreferenceTypeKey> value { get; } =
            Lens<StyleOption, CheckPreferenceTypeKey>.New(
                a => a.Value,
                a =>
                {
                    var v = a;
                    return s => s.With(Value: v);
                });

        public static Lens<StyleOption, ExceptTerms> exceptTerms { get; } =
            Lens<StyleOption, ExceptTerms>.New(
                a => a.ExceptTerms,
                a =>
                {
                    var v = a;
                    return s => s.With(ExceptTerms: v);
                });

        public static Lens<StyleOption, StyleInstructions> instructions { get; } =
            Lens<StyleOption, StyleInstructions>.New(
                a => a.Instructions,
                a =>
                {
                    var v = a;
                    return s => s.With(Instructions: v);
                });

        public static Lens<StyleOption, StyleAnnotations> annotations { get; } =
            Lens<StyleOption, StyleAnnotations>.New(
                a => a.Annotations,
                a =>
                {
                    var v = a;
                    return s => s.With(Annotations: v);
                });

        /// <summary>
        /// The bool converts to a non-null bool?, so both true and false are always applied.
        /// </summary>
        public static Lens<StyleOption, bool> hidden { get; } =
            Lens<StyleOption, bool>.New(
                a => a.Hidden,
                a =>
                {
                    var v = a;
                    return s => s.With(Hidden: v);
                });

        public static Lens<StyleOption, DetailedExplanation> detailedExplanation { get; } =
            Lens<StyleOption, DetailedExplanation>.New(
                a => a.DetailedExplanation,
                a =>
                {
                    var v = a;
                    return s => s.With(DetailedExplanation: v);
                });
        public static Lens<StyleOption, StyleUniqueId> uniqueId { get; } =
            Lens<StyleOption, StyleUniqueId>.New(
                a => a.UniqueId,
                a =>
                {
                    var v = a;
                    return s => s.With(UniqueId: v);
                });
    }
}
