using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// An individual issue record within the core world.  This serves as a bridge to the WPF world
    /// </summary>
    /// <remarks>Does not have to be in an immutable record because the WPF world must have individual objects or binding breaks down.</remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    public sealed class Issue : IEquatable<Issue>, IComparable<Issue>
    {
        /// <summary>
        /// These backing fields start out null. The properties create an empty list on first read,
        /// so callers never see null.
        /// </summary>
        private IList<Location> mainLocations;
        private IList<Location> reverseLocations;
        private IList<Location> extraMainLocations;
        private IList<Location> extraReverseLocations;
        private List<int> paragraphNumbers;

        /// <summary>
        /// Description of the answer choices. For SS tests on non-year. Good authorship: Pronouns (all gender | gender neutral). = 0 for others.
        /// </summary>
        public string DescriptionOfAnswers { get; set; }

        /// <summary>
        /// A custom description of the bespoke search including the initial text of the search as per the portal.
        /// </summary>
        public string BespokeDefinitionText { get; set; } = string.Empty;

        /// <summary>
        /// An alternative description override for the check.
        /// </summary>
        public string CheckDescriptionOverride { get; set; }

        /// <summary>
        /// The index for the current location highlighted.
        /// </summary>
        public int ActiveMainLocation { get; set; }

        /// <summary>
        /// The index for the current reverse location highlighted.
        /// </summary>
        public int ActiveReverseLocation { get; set; }

        /// <summary>
        /// The index for the current extra main location highlighted.
        /// </summary>
        public int ActiveExtraMainLocation { get; set; }

        /// <summary>
        /// The index for the current extra reverse location highlighted.
        /// </summary>
        public int ActiveExtraReverseLocation { get; set; }

        /// <summary>
        /// Whether the check should run on the reverse search.
        /// </summary>
        public bool CheckReverse { get; set; }

        /// <summary>
        /// The regular expression pattern used for the current issue.
        /// </summary>
        public string RegexPattern { get; set; }

        /// <summary>
        /// The number of main locations.
        /// </summary>
        public int MainLocationsCount { get; set; }

        /// <summary>
        /// The number of reverse locations.
        /// </summary>
        public int ReverseLocationsCount { get; set; }

        /// <summary>
        /// The toggle status of the whole issue.
        /// </summary>
        public bool ResultIsFound { get; set; }

        /// <summary>
        /// The Ignore group number for the current issue.
        /// </summary>
        public int GroupNumber { get; set; }

        /// <summary>
        /// The Classic group number for the current issue.
        /// </summary>
        public int ClassicGroupNumber { get; set; }

        /// <summary>
        /// The text found from searches in the document.
        /// </summary>
        public string MainTextFound { get; set; }

        /// <summary>
        /// Uppercase version of the text found from searches in the document.
        /// </summary>
        public string MainTextFoundUCase { get; set; }

        /// <summary>
        /// The text found from the reverse searches in the document.
        /// </summary>
        public string ReverseTextFound { get; set; }

        /// <summary>
        /// Uppercase version of the text found from searches in the document.
        /// </summary>
        public string ReverseTextFoundUCase { get; set; }

        /// <summary>
        /// The extra text found from searches in the document.
        /// </summary>
        public string ExtraTextFound { get; set; }

        /// <summary>
        /// A summary of the result.
        /// </summary>
        public string ResultSummary { get; set; }

        /// <summary>
        /// A tip for how to resolve the issue relating to the text.
        /// </summary>
        public string StyleTip { get; set; }

        /// <summary>
        /// An optional detailed explanation.
        /// </summary>
        public ParsedDetailedExplanation DetailedExplanation { get; set; }

        /// <summary>
        /// A description of the exceptions for text matched in the search.
        /// </summary>
        public string ExceptForText { get; set; }

        /// <summary>
        /// The type of the issue found.
        /// </summary>
        public int ClassificationOfType { get; set; }

        /// <summary>
        /// The text of the paragraph striped down to cell of index 2 as originally.
        /// </summary>
        public string[] ParagraphText { get; set; }

        /// <summary>
        /// The punctuation format code for the current item, this is used for bullet points.
        /// </summary>
        public FinalPunctuation PunctuationFormatCodeOfCurrentItem { get; set; }

        /// <summary>
        /// The punctuation format code for the group, this is used for bullet points.
        /// </summary>
        public FinalPunctuation PunctuationFormatCodeOfGroup { get; set; }

        /// <summary>
        ///The punctuation format code for in the style sheet, this is used for bullet points. 
        /// </summary>
        public FinalPunctuation PunctuationFormatCodeInStyleSheet { get; set; }

        /// <summary>
        /// Whether to use case sensitive search.
        /// </summary>
        public bool CaseSensitive { get; set; }

        /// <summary>
        /// Whether to search for the term of within a fix term.
        /// </summary>
        public bool SearchWordWithinFix { get; set; }

        /// <summary>
        /// Verification text for the issue.
        /// </summary>
        public string Verification { get; set; }

        /// <summary>
        /// Whether this is a bespoke search and not an LG test.
        /// </summary>
        public bool Bespoke { get; set; }

        /// <summary>
        /// Whether to check for the after text.
        /// </summary>
        public bool CheckAfterForText { get; set; }

        /// <summary>
        /// Whether to check for the text before.
        /// </summary>
        public bool CheckBeforeForText { get; set; }

        /// <summary>
        /// Whether to match case.
        /// </summary>
        public bool MatchingCase { get; set; }

        /// <summary>
        /// Whether to allow added possivie.
        /// </summary>
        public bool AllowApostropheOrS { get; set; }

        /// <summary>
        /// Whether all of the main locations start with caps.
        /// </summary>
        public bool MainAllStartCaps { get; set; }

        /// <summary>
        /// Where all the reverse locations start with caps.
        /// </summary>
        public bool ReverseAllStartCaps { get; set; }

        /// <summary>
        /// The total number of attribute pairs in the main term for this issue.
        /// </summary>
        public int CountInternalPhrases { get; set; }

        /// <summary>
        /// The position of the current internal attribute pair found in the main term.
        /// </summary>
        public string InternalPhrases { get; set; }

        /// <summary>
        /// Internal phrases in caps.
        /// </summary>
        public string PhrasesInCaps { get; set; }

        /// <summary>
        /// Abbreviation text.
        /// </summary>
        public string AbbreviationText { get; set; }

        /// <summary>
        /// Definition text.
        /// </summary>
        public string DefinitionText { get; set; }

        /// <summary>
        /// All definitions.
        /// </summary>
        public string AllDefinitions { get; set; }

        /// <summary>
        /// Second definition text.
        /// </summary>
        public string SecondDefinitionText { get; set; }

        /// <summary>
        /// Whether the order of the terms can change.
        /// </summary>
        public bool AbbreviationTermOrderWhenFixed { get; set; }

        /// <summary>
        /// Text that has matched at the start of the Wildcard.
        /// </summary>
        public string PrefixText { get; set; }

        /// <summary>
        /// An example for the relating the search term, for example US heading style referencing.
        /// </summary>
        public string Examples { get; set; }

        /// <summary>
        /// A reverse example for the relating the search term, for example US heading style referencing.
        /// </summary>
        public string ReverseExamples { get; set; }

        /// <summary>
        /// The root word for the relating to the search term.
        /// </summary>
        public string RootWord { get; set; }

        /// <summary>
        /// The reverse root word for the relating to the search term.
        /// </summary>
        public string ReverseRootWord { get; set; }

        /// <summary>
        /// Personal titles relating to the search term.
        /// </summary>
        public string PersonalTitles { get; set; }

        /// <summary>
        /// The data for the baycode actions, must be JSON.
        /// </summary>
        public string FineTuningData { get; set; }

        /// <summary>
        /// The fix code for the current issue.
        /// </summary>
        public int FixCode { get; set; }

        /// <summary>
        /// The reverse fix code for the current issue.
        /// </summary>
        public int ReverseFixCode { get; set; }

        /// <summary>
        /// The wildcard fix term, including formatting tags.
        /// </summary>
        public string WildcardFixTermIncludingFormatting { get; set; }

        /// <summary>
        /// A description of the values in the Wildcard fix term.
        /// </summary>
        public string DescriptionOfWildcardPattern { get; set; }

        /// <summary>
        /// Terms that will never match.
        /// </summary>
        public string DoNotMatch { get; set; }

        /// <summary>
        /// The main locations of the issue.
        /// </summary>
        public IList<Location> MainLocations
        {
            // Assigning null is allowed. The next read then replaces it with a new empty list, and
            // that is what callers get.
            get => mainLocations ?? (mainLocations = new List<Location>());
            set => mainLocations = value;
        }

        /// <summary>
        /// The reverse locations of the issue.
        /// </summary>
        public IList<Location> ReverseLocations
        {
            // Behaves the same way as MainLocations: it never returns null and creates its list on
            // first read.
            get => reverseLocations ?? (reverseLocations = new List<Location>());
            set => reverseLocations = value;
        }

        /// <summary>
        /// The extra main locations of the issue.
        /// </summary>
        public IList<Location> ExtraMainLocations
        {
            // Creates its list on first read, so code that only reads this property still gets an
            // empty list rather than null.
            get => extraMainLocations ?? (extraMainLocations = new List<Location>());
            set => extraMainLocations = value;
        }

        /// <summary>
        /// The extra reverse locations of the issue.
        /// </summary>
        public IList<Location> ExtraReverseLocations
        {
            // The lazy list means that reading this property on an Issue created by a serialiser
            // gives an empty list, not null.
            get => extraReverseLocations ?? (extraReverseLocations = new List<Location>());
            set => extraReverseLocations = value;
        }

        /// <summary>
        /// The list of paragraphs which have the locations of this issue in them.
        /// </summary>
        public List<int> ParagraphNumbers
        {
            // ReverseLocationsCount and MainLocationsCount are separate properties that this code
            // does not keep in step with the lists.
            get => paragraphNumbers ?? (paragraphNumbers = new List<int>());
            set => paragraphNumbers = value;
        }

        /// <summary>
        /// Default top option button text.
        /// </summary>
        public string DefaultTopOptionButtonText { get; set; }

        /// <summary>
        /// Default bottom option button text.
        /// </summary>
        public string DefaultBottomOptionButtonText { get; set; }

        /// <summary>
        /// The count of the number of main text entities found by each of the searches relating to the
        /// issue revised to include the case of not found condition issues.
        /// </summary>
        public int MainSearchCount { get; set; }

        /// <summary>
        /// As above - Revised to count the nth occurrence if this is not the first
        /// </summary>
        public int ReverseSearchCount { get; set; }

        /// <summary>
        /// Check Name overrides <see cref="CheckType.Name"/> property if provided.
        /// </summary>
        public string CheckNameOverride { get; set; }

        /// <summary>
        /// The test type enumerator.
        /// </summary>
        public CheckType TestType { get; set; }

        /// <inheritdoc />
        public override int GetHashCode() => RecordType<Issue>.Hash(this);

        /// <inheritdoc />
        public override bool Equals(object obj) => RecordType<Issue>.Equality(this, obj);

        /// <inheritdoc />
        public bool Equals(Issue other) => RecordType<Issue>.EqualityTyped(this, other);

        /// <inheritdoc />
        public int CompareTo(Issue other) => RecordType<Issue>.Compare(this, other);

        /// <inheritdoc />
        public static bool operator ==(Issue x, Issue y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <inheritdoc />
        public static bool operator !=(Issue x, Issue y) => !(x == y);

        /// <inheritdoc />
        public static bool operator >(Issue x, Issue y)
        {
            // Equal references, including both being null, are never greater than each other.
            if (ReferenceEquals(x, y)) return false;

            // A null left side is never greater. A non-null left side with a null right side is
            // passed to CompareTo.
            return !(x is null) && x.CompareTo(y) > 0;
        }

        /// <inheritdoc />
        public static bool operator <(Issue x, Issue y)
        {
            // When both sides are the same reference or both are null, the result is false.
            if (ReferenceEquals(x, y)) return false;

            // Null sorts before any non-null Issue. The || short-circuits, so CompareTo is never
            // called on a null x.
            return x is null && !(y is null) || x.CompareTo(y) < 0;
        }

        /// <inheritdoc />
        public static bool operator >=(Issue x, Issue y) => ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

        /// <inheritdoc />
        public static bool operator <=(Issue x, Issue y) => ReferenceEquals(x, y) || x is null && !(y is null) ||
            !(x.CompareTo(y) > 0);

        /// <summary>
        /// <see href="http://www.newtonsoft.com/json/help/html/ConditionalProperties.htm#ConventionsConditionalProperties">Conditional Property Serialization</see>
        /// </summary>
        public bool ShouldSerializeCheckNameOverride() => !string.IsNullOrEmpty(CheckNameOverride);

        /// <summary>
        /// <see href="http://www.newtonsoft.com/json/help/html/ConditionalProperties.htm#ConventionsConditionalProperties">Conditional Property Serialization</see>
        /// </summary>
        public bool ShouldSerializeCheckDescriptionOverride() => !string.IsNullOrEmpty(CheckDescriptionOverride);

        /// <summary>
        /// <see href="http://www.newtonsoft.com/json/help/html/ConditionalProperties.htm#ConventionsConditionalProperties">Conditional Property Serialization</see>
        /// </summary>
        public bool ShouldSerializeDetailedExplanation() => DetailedExplanation != null && !DetailedExplanation.IsEmpty();
    }
}
