/*
 * Turns a settings grid into a StylePointsFineTuningSettings object. Rows whose column 0 holds a
 * non-empty name that is not a style-point name count as fine-tuning rows and are recorded with
 * their row index. Each known setting is then found by name, read from column 3 of its row and
 * converted to its typed property. A fixed default is used when the name is absent.
 */
using System;
using System.Linq;
using TorvoTor.Utilities;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Helpers;

using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers.Objects;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers
{
    public static class StylePointsFineTuner
    {
        private static LoggerAdapter Trace = LogManagerAdapter.GetLogger(typeof(StylePointsFineTuner));

        private static string ordinalWordsDefault;
        
        static StylePointsFineTuner()
        {
            // Default for OrdinalWords when no OrdinalWords row exists: the words for one to ten,
            // separated by '|'.
            ordinalWordsDefault = "first|second|third|fourth|fifth|sixth|seventh|eighth|ninth|tenth";
        }

        /// <summary>
        /// Converts a settings array to a sequence that contains the name and index
        /// of each fine tuning setting that is not a style point.
        /// </summary>
        private static Seq<(string Name, int Index)> GetFineTuningSettings(this Objects.StyleObject styleObject, string[,] settings)
        {
            // Seq is immutable and Add returns a new sequence, so the result is reassigned on each
            // add.
            var result = default(Seq<(string Name, int Index)>);

            var stylePointNames = styleObject.StylePointNames().ToList();

            // GetUpperBound(0) is the last row index, so every row is checked; only column 0 is
            // read here.
            for (int tuningSettingsIndex = 0; tuningSettingsIndex <= settings.GetUpperBound(0); tuningSettingsIndex++)
            {
                var settingsItem = settings[tuningSettingsIndex, 0];
                if (!stylePointNames.Contains(settingsItem) && settingsItem.IsNotEmpty())
                {
                    result = result.Add((settingsItem, tuningSettingsIndex));
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the string value for a fine tuning setting.
        /// </summary>
        private static string GetFineTuningSetting(Seq<(string Name, int Index)> fineTuningSettings, string fineTuningName, string fallback, string[,] settingsArray)
        {
            // When no row has this name, FirstOrDefault yields the default tuple, with a null Name
            // and Index 0. The Name check below is what keeps row 0 from being read in that case.
            // With duplicate names, the first row wins.
            var fineTuningSetting = fineTuningSettings.FirstOrDefault(i => i.Name == fineTuningName);
            var index = fineTuningSetting.Index;

            if (fineTuningSetting.Name.IsEmpty() || fineTuningSetting.Index < 0)
            {
                return fallback;
            }

            // For example, a MaxOrdinal row at index 14 whose column 3 holds "12" returns "12".
            return settingsArray.ElementAtOrDefault(index, 3);
        }

        /// <summary>
        /// Translates a string array into a StylePointsFineTuningSettings object.
        /// </summary>
        public static StylePointsFineTuningSettings SetUpFineTuning(this Objects.StyleObject styleObject, string[,] settings)
        {
            var fineTuningSettings = new StylePointsFineTuningSettings
            {
                Settings = styleObject.GetFineTuningSettings(settings)
            };

            // Convert.ToBoolean and Convert.ToInt32 throw FormatException on text that does not
            // parse. For a null string they return false or 0, so a present row with a null value
            // does not get the default.
            fineTuningSettings.SkipDecimalCommas =
                Convert.ToBoolean(GetFineTuningSetting(fineTuningSettings.Settings, "SkipDecimalCommas", "false", settings));
            fineTuningSettings.MinCharacterLength =
                Convert.ToInt32(GetFineTuningSetting(fineTuningSettings.Settings, "MinCharacterLength", "2", settings));
            fineTuningSettings.MinThousandSeparator =
                Convert.ToInt32(GetFineTuningSetting(fineTuningSettings.Settings, "MinThousandSeparator", "4", settings));
            fineTuningSettings.OrdinalWords =
                GetFineTuningSetting(fineTuningSettings.Settings, "OrdinalWords", ordinalWordsDefault, settings);
            fineTuningSettings.MaxOrdinal =
                Convert.ToInt32(GetFineTuningSetting(fineTuningSettings.Settings, "MaxOrdinal", "10", settings));
            fineTuningSettings.YearsToSkip =
                GetFineTuningSetting(fineTuningSettings.Settings, "YearsToSkip", string.Empty, settings);
            fineTuningSettings.SkipPercentSymbolAfterDigits =
                GetFineTuningSetting(fineTuningSettings.Settings, "SkipPercentSymbolAfterDigits", string.Empty, settings).MakeSentenceCase_SingleWordOrSentence();

            return fineTuningSettings;
        }
    }
}
