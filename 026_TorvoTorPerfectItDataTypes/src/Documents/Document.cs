/*
 * Holds an immutable document as an ordered list of paragraphs plus optional document-level
 * metadata, both generic over caller-chosen metadata types. Instances are never mutated: With
 * builds a copy with selected fields replaced, and the two lenses read a field and write it back
 * through With. Equality, ordering and hashing all work field by field, Paragraphs first and
 * Metadata second, through LanguageExt's default Eq and Ord instances. Binary serialization stores
 * both fields under the keys "Paragraphs" and "Metadata", which the private constructor reads
 * back.
 */
using System;
using System.Linq;
using System.Text;
using LanguageExt;
using LanguageExt.TypeClasses;
using LanguageExt.ClassInstances;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Document
    /// </summary>
    [Serializable]
    [NoChecksumHash]
    public sealed class Document<TDocumentMetadata, TParagraphMetadata> : System.IEquatable<Document<TDocumentMetadata, TParagraphMetadata>>, System.IComparable<Document<TDocumentMetadata, TParagraphMetadata>>, System.IComparable
    {
        public readonly LanguageExt.Lst<Paragraph<TParagraphMetadata>> Paragraphs;
        public readonly LanguageExt.Option<TDocumentMetadata> Metadata;
        public Document(LanguageExt.Lst<Paragraph<TParagraphMetadata>> Paragraphs, LanguageExt.Option<TDocumentMetadata> Metadata)
        {
            this.Paragraphs = Paragraphs;
            this.Metadata = Metadata;
        }
        /// <summary>
        /// Deserialization constructor; the key strings and types must match those written by
        /// GetObjectData, or GetValue throws.
        /// </summary>
        Document(SerializationInfo info, StreamingContext context)
        {
            this.Paragraphs = (LanguageExt.Lst<Paragraph<TParagraphMetadata>>)info.GetValue("Paragraphs", typeof(LanguageExt.Lst<Paragraph<TParagraphMetadata>>));
            this.Metadata = (LanguageExt.Option<TDocumentMetadata>)info.GetValue("Metadata", typeof(LanguageExt.Option<TDocumentMetadata>));
        }
        /// <summary>
        /// Shared starting value with no paragraphs and no metadata; because the type is immutable,
        /// this one instance can be reused freely.
        /// </summary>
        public static readonly Document<TDocumentMetadata, TParagraphMetadata> Empty = new Document<TDocumentMetadata, TParagraphMetadata>(LanguageExt.Lst<Paragraph<TParagraphMetadata>>.Empty, Option<TDocumentMetadata>.None);
        public static Document<TDocumentMetadata, TParagraphMetadata> New(LanguageExt.Lst<Paragraph<TParagraphMetadata>> Paragraphs, LanguageExt.Option<TDocumentMetadata> Metadata)            => new Document<TDocumentMetadata, TParagraphMetadata>(Paragraphs, Metadata);

        public void Deconstruct(out LanguageExt.Lst<Paragraph<TParagraphMetadata>> Paragraphs, out LanguageExt.Option<TDocumentMetadata> Metadata)
        {
            Paragraphs = this.Paragraphs;
            Metadata = this.Metadata;
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Paragraphs", this.Paragraphs);
            info.AddValue("Metadata", this.Metadata);
        }
        public static bool operator ==(Document<TDocumentMetadata, TParagraphMetadata> x, Document<TDocumentMetadata, TParagraphMetadata> y) => (ReferenceEquals(x, y) || (!(x is null) && x.Equals(y)));
        public static bool operator !=(Document<TDocumentMetadata, TParagraphMetadata> x, Document<TDocumentMetadata, TParagraphMetadata> y) => !(x == y);
        public static bool operator >(Document<TDocumentMetadata, TParagraphMetadata> x, Document<TDocumentMetadata, TParagraphMetadata> y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        public static bool operator <(Document<TDocumentMetadata, TParagraphMetadata> x, Document<TDocumentMetadata, TParagraphMetadata> y) => !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
        public static bool operator >=(Document<TDocumentMetadata, TParagraphMetadata> x, Document<TDocumentMetadata, TParagraphMetadata> y) => ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
        public static bool operator <=(Document<TDocumentMetadata, TParagraphMetadata> x, Document<TDocumentMetadata, TParagraphMetadata> y) => ReferenceEquals(x, y) || (x is null && !(y is null) || !(x.CompareTo(y) > 0));
        /// <summary>
        /// Null never equals an instance; otherwise both the paragraph lists and the metadata
        /// options must compare equal under their default equality.
        /// </summary>
        public bool Equals(Document<TDocumentMetadata, TParagraphMetadata> other)
        {
            if (isnull(other)) return false;
            if(!default(EqDefault<LanguageExt.Lst<Paragraph<TParagraphMetadata>>>).Equals(Paragraphs, other.Paragraphs)) return false;
            if(!default(EqDefault<LanguageExt.Option<TDocumentMetadata>>).Equals(Metadata, other.Metadata)) return false;
            return true;
        }
        public override bool Equals(object obj) => obj is Document<TDocumentMetadata, TParagraphMetadata> x && Equals(x);
        public int CompareTo(object obj) => obj is Document<TDocumentMetadata, TParagraphMetadata> x ? CompareTo(x) : 1;
        /// <summary>
        /// A null argument returns 1, so any instance sorts after null; Paragraphs decide the
        /// order, and Metadata is consulted only when the paragraph lists compare equal.
        /// </summary>
        public int CompareTo(Document<TDocumentMetadata, TParagraphMetadata> other)
        {
            if (isnull(other)) return 1;
            var c = 0;
            c = default(OrdDefault<LanguageExt.Lst<Paragraph<TParagraphMetadata>>>).Compare(Paragraphs, other.Paragraphs);
            if (c != 0) return c;
            c = default(OrdDefault<LanguageExt.Option<TDocumentMetadata>>).Compare(Metadata, other.Metadata);
            if (c != 0) return c;
            return 0;
        }
        public override int GetHashCode()
        {
            // FNV-1a-style combination: start from the 32-bit offset basis (2166136261 read as a
            // signed int), then for each field XOR in its hash and multiply by the FNV prime, with
            // the multiplication expected to wrap on overflow.
            var hash = -2128831035;
            hash = (default(EqDefault<LanguageExt.Lst<Paragraph<TParagraphMetadata>>>).GetHashCode(Paragraphs) ^ hash) * 16777619;
            hash = (default(EqDefault<LanguageExt.Option<TDocumentMetadata>>).GetHashCode(Metadata) ^ hash) * 16777619;
            return hash;
        }
        public override string ToString()
        {
            var sb = new StringBuilder("Document");
            // Each field is printed through String.Format, with "<null>" substituted when isnull
            // reports it missing.
            sb.Append(isnull(Paragraphs) ? "<null>" : String.Format("{0}", Paragraphs));
            sb.Append(", ");
            sb.Append(isnull(Metadata) ? "<null>" : String.Format("{0}", Metadata));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Create a new type from this one specifying 0-many changes
        /// </summary>
        public Document<TDocumentMetadata, TParagraphMetadata> With(Lst<Paragraph<TParagraphMetadata>>? Paragraphs = default, Option<TDocumentMetadata>? Metadata = default) =>
            new Document<TDocumentMetadata, TParagraphMetadata>(Paragraphs ?? this.Paragraphs, Metadata ?? this.Metadata);
        /// <summary>
        /// Each lens pairs a getter that reads one field with a setter that takes a new value and
        /// returns a copy via With. Setting paragraphs on a document keeps its Metadata unchanged,
        /// because With keeps the current value of any argument left null, so each setter changes
        /// only its own field.
        /// </summary>
        static class LensInstances {
            public static readonly Lens<Document<TDocumentMetadata, TParagraphMetadata>, LanguageExt.Lst<Paragraph<TParagraphMetadata>>> paragraphsinstance = Lens<Document<TDocumentMetadata, TParagraphMetadata>, LanguageExt.Lst<Paragraph<TParagraphMetadata>>>.New(a => a.Paragraphs, v => a => { return a.With(Paragraphs: v); });
            public static readonly Lens<Document<TDocumentMetadata, TParagraphMetadata>, LanguageExt.Option<TDocumentMetadata>> metadatainstance = Lens<Document<TDocumentMetadata, TParagraphMetadata>, LanguageExt.Option<TDocumentMetadata>>.New(a => a.Metadata, v => a => { return a.With(Metadata: v); });
        }
        /// <summary>
        /// Static accessors expose the cached lenses, so callers can compose them without building
        /// new Lens objects each time.
        /// </summary>
        public static Lens<Document<TDocumentMetadata, TParagraphMetadata>, LanguageExt.Lst<Paragraph<TParagraphMetadata>>> paragraphs => LensInstances.paragraphsinstance;
        public static Lens<Document<TDocumentMetadata, TParagraphMetadata>, LanguageExt.Option<TDocumentMetadata>> metadata => LensInstances.metadatainstance;
    }
}
