/*
 * Represents a paragraph classification that carries a single TextStyle, with value semantics.
 * Equality, ordering and hashing all follow Style through the LanguageExt default Eq and Ord
 * instances. Against other ParagraphType kinds, ordering uses the integer Tag instead. The
 * operators and object-level overloads funnel into the typed Equals and CompareTo. Because Style
 * is readonly, With and the cached style lens produce modified copies rather than changing an
 * instance.
 */
#pragma warning disable CS0659 // Type overrides Object.Equals(object o) but does not override Object.GetHashCode()
#pragma warning disable RCS1110 // Declare type inside namespace.
#pragma warning disable RCS1036 // Remove redundant empty line.
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using System;
    using System.Runtime.Serialization;
    using global::TorvoTor.PerfectIt.DataTypes.Documents.SimpleTypes;
    using LanguageExt;
    using LanguageExt.ClassInstances;

    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class TitleInTable : _ParagraphTypeBase, IEquatable<TitleInTable>, IComparable<TitleInTable>, IComparable
    {
        public readonly TextStyle Style;

        /// <summary>
        /// Tag 22 orders it after ParaInTable (18) and before NumberInTable (23) when kinds differ.
        /// </summary>
        public override int Tag => 22;

        /// <summary>Construct</summary>
        public TitleInTable(TextStyle Style) : base()
        {
            this.Style = Style;
        }

        /// <summary>Factory method</summary>
        public static TitleInTable New(TextStyle Style) =>
            new TitleInTable(Style);

        public void Deconstruct(out TextStyle Style)
        {
            Style = this.Style;
        }

        /// <summary>
        /// Reads back the value that GetObjectData stores under the key "style". The two keys must
        /// match, or GetValue cannot find the entry.
        /// </summary>
        private TitleInTable(SerializationInfo info, StreamingContext context) : base()
        {
            Style = (TextStyle)info.GetValue("style", typeof(TextStyle));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("style", Style);
        }

        public static bool operator ==(TitleInTable x, TitleInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(TitleInTable x, TitleInTable y) =>
            !(x == y);

        public static bool operator >(TitleInTable x, TitleInTable y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(TitleInTable x, TitleInTable y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(TitleInTable x, TitleInTable y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
        
        public static bool operator <=(TitleInTable x, TitleInTable y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Two instances are equal only when their styles are equal under the default Eq instance,
        /// and a null argument is never equal.
        /// </summary>
        public bool Equals(TitleInTable other) =>
            isnull(other)
                ? false
                : 
                    !default(EqDefault<TextStyle>).Equals(Style, other.Style)
                ? false
                : true;

        public override bool Equals(object obj) =>
            obj is TitleInTable x && Equals(x);

        public override bool Equals(ParagraphType obj) =>
            obj is TitleInTable x && Equals(x);

        public override int CompareTo(object obj) =>
            obj is ParagraphType x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// A null argument ranks below this instance, and a different kind compares by Tag, so
        /// against NumberInTable, 22 against 23 is negative.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is TitleInTable x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        public int CompareTo(TitleInTable other)
        {
            if (isnull(other))
            {
                return 1;
            }

            var cmp = 0;

            // The result is the Style comparison itself. A nonzero value returns at once, and
            // equal styles fall through to 0.
            cmp = default(OrdDefault<TextStyle>).Compare(Style, other.Style);
            if (cmp != 0)
            {
                return cmp;
            }

            return 0;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = (int)2166136261;
                // Applies an FNV-style mix over the one field: start from the 32-bit offset basis,
                // XOR in the style's hash, then multiply by the FNV prime. The unchecked block is
                // needed for the constant cast of 2166136261, which exceeds int.MaxValue, and it
                // lets the multiplication wrap.
                hash = (hash ^ default(EqDefault<TextStyle>).GetHashCode(Style)) * 16777619;
                return hash;
            }
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("TitleInTable(");
            // A null Style prints as [null], so ToString never calls a method on a missing value.
            sb.Append(isnull(Style) ? "style: [null]" : $"style: {Style.ToString()}");
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// Construct a new TitleInTable type from the current one
        /// </summary>
        public TitleInTable With(
            TextStyle? Style = default)
            {
                // Passing null, or leaving the argument out, keeps the current Style, so With()
                // returns an equal copy. A non-null value replaces the style in the new instance.
                var Style__ = Style ?? this.Style;
                return new TitleInTable(
                    Style__);
            }

        static Lens<TitleInTable, TextStyle>? __style__lens = null;
        public static Lens<TitleInTable, TextStyle> style
        {
            get
            {
                if (isnull(__style__lens))
                {
                    // The lens is built on first access and reused afterwards. Its getter reads
                    // Style, and its setter builds a changed copy through With, leaving the source
                    // untouched.
                    __style__lens = Lens<TitleInTable, TextStyle>.New(_x => _x.Style, a => _x => _x.With(Style: a));
                }
                return __style__lens.Value;
            }
        }
   }
}
