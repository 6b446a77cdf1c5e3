namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// These constants specify the variant Japanese script to associate with East Asian text.
	/// </summary>
	public class WdKana : System.IEquatable<WdKana>
	{
		/// <summary>
		/// Katakana script
		/// </summary>
		public static readonly int wdKanaKatakana = 8;
		/// <summary>
		/// Hiragana script
		/// </summary>
		public static readonly int wdKanaHiragana = 9;
		/// <summary>
		/// Named values start at 8, not 0. A default int of 0 converts without error but matches
		/// neither name.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdKana v) { return v.value; }
		/// <summary>
		/// No range check. 8 and 9 are not enforced.
		/// </summary>
		public static implicit operator WdKana(int v) { return new WdKana(v); }
		public static bool operator ==(WdKana x, WdKana y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdKana x, WdKana y){ return !(x == y); }
		public virtual bool Equals(WdKana other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdKana v && Equals(v);
		/// <summary>
		/// Hash is the held value, for example 9 for Hiragana.
		/// </summary>
		public override int GetHashCode() => value;

		private WdKana(int v) { value = v; }
	}
}
