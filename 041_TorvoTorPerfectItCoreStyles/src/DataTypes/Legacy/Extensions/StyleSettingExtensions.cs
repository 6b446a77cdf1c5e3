/*
 * Returns the text between the first and last single quote in a style setting's description, or an
 * empty string when there is none.
 */
using System;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleSettingExtensions
    {
        /// <summary>
        /// Extracts the compound word from the Localized Description.
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public static string GetCompoundWordFromDescription(this StyleSetting setting)
        {
            if (string.IsNullOrEmpty(setting?.Description))
            {
                return string.Empty;
            }

            var start = setting.Description.IndexOf('\'');
            var end = setting.Description.LastIndexOf('\'');

            // With only one quote, start equals end and the result is empty; "a 'b' c 'd'" yields
            // "b' c 'd" because the outermost pair is used.
            if (start >= 0 && end > start)
            {
                return setting.Description.Substring(start + 1, end - start - 1);
            }

            return string.Empty;
        }
    }
}
