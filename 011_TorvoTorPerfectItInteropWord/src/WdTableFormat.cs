// Source: Microsoft Word 15.0 Object Library / WdTableFormat

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the table format.
	/// </summary>
	public class WdTableFormat : System.IEquatable<WdTableFormat>
	{
		/// <summary>
		/// Allows inference of values to <see cref="int"/>
		/// </summary>
		public static implicit operator int(WdTableFormat v) => v.value;

		/// <summary>
		/// Allows inference of values from <see cref="int"/>
		/// </summary>
		public static implicit operator WdTableFormat(int v) => new WdTableFormat(v);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator ==(WdTableFormat x, WdTableFormat y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator !=(WdTableFormat x, WdTableFormat y) => !(x == y);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public virtual bool Equals(WdTableFormat other) => !(other is null) && value.Equals(other.value);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override bool Equals(object obj) => (obj is WdTableFormat v && Equals(v));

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
		private WdTableFormat(int v) => value = v;

		/// <summary>
		/// No special formatting.
		/// </summary>
		public static readonly int wdTableFormatNone = 0x00000000;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatSimple1 = 0x00000001;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatSimple2 = 0x00000002;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatSimple3 = 0x00000003;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatClassic1 = 0x00000004;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatClassic2 = 0x00000005;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatClassic3 = 0x00000006;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatClassic4 = 0x00000007;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColorful1 = 0x00000008;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColorful2 = 0x00000009;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColorful3 = 0x0000000a;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColumns1 = 0x0000000b;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColumns2 = 0x0000000c;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColumns3 = 0x0000000d;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColumns4 = 0x0000000e;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatColumns5 = 0x0000000f;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid1 = 0x00000010;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid2 = 0x00000011;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid3 = 0x00000012;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid4 = 0x00000013;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid5 = 0x00000014;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid6 = 0x00000015;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid7 = 0x00000016;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatGrid8 = 0x00000017;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList1 = 0x00000018;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList2 = 0x00000019;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList3 = 0x0000001a;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList4 = 0x0000001b;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList5 = 0x0000001c;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList6 = 0x0000001d;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList7 = 0x0000001e;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatList8 = 0x0000001f;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormat3DEffects1 = 0x00000020;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormat3DEffects2 = 0x00000021;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormat3DEffects3 = 0x00000022;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatContemporary = 0x00000023;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatElegant = 0x00000024;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatProfessional = 0x00000025;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatSubtle1 = 0x00000026;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatSubtle2 = 0x00000027;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatWeb1 = 0x00000028;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatWeb2 = 0x00000029;

		/// <summary>
		/// A table format that uses borders.
		/// </summary>
		public static readonly int wdTableFormatWeb3 = 0x0000002a;
	}
}
