/*
 * Small helpers on StyleId: raising the edition by one tenth, testing the id's text for a decimal
 * number, and projecting the id to a StyleInfo.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions
{
    public static class StyleIdExtensions
    {

        public static StyleId IncrementEdition(this StyleId styleId)
        {
            // Decimal arithmetic keeps the step exact, so edition 1.9 becomes 2.0.
            var tempEdition = styleId.Edition + 0.1m;
            return new StyleId(styleId.Name, tempEdition);
        }

        public static bool HasDecimalInName(this StyleId styleId)
        {

            // Tests the full ToString form, not just Name, for digits, a dot and digits standing
            // as a whole word, such as 2.1.
            var hasDecimalValue = Regex.IsMatch(styleId.ToString(), @"\b\d+\.\d+\b");
            return hasDecimalValue;
        }

        public static StyleInfo ToStyleInfo(this StyleId value)
        {
            // Id takes the full string form, while Name keeps only the bare name.
            return new StyleInfo
            {
                Id = value.ToString(),
                Name = value.Name
            };

        }
    }
}
