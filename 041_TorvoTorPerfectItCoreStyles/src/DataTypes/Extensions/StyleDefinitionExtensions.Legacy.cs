/*
 * Builds legacy style data for one check from a StyleDefinition. It converts the check type to its
 * legacy form and reads the style's rule items for that check. It then splits the items three
 * ways: excluded items go to an exclude list, and the rest go to a settings list and a
 * find/replace list, all packed into a Bespoke. Each of the last two lists is filled only when the
 * check type calls for it and is otherwise left empty.
 */
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions
{
    public static class StyleDefinitionLegacyExtensions
    {
        /// <summary>
        /// The check type is converted to its legacy form before asking the style for results, the
        /// same conversion GetBespoke uses.
        /// </summary>
        public static Option<StyleResults> GetStyleResultsForCheck(this StyleDefinition style, CheckType checkType)
        {
            return style.ToStyleResults(checkType.LegacyCheckType());
        }

        public static Bespoke GetBespoke(this StyleDefinition style, CheckType checkType)
        {
            var legacyCheckType = checkType.LegacyCheckType();

            // Materialized once because the list is read by three separate filters below.
            var lst = style.GetStyleItems(legacyCheckType).ToList();

            // Excluded items add only their search text here and are left out of both other lists.
            var exclude = lst.Where(x => x.Exclude).Select(x => x.SearchFor).ToList();
            var settings = GetBespokeSettings(legacyCheckType, lst);
            var findReplace = GetBespokeFindReplaces(legacyCheckType, lst);

            var bespoke = new Bespoke
            {
                Settings = settings,
                FindReplace = findReplace,
                Exclude = exclude,
            };

            return bespoke;
        }

        public static IEnumerable<StyleItem> GetStyleItems(this StyleDefinition style, CheckType checkType)
        {
            // The style's rules are keyed by the check's Id, so only items filed under that check
            // come back.
            return style.Rules.ToStyleItems(checkType.Id);
        }

        private static List<StyleSetting> GetBespokeSettings(CheckType checkType, IEnumerable<StyleItem> styleItems)
        {
            var bespokeSettings = new List<StyleSetting>();

            // Settings are built for the Cleanup check whatever its flag says, or for any check
            // with GenerateStyleSettings set. Otherwise an empty list, not null, is returned.
            if (checkType == CheckTypes.Cleanup || checkType.GenerateStyleSettings)
            {
                // Items with a null or empty SearchFor are dropped here, unlike in the
                // find/replace list.
                bespokeSettings = styleItems
                    .Where(item => !item.Exclude)
                    .Where(item => !string.IsNullOrEmpty(item.SearchFor))
                    .Select(item => new StyleSetting
                    {
                        SearchFor = item.SearchFor,
                        ReplaceWith = item.ReplaceWith
                    }).ToList();
            }

            return bespokeSettings;
        }

        private static List<StyleFindReplace> GetBespokeFindReplaces(CheckType checkType, IEnumerable<StyleItem> styleItems)
        {
            var bespokeFindReplaces = new List<StyleFindReplace>();

            // Unlike settings, items with an empty SearchFor are kept. CaseSensitive is carried
            // over as MatchCase.
            if (checkType.GenerateStyleFindReplace)
            {
                bespokeFindReplaces = styleItems
                    .Where(item => !item.Exclude)
                    .Select(item => new StyleFindReplace
                    {
                        SearchFor = item.SearchFor,
                        ReplaceWith = item.ReplaceWith,
                        IgnoreWord = item.IgnoreWord,
                        MatchCase = item.CaseSensitive,
                        TrackWhenRead = item.TrackWhenRead,
                        MatchDiacritics = item.MatchDiacritics,
                        WordComment = item.WordComment
                    }).ToList();
            }

            return bespokeFindReplaces;
        }

    }
}
