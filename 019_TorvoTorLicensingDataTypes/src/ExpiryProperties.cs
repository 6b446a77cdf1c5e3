/*
 * Holds a single expiry date and converts it to and from the short date text used in license
 * attribute dictionaries, defaulting to DateTime.MinValue until a value is parsed or set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TorvoTor.Utilities;

namespace TorvoTor.Licensing.DataTypes
{
    public class ExpiryProperties
    {
        public ExpiryProperties()
        {
            Expiry = DateTime.MinValue;
        }

        public DateTime Expiry { get; set; }

        public override string ToString()
        {
            return Expiry.ToString("dd/MM/yy"); // N.B don't change format, this is what the legacy keys expect!
        }

        public virtual string ToDisplayString()
        {
            return string.Format(Resources.ExpiryPropertiesDisplayString, Expiry);
        }

        public virtual bool FromString(string input)
        {
            // The first six characters of input are appended to Constants.TenYearsFromNow, and the
            // whole string must parse exactly as yyMMdd. Input shorter than six characters throws
            // from Substring, and a failed parse leaves Expiry unchanged.
            if (!DateTime.TryParseExact($"{Constants.TenYearsFromNow}{input.Substring(0, 6)}",
               "yyMMdd",
               CultureInfo.InvariantCulture,
               DateTimeStyles.None,
               out var res))
            {
                return false;
            }

            Expiry = res;
            return true;
        }
        
        public static implicit operator Dictionary<string, string>(ExpiryProperties properties) => new Dictionary<string, string>
        {
            { Resources.ExpiryAttributeKey, properties.Expiry.ToString("dd/MM/yy") } // N.B don't change format, this is what the legacy keys expect!
        };

        public static implicit operator ExpiryProperties(Dictionary<string, string> dictionary)
        {
            var ep = new ExpiryProperties();
            if (dictionary.ContainsKey(Resources.ExpiryAttributeKey))
            {
                // The result of FromString is ignored, so a missing key or an unparsable value
                // leaves Expiry at DateTime.MinValue.
                ep.FromString(dictionary[Resources.ExpiryAttributeKey]);
            }
            return ep;
        }


    }
}
