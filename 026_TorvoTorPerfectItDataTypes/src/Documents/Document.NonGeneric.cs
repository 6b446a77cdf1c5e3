using System;
using System.Linq;
using System.Text;
using LanguageExt;
using static LanguageExt.Prelude;
using System.Runtime.Serialization;
using LanguageExt.TypeClasses;
using LanguageExt.ClassInstances;


namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Document
    /// </summary>
    [Serializable]
    public sealed class Document :
        IEquatable<Document>,
        IComparable<Document>,
        IComparable
    {
        /// <summary>
        /// Paragraphs
        /// </summary>
        public readonly Lst<Paragraph> Paragraphs;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Paragraphs">Paragraphs</param>
        public Document(Lst<Paragraph> Paragraphs)
        {
            // Stored as given, without checks.
            this.Paragraphs = Paragraphs;
        }

        /// <summary>
        /// Constructor function (mirrors the constructor)
        /// </summary>
        /// <param name="Paragraphs">Paragraphs</param>
        public static Document New(Lst<Paragraph> Paragraphs) =>
            new Document(Paragraphs);

        /// <summary>
        /// Deconstruct
        /// </summary>
        public void Deconstruct(out Lst<Paragraph> Paragraphs) =>
            (Paragraphs) = (this.Paragraphs);

        /// <summary>
        /// (De)serialisation constructor
        /// </summary>
        private Document(SerializationInfo info, StreamingContext context)
        {
            // The key must match the one written in GetObjectData, or reading back fails.
            Paragraphs = (Lst<Paragraph>)info.GetValue("Paragraphs", typeof(Lst<Paragraph>));
        }

        /// <summary>
        /// (De)serialisation method
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Paragraphs", Paragraphs);
        }
        
        /// <summary>
        /// Empty
        /// </summary>
        public static readonly Document Empty = new Document(Lst<Paragraph>.Empty);

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(Document x, Document y) =>
            ReferenceEquals(x, y) || !(x is null) && x.Equals(y);

        /// <summary>
        /// Non-equality operator
        /// </summary>
        public static bool operator !=(Document x, Document y) =>
            !(x == y);

        /// <summary>
        /// Greater-than operator
        /// </summary>
        public static bool operator >(Document x, Document y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less-than operator
        /// </summary>
        public static bool operator <(Document x, Document y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater-than-or-equal operator
        /// </summary>
        public static bool operator >=(Document x, Document y) =>
            ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

        /// <summary>
        /// Less-than-or-equal operator
        /// </summary>
        public static bool operator <=(Document x, Document y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Equality check
        /// </summary>
        public bool Equals(Document other)
        {
            if (isnull(other)) return false;

            // Two documents are equal exactly when their paragraph lists are equal under default
            // equality.
            if (!default(EqDefault<Lst<Paragraph>>).Equals(Paragraphs, other.Paragraphs)) return false;

            return true;
        }

        /// <summary>
        /// Equality check
        /// </summary>
        public override bool Equals(object obj) =>
            obj is Document d && Equals(d);

        /// <summary>
        /// Order check
        /// </summary>
        public int CompareTo(object obj) =>
            obj is Document d ? CompareTo(d) : 1;

        /// <summary>
        /// Order check
        /// </summary>
        public int CompareTo(Document other)
        {
            // A null other orders before this one, in line with the operators, where null sorts
            // lowest.
            if (isnull(other)) return 1;
            var cmp = 0;

            // Ordering is decided wholly by the paragraph lists, the same field Equals uses, so
            // CompareTo gives zero for equal documents.
            cmp = default(OrdDefault<Lst<Paragraph>>).Compare(Paragraphs, other.Paragraphs);
            if(cmp != 0) return cmp;

            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Unchecked so the multiply wraps on overflow rather than throwing. The hash covers
            // only the paragraph list, as Equals does, so equal documents always get equal hashes.
            unchecked
            {
                var hash = -2128831035;

                hash = (hash ^ default(EqDefault<Lst<Paragraph>>).GetHashCode(Paragraphs)) * 16777619;

                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("Document(");
            sb.Append(isnull(Paragraphs) ? "Paragraphs: [null]" : $"Paragraphs: {Paragraphs}");
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// With function (copy the object with optional mutations)
        /// </summary>
        public Document With(Lst<Paragraph>? Paragraphs = null) =>
            new Document(
                Paragraphs ?? this.Paragraphs);

        /// <summary>
        /// Lens for updating Paragraphs
        /// </summary>
        public static Lens<Document, Lst<Paragraph>> paragraphs =>
            __LensFields.paragraphs;

        /// <summary>
        /// Cached lenses
        /// </summary>
        private static class __LensFields
        {
            /// <summary>
            /// The setter goes through With, so setting via the lens yields a new Document and
            /// leaves the source unchanged. The lens is built once and cached, so each read of
            /// paragraphs returns the same instance.
            /// </summary>
            public static readonly Lens<Document, Lst<Paragraph>> paragraphs =
                Lens<Document, Lst<Paragraph>>.New(_x => _x.Paragraphs, _y => _x => _x.With(Paragraphs: _y));
        }
    }
}
