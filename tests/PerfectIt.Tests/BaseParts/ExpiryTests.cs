/*
 * Checks that ExpiryProperties.FromString reads six digits as a two-digit year, a month and a day
 * into Expiry, and that a string containing a non-digit returns false and leaves the earlier date
 * in place.
 */
using System;
using TorvoTor.Licensing.DataTypes;
using Xunit;

namespace PerfectIt.Tests.BaseParts
{
    public class ExpiryTests
    {
        [Fact]
        public void ExpiryIsReadFromSixDigitsAndKeptOnBadInput()
        {
            var expiry = new ExpiryProperties();
            Assert.True(expiry.FromString("261231"));
            Assert.Equal(new DateTime(2026, 12, 31), expiry.Expiry);

            Assert.False(expiry.FromString("26x231"));
            Assert.Equal(new DateTime(2026, 12, 31), expiry.Expiry);
        }
    }
}
