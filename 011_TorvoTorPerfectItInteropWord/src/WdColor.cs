/*
 * Represents a color as an int wrapper whose named members are packed color numbers. Conversion to
 * and from int leaves the number unchanged. Equality and hashing both use that number, so
 * instances with the same color act as the same dictionary key.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdColor : IEquatable<WdColor> {
		/// <summary>
		/// This is the only negative member. As a 32-bit int it is 0xFF000000, a high-byte pattern
		/// that lies outside every other member, since all the others fit in the low 24 bits; the
		/// largest, white, is 16777215 = 0xFFFFFF.
		/// </summary>
		public static readonly int wdColorAutomatic = -16777216;
		public static readonly int wdColorBlack = 0;
		public static readonly int wdColorBlue = 16711680;
		public static readonly int wdColorTurquoise = 16776960;
		public static readonly int wdColorBrightGreen = 65280;
		public static readonly int wdColorPink = 16711935;
		/// <summary>
		/// The members show the byte layout. Red 255 is 0x0000FF, bright green 65280 is 0x00FF00,
		/// yellow 65535 is 0x00FFFF and blue 16711680 is 0xFF0000. So red sits in the lowest byte,
		/// green in the middle byte and blue in the highest.
		/// </summary>
		public static readonly int wdColorRed = 255;
		public static readonly int wdColorYellow = 65535;
		public static readonly int wdColorWhite = 16777215;
		public static readonly int wdColorDarkBlue = 8388608;
		public static readonly int wdColorTeal = 8421376;
		public static readonly int wdColorGreen = 32768;
		public static readonly int wdColorViolet = 8388736;
		public static readonly int wdColorDarkRed = 128;
		public static readonly int wdColorDarkYellow = 32896;
		public static readonly int wdColorBrown = 13209;
		public static readonly int wdColorOliveGreen = 13107;
		public static readonly int wdColorDarkGreen = 13056;
		public static readonly int wdColorDarkTeal = 6697728;
		public static readonly int wdColorIndigo = 10040115;
		public static readonly int wdColorOrange = 26367;
		public static readonly int wdColorBlueGray = 10053222;
		public static readonly int wdColorLightOrange = 39423;
		public static readonly int wdColorLime = 52377;
		public static readonly int wdColorSeaGreen = 6723891;
		public static readonly int wdColorAqua = 13421619;
		public static readonly int wdColorLightBlue = 16737843;
		public static readonly int wdColorGold = 52479;
		public static readonly int wdColorSkyBlue = 16763904;
		public static readonly int wdColorPlum = 6697881;
		public static readonly int wdColorRose = 13408767;
		public static readonly int wdColorTan = 10079487;
		public static readonly int wdColorLightYellow = 10092543;
		public static readonly int wdColorLightGreen = 13434828;
		public static readonly int wdColorLightTurquoise = 16777164;
		public static readonly int wdColorPaleBlue = 16764057;
		public static readonly int wdColorLavender = 16751052;
		/// <summary>
		/// Each gray repeats one byte three times. For example, Gray05 15987699 is 0xF3F3F3, Gray50
		/// 8421504 is 0x808080 and Gray95 789516 is 0x0C0C0C, so a lower percentage in the name
		/// gives a larger number.
		/// </summary>
		public static readonly int wdColorGray05 = 15987699;
		public static readonly int wdColorGray10 = 15132390;
		public static readonly int wdColorGray125 = 14737632;
		public static readonly int wdColorGray15 = 14277081;
		public static readonly int wdColorGray20 = 13421772;
		public static readonly int wdColorGray25 = 12632256;
		public static readonly int wdColorGray30 = 11776947;
		public static readonly int wdColorGray35 = 10921638;
		public static readonly int wdColorGray375 = 10526880;
		public static readonly int wdColorGray40 = 10066329;
		public static readonly int wdColorGray45 = 9211020;
		public static readonly int wdColorGray50 = 8421504;
		public static readonly int wdColorGray55 = 7566195;
		public static readonly int wdColorGray60 = 6710886;
		public static readonly int wdColorGray625 = 6316128;
		public static readonly int wdColorGray65 = 5855577;
		public static readonly int wdColorGray70 = 5000268;
		public static readonly int wdColorGray75 = 4210752;
		public static readonly int wdColorGray80 = 3355443;
		public static readonly int wdColorGray85 = 2500134;
		public static readonly int wdColorGray875 = 2105376;
		public static readonly int wdColorGray90 = 1644825;
		public static readonly int wdColorGray95 = 789516;
		private readonly int value;

		/// <summary>
		/// Any int converts in, including a color number not in this list, and it compares equal to
		/// a named member that holds the same number.
		/// </summary>
		public static implicit operator int(WdColor v) => v.value;
		public static implicit operator WdColor(int v) => new WdColor(v);
		public static bool operator ==(WdColor x, WdColor y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdColor x, WdColor y) => !(x == y);
		public virtual bool Equals(WdColor other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdColor && Equals((WdColor)obj);
		/// <summary>
		/// The color number itself is the hash, so equal colors always fall into the same bucket.
		/// </summary>
		public override int GetHashCode() => value;
		private WdColor(int v) { value = v; }
	}
}
