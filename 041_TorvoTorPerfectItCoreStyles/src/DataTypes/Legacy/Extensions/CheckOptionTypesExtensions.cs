/*
 * Resolves a setting name to a CheckOptionType by normalizing it and matching it against the known
 * global style options.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions
{
    public static class CheckOptionTypesExtensions
    {
        public static CheckOptionType Get(this Lst<CheckOptionType> collection, string value)
        {
            var regex = new Regex(@"[^a-zA-Z0-9]");
            // Strips every non-alphanumeric character and upper-cases the rest, so "Ignore
            // Italics" and "ignore-italics" both become "IGNOREITALICS" before being compared with
            // OptionKey.
            var strippedCategory = regex.Replace(value, string.Empty).ToUpperInvariant();
            var result = CheckOptionTypes.GlobalSettingsStyleOptions
                .Find(o => o.OptionKey == strippedCategory);
            // With no match, the raw, unnormalized value is converted implicitly into a
            // CheckOptionType.
            return result.Match<CheckOptionType>(o => o, () => value);
        }

    }
}
