/*
 * Holds a style's custom exclusions, find-and-replace entries and settings. Each list is created
 * on first read, so callers never see null. Exists reports whether any content is present, and it
 * counts a setting only when its Id is non-zero. The obsolete methods flatten the lists into a
 * star-delimited string or fixed-width string grids for older callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
    public class Bespoke
    {
        private List<string> exclude;
        private List<StyleFindReplace> findReplace;
        private List<StyleSetting> settings;

        public Bespoke()
        {
        }

        public List<string> Exclude
        {
            // Reading this on a new instance creates and keeps an empty list. Assigning null only
            // resets it, so the next read creates a fresh list.
            get => exclude ??= new List<string>();
            set => exclude = value;
        }

        public List<StyleFindReplace> FindReplace
        {
            get => findReplace ??= new List<StyleFindReplace>();
            set => findReplace = value;
        }

        public List<StyleSetting> Settings
        {
            get => settings ??= new List<StyleSetting>();
            set => settings = value;
        }

        /// <summary>
        /// A setting with Id 0 adds nothing to the total. For example, one setting with Id 0 and
        /// two empty lists gives false.
        /// </summary>
        public bool Exists => Exclude.Count + FindReplace.Count + Settings.Count(x => x.Id != 0) > 0;

        /// <summary>
        /// Every entry gets a leading star. For example, ["a","b"] gives "*a*b", and an empty list
        /// gives "*".
        /// </summary>
        [Obsolete("GetDelimitedExcludeString should only be used for compatibility with old code")]
        public string GetDelimitedExcludeString() => "*" + string.Join("*", Exclude.ToArray());

        [Obsolete("GetLegacySettings should only be used for compatibility with old code")]
        public string[,] GetLegacySettings()
        {
            // There is one row per setting. A null setting leaves its row all null, so row indexes
            // stay aligned with Settings.
            var xRes = new string[Settings.Count, 7];
            for (var i = 0; i < Settings.Count; i++)
            {
                var setting = Settings[i];
                if(setting == null)
                    continue;

                xRes[i, 0] = setting.Description;
                xRes[i, 1] = setting.Id.ToString();
                xRes[i, 2] = setting.Comment;
                xRes[i, 3] = setting.Name;
                // A missing explanation is stored as an empty string, not null.
                xRes[i, 6] = setting.DetailedExplanation ?? string.Empty;
            }

            return xRes;
        }

        [Obsolete("GetLegacyFindReplace should only be used for compatibility with old code")]
        public string[,] GetLegacyFindReplace()
        {
            // There are eight columns per entry. CaseSensitive is written as bool.ToString, giving
            // "True" or "False".
            var xRes = new string[FindReplace.Count, 8];

            for (var i = 0; i < FindReplace.Count; i++)
            {
                var findReplace = FindReplace[i];
                if(findReplace == null)
                    continue;

                xRes[i, 0] = findReplace.SearchFor;
                xRes[i, 1] = findReplace.ReplaceWith;
                xRes[i, 2] = findReplace.Comment;
                xRes[i, 3] = findReplace.CaseSensitive.ToString();
                xRes[i, 4] = findReplace.Description;
                xRes[i, 5] = findReplace.CheckNameOverride;
                xRes[i, 6] = findReplace.CheckDescriptionOverride;
                xRes[i, 7] = findReplace.DetailedExplanation ?? string.Empty;
            }

            return xRes;
        }
    }
}
