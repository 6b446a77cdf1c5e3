/*
 * Holds an immutable font description made of a family name, a point size and a set of FontStyle
 * flags, with field-by-field value semantics. Equality checks the three fields in order through
 * the default Eq instances, and ordering compares them in that order, returning at the first
 * difference. The hash mixes the three field hashes with the FNV-1a offset basis and prime.
 * Modified copies come from With, and the three static lenses read a field and write it back
 * through With. Serialization stores and restores each field under its own name, so both sides
 * must use the same keys.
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
    [NoChecksumHashAttribute]
    public sealed class Font : IEquatable<Font>, IComparable<Font>, IComparable
    {
        /// <summary>
        /// Compared first in CompareTo, so fonts sort by family before size.
        /// </summary>
        readonly public string Family;
        readonly public float Size;
        /// <summary>
        /// Set of style flags, compared last and only when family and size are equal.
        /// </summary>
        readonly public Set<FontStyle> Style;

        public Font(
            string Family,
            float Size,
            Set<FontStyle> Style)
        {
            this.Family = Family;
            this.Size = Size;
            this.Style = Style;
        }

        public static Font New(
            string Family, 
            float Size, 
            Set<FontStyle> Style)
        {
            return new Font(Family, Size, Style);
        }

        public void Deconstruct(
            out string Family, 
            out float Size, 
            out Set<FontStyle> Style)
        {
            Family = this.Family;
            Size = this.Size;
            Style = this.Style;
        }

        /// <summary>
        /// Reads the keys written by GetObjectData; renaming a field changes its key and breaks
        /// reading previously stored data.
        /// </summary>
        private Font(SerializationInfo info, StreamingContext context)
        {
            Family = (string)info.GetValue(nameof(Family), typeof(string));
            Size = (float)info.GetValue(nameof(Size), typeof(float));
            Style = (Set<FontStyle>)info.GetValue(nameof(Style), typeof(Set<FontStyle>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Family), Family);
            info.AddValue(nameof(Size), Size);
            info.AddValue(nameof(Style), Style);
        }

        public static bool operator ==(Font x, Font y)
        {
            if (!ReferenceEquals(x, y))
            {
                return !ReferenceEquals(x, null) ? x.Equals(y) : false;
            }
            return true;
        }

        public static bool operator !=(Font x, Font y)
        {
            return !(x == y);
        }

        public static bool operator >(Font x, Font y)
        {
            return !ReferenceEquals(x, y) ? !ReferenceEquals(x, null) ? x.CompareTo(y) > 0 : false : false;
        }

        public static bool operator <(Font x, Font y)
        {
            return !ReferenceEquals(x, y) ? ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0 : false;
        }

        public static bool operator >=(Font x, Font y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(Font x, Font y)
        {
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }

		/// <summary>
		/// Requires all three fields to match; for example, ("Arial", 10, {}) and ("Arial", 10,
		/// {Bold}) differ only in Style and are unequal.
		/// </summary>
		public bool Equals(Font other)
		{
			if (isnull(other)) return false;
			if (!default(EqDefault<string>).Equals(Family, other.Family))
				 return false;
			if (!default(EqDefault<float>).Equals(Size, other.Size))
				 return false;
			if (!default(EqDefault<Set<FontStyle>>).Equals(Style, other.Style))
				 return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			var t = obj as Font;
			return !ReferenceEquals(t, null) && Equals(t);
		}

        public int CompareTo(object obj)
        {
            var t = obj as Font;
            if (ReferenceEquals(t, null)) return 1;

            return CompareTo(t);
        }

        /// <summary>
        /// Lexicographic comparison: ("Arial", 10, …) against ("Arial", 12, …) has an equal family,
        /// so the size comparison returns a negative value before Style is examined. A null
        /// argument gives 1.
        /// </summary>
        public int CompareTo(Font other)
        {
            if (isnull(other)) return 1;

            int cmp = 0;
            cmp = default(OrdDefault<string>).Compare(this.Family, other.Family);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<float>).Compare(this.Size, other.Size);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Set<FontStyle>>).Compare(this.Style, other.Style);
            if (cmp != 0) return cmp;
            return 0;
        }

		public override int GetHashCode()
		{
			unchecked
			{
				// Starts from the FNV-1a offset basis, then for each field XORs in its hash and
				// multiplies by the FNV prime, inside unchecked so the overflow wraps.
				int hash = (int)2166136261;
				hash = (hash ^ default(HashableDefault<string>).GetHashCode(Family)) * 16777619;
				hash = (hash ^ default(HashableDefault<float>).GetHashCode(Size)) * 16777619;
				hash = (hash ^ default(HashableDefault<Set<FontStyle>>).GetHashCode(Style)) * 16777619;
				return hash;
			}
		}

        override public string ToString()
        {
            var sb = new StringBuilder("Font(");
            sb.Append(isnull(Family) ? "-" : ("\"" + Family));
            sb.Append(", ");
            sb.Append(isnull(Size) ? "-" : $"{Size}");
            sb.Append(", ");
            sb.Append(isnull(Style) ? "-" : $"{Style}");
            sb.Append(')');

            return sb.ToString();
        }

        /// <summary>
        /// Each omitted argument keeps the current value, so f.With(Size: 12) keeps Family and
        /// Style. Since null means "keep", this method cannot set Family to null.
        /// </summary>
        public Font With(
            string Family = null,
            float? Size = null,
            Set<FontStyle>? Style = null)
        {
            return new Font(
                Family == null ? this.Family : Family,
                Size ?? this.Size,
                Style ?? this.Style);
        }

        /// <summary>
        /// Public lens properties expose the cached instances held in the private Lenses class.
        /// </summary>
        public static Lens<Font, string> family => Lenses.family;

        public static Lens<Font, float> size => Lenses.size;

        public static Lens<Font, Set<FontStyle>> style => Lenses.style;

        private static class Lenses
        {
            /// <summary>
            /// The getter reads Family; the setter takes the new value and then a Font and returns
            /// a copy built with With, so setting null keeps the old family.
            /// </summary>
            public static readonly Lens<Font, string> family =
                Lens<Font, string>.New(
                    a => a.Family,
                    a => b => b.With(Family: a)
                );

            public static readonly Lens<Font, float> size =
                Lens<Font, float>.New(
                    a => a.Size,
                    a => b => b.With(Size: a)
                );

            public static readonly Lens<Font, Set<FontStyle>> style =
                Lens<Font, Set<FontStyle>>.New(
                    a => a.Style,
                    a => b => b.With(Style: a)
                );
        }
    }
}
