/*
 * Holds one style as an immutable record: its identity, description, per-check rules, global
 * settings, custom checks, branding images and two parent references. Every instance comes from
 * one of the two constructors, because New and With both call the public one, so each copy gets
 * its own lazy checksum computed from itself on first read of Checksum. The static lenses read a
 * field and write it by calling With, which builds a new instance and leaves the source untouched.
 * The per-check lenses chain rules with styleRulesOrEmpty and then with a StyleRules lens, so a
 * check with no map entry reads as StyleRules.Empty. GetChecksumHash combines every hashed field,
 * and the ShouldSerialize methods follow the Json.NET convention of leaving default-valued members
 * out of the output.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using static TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// A PerfectIt style, including its description and check definitions.
    /// </summary>
    [ChecksumHash]
    public class StyleDefinition : Record<StyleDefinition>
    {
        /// <summary>
        /// The Json Order values, not declaration order, decide the output sequence: Id (1), the
        /// computed Checksum (2), Description (3), ParentStyle (4), ParentStyleId (5), then Rules
        /// through IsProprietaryBranding (6 to 12).
        /// </summary>
        [JsonProperty(Order = 1)]
        public readonly StyleId Id;

        /// <summary>
        /// Marked NonHash and left out of GetChecksumHash below, so two styles that differ only in
        /// their parent get the same hash from that method. It is written to Json through the
        /// option-to-string converter.
        /// </summary>
        [JsonProperty(Order = 4), JsonConverter(typeof(JsonOptionStringConverter<StyleChecksum>)), NonHash]
        public readonly Option<StyleChecksum> ParentStyle;

        /// <summary>
        /// Also NonHash and absent from GetChecksumHash. ShouldSerializeParentStyleId drops it from
        /// Json when it is None.
        /// </summary>
        [JsonProperty(Order = 5), JsonConverter(typeof(JsonOptionConverter<StyleId>)), NonHash]
        public readonly Option<StyleId> ParentStyleId;

        /// <summary>
        /// Included in GetChecksumHash, so editing the description changes the hash that method
        /// returns.
        /// </summary>
        [JsonProperty(Order = 3)]
        public readonly StyleDescription Description;

        /// <summary>
        /// Keyed by check id. Writing through styleRulesOrEmpty never leaves a key mapped to
        /// StyleRules.Empty, because it removes the key instead. Values passed straight to a
        /// constructor or to With are stored as given, so they may still hold Empty entries.
        /// </summary>
        [JsonProperty(Order = 6)]
        public readonly Map<CheckId, StyleRules> Rules;

        /// <summary>
        /// Hashed through HashCalculator for the whole list, together with the other fields in
        /// GetChecksumHash.
        /// </summary>
        [JsonProperty(Order = 7)]
        public readonly Lst<StyleGlobalSetting> GlobalSettings;

        /// <summary>
        /// Hashed as a whole list in the same way, unlike the two parent fields.
        /// </summary>
        [JsonProperty(Order = 8)]
        public readonly Lst<StyleCustomCheck> CustomChecks;

        /// <summary>
        /// Always written to Json, because no ShouldSerialize method exists for it.
        /// IsProprietaryBranding, by contrast, is written only when true.
        /// </summary>
        [JsonProperty(Order = 9)]
        public readonly bool IsBuiltInStyle;

        /// <summary>
        /// The public constructor turns a null argument into BrandingImage.Empty.
        /// ShouldSerializeBrandingImage then drops the Empty value from Json output.
        /// </summary>
        [JsonProperty(Order = 10)]
        public readonly BrandingImage BrandingImage;

        /// <summary>
        /// Treated the same way as BrandingImage: the public constructor maps null to
        /// PoweredByImage.Empty, and ShouldSerializePoweredByImage omits Empty.
        /// </summary>
        [JsonProperty(Order = 11)]
        public readonly PoweredByImage PoweredByImage;

        /// <summary>
        /// ShouldSerializeIsProprietaryBranding returns the flag itself, so false is never written
        /// to Json and a reader that finds it missing gets the bool default.
        /// </summary>
        [JsonProperty(Order = 12)]
        public readonly bool IsProprietaryBranding;

        /// <summary>
        /// Marked NonRecord and NonHash, so record equality and GetChecksumHash both ignore it.
        /// Each constructor creates it; its factory captures this and runs at most once, on the
        /// first read of Checksum, and the result stays valid because every field is readonly.
        /// </summary>
        [NonRecord, NonHash]
        private readonly Lazy<StyleChecksum> lazyChecksum;

        /// <summary>
        /// Helper property for accessing empty style definition.
        /// </summary>
        public static readonly StyleDefinition Empty = new StyleDefinition(
            id: StyleId.Empty,
            parentStyle: Option<StyleChecksum>.None,
            parentStyleId: Option<StyleId>.None,
            description: StyleDescription.Empty,
            rules: Map<CheckId, StyleRules>.Empty,
            globalSettings: Lst<StyleGlobalSetting>.Empty,
            customChecks: Lst<StyleCustomCheck>.Empty,
            isBuiltInStyle: false,
            brandingImage: PerfectIt.DataTypes.Styles.BrandingImage.Empty,
            poweredByImage: PerfectIt.DataTypes.Styles.PoweredByImage.Empty,
            isProprietaryBranding: false);

        /// <summary>
        /// The checksum of the style.
        /// </summary>
        [JsonProperty(Order = 2), NonRecord, NonHash]
        public StyleChecksum Checksum => lazyChecksum.Value;

        /// <summary>
        /// Creates a new style definition.
        /// </summary>
        [JsonConstructor]
        public StyleDefinition(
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
            bool isProprietaryBranding)
        {
            // The arguments are stored without validation; only the two image fields get a null
            // replacement.
            Id = id;
            ParentStyle = parentStyle;
            ParentStyleId = parentStyleId;
            Description = description;
            Rules = rules;
            GlobalSettings = globalSettings;
            CustomChecks = customChecks;
            IsBuiltInStyle = isBuiltInStyle;
            // Storing Empty instead of null lets the ShouldSerialize checks and the hash see a
            // real value rather than null.
            this.BrandingImage = brandingImage ?? PerfectIt.DataTypes.Styles.BrandingImage.Empty;
            this.PoweredByImage = poweredByImage ?? PerfectIt.DataTypes.Styles.PoweredByImage.Empty;
            IsProprietaryBranding = isProprietaryBranding;
            // Without this line Checksum would dereference a null Lazy. The factory runs later, so
            // its place among the assignments does not change the computed value.
            lazyChecksum = new Lazy<StyleChecksum>(() => StyleChecksum.New(this));
        }

        /// <summary>
        /// Serialization constructor; it passes straight to the Record base, which fills the
        /// fields. The lazy checksum is then set up here.
        /// </summary>
        private StyleDefinition(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Because lazyChecksum is NonRecord, this constructor sets it up here instead of
            // leaving it to the base. When the factory later runs, it reads the fields the base
            // has already filled in.
            lazyChecksum = new Lazy<StyleChecksum>(() => StyleChecksum.New(this));
        }

        /// <summary>
        /// Returns a copy with the given values replaced.
        /// </summary>
        public StyleDefinition With(
            StyleId Id = null,
            Option<StyleChecksum>? ParentStyle = null,
            Option<StyleId>? ParentStyleId = null,
            StyleDescription Description = null,
            Map<CheckId, StyleRules>? Rules = null,
            Lst<StyleGlobalSetting>? GlobalSettings = null,
            Lst<StyleCustomCheck>? CustomChecks = null,
            bool? IsBuiltInStyle = null,
            BrandingImage BrandingImage = null,
            PoweredByImage PoweredByImage = null,
            bool? IsProprietaryBranding = null) =>
            new StyleDefinition(
                (object)Id == null ? this.Id : Id,
                ParentStyle ?? this.ParentStyle,
                ParentStyleId ?? this.ParentStyleId,
                (object)Description == null ? this.Description : Description,
                Rules ?? this.Rules,
                GlobalSettings ?? this.GlobalSettings,
                CustomChecks ?? this.CustomChecks,
                IsBuiltInStyle ?? this.IsBuiltInStyle,
                (object)BrandingImage == null ? this.BrandingImage : BrandingImage,
                (object)PoweredByImage == null ? this.PoweredByImage : PoweredByImage,
                IsProprietaryBranding ?? this.IsProprietaryBranding);

        /// <summary>
        /// Static method for constructing a new StyleDefinition.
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
            bool isProprietaryBranding) =>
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
                isProprietaryBranding);

        /// <summary>
        /// Lens: get / setId
        /// </summary>
        public static Lens<StyleDefinition, StyleId> id =>
            Lens<StyleDefinition, StyleId>.New(
                Get: a => a.Id,
                Set: id => a => a.With(Id: id));

        /// <summary>
        /// Lens: get / setParentStyle
        /// </summary>
        public static Lens<StyleDefinition, Option<StyleChecksum>> parentStyle =>
            Lens<StyleDefinition, Option<StyleChecksum>>.New(
                Get: a => a.ParentStyle,
                Set: parentStyle => a => a.With(ParentStyle: parentStyle));

        /// <summary>
        /// Lens: get / setParentStyleId
        /// </summary>
        public static Lens<StyleDefinition, Option<StyleId>> parentStyleId =>
            Lens<StyleDefinition, Option<StyleId>>.New(
                Get: a => a.ParentStyleId,
                Set: parentStyleId => a => a.With(ParentStyleId: parentStyleId));

        /// <summary>
        /// Lens: get / setDescription
        /// </summary>
        public static Lens<StyleDefinition, StyleDescription> description =>
            Lens<StyleDefinition, StyleDescription>.New(
                Get: a => a.Description,
                Set: description => a => a.With(Description: description));

        /// <summary>
        /// Lens: get / setRules
        /// </summary>
        public static Lens<StyleDefinition, Map<CheckId, StyleRules>> rules =>
            Lens<StyleDefinition, Map<CheckId, StyleRules>>.New(
                Get: a => a.Rules,
                Set: rules => a => a.With(Rules: rules));

        /// <summary>
        /// Lens: get / setGlobalSettings
        /// </summary>
        public static Lens<StyleDefinition, Lst<StyleGlobalSetting>> globalSettings =>
            Lens<StyleDefinition, Lst<StyleGlobalSetting>>.New(
                Get: a => a.GlobalSettings,
                Set: globalSettings => a => a.With(GlobalSettings: globalSettings));
        
        /// <summary>
        /// Lens: get / setCustomChecks
        /// </summary>
        public static Lens<StyleDefinition, Lst<StyleCustomCheck>> customChecks =>
            Lens<StyleDefinition, Lst<StyleCustomCheck>>.New(
                Get: a => a.CustomChecks,
                Set: customChecks => a => a.With(CustomChecks: customChecks));

        /// <summary>
        /// Lens: get / setIsBuiltInStyle
        /// </summary>
        public static Lens<StyleDefinition, bool> isBuiltInStyle =>
            Lens<StyleDefinition, bool>.New(
                Get: a => a.IsBuiltInStyle,
                Set: isBuiltInStyle => a => a.With(IsBuiltInStyle: isBuiltInStyle));

        /// <summary>
        /// Lens: get / setBrandingImage
        /// </summary>
        public static Lens<StyleDefinition, BrandingImage> brandingImage =>
            Lens<StyleDefinition, BrandingImage>.New(
                Get: a => a.BrandingImage,
                Set: brandingImage => a => a.With(BrandingImage: brandingImage));

        /// <summary>
        /// Lens: get / setPoweredByImage
        /// </summary>
        public static Lens<StyleDefinition, PoweredByImage> poweredByImage =>
            Lens<StyleDefinition, PoweredByImage>.New(
                Get: a => a.PoweredByImage,
                Set: poweredByImage => a => a.With(PoweredByImage: poweredByImage));

        /// <summary>
        /// Lens: get / setIsProprietaryBranding
        /// </summary>
        public static Lens<StyleDefinition, bool> isProprietaryBranding =>
            Lens<StyleDefinition, bool>.New(
                Get: a => a.IsProprietaryBranding,
                Set: isProprietaryBranding => a => a.With(IsProprietaryBranding: isProprietaryBranding));

        /// <summary>
        /// Lens: get / setRulesForCheck
        /// </summary>
        public static Lens<Map<CheckId, StyleRules>, StyleRules> styleRulesOrEmpty(CheckId checkId) =>
            Lens<Map<CheckId, StyleRules>, StyleRules>.New(
                Get: a => a.Find(checkId).IfNone(StyleRules.Empty),
            Set: rules => a =>
            {
                // The != operator on the record compares values, so any rules equal to
                // StyleRules.Empty lead to removal rather than storage. Get then falls back to
                // Empty for the missing key, so setting Empty and reading it back returns Empty
                // and the map gains no empty entry. This rule also covers choices, choicesGroup,
                // options, customOptions and fineTuning, since each is composed through
                // rulesForCheck: a write that leaves a check's rules equal to Empty drops that
                // check from Rules.
                if (rules != StyleRules.Empty)
                {
                    // Inserts the key if absent and overwrites the old rules if present, returning
                    // a new map and leaving the input map unchanged.
                    return a.AddOrUpdate(checkId, rules);
                }
                // Taken only when the new rules equal StyleRules.Empty.
                return a.Remove(checkId);
            });

        /// <summary>
        /// Lens: get / setrulesForCheck
        /// </summary>
        public static Lens<StyleDefinition, StyleRules> rulesForCheck(CheckId checkId) =>
            lens(rules, styleRulesOrEmpty(checkId));

        /// <summary>
        /// Lens: get / setChoices
        /// </summary>
        public static Lens<StyleDefinition, Map<StyleChoiceGroup, Lst<StyleChoice>>> choices(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.choices);

        /// <summary>
        /// Lens: get / setChoices
        /// </summary>
        public static Lens<StyleDefinition, Lst<StyleChoice>> choicesGroup(CheckId checkId, StyleChoiceGroup group) =>
            lens(rulesForCheck(checkId), StyleRules.choicesOrEmpty(group));

        /// <summary>
        /// Lens: get / setOptions
        /// </summary>
        public static Lens<StyleDefinition, Lst<StyleOption>> options(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.options);

        /// <summary>
        /// Lens: get / setCustomOptions
        /// </summary>
        public static Lens<StyleDefinition, Lst<StyleCustomOption>> customOptions(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.customOptions);

        /// <summary>
        /// Lens: get / setFineTuning
        /// </summary>
        public static Lens<StyleDefinition, Lst<StyleFineTuning>> fineTuning(CheckId checkId) =>
            lens(rulesForCheck(checkId), StyleRules.fineTuning);

        /// <summary>
        /// True if the branding image element should be serialized. Used by custom Json formatter.
        /// </summary>
        public bool ShouldSerializeBrandingImage() => this.BrandingImage != PerfectIt.DataTypes.Styles.BrandingImage.Empty && this.BrandingImage != null;

        /// <summary>
        /// True if the powered by image element should be serialized. Used by custom Json formatter.
        /// </summary>
        public bool ShouldSerializePoweredByImage() => this.PoweredByImage != PerfectIt.DataTypes.Styles.PoweredByImage.Empty && this.PoweredByImage != null;

        /// <summary>
        /// True if the IsProprietaryBranding element should be serialized. Used by custom Json formatter.
        /// </summary>
        public bool ShouldSerializeIsProprietaryBranding() => IsProprietaryBranding;

        /// <summary>
        /// True if the ParentStyleId element should be serialized. Used by custom Json formatter.
        /// </summary>
        public bool ShouldSerializeParentStyleId() => ParentStyleId != StyleId.Empty && ParentStyleId != Option<StyleId>.None;

        /// <summary>
        /// Get hash of this object (helper method).
        /// </summary>
        /// <param name="value">Object to hash.</param>
        /// <returns>Hash of the object.</returns>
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
