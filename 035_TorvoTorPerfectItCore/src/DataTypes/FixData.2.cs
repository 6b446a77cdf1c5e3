/*
 * Carries public, mutable two-dimensional arrays, strings and flags, a StyleResults, a CheckType
 * and an IDraftData, with no behaviour of its own apart from comparison. Equality, hashing and
 * ordering are delegated to LanguageExt's RecordType, which derives them from the object's fields.
 * The operators wrap those calls with reference and null checks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    [SuppressMessage("ReSharper", "CanBeReplacedWithTryCastAndCheckForNull")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed class FixData : IEquatable<FixData>, IComparable<FixData>
    {
        private IDraftData draftData;
        
        public bool blnHitError;
        public bool blnDefinitionThenAcronym;
        public int[,] arrCountResultsClassic;
        public int[,] arrCountResults;
        public string[,] arrStringResults;
        public string[,] arrTextFromRanges;
        public int[,] arrErrorGroupingsMain;
        public string preventDuplicates;
        public string strCurrentStyle;
        public StyleResults oStyle;
        public string[,] arrMainFixArray;
        public string[,] arrReverseFixArray;
        public string[,] arrExtraMainFixArray;
        public string[,] arrExtraReverseFixArray;
        public string[,] arrMainTextFromRanges;
        public string[,] arrReverseTextFromRanges;
        public string[,] arrExtraMainTextFromRanges;
        public string[,] arrExtraReverseTextFromRanges;
        public string[,] arrMainOptionButton;
        public string[,] arrReverseOptionButton;
        
        public CheckType TestType { get; set; }

        /// <summary>
        /// Never returns null: a null field is replaced by a new BareDraftData on first read and
        /// that instance is kept, so setting null only defers creating a fresh default.
        /// </summary>
        public IDraftData DraftData
        {
            get => draftData ?? (draftData = new BareDraftData());
            set => draftData = value;
        }

        public override int GetHashCode() => RecordType<FixData>.Hash(this);

        public override bool Equals(object obj) => RecordType<FixData>.Equality(this, obj);

        public bool Equals(FixData other) => RecordType<FixData>.EqualityTyped(this, other);

        public int CompareTo(FixData other) => RecordType<FixData>.Compare(this, other);

        /// <summary>
        /// Two nulls or the same object give true; a null left side gives false against a non-null
        /// right side, because x?.Equals yields null.
        /// </summary>
        public static bool operator ==(FixData x, FixData y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(FixData x, FixData y) => !(x == y);

        /// <summary>
        /// Null sorts before any non-null value: with x null and y set, x &lt; y and x &lt;= y are
        /// true, while x &gt; y and x &gt;= y are false. The same reference is never less than or
        /// greater than itself.
        /// </summary>
        public static bool operator >(FixData x, FixData y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        public static bool operator <(FixData x, FixData y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >=(FixData x, FixData y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        public static bool operator <=(FixData x, FixData y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;
    }
}
