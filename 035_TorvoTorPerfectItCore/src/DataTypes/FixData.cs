/*
 * Holds the result arrays, counts and fix tables that a check produces, mostly as public fields.
 * Equality, hashing and ordering are all delegated to LanguageExt's RecordType, which derives them
 * from the type's fields, so adding a field changes all three together. The comparison operators
 * layer null handling on top of CompareTo, with null ordered before any instance.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    using System;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
    using LanguageExt;

    /// <summary>
    /// Represents the fix arrays and result counts from a check, compared and
    /// hashed as a record.
    /// </summary>
    public sealed class FixData : IEquatable<FixData>, IComparable<FixData>
    {
        /// <summary>
        /// Stays null until it is assigned or until DraftData is first read.
        /// </summary>
        IDraftData draftData;

        public bool blnHitError;
        public bool blnDefinitionThenAcronym;
        public Int32[,] arrCountResultsClassic;
        public Int32[,] arrCountResults;
        public String[,] arrStringResults;
        public String[,] arrTextFromRanges;
        public Int32[,] arrErrorGroupingsMain;
        public String preventDuplicates;

        public String strCurrentStyle;
        public StyleResults oStyle;

        public String[,] arrMainFixArray;
        public String[,] arrReverseFixArray;
        public String[,] arrExtraMainFixArray;
        public String[,] arrExtraReverseFixArray;
        public String[,] arrMainTextFromRanges;
        public String[,] arrReverseTextFromRanges;
        public String[,] arrExtraMainTextFromRanges;
        public String[,] arrExtraReverseTextFromRanges;
        public String[,] arrMainOptionButton;
        public String[,] arrReverseOptionButton;

        /// <summary>
        /// Gets or sets the check that produced the fix data.
        /// </summary>
        public CheckType TestType { get; set; }

        /// <summary>
        /// Gets or sets data relating to the draft. A bare instance is created
        /// on first use when none has been set.
        /// </summary>
        public IDraftData DraftData
        {
            get { return this.draftData ?? (this.draftData = new BareDraftData()); }
            set { this.draftData = value; }
        }

        /// <summary>
        /// Delegating to RecordType, like Equals below, keeps the hash consistent with field-based
        /// equality.
        /// </summary>
        public override int GetHashCode()
        {
            return RecordType<FixData>.Hash(this);
        }

        public override bool Equals(object obj)
        {
            return RecordType<FixData>.Equality(this, obj);
        }

        public bool Equals(FixData other)
        {
            return RecordType<FixData>.EqualityTyped(this, other);
        }

        public int CompareTo(FixData other)
        {
            return RecordType<FixData>.Compare(this, other);
        }

        /// <summary>
        /// Reference equality covers two nulls. A null left operand with a non-null right operand
        /// yields false through the ?? fallback.
        /// </summary>
        public static bool operator ==(FixData x, FixData y)
        {
            if (object.ReferenceEquals(x, y)) { return true; }

            return x?.Equals(y) ?? false;
        }

        public static bool operator !=(FixData x, FixData y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false when x is null, so null is never greater than anything.
        /// </summary>
        public static bool operator >(FixData x, FixData y)
        {
            return !object.ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        }

        public static bool operator <(FixData x, FixData y)
        {
            // A null x with a non-null y is true, which places null first. Two nulls are caught by
            // the reference check.
            return !object.ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(FixData x, FixData y)
        {
            // Same instance or two nulls gives true; a null x against a non-null y gives false.
            return object.ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        }

        public static bool operator <=(FixData x, FixData y)
        {
            // True for the same reference, and true for a null x against a non-null y. Otherwise
            // the result follows CompareTo.
            return object.ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;
        }
    }
}
