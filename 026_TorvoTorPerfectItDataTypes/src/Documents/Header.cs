/*
 * An immutable paragraph kind that carries one HeaderType and has the tag 18, which places it
 * among the other ParagraphType cases. Value equality, ordering and hashing all depend on Type
 * alone. It can be written to and read from binary serialization under a fixed key. A new value
 * comes from the constructor, New or With, and the static lens builds on With.
 */
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class Header : 
        _ParagraphTypeBase, 
        IEquatable<Header>, 
        IComparable<Header>,
        IComparable
    {
        /// <summary>
        /// This is the only state. The constructor does not check it for null, and ToString allows
        /// for a null value.
        /// </summary>
        public readonly HeaderType Type;

        public Header(HeaderType Type) =>
            this.Type = Type;

        /// <summary>
        /// This deserialization constructor reads Type under the same key that GetObjectData
        /// writes, so the two strings must stay identical or stored Headers will not load.
        /// </summary>
        Header(SerializationInfo info, StreamingContext context) :
            this( Type: (HeaderType)info.GetValue("i9Suo28bFRHLXA33vPF5xQ", typeof(HeaderType)))
        {}

        public override int Tag => 18;

        public static Header New(HeaderType Type) =>
            new Header(Type);

        public void Deconstruct(out HeaderType Type) =>
            Type = this.Type;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("i9Suo28bFRHLXA33vPF5xQ", this.Type);
        }

        /// <summary>
        /// Two references to the same object are equal, and so are two nulls. Otherwise a null left
        /// side gives false and a non-null one defers to Equals.
        /// </summary>
        public static bool operator == (Header x, Header y) => x != (object)y ? x?.Equals(y) ?? false : true;
        public static bool operator != (Header x, Header y) => !(x == y);
        public static bool operator >  (Header x, Header y) => x != (object)y && (object)x != null && x.CompareTo(y) >  0;
        /// <summary>
        /// A null left side sorts below any non-null right side, and &gt; never holds for it. For
        /// example, with x null and y a Header, x &lt; y is true and x &gt; y is false.
        /// </summary>
        public static bool operator <  (Header x, Header y) => x != (object)y && ((object)x == null || x.CompareTo(y) <  0);
        public static bool operator >= (Header x, Header y) => x == (object)y || ((object)x != null && x.CompareTo(y) >= 0);
        public static bool operator <= (Header x, Header y) => x == (object)y || ((object)x == null || x.CompareTo(y) <= 0);
        public bool Equals(Header other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<HeaderType>).Equals(Type, other.Type)) return false;
            return true;
        }
        public override bool Equals(object obj)
        {
            var other = obj as Header;
            return other == null ? false : Equals(other);
        }
        public override bool Equals(ParagraphType obj)
        {
            var other = obj as Header;
            return other == null ? false : Equals(other);
        }
        public override int CompareTo(object obj)
        {
            var other = obj as ParagraphType;
            return other == null ? 1 : CompareTo(other);
        }
        /// <summary>
        /// Against a different case only the tags decide. With an Other (tag 20), 18.CompareTo(20)
        /// is negative, so the Header sorts first. A null argument sorts below this Header.
        /// </summary>
        public override int CompareTo(ParagraphType obj)
        {
            var other = obj as Header;
            return other == null
                ? obj == null
                    ? 1
                    : Tag.CompareTo(obj.Tag)
                : CompareTo(other);
        }
        public int CompareTo(Header other)
        {
            if (isnull(other)) return 1;
            var rtn = 0;
            rtn = default(OrdDefault<HeaderType>).Compare(Type, other.Type);
            if (rtn != 0) return rtn;
            return 0;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // This is an FNV-1a style mix: start from the offset basis, XOR in the Type hash,
                // then multiply by the FNV prime. Unchecked lets the cast and the product wrap
                // instead of throwing.
                int hash = (int)2166136261;
                var hasher = default(EqDefault<HeaderType>);
                hash = (hasher.GetHashCode(Type) ^ hash) * 16777619;
                return hash;
            }
        }
        public override string ToString()
        {
            var sb = new StringBuilder("Header(");
            sb.Append(isnull(Type) ? "" : $"Type: {Type}");
            sb.Append(')');
            return sb.ToString();
        }
        /// <summary>
        /// A null argument keeps the current Type, so With cannot clear the field, and With()
        /// returns an equal copy.
        /// </summary>
        public Header With(HeaderType Type = null) =>
            new Header(
                Type: Type ?? this.Type);

        private static class O
        {
            public static readonly Lens<Header, HeaderType> type =
                Lens<Header, HeaderType>.New((Header a) => a.Type, (HeaderType a) => (Header x) => x.With(Type: a));
        }

        public static Lens<Header, HeaderType> type => O.type;
    }
}
