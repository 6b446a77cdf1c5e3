/*
 * Holds a run's outcome: acronym and capitalised-phrase text, per-test data and pass flags,
 * acronym definitions, hyphen matches and sentences to investigate. Equality, hashing and ordering
 * come from LanguageExt's RecordType over the object's fields, with null handling added by the
 * operators.
 */
using System;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    [Serializable]
    public sealed class RunResults : IEquatable<RunResults>, IComparable<RunResults>
    {
        /// <summary>
        /// Backing arrays for Tests and TestsPassed, null until first read or set.
        /// </summary>
        TestData[] tests;
        bool[] testsPassed;
        public string AllAcronyms { get; set; } = string.Empty;
        public string PhrasesInCaps { get; set; } = string.Empty;
        public TestData[] Tests { 
            // A null array is replaced by a new 61-slot one on read, so assigning null and reading
            // again gives a fresh array of defaults, not null.
            get { tests ??= new TestData[61]; return tests; }
            set { tests = value; }
        }
        public bool[] TestsPassed {
            get { testsPassed ??= new bool[61]; return testsPassed; }
            set { testsPassed = value; }
        }

        public string[,] AcronymDefinitions { get; set; }
        public string[,] HyphenMatches { get; set; }
        public SentenceToInvestigate[] Sentences { get; set; }

        public override int GetHashCode() => RecordType<RunResults>.Hash(this);
        public override bool Equals(object obj) => RecordType<RunResults>.Equality(this, obj);
        public bool Equals(RunResults other) => RecordType<RunResults>.EqualityTyped(this, other);
        public int CompareTo(RunResults other) => RecordType<RunResults>.Compare(this, other);

        public static bool operator ==(RunResults x, RunResults y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(RunResults x, RunResults y) => !(x == y);
        public static bool operator >(RunResults x, RunResults y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        /// <summary>
        /// A null left side is less than any non-null right side; the same instance, or two nulls,
        /// is never less.
        /// </summary>
        public static bool operator <(RunResults x, RunResults y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        public static bool operator >=(RunResults x, RunResults y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);
        public static bool operator <=(RunResults x, RunResults y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0);
    }
}
