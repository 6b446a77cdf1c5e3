/*
 * Defines an immutable style record holding an id, an optional parent reference, a description,
 * per-check rules keyed by CheckId, global settings, custom checks and branding images. Instances
 * come from the JSON constructor, New or With, and each new object gets its own lazily computed
 * checksum, so the cached value always matches the fields it was built from. Json.NET attributes
 * fix the property order, and the ShouldSerialize methods drop empty images, a false branding flag
 * and an absent parent id. The constructor puts the empty images back on read. Static lenses read
 * and rewrite nested parts, down to one check's choices, by rebuilding the record through With.
 */
using LanguageExt;
using Newtonsoft.Json;
using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using static TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [ChecksumHash]
    public class StyleDefinition
        : Record<StyleDefinition>
    {
        [JsonProperty(Order = 1)]
        public readonly StyleId Id;

        /// <summary>
        /// Marked NonHash, so GetChecksumHash ignores it: two styles that differ only in
        /// ParentStyle or ParentStyleId get the same checksum hash.
        /// </summary>
        [JsonProperty(Order = 4)]
        [JsonConverter(typeof(JsonOptionStringConverter<StyleChecksum>))]
        [NonHash]
        public readonly Option<StyleChecksum> ParentStyle;

        [JsonProperty(Order = 5)]
        [JsonConverter(typeof(JsonOptionConverter<StyleId>))]
        [NonHash]
        public readonly Option<StyleId> ParentStyleId;

        [JsonProperty(Order = 3)]
        public readonly StyleDescription Description;

        [JsonProperty(Order = 6)]
        public readonly Map<CheckId, StyleRules> Rules;

        [JsonProperty(Order = 7)]
        public readonly Lst<StyleGlobalSetting> GlobalSettings;

        [JsonProperty(Order = 8)]
        public readonly Lst<StyleCustomCheck> CustomChecks;

        [JsonProperty(Order = 9)]
        public readonly bool IsBuiltInStyle;

        [JsonProperty(Order = 10)]
        public readonly BrandingImage BrandingImage;

        [JsonProperty(Order = 11)]
        public readonly PoweredByImage PoweredByImage;

        [JsonProperty(Order = 12)]
        public readonly bool IsProprietaryBranding;

        /// <summary>
        /// NonRecord keeps this cache out of the record's field-based equality, so two equal
        /// definitions still compare equal whether or not their checksums have been computed.
        /// </summary>
        [NonRecord]
        [NonHash]
        private readonly Lazy<StyleChecksum> lazyChecksum;

        /// <summary>
        /// Json.NET binds constructor parameters by name, so any property missing from the JSON
        /// arrives as its default. A missing image arrives as null and is replaced with the Empty
        /// image, which matches the ShouldSerialize methods that omit empty images.
        /// </summary>
        [JsonConstructor]
        public StyleDefinition(StyleId id, Option<StyleChecksum> parentStyle, Option<StyleId> parentStyleId, StyleDescription description, Map<CheckId, StyleRules> rules,
            Lst<StyleGlobalSetting> globalSettings, Lst<StyleCustomCheck> customChecks, bool isBuiltInStyle, BrandingImage brandingImage, PoweredByImage poweredByImage,
            bool isProprietaryBranding)
        {
            Id = id;
            ParentStyle = parentStyle;
            ParentStyleId = parentStyleId;
            Description = description;
            Rules = rules;
            GlobalSettings = globalSettings;
            CustomChecks = customChecks;
            IsBuiltInStyle = isBuiltInStyle;
            this.BrandingImage = brandingImage ?? Styles.BrandingImage.Empty;
            this.PoweredByImage = poweredByImage ?? Styles.PoweredByImage.Empty;
            IsProprietaryBranding = isProprietaryBranding;
            // The lambda captures this and runs at most once, on the first read of Checksum. The
            // fields are readonly, so the cached checksum cannot go stale for this instance.
            lazyChecksum = new Lazy<StyleChecksum>(() => StyleChecksum.New(this));
        }

        /// <summary>
        /// Every collection is empty and every option is None, so Default and other callers can
        /// derive a style from it with With without inheriting any rules.
        /// </summary>
        public static readonly StyleDefinition Empty = new StyleDefinition(
            id: StyleId.Empty,
            parentStyle: Option<StyleChecksum>.None,
            parentStyleId: Option<StyleId>.None,
            description: StyleDescription.Empty,
            rules: LanguageExt.Map<CheckId, StyleRules>.Empty,
            globalSettings: Lst<StyleGlobalSetting>.Empty,
            customChecks: Lst<StyleCustomCheck>.Empty,
            isBuiltInStyle: false,
            brandingImage: Styles.BrandingImage.Empty,
            poweredByImage: Styles.PoweredByImage.Empty,
            isProprietaryBranding: false);

        /// <summary>
        /// The empty definition under the given id (written new: the older skip-text presenter uses it for a missing style).
        /// </summary>
        public static StyleDefinition Default(StyleId styleId) => Empty.With(Id: styleId);

        /// <summary>
        /// Computed on first access rather than stored. Order 2 writes it between Id and
        /// Description in the JSON, although the constructor takes no checksum parameter.
        /// </summary>
        [NonRecord]
        [NonHash]
        [JsonProperty(Order = 2)]
        public StyleChecksum Checksum => lazyChecksum.Value;

        /// <summary>
        /// The base constructor restores the record fields, but this body must create the lazy
        /// again. Without it lazyChecksum would stay null and reading Checksum would throw.
        /// </summary>
        private StyleDefinition(SerializationInfo info, StreamingContext _)
            : base(info, _)
        {
            lazyChecksum = new Lazy<StyleChecksum>(() => StyleChecksum.New(this));
        }

        /// <summary>
        /// Json.NET calls ShouldSerialize methods by naming convention and leaves the property out
        /// when they return false. An omitted image comes back as Empty through the constructor.
        /// </summary>
        public bool ShouldSerializeBrandingImage()
        {
            return (BrandingImage != Styles.BrandingImage.Empty) && BrandingImage != null;
        }

        public bool ShouldSerializePoweredByImage()
        {
            return (PoweredByImage != Styles.PoweredByImage.Empty) && PoweredByImage != null;
        }

        /// <summary>
        /// A false flag is omitted, and it reads back as false because the missing bool parameter
        /// defaults to false.
        /// </summary>
        public bool ShouldSerializeIsProprietaryBranding()
        {
            return IsProprietaryBranding;
        }

        /// <summary>
        /// The StyleId operand is lifted to an Option before comparing. The property is therefore
        /// omitted both for None and for Some holding StyleId.Empty.
        /// </summary>
        public bool ShouldSerializeParentStyleId()
        {
            return ParentStyleId != StyleId.Empty && ParentStyleId != Option<StyleId>.None;
        }

        /// <summary>
        /// Every parameter is nullable, and null means keep the current value. A reference field
        /// therefore cannot be cleared to null here: passing null BrandingImage keeps the existing
        /// image. For example, Empty.With(Id: x) copies every other field from Empty, and the
        /// result is a new instance with a fresh lazy checksum.
        /// </summary>
        public StyleDefinition With(
            StyleId Id = null,
            Option<StyleChecksum>? ParentStyle = default,
            Option<StyleId>? ParentStyleId = default,
            StyleDescription Description = null,
            Map<CheckId, StyleRules>? Rules = default,
            Lst<StyleGlobalSetting>? GlobalSettings = default,
            Lst<StyleCustomCheck>? CustomChecks = default,
            bool? IsBuiltInStyle = default,
            BrandingImage BrandingImage = null,
            PoweredByImage PoweredByImage = null,
            bool? IsProprietaryBranding = default
            ) =>
            new StyleDefinition(
                Id ?? this.Id,
                ParentStyle ?? this.ParentStyle,
                ParentStyleId ?? this.ParentStyleId,
                Description ?? this.Description,
                Rules ?? this.Rules,
                GlobalSettings ?? this.GlobalSettings,
                CustomChecks ?? this.CustomChecks,
                IsBuiltInStyle ?? this.IsBuiltInStyle,
                BrandingImage ?? this.BrandingImage,
                PoweredByImage ?? this.PoweredByImage,
                IsProprietaryBranding ?? this.IsProprietaryBranding
                );

        /// <summary>
        /// Forwards unchanged to the constructor, so null images are replaced by Empty here as
        /// well.
        /// </summary>
        public static StyleDefinition New(
            StyleId id,
            Option<StyleChecksum> parentStyle,
            Option<StyleId> parentStyleId,
            StyleDescription description,
            Map<CheckId, StyleRules> rules,
            Lst<StyleGlobalSetting> globalSettings,
            Lst<StyleCustomCheck> customChecks,
            bool isBuiltInStyle,
            BrandingImage brandingImage,
            PoweredByImage poweredByImage,
            bool isProprietaryBranding
            ) =>
            new StyleDefinition(
                id,
                parentStyle,
                parentStyleId,
                description,
                rules,
                globalSettings,
                customChecks,
                isBuiltInStyle,
                brandingImage,
                poweredByImage,
                isProprietaryBranding
                );

        /// <summary>
        /// Each lens getter builds a new Lens on every access. The setter takes the new value, then
        /// the record, and returns a copy made by With, leaving the original untouched.
        /// </summary>
        public static Lens<StyleDefinition, StyleId> id
            => Lens<StyleDefinition, StyleId>.New(
                a => a.Id,
                a => g => g.With(Id: a));

        public static Lens<StyleDefinition, Option<StyleChecksum>> parentStyle
            => Lens<StyleDefinition, Option<StyleChecksum>>.New(
                a => a.ParentStyle,
                a => g => g.With(ParentStyle: a));

        public static Lens<StyleDefinition, Option<StyleId>> parentStyleId
            => Lens<StyleDefinition, Option<StyleId>>.New(
                a => a.ParentStyleId,
                a => g => g.With(ParentStyleId: a));

        public static Lens<StyleDefinition, StyleDescription> description
            => Lens<StyleDefinition, StyleDescription>.New(
                a => a.Description,
                a => g => g.With(Description: a));

        public static Lens<StyleDefinition, Map<CheckId, StyleRules>> rules
            => Lens<StyleDefinition, Map<CheckId, StyleRules>>.New(
                a => a.Rules,
                a => g => g.With(Rules: a));

        public static Lens<StyleDefinition, Lst<StyleGlobalSetting>> globalSettings
            => Lens<StyleDefinition, Lst<StyleGlobalSetting>>.New(
                a => a.GlobalSettings,
                a => g => g.With(GlobalSettings: a));

        public static Lens<StyleDefinition, Lst<StyleCustomCheck>> customChecks
            => Lens<StyleDefinition, Lst<StyleCustomCheck>>.New(
                a => a.CustomChecks,
                a => g => g.With(CustomChecks: a));

        public static Lens<StyleDefinition, bool> isBuiltInStyle
            => Lens<StyleDefinition, bool>.New(
                a => a.IsBuiltInStyle,
                a => g => g.With(IsBuiltInStyle: a));

        public static Lens<StyleDefinition, BrandingImage> brandingImage
            => Lens<StyleDefinition, BrandingImage>.New(
                a => a.BrandingImage,
                a => g => g.With(BrandingImage: a));

        public static Lens<StyleDefinition, PoweredByImage> poweredByImage
            => Lens<StyleDefinition, PoweredByImage>.New(
                a => a.PoweredByImage,
                a => g => g.With(PoweredByImage: a));

        public static Lens<StyleDefinition, bool> isProprietaryBranding
            => Lens<StyleDefinition, bool>.New(
                a => a.IsProprietaryBranding,
                a => g => g.With(IsProprietaryBranding: a));

        /// <summary>
        /// Reading a check that has no entry gives StyleRules.Empty instead of None. Writing a
        /// value that compares equal to StyleRules.Empty removes the key, and any other value is
        /// added or replaced. A read followed by a write of an unchanged empty value therefore
        /// never adds an empty entry to the map.
        /// </summary>
        public static Lens<Map<CheckId, StyleRules>, StyleRules> styleRulesOrEmpty(CheckId checkId) =>
            Lens<Map<CheckId, StyleRules>, StyleRules>.New(
                rule => rule.Find(checkId).IfNone(StyleRules.Empty),
                a => rule => a == StyleRules.Empty ? rule.Remove(checkId) : rule.AddOrUpdate(checkId, a));

        /// <summary>
        /// Composes the rules lens with the per-check lens. A set rewrites the map entry and then
        /// rebuilds the definition through With(Rules: ...).
        /// </summary>
        public static Lens<StyleDefinition, StyleRules> rulesForCheck(CheckId checkId) =>
            lens(rules, styleRulesOrEmpty(checkId));

        /// <summary>
        /// Like the lenses below, this goes through rulesForCheck, so a write into a check that had
        /// no entry creates that entry, unless the resulting rules compare equal to
        /// StyleRules.Empty.
        /// </summary>
        public static Lens<StyleDefinition, Map<StyleChoiceGroup, Lst<StyleChoice>>> choices(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.choices);

        public static Lens<StyleDefinition, Lst<StyleChoice>> choicesGroup(CheckId checkId, StyleChoiceGroup group) =>
            lens(rulesForCheck(checkId), StyleRules.choicesOrEmpty(group));

        public static Lens<StyleDefinition, Lst<StyleOption>> options(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.options);

        public static Lens<StyleDefinition, Lst<StyleCustomOption>> customOptions(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.customOptions);

        public static Lens<StyleDefinition, Lst<StyleFineTuning>> fineTuning(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.fineTuning);
            
        /// <summary>
        /// Hashes the nine fields not marked NonHash, in this order: ParentStyle, ParentStyleId and
        /// the checksum itself are left out. Adding a field to the record without listing it here
        /// leaves that field out of the hash.
        /// </summary>
        public static int GetChecksumHash(StyleDefinition value) => Calculate(
            (HashCalculator<StyleId>.Hash, value.Id),
            (HashCalculator<StyleDescription>.Hash, value.Description),
            (HashCalculator<Map<CheckId, StyleRules>>.Hash, value.Rules),
            (HashCalculator<Lst<StyleGlobalSetting>>.Hash, value.GlobalSettings),
            (HashCalculator<Lst<StyleCustomCheck>>.Hash, value.CustomChecks),
            (HashCalculator<bool>.Hash, value.IsBuiltInStyle),
            (HashCalculator<BrandingImage>.Hash, value.BrandingImage),
            (HashCalculator<PoweredByImage>.Hash, value.PoweredByImage),
            (HashCalculator<bool>.Hash, value.IsProprietaryBranding));
    }
}
