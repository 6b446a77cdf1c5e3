/*
 * Turns a caller's exclusion choices into updates of one style's global settings, using the
 * service and style id given to the constructor. Each public method resolves a check option, picks
 * the value to store and passes both to UpdateGlobalSetting. That method reads the style, reuses
 * the matching setting's notes and unique id, and sends an update command. Any exception raised on
 * the way comes back as a Failure.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckPreferenceTypes;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.GlobalSettingsKeys;
using static TorvoTor.PerfectIt.Core.DataTypes.Checks.CheckOptionTypeExtensions;
using static TorvoTor.PerfectIt.Core.DataTypes.Checks.CheckPreferenceTypeExtensions;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckOptionTypes;
using PerfectIt.Helpers;
using System;
using System.Collections.Generic;

namespace PerfectIt.Presenters
{
    public class TextToExcludePresenter
    {
        private IStyleService _styleService;
        private StyleId _styleId;

        /// <summary>
        /// Maps the caller's on/off flag to a stored preference key, read from the
        /// OnOffStylePreferences values named true and false.
        /// </summary>
        private readonly Dictionary<bool, string> _optionPrefKeys = new Dictionary<bool, string>
        {
            {true, OnOffStylePreferences.FromValue("true").Value.Value},
            {false, OnOffStylePreferences.FromValue("false").Value.Value}
        };

        public TextToExcludePresenter(IStyleService service, StyleId styleId)
        {
            _styleService = service;
            _styleId = styleId;
        }

        public Either<Failure, StyleGlobalSetting> UpdateSectionToExclude(string settingOptionType, bool settingPreference)
        {
            try
            {
                var checkOptionType = GlobalSettingsStyleOptions.FromValue(settingOptionType);
                var preferenceTypeKey = GetPreferenceKeyValue(checkOptionType, settingPreference);

                return UpdateGlobalSetting(checkOptionType, preferenceTypeKey);
            }
            catch(Exception ex)
            {
                return new Failure(ex);
            }
        }

        private string GetPreferenceKeyValue(CheckOptionType checkOptionType, bool optionPreference)
        {
            // For the footnotes and no-proofing options the flag is negated before lookup, so
            // passing true stores the key held under false. Every other option stores the key for
            // the flag as given.
            return (checkOptionType == GlobalSettingsStyleOptions[(int)CheckFootnotes])
                || (checkOptionType == GlobalSettingsStyleOptions[(int)CheckSectionsWithNoProofing])
                    ? _optionPrefKeys[!optionPreference]
                    : _optionPrefKeys[optionPreference];
        }

        public Either<Failure, StyleGlobalSetting> UpdateStylesToExclude(string styles)
        {
            try
            {
                var stylesCheckOption = GlobalSettingsStyleOptions.FromValue(OnOffStylePreferences.CheckStyles);
                // Null, empty or whitespace-only input is stored as an empty string; any other
                // text is stored untrimmed.
                var stylesList = string.IsNullOrWhiteSpace(styles) ? string.Empty : styles;

                return UpdateGlobalSetting(stylesCheckOption, stylesList);
            }
            catch(Exception ex)
            {
                return new Failure(ex);
            }
        }

        private Either<Failure, StyleGlobalSetting> UpdateGlobalSetting(CheckOptionType checkOptionType, string preferenceKeyValue)
        {
            var existStyle = GetStyle();
            // The existing setting with the same key supplies the notes and unique id, so the
            // update keeps them.
            var globalSetting = existStyle.GlobalSettings.Find(gs => gs.Key == checkOptionType.Key)
                .Match(a => a, () => null);
            var command = _styleService.NewUpdateStyleGlobalSettingCommand(
                _styleId,
                checkOptionType,
                preferenceKeyValue,
                globalSetting.Notes,
                globalSetting.UniqueId);

            // Starts as default and is overwritten by whichever Match branch runs: the command's
            // GlobalSetting when ModifyStyle succeeds, otherwise the failure it reported.
            Either<Failure, StyleGlobalSetting> either = default(Either<Failure, StyleGlobalSetting>);
            _styleService.ModifyStyle(command)
                .Match(ss =>
                {
                    either = command.GlobalSetting;
                }, ex =>
                {
                    either = ex;
                });

            return either;
        }

        private StyleDefinition GetStyle()
        {
            var style = _styleService.GetStyle(_styleId);

            // Gives null when the service has no style for this id.
            return style.Match(
                a => a,
                () => null);
        }
    }
}
