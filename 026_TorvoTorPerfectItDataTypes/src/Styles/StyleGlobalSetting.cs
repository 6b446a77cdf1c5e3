namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using TorvoTor.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using LanguageExt;
    using Newtonsoft.Json;
    using static PerfectIt.DataTypes.Helpers.ChecksumHashHelper;

    /// <summary>
    /// Represents a global setting in a style.
    /// </summary>
    [PerfectIt.DataTypes.SourceGenerators.Utilities.ChecksumHash]
    public class StyleGlobalSetting : Record<StyleGlobalSetting>
    {
        /// <summary>
        /// An empty instance of <see cref="StyleGlobalSetting"/>.
        /// </summary>
        public static readonly StyleGlobalSetting Empty = new StyleGlobalSetting(
            CheckOptionTypeKey.New(-1),
            StyleGlobalSettingValue.Empty,
            StyleInstructions.Empty,
            StyleAnnotations.Empty,
            false,
            StyleUniqueId.Empty);

        /// <summary>
        /// A new setting for the given option, with no value, instructions or annotations and a new unique id
        /// (written new: the older skip-text presenter uses it when the style has no entry for the option).
        /// </summary>
        public static StyleGlobalSetting Default(CheckOptionType optionType) =>
            new StyleGlobalSetting(optionType.Key, StyleGlobalSettingValue.Empty, StyleInstructions.Empty, StyleAnnotations.Empty, false, StyleUniqueId.New());

        /// <summary>
        /// The key of the setting, being the global setting enum value.
        /// </summary>
        public readonly CheckOptionTypeKey Key;

        /// <summary>
        /// The value of the setting.
        /// </summary>
        public readonly StyleGlobalSettingValue Value;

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
        /// The unique id of the object.
        /// </summary>
        [JsonProperty(Order = -2)]
        public readonly StyleUniqueId UniqueId;

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleGlobalSetting"/> class.
        /// </summary>
        /// <param name="key"><inheritdoc cref="Key"/></param>
        /// <param name="value"><inheritdoc cref="Value"/></param>
        /// <param name="instructions"><inheritdoc cref="Instructions"/></param>
        /// <param name="annotations"><inheritdoc cref="Annotations"/></param>
        /// <param name="hidden"><inheritdoc cref="Hidden"/></param>
        /// <param name="uniqueId"><inheritdoc cref="UniqueId"/></param>
        [JsonConstructor]
        public StyleGlobalSetting(
            CheckOptionTypeKey key,
            StyleGlobalSettingValue value,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            StyleUniqueId uniqueId)
        {
            // UniqueId is stored exactly as passed, so a null id stays null, while Empty supplies
            // StyleUniqueId.Empty.
            this.UniqueId = uniqueId;

            // Unlike Value, Instructions and Annotations, Key has no null fallback and is stored
            // as given. Empty uses CheckOptionTypeKey.New(-1) rather than null, so a setting built
            // with a null key is not equal to Empty.
            this.Key = key;
            // Value, Instructions and Annotations fall back to their Empty instances. These three
            // are therefore never null after construction, and passing null compares equal to
            // passing Empty.
            this.Value = value ?? StyleGlobalSettingValue.Empty;
            this.Instructions = instructions ?? StyleInstructions.Empty;
            this.Annotations = annotations ?? StyleAnnotations.Empty;
            this.Hidden = hidden;
        }

        /// <summary>
        /// This is the deserialization path for the Record base through
        /// System.Runtime.Serialization. The base restores the fields from info, so the fallbacks
        /// in the public constructor are skipped here.
        /// </summary>
        private StyleGlobalSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Creates a new <see cref="StyleGlobalSetting"/>.
        /// </summary>
        /// <param name="key"><inheritdoc cref="Key"/></param>
        /// <param name="value"><inheritdoc cref="Value"/></param>
        /// <param name="instructions"><inheritdoc cref="Instructions"/></param>
        /// <param name="annotations"><inheritdoc cref="Annotations"/></param>
        /// <param name="hidden"><inheritdoc cref="Hidden"/></param>
        /// <param name="uniqueId"><see cref="UniqueId"/></param>
        /// <returns>A newly-created <see cref="StyleGlobalSetting"/>.</returns>
        public static StyleGlobalSetting New(
            CheckOptionTypeKey key,
            StyleGlobalSettingValue value,
            StyleInstructions instructions,
            StyleAnnotations annotations,
            bool hidden,
            StyleUniqueId uniqueId)
        {
            // This forwards to the constructor, so Key and UniqueId are kept as given, null
            // included.
            return new StyleGlobalSetting(key, value, instructions, annotations, hidden, uniqueId);
        }

        /// <summary>
        /// Gets the key of the setting, being the global setting.
        /// </summary>
        public static Lens<StyleGlobalSetting, CheckOptionTypeKey> key { get; } =
            Lens<StyleGlobalSetting, CheckOptionTypeKey>.New(
                a => a.Key,
                b => a => a.With(Key: b));

        /// <summary>
        /// Gets the value of the setting.
        /// </summary>
        public static Lens<StyleGlobalSetting, StyleGlobalSettingValue> value { get; } =
            Lens<StyleGlobalSetting, StyleGlobalSettingValue>.New(
                a => a.Value,
                b => a => a.With(Value: b));

        /// <summary>
        /// Gets <see cref="instructions"/>.
        /// </summary>
        public static Lens<StyleGlobalSetting, StyleInstructions> instructions { get; } =
            Lens<StyleGlobalSetting, StyleInstructions>.New(
                a => a.Instructions,
                b => a => a.With(Instructions: b));

        /// <summary>
        /// Gets <see cref="annotations"/>.
        /// </summary>
        public static Lens<StyleGlobalSetting, StyleAnnotations> annotations { get; } =
            Lens<StyleGlobalSetting, StyleAnnotations>.New(
                a => a.Annotations,
                b => a => a.With(Annotations: b));

        /// <summary>
        /// Gets a value of whether the setting is hidden.
        /// </summary>
        public static Lens<StyleGlobalSetting, bool> hidden { get; } =
            Lens<StyleGlobalSetting, bool>.New(
                a => a.Hidden,
                b => a => a.With(Hidden: b));

        /// <summary>
        /// Gets <see cref="uniqueId"/>.
        /// </summary>
        public static Lens<StyleGlobalSetting, StyleUniqueId> uniqueId { get; } =
            Lens<StyleGlobalSetting, StyleUniqueId>.New(
                a => a.UniqueId,
                b => a => a.With(UniqueId: b));

        /// <summary>
        /// Creates a new <see cref="StyleGlobalSetting"/> with the supplied changes.
        /// </summary>
        /// <param name="Key"><inheritdoc cref="Key"/></param>
        /// <param name="Value"><inheritdoc cref="Value"/></param>
        /// <param name="Instructions"><inheritdoc cref="Instructions"/></param>
        /// <param name="Annotations"><inheritdoc cref="Annotations"/></param>
        /// <param name="Hidden"><inheritdoc cref="Hidden"/></param>
        /// <param name="UniqueId"><see cref="UniqueId"/></param>
        /// <returns>A new <see cref="StyleGlobalSetting"/>.</returns>
        public StyleGlobalSetting With(
            CheckOptionTypeKey Key = null,
            StyleGlobalSettingValue Value = null,
            StyleInstructions Instructions = null,
            StyleAnnotations Annotations = null,
            bool? Hidden = null,
            StyleUniqueId UniqueId = null)
        {
            // A null argument keeps the current value, so no field can be cleared to null through
            // With or the lenses built on it. To replace a value, pass Empty, or a concrete key
            // for Key.
            Key ??= this.Key;
            Value ??= this.Value;
            Instructions ??= this.Instructions;
            Annotations ??= this.Annotations;
            UniqueId ??= this.UniqueId;

            // The nullable Hidden lets an explicit false be told apart from an omitted argument.
            // On a hidden setting, With(Hidden: false) clears the flag, while With() keeps it. The
            // copy passes through the constructor, so the same null rules apply to it.
            return new StyleGlobalSetting(Key, Value, Instructions, Annotations, Hidden ?? this.Hidden, UniqueId);
        }

        /// <summary>
        /// Calculates the checksum hash for <see cref="StyleGlobalSetting"/>.
        /// </summary>
        /// <param name="value">A value of <see cref="StyleGlobalSetting"/>.</param>
        /// <returns>A checksum hash.</returns>
        public static int GetChecksumHash(StyleGlobalSetting value) => Calculate(
            (HashCalculator<CheckOptionTypeKey>.Hash, value.Key),
            (HashCalculator<StyleGlobalSettingValue>.Hash, value.Value),
            (HashCalculator<StyleInstructions>.Hash, value.Instructions),
            (HashCalculator<StyleAnnotations>.Hash, value.Annotations),
            (HashCalculator<bool>.Hash, value.Hidden),
            (HashCalculator<StyleUniqueId>.Hash, value.UniqueId));
    }
}
