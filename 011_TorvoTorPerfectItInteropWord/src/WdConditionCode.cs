namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// These constants control the table components that the specified style alters.
	/// </summary>
	public class WdConditionCode : System.IEquatable<WdConditionCode>
	{
		/// <summary>
		/// Sets the first-row formatting of the specified table style.
		/// </summary>
		public static readonly int wdFirstRow = 0;
		/// <summary>
		/// Sets the last-row formatting of the specified table style.
		/// </summary>
		public static readonly int wdLastRow = 1;
		/// <summary>
		/// Sets the odd-numbered row formatting of the specified table style.
		/// </summary>
		public static readonly int wdOddRowBanding = 2;
		/// <summary>
		/// Sets the even-numbered row formatting of the specified table style.
		/// </summary>
		public static readonly int wdEvenRowBanding = 3;
		/// <summary>
		/// Sets the first-column formatting of the specified table style.
		/// </summary>
		public static readonly int wdFirstColumn = 4;
		/// <summary>
		/// Sets the last-column formatting of the specified table style.
		/// </summary>
		public static readonly int wdLastColumn = 5;
		/// <summary>
		/// Sets the odd-numbered column formatting of the specified table style.
		/// </summary>
		public static readonly int wdOddColumnBanding = 6;
		/// <summary>
		/// Sets the even-numbered column formatting of the specified table style.
		/// </summary>
		public static readonly int wdEvenColumnBanding = 7;
		/// <summary>
		/// Sets the northeast-cell formatting of the specified table style.
		/// </summary>
		public static readonly int wdNECell = 8;
		/// <summary>
		/// Sets the northwest-cell formatting of the specified table style.
		/// </summary>
		public static readonly int wdNWCell = 9;
		/// <summary>
		/// Sets the southeast-cell formatting of the specified table style.
		/// </summary>
		public static readonly int wdSECell = 10;
		/// <summary>
		/// Sets the southwest-cell formatting of the specified table style.
		/// </summary>
		public static readonly int wdSWCell = 11;
		/// <summary>
		/// Named codes are 0 to 11. Any other int is stored and compared without error.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdConditionCode v) { return v.value; }
		/// <summary>
		/// Each conversion makes a new instance. Compare by value, not by reference.
		/// </summary>
		public static implicit operator WdConditionCode(int v) { return new WdConditionCode(v); }
		/// <summary>
		/// Same reference or both null gives true. Null on the left only gives false, and otherwise
		/// the values are compared through Equals.
		/// </summary>
		public static bool operator ==(WdConditionCode x, WdConditionCode y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdConditionCode x, WdConditionCode y){ return !(x == y); }
		public virtual bool Equals(WdConditionCode other) => other != null && value.Equals(other.value);
		/// <summary>
		/// Objects of other types, including a boxed int, are never equal.
		/// </summary>
		public override bool Equals(object obj) => !(obj is null) && obj is WdConditionCode v && Equals(v);
		/// <summary>
		/// Hash is the code itself, so wdSWCell hashes to 11, which keeps it consistent with
		/// Equals.
		/// </summary>
		public override int GetHashCode() => value;

		private WdConditionCode(int v) { value = v; }
	}
}
