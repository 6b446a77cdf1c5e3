/*
 * Wraps an int character-width code in a reference type, built only by implicit conversion from
 * int and compared by that int; the named codes stay plain int fields.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the width of the character to use.
	/// </summary>
	public class WdCharacterWidth : System.IEquatable<WdCharacterWidth>
	{
		/// <summary>
		/// Half-width character.
		/// </summary>
		public static readonly int wdWidthHalfWidth = 6;
		/// <summary>
		/// Full-width character.
		/// </summary>
		public static readonly int wdWidthFullWidth = 7;
		private readonly int value;
		public static implicit operator int(WdCharacterWidth v) { return v.value; }
		public static implicit operator WdCharacterWidth(int v) { return new WdCharacterWidth(v); }
		/// <summary>
		/// Same reference, including two nulls, gives true and a null left side false; otherwise
		/// values decide, so two separate conversions of 6 are equal.
		/// </summary>
		public static bool operator ==(WdCharacterWidth x, WdCharacterWidth y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdCharacterWidth x, WdCharacterWidth y){ return !(x == y); }
		public virtual bool Equals(WdCharacterWidth other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdCharacterWidth v && Equals(v);
		public override int GetHashCode() => value;

		private WdCharacterWidth(int v) { value = v; }
	}
}
