using System;

namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt5.Dto
{
    /// <summary>
    /// A simple Dto to map style DTOs contained inside event stream.
    /// </summary>
    class EventDto
    {
        /// <summary>
        /// Empty constructor for Dapper.
        /// </summary>
        public EventDto() { }

        /// <summary>
        /// The event id.
        /// </summary>
        public string EventId { get; set; }

        /// <summary>
        /// The event type.
        /// </summary>
        public string EventType { get; set; }

        /// <summary>
        /// The style id.
        /// </summary>
        public string StyleId { get; set; }

        /// <summary>
        /// The timestamp of the event.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// The serialized style event data.
        /// </summary>
        public byte[] Data { get; set; }
    }
}
