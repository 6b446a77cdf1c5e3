/*
 * Carries a calendar-type code as a value-compared wrapper around an int. The known codes are
 * static int fields that callers convert implicitly into instances.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdCalendarType : IEquatable<WdCalendarType> {
		public static readonly int wdCalendarWestern = 0;
		public static readonly int wdCalendarArabic = 1;
		public static readonly int wdCalendarHebrew = 2;
		public static readonly int wdCalendarTaiwan = 3;
		public static readonly int wdCalendarJapan = 4;
		public static readonly int wdCalendarThai = 5;
		public static readonly int wdCalendarKorean = 6;
		public static readonly int wdCalendarSakaEra = 7;
		public static readonly int wdCalendarTranslitEnglish = 8;
		public static readonly int wdCalendarTranslitFrench = 9;
		/// <summary>
		/// The numbering jumps from 9 to 13, so 10 through 12 have no name here, but they still
		/// convert because the private constructor accepts any int.
		/// </summary>
		public static readonly int wdCalendarUmalqura = 13;
		private readonly int value;

		/// <summary>
		/// This reads v.value directly, so converting a null reference throws
		/// NullReferenceException instead of yielding 0.
		/// </summary>
		public static implicit operator int(WdCalendarType v) => v.value;
		public static implicit operator WdCalendarType(int v) => new WdCalendarType(v);
		public static bool operator ==(WdCalendarType x, WdCalendarType y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdCalendarType x, WdCalendarType y) => !(x == y);
		public virtual bool Equals(WdCalendarType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdCalendarType && Equals((WdCalendarType)obj);
		public override int GetHashCode() => value;
		private WdCalendarType(int v) { value = v; }
	}
}
