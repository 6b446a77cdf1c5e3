/*
 * Represents a paper size code as an Int32 held in a reference type, so callers can pass either
 * form through the implicit conversions. Equality is by code rather than by reference, and the
 * hash is the code. Instances therefore behave consistently as dictionary keys or set members. The
 * named codes are Int32 constants rather than instances, so each use of one as a WdPaperSize
 * creates a new object.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdPaperSize : IEquatable<WdPaperSize>
	{
		private readonly int value;

		/// <summary>
		/// Returns the stored code, and a null instance makes this conversion throw.
		/// </summary>
		public static implicit operator Int32(WdPaperSize v) => v.value;

		public static implicit operator WdPaperSize(Int32 v) => new WdPaperSize(v);

		public static Boolean operator ==(WdPaperSize x, WdPaperSize y)
		{
			// The cast to object forces reference inequality. Without it, the comparison would
			// call the overloaded != operator, which calls this operator again without end.
			if (x != (object)y)
			{
				if(x is null)
				{
					return false;
				}
				return x.Equals(y);
			}

			return true;
		}

		public static Boolean operator !=(WdPaperSize x, WdPaperSize y) => !(x == y);

		/// <summary>
		/// Example: converting wdPaperA4 twice gives two objects, and Equals compares 7 with 7 and
		/// returns true.
		/// </summary>
		public virtual Boolean Equals(WdPaperSize other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdPaperSize instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdPaperSize(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Codes run contiguously from 0 to 41 and end with the custom size code.
		/// </summary>
		public static readonly Int32 wdPaper10x14 = 0;
		public static readonly Int32 wdPaper11x17 = 1;
		public static readonly Int32 wdPaperLetter = 2;
		public static readonly Int32 wdPaperLetterSmall = 3;
		public static readonly Int32 wdPaperLegal = 4;
		public static readonly Int32 wdPaperExecutive = 5;
		public static readonly Int32 wdPaperA3 = 6;
		public static readonly Int32 wdPaperA4 = 7;
		public static readonly Int32 wdPaperA4Small = 8;
		public static readonly Int32 wdPaperA5 = 9;
		public static readonly Int32 wdPaperB4 = 10;
		public static readonly Int32 wdPaperB5 = 11;
		public static readonly Int32 wdPaperCSheet = 12;
		public static readonly Int32 wdPaperDSheet = 13;
		public static readonly Int32 wdPaperESheet = 14;
		public static readonly Int32 wdPaperFanfoldLegalGerman = 15;
		public static readonly Int32 wdPaperFanfoldStdGerman = 16;
		public static readonly Int32 wdPaperFanfoldUS = 17;
		public static readonly Int32 wdPaperFolio = 18;
		public static readonly Int32 wdPaperLedger = 19;
		public static readonly Int32 wdPaperNote = 20;
		public static readonly Int32 wdPaperQuarto = 21;
		public static readonly Int32 wdPaperStatement = 22;
		public static readonly Int32 wdPaperTabloid = 23;
		public static readonly Int32 wdPaperEnvelope9 = 24;
		public static readonly Int32 wdPaperEnvelope10 = 25;
		public static readonly Int32 wdPaperEnvelope11 = 26;
		public static readonly Int32 wdPaperEnvelope12 = 27;
		public static readonly Int32 wdPaperEnvelope14 = 28;
		public static readonly Int32 wdPaperEnvelopeB4 = 29;
		public static readonly Int32 wdPaperEnvelopeB5 = 30;
		public static readonly Int32 wdPaperEnvelopeB6 = 31;
		public static readonly Int32 wdPaperEnvelopeC3 = 32;
		public static readonly Int32 wdPaperEnvelopeC4 = 33;
		public static readonly Int32 wdPaperEnvelopeC5 = 34;
		public static readonly Int32 wdPaperEnvelopeC6 = 35;
		public static readonly Int32 wdPaperEnvelopeC65 = 36;
		public static readonly Int32 wdPaperEnvelopeDL = 37;
		public static readonly Int32 wdPaperEnvelopeItaly = 38;
		public static readonly Int32 wdPaperEnvelopeMonarch = 39;
		public static readonly Int32 wdPaperEnvelopePersonal = 40;
		public static readonly Int32 wdPaperCustom = 41;
	}
}
