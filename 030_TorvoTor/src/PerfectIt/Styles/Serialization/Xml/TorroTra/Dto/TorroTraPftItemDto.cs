/*
 * Carries one style rule between the XML form handled by XmlSerializer and the legacy StyleItem
 * model. Each public property is bound to one child element through its XmlElement name, so the
 * serializer fills the properties straight from element text. ToStyleItem and FromStyleItem copy
 * the same fourteen values across in opposite directions, so the two methods must be kept in step.
 */
using System.Xml.Serialization;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra.Dto
{
    public class TorroTraPftItemDto
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TorroTraPftItemDto));

        /// <summary>
        /// XmlSerializer creates instances through this public parameterless constructor before it
        /// sets any property. The body only records a trace entry.
        /// </summary>
        public TorroTraPftItemDto()
        {
            using (Log.TraceFunction("::TorroTraPftItemDto"))
            {
            }
        }

        /// <summary>
        /// The element names follow the file's own casing and underscores, not the property names.
        /// A property can be renamed freely, but changing one of these strings stops that element
        /// from being read. An element missing from the XML leaves its property at the default: 0,
        /// false or null.
        /// </summary>
        [XmlElement("uniqueID")]
        public int UniqueId { get; set; }
        [XmlElement("searchFor")]
        public string SearchFor { get; set; }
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

        /// <summary>
        /// Builds a new StyleItem with every property copied one-to-one. Strings are shared by
        /// reference, and null values pass through unchanged. A property added to this class must
        /// also be added here and in FromStyleItem, or its value is dropped during conversion.
        /// </summary>
        public StyleItem ToStyleItem()
        {
            using (Log.TraceFunction())
            {
                var styleItem = new StyleItem
                {
                    UniqueId = UniqueId,
                    SearchFor = SearchFor,
                    ReplaceWith = ReplaceWith,
                    IgnoreWord = IgnoreWord,
                    StyleRuleDescription = StyleRuleDescription,
                    StyleRulePreferenceName = StyleRulePreferenceName,
                    StyleRulePreferenceId = StyleRulePreferenceId,
                    WordComment = WordComment,
                    TestName = TestName,
                    TestNumber = TestNumber,
                    CaseSensitive = CaseSensitive,
                    ReportDescription = ReportDescription,
                    SectionToDisplay = SectionToDisplay,
                    Hidden = Hidden
                };
                return styleItem;
            }
        }    

        /// <summary>
        /// This is the reverse of ToStyleItem, field for field. styleItem must not be null, because
        /// each member is read from it directly.
        /// </summary>
        public static TorroTraPftItemDto FromStyleItem(StyleItem styleItem)
        {
            using (Log.TraceFunction("::FromStyleItem", ("styleItem", styleItem)))
            {
                var item = new TorroTraPftItemDto
                {
                    UniqueId = styleItem.UniqueId,
                    SearchFor = styleItem.SearchFor,
                    ReplaceWith = styleItem.ReplaceWith,
                    IgnoreWord = styleItem.IgnoreWord,
                    StyleRuleDescription = styleItem.StyleRuleDescription,
                    StyleRulePreferenceName = styleItem.StyleRulePreferenceName,
                    StyleRulePreferenceId = styleItem.StyleRulePreferenceId,
                    WordComment = styleItem.WordComment,
                    TestName = styleItem.TestName,
                    TestNumber = styleItem.TestNumber,
                    CaseSensitive = styleItem.CaseSensitive,
                    ReportDescription = styleItem.ReportDescription,
                    SectionToDisplay = styleItem.SectionToDisplay,
                    Hidden = styleItem.Hidden
                };
                return item;
            }
        }
    }
}
