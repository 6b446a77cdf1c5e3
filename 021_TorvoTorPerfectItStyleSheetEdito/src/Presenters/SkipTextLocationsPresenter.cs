/*
 * Writes the skip-related global settings of one style, either from a section option with a yes/no
 * preference or from a list of styles. Both public entry points resolve an option type and a
 * setting value, then share one update path. That path reads the current style, or a default one,
 * and reuses an existing setting's annotations and id. It then issues an update command through
 * the service. Exceptions and command failures are returned as the Left side instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;

using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	public class SkipTextLocationsPresenter
	{
		private readonly IStyleReaderWriterService styleService;
		private readonly StyleId styleId;
		/// <summary>
		/// Maps a preference flag to the matching prebuilt on/off setting value; it is built once
		/// per presenter.
		/// </summary>
		private Dictionary<bool, StyleGlobalSettingValue> settingValues;

		public SkipTextLocationsPresenter(
			IStyleReaderWriterService service,
			StyleId styleId)
		{
			settingValues = new Dictionary<bool, StyleGlobalSettingValue>
			{
				{true, StyleGlobalSettingValue.New(CheckPreferenceTypes.OnOffStylePreferences.FromValue("true").Value.Value)},
				{false, StyleGlobalSettingValue.New(CheckPreferenceTypes.OnOffStylePreferences.FromValue("false").Value.Value)},
			};

			this.styleService = service;
			this.styleId = styleId;
		}

		public Either<Failure, StyleGlobalSetting> UpdateSectionToSkip(string settingOptionType, bool settingPreference)
		{
			try
			{
				var optionType = CheckOptionTypes.GlobalSettingsStyleOptions.FromValue(settingOptionType);

				var value = GetStyleGlobalSettingValue(optionType, settingPreference);

				return UpdateGlobalSettingsSkip(optionType, value);
			}
			catch (Exception ex)
			{
				return new Failure(ex);
			}
		}

		private StyleGlobalSettingValue GetStyleGlobalSettingValue(
			CheckOptionType optionType,
			bool settingPreference)
		{
			// For footnotes and for sections with no proofing, the stored value is the inverse of
			// the preference: true stores the off value and false stores the on value.
			if (optionType == CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.CheckFootnotes.Value])
				return settingValues[!settingPreference];

			else if (optionType == CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.CheckSectionsWithNoProofing.Value])
				return settingValues[!settingPreference];

			return settingValues[settingPreference];
		}

		public Either<Failure, StyleGlobalSetting> UpdateStylesToSkip(string styles)
		{
			try
			{
				var optionType = CheckOptionTypes.GlobalSettingsStyleOptions.FromValue("<EMAIL_REMOVED>");

				// Null, empty or whitespace input is stored as a fixed value rather than as blank
				// text.
				var value = string.IsNullOrWhiteSpace(styles) ? StyleGlobalSettingValue.New("<EMAIL_REMOVED>") : StyleGlobalSettingValue.New(styles);

				return UpdateGlobalSettingsSkip(optionType, value);
			}
			catch (Exception ex)
			{
				return new Failure(ex);
			}
		}

		private Either<Failure, StyleGlobalSetting> UpdateGlobalSettingsSkip(
			CheckOptionType optionType, 
			StyleGlobalSettingValue value)
		{
			// If a setting with the same key already exists, its annotations and unique id go into
			// the command; otherwise a default setting for the option supplies them.
			var globalSetting = GetStyleDefinition()
				.GlobalSettings
				.Find(setting => setting.Key == optionType.Key)
				.Match(
					Some: setting => setting,
					None: () => StyleGlobalSetting.Default(optionType));

			var command = styleService.NewUpdateStyleGlobalSettingCommand(
				styleId,
				optionType,
				value,
				globalSetting.Annotations,
				globalSetting.UniqueId);

			var result = default(Either<Failure, StyleGlobalSetting>);

			// On success the result is the setting carried by the command, not the processed
			// style.
			styleService
				.ProcessCommand(command)
				.Match(
					style => result = command.GlobalSetting,
					failure => result = failure);

			return result;
		}

		private StyleDefinition GetStyleDefinition()
		{
			Option<StyleDefinition> style = styleService.GetStyle(styleId);
			return style.Match(
				x => x,
				() => StyleDefinition.Default(styleId));
		}
	}
}
