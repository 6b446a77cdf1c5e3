using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using SourceGenerators.Utilities;
    using LanguageExt;
    using Newtonsoft.Json;
    using static Helpers.ChecksumHashHelper;

    /// <summary>
    /// Fine tuning settings for editorial styles.
    /// </summary>
    [ChecksumHash]
    public class StyleFineTuning
        : Record<StyleFineTuning>
    {
        /// <summary>
        /// The setting key. Non-empty written to properties file inside users projects, starts with 'cust'.
        /// </summary>
        public readonly StyleFineTuningKey Key;

        /// <summary>
        /// The setting value, most commonly a number in string form.
        /// </summary>
        public readonly StyleFineTuningValue Value;

        /// <summary>
        /// The setting instructions, show adjacent to the fine tuning control in the style editor.
        /// </summary>
        public readonly StyleInstructions Instructions;

        /// <summary>
        /// The setting annotations, extra contextual information shown as part of the setting.
        /// </summary>
        public readonly StyleAnnotations Annotations;

        /// <summary>
        /// Indicates whether the fine tuning setting should be hidden in the style editor.
        /// </summary>
        public readonly bool Hidden;

        /// <summary>
        /// Additional detailed information shown when the style is exported.
        /// </summary>
        public readonly DetailedExplanation DetailedExplanation;

        /// <summary>
        /// Unique id, not serialized unless using the native serialization format. If not set,
        /// an internally generated sequential number will be used instead for referencing this style.
        /// </summary>
        [JsonProperty(Order = -2)]
        public readonly StyleUniqueId UniqueId;

        /// <inheritdoc />
        [JsonConstructor()]
        public StyleFineTuning(StyleFineTuningKey key, StyleFineTuningValue value, StyleInstructions instructions, StyleAnnotations annotations, bool hidden, DetailedExplanation detailedExplanation, StyleUniqueId uniqueId)
        {
            // UniqueId is stored as given, even when null, so a null id stays null rather than
            // becoming StyleUniqueId.Empty. Every other reference field falls back to its Empty
            // value, which means consumers of this type never see a null key, value, instructions,
            // annotations or explanation.
            UniqueId = uniqueId;
            // Defaulting to Empty here is what lets the With method and the lenses pass null for
            // "unchanged" without creating records that carry null fields.
            Key = key ?? StyleFineTuningKey.Empty;
            Value = value ?? StyleFineTuningValue.Empty;
            Instructions = instructions ?? StyleInstructions.Empty;
            Annotations = annotations ?? StyleAnnotations.Empty;
            // The Styles qualifier is needed because the field named DetailedExplanation hides the
            // type of the same name inside this class.
            DetailedExplanation = detailedExplanation ?? Styles.DetailedExplanation.Empty;
            Hidden = hidden;
        }

        /// <summary>
        /// Serialization constructor passed through to the Record base, which restores the fields
        /// from the info bag instead of going through the null defaults above.
        /// </summary>
        private StyleFineTuning(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// An empty <see cref="StyleFineTuning"/> with no information at all.
        /// </summary>
        public static readonly StyleFineTuning Empty =
            new StyleFineTuning(StyleFineTuningKey.Empty, StyleFineTuningValue.Empty, StyleInstructions.Empty, StyleAnnotations.Empty, false, Styles.DetailedExplanation.Empty, StyleUniqueId.Empty);

        /// <summary>
        /// Constructs a <see cref="StyleFineTuning"/>.
        /// </summary>
        public static StyleFineTuning New(StyleFineTuningKey key, StyleFineTuningValue value, StyleInstructions instructions, StyleAnnotations annotations, bool hidden, DetailedExplanation detailedExplanation, StyleUniqueId uniqueId)
            => new StyleFineTuning(key, value, instructions, annotations, hidden, detailedExplanation, uniqueId);

        /// <summary>
        /// Called by NewtonSoft.Json to decide whether to include the <see cref="DetailedExplanation"/> value when serializing.
        /// </summary>
        public bool ShouldSerializeDetailedExplanation()
            => DetailedExplanation != Styles.DetailedExplanation.Empty && DetailedExplanation != null;

        /// <summary>
        /// Returns a new <see cref="StyleFineTuning"/> with one or more of the properties changing.
        /// </summary>
        public StyleFineTuning With(
            StyleFineTuningKey Key = null,
            StyleFineTuningValue Value = null,
            StyleInstructions Instructions = null,
            StyleAnnotations Annotations = null,
            bool? Hidden = null,
            DetailedExplanation DetailedExplanation = null,
            StyleUniqueId UniqueId = null
        ) =>
            new StyleFineTuning(Key ?? this.Key, Value ?? this.Value, Instructions ?? this.Instructions, Annotations ?? this.Annotations, Hidden ?? this.Hidden, DetailedExplanation ?? this.DetailedExplanation, UniqueId ?? this.UniqueId);

        /// <summary><see cref="Key"/> field lens.</summary>
        public static Lens<StyleFineTuning, StyleFineTuningKey> key =>
            Lenses.KeyLens;

        /// <summary><see cref="Value"/> field lens.</summary>
        public static Lens<StyleFineTuning, StyleFineTuningValue> value =>
            Lenses.ValueLens;

        /// <summary><see cref="Instructions"/> field lens.</summary>
        public static Lens<StyleFineTuning, StyleInstructions> instructions =>
            Lenses.InstructionsLens;

        /// <summary><see cref="Annotations"/> field lens.</summary>
        public static Lens<StyleFineTuning, StyleAnnotations> annotations =>
            Lenses.AnnotationsLens;

        /// <summary><see cref="Hidden"/> field lens.</summary>
        public static Lens<StyleFineTuning, bool> hidden =>
            Lenses.HiddenLens;

        /// <summary><see cref="DetailedExplanation"/> field lens.</summary>
        public static Lens<StyleFineTuning, DetailedExplanation> detailedExplanation =>
            Lenses.DetailedExplanationLens;

        /// <summary><see cref="UniqueId"/> field lens.</summary>
        public static Lens<StyleFineTuning, StyleUniqueId> uniqueId =>
            Lenses.UniqueIdLens;

        /// <summary>
        /// Calculates the checksum hash for the given <see cref="StyleFineTuning"/> value.
        /// </summary>
        /// <param name="value">The <see cref="StyleFineTuning"/> value.</param>
        /// <returns>A 32-bit signed integer hash value that is used to calculate the checksum.</returns>
        /// <remarks>
        /// This method is generated by the ChecksumHash source generator.
        /// </remarks>
        public static int GetChecksumHash(StyleFineTuning value) =>
            Calculate(
                HashCalculator<StyleFineTuningKey>.For(value.Key),
                HashCalculator<StyleFineTuningValue>.For(value.Value),
                HashCalculator<StyleInstructions>.For(value.Instructions),
                HashCalculator<StyleAnnotations>.For(value.Annotations),
                HashCalculator<bool>.For(value.Hidden),
                HashCalculator<DetailedExplanation>.For(value.DetailedExplanation),
                HashCalculator<StyleUniqueId>.For(value.UniqueId)
            );

        /// <summary>
        /// Lenses are kept in one static holder so each one is built once and shared; the public
        /// lowercase properties only hand out these instances.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// Each setter goes through With, so a lens update returns a new record and leaves the
            /// source untouched. Because With treats null as "keep the current value", setting a
            /// field to null through its lens keeps the old value instead of clearing it.
            /// </summary>
            public static readonly Lens<StyleFineTuning, StyleFineTuningKey> KeyLens =
                Lens<StyleFineTuning, StyleFineTuningKey>.New(a => a.Key, a => g => g.With(Key: a));

            public static readonly Lens<StyleFineTuning, StyleFineTuningValue> ValueLens =
                Lens<StyleFineTuning, StyleFineTuningValue>.New(a => a.Value, a => g => g.With(Value: a));

            public static readonly Lens<StyleFineTuning, StyleInstructions> InstructionsLens =
                Lens<StyleFineTuning, StyleInstructions>.New(a => a.Instructions, a => g => g.With(Instructions: a));

            public static readonly Lens<StyleFineTuning, StyleAnnotations> AnnotationsLens =
                Lens<StyleFineTuning, StyleAnnotations>.New(a => a.Annotations, a => g => g.With(Annotations: a));

            /// <summary>
            /// Hidden is a non-nullable bool in the lens, so false is passed through With as a real
            /// value and does override a true Hidden.
            /// </summary>
            public static readonly Lens<StyleFineTuning, bool> HiddenLens =
                Lens<StyleFineTuning, bool>.New(a => a.Hidden, a => g => g.With(Hidden: a));

            public static readonly Lens<StyleFineTuning, DetailedExplanation> DetailedExplanationLens =
                Lens<StyleFineTuning, DetailedExplanation>.New(a => a.DetailedExplanation, a => g => g.With(DetailedExplanation: a));

            /// <summary>
            /// Since With reads null as "unchanged", this lens cannot reset UniqueId to null;
            /// setting StyleUniqueId.Empty is the way to clear it.
            /// </summary>
            public static readonly Lens<StyleFineTuning, StyleUniqueId> UniqueIdLens =
                Lens<StyleFineTuning, StyleUniqueId>.New(a => a.UniqueId, a => g => g.With(UniqueId: a));
        }
    }
}
