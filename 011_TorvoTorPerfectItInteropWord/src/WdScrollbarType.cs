namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Governs appearance of the scroll bar in a frame.
	/// </summary>
	public class WdScrollbarType : System.IEquatable<WdScrollbarType>
	{
		/// <summary>
		/// Use appropriate scroll bar.
		/// </summary>
		public static readonly int wdScrollbarTypeAuto = 0;
		/// <summary>
		/// Yes; always use a scroll bar.
		/// </summary>
		public static readonly int wdScrollbarTypeYes = 1;
		/// <summary>
		/// No scroll bar.
		/// </summary>
		public static readonly int wdScrollbarTypeNo = 2;
		/// <summary>
		/// The only state. Every instance is built from an int by the implicit conversion, so any
		/// int is held, including values outside the three named above.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdScrollbarType v) { return v.value; }
		public static implicit operator WdScrollbarType(int v) { return new WdScrollbarType(v); }
		/// <summary>
		/// True when both sides are the same reference or both are null. A null left side against a
		/// non-null right side gives false without calling Equals.
		/// </summary>
		public static bool operator ==(WdScrollbarType x, WdScrollbarType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdScrollbarType x, WdScrollbarType y){ return !(x == y); }
		public virtual bool Equals(WdScrollbarType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdScrollbarType v && Equals(v);
		public override int GetHashCode() => value;

		/// <summary>
		/// Private, so instances come only from the implicit conversion from int.
		/// </summary>
		private WdScrollbarType(int v) { value = v; }
	}
}
