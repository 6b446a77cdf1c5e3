/*
 * Wraps a line-break language identifier as an int-backed class. The four named identifiers are
 * static ints. Conversion is implicit in both directions, and equality and hashing use the stored
 * int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	///<remarks><seealso href="http://msdn.microsoft.com/en-us/library/language-identifiers(v=office.14).aspx">Language Identifiers</seealso></remarks>
	public class WdFarEastLineBreakLanguageID : IEquatable<WdFarEastLineBreakLanguageID> {
		public static readonly int wdLineBreakJapanese = 1041;
		public static readonly int wdLineBreakKorean = 1042;
		public static readonly int wdLineBreakSimplifiedChinese = 2052;
		/// <summary>
		/// This is listed last although it is the smallest code, 1028. Nothing here depends on
		/// declaration order, since comparisons use the int values.
		/// </summary>
		public static readonly int wdLineBreakTraditionalChinese = 1028;
		private readonly int value;

		public static implicit operator int(WdFarEastLineBreakLanguageID v) => v.value;
		public static implicit operator WdFarEastLineBreakLanguageID(int v) => new WdFarEastLineBreakLanguageID(v);
		public static bool operator ==(WdFarEastLineBreakLanguageID x, WdFarEastLineBreakLanguageID y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdFarEastLineBreakLanguageID x, WdFarEastLineBreakLanguageID y) => !(x == y);
		public virtual bool Equals(WdFarEastLineBreakLanguageID other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdFarEastLineBreakLanguageID && Equals((WdFarEastLineBreakLanguageID)obj);
		/// <summary>
		/// The hash is the identifier itself, for example 2052 for the Simplified Chinese member.
		/// </summary>
		public override int GetHashCode() => value;
		private WdFarEastLineBreakLanguageID(int v) { value = v; }
	}
}
