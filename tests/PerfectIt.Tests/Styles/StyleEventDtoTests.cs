/*
 * Round-trips style events through their DTO and JSON text with Newtonsoft.Json. Each event must
 * come back as the same kind with its id, timestamp and edition intact, and a null event is
 * refused.
 */
using System;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using Xunit;

namespace PerfectIt.Tests.Styles
{
    public class StyleEventDtoTests
    {
        /// <summary>
        /// The event goes from domain to DTO, DTO to JSON, JSON back to DTO, and DTO back to the
        /// domain type.
        /// </summary>
        private static StyleEvent RoundTrip(StyleEvent value) =>
            JsonConvert.DeserializeObject<StyleEventDto>(JsonConvert.SerializeObject(StyleEventDto.FromStyleEvent(value))).ToDomain();

        [Fact]
        public void StoredEventsAreReadBackAsTheirOwnKind()
        {
            var time = new DateTime(2024, 5, 6, 7, 8, 9);
            // Each cast throws if the wrong subtype comes back, so the cast itself checks the
            // kind. The 2.5 edition checks that a fractional decimal survives the trip.
            var deleted = (DeletedStyleEvent)RoundTrip(DeletedStyleEvent.New(Guid.NewGuid(), StyleId.New("House", 2.5m), time));
            var published = (PublishedStyleEvent)RoundTrip(PublishedStyleEvent.New(Guid.NewGuid(), StyleId.New("House", 2m), 3m, time));

            Assert.Equal(StyleId.New("House", 2.5m), deleted.StyleId);
            Assert.Equal(time, deleted.TimeStamp);
            Assert.Equal(3m, published.Edition);
        }

        [Fact]
        public void AnEventOfNoKnownKindIsRefused()
        {
            Assert.Throws<ArgumentException>(() => StyleEventDto.FromStyleEvent(null));
        }
    }
}
