/*
 * Defines StyleCustomOption, an immutable record of a style option: a key, a preference value,
 * except terms, instructions, annotations, a hidden flag, a detailed explanation and a unique id.
 * Instances are made through the JSON constructor, New or With, and With returns a new copy rather
 * than changing the object. Static lenses read one field and write it back through With.
 * StyleCustomOptionKey wraps a non-null string and supplies the checksum hash for it.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles;

[ChecksumHash]
public partial class StyleCustomOption : Record<StyleCustomOption>
{
    public readonly StyleCustomOptionKey Key;

    public readonly CheckPreferenceTypeKey Value;

    public readonly ExceptTerms ExceptTerms;

    public readonly StyleInstructions Instructions;

    public readonly StyleAnnotations Annotations;

    public readonly bool Hidden;

    public readonly DetailedExplanation DetailedExplanation;

    /// <summary>
    /// An Order of -2 makes Newtonsoft.Json write the id ahead of members that have no explicit
    /// order.
    /// </summary>
    [JsonProperty(Order = -2)]
    public readonly StyleUniqueId UniqueId;
    
    [JsonConstructor]
    public StyleCustomOption(
        StyleCustomOptionKey key,
        CheckPreferenceTypeKey value,
        ExceptTerms exceptTerms,
        StyleInstructions instructions,
        StyleAnnotations annotations,
        bool hidden,
        DetailedExplanation detailedExplanation,
        StyleUniqueId uniqueId)
    {
        // Key and Value are stored as given and may stay null. The four optional parts below fall
        // back to their shared Empty instances, so code reading them need not check for null.
        UniqueId = uniqueId;

        Key = key;
        Value = value;
        ExceptTerms = exceptTerms ?? PerfectIt.DataTypes.Styles.ExceptTerms.Empty;
        Instructions = instructions ?? StyleInstructions.Empty;
        Annotations = annotations ?? StyleAnnotations.Empty;
        DetailedExplanation = detailedExplanation ?? PerfectIt.DataTypes.Styles.DetailedExplanation.Empty;
        Hidden = hidden;
    }

    /// <summary>
    /// Used when the object is rebuilt from SerializationInfo; the base Record constructor restores
    /// the fields.
    /// </summary>
    private StyleCustomOption(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public static readonly StyleCustomOption Empty = new(
        StyleCustomOptionKey.Empty,
        CheckPreferenceTypeKey.New(-1),
        PerfectIt.DataTypes.Styles.ExceptTerms.Empty,
        StyleInstructions.Empty,
        StyleAnnotations.Empty,
        false,
        PerfectIt.DataTypes.Styles.DetailedExplanation.Empty,
        StyleUniqueId.Empty);

    public static StyleCustomOption New(
        StyleCustomOptionKey key,
        CheckPreferenceTypeKey value,
        ExceptTerms exceptTerms,
        StyleInstructions instructions,
        StyleAnnotations annotations,
        bool hidden,
        DetailedExplanation detailedExplanation,
        StyleUniqueId uniqueId) =>
        new(key, value, exceptTerms, instructions, annotations, hidden, detailedExplanation, uniqueId);

    /// <summary>
    /// Newtonsoft.Json calls ShouldSerialize methods by name, so the explanation is left out of the
    /// JSON when it equals the shared Empty instance or is null. A missing value is read back as
    /// Empty by the constructor.
    /// </summary>
    public bool ShouldSerializeDetailedExplanation() => DetailedExplanation != PerfectIt.DataTypes.Styles.DetailedExplanation.Empty && DetailedExplanation != null;

    public bool ShouldSerializeExceptTerms() => ExceptTerms != PerfectIt.DataTypes.Styles.ExceptTerms.Empty && ExceptTerms != null;

    /// <summary>
    /// Each argument left null keeps the current value, so With cannot clear a field to null.
    /// Hidden is a nullable bool so that an explicit false still replaces true. For example,
    /// With(Hidden: false) on a hidden option copies every other field and sets Hidden to false.
    /// </summary>
    public StyleCustomOption With(
        StyleCustomOptionKey Key = null,
        CheckPreferenceTypeKey Value = null,
        ExceptTerms ExceptTerms = null,
        StyleInstructions Instructions = null,
        StyleAnnotations Annotations = null,
        bool? Hidden = null,
        DetailedExplanation DetailedExplanation = null,
        StyleUniqueId UniqueId = null) =>
        new(
            Key ?? this.Key,
            Value ?? this.Value,
            ExceptTerms ?? this.ExceptTerms,
            Instructions ?? this.Instructions,
            Annotations ?? this.Annotations,
            Hidden ?? this.Hidden,
            DetailedExplanation ?? this.DetailedExplanation,
            UniqueId ?? this.UniqueId);

    /// <summary>
    /// A lens pairs a getter with a setter that builds a new record through With. Because With
    /// ignores nulls, setting null through a lens leaves the old value in place.
    /// </summary>
    public static Lens<StyleCustomOption, StyleCustomOptionKey> key { get; } =
        Lens<StyleCustomOption, StyleCustomOptionKey>.New(
            a => a.Key,
            a => b => b.With(Key: a));

    public static Lens<StyleCustomOption, CheckPreferenceTypeKey> value { get; } =
        Lens<StyleCustomOption, CheckPreferenceTypeKey>.New(
            a => a.Value,
            a => b => b.With(Value: a));

    public static Lens<StyleCustomOption, ExceptTerms> exceptTerms { get; } =
        Lens<StyleCustomOption, ExceptTerms>.New(
            a => a.ExceptTerms,
            a => b => b.With(ExceptTerms: a));

    public static Lens<StyleCustomOption, StyleInstructions> instructions { get; } =
        Lens<StyleCustomOption, StyleInstructions>.New(
            a => a.Instructions,
            a => b => b.With(Instructions: a));

    public static Lens<StyleCustomOption, StyleAnnotations> annotations { get; } =
        Lens<StyleCustomOption, StyleAnnotations>.New(
            a => a.Annotations,
            a => b => b.With(Annotations: a));

    public static Lens<StyleCustomOption, bool> hidden { get; } =
        Lens<StyleCustomOption, bool>.New(
            a => a.Hidden,
            a => b => b.With(Hidden: a));

    public static Lens<StyleCustomOption, DetailedExplanation> detailedExplanation { get; } =
        Lens<StyleCustomOption, DetailedExplanation>.New(
            a => a.DetailedExplanation, 
            a => b => b.With(null, null, null, null, null, null, a));

    public static Lens<StyleCustomOption, StyleUniqueId> uniqueId { get; } =
        Lens<StyleCustomOption, StyleUniqueId>.New(
            a => a.UniqueId, 
            a => b => b.With(UniqueId: a));
}

[JsonConverter(typeof(JsonStringConverter<StyleCustomOptionKey>))]
public class StyleCustomOptionKey : NewType<StyleCustomOptionKey, string>
{
    /// <summary>
    /// A null string is stored as the empty string, so Value is never null.
    /// </summary>
    public StyleCustomOptionKey(string value) : base(value ?? string.Empty) {}

    public static readonly StyleCustomOptionKey Empty = New(string.Empty);

    /// <summary>
    /// The hash comes from ChecksumHashHelper.Calculate applied to a single pair: the string hash
    /// function and the wrapped string.
    /// </summary>
    public static int GetChecksumHash(StyleCustomOptionKey value) =>
        ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
        {
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
        });
}
