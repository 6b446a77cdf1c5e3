/*
 * Holds one row of a CSV style sheet as a mutable DTO and converts it to and from the core
 * StyleItem model. FromStyleItem flattens a StyleItem into the row's string and nullable-boolean
 * columns, and ToStyleItem parses those columns back, using the CheckTypes catalogue to resolve
 * test numbers and display sections. Two values are packed into other columns in both directions:
 * an exclude term travels in SearchFor with IgnoreWord set, and a custom style check's test number
 * travels in ReplaceWith. The ShouldSerialize methods let columns that FromStyleItem leaves null
 * stay out of the output.
 */
using System;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto
{
    public class CsvStyleItemDto
    {
        private string uniqueId;
        private StyleRuleType styleRuleType;
        private string checkType;
        private string choiceGroupName;
        private string choiceGroupDescription;
        private string searchFor;
        private string replaceWith;
        private string excludeTerm;
        private string wordComment;
        private string detailedExplanation;
        private string exceptFor;
        private string exceptBefore;
        private string exceptAfter;
        /// <summary>
        /// The six flags are nullable so a missing cell can be told apart from false; ToStyleItem
        /// reads null as false for both case flags and as true for ShowInEditor.
        /// </summary>
        private bool? caseSensitiveFind;
        private bool? caseSensitiveReplace;
        private bool? checkPluralWithSAsWell;
        private bool? checkOtherEndings;
        private bool? useRegexVersion;
        private bool? showInEditor;
        private string styleOption;
        private string alternativeStyleOption;
        private string stylePreference;
        private string perfectItCannotCheck;
        private string notes;
        private string privateNotes;
        private string source;
        /// <summary>
        /// Shared tracer; each method opens a trace scope with using var, which closes when the
        /// method returns.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(CsvStyleItemDto));

        /// <summary>
        /// Starts every flag at a definite value, with ShowInEditor true, so a row whose flag cells
        /// are never set still converts to a visible, case-insensitive rule.
        /// </summary>
        public CsvStyleItemDto()
        {
            using var tracer = Logger.Trace();
            caseSensitiveFind = false;
            caseSensitiveReplace = false;
            checkPluralWithSAsWell = false;
            checkOtherEndings = false;
            useRegexVersion = false;
            showInEditor = true;
        }

        public string UniqueId
        {
            get
            {
                return uniqueId;
            }
            set
            {
                uniqueId = value;
            }
        }
        
        public StyleRuleType StyleRuleType
        {
            get
            {
                return styleRuleType;
            }
            set
            {
                styleRuleType = value;
            }
        }
        
        public string CheckType
        {
            get
            {
                return checkType;
            }
            set
            {
                checkType = value;
            }
        }
        
        public string ChoiceGroupName
        {
            get
            {
                return choiceGroupName;
            }
            set
            {
                choiceGroupName = value;
            }
        }
        
        public string ChoiceGroupDescription
        {
            get
            {
                return choiceGroupDescription;
            }
            set
            {
                choiceGroupDescription = value;
            }
        }
        
        public string SearchFor
        {
            get
            {
                return searchFor;
            }
            set
            {
                searchFor = value;
            }
        }
        
        public string ReplaceWith
        {
            get
            {
                return replaceWith;
            }
            set
            {
                replaceWith = value;
            }
        }
        
        public string ExcludeTerm
        {
            get
            {
                return excludeTerm;
            }
            set
            {
                excludeTerm = value;
            }
        }
        
        public string WordComment
        {
            get
            {
                return wordComment;
            }
            set
            {
                wordComment = value;
            }
        }
        
        public string DetailedExplanation
        {
            get
            {
                return detailedExplanation;
            }
            set
            {
                detailedExplanation = value;
            }
        }
        
        public string ExceptFor
        {
            get
            {
                return exceptFor;
            }
            set
            {
                exceptFor = value;
            }
        }
        
        public string ExceptBefore
        {
            get
            {
                return exceptBefore;
            }
            set
            {
                exceptBefore = value;
            }
        }
        
        public string ExceptAfter
        {
            get
            {
                return exceptAfter;
            }
            set
            {
                exceptAfter = value;
            }
        }
        
        public bool? CaseSensitiveFind
        {
            get
            {
                return caseSensitiveFind;
            }
            set
            {
                caseSensitiveFind = value;
            }
        }
        
        public bool? CaseSensitiveReplace
        {
            get
            {
                return caseSensitiveReplace;
            }
            set
            {
                caseSensitiveReplace = value;
            }
        }
        
        public bool? CheckPluralWithSAsWell
        {
            get
            {
                return checkPluralWithSAsWell;
            }
            set
            {
                checkPluralWithSAsWell = value;
            }
        }
        
        public bool? CheckOtherEndings
        {
            get
            {
                return checkOtherEndings;
            }
            set
            {
                checkOtherEndings = value;
            }
        }
        
        public bool? UseRegexVersion
        {
            get
            {
                return useRegexVersion;
            }
            set
            {
                useRegexVersion = value;
            }
        }
        
        public bool? ShowInEditor
        {
            get
            {
                return showInEditor;
            }
            set
            {
                showInEditor = value;
            }
        }
        
        public string StyleOption
        {
            get
            {
                return styleOption;
            }
            set
            {
                styleOption = value;
            }
        }
        
        public string AlternativeStyleOption
        {
            get
            {
                return alternativeStyleOption;
            }
            set
            {
                alternativeStyleOption = value;
            }
        }
        
        public string StylePreference
        {
            get
            {
                return stylePreference;
            }
            set
            {
                stylePreference = value;
            }
        }
        
        public string PerfectItCannotCheck
        {
            get
            {
                return perfectItCannotCheck;
            }
            set
            {
                perfectItCannotCheck = value;
            }
        }
        
        public string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
            }
        }
        
        public string PrivateNotes
        {
            get
            {
                return privateNotes;
            }
            set
            {
                privateNotes = value;
            }
        }
        
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }
        
        /// <summary>
        /// Builds a one-line summary for logs; search-and-replace rules show SearchFor/ReplaceWith,
        /// every other rule type shows StyleOption/AlternativeStyleOption in that slot, e.g.
        /// "Spelling - SearchAndReplace - colour/color - note".
        /// </summary>
        public override string ToString()
        {
            using var tracer = Logger.Trace();
            
            switch (StyleRuleType)
            {
                case StyleRuleType.SearchAndReplace:
                    return string.Format("{0} - {1} - {2}/{3} - {4}", CheckType, StyleRuleType, SearchFor, ReplaceWith, WordComment);
                default:
                    return string.Format("{0} - {1} - {2}/{3} - {4}", CheckType, StyleRuleType, StyleOption, AlternativeStyleOption, WordComment);
            }
        }
        
        /// <summary>
        /// Rebuilds the core StyleItem from the columns. UniqueId falls back to 0 on bad text, but
        /// a non-numeric StylePreference, or a non-numeric ReplaceWith when StyleOption is a GUID,
        /// makes the integer parse throw.
        /// </summary>
        public StyleItem ToStyleItem()
        {
            using var tracer = Logger.Trace();
            // parseInt yields None for null or non-numeric text, so "42" gives 42 and "abc" or an
            // empty cell gives 0.
            var uniqueId = parseInt(UniqueId).IfNone(0);
            // FromStyleItem stores a custom style check's TestNumber in ReplaceWith; when
            // StyleOption holds a GUID this reads it back from there, otherwise the number comes
            // from the CheckType name.
            var testNumber = TextAdjuster.IsGuid(StyleOption) ? int.Parse(ReplaceWith) : GetTestNumber(CheckType);

            // An empty StylePreference maps to preference id 0, and an unknown CheckType falls
            // back to CheckType.Empty before the rule type picks the display section. A non-empty
            // ExcludeTerm wins over SearchFor and marks the item as an ignored word; ReplaceWith
            // is nulled in the GUID case because that cell held the test number. CaseSensitive is
            // set if either case flag is true.
            return new StyleItem()
            {
                UniqueId = uniqueId,
                TestName = CheckType,
                TestNumber = testNumber,
                StyleRuleDescription = StyleOption,
                StyleRulePreferenceId = Convert.ToInt32(!string.IsNullOrEmpty(StylePreference) ? StylePreference : "0"),
                StyleRulePreferenceName = AlternativeStyleOption,
                SectionToDisplay = CheckTypes.GetByDisplayName(CheckType).IfNone(global::TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty).Apply(ct => StyleRuleType.GetSectionToDisplay(ct)),
                IgnoreWord = !string.IsNullOrEmpty(ExcludeTerm),
                SearchFor = !string.IsNullOrEmpty(ExcludeTerm) ? ExcludeTerm : SearchFor,
                ReplaceWith = TextAdjuster.IsGuid(StyleOption) ? null : ReplaceWith,
                CaseSensitive = CaseSensitiveFind == true || CaseSensitiveReplace == true,
                Hidden = !(ShowInEditor ?? true),
                ReportDescription = Notes,
                WordComment = WordComment
            };
        }

        /// <summary>
        /// Maps a check's display name to its numeric id: the literal name "*Style*" is
        /// special-cased to 57, a name found in CheckTypes gives that entry's Id, and any other
        /// name gives 0.
        /// </summary>
        private static int GetTestNumber(string testName)
        {
            if (testName == "*Style*")
                return 57;

            return CheckTypes.GetByDisplayName(testName)
                .Match(ct => (int)ct.Id, () => 0);
        }

        /// <summary>
        /// Flattens a StyleItem into a row, the reverse of ToStyleItem: an ignored word goes to
        /// ExcludeTerm with SearchFor left empty, the single CaseSensitive flag is copied to both
        /// case columns, and a custom style check puts its TestNumber in ReplaceWith.
        /// StylePreference is always numeric text here, so ToStyleItem can parse it back.
        /// DetailedExplanation, PerfectItCannotCheck, PrivateNotes and Source stay null, so their
        /// ShouldSerialize methods return false.
        /// </summary>
        public static CsvStyleItemDto FromStyleItem(StyleItem value)
        {
            using var tracer = Logger.Trace(("value", value));

            return new CsvStyleItemDto
            {
                UniqueId = value.UniqueId.ToString(),
                StyleRuleType = StyleRuleTypeExtensions.GetStyleRuleType(value),
                CheckType = value.TestName,
                StyleOption = value.StyleRuleDescription,
                StylePreference = value.StyleRulePreferenceId.ToString(),
                AlternativeStyleOption = value.StyleRulePreferenceName,
                ExcludeTerm = value.IgnoreWord ? value.SearchFor : string.Empty,
                SearchFor = value.IgnoreWord ? string.Empty : value.SearchFor,
                CaseSensitiveFind = value.CaseSensitive,
                CaseSensitiveReplace = value.CaseSensitive,
                ReplaceWith = value.IsStyleCustomCheck() ? value.TestNumber.ToString() : value.ReplaceWith,
                ShowInEditor = !value.Hidden,
                Notes = value.ReportDescription,
                WordComment = value.WordComment,
                CheckPluralWithSAsWell = false,
                CheckOtherEndings = false,
                UseRegexVersion = false
            };
        }

        /// <summary>
        /// Follows the ShouldSerialize{Property} pattern: a serializer that honours it writes the
        /// column only when this returns true, here whenever the value is not null, so an empty
        /// string is still written.
        /// </summary>
        public bool ShouldSerializePerfectItCannotCheck()
        {
            using var tracer = Logger.Trace();
            
            return PerfectItCannotCheck != null;
        }

        /// <summary>
        /// This and the two methods below apply the same null test to their own column.
        /// </summary>
        public bool ShouldSerializeDetailedExplanation()
        {
            using var tracer = Logger.Trace();
            
            return DetailedExplanation != null;
        }

        public bool ShouldSerializePrivateNotes()
        {
            using var tracer = Logger.Trace();
            
            return PrivateNotes != null;
        }

        public bool ShouldSerializeSource()
        {
            using var tracer = Logger.Trace();
            
            return Source != null;
        }
    }
}
