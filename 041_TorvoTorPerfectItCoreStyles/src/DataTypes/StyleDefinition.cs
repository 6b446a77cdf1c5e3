/*
 * Holds one immutable style: its id, description, parent, rules per check, global settings, custom
 * checks and a built-in flag. Equality, hashing and serialization come from the LanguageExt Record
 * base. The constructor assigns every input field first and derives Checksum from the finished
 * instance last. Each public With overload takes an Option and returns the same instance on None.
 * On Some, it goes through a private With overload that calls the full constructor again, so every
 * modified copy gets a fresh Checksum.
 */
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.List;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleDefinition : Record<StyleDefinition>
    {
        public readonly StyleId Id;
        public readonly StyleChecksum Checksum;
        public readonly StyleDescription Description;
        /// <summary>
        /// The parent style is referenced by its checksum, not by a StyleId.
        /// </summary>
        public readonly StyleChecksum ParentStyle;
        /// <summary>
        /// Rules are grouped per check, so each CheckId maps to one StyleRules holding its choices,
        /// options, custom options and fine tuning.
        /// </summary>
        public readonly Map<CheckId, StyleRules> Rules;
        public readonly Lst<StyleGlobalSetting> GlobalSettings;
        public readonly Lst<StyleCustomCheck> CustomChecks;
        public readonly bool IsBuiltInStyle;

        /// <summary>
        /// Newtonsoft uses this constructor when deserializing. Checksum is not a parameter, so it
        /// is always recomputed on load rather than read from the JSON.
        /// </summary>
        [JsonConstructor]
        public StyleDefinition(
            StyleId id,
            StyleChecksum parentStyle,
            StyleDescription description,
            Map<CheckId, StyleRules> rules,
            Lst<StyleGlobalSetting> globalSettings,
            Lst<StyleCustomCheck> customChecks,
            bool isBuiltInStyle)
        {
            Id = id;
            ParentStyle = parentStyle;
            Description = description;
            Rules = rules;
            GlobalSettings = globalSettings;
            CustomChecks = customChecks;
            IsBuiltInStyle = isBuiltInStyle;
            // This must stay the last assignment: StyleChecksum receives this instance, and all
            // other fields are set only by this point.
            Checksum = new StyleChecksum(this);
        }

        /// <summary>
        /// Gives the same result as the main constructor with IsBuiltInStyle set to false. The
        /// baseStyle argument is stored as ParentStyle.
        /// </summary>
        public StyleDefinition(
            StyleId id,
            StyleChecksum baseStyle,
            StyleDescription description,
            Map<CheckId, StyleRules> rules,
            Lst<StyleGlobalSetting> globalSettings,
            Lst<StyleCustomCheck> customChecks) : this(
            id,
            baseStyle,
            description,
            rules,
            globalSettings,
            customChecks,
            false)
        {
        }

        /// <summary>
        /// Serialization constructor required by the Record base. It lets the base restore the
        /// fields from SerializationInfo.
        /// </summary>
        StyleDefinition(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The lambda parameter reuses the field's name, and overload resolution on its type picks
        /// the matching private With. For example, With(Option&lt;StyleDescription&gt;.None)
        /// returns this unchanged.
        /// </summary>
        public StyleDefinition With(Option<StyleId> id) => id.Match(Id => With(Id), () => this);
        public StyleDefinition With(Option<StyleChecksum> parentStyle) => parentStyle.Match(ParentStyle => With(ParentStyle), () => this);
        public StyleDefinition With(Option<StyleDescription> description) => description.Match(Description => With(Description), () => this);
        public StyleDefinition With(Option<Map<CheckId, StyleRules>> rules) => rules.Match(Rules => With(Rules), () => this);
        public StyleDefinition With(Option<Lst<StyleGlobalSetting>> globalSettings) => globalSettings.Match(GlobalSettings => With(GlobalSettings), () => this);
        public StyleDefinition With(Option<Lst<StyleCustomCheck>> customChecks) => customChecks.Match(CustomChecks => With(CustomChecks), () => this);
        public StyleDefinition With(Option<bool> isBuiltInStyle) => isBuiltInStyle.Match(IsBuiltInStyle => With(IsBuiltInStyle), () => this);

        /// <summary>
        /// Each private overload copies all fields, replaces the one matching its parameter type,
        /// and builds the copy through the seven-argument constructor, which recomputes Checksum.
        /// </summary>
        StyleDefinition With(StyleId Id) => new StyleDefinition(Id, ParentStyle, Description, Rules, GlobalSettings, CustomChecks, IsBuiltInStyle);
        StyleDefinition With(StyleChecksum ParentStyle) => new StyleDefinition(Id, ParentStyle, Description, Rules, GlobalSettings, CustomChecks, IsBuiltInStyle);
        StyleDefinition With(StyleDescription Description) => new StyleDefinition(Id, ParentStyle, Description, Rules, GlobalSettings, CustomChecks, IsBuiltInStyle);
        StyleDefinition With(Map<CheckId, StyleRules> Rules) => new StyleDefinition(Id, ParentStyle, Description, Rules, GlobalSettings, CustomChecks, IsBuiltInStyle);
        StyleDefinition With(Lst<StyleGlobalSetting> GlobalSettings) => new StyleDefinition(Id, ParentStyle, Description, Rules, GlobalSettings, CustomChecks, IsBuiltInStyle);
        StyleDefinition With(Lst<StyleCustomCheck> CustomChecks) => new StyleDefinition(Id, ParentStyle, Description, Rules, GlobalSettings, CustomChecks, IsBuiltInStyle);
        StyleDefinition With(bool IsBuiltInStyle) => new StyleDefinition(Id, ParentStyle, Description, Rules, GlobalSettings, CustomChecks, IsBuiltInStyle);
    }
}
