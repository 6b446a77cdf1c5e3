/*
 * Converts between CSV style rows and StyleOption values for one check. ToStyleOptions keeps the
 * rows that IsStyleOption accepts, maps each through ToStyleOption, and drops rows that yield
 * None. Both directions resolve the check type by id, then the option within it, then the
 * preference within that option, and a miss at any step yields None. Every method wraps its body
 * in trace enter and leave calls timed with Stopwatch timestamps, and logs any exception before
 * rethrowing it.
 */
using System;
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    public static class StyleOptionCsvConverter
    {
        /// <summary>
        /// One static logger shared by all methods for the enter and leave traces.
        /// </summary>
        private static LoggerAdapter mf = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(StyleOptionCsvConverter));
		#region StyleOptionCsvConverter functions
		public static Lst<StyleOption> ToStyleOptions(this IEnumerable<CsvStyleItemDto> styleItems, CheckId checkId)
		{
			mf.TraceEnter("ToStyleOptions(StyleOptionCsvConverter.ToStyleOptions)", null, new string[]{"styleItems", "checkId"}, new object[]{styleItems, checkId});
			// Start timestamp passed to TraceLeave together with the end timestamp, on both the
			// normal and the exception path.
			long id = System.Diagnostics.Stopwatch.GetTimestamp();
			Lst<StyleOption> q2;
			try
			{
				var q0 = styleItems.Filter(IsStyleOption);
				// Rows for which ToStyleOption returns None are skipped, but a row whose unique id
				// is not a GUID throws and aborts the whole conversion.
				var q1 = q0.Bind<CsvStyleItemDto, StyleOption>(styleItem => ToStyleOption(styleItem, checkId));
				// Materialises the lazy sequence into an immutable Lst, so any exception from the
				// mapping is raised here inside the try.
				q2 = q1.Freeze();
			}
			catch (Exception ex)
			{
				// The exception is logged as the leave value, then rethrown with throw; so the
				// original stack trace is kept.
				mf.TraceLeave("ToStyleOptions(StyleOptionCsvConverter.ToStyleOptions)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"exception"}, new object[]{ex});
				throw ;
			}
			mf.TraceLeave("ToStyleOptions(StyleOptionCsvConverter.ToStyleOptions)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{q2});
			return q2;
		}
		public static bool IsStyleOption(CsvStyleItemDto styleItem)
		{
			mf.TraceEnter("IsStyleOption(StyleOptionCsvConverter.IsStyleOption)", null, new string[]{"styleItem"}, new object[]{styleItem});
			long id = System.Diagnostics.Stopwatch.GetTimestamp();
			bool q3;
			try
			{
				// A row counts only if it is not null and its rule type is StyleOption. None of
				// the global-setting, fine-tuning, custom-option or custom-check recognisers may
				// claim it, and either AlternativeStyleOption or StyleOption must be non-blank.
				// ToStyleOption matches on StyleOption alone, so a row with only
				// AlternativeStyleOption set yields None there.
				q3 = styleItem != null && 
	                styleItem.StyleRuleType == StyleRuleType.StyleOption &&
	                !StyleGlobalSettingsCsvConverter.IsStyleGlobalSetting(styleItem) &&
	                !StyleFineTuningCsvConverter.IsStyleFineTuning(styleItem) &&
	                !StyleCustomOptionCsvConverter.IsStyleCustomOption(styleItem) &&
	                !StyleCustomChecksCsvConverter.IsStyleCustomCheck(styleItem) &&
	                (!String.IsNullOrWhiteSpace(styleItem.AlternativeStyleOption) || !String.IsNullOrWhiteSpace(styleItem.StyleOption));
			}
			catch (Exception ex)
			{
				mf.TraceLeave("IsStyleOption(StyleOptionCsvConverter.IsStyleOption)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"exception"}, new object[]{ex});
				throw ;
			}
			mf.TraceLeave("IsStyleOption(StyleOptionCsvConverter.IsStyleOption)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{q3});
			return q3;
		}
		public static Option<StyleOption> ToStyleOption(CsvStyleItemDto styleItem, CheckId checkId)
		{
			mf.TraceEnter("ToStyleOption(StyleOptionCsvConverter.ToStyleOption)", null, new string[]{"styleItem", "checkId"}, new object[]{styleItem, checkId});
			long id = System.Diagnostics.Stopwatch.GetTimestamp();
			Option<StyleOption> q7;
			try
			{
				if (styleItem != null)
				{
					// An unknown check id gives None, so the whole result is None.
					var q4 = CheckTypes.GetById(checkId);
					// The option is found by comparing its Value with the row's StyleOption text.
					var q5 = q4.Bind(checkType => checkType.Options
						.Find(checkOption => checkOption.Value == styleItem.StyleOption)
						.Map(checkOptionType => (checkType, checkOptionType)));
					// StylePreference is parsed as an integer, and an empty or unparseable value
					// falls back to key 0. For example, "2" looks up preference key 2 and "abc"
					// looks up key 0.
					var q6 = q5.Bind(match => match.checkOptionType.Preferences
						.Find(preference => preference.Value.Key == CheckPreferenceTypeKey.New(parseInt(styleItem.StylePreference).IfNone(0)))
						.Map(checkPreferenceType => (match.checkType, match.checkOptionType, checkPreferenceType)));
					// Hidden is the inverse of ShowInEditor, and a missing ShowInEditor counts as
					// shown, so hidden is false. An unparseable unique id throws
					// InvalidOperationException instead of returning None.
					q7 = q6.Map(match => StyleOption.New(
						match.checkOptionType.Key,
						match.checkPreferenceType.Value.Key,
						styleItem.GetExceptTerms(),
						StyleInstructions.New(styleItem.WordComment),
						StyleAnnotations.New(styleItem.Notes),
						!(styleItem.ShowInEditor ?? true),
						DetailedExplanation.New(styleItem.DetailedExplanation),
						GuidHelper.Parse(styleItem.UniqueId).Map<StyleUniqueId>(StyleUniqueId.New).IfNone(() => throw new InvalidOperationException($"The unique id in the style item {styleItem} could not be parsed as a valid GUID"))));
				}
				else
				{
					// A null row yields None rather than throwing.
					q7 = Option<StyleOption>.None;
				}
			}
			catch (Exception ex)
			{
				mf.TraceLeave("ToStyleOption(StyleOptionCsvConverter.ToStyleOption)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"exception"}, new object[]{ex});
				throw ;
			}
			mf.TraceLeave("ToStyleOption(StyleOptionCsvConverter.ToStyleOption)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{q7});
			return q7;
		}
		public static Option<CsvStyleItemDto> ToCsvStyleItem(this StyleOption option, CheckId checkId)
		{
			mf.TraceEnter("ToCsvStyleItem(StyleOptionCsvConverter.ToCsvStyleItem)", null, new string[]{"option", "checkId"}, new object[]{option, checkId});
			long id = System.Diagnostics.Stopwatch.GetTimestamp();
			Option<CsvStyleItemDto> q11;
			try
			{
				var q8 = CheckTypes.GetById(checkId);
				// The reverse lookup matches the option by key rather than by display text.
				var q9 = q8.Bind(checkType => checkType.Options
					.Find(o => o.Key == option.Key)
					.Map(checkOptionType => (checkType, checkOptionType)));
				// The stored preference value is used as the preference key, mirroring the integer
				// parse in ToStyleOption.
				var q10 = q9.Bind(match => match.checkOptionType.Preferences
					.Find(preference => preference.Value.Key == CheckPreferenceTypeKey.New(option.Value.Value))
					.Map(checkPreferenceType => (match.checkType, match.checkOptionType, checkPreferenceType)));
				// Fields that style options do not use are written as empty strings. The
				// preference key is written as text so that ToStyleOption can parse it back, and
				// ShowInEditor is written as the inverse of Hidden.
				q11 = q10.Map(match => new CsvStyleItemDto
				{
					UniqueId = option.UniqueId.Value.ToString(),
					StyleRuleType = StyleRuleType.StyleOption,
					CheckType = match.checkType.DisplayName.Value,
					StyleOption = match.checkOptionType.Value,
					StylePreference = match.checkPreferenceType.Value.Key.ToString(),
					AlternativeStyleOption = match.checkPreferenceType.Value.Value,
					ExcludeTerm = string.Empty,
					SearchFor = string.Empty,
					ReplaceWith = string.Empty,
					ShowInEditor = !option.Hidden,
					Notes = option.Annotations.Value,
					WordComment = option.Instructions.Value,
					ExceptFor = option.ExceptTerms.ExceptFor.Flatten(),
					ExceptAfter = option.ExceptTerms.ExceptAfter.Flatten(),
					ExceptBefore = option.ExceptTerms.ExceptBefore.Flatten(),
					ChoiceGroupName = string.Empty,
					ChoiceGroupDescription = string.Empty,
					DetailedExplanation = option.DetailedExplanation.DecodedValue
				});
			}
			catch (Exception ex)
			{
				mf.TraceLeave("ToCsvStyleItem(StyleOptionCsvConverter.ToCsvStyleItem)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"exception"}, new object[]{ex});
				throw ;
			}
			mf.TraceLeave("ToCsvStyleItem(StyleOptionCsvConverter.ToCsvStyleItem)", null, id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{q11});
			return q11;
		}
		#endregion // StyleOptionCsvConverter functions
    }
}
