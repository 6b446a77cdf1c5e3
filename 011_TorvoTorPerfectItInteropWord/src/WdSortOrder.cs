// Source: Microsoft Word 15.0 Object Library / wdSortOrder

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies whether data is sorted in ascending order or descending order.
	/// </summary>
	public class WdSortOrder : System.IEquatable<WdSortOrder>
	{
		/// <summary>
		/// Allows inference of values to <see cref="int"/>
		/// </summary>
		public static implicit operator int(WdSortOrder v) => v.value;

		/// <summary>
		/// Allows inference of values from <see cref="int"/>
		/// </summary>
		public static implicit operator WdSortOrder(int v) => new WdSortOrder(v);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator ==(WdSortOrder x, WdSortOrder y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator !=(WdSortOrder x, WdSortOrder y) => !(x == y);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public virtual bool Equals(WdSortOrder other) => !(other is null) && value.Equals(other.value);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override bool Equals(object obj) => (obj is WdSortOrder v && Equals(v));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override int GetHashCode() => value;

		/// <summary>
		/// The backing value.
		/// </summary>
		private readonly int value;

		/// <summary>
		/// Private constructor for backing type.
		/// </summary>
		private WdSortOrder(int v) => value = v;

		/// <summary>
		/// Data is sorted in ascending order.
		/// </summary>
		public static readonly int wdSortOrderAscending = 0x00000000;

		/// <summary>
		/// Data is sorted in descending order.
		/// </summary>
		public static readonly int wdSortOrderDescending = 0x00000001;
	}
}
