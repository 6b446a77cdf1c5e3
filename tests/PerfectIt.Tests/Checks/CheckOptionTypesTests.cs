/*
 * Checks two configuration links: the style-point option list is keyed by the same numbers as
 * StyleTypes, and the JSON check-type converter turns a stored id back into the matching check
 * type.
 */
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using Xunit;

namespace PerfectIt.Tests.Checks
{
    public class CheckOptionTypesTests
    {
        [Fact]
        public void StylePointOptionKeysFollowStyleTypes()
        {
            // Single fails if no option, or more than one, has the key equal to Currency's number.
            var option = CheckOptionTypes.StylePointsStyleOptions.Single(o => (int)o.Key == (int)StyleTypes.Currency);
            Assert.Equal("Currency", option.Value);
        }

        // Registered in the settings, the check-type converter reads a stored id into the check type.
        [Fact]
        public void CheckTypeSerializerReadsAnIdIntoItsCheckType()
        {
            var settings = new Newtonsoft.Json.JsonSerializerSettings { Converters = { new TorvoTor.PerfectIt.Core.Checks.Serialization.CheckTypeSerializer() } };
            // The id's Value is handed to the deserializer as the JSON input, and the result must
            // equal the static check type itself.
            Assert.Equal(CheckTypes.Wildcards, Newtonsoft.Json.JsonConvert.DeserializeObject<TorvoTor.PerfectIt.DataTypes.Checks.CheckType>(CheckTypes.Wildcards.Id.Value, settings));
        }
    }
}
