namespace TorvoTor.PerfectIt.Styles.Combiners
{
    using TorvoTor.DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.Comparers;
    using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
    using LanguageExt;

    /// <summary>
    /// The <see cref="StyleGlobalSettingsCombiner"/> class.
    /// Handles combining of global settings of a style.
    /// </summary>
    public static class StyleGlobalSettingsCombiner
    {
        /// <summary>
        /// The logger for <see cref="StyleGlobalSettingsCombiner"/>.
        /// </summary>
        static LoggerAdapter l = LogManagerAdapter.GetLogger(typeof(StyleGlobalSettingsCombiner));

        /// <summary>
        /// The partner style key to check for.
        /// </summary>
        /// <returns>Returns the partner style option string.</returns>
        static CheckOptionTypeKey GetPartnerStyleKey()
        {
            // Looks up the partner style option's key in the global settings option table, so the
            // filters below compare against that key.
            return CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.PartnerStyle.Value].Key;
        }
        
        /// <summary>
        /// Combine the given style definitions.
        /// </summary>
        /// <param name="rootStyle">The root style definition.</param>
        /// <param name="additionalStyle">The addition style definition.</param>
        /// <param name="combinedStyle">The combined style definition - a copy of the root style.</param>
        /// <returns>Returns the modified combined style or the relevant failure.</returns>
        public static Either<Failure, StyleDefinition> Combine(
            StyleDefinition rootStyle,
            StyleDefinition additionalStyle,
            StyleDefinition combinedStyle)
        {
            // Combining a style with itself is refused, so an import never merges a style into its
            // own copy.
            if (rootStyle.Id == additionalStyle.Id)
            {
                return Failure.New("The root and incoming styles have the same Id");
            }

            // The combined settings hold only changed, root-only and incoming-only entries, plus
            // the partner setting added at the end.
            combinedStyle = combinedStyle
                .With(GlobalSettings: FilterGlobalSettingChanges(rootStyle, additionalStyle));

            // The CSS is merged only when both styles carry the setting. If only one has it, the
            // filtered settings above decide what stays.
            if (rootStyle.GlobalSettings.HasGlobalSetting(GlobalSettingsKeys.DetailedExplanationCSS)
                && additionalStyle.GlobalSettings.HasGlobalSetting(GlobalSettingsKeys.DetailedExplanationCSS))
            {
                combinedStyle = combinedStyle.CombineDetailedExplanationsCss(rootStyle, additionalStyle);
            }

            return combinedStyle;
        }
        
        /// <summary>
        /// Combine the Detailed Explanation CSS definitions.
        /// </summary>
        /// <param name="combinedStyle">The combined style definition.</param>
        /// <param name="rootStyle">The root style definition.</param>
        /// <param name="additionalStyle">The addition style definition.</param>
        /// <returns>Returns the combined style with merged CSS.</returns>
        static StyleDefinition CombineDetailedExplanationsCss(
            this StyleDefinition combinedStyle,
            StyleDefinition rootStyle,
            StyleDefinition additionalStyle)
        {
            string root = rootStyle.GetDetailedExplanationBody();
            string add = additionalStyle.GetDetailedExplanationBody();

            // The CSS is joined only when both wrapped bodies are non-empty and they differ.
            // Matching bodies are left as they are, so importing the same CSS twice does not
            // duplicate it.
            if (root != string.Empty && add != string.Empty && root != add)
            {
                // The root CSS comes first and the incoming CSS follows. Each part keeps its own
                // labelled header and end comment.
                string body = root + add;
                combinedStyle = combinedStyle.OverwriteDetailedExplanationBody(body);
            }
            return combinedStyle;
        }
        
        /// <summary>
        /// Overwrite the Detailed Explanation body with a new value.
        /// </summary>
        /// <param name="combinedStyle">The combined style definition.</param>
        /// <param name="body">The new Detailed Explanation body to set.</param>
        /// <returns>Returns the combined style with merged CSS.</returns>
        static StyleDefinition OverwriteDetailedExplanationBody(
            this StyleDefinition combinedStyle,
            string body)
        {
            // Folds over the setting list while rebuilding the style. For each matching entry the
            // old setting is removed and a copy with the new body is added, so the value is
            // replaced rather than duplicated.
            var newGlobalSettings = combinedStyle.GlobalSettings
                .Fold(combinedStyle, (c, x) =>
                {
                    // Matches the setting by its raw key value rather than by the
                    // DetailedExplanationCSS key.
                    if (x.Key.Value == 19)
                    {
                        c = c.RemoveGlobalSetting(x);
                        var newDetailsExpCss = x.With(Value: new StyleGlobalSettingValue(body));
                        c = c.AddGlobalSetting(newDetailsExpCss);
                    }
                    return c;
                });
            
            return newGlobalSettings;
        }
        
        /// <summary>
        /// Get the CSS from Detailed Explanation global setting in a style definition. 
        /// </summary>
        /// <param name="style">The style definition.</param>
        /// <returns>Returns the string of CSS in the Detailed Explanation global setting.</returns>
        static string GetDetailedExplanationBody(
            this StyleDefinition style)
        {
            // A style with no detailed explanation setting gives an empty body, and so an empty
            // result.
            string body = style.GlobalSettings.ConvertSettingToString(
                GlobalSettingsKeys.DetailedExplanationCSS, 
                string.Empty);

            string name = style.Id.Name;
            // A derived style labels its CSS with its parent's id, so the header names the style
            // the CSS came from.
            if (style.ParentStyleId.IsSome)
            {
                name = ((StyleId)style.ParentStyleId).ToString();
            }

            if (body != string.Empty)
            {
                return 
                    $"\n/* Contents of {name}, " +
                    $"Detailed Explanation CSS Section:*/\n{body}/* end of Detailed Explanation section*/\n";
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Finds the changed and missing records from in-comming global settings file.
        /// </summary>
        /// <param name="rootStyle">The orginal style style lines.</param>
        /// <param name="incommingStyle">The incomming style to compare to.</param>
        /// <returns>Returns the changed records.</returns>
        static Lst<StyleGlobalSetting> FilterGlobalSettingChanges(
            StyleDefinition rootStyle,
            StyleDefinition incommingStyle)
        {
            // When both setting lists are equal, the incoming list is returned unchanged and no
            // partner merge is done.
            if (rootStyle.GlobalSettings == incommingStyle.GlobalSettings)
            {
                return incommingStyle.GlobalSettings;
            }
            
            // Remove the partner style settings, as we don't want to include the changed record.
            Lst<StyleGlobalSetting> rootGlobalSettings = rootStyle.GlobalSettings.Filter(
                x => x.Key != GetPartnerStyleKey());
            // The partner setting is kept out of the diff here. It is merged on its own below, so
            // it appears at most once in the result.
            Lst<StyleGlobalSetting> incomingGlobalSettings = incommingStyle.GlobalSettings.Filter(
                x => x.Key != GetPartnerStyleKey());
            
            // Find the changed and missing records that we want to include.
            Lst<StyleGlobalSetting> filteredGlobalSettingsLines = Lst<StyleGlobalSetting>.Empty;
            // The changes between the two lists are taken first, then the root-only entries, then
            // the incoming-only entries. The order of this list follows that order.
            filteredGlobalSettingsLines = filteredGlobalSettingsLines.AddRange(rootGlobalSettings
                .GetChanges(incomingGlobalSettings, StyleRuleComparer.MatchGlobalSettings));
            filteredGlobalSettingsLines = filteredGlobalSettingsLines.AddRange(rootGlobalSettings
                .GetMissing(incomingGlobalSettings, StyleRuleComparer.MatchGlobalSettings));
            filteredGlobalSettingsLines = filteredGlobalSettingsLines.AddRange(incomingGlobalSettings
                .GetMissing(rootGlobalSettings, StyleRuleComparer.MatchGlobalSettings));

            // Adds the resolved partner setting, if there is one, after the diffed entries.
            return GetPartnerSettingFromIncommingLst(
                    rootStyle.GlobalSettings, 
                    incommingStyle.GlobalSettings)
                .Match(
                    x => filteredGlobalSettingsLines = filteredGlobalSettingsLines.Add(x),
                    () => filteredGlobalSettingsLines);
        }
        
        /// <summary>
        /// Gets the partner setting from the incoming settings or combines it with the root setting.
        /// </summary>
        /// <param name="rootLst">The root lst to check.</param>
        /// <param name="incomingLst">The setting in the root lst to merge with.</param>
        /// <returns>Returns the partner setting or nothing.</returns>
        static Option<StyleGlobalSetting> GetPartnerSettingFromIncommingLst(
            Lst<StyleGlobalSetting> rootLst, 
            Lst<StyleGlobalSetting> incomingLst)
        {
            var rootLstPartner = rootLst.GetPartnerStyleSetting();
            var incomingLstPartner = incomingLst.GetPartnerStyleSetting();
            // If both lists have a partner setting, the two are merged. If only one has it, that
            // one is used, and if neither has it the result is none.
            return (rootLstPartner.Case, incomingLstPartner.Case) switch
            {
                (StyleGlobalSetting root, StyleGlobalSetting incoming) =>
                    (Option<StyleGlobalSetting>) CombinePartnerSettings(
                        root,
                        incoming),
                (StyleGlobalSetting root, null) => 
                    (Option<StyleGlobalSetting>) root,
                (null, StyleGlobalSetting inc) => 
                    (Option<StyleGlobalSetting>) inc,
                _ => 
                    Option<StyleGlobalSetting>.None
            };
        }
        
        /// <summary>
        /// Combines the partner setting fom the active file with that of the incoming lst.
        /// </summary>
        /// <param name="root">The root lst setting.</param>
        /// <param name="incoming">The incoming lst setting.</param>
        /// <returns>Returns the StyleGlobalSetting.</returns>
        static StyleGlobalSetting CombinePartnerSettings(
            StyleGlobalSetting root, 
            StyleGlobalSetting incoming)
        {
            // The lock values are ORed as integers, so a lock bit set on either side stays set.
            // For example, 1 | 4 gives 5.
            int styleLock = root.GetStyleLockFromStringAsInt() 
                            | incoming.GetStyleLockFromStringAsInt();

            // The incoming setting's other fields are kept and only its value is replaced with the
            // merged lock number.
            return incoming.With(
                Value: new StyleGlobalSettingValue(styleLock.ToString()));
        }
    }
}
