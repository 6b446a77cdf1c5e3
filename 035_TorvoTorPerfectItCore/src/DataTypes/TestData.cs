/*
 * Carries the inputs and outputs of one check run as a mutable set of settable properties. These
 * hold the kind of check that ran, override text, result tables as two-dimensional arrays, flags
 * and log text. LanguageExt's RecordType, which works over the instance's fields, provides
 * equality, hashing and ordering. The operators wrap those calls with null handling.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    [Serializable]
    public sealed class TestData : IEquatable<TestData>, IComparable<TestData>
    {
        /// <summary>
        /// Markers a check writes into a row of arrResultsString in place of a result: the check
        /// was not run, or it found nothing. Such rows have no location in the document.
        /// </summary>
        public const string TEST_NOT_RUN_CODE = "TEST_NOT_RUN_CODE";
        public const string NOTHING_FOUND_CODE = "NOTHING_FOUND_CODE";

        public CheckRunType CheckRunType { get; set; }
        public CheckType TestType { get; set; }
        public string[] CheckNameOverride { get; set; }
        public string[] CheckDescriptionOverride { get; set; }
        public AppTestType AppType { get; set; }
        public StyleResults StyleResults { get; set; }
        public SentenceToInvestigate[] Sentences { get; set; }
        public string[,] arrHyphenMatches { get; set; }
        public string[,] arrStringResultsForTable { get; set; }
        public int[,] arrCountResultsForTable { get; set; }
        public string[,] arrMainFixWords { get; set; }
        public string[,] arrCommentText { get; set; }
        public bool HitError { get; set; }
        public bool[] arrTestsPassed { get; set; }
        public string RegexPattern { get; set; }
        public string ListOfAllAcronyms { get; set; }
        public string[,] arrAcronymDefinitions { get; set; }
        public string strDefinedPhrases { get; set; }
        public string strPhrasesInCaps { get; set; }
        public string ErrorLog { get; set; }
        public string[,] arrResultsString { get; set; }
        public int[,] arrResultsCount { get; set; }
        public int[,] arrExtraCountResults { get; set; }
        public string[,] arrMainListBoxCurrentText { get; set; }
        public string[,] arrReverseListBoxCurrentText { get; set; }
        public bool logOfFix { get; set; }
        public string docTextForRegex { get; set; }
        public bool cycleAllTests { get; set; }
        public string preventDuplicates { get; set; }
        public bool inAspose { get; set; }

        /// <summary>
        /// The hash comes from current field values, and every property is settable. Changing one
        /// after the instance is placed in a hash set or used as a dictionary key changes its hash,
        /// so it may no longer be found there.
        /// </summary>
        public override int GetHashCode() => RecordType<TestData>.Hash(this);

        public override bool Equals(object obj) => RecordType<TestData>.Equality(this, obj);

        public bool Equals(TestData other) => RecordType<TestData>.EqualityTyped(this, other);

        public int CompareTo(TestData other) => RecordType<TestData>.Compare(this, other);

        /// <summary>
        /// Two nulls are equal through ReferenceEquals. A null left side with a non-null right side
        /// gives false through the ?? fallback instead of throwing.
        /// </summary>
        public static bool operator ==(TestData x, TestData y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(TestData x, TestData y) => !(x == y);

        /// <summary>
        /// Null sorts below any instance, so a null x makes &gt; false. The ReferenceEquals test
        /// means an instance is never greater than itself, and CompareTo is not called in that
        /// case.
        /// </summary>
        public static bool operator >(TestData x, TestData y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Traced cases: x null with y set gives true, and both null stops at the first test and
        /// gives false. Otherwise CompareTo decides.
        /// </summary>
        public static bool operator <(TestData x, TestData y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(TestData x, TestData y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// Mirrors &lt;, except that it returns true for the same reference or for two nulls. A
        /// null x against a set y also gives true, and otherwise CompareTo decides.
        /// </summary>
        public static bool operator <=(TestData x, TestData y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;
    }
}
