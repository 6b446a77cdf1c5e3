namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the type of statistics to return.
	/// </summary>
	public class WdStatistic : System.IEquatable<WdStatistic>
	{
		/// <summary>
		/// Any int is accepted. Only 0 to 6 are named below.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// The number of words.
		/// </summary>
		public static readonly int wdStatisticWords = 0;
		/// <summary>
		/// The number of lines.
		/// </summary>
		public static readonly int wdStatisticLines = 1;
		/// <summary>
		/// The number of pages.
		/// </summary>
		public static readonly int wdStatisticPages = 2;
		/// <summary>
		/// The number of characters.
		/// </summary>
		public static readonly int wdStatisticCharacters = 3;
		/// <summary>
		/// The number of paragraphs.
		/// </summary>
		public static readonly int wdStatisticParagraphs = 4;
		/// <summary>
		/// The number of characters, including spaces.
		/// </summary>
		public static readonly int wdStatisticCharactersWithSpaces = 5;
		/// <summary>
		/// The number of far-East characters in the document, excluding spaces and punctuation.
		/// </summary>
		public static readonly int wdStatisticFarEastCharacters = 6;
		/// <summary>
		/// Private, so instances come only from the int conversion.
		/// </summary>
		private WdStatistic(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdStatistic v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdStatistic(int v) => new WdStatistic(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdStatistic x, WdStatistic y)
		{
			// Catches both-null and the same instance.
			if (x == (object)y)
			{
				return true;
			}
			// Stops the method from calling Equals on null.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdStatistic x, WdStatistic y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdStatistic other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns false for other types with equal numbers.
			return !(obj is null) && obj is WdStatistic v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the wrapped value.
			return this.value;
		}
	}
}
