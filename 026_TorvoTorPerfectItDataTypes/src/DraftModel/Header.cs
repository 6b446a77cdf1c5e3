/*
 * Represents the Header case among the text-block kinds, carrying one HeaderType value that says
 * which header it is. Equality, ordering and hashing all derive from that single field through the
 * default Eq, Ord and Hashable instances. When compared through the TextBlockType overload against
 * a different case, Tag 18 decides the order, so Header sorts after FigureHeader (6) and Figure
 * (13). With and the type lens produce copies, and serialization stores the field under the key
 * "Type".
 */
using System;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [Serializable]
    public sealed class Header : _TextBlockTypeBase, IEquatable<Header>, IComparable<Header>, IComparable
    {
        /// <summary>
        /// The only state; every comparison and the hash depend on it alone.
        /// </summary>
        readonly public Headers.HeaderType Type;

        public Header(
            Headers.HeaderType Type)
        {
            this.Type = Type;
        }
        
        /// <summary>
        /// Case number 18 orders Header against other kinds in CompareTo(TextBlockType).
        /// </summary>
        override public int Tag
        {
            get
            {
                return 18;
            }
        }

        /// <summary>
        /// Calls the Header handler with this instance, so the handler can read Type or deconstruct
        /// it.
        /// </summary>
        override public RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other)
        {
            return Header(this);
        }

        public static Header New(
            Headers.HeaderType Type)
        {
            return new Header(Type);
        }

        public void Deconstruct(
            out Headers.HeaderType Type)
        {
            Type = this.Type;
        }
        
        /// <summary>
        /// Restores Type from the "Type" key that GetObjectData writes.
        /// </summary>
        private Header(SerializationInfo info, StreamingContext context)
        {
            Type = (Headers.HeaderType)info.GetValue(nameof(Type), typeof(Headers.HeaderType));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Type), Type);
        }

        /// <summary>
        /// Both null gives true; a null left side alone gives false; otherwise Equals compares the
        /// two Type values.
        /// </summary>
        public static bool operator ==(Header x, Header y)
        {
            if (!ReferenceEquals(x, y))
            {
                return !ReferenceEquals(x, null) ? x.Equals(y) : false;
            }
            return true;
        }

        public static bool operator !=(Header x, Header y)
        {
            return !(x == y);
        }

        public static bool operator >(Header x, Header y)
        {
            return !ReferenceEquals(x, y) ? !ReferenceEquals(x, null) ? x.CompareTo(y) > 0 : false : false;
        }

        public static bool operator <(Header x, Header y)
        {
            // Null sorts below any Header; for two non-null Headers the result follows the
            // comparison of their Type values.
            return !ReferenceEquals(x, y) ? ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0 : false;
        }

        public static bool operator >=(Header x, Header y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(Header x, Header y)
        {
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }

		/// <summary>
		/// Two Headers are equal exactly when their Type values are equal under the default
		/// equality for HeaderType.
		/// </summary>
		public bool Equals(Header other)
		{
			if (isnull(other)) return false;
			if (!default(EqDefault<Headers.HeaderType>).Equals(Type, other.Type))
				 return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			var t = obj as Header;
			return !ReferenceEquals(t, null) && Equals(t);
		}
		
		public override bool Equals(TextBlockType obj)
		{
			var t = obj as Header;
			return !ReferenceEquals(t, null) && Equals(t);
		}

        /// <summary>
        /// Anything that is not a Header yields 1 here; ordering against other cases by Tag happens
        /// only in the TextBlockType overload.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var t = obj as Header;
            if (ReferenceEquals(t, null)) return 1;

            return CompareTo(t);
        }

        /// <summary>
        /// Against a Figure this gives 18.CompareTo(13) = 1, so Header sorts after it; a null
        /// argument also gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj)
        {
            var t = obj as Header;
            if (ReferenceEquals(t, null)) return !ReferenceEquals(obj, null) ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(t);
        }

        /// <summary>
        /// With only one field, the result is simply the default ordering of the two Type values; a
        /// null argument gives 1.
        /// </summary>
        public int CompareTo(Header other)
        {
            if (isnull(other)) return 1;

            int cmp = 0;
            cmp = default(OrdDefault<Headers.HeaderType>).Compare(this.Type, other.Type);
            if (cmp != 0) return cmp;
            return 0;
        }

		public override int GetHashCode()
		{
			unchecked
			{
				// Applies the same FNV-1a mixing step once, over the Type hash alone.
				int hash = (int)2166136261;
				hash = (hash ^ default(HashableDefault<Headers.HeaderType>).GetHashCode(Type)) * 16777619;
				return hash;
			}
		}

        override public string ToString()
        {
            var sb = new StringBuilder("Header(");
            sb.Append(isnull(Type) ? "-" : $"{Type}");
            sb.Append(')');

            return sb.ToString();
        }

        /// <summary>
        /// Omitting Type or passing null keeps the current value, so this cannot clear Type.
        /// </summary>
        public Header With(
            Headers.HeaderType Type = null)
        {
            return new Header(Type ?? this.Type);
        }
        
        public static Lens<Header, Headers.HeaderType> type => Lenses.type;

        private static class Lenses
        {
            /// <summary>
            /// The getter reads Type; the setter takes a new value, then a Header, and returns a
            /// copy through With.
            /// </summary>
            public static readonly Lens<Header, Headers.HeaderType> type =
                Lens<Header, Headers.HeaderType>.New(
                    a => a.Type,
                    a => b => b.With(Type: a)
                );
        }
    }
}
