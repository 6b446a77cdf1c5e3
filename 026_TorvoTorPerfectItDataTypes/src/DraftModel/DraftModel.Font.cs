/*
 * Holds a font description (a family, a size and a set of styles) as an immutable value with
 * structural equality, ordering and hashing. Equals, CompareTo and GetHashCode each walk the three
 * fields in the same order, Family then Size then Style, using the LanguageExt default Eq, Ord and
 * Hashable instances. Updates go through With, which builds a new Font and keeps any field whose
 * argument is null. The static lenses are built on With, so setting a value through a lens also
 * returns a new object. Serialization stores each field under its own name key, and the private
 * constructor reads the same keys back.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Serializable value type in class form. Unlike the block cases, it is not part of the
    /// text-block union and has no Tag.
    /// </summary>
    [NoChecksumHashAttribute]
    [Serializable]
    public sealed class Font : IEquatable<Font>, IComparable<Font>, IComparable
    {
        /// <summary>
        /// Readonly fields are assigned only in the constructors, so a Font never changes after it
        /// is created.
        /// </summary>
        public readonly String Family;
        public readonly Single Size;
        /// <summary>
        /// Compared and hashed as a whole by the default instances below, not element by element in
        /// this class.
        /// </summary>
        public readonly Set<FontStyle> Style;
        /*<2>*/
        public Font(
            String Family,
            Single Size,
            Set<FontStyle> Style
        ) {
            // Arguments are stored as given, with no checks. A null Family is accepted, and
            // ToString then shows "Family: null".
            this.Family = Family;
            this.Size = Size;
            this.Style = Style;
        } /*</2>*/
        /*<7>*/
        private Font(SerializationInfo info, StreamingContext context) {
                // The keys read here must match the ones written in GetObjectData. Renaming either
                // side breaks the round trip for stored data.
                Family = (String)info.GetValue("Family",typeof(String));
                Size = (Single)info.GetValue("Size",typeof(Single));
                Style = (Set<FontStyle>)info.GetValue("Style",typeof(Set<FontStyle>));
        } /*</7>*/
        /*<6>*/
        public static Font New(
            String Family,
            Single Size,
            Set<FontStyle> Style
        ) {
            // Forwards to the constructor unchanged.
            return new Font(Family, Size, Style);
        } public void Deconstruct(out String Family, out Single Size, out Set<FontStyle> Style) {
            // Outputs the fields in declaration order, which allows var (family, size, style) =
            // font.
            Family = this.Family;
            Size = this.Size;
            Style = this.Style;
        } /*</6>*/
        /*<8>*/
        /// <summary>
        /// The GetObjectData method is called during serialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
                // Writes the three fields under the key names that the serialization constructor
                // reads back.
                info.AddValue("Family", Family);
                info.AddValue("Size", Size);
                info.AddValue("Style", Style);
        } /*</8>*/
        /*<9>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public static bool operator == (Font x, Font y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false); /*</9>*/
        /*<10>*/
        /// <summary>
        /// Inequality test
        /// </summary>
        public static bool operator != (Font x, Font y) =>
            !(x == y); /*</10>*/
        /*<11>*/
        /// <summary>
        /// Greater than test
        /// </summary>
        public static bool operator > (Font x, Font y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;/*</11>*/
        /*<12>*/
        /// <summary>
        /// Less than test
        /// </summary>
        public static bool operator < (Font x, Font y) =>
            !ReferenceEquals(x, y) && (
                ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0); /*</12>*/
        /*<13>*/
        /// <summary>
        /// Greater than or equal test
        /// </summary>
        public static bool operator >= (Font x, Font y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0); /*</13>*/
        /*<14>*/
        /// <summary>
        /// Less than or equal test
        /// </summary>
        public static bool operator <= (Font x, Font y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0); /*</14>*/
        /*<15>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public Boolean Equals(Font other) {
            // Null never equals a Font. Otherwise the fields are checked in order, and the first
            // mismatch returns false.
            if (isnull(other)) return false;
            if (!default(EqDefault<String>).Equals(Family, other.Family)) return false;
            if (!default(EqDefault<Single>).Equals(Size, other.Size)) return false;
            if (!default(EqDefault<Set<FontStyle>>).Equals(Style, other.Style)) return false;
            // Reached only when all three fields match.
            return true;
        } /*</15>*/
        /*<16>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public override Boolean Equals(object obj) =>
            obj is Font y && Equals(y); /*</16>*/
        /*<17>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(object obj) =>
            obj is Font y ? CompareTo(y) : 1; /*</17>*/
        /*<18>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(Font other) {
            // Null ranks below any Font.
            if (isnull(other)) return 1;
            var cmp = 0;
            // Family decides first, and later fields only break ties. Example: ("Arial", 12)
            // against ("Arial", 14) gives 0 for Family, then a negative value for Size, so the
            // first Font sorts earlier and Style is never compared.
            cmp = default(OrdDefault<String>).Compare(Family, other.Family);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Single>).Compare(Size, other.Size);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Set<FontStyle>>).Compare(Style, other.Style);
            if (cmp != 0) return cmp;
            return 0;
        } /*</18>*/
        /*<19>*/
        /// <summary>
        /// Returns a hash code for the instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override Int32 GetHashCode() {
            // Unchecked lets the multiplications wrap on overflow instead of throwing in a checked
            // build.
            unchecked {
                // Each field's hash is XORed into the running value, which is then multiplied.
                // Because of this the field order affects the result.
                int hash = -2128831035;
                hash = (default(HashableDefault<String>).GetHashCode(Family) ^ hash) * 16777619;
                hash = (default(HashableDefault<Single>).GetHashCode(Size) ^ hash) * 16777619;
                hash = (default(HashableDefault<Set<FontStyle>>).GetHashCode(Style) ^ hash) * 16777619;
                return hash;
            }
        } /*</19>*/
        /*<20>*/
        public override String ToString() {
            // Builds the field text after the type name, separating the fields with " | " and
            // ending with ')'.
            var sb = new StringBuilder(nameof(Font));
            sb.Append(isnull(Family) ? "Family: null" : "Family: " + Family);
            sb.Append(" | ");
            sb.Append(isnull(Size) ? "Size: null" : $"Size: {Size}");
            sb.Append(" | ");
            sb.Append(isnull(Style) ? "Style: null" : $"Style: {Style}");
            sb.Append(')');
            return sb.ToString();
        } /*</20>*/
        /*<21>*/
        public Font With(
            String Family = null,
            Single? Size = null,
            Set<FontStyle>? Style = null
        ) =>
            new Font(
                Family ?? this.Family,
                Size ?? this.Size,
                Style ?? this.Style
            ); /*</21>*/
        /*<22>*/
        /// <summary>
        /// Lens accessor for the property Family
        /// </summary>
        public static Lens<Font, string> family =>
            LensStatics.family; /*</22>*/
        /*<23>*/
        /// <summary>
        /// Lens accessor for the property Size
        /// </summary>
        public static Lens<Font, float> size =>
            LensStatics.size; /*</23>*/
        /*<24>*/
        /// <summary>
        /// Lens accessor for the property Style
        /// </summary>
        public static Lens<Font, Set<FontStyle>> style =>
            LensStatics.style; /*</24>*/

        /// <summary>
        /// The lens instances are created once and shared; the public family, size and style
        /// properties return these same objects.
        /// </summary>
        private static class LensStatics
        {
            /// <summary>
            /// The setter goes through With, so passing null as the new Family leaves the old value
            /// in place rather than clearing it.
            /// </summary>
            public static readonly Lens<Font, String> family =
                Lens<Font, String>.New(
                    a => a.Family,
                    b => a => a.With(Family: b)
                );
            /// <summary>
            /// The new size is passed to With as a non-null value, so setting through this lens
            /// always replaces Size.
            /// </summary>
            public static readonly Lens<Font, Single> size =
                Lens<Font, Single>.New(
                    a => a.Size,
                    b => a => a.With(Size: b)
                );
            /// <summary>
            /// Builds a new Font through With, using the given set as Style and keeping Family and
            /// Size.
            /// </summary>
            public static readonly Lens<Font, Set<FontStyle>> style =
                Lens<Font, Set<FontStyle>>.New(
                    a => a.Style,
                    b => a => a.With(Style: b)
                );
        }
    }
}
