/*
 * Represents the Figure case among the 21 text-block kinds that Match tells apart. It has no
 * fields, so every non-null Figure equals every other Figure, compares as 0 against it and hashes
 * to 0. When compared through the TextBlockType overload against a different case, the order falls
 * back to Tag, so Figure (13) sorts after FigureHeader (6) and before Header (18). The operators
 * wrap Equals and CompareTo with reference and null checks, which places null below any instance.
 */
using System;
using LanguageExt;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [Serializable]
    public sealed class Figure : _TextBlockTypeBase, IEquatable<Figure>, IComparable<Figure>, IComparable
    {
        public Figure() { }

        /// <summary>
        /// Fixed case number that CompareTo(TextBlockType) uses to order Figure against other
        /// cases; it differs from the 6 and 18 of the cases shown alongside it.
        /// </summary>
        override public int Tag
        {
            get
            {
                return 13;
            }
        }

        /// <summary>
        /// Invokes only the Figure handler, passing this instance; the other 20 handlers are never
        /// called.
        /// </summary>
        override public RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other)
        {
            return Figure(this);
        }

        public static Figure New()
        {
            return new Figure();
        }

        public void Deconstruct()
        {
        }
        
        private Figure(SerializationInfo info, StreamingContext context)
        { }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        { }

        public static bool operator ==(Figure x, Figure y)
        {
            if (!ReferenceEquals(x, y))
            {
                return !ReferenceEquals(x, null) ? x.Equals(y) : false;
            }
            return true;
        }

        public static bool operator !=(Figure x, Figure y)
        {
            return !(x == y);
        }

        /// <summary>
        /// False when both sides are the same reference or x is null; otherwise CompareTo decides,
        /// and for two distinct Figures that gives 0, so a &gt; b is false.
        /// </summary>
        public static bool operator >(Figure x, Figure y)
        {
            return !ReferenceEquals(x, y) ? !ReferenceEquals(x, null) ? x.CompareTo(y) > 0 : false : false;
        }

        /// <summary>
        /// Null sorts below any instance: null &lt; f is true, while f &lt; null is false because
        /// CompareTo(null) returns 1.
        /// </summary>
        public static bool operator <(Figure x, Figure y)
        {
            return !ReferenceEquals(x, y) ? ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0 : false;
        }

        public static bool operator >=(Figure x, Figure y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(Figure x, Figure y)
        {
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }

		/// <summary>
		/// Figures carry no state, so any non-null argument counts as equal.
		/// </summary>
		public bool Equals(Figure other)
		{
			if (isnull(other)) return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			var t = obj as Figure;
			return !ReferenceEquals(t, null) && Equals(t);
		}
		
		public override bool Equals(TextBlockType obj)
		{
			var t = obj as Figure;
			return !ReferenceEquals(t, null) && Equals(t);
		}

        /// <summary>
        /// Unlike the TextBlockType overload, any object that is not a Figure yields 1 here without
        /// consulting Tag.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var t = obj as Figure;
            if (ReferenceEquals(t, null)) return 1;

            return CompareTo(t);
        }

        /// <summary>
        /// For a different case the result follows Tag: against a FigureHeader it is
        /// 13.CompareTo(6) = 1. A null argument also gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj)
        {
            var t = obj as Figure;
            if (ReferenceEquals(t, null)) return !ReferenceEquals(obj, null) ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(t);
        }

        public int CompareTo(Figure other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

		/// <summary>
		/// A constant hash stays consistent with Equals, which treats all Figures as equal.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

        override public string ToString()
        {
            return "Figure";
        }

        public Figure With()
        {
            return new Figure();
        }
    }
}
