/*
 * Defines an immutable pair of chunk text and metadata with value equality, ordering, hashing,
 * binary serialization and lens access. Instances come from New or the FromText helpers.
 * FromNullableText turns a null string into empty text tagged with a NullTextMarker, so a null
 * source can still be told apart from an empty string. Equality, comparison and hashing read Text
 * first and Metadata second through the LanguageExt default instances. GetObjectData writes the
 * same two keys that the private serialization constructor reads back, and With, the lenses and
 * TextChunkOptics build changed copies rather than mutating a chunk.
 */
using System;
using System.Text;
using TorvoTor.Optics;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Represents a single chunk of text, possibly formatted, which when combined with others forms the basic building block of text in a Draft.
    /// </summary>
    [Serializable]
    [NoChecksumHash]
    public sealed class TextChunk : IEquatable<TextChunk>, IComparable<TextChunk>, IComparable
    {
        public readonly TextChunkText Text;

        public readonly Metadata Metadata;


        public TextChunk(TextChunkText Text, Metadata Metadata)
        {
            this.Text = Text;
            this.Metadata = Metadata;
        }

        /// <summary>
        /// Serialization constructor. The key strings must match the ones written in GetObjectData
        /// exactly, or GetValue cannot find the stored values.
        /// </summary>
        private TextChunk(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            this.Text = (TextChunkText) info.GetValue("\u0006Text", typeof(TextChunkText));
            this.Metadata = (Metadata) info.GetValue("\bMetadata", typeof(Metadata));
        }

        /// <summary>
        /// Wraps a string with empty metadata. Null handling is left to TextChunkText.New, so
        /// callers that may hold null should use FromNullableText, which checks for null first.
        /// </summary>
        public static TextChunk FromText(string textRunText) => New(TextChunkText.New(textRunText), PerfectIt.DataTypes.DraftModel.Metadata.Empty);

        /// <summary>
        /// A null input yields TextChunkText.Empty plus a NullTextMarker in the metadata, while ""
        /// goes through FromText with empty metadata. The marker is what records that the source
        /// was null.
        /// </summary>
        public static TextChunk FromNullableText(string textRunText) =>
            textRunText == null
                ? New(TextChunkText.Empty, PerfectIt.DataTypes.DraftModel.Metadata.Empty.Put(NullTextMarker.New()))
                : FromText(textRunText);

        public static TextChunk New(TextChunkText Text, Metadata Metadata) => 
            new TextChunk(Text, Metadata);

        public void Deconstruct(out TextChunkText Text, out Metadata Metadata)
        {
            Text = this.Text;
            Metadata = this.Metadata;
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("\u0006Text", this.Text);
            info.AddValue("\bMetadata", this.Metadata);
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals. A null left side gives false through the
        /// null-conditional, and a null right side reaches Equals, which returns false.
        /// </summary>
        public static bool operator ==(TextChunk x, TextChunk y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(TextChunk x, TextChunk y) => !(x == y);
        public static bool operator >(TextChunk x, TextChunk y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts below any non-null chunk. A null x with a non-null y gives true, while a
        /// non-null x with a null y gives false because y != null fails.
        /// </summary>
        public static bool operator <(TextChunk x, TextChunk y) => !ReferenceEquals(x, y) && (x is null || y != null && x.CompareTo(y) < 0);
        public static bool operator >=(TextChunk x, TextChunk y) => ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
        public static bool operator <=(TextChunk x, TextChunk y) => ReferenceEquals(x, y) || (x is null || y != null && x.CompareTo(y) <= 0);

        public bool Equals(TextChunk other)
        {
            if (isnull(other)) return false;
            // Fields are checked in order, Text before Metadata, and the first mismatch returns
            // false.
            if (!default(LanguageExt.ClassInstances.EqDefault<TextChunkText>).Equals(Text, other.Text)) return false;
            if (!default(LanguageExt.ClassInstances.EqDefault<Metadata>).Equals(Metadata, other.Metadata)) return false;

            return true;
        }

        public override bool Equals(object obj) => obj is TextChunk y && Equals(y);

        public int CompareTo(object obj) => obj is TextChunk y ? CompareTo(y) : 1;

        public int CompareTo(TextChunk other)
        {
            // Any chunk sorts above null.
            if (isnull(other)) return 1;

            int x = 0;
            // Text decides the order and Metadata only breaks ties, so two chunks with equal text
            // are ordered by their metadata.
            x = default(LanguageExt.ClassInstances.OrdDefault<TextChunkText>).Compare(Text, other.Text);
            if (x != 0) return x;
            x = default(LanguageExt.ClassInstances.OrdDefault<Metadata>).Compare(Metadata, other.Metadata);
            if (x != 0) return x;

            return 0;
        }

        public override int GetHashCode()
        {
            // Starts from a fixed seed. For each field it XORs in that field's hash and then
            // multiplies by a fixed constant, wrapping on overflow because of unchecked. Field
            // order changes the result.
            int __hash = unchecked((int)2166136261);
            __hash = unchecked(((default(LanguageExt.ClassInstances.HashableDefault<TextChunkText>).GetHashCode(Text)) ^ __hash) * 16777619);
            __hash = unchecked(((default(LanguageExt.ClassInstances.HashableDefault<Metadata>).GetHashCode(Metadata)) ^ __hash) * 16777619);
            return __hash;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("TextChunk(");
            // Null fields print as the word null instead of throwing.
            sb.Append(isnull(Text) ? "null" : $"{Text}");
            sb.Append(", ");
            sb.Append(isnull(Metadata) ? "null" : $"{Metadata}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current value, so With cannot set either field to null. With
        /// no arguments it returns a new chunk equal to this one.
        /// </summary>
        public TextChunk With(TextChunkText Text = null, Metadata Metadata = null) =>
            new TextChunk(Text ?? this.Text, Metadata ?? this.Metadata);

        public static LanguageExt.Lens<TextChunk, TextChunkText> text => LensFields.text;
        public static LanguageExt.Lens<TextChunk, Metadata> metadata => LensFields.metadata;

        private static class LensFields
        {
            /// <summary>
            /// Both setters go through With, so setting null through a lens leaves the field
            /// unchanged. The metadata lens passes null for Text so that Text is kept.
            /// </summary>
            public static readonly LanguageExt.Lens<TextChunk, TextChunkText> text = LanguageExt.Lens<TextChunk, TextChunkText>.New(a => a.Text, b => a => a.With(b));
            public static readonly LanguageExt.Lens<TextChunk, Metadata> metadata = LanguageExt.Lens<TextChunk, Metadata>.New(a => a.Metadata, b => a => a.With(null, b));
        }
    }

    public static class TextChunkOptics
    {
        /// <summary>
        /// Composes the metadata lens with Metadata.item&lt;T&gt;(), so a caller can read or set
        /// one typed metadata entry of a chunk and get back a new chunk.
        /// </summary>
        public static Optional<TextChunk, T> metadataItem<T>() => TextChunk.metadata.ToLens().Compose(Metadata.item<T>());
    }
}
