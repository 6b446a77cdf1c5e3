/*
 * Represents a date and time format code as an immutable object over one int, converting
 * implicitly to and from int and comparing by that int. The format codes are public int fields
 * running from 1 to 21, plus a Mixed code of -2; none is zero.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpDateTimeFormat : System.IEquatable<PpDateTimeFormat> {

		private readonly int value;

		public static implicit operator int(PpDateTimeFormat v)
		{
			return v.value;
		}

		public static implicit operator PpDateTimeFormat(int v)
		{
			return new PpDateTimeFormat(v);
		}

		public static bool operator ==(PpDateTimeFormat x, PpDateTimeFormat y)
		{
			if (x != (object)y)
			{
				if ((object)x == null)
				{
					return false;
				}

				return x.Equals(y);
			}

			return true;
		}

		public static bool operator !=(PpDateTimeFormat x, PpDateTimeFormat y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpDateTimeFormat other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				// The pattern match rejects any other runtime type. A boxed int with the same
				// value, such as (object)3, is therefore not equal to an instance holding 3.
				if (obj is PpDateTimeFormat a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		/// <summary>
		/// Returning the wrapped int keeps hashing consistent with Equals. Two instances built from
		/// 8 both hash to 8 and compare equal, so they act as the same dictionary key.
		/// </summary>
		public override int GetHashCode() {
			return value;
		}

		private PpDateTimeFormat(int v)
		{
			value = v;
		}

		/// <summary>
		/// These are static readonly rather than const, so a switch over the converted int cannot
		/// use them as case labels.
		/// </summary>
		public static readonly int ppDateTimeFormatMixed = -2;
		public static readonly int ppDateTimeMdyy = 1;
		public static readonly int ppDateTimeddddMMMMddyyyy = 2;
		public static readonly int ppDateTimedMMMMyyyy = 3;
		public static readonly int ppDateTimeMMMMdyyyy = 4;
		public static readonly int ppDateTimedMMMyy = 5;
		public static readonly int ppDateTimeMMMMyy = 6;
		public static readonly int ppDateTimeMMyy = 7;
		public static readonly int ppDateTimeMMddyyHmm = 8;
		public static readonly int ppDateTimeMMddyyhmmAMPM = 9;
		public static readonly int ppDateTimeHmm = 10;
		public static readonly int ppDateTimeHmmss = 11;
		public static readonly int ppDateTimehmmAMPM = 12;
		public static readonly int ppDateTimehmmssAMPM = 13;
		public static readonly int ppDateTimeFigureOut = 14;
		public static readonly int ppDateTimeUAQ1 = 15;
		public static readonly int ppDateTimeUAQ2 = 16;
		public static readonly int ppDateTimeUAQ3 = 17;
		public static readonly int ppDateTimeUAQ4 = 18;
		public static readonly int ppDateTimeUAQ5 = 19;
		public static readonly int ppDateTimeUAQ6 = 20;
		public static readonly int ppDateTimeUAQ7 = 21;

	}
}
