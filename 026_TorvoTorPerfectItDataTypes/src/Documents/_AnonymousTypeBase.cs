/*
 * Defines the Unknown paragraph type case, a value with no fields in which every non-null instance
 * equals every other. _ParagraphTypeBase sits between ParagraphType and concrete cases, overriding
 * each factory method to throw NotSupportedException. Cases built on it therefore answer only to
 * equality, ordering, hashing and printing. Ordering against other cases falls back on comparing
 * Tag numbers, and Unknown carries 17.
 */
using System;
using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
	public abstract class _ParagraphTypeBase : ParagraphType
	{
		protected _ParagraphTypeBase() { }

		public override ParagraphType Blank() { throw new NotSupportedException(); }

		public override ParagraphType NormalParagraph() { throw new NotSupportedException(); }

		public override ParagraphType SplitParagraph() { throw new NotSupportedException(); }

		public override ParagraphType Bullet() { throw new NotSupportedException(); }

		public override ParagraphType NumberedList() { throw new NotSupportedException(); }

		public override ParagraphType FigureHeader() { throw new NotSupportedException(); }

		public override ParagraphType TableOfContents() { throw new NotSupportedException(); }

		public override ParagraphType ConfirmedParagraph() { throw new NotSupportedException(); }

		public override ParagraphType Reference() { throw new NotSupportedException(); }

		public override ParagraphType TableOfAcronymsHeader() { throw new NotSupportedException(); }

		public override ParagraphType TableOfContentsHeader() { throw new NotSupportedException(); }

		public override ParagraphType EquationOrAddress() { throw new NotSupportedException(); }

		public override ParagraphType Figure() { throw new NotSupportedException(); }

		public override ParagraphType ParaInNumberedList() { throw new NotSupportedException(); }

		public override ParagraphType ParaInBullets() { throw new NotSupportedException(); }

		public override ParagraphType AlignerInserted() { throw new NotSupportedException(); }

		public override ParagraphType Unknown() { throw new NotSupportedException(); }

		public override ParagraphType Header(HeaderType type) { throw new NotSupportedException(); }

		public override ParagraphType Table(ParagraphTypes.TableCellType type) { throw new NotSupportedException(); }

		public override ParagraphType Other(LegacyExpectedType legacyType) { throw new NotSupportedException(); }
	}

	[Serializable]
	public sealed class Unknown: _ParagraphTypeBase, IEquatable<Unknown>, IComparable<Unknown>
	{
		public Unknown() {}
		/// <summary>
		/// The serialization constructor reads nothing because the case has no fields, and
		/// GetObjectData likewise adds no values.
		/// </summary>
		private Unknown(SerializationInfo info, StreamingContext context) {}
		
		public override Int32 Tag => 17;

		public static Unknown New() => new Unknown();

		public void Deconstruct() {}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {}

		/// <summary>
		/// Static object.Equals handles null on either side first, so two nulls are equal and a
		/// null never equals an instance; only then does it reach Equals(object).
		/// </summary>
		public static bool operator==(Unknown x, Unknown y) => Equals(x, y);
		public static bool operator!=(Unknown x, Unknown y) => !(x == y);
		/// <summary>
		/// These operators treat null as smallest: x &gt; y needs x to be non-null, and a null x is
		/// below any non-null y; equal operands are never strictly greater or less.
		/// </summary>
		public static bool operator>(Unknown x, Unknown y) => !Equals(x, y) && x != null && x.CompareTo(y) > 0;
        public static bool operator<(Unknown x, Unknown y) => !Equals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);
        public static bool operator>=(Unknown x, Unknown y) => Equals(x, y) || x != null && x.CompareTo(y) >= 0;
        public static bool operator<=(Unknown x, Unknown y) => Equals(x, y) || ((x == null && y != null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// With no fields to compare, any non-null Unknown is equal to this one.
        /// </summary>
        public bool Equals(Unknown other)
        {
            if (other is null) return false;
			return true;
        }

        public override bool Equals(object obj) => obj is Unknown x && Equals(x);
		public override bool Equals(ParagraphType obj) => obj is Unknown x && Equals(x);
		
		public override int CompareTo(object obj) => obj is ParagraphType x ? CompareTo(x) : 1;

		/// <summary>
		/// Against another Unknown the result is 0 and against null it is 1; against another case
		/// it compares 17 with that case's Tag, so a case with Tag 1 gives 1.
		/// </summary>
		public override int CompareTo(ParagraphType obj) => obj is Unknown x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

		public int CompareTo(Unknown other)
        {
			if (other is null) return 1;
			return 0;
        }

        public override Int32 GetHashCode()
        {
            // A constant hash is consistent with every instance being equal.
            return 0;
        }

		public override string ToString() => "Unknown()";

		/// <summary>
		/// Clone Unknown
		/// </summary>
		public Unknown With() => new Unknown();

	}
}
