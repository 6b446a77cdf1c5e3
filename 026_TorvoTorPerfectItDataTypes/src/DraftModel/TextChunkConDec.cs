using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.DataTypes;
using TorvoTor.Optics;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /* ********************************************************************** *
     *            A U T O   G E N E R A T E D   C O D E    B E L O W            *
     *                                                                        *
     *                   C H A N G E S   W I L L   B E   L O S T              *
     * ********************************************************************** */

    /// <summary>A chunk of text with some metadata.</summary>
    [Serializable]
    [NoChecksumHash]
    public sealed class TextChunk : IEquatable<TextChunk>, IComparable<TextChunk>, IComparable
    {
        /// <summary>The text content of this chunk.</summary>
        public readonly TextChunkText Text;

        /// <summary>A catch-all type for additional metadata used elsewhere in the system. :(</summary>
        public readonly Metadata Metadata;
        /// <summary>
        /// Takes both values as given, without a null check; With and the lenses depend on null
        /// fields staying as they are.
        /// </summary>
        public TextChunk(TextChunkText Text, Metadata Metadata)
        {
            this.Text = Text;
            this.Metadata = Metadata;
        }

        /// <summary>
        /// Restores the same two names that GetObjectData writes; a name that differs between the
        /// two breaks round-tripping.
        /// </summary>
        TextChunk(SerializationInfo info, StreamingContext context)
        {
            Text = (TextChunkText)info.GetValue("Text", typeof(TextChunkText));
            Metadata = (Metadata)info.GetValue("Metadata", typeof(Metadata));
        }
        /// <summary>
        /// Create a new text run using the specified plain text content.
        /// 
        /// </summary>
        /// <param name="textRunText">The textual content to use, cannot be null.</param>
        /// <returns>an object of type TextRun containing the specified plain text.</returns>
        public static TextChunk FromText(string textRunText) =>
            New(TextChunkText.New(textRunText), Metadata.Empty);

        /// <summary>
        /// Create a new text run using the specified plain text content.
        /// 
        /// </summary>
        /// <param name="textRunText">The textual content to use, can be null.</param>
        /// <returns>an object of type TextRun containing the specified plain text.</returns>
        public static TextChunk FromNullableText(string textRunText) =>
            textRunText == null ? New(TextChunkText.Empty, Metadata.Empty.Put(NullTextMarker.New())) : FromText(textRunText);

        /// <summary>
        /// Same as the constructor; lets the type be built through a function call, as the other
        /// factories are.
        /// </summary>
        public static TextChunk New(TextChunkText Text, Metadata Metadata) =>
            new TextChunk(Text, Metadata);

        public void Deconstruct(out TextChunkText Text, out Metadata Metadata)
        {
            Text = this.Text;
            Metadata = this.Metadata;
        }

        /// <summary>
        /// The keys "Text" and "Metadata" must match the ones read in the serialization
        /// constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Text", Text);
            info.AddValue("Metadata", Metadata);
        }

        /// <summary>
        /// Two nulls are equal; a null on the left is never equal to a non-null value.
        /// </summary>
        public static bool operator ==(TextChunk x, TextChunk y) =>
            ReferenceEquals(x, y) || x?.Equals(y) == true;

        public static bool operator !=(TextChunk x, TextChunk y) =>
            !(x == y);

        /// <summary>
        /// A null is never greater, so comparing through this operator never calls CompareTo on
        /// null.
        /// </summary>
        public static bool operator >(TextChunk x, TextChunk y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null is less than any non-null chunk.
        /// </summary>
        public static bool operator <(TextChunk x, TextChunk y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(TextChunk x, TextChunk y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        public static bool operator <=(TextChunk x, TextChunk y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Equal only when both the text and the metadata are equal; a null other is never equal.
        /// </summary>
        public bool Equals(TextChunk other) =>
            !isnull(other) &&
            default(EqDefault<TextChunkText>).Equals(Text, other.Text) &&
            default(EqDefault<Metadata>).Equals(Metadata, other.Metadata);

        public override bool Equals(object obj) =>
            obj is TextChunk x && Equals(x);

        /// <summary>
        /// Anything that is not a TextChunk, null included, sorts before this chunk.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is TextChunk x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Text is compared first and metadata only breaks ties, so chunks with different text
        /// never reach the metadata comparison.
        /// </summary>
        public int CompareTo(TextChunk other)
        {
            // A null sorts first, matching the operators above.
            if (isnull(other)) return 1;
            var cmp = 0;
            cmp = default(OrdDefault<TextChunkText>).Compare(Text, other.Text);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Metadata>).Compare(Metadata, other.Metadata);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// FNV-1a style fold over both fields, in the same order and with the same fields that
        /// Equals uses, so equal chunks hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // The multiplications are meant to wrap on overflow instead of throwing.
            unchecked
            {
                // The FNV offset basis; the cast wraps the unsigned value into a negative int.
                int hash = (int)2166136261;
                hash = (hash ^ default(HashableDefault<TextChunkText>).GetHashCode(Text)) * 16777619;
                hash = (hash ^ default(HashableDefault<Metadata>).GetHashCode(Metadata)) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Writes a pair such as (Text,Metadata) and spells out "null" for a missing field.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("(");
            sb.Append(isnull(Text) ? "null" : $"{Text}");
            sb.Append(",");
            sb.Append(isnull(Metadata) ? "null" : $"{Metadata}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Because null means "keep the current value", With cannot set a field to null.
        /// </summary>
        public TextChunk With(TextChunkText Text = null, Metadata Metadata = null) =>
            new TextChunk(
                Text ?? this.Text,
                Metadata ?? this.Metadata);

        /// <summary>
        /// Lens over Text; setting it builds a new chunk through With and leaves the original
        /// unchanged.
        /// </summary>
        public static Lens<TextChunk, TextChunkText> text => TextLens;

        /// <summary>
        /// Lens over Metadata; setting it goes through With in the same way.
        /// </summary>
        public static Lens<TextChunk, Metadata> metadata => MetadataLens;

        static readonly Lens<TextChunk, TextChunkText> TextLens = Lens<TextChunk, TextChunkText>.New(
            chunk => chunk.Text,
            value => chunk => chunk.With(Text: value));

        static readonly Lens<TextChunk, Metadata> MetadataLens = Lens<TextChunk, Metadata>.New(
            chunk => chunk.Metadata,
            value => chunk => chunk.With(Metadata: value));
    }

    /// <summary>
    /// Composes the metadata lens with Metadata.item, giving focus on a single typed entry of a
    /// chunk's metadata.
    /// </summary>
    public static class TextChunkOptics
    {
        public static Optional<TextChunk, T> metadataItem<T>() =>
            LensComposition.Compose(TextChunk.metadata.ToLens(), Metadata.item<T>());
    }

    /// <summary>
    /// Optics over a whole sequence of chunks.
    /// </summary>
    public static class TextChunksOptics
    {
        /// <summary>
        /// Get produces a value only when every chunk gives the same Get&lt;T&gt; result; with two
        /// or more distinct results, or with no chunks, it gives no value. Set
        /// writes the value into every chunk.
        /// </summary>
        public static Optional<Seq<TextChunk>, T> metadata<T>() =>
            Optional<Seq<TextChunk>, T>.New(
                chunks => chunks.Map(chunk => chunk.Metadata.Get<T>()).Distinct().Apply(values => values.Count == 1 ? values.Head : Option<T>.None),
                value => chunks => chunks.Map(chunk => TextChunkOptics.metadataItem<T>().Set(chunk, value)));
    }
}
