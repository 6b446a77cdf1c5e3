/*
 * Converts CSV style rows to global style settings and back. Rows pass IsStyleGlobalSetting first.
 * Each remaining row is then matched against the CheckOptionTypes.GlobalSettingsStyleOptions table
 * by its StyleOption text, and a row with no match is left out. ToCsvStyleItem reverses this: it
 * looks up the option by key and the preference by value text. Every method traces its entry and
 * exit through the shared static logger, passing start and end timestamps and either the result or
 * the exception, which is then rethrown unchanged.
 */
namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    using Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using Dto;
    using LanguageExt;
    using Logging.NLog.Tracer.Adapters;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using static LanguageExt.Prelude;
    using StyleRuleType = Core.DataTypes.Styles.StyleRuleType;

    public static class StyleGlobalSettingsCsvConverter
    {

        /// <summary>
        /// Shared by all four methods for entry and exit tracing.
        /// </summary>
        private static LoggerAdapter le = LogManagerAdapter.GetLogger(typeof(StyleGlobalSettingsCsvConverter));

        public static Lst<StyleGlobalSetting> ToStyleGlobalSettings(this IEnumerable<CsvStyleItemDto> styleItems)
        {
            le.TraceEnter(nameof(ToStyleGlobalSettings), null, new[] { nameof(styleItems) }, new object[] { styleItems });
            // Raw Stopwatch timestamp taken before the work; it goes to TraceLeave together with
            // the end timestamp.
            var __stopwatch = Stopwatch.GetTimestamp();
            Lst<StyleGlobalSetting> result;
            try
            {
                // Filter keeps only rows accepted by IsStyleGlobalSetting. Bind then drops every
                // row for which ToStyleGlobalSetting returns None, and Freeze materialises the
                // rest into an immutable Lst. An exception from any single row aborts the whole
                // conversion.
                result = styleItems.Filter(IsStyleGlobalSetting).Bind(x => ToStyleGlobalSetting(x)).Freeze();
            }
            catch (Exception ex)
            {
                // The exception is logged as the leave value, and the bare throw keeps its
                // original stack trace.
                le.TraceLeave(nameof(ToStyleGlobalSettings), null, __stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            // The null name marks the logged value as the return value rather than a parameter.
            le.TraceLeave(nameof(ToStyleGlobalSettings), null, __stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static Boolean IsStyleGlobalSetting(this CsvStyleItemDto styleItem)
        {
            le.TraceEnter(nameof(IsStyleGlobalSetting), null, new[] { nameof(styleItem) }, new object[] { styleItem });
            var __stopwatch = Stopwatch.GetTimestamp();
            Boolean result;
            try
            {
                // A null row counts as not a global setting instead of throwing.
                if (styleItem == null)
                {
                    result = false;
                }
                else if (styleItem.CheckType?.ToLowerInvariant() == "choice" || styleItem.CheckType?.ToLowerInvariant() == "group")
                {
                    // Reached only for check type "choice" or "group", compared after lowercasing,
                    // so "Choice" also qualifies. A null CheckType fails both comparisons. A blank
                    // StyleOption is still accepted when an alternative exists: StyleOption ""
                    // with AlternativeStyleOption "x" gives true, while both blank gives false.
                    if (String.IsNullOrWhiteSpace(styleItem.StyleOption))
                    {
                        result = !String.IsNullOrWhiteSpace(styleItem.AlternativeStyleOption);
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    // Every other check type is excluded.
                    result = false;
                }
            }
            catch (Exception ex)
            {
                le.TraceLeave(nameof(IsStyleGlobalSetting), null, __stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            le.TraceLeave(nameof(IsStyleGlobalSetting), null, __stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static Option<StyleGlobalSetting> ToStyleGlobalSetting(CsvStyleItemDto styleItem)
        {
            le.TraceEnter(nameof(ToStyleGlobalSetting), null, new[] { nameof(styleItem) }, new object[] { styleItem });
            var __stopwatch = Stopwatch.GetTimestamp();
            Option<StyleGlobalSetting> result;
            try
            {
                if (styleItem == null)
                {
                    result = None;
                }
                else
                {
                    // The match uses exact, case-sensitive equality on the option's text, and Find
                    // yields the first match as an Option.
                    var styleChoice = CheckOptionTypes.GlobalSettingsStyleOptions
                        .Find(x => x.Value == styleItem.StyleOption);

                    if (styleChoice.IsNone)
                    {
                        result = None;
                    }
                    else
                    {
                        // styleChoice is known to be Some here, so the fallback key 0 is never
                        // taken; Match only unwraps the key.
                        var key = styleChoice.Match(
                            Some: x => x.Key,
                            None: () => CheckOptionTypeKey.New(0));
                        // The stored value comes from AlternativeStyleOption; StyleOption served
                        // only to pick the option key.
                        var value = StyleGlobalSettingValue.New(styleItem.AlternativeStyleOption);
                        var instructions = StyleInstructions.New(styleItem.WordComment);
                        var notes = StyleAnnotations.New(styleItem.Notes);
                        var hidden = styleItem.ShowInEditor == false;
                        // UniqueId must parse as a GUID, otherwise an InvalidOperationException is
                        // thrown. That exception is logged and rethrown here, and it also ends the
                        // caller's batch in ToStyleGlobalSettings.
                        var id = GuidHelper.Parse(styleItem.UniqueId)
                            .Map(StyleUniqueId.New)
                            .IfNone(() => throw new InvalidOperationException($"Expected to find a {nameof(StyleUniqueId)} for style setting with name '{styleItem}'."));
                        result = StyleGlobalSetting.New(key, value, instructions, notes, hidden, id);
                    }
                }
            }
            catch (Exception ex)
            {
                le.TraceLeave(nameof(ToStyleGlobalSetting), null, __stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            le.TraceLeave(nameof(ToStyleGlobalSetting), null, __stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static Option<CsvStyleItemDto> ToCsvStyleItem(this StyleGlobalSetting setting)
        {
            le.TraceEnter(nameof(ToCsvStyleItem), null, new[] { nameof(setting) }, new object[] { setting });
            var __stopwatch = Stopwatch.GetTimestamp();
            Option<CsvStyleItemDto> result;
            try
            {
                // Reverse lookup by key; a setting whose key is not in the table produces None
                // below.
                var checkOption = CheckOptionTypes.GlobalSettingsStyleOptions.Find(x => x.Key == setting.Key);

                // A preference matches when its inner value text equals the setting's value text.
                // Bind yields None if the option was not found.
                var choicePreference = checkOption.Bind(x => x.Preferences.Find(p => p.Value.Value == setting.Value.Value));

                if (checkOption.IsNone)
                {
                    result = None;
                }
                else
                {
                    // The row is always written as a "choice" Style row, with the unused rule
                    // columns set to empty strings. StylePreference holds the matched preference's
                    // key number as text, or "0" when no preference text equals the setting value.
                    // AlternativeStyleOption ends up equal to the setting's value text either way,
                    // so free text survives the round trip. For example, the value "UK" matching a
                    // preference with key 2 gives "2" and "UK".
                    result = Some(new CsvStyleItemDto()
                    {
                        UniqueId = setting.UniqueId.Value.ToString(),
                        CheckType = "choice",
                        StyleRuleType = StyleRuleType.Style,
                        StyleOption = checkOption.Match(
                            Some: x => x.Value,
                            None: () => string.Empty),
                        StylePreference = choicePreference.Match(
                            Some: x => x.Value.Key.Value,
                            None: () => 0).ToString(),
                        AlternativeStyleOption = choicePreference.Match(
                            Some: x => x.Value.Value,
                            None: () => setting.Value.Value),
                        SearchFor = string.Empty,
                        ReplaceWith = string.Empty,
                        ExcludeTerm = string.Empty,
                        WordComment = setting.Instructions.Value,
                        Notes = setting.Annotations.Value,
                        ShowInEditor = !setting.Hidden,
                        ExceptFor = string.Empty,
                        ExceptAfter = string.Empty,
                        ExceptBefore = string.Empty,
                        ChoiceGroupName = string.Empty,
                        ChoiceGroupDescription = string.Empty,
                    });
                }
            }
            catch (Exception ex)
            {
                le.TraceLeave(nameof(ToCsvStyleItem), null, __stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            // Logs the Option result, whether Some or None, before returning it.
            le.TraceLeave(nameof(ToCsvStyleItem), null, __stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
