using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Styles.Dto
{
    /// <summary>
    /// This DTO represents a style Cloud 3.0 style from the old format where the rules are see directly as StyleItems.
    /// </summary>
    [XmlRoot("style")]
    public class Cloud3StyleDto
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public Cloud3StyleDto()
        {
            // Tracing brackets construction, which records the entry and the elapsed timestamps.
            // Any exception is logged with the leave entry and then rethrown, so the trace is
            // never left open.
            logger.TraceEnter("Constructor", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception ex)
            {
                logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Logger adaptor for this class.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(Cloud3StyleDto));

        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Parsed as a decimal, so a non-numeric version attribute makes deserialization fail.
        /// </summary>
        [XmlAttribute("version")]
        public decimal Version { get; set; }

        [XmlAttribute("displayName")]
        public string DisplayName { get; set; }

        [XmlAttribute("parent")]
        public string Parent { get; set; }
        [XmlAttribute("builtInStyle")]
        public bool IsBuiltInStyle { get; set; }

        /// <summary>
        /// Name "house" with version 1.5 gives "house.1.5". Interpolation uses the current culture,
        /// so the decimal separator can differ, for example "house.1,5".
        /// </summary>
        [XmlIgnore]
        public string Key => $"{Name}.{Version}";

        /// <summary>
        /// With XmlElement on a list, the StyleItem elements repeat directly under style with no
        /// wrapper element. The getter creates the list on demand, so Items is never null for
        /// callers or for the serializer appending to it.
        /// </summary>
        [XmlElement("StyleItem")]
        public List<Cloud3StyleItemDto> Items { get => this.items ?? (this.items = new List<Cloud3StyleItemDto>()); set => items = value; }

        private List<Cloud3StyleItemDto> items;
    }

    /// <summary>
    /// One rule as stored in the old cloud XML, field for field with the legacy item's names.
    /// </summary>
    public class Cloud3StyleItemDto
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public Cloud3StyleItemDto()
        {
            // Same construction tracing as the style DTO, with exceptions logged and rethrown.
            logger.TraceEnter("Constructor", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception ex)
            {
                logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Logger adaptor for this class.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(Cloud3StyleItemDto));

        /// <summary>
        /// The Cloud3 style item's UniqueId.
        /// </summary>
        [XmlElement("uniqueID")]
        public int UniqueId { get; set; }

        /// <summary>
        /// The search for text. This may be an empty string if the intention is to remove the replace target from the text.
        /// </summary>
        [XmlElement("searchFor")]
        public string SearchFor { get; set; }

        /// <summary>
        /// The replacement text. This may be an empty string if the intention is to remove the search for from the text.
        /// </summary>
        [XmlElement("replaceWith")]
        public string ReplaceWith { get; set; }
        [XmlElement("ignoreWord")]
        public bool IgnoreWord { get; set; }
        [XmlElement("styleRule_Description")]
        public string StyleRuleDescription { get; set; }
        [XmlElement("styleRule_PreferenceName")]
        public string StyleRulePreferenceName { get; set; }
        [XmlElement("styleRule_PreferenceID")]
        public int StyleRulePreferenceId { get; set; }
        [XmlElement("wordComment")]
        public string WordComment { get; set; }
        [XmlElement("testName")]
        public string TestName { get; set; }
        [XmlElement("testNumber")]
        public int TestNumber { get; set; }
        [XmlElement("caseSensitive")]
        public bool CaseSensitive { get; set; }
        [XmlElement("reportDescription")]
        public string ReportDescription { get; set; }
        [XmlElement("sectionToDisplay")]
        public string SectionToDisplay { get; set; }
        [XmlElement("hidden")]
        public bool Hidden { get; set; }
    }
}
