/*
 * Defines the shapes that XmlSerializer reads and writes for style files, mapping each property to
 * a fixed element or attribute name. There are three style layouts. The first holds an
 * unserialized name and version plus a list of rule items. The second is a root "style" element
 * with name and edition attributes and a text "data" element. The third carries name, version and
 * description attributes and a list of choice items, each stored entirely as attributes.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorvoTor.PerfectIt.Core.Styles.Dto
{
    public class TorroTraStyleDto
    {
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(TorroTraStyleDto));

        private List<TorroTraStyleItemDto> _items;
        private string _name;
        private decimal _version;

        /// <summary>
        /// Name and Version are marked XmlIgnore, so only Items comes from XML; after
        /// deserialization these two keep null and 0 until code sets them.
        /// </summary>
        [XmlIgnore()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlIgnore()]
        public decimal Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public List<TorroTraStyleItemDto> Items
        {
            get
            {
                // The getter never returns null: a null, including one assigned through the
                // setter, is replaced by a new empty list on the next read. With no XmlElement
                // attribute, the list is written inside an "Items" wrapper element.
                if (_items == null)
                    _items = new List<TorroTraStyleItemDto>();
                return _items;
            }
            set { _items = value; }
        }
    }
    /// <summary>
    /// Each property maps to a child element whose name is fixed by its attribute, not by the
    /// property name (TestNumber reads "testNumber" into _testId). Renaming a property is harmless,
    /// but changing an attribute string stops existing files from loading that value.
    /// </summary>
    public class TorroTraStyleItemDto
    {
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(TorroTraStyleItemDto));

        private int _uniqueId;
        private string _searchFor;
        private string _replaceWith;
        private bool _ignoreWord;
        private string _desscription;
        private string _preferenceName;
        private int _preferenceId;
        private string _wordComment;
        private string _testName;
        private int _testId;
        private bool _caseSensitive;
        private string _reportDescription;
        private string _sectionToDisplay;
        private bool _hiddin;

        [XmlElement("uniqueID")]
        public int UniqueId
        {
            get { return _uniqueId; }
            set { _uniqueId = value; }
        }

        [XmlElement("searchFor")]
        public string SearchFor
        {
            get { return _searchFor; }
            set { _searchFor = value; }
        }

        [XmlElement("replaceWith")]
        public string ReplaceWith
        {
            get { return _replaceWith; }
            set { _replaceWith = value; }
        }

        [XmlElement("ignoreWord")]
        public bool IgnoreWord
        {
            get { return _ignoreWord; }
            set { _ignoreWord = value; }
        }

        /// <summary>
        /// The element name keeps the "styleRule_" prefix, so XML must use "styleRule_Description",
        /// not "description".
        /// </summary>
        [XmlElement("styleRule_Description")]
        public string StyleRuleDescription
        {
            get { return _desscription; }
            set { _desscription = value; }
        }

        [XmlElement("styleRule_PreferenceName")]
        public string StyleRulePreferenceName
        {
            get { return _preferenceName; }
            set { _preferenceName = value; }
        }

        [XmlElement("styleRule_PreferenceID")]
        public int StyleRulePreferenceId
        {
            get { return _preferenceId; }
            set { _preferenceId = value; }
        }

        [XmlElement("wordComment")]
        public string WordComment
        {
            get { return _wordComment; }
            set { _wordComment = value; }
        }

        [XmlElement("testName")]
        public string TestName
        {
            get { return _testName; }
            set { _testName = value; }
        }

        [XmlElement("testNumber")]
        public int TestNumber
        {
            get { return _testId; }
            set { _testId = value; }
        }

        [XmlElement("caseSensitive")]
        public bool CaseSensitive
        {
            get { return _caseSensitive; }
            set { _caseSensitive = value; }
        }

        [XmlElement("reportDescription")]
        public string ReportDescription
        {
            get { return _reportDescription; }
            set { _reportDescription = value; }
        }

        [XmlElement("sectionToDisplay")]
        public string SectionToDisplay
        {
            get { return _sectionToDisplay; }
            set { _sectionToDisplay = value; }
        }

        [XmlElement("hidden")]
        public bool Hidden
        {
            get { return _hiddin; }
            set { _hiddin = value; }
        }
    }
    /// <summary>
    /// The root element must be named "style". The data element's text content is kept as one
    /// unparsed string.
    /// </summary>
    [XmlRoot("style")]
    public class PerfectIt4StyleDto
    {
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(PerfectIt4StyleDto));

        private string _name;
        private decimal _edition;
        private string _data;

        [XmlAttribute("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Edition is parsed as an XML decimal, so "4.5" loads as 4.5 whatever the culture;
        /// non-numeric text makes deserialization throw.
        /// </summary>
        [XmlAttribute("edition")]
        public decimal Edition
        {
            get { return _edition; }
            set { _edition = value; }
        }

        [XmlElement("data")]
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    /// <summary>
    /// Every value here is an attribute. A missing attribute leaves null for strings and false for
    /// bools, and bool attributes accept XML booleans such as "true" or "1".
    /// </summary>
    public class UniversalChoiceItemDto
    {
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(UniversalChoiceItemDto));

        [XmlAttribute("check")]
        public string Check
        {
            get;
            set;
        }

        [XmlAttribute("preference")]
        public string Preference
        {
            get;
            set;
        }

        [XmlAttribute("search")]
        public string Search
        {
            get;
            set;
        }

        [XmlAttribute("advice")]
        public string Advice
        {
            get;
            set;
        }

        [XmlAttribute("url")]
        public string Url
        {
            get;
            set;
        }

        [XmlAttribute("ignore")]
        public bool Ignore
        {
            get;
            set;
        }

        [XmlAttribute("source")]
        public string Source
        {
            get;
            set;
        }

        /// <summary>
        /// The hyphenated names must match exactly: "case-sensitive-search" and
        /// "case-sensitive-preference" are two separate flags.
        /// </summary>
        [XmlAttribute("case-sensitive-search")]
        public bool CaseSensitiveSearch
        {
            get;
            set;
        }

        [XmlAttribute("case-sensitive-preference")]
        public bool CaseSensitivePreference
        {
            get;
            set;
        }

        [XmlAttribute("plural")]
        public bool Plural
        {
            get;
            set;
        }

        [XmlAttribute("italics")]
        public bool Italics
        {
            get;
            set;
        }
    }
    public class UniversalStyleDto
    {
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(UniversalStyleDto));

        private List<UniversalChoiceItemDto> _choices;

        [XmlAttribute("name")]
        public string Name
        {
            get;
            set;
        }

        [XmlAttribute("version")]
        public decimal Version
        {
            get;
            set;
        }

        [XmlAttribute("description")]
        public string Description
        {
            get;
            set;
        }

        [XmlIgnore()]
        public string Key
        {
            // Key is computed and never serialized. Name "House" with Version 1.2 gives
            // "House-1.2", but string.Format uses the current culture, so a comma-decimal culture
            // gives "House-1,2". A null Name gives "-1.2".
            get { return string.Format("{0}-{1}", Name, Version); }
        }
        /// <summary>
        /// XmlElement on a list drops the wrapper, so each choice is a repeated "choices" element
        /// directly under the style element. The getter replaces null with an empty list, as Items
        /// does.
        /// </summary>
        [XmlElement("choices")]
        public List<UniversalChoiceItemDto> Choices
        {
            get
            {
                if (_choices == null)
                    _choices = new List<UniversalChoiceItemDto>();
                return _choices;
            }
            set { _choices = value;}
        }
    }
}
