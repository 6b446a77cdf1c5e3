/*
 * Mutable record of one finding from a check. It holds the check type, the text found on the main
 * and reverse sides, fix codes, explanation text and lists of locations. The four location lists
 * and the paragraph-number list are created on first read, so callers may add to them without a
 * null check. Equality, hashing and ordering come from LanguageExt's RecordType, which compares
 * field by field, and the comparison operators build on those results. The ShouldSerialize methods
 * follow the serializer naming convention that leaves a property out of the output when the method
 * returns false.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using LanguageExt;
    using System;
    using System.Collections.Generic;

    public sealed class Issue : IEquatable<Issue>, IComparable<Issue>
    {
        /// <summary>
        /// These backing fields stay null until the matching property is read. Assigning null
        /// through a setter returns a field to that state, and the next read creates a new empty
        /// list.
        /// </summary>
        private IList<Location> mainLocations;
        private IList<Location> reverseLocations;
        private IList<Location> extraMainLocations;
        private IList<Location> extraReverseLocations;
        private List<int> paragraphNumbers;

        public string BespokeDefinitionText { get; set; } = string.Empty;

        public Issue()
        {
        }

        public CheckType TestType { get; set; }
        public string CheckNameOverride { get; set; }
        public string CheckDescriptionOverride { get; set; }
        public int ActiveMainLocation { get; set; }
        public int ActiveReverseLocation { get; set; }
        public int ActiveExtraMainLocation { get; set; }
        public int ActiveExtraReverseLocation { get; set; }
        public bool CheckReverse { get; set; }
        public string RegexPattern { get; set; }
        /// <summary>
        /// Stored separately from MainLocations. Nothing here updates these counts when locations
        /// are added, so they hold whatever a caller last set.
        /// </summary>
        public int MainLocationsCount { get; set; }
        public int ReverseLocationsCount { get; set; }
        public bool ResultIsFound { get; set; }
        public int GroupNumber { get; set; }
        public int ClassicGroupNumber { get; set; }
        public string MainTextFound { get; set; }
        public string MainTextFoundUCase { get; set; }
        public string ReverseTextFound { get; set; }
        public string ReverseTextFoundUCase { get; set; }
        public string ExtraTextFound { get; set; }
        public string ResultSummary { get; set; }
        public string StyleTip { get; set; }
        public ParsedDetailedExplanation DetailedExplanation { get; set; }
        public string ExceptForText { get; set; }
        public int ClassificationOfType { get; set; }
        public string[] ParagraphText { get; set; }
        public FinalPunctuation PunctuationFormatCodeOfCurrentItem { get; set; }
        public FinalPunctuation PunctuationFormatCodeOfGroup { get; set; }
        public FinalPunctuation PunctuationFormatCodeInStyleSheet { get; set; }
        public bool CaseSensitive { get; set; }
        public bool SearchWordWithinFix { get; set; }
        public string Verification { get; set; }
        public bool Bespoke { get; set; }
        public bool CheckAfterForText { get; set; }
        public bool CheckBeforeForText { get; set; }
        public bool MatchingCase { get; set; }
        public bool AllowApostropheOrS { get; set; }
        public bool MainAllStartCaps { get; set; }
        public bool ReverseAllStartCaps { get; set; }
        public int CountInternalPhrases { get; set; }
        public string InternalPhrases { get; set; }
        public string PhrasesInCaps { get; set; }
        public string AbbreviationText { get; set; }
        public string DefinitionText { get; set; }
        public string AllDefinitions { get; set; }
        public string SecondDefinitionText { get; set; }
        public bool AbbreviationTermOrderWhenFixed { get; set; }
        public string PrefixText { get; set; }
        public string Examples { get; set; }
        public string ReverseExamples { get; set; }

        // Variables for all the checks
        public string DescriptionOfAnswers { get; set; }
        public string RootWord { get; set; }
        public string ReverseRootWord { get; set; }
        public string PersonalTitles { get; set; }
        public string FineTuningData { get; set; }
        public int FixCode { get; set; }
        public int ReverseFixCode { get; set; }
        public string WildcardFixTermIncludingFormatting { get; set; }
        public string DescriptionOfWildcardPattern { get; set; }
        public string DoNotMatch { get; set; }

        public IList<Location> MainLocations
        {
            get { return mainLocations ?? (mainLocations = new List<Location>()); }
            set { mainLocations = value; }
        }

        public IList<Location> ReverseLocations
        {
            get { return reverseLocations ?? (reverseLocations = new List<Location>()); }
            set { reverseLocations = value; }
        }

        public IList<Location> ExtraMainLocations
        {
            get { return extraMainLocations ?? (extraMainLocations = new List<Location>()); }
            set { extraMainLocations = value; }
        }

        public IList<Location> ExtraReverseLocations
        {
            get { return extraReverseLocations ?? (extraReverseLocations = new List<Location>()); }
            set { extraReverseLocations = value; }
        }

        /// <summary>
        /// Returns the concrete List&lt;int&gt; rather than an interface, so callers get List
        /// methods such as Sort and AddRange on the lazily created list.
        /// </summary>
        public List<int> ParagraphNumbers
        {
            get { return paragraphNumbers ?? (paragraphNumbers = new List<int>()); }
            set { paragraphNumbers = value; }
        }

        public string DefaultTopOptionButtonText { get; set; }
        public string DefaultBottomOptionButtonText { get; set; }

        public int MainSearchCount { get; set; }
        public int ReverseSearchCount { get; set; }

        /// <summary>
        /// RecordType builds the hash from the instance's fields, so two separate issues with the
        /// same field values hash alike. Changing any field after the issue has gone into a hash
        /// set or dictionary changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return RecordType<Issue>.Hash(this);
        }

        public override bool Equals(object obj)
        {
            return RecordType<Issue>.Equality(this, obj);
        }

        public bool Equals(Issue other)
        {
            return RecordType<Issue>.EqualityTyped(this, other);
        }

        public int CompareTo(Issue other)
        {
            return RecordType<Issue>.Compare(this, other);
        }

        /// <summary>
        /// True when both sides are the same reference, including when both are null. A null left
        /// side with a non-null right side gives false through the null-conditional call.
        /// </summary>
        public static bool operator ==(Issue x, Issue y)
        {
            return ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        }

        public static bool operator !=(Issue x, Issue y)
        {
            return !(x == y);
        }

        /// <summary>
        /// A null left side is never greater, and the same reference on both sides gives false
        /// before CompareTo is reached.
        /// </summary>
        public static bool operator >(Issue x, Issue y)
        {
            return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        }

        /// <summary>
        /// A null left side counts as less than any non-null right side: x null and y set gives
        /// true without calling CompareTo. Two nulls give false because they are the same
        /// reference.
        /// </summary>
        public static bool operator <(Issue x, Issue y)
        {
            return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(Issue x, Issue y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);
        }

        /// <summary>
        /// With x and y both null, the first test returns true, and with x null and y set, the
        /// second test does. Only a non-null x reaches CompareTo.
        /// </summary>
        public static bool operator <=(Issue x, Issue y)
        {
            return ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0);
        }

        #region Serialization Control

        /// <summary>
        /// CheckNameOverride is written only when it is neither null nor empty.
        /// </summary>
        public bool ShouldSerializeCheckNameOverride()
        {
            return !string.IsNullOrEmpty(this.CheckNameOverride);
        }

        public bool ShouldSerializeCheckDescriptionOverride()
        {
            return !string.IsNullOrEmpty(this.CheckDescriptionOverride);
        }

        /// <summary>
        /// Left out when null, or when Authority, Content and SeeMoreText are all empty. A CssStyle
        /// value on its own does not keep it in the output.
        /// </summary>
        public bool ShouldSerializeDetailedExplanation()
        {
            return this.DetailedExplanation != null && !this.DetailedExplanation.IsEmpty();
        }

        #endregion
    }
}
