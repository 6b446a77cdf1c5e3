/*
 * Looks up the Currency entry in the style-point options by casting keys to int; Single fails
 * unless exactly one option shares StyleTypes.Currency's number, and its label must read
 * "Currency".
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
            var option = CheckOptionTypes.StylePointsStyleOptions.Single(o => (int)o.Key == (int)StyleTypes.Currency);
            Assert.Equal("Currency", option.Value);
        }
    }
}
