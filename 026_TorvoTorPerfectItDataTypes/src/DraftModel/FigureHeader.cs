/*
 * Represents the FigureHeader case of the text-block kinds that Match selects between, with no
 * data of its own. Because there are no fields, equality and ordering between two FigureHeaders
 * depend only on nullness: two non-null instances are equal, compare as 0 and share hash 0.
 * Against other cases reached through the TextBlockType overload, Tag 6 decides the order, so
 * FigureHeader sorts before Figure (13) and Header (18). The operators apply the same
 * null-below-everything convention as the other cases.
 */
using System;
using LanguageExt;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [Serializable]
    public sealed class FigureHeader : _TextBlockTypeBase, IEquatable<FigureHeader>, IComparable<FigureHeader>, IComparable
    {
        public FigureHeader() { }

        /// <summary>
        /// Case number 6 drives ordering against other kinds in CompareTo(TextBlockType).
        /// </summary>
        override public int Tag
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Dispatches to the FigureHeader handler alone, handing it this instance.
        /// </summary>
        override public RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other)
        {
            return FigureHeader(this);
        }

        public static FigureHeader New()
        {
            return new FigureHeader();
        }

        public void Deconstruct()
        {
        }
        
        /// <summary>
        /// Reads nothing from the serialization info, since there is no state to restore.
        /// </summary>
        private FigureHeader(SerializationInfo info, StreamingContext context)
        { }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        { }

        /// <summary>
        /// Both null gives true; a null left side with a non-null right gives false; otherwise
        /// Equals decides, which is true for any two FigureHeaders.
        /// </summary>
        public static bool operator ==(FigureHeader x, FigureHeader y)
        {
            if (!ReferenceEquals(x, y))
            {
                return !ReferenceEquals(x, null) ? x.Equals(y) : false;
            }
            return true;
        }

        public static bool operator !=(FigureHeader x, FigureHeader y)
        {
            return !(x == y);
        }

        public static bool operator >(FigureHeader x, FigureHeader y)
        {
            return !ReferenceEquals(x, y) ? !ReferenceEquals(x, null) ? x.CompareTo(y) > 0 : false : false;
        }

        public static bool operator <(FigureHeader x, FigureHeader y)
        {
            // A null x is less than any non-null y; for two distinct FigureHeaders CompareTo
            // returns 0, so the result is false.
            return !ReferenceEquals(x, y) ? ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0 : false;
        }

        public static bool operator >=(FigureHeader x, FigureHeader y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(FigureHeader x, FigureHeader y)
        {
            // Two distinct FigureHeaders give true here, because CompareTo returns 0.
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }

		/// <summary>
		/// With no fields to compare, only a null argument makes this false.
		/// </summary>
		public bool Equals(FigureHeader other)
		{
			if (isnull(other)) return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			var t = obj as FigureHeader;
			return !ReferenceEquals(t, null) && Equals(t);
		}
		
		public override bool Equals(TextBlockType obj)
		{
			var t = obj as FigureHeader;
			return !ReferenceEquals(t, null) && Equals(t);
		}

        /// <summary>
        /// Any object that is not a FigureHeader, including another text-block case, gives 1; Tag
        /// is only consulted by the TextBlockType overload.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var t = obj as FigureHeader;
            if (ReferenceEquals(t, null)) return 1;

            return CompareTo(t);
        }

        /// <summary>
        /// Mixed cases compare by Tag: FigureHeader against Header gives 6.CompareTo(18) = -1. A
        /// null argument gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj)
        {
            var t = obj as FigureHeader;
            if (ReferenceEquals(t, null)) return !ReferenceEquals(obj, null) ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(t);
        }

        public int CompareTo(FigureHeader other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

		/// <summary>
		/// The constant is consistent with every FigureHeader being equal to every other.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

        override public string ToString()
        {
            return "FigureHeader";
        }

        public FigureHeader With()
        {
            return new FigureHeader();
        }
    }
}
