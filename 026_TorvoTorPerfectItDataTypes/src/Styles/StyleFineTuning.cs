namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using TorvoTor.DataTypes.Json;
    using LanguageExt;
    using Newtonsoft.Json;
    using PerfectIt.DataTypes.Helpers;
    using PerfectIt.DataTypes.SourceGenerators.Utilities;
    using static PerfectIt.DataTypes.Helpers.ChecksumHashHelper;

    /// <summary>
    /// Represents a fine tuning setting in a style.
    /// </summary>
    [ChecksumHash]
    public class StyleFineTuning : Record<StyleFineTuning>
    {
        /// <summary>
        /// An empty instance of <see cref="StyleFineTuning"/>.
        /// </summary>
        public static readonly StyleFineTuning Empty = new StyleFineTuning(
            StyleFineTuningKey.Empty,
            StyleFineTuningValue.Empty,
            StyleInstructions.Empty,
            StyleAnnotations.Empty,
            false,
            Styles.DetailedExplanation.Empty,
            StyleUniqueId.Empty);

        /// <summary>
        /// The key of the setting, being the number of a fine tuning setting.
        /// </summary>
        public readonly StyleFineTuningKey Key;

        /// <summary>
        /// The value of the setting.
        /// </summary>
        public readonly StyleFineTuningValue Value;

        /// <summary>
        /// <inheritdoc cref="Styles.StyleInstructions"/>
        /// </summary>
        public readonly StyleInstructions Instructions;

        /// <summary>
        /// <inheritdoc cref="Styles.StyleAnnotations"/>
        /// </summary>
        public readonly StyleAnnotations Annotations;

        /// <summary>
        /// Whether the setting is hidden from the UI.
        /// </summary>
        public readonly bool Hidden;

        /// <summary>
        /// <inheritdoc cref="Styles.DetailedExplanation"/>
        /// </summary>
        public readonly DetailedExplanation DetailedExplanation;

        /// <summary>
        /// The unique id of the object.
        /// </summary>
        [JsonProperty(Order = -2)]
        public readonly StyleUniqueId UniqueId;

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleFineTuning"/> class.
        /// </summary>
        /// <param name="key"><inheritdoc cref="Key"/></param>
        /// <param name="value"><inheritdoc cref="Value"/></param>
        /// <param name="instructions"><inheritdoc cref="Instructions"/></param>
        /// <param name="annotations"><inheritdoc cref="Annotations"/></param>
        /// <param name="hidden"><inheritdoc cref="Hidden"/></param>
        /// <param name="detailedExplanation"><inheritdoc cref="DetailedExplanation"/></param>
        /// <param name="uniqueId"><inheritdoc cref="UniqueId"/></param>
        [JsonConstructor]
        public StyleFineTuning(
            StyleFineTuningKey key,
            StyleFineTuningValue value,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            DetailedExplanation detailedExplanation,
            StyleUniqueId uniqueId)
        {
            // UniqueId is stored exactly as passed, with no fallback to StyleUniqueId.Empty, so a
            // null id stays null here. Empty passes StyleUniqueId.Empty explicitly.
            this.UniqueId = uniqueId;

            // Every other reference field falls back from null to its type's Empty, so after
            // construction these fields are never null. Record equality compares fields, so an
            // instance built with null for one of them equals one built with the matching Empty.
            this.Key = key ?? StyleFineTuningKey.Empty;
            this.Value = value ?? StyleFineTuningValue.Empty;
            this.Instructions = instructions ?? StyleInstructions.Empty;
            this.Annotations = annotations ?? StyleAnnotations.Empty;
            this.DetailedExplanation = detailedExplanation ?? Styles.DetailedExplanation.Empty;
            // A plain bool needs no default, and false is also the value Empty uses.
            this.Hidden = hidden;
        }

        /// <summary>
        /// This is the deserialization path for the Record base through
        /// System.Runtime.Serialization. The base restores the fields from info, so the
        /// null-to-Empty fallbacks of the public constructor do not run on this path.
        /// </summary>
        private StyleFineTuning(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Creates a new <see cref="StyleFineTuning"/>.
        /// </summary>
        /// <param name="key"><inheritdoc cref="Key"/></param>
        /// <param name="value"><inheritdoc cref="Value"/></param>
        /// <param name="instructions"><inheritdoc cref="Instructions"/></param>
        /// <param name="annotations"><inheritdoc cref="Annotations"/></param>
        /// <param name="hidden"><inheritdoc cref="Hidden"/></param>
        /// <param name="detailedExplanation"><inheritdoc cref="DetailedExplanation"/></param>
        /// <param name="uniqueId"><see cref="UniqueId"/></param>
        /// <returns>A newly-created <see cref="StyleFineTuning"/>.</returns>
        public static StyleFineTuning New(
            StyleFineTuningKey key,
            StyleFineTuningValue value,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            DetailedExplanation detailedExplanation,
            StyleUniqueId uniqueId)
        {
            // This forwards to the constructor, so the same null handling applies, including the
            // UniqueId that gets no fallback.
            return new StyleFineTuning(key, value, instructions, annotations, hidden, detailedExplanation, uniqueId);
        }

        /// <summary>
        /// Determines whether <see cref="DetailedExplanation"/> should be serialized,
        /// which is only the case when it is set and not empty.
        /// </summary>
        /// <returns>True if the detailed explanation should be serialized, otherwise false.</returns>
        public bool ShouldSerializeDetailedExplanation()
        {
            // Json.NET calls ShouldSerialize plus the property name to decide whether to write
            // that property. An empty explanation is left out, and reading it back still yields
            // Empty, because the missing property reaches the JsonConstructor as null and is
            // replaced there.
            return this.DetailedExplanation != Styles.DetailedExplanation.Empty && this.DetailedExplanation != null;
        }

        /// <summary>
        /// Gets the key of the setting, being the number of a fine tuning setting.
        /// </summary>
        public static Lens<StyleFineTuning, StyleFineTuningKey> key { get; } =
            Lens<StyleFineTuning, StyleFineTuningKey>.New(
                a => a.Key,
                b => a => a.With(Key: b));

        /// <summary>
        /// Gets the value of the setting.
        /// </summary>
        public static Lens<StyleFineTuning, StyleFineTuningValue> value { get; } =
            Lens<StyleFineTuning, StyleFineTuningValue>.New(
                a => a.Value,
                b => a => a.With(Value: b));

        /// <summary>
        /// Gets <see cref="instructions"/>.
        /// </summary>
        public static Lens<StyleFineTuning, StyleInstructions> instructions { get; } =
            Lens<StyleFineTuning, StyleInstructions>.New(
                a => a.Instructions,
                b => a => a.With(Instructions: b));

        /// <summary>
        /// Gets <see cref="annotations"/>.
        /// </summary>
        public static Lens<StyleFineTuning, StyleAnnotations> annotations { get; } =
            Lens<StyleFineTuning, StyleAnnotations>.New(
                a => a.Annotations,
                b => a => a.With(Annotations: b));

        /// <summary>
        /// Gets a value of whether the setting is hidden.
        /// </summary>
        public static Lens<StyleFineTuning, bool> hidden { get; } =
            Lens<StyleFineTuning, bool>.New(
                a => a.Hidden,
                b => a => a.With(Hidden: b));

        /// <summary>
        /// Gets <see cref="detailedExplanation"/>.
        /// </summary>
        public static Lens<StyleFineTuning, DetailedExplanation> detailedExplanation { get; } =
            Lens<StyleFineTuning, DetailedExplanation>.New(
                a => a.DetailedExplanation,
                b => a => a.With(DetailedExplanation: b));

        /// <summary>
        /// Gets <see cref="uniqueId"/>.
        /// </summary>
        public static Lens<StyleFineTuning, StyleUniqueId> uniqueId { get; } =
            Lens<StyleFineTuning, StyleUniqueId>.New(
                a => a.UniqueId,
                b => a => a.With(UniqueId: b));

        /// <summary>
        /// Creates a new <see cref="StyleFineTuning"/> with the supplied changes.
        /// </summary>
        /// <param name="Key"><inheritdoc cref="Key"/></param>
        /// <param name="Value"><inheritdoc cref="Value"/></param>
        /// <param name="Instructions"><inheritdoc cref="Instructions"/></param>
        /// <param name="Annotations"><inheritdoc cref="Annotations"/></param>
        /// <param name="Hidden"><inheritdoc cref="Hidden"/></param>
        /// <param name="DetailedExplanation"><inheritdoc cref="DetailedExplanation"/></param>
        /// <param name="UniqueId"><see cref="UniqueId"/></param>
        /// <returns>A new <see cref="StyleFineTuning"/>.</returns>
        public StyleFineTuning With(
            StyleFineTuningKey Key = null,
            StyleFineTuningValue Value = null,
            StyleInstructions Instructions = null,
            StyleAnnotations Annotations = null,
            bool? Hidden = null,
            DetailedExplanation DetailedExplanation = null,
            StyleUniqueId UniqueId = null)
        {
            // Null means "keep the current value", so With cannot clear a field to null; pass the
            // type's Empty instead. The lenses are built on With, so setting a lens to null also
            // leaves the field unchanged.
            Key ??= this.Key;
            Value ??= this.Value;
            Instructions ??= this.Instructions;
            Annotations ??= this.Annotations;
            DetailedExplanation ??= this.DetailedExplanation;
            UniqueId ??= this.UniqueId;

            // Hidden is nullable so that an explicit false can be told apart from an omitted
            // argument. On a hidden instance, With(Hidden: false) gives Hidden false, while With()
            // keeps it true. The result goes through the constructor again, so the fallbacks above
            // apply to the copy as well.
            return new StyleFineTuning(Key, Value, Instructions, Annotations, Hidden ?? this.Hidden, DetailedExplanation, UniqueId);
        }

        /// <summary>
        /// Calculates the checksum hash for <see cref="StyleFineTuning"/>.
        /// </summary>
        /// <param name="value">A value of <see cref="StyleFineTuning"/>.</param>
        /// <returns>A checksum hash.</returns>
        public static int GetChecksumHash(StyleFineTuning value) => Calculate(
            (HashCalculator<StyleFineTuningKey>.Hash, value.Key),
            (HashCalculator<StyleFineTuningValue>.Hash, value.Value),
            (HashCalculator<StyleInstructions>.Hash, value.Instructions),
            (HashCalculator<StyleAnnotations>.Hash, value.Annotations),
            (HashCalculator<bool>.Hash, value.Hidden),
            (HashCalculator<DetailedExplanation>.Hash, value.DetailedExplanation),
            (HashCalculator<StyleUniqueId>.Hash, value.UniqueId));

    }
}
