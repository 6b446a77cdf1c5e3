using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
	/// <summary>
	/// Immutable data type
	/// </summary>
    [Serializable]
	public sealed partial class CheckRunType :
		IEquatable<CheckRunType>, IComparable<CheckRunType>, IComparable
	{
		/// <summary>
		/// Equality test
		/// </summary>
		/// <param name="other">Other instance of the CheckRunType to compare to</param>
		/// <returns>True if equal</returns>
		[Pure]
		public bool Equals(CheckRunType other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			// Only Id takes part in equality, so two instances with the same Id but different
			// Names are equal.
			if (!default(EqDefault<int>).Equals(this.Id, other.Id)) return false;
			return true;
		}

		/// <summary>
		/// Object Equality test
		/// </summary>
		/// <param name="obj">Other CheckRunType object to test for equality</param>
		/// <returns>True if other is an CheckRunType object and the Ids are equal</returns>
		[Pure]
		public override bool Equals(object obj) =>
			obj is CheckRunType x && Equals(x);

		/// <summary>
		/// Comparison of two objects
		/// </summary>
		/// <param name="obj">Second object to compare</param>
		/// <returns>
		/// -1 is this CheckRunType is 'smaller',
		/// 0 if the objects are equal and 
		/// 1 if this CheckRunType is 'greater' than the other, or the other is null or of a different type.
		/// </returns>
		[Pure]
		public int CompareTo(object obj) =>
			obj is CheckRunType x ?
				CompareTo(x)
				: 1;

		/// <summary>
		/// Comparison of two objects
		/// </summary>
		/// <param name="other">Second CheckRunType to compare</param>
		/// <returns>
		///  -1 is this CheckRunType is 'smaller',
		/// 0 if the objects are equal and 
		/// 1 if this CheckRunType is 'greater' than the other, or the other is null.
		/// </returns>
		[Pure]
		public int CompareTo(CheckRunType other)
		{
			if (object.ReferenceEquals(other, null)) return 1;
			var cmp = 0;
			// Ordering is by Id alone, matching Equals, so CompareTo returns 0 exactly when Equals
			// is true.
			cmp = default(OrdDefault<int>).Compare(this.Id, other.Id);
			if (cmp != 0) return cmp;
			return 0;
		}

		/// <summary>
		/// Get hash code
		/// </summary>
		/// <returns>Hashcode of the Id field</returns>
		[Pure]
		public override int GetHashCode()
		{
			unchecked
			{
				// FNV-1a offset basis as a signed int; each field hash is XORed in and then
				// multiplied by the FNV prime 16777619.
				int hash = -2128831035;
				// Only Id is hashed, keeping hash codes consistent with Id-only equality.
				hash = (default(HashableDefault<int>).GetHashCode(Id) ^ hash) * 16777619;
				return hash;
			}
		}

		/// <summary>
		/// Get string representation 
		/// </summary>
		/// <returns>Bracketed string representation with field values</returns>
		[Pure]
		public override string ToString()
		{
			var sb = new StringBuilder("CheckRunType (");
			// The opening quote is appended without a closing one, so a Name of abc prints as
			// CheckRunType ("abc).
			sb.Append(object.ReferenceEquals(Name, null) ? "null" : "\"" + Name);
			sb.Append(')');
			return sb.ToString();
		}
		/// <summary>
		/// Sentinel for "no run type"; since equality is by Id, any instance with Id -1 compares
		/// equal to it.
		/// </summary>
		public static readonly CheckRunType Empty = new CheckRunType(-1, string.Empty); 
		[NonShow]
		public readonly int Id;
		/// <summary>
		/// Marked non-structural, in line with Name being left out of equality, ordering and
		/// GetHashCode.
		/// </summary>
		[NonStructural]
		public readonly string Name;

		public CheckRunType(int Id, string Name)
		{
			this.Id = Id;
			this.Name = Name;
		}

        /// <summary>
        /// Serialization constructor; reads the same field names that GetObjectData writes, so both
        /// must change together.
        /// </summary>
        private CheckRunType(SerializationInfo info, StreamingContext context)
        {
            Id = (int)info.GetValue(nameof(Id), typeof(int));
            Name = (string)info.GetValue(nameof(Name), typeof(string));
        }

        /// <summary>
        /// Unlike GetHashCode this includes Name, so equal instances with different Names give
        /// different checksums. Any Id -1 value returns 0.
        /// </summary>
        public static int GetChecksumHash(CheckRunType value) =>
            value == CheckRunType.Empty
                ? 0
                : ChecksumHashHelper.Calculate(
                     FnvHashAlgorithm.FnvOffsetBasis,
                      (ChecksumHashHelper.HashCalculator<int>.Hash, value.Id),
                      (ChecksumHashHelper.HashCalculator<string>.Hash, value.Name)
                  );


        [Pure]
		public static CheckRunType New(int Id, string Name) =>
			new CheckRunType(Id, Name);

		public void Deconstruct(out int Id, out string Name)
		{
			Id = this.Id;
			Name = this.Name;
		}

		static class CheckRunTypeLens
		{
			public static readonly Lens<CheckRunType, int> id = Lens<CheckRunType, int>.New(
				Get: a => a.Id,
				Set: a => g => g.With(Id: a)
			);
			public static readonly Lens<CheckRunType, string> name = Lens<CheckRunType, string>.New(
				Get: a => a.Name,
				Set: a => g => g.With(Name: a)
			);
		}

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Id), Id);
            info.AddValue(nameof(Name), Name);
        }
        /// <summary>
        /// Reference check first handles two nulls as equal; a null left side otherwise gives
        /// false.
        /// </summary>
        public static bool operator ==(CheckRunType x, CheckRunType y) =>
			object.ReferenceEquals(x, y) ? true : (object)x == null ? false : x.Equals(y);
		public static bool operator !=(CheckRunType x, CheckRunType y) =>
			!(x == y);
		/// <summary>
		/// A null left side is treated as smaller than any non-null value, matching CompareTo
		/// returning 1 for a null other.
		/// </summary>
		public static bool operator >(CheckRunType x, CheckRunType y) =>
			object.ReferenceEquals(x, y) ? false : object.ReferenceEquals(x, null) ? false : x.CompareTo(y) > 0;
		public static bool operator <(CheckRunType x, CheckRunType y) =>
			object.ReferenceEquals(x, y) ? false : object.ReferenceEquals(x, null) ? true : x.CompareTo(y) < 0;
		public static bool operator >=(CheckRunType x, CheckRunType y) =>
			object.ReferenceEquals(x, y) ? true : object.ReferenceEquals(x, null) ? false : x.CompareTo(y) >= 0;
		public static bool operator <=(CheckRunType x, CheckRunType y) =>
			object.ReferenceEquals(x, y) ? true : object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0;
	}
}
