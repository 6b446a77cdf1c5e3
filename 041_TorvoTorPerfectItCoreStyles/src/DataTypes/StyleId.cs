using System.Globalization;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    /// <summary>
    /// Style name split into a base name and an edition number.
    /// </summary>
    public class StyleId : LanguageExt.Record<StyleId>
    {
        public readonly string Name;
        public readonly decimal Edition;

        /// <summary>
        /// Parses "Name 12.3" style input: a trailing space or hyphen plus 2 to 4 digits, a dot and one digit
        /// is taken as the edition. Blank or null input gives an empty name with edition 0.
        /// </summary>
        public StyleId(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                Name = string.Empty;
                Edition = 0.0m;
            }
            else
            {
                var editionRegex = new Regex(@"[\s-](\d{2,4}\.\d)$");
                var editionMatches = editionRegex.Matches(name);
                if (editionMatches.Count > 0)
                {
                    var matchedEdition = editionMatches[editionMatches.Count - 1];
                    var editionPart = matchedEdition.Groups[1].Value;
                    // Drops the edition text and the separator before it, e.g. "House Style 2019.1"
                    // gives Name "House Style" and Edition 2019.1.
                    Name = name.Substring(0, name.Length - editionPart.Length - 1);
                    // Invariant culture so the dot parses as the decimal separator under any
                    // locale.
                    Edition = decimal.Parse(matchedEdition.Groups[1].Value, CultureInfo.InvariantCulture);
                }
                else
                {
                    Name = name;
                    Edition = 0.0m;
                }
            }
        }

        [JsonConstructor]
        public StyleId(string name, decimal edition)
        {
            Name = name;
            Edition = edition;
        }

        StyleId(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Edition 0 means no edition and gives the bare name; otherwise name and edition are
        /// joined with a hyphen, e.g. "House Style-2019.1".
        /// </summary>
        public override string ToString()
        {
            if (Edition > 0)
            {
                return $"{Name}-{Edition.ToString(CultureInfo.InvariantCulture)}";
            }
            else
            {
                return Name;
            }
        }

        public static implicit operator string(StyleId s) => s.ToString();

        public static implicit operator StyleId(string s) => new StyleId(s);

        public static implicit operator StyleInfo(StyleId value)
        {
            return new StyleInfo { Id = value.ToString(), Name = value.Name };
        }

        public static implicit operator StyleId(StyleInfo value)
        {
            // Re-parsed through the string constructor.
            return new StyleId(value.Id);
        }
    }
}
