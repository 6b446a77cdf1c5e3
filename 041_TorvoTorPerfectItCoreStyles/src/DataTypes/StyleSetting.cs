/*
 * Holds a style rule preference's id, name, description and comment, built from a legacy StyleItem
 * by implicit conversion.
 */
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using JetBrains.Annotations;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    [PublicAPI]
    public class StyleSetting
    {
        /// <summary>
        /// The text fields are trimmed through null-conditional calls, so null values stay null
        /// instead of throwing.
        /// </summary>
        public static implicit operator StyleSetting(StyleItem value)
        {
            return new StyleSetting
            {
                Id = value.StyleRulePreferenceId,
                Name = value.StyleRulePreferenceName?.Trim(),
                Description = value.StyleRuleDescription?.Trim(),
                Comment = value.WordComment?.Trim()
            };
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
    }
}
