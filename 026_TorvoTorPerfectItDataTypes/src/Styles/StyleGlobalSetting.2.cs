using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using SourceGenerators.Utilities;
    using Checks;
    using LanguageExt;
    using static Helpers.ChecksumHashHelper;

    /// <summary>
    /// A global setting of a given style
    /// </summary>
    [ChecksumHash]
    public class StyleGlobalSetting
        : Record<StyleGlobalSetting>
    {
        /// <summary>
        /// The key for this setting. Not null or empty.
        /// </summary>
        public readonly CheckOptionTypeKey Key;

        /// <summary>
        /// The setting value
        /// </summary>
        public readonly StyleGlobalSettingValue Value;

        /// <summary>
        /// The instructions for the rendering of this setting in the style editor and
        /// the explanation appended about it. Empty if null.
        /// </summary>
        public readonly StyleInstructions Instructions;

        /// <summary>
        /// Notes, which are shown in brackets after the setting instructions. Empty if null.
        /// </summary>
        public readonly StyleAnnotations Annotations;

        /// <summary>
        /// Style editor should show a greyed out setting as not active and appending
        /// with "This is a legacy setting. It does not apply for the current Word version. You can keep
        /// this UI toggle on without affecting the outcome."
        /// </summary>
        public readonly bool Hidden;

        /// <summary>
        /// Unique id, not serialized unless using the native serialization format. If not set,
        /// an internally generated sequential number will be used instead for referencing this style.
        /// </summary>
        [JsonProperty(Order = -2)]
        public readonly StyleUniqueId UniqueId;

        /// <inheritdoc />
        [JsonConstructor()]
        public StyleGlobalSetting(
            CheckOptionTypeKey key,
            StyleGlobalSettingValue value,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            StyleUniqueId uniqueId)
        {
            // UniqueId and Key are stored as given with no Empty fallback, so either one can be
            // null here, unlike Value, Instructions and Annotations. Code reading Key must allow
            // for null if a caller passes it.
            UniqueId = uniqueId;
            // There is no empty string form for this key; Empty uses CheckOptionTypeKey.New(-1),
            // and the With method or the lens cannot set Key to null once a key is present,
            // because null means "keep".
            Key = key;
            Value = value ?? StyleGlobalSettingValue.Empty;
            Instructions = instructions ?? StyleInstructions.Empty;
            Annotations = annotations ?? StyleAnnotations.Empty;
            Hidden = hidden;
        }

        /// <summary>
        /// Serialization constructor passed through to the Record base, which fills the fields from
        /// the info bag and skips the defaults applied by the public constructor.
        /// </summary>
        private StyleGlobalSetting(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// An empty <see cref="StyleGlobalSetting"/> with no information at all.
        /// </summary>
        public static readonly StyleGlobalSetting Empty =
            new StyleGlobalSetting(CheckOptionTypeKey.New(-1), StyleGlobalSettingValue.Empty, StyleInstructions.Empty, StyleAnnotations.Empty, false, StyleUniqueId.Empty);

        /// <summary>
        /// Constructs a <see cref="StyleGlobalSetting"/>.
        /// </summary>
        public static StyleGlobalSetting New(
            CheckOptionTypeKey key,
            StyleGlobalSettingValue value,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            StyleUniqueId uniqueId)
            => new StyleGlobalSetting(key, value, instructions, annotations, hidden, uniqueId);

        /// <summary>
        /// Returns a new <see cref="StyleGlobalSetting"/> with one or more of the properties changing.
        /// </summary>
        public StyleGlobalSetting With(
            CheckOptionTypeKey Key = null,
            StyleGlobalSettingValue Value = null,
            StyleInstructions Instructions = null,
            StyleAnnotations Annotations = null,
            bool? Hidden = null,
            StyleUniqueId UniqueId = null) =>
            new StyleGlobalSetting(Key ?? this.Key, Value ?? this.Value, Instructions ?? this.Instructions, Annotations ?? this.Annotations, Hidden ?? this.Hidden, UniqueId ?? this.UniqueId);

        /// <summary><see cref="Key"/> field lens.</summary>
        public static Lens<StyleGlobalSetting, CheckOptionTypeKey> key =>
            Lenses.KeyLens;

        /// <summary><see cref="Value"/> field lens.</summary>
        public static Lens<StyleGlobalSetting, StyleGlobalSettingValue> value =>
            Lenses.ValueLens;

        /// <summary><see cref="Instructions"/> field lens.</summary>
        public static Lens<StyleGlobalSetting, StyleInstructions> instructions =>
            Lenses.InstructionsLens;

        /// <summary><see cref="Annotations"/> field lens.</summary>
        public static Lens<StyleGlobalSetting, StyleAnnotations> annotations =>
            Lenses.AnnotationsLens;

        /// <summary><see cref="Hidden"/> field lens.</summary>
        public static Lens<StyleGlobalSetting, bool> hidden =>
            Lenses.HiddenLens;

        /// <summary><see cref="UniqueId"/> field lens.</summary>
        public static Lens<StyleGlobalSetting, StyleUniqueId> uniqueId =>
            Lenses.UniqueIdLens;

        /// <summary>
        /// Calculates the checksum hash for the given <see cref="StyleGlobalSetting"/> value.
        /// </summary>
        /// <param name="value">The <see cref="StyleGlobalSetting"/> value.</param>
        /// <returns>A 32-bit signed integer hash value that is used to calculate the checksum.</returns>
        /// <remarks>
        /// This method is generated by the ChecksumHash source generator.
        /// </remarks>
        public static int GetChecksumHash(StyleGlobalSetting value) =>
            Calculate(
                HashCalculator<CheckOptionTypeKey>.For(value.Key),
                HashCalculator<StyleGlobalSettingValue>.For(value.Value),
                HashCalculator<StyleInstructions>.For(value.Instructions),
                HashCalculator<StyleAnnotations>.For(value.Annotations),
                HashCalculator<bool>.For(value.Hidden),
                HashCalculator<StyleUniqueId>.For(value.UniqueId)
            );

        /// <summary>
        /// Shared lens instances built once; each public lowercase property returns one of these.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// Setters rebuild the record through With, so passing null leaves the current key in
            /// place instead of clearing it.
            /// </summary>
            public static readonly Lens<StyleGlobalSetting, CheckOptionTypeKey> KeyLens =
                Lens<StyleGlobalSetting, CheckOptionTypeKey>.New(a => a.Key, a => g => g.With(Key: a));

            public static readonly Lens<StyleGlobalSetting, StyleGlobalSettingValue> ValueLens =
                Lens<StyleGlobalSetting, StyleGlobalSettingValue>.New(a => a.Value, a => g => g.With(Value: a));

            public static readonly Lens<StyleGlobalSetting, StyleInstructions> InstructionsLens =
                Lens<StyleGlobalSetting, StyleInstructions>.New(a => a.Instructions, a => g => g.With(Instructions: a));

            public static readonly Lens<StyleGlobalSetting, StyleAnnotations> AnnotationsLens =
                Lens<StyleGlobalSetting, StyleAnnotations>.New(a => a.Annotations, a => g => g.With(Annotations: a));

            /// <summary>
            /// Hidden uses a non-nullable bool, so setting false through the lens does replace a
            /// true value.
            /// </summary>
            public static readonly Lens<StyleGlobalSetting, bool> HiddenLens =
                Lens<StyleGlobalSetting, bool>.New(a => a.Hidden, a => g => g.With(Hidden: a));

            /// <summary>
            /// Because null counts as "unchanged" in With, this lens cannot clear UniqueId to null;
            /// set StyleUniqueId.Empty instead.
            /// </summary>
            public static readonly Lens<StyleGlobalSetting, StyleUniqueId> UniqueIdLens =
                Lens<StyleGlobalSetting, StyleUniqueId>.New(a => a.UniqueId, a => g => g.With(UniqueId: a));
        }
    }
}
