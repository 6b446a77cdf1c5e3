/*
 * Merges a root style and an additional style into a combined style definition, and rejects the
 * pair when both carry the same Id. Combine copies the combined style with global settings rebuilt
 * by combineGlobalSettings. That method sets the partner-style entry aside, merges the remaining
 * settings through StyleRuleComparer, and then reattaches one partner-style entry whose lock value
 * is the bitwise union of both inputs. When both inputs hold a DetailedExplanationCSS setting,
 * CombineDetailedExplanationCss labels each CSS block with its style name and writes their
 * concatenation into the combined style. Each call to Combine is traced on entry and on exit,
 * including the exit through an exception.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using static LanguageExt.Prelude;
using CheckOptionTypeKey = TorvoTor.PerfectIt.DataTypes.Checks.CheckOptionTypeKey;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    public static class SimpleGlobalSettingsCombiner
    {
        /// <summary>
        /// Shared by all calls, and used only by Combine for its enter and leave traces.
        /// </summary>
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(SimpleGlobalSettingsCombiner));

        /// <summary>
        /// Looks up the key of the partner-style option. Every filter and find in
        /// combineGlobalSettings calls this again for each element.
        /// </summary>
        private static CheckOptionTypeKey PartnerStyleCheckOptionTypeKey()
        {
            return CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.PartnerStyle.Value].Key;
        }

        /// <summary>
        /// The third argument only supplies everything except the global settings; its own global
        /// settings are replaced and never read. The Either carries a Failure only for equal Ids,
        /// while other errors propagate as exceptions.
        /// </summary>
        public static Either<Failure, StyleDefinition> Combine(StyleDefinition rootStyle, StyleDefinition additionalStyle, StyleDefinition combinedStyle)
        {
            var traceParameterNames = new[] { ResourceStringDecoder.GetString(-570909550), ResourceStringDecoder.GetString(-570909534), ResourceStringDecoder.GetString(-570909512) };
            var traceParameterValues = new object[] { rootStyle, additionalStyle, combinedStyle };
            Logger.TraceEnter(ResourceStringDecoder.GetString(-570909612), null, traceParameterNames, traceParameterValues);
            var startTimestamp = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;

            try
            {
                // Check for style ids that are the same
                if (rootStyle.Id == additionalStyle.Id)
                {
                    // Returns a Failure instead of throwing, so callers must inspect the Left
                    // case.
                    result = Failure.New(ResourceStringDecoder.GetString(-570909673));
                }
                else
                {
                    // The merge reads only the two source styles, so the CSS pass below must
                    // follow it and work on its output.
                    var newCombinedStyle = combinedStyle.With(GlobalSettings: combineGlobalSettings(rootStyle, additionalStyle));

                    // Combine different DetailedExplanationCSS if present in both styles
                    if (rootStyle.GlobalSettings.HasGlobalSetting(GlobalSettingsKeys.DetailedExplanationCSS) &&
                        additionalStyle.GlobalSettings.HasGlobalSetting(GlobalSettingsKeys.DetailedExplanationCSS))
                    {
                        newCombinedStyle = CombineDetailedExplanationCss(newCombinedStyle, rootStyle, additionalStyle);
                    }

                    result = newCombinedStyle;
                }
            }
            catch (Exception e)
            {
                // Records the exception and elapsed timestamps before rethrowing, so the trace
                // still gets a leave entry.
                Logger.TraceLeave(ResourceStringDecoder.GetString(-570909612), null, startTimestamp, Stopwatch.GetTimestamp(), new[] { ResourceStringDecoder.GetString(-570908700) }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(ResourceStringDecoder.GetString(-570909612), null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Leaves the combined style unchanged when either labelled CSS is empty or both are
        /// identical. Identical blocks would only duplicate text.
        /// </summary>
        private static StyleDefinition CombineDetailedExplanationCss(this StyleDefinition combinedStyle, StyleDefinition rootStyle, StyleDefinition additionalStyle)
        {
            var rootExplanation = getDetailedExplanationCssWithStyleName(rootStyle);
            var additionalExplanation = getDetailedExplanationCssWithStyleName(additionalStyle);

            if (rootExplanation != string.Empty && additionalExplanation != string.Empty && rootExplanation != additionalExplanation)
            {
                var newConcatenatedExplanation = rootExplanation + additionalExplanation;
                combinedStyle = combinedStyle.ModifyGlobalSetting(newConcatenatedExplanation);
            }

            return combinedStyle;

            // A style that has a ParentStyleId is labelled with the parent's full StyleId text,
            // not with its own Id.Name.
            string getDetailedExplanationCssWithStyleName(StyleDefinition style)
            {
                // A missing setting converts to the empty string, which the caller treats as
                // "nothing to add".
                var css = style.GlobalSettings.ConvertSettingToString(GlobalSettingsKeys.DetailedExplanationCSS, string.Empty);

                var styleName = style.Id.Name;
                if (style.ParentStyleId.IsSome)
                {
                    styleName = ((StyleId)style.ParentStyleId).ToString();
                }

                if (css != string.Empty)
                {
                    return ResourceStringDecoder.GetString(-570909650) + styleName + ResourceStringDecoder.GetString(-570909636) + css + ResourceStringDecoder.GetString(-570909244);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Folds over the style's original settings list, so removing and adding on the accumulator
        /// does not disturb the iteration. Every setting whose key value is 19 is swapped for a
        /// copy carrying the new value; settings with other keys pass through untouched.
        /// </summary>
        private static StyleDefinition ModifyGlobalSetting(this StyleDefinition style, string value)
        {
            return style
                .GlobalSettings
                .Fold(style,
                (current, setting) =>
                {
                    if (setting.Key.Value == 19)
                    {
                        current = current.RemoveGlobalSetting(setting);

                        var gs = setting.With(
                            Value: LanguageExt.NewType<StyleGlobalSettingValue, string, True<string>, OrdDefault<string>>.New(value));
                        current = current.AddGlobalSetting(gs);
                    }

                    return current;
                });
        }

        /// <summary>
        /// Parameter x is the root style and y the additional one. When both settings lists compare
        /// equal, y's list is returned as it stands.
        /// </summary>
        private static Lst<StyleGlobalSetting> combineGlobalSettings(StyleDefinition x, StyleDefinition y)
        {
            // We start by taking a copy of the existing ones in the template
            var newGlobalSettings = x.GlobalSettings;

            if (newGlobalSettings != y.GlobalSettings)
            {
                var globalSettings = newGlobalSettings.Filter(w => w.Key != PartnerStyleCheckOptionTypeKey());
                var additionalGlobalSettings = y.GlobalSettings.Filter(w => w.Key != PartnerStyleCheckOptionTypeKey());
                var partnerStyleSetting = newGlobalSettings.Find(w => w.Key == PartnerStyleCheckOptionTypeKey());
                var additionalPartnerStyleSetting = y.GlobalSettings.Find(w => w.Key == PartnerStyleCheckOptionTypeKey());

                // First do the ones that are different (i.e. only add the different ones)
                var x1 = Lst<StyleGlobalSetting>.Empty.AddRange(StyleRuleComparer.GetChanges(globalSettings, additionalGlobalSettings, StyleRuleComparer.MatchGlobalSettings));
                // Now do the missing ones
                x1 = x1.AddRange(StyleRuleComparer.GetMissing(globalSettings, additionalGlobalSettings, StyleRuleComparer.MatchGlobalSettings));
                // Runs in the reverse direction, so settings present only in the additional style
                // are kept as well.
                x1 = x1.AddRange(StyleRuleComparer.GetMissing(additionalGlobalSettings, globalSettings, StyleRuleComparer.MatchGlobalSettings));
                var merged = combinePartnerStyle(partnerStyleSetting, additionalPartnerStyleSetting);

                // The partner-style entry, if any, is appended last after the merged settings.
                return merged.Match(v => x1.Add(v), () => x1);
            }

            return y.GlobalSettings;
        }

        /// <summary>
        /// If only one side has a partner-style setting, that setting is kept. If both have one,
        /// their locks are merged. If neither has one, the result is None and nothing is appended.
        /// </summary>
        private static Option<StyleGlobalSetting> combinePartnerStyle(Option<StyleGlobalSetting> x, Option<StyleGlobalSetting> y)
        {
            return (x.Case, y.Case) switch
            {
                (StyleGlobalSetting x1, null) => x1,
                (null, StyleGlobalSetting o) => o,
                (StyleGlobalSetting first, StyleGlobalSetting second) => combineLocks(first, second),
                _ => Option<StyleGlobalSetting>.None,
            };
        }

        private static StyleGlobalSetting combineLocks(StyleGlobalSetting x, StyleGlobalSetting y)
        {
            // The additional setting's other fields are kept and only its Value changes. For
            // example, enum values 1 and 2 combine to 3, and 3's ToString is stored.
            return y.With(Value: LanguageExt.NewType<StyleGlobalSettingValue, string, True<string>, OrdDefault<string>>.New((getLockFor(x) | getLockFor(y)).ToString()));
        }

        private static StyleLocks getLockFor(StyleGlobalSetting x)
        {
            // Text that does not parse as a StyleLocks value counts as the default, zero, so it
            // adds no lock bits to the union.
            return LanguageExt.Prelude.parseEnum<StyleLocks>(x.Value.Value).IfNone(default(StyleLocks));
        }
    }
}
