namespace TorvoTor.PerfectIt.DataTypes.Themes
{
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using static LanguageExt.Prelude;

    /// <summary>
    /// Represents an ARGB (alpha, red, green, blue) color.
    /// </summary>
    [Serializable]
    [NoChecksumHash]
    public sealed class Color : IEquatable<Color>, IComparable<Color>, IComparable
    {
        /// <summary>
        /// Gets the alpha (transparency) component of this color.
        /// </summary>
        public readonly byte A;

        /// <summary>
        /// Gets the red component of this color.
        /// </summary>
        public readonly byte R;

        /// <summary>
        /// Gets the green component of this color.
        /// </summary>
        public readonly byte G;

        /// <summary>
        /// Gets the blue component of this color.
        /// </summary>
        public readonly byte B;

        /// <summary>
        /// Initializes a new instance of the <see cref="Color"/> struct.
        /// </summary>
        /// <param name="A">The alpha value for the new <see cref="Color"/>.</param>
        /// <param name="R">The red value for the new <see cref="Color"/>.</param>
        /// <param name="G">The green value for the new <see cref="Color"/>.</param>
        /// <param name="B">The blue value for the new <see cref="Color"/>.</param>
        public Color(byte A, byte R, byte G, byte B)
        {
            // Any byte is a valid component (0 to 255), so no range check is needed. The fields
            // are readonly, so a color never changes after it is built and can be shared or used
            // as a dictionary key.
            this.A = A;
            this.R = R;
            this.G = G;
            this.B = B;
        }

        /// <summary>
        /// Serialiser constr
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private Color(SerializationInfo info, StreamingContext context)
        {
            // The keys "A", "R", "G" and "B" must match the ones GetObjectData writes. Renaming a
            // key on only one side makes reading stored data fail.
            A = (byte)info.GetValue("A", typeof(byte));
            R = (byte) info.GetValue("R", typeof(byte));
            G = (byte) info.GetValue("G", typeof(byte));
            B = (byte) info.GetValue("B", typeof(byte));
        }

        /// <summary>
        /// Empty static instance
        /// </summary>
        public static readonly Color Empty = new Color(0, 0, 0, 0);

        /// <summary>
        /// Creates a <see cref="Color"/> structure from the specified 8-bit color values (red, green, and blue).
        /// <para>
        /// The alpha value is implicitly 255 (fully opaque). </para>
        /// </summary>
        /// <param name="r">The red component value for the new <see cref="Color"/>.</param>
        /// <param name="g">The green component value for the new <see cref="Color"/>.</param>
        /// <param name="b">The blue component value for the new <see cref="Color"/>.</param>
        /// <returns>Creates a <see cref="Color"/> structure from the specified 8-bit color values (red, green, and blue).</returns>
        public static Color FromRgb(byte r, byte g, byte b) => new Color(255, r, g, b);

        /// <summary>
        /// Creates a <see cref="Color"/> structure from the specified 8-bit color values (alpha, red, green, and blue).
        /// </summary>
        /// <param name="a">The alpha value for the new <see cref="Color"/>.</param>
        /// <param name="r">The red component value for the new <see cref="Color"/>.</param>
        /// <param name="g">The green component value for the new <see cref="Color"/>.</param>
        /// <param name="b">The blue component value for the new <see cref="Color"/>.</param>
        /// <returns>Creates a <see cref="Color"/> structure from the specified 8-bit color values (alpha, red, green, and blue).</returns>
        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color(a, r, g, b);

        /// <summary>
        /// Create a new color from given component values
        /// </summary>
        /// <param name="A"></param>
        /// <param name="R"></param>
        /// <param name="G"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public static Color New(byte A, byte R, byte G, byte B) => new Color(A, R, G, B);

        /// <summary>
        /// Deconstructor to 4 RGBA elements
        /// </summary>
        /// <param name="A"></param>
        /// <param name="R"></param>
        /// <param name="G"></param>
        /// <param name="B"></param>
        public void Deconstruct(out byte A, out byte R, out byte G, out byte B)
        {
            // Alpha comes out first, as in the constructor, so var (a, r, g, b) = color puts alpha
            // in a, not red.
            A = this.A;
            R = this.R;
            G = this.G;
            B = this.B;
        }

        /// <summary>
        /// Serialisation implementation
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The private serialization constructor reads these key names back, so change both
            // places together.
            info.AddValue("A", this.A);
            info.AddValue("R", this.R);
            info.AddValue("G", this.G);
            info.AddValue("B", this.B);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(Color x, Color y)
        {
            // Checking references first makes null == null true and skips the field comparison for
            // the same instance. After that, a null x gives false, and Equals handles a null y.
            if (ReferenceEquals(x, y)) return true;
            return x?.Equals(y) ?? false;
        }

        /// <summary>
        /// Non-equality operator
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(Color x, Color y) => !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator >(Color x, Color y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator <(Color x, Color y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater or equal operator
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator >=(Color x, Color y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// Less or equal operator
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator <=(Color x, Color y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Eq.Equals impl
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Color other)
        {
            // A null argument is never equal. Otherwise all four components must match, and
            // GetHashCode mixes exactly these four, so equal colors hash alike.
            if (isnull(other)) return false;

            if (!new EqDefault<byte>().Equals(this.A, other.A)) return false;
            if (!new EqDefault<byte>().Equals(this.R, other.R)) return false;
            if (!new EqDefault<byte>().Equals(this.G, other.G)) return false;
            if (!new EqDefault<byte>().Equals(this.B, other.B)) return false;
            return true;
        }

        /// <summary>
        /// Override for Object.Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj) => (obj as Color)?.Equals(this) == true;

        /// <summary>
        /// Comparison against an object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj) => !(obj is Color r) ? 1 : this.CompareTo(r);

        /// <summary>
        /// Comparison for ordering
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(Color other)
        {
            // Any color sorts after null, so CompareTo(null) returns 1. The < and <= operators
            // match this by treating a null left side as the smaller one.
            if (isnull(other)) return 1;
            var cmp = 0;

            // Alpha is compared first, then red, green and blue, so alpha decides ties in the
            // others: (1, 0, 0, 0) sorts after (0, 255, 255, 255). Changing this order changes how
            // every list of colors sorts.
            cmp = new OrdDefault<byte>().Compare(A, other.A);
            if (cmp != 0) return cmp;

            cmp = new OrdDefault<byte>().Compare(R, other.R);
            if (cmp != 0) return cmp;

            cmp = new OrdDefault<byte>().Compare(G, other.G);
            if (cmp != 0) return cmp;

            cmp = new OrdDefault<byte>().Compare(B, other.B);
            if (cmp != 0) return cmp;

            return 0;
        }

        /// <summary>
        /// Object.GetHashCode impl
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // This is FNV-1a style mixing: start from the offset basis, then xor in each component
            // and multiply by the prime. The order A, R, G, B is part of the result, so reordering
            // the steps changes every stored hash.
            int hash = unchecked((int)2166136261);

            hash = (new HashableDefault<byte>().GetHashCode(A) ^ hash) * 16777619;
            hash = (new HashableDefault<byte>().GetHashCode(R) ^ hash) * 16777619;
            hash = (new HashableDefault<byte>().GetHashCode(G) ^ hash) * 16777619;
            hash = (new HashableDefault<byte>().GetHashCode(B) ^ hash) * 16777619;
            return hash;
        }

        /// <summary>
        /// Object.ToString impl
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each component is wrapped as Just(n). For example, FromRgb(1, 2, 3) prints
            // (Just(255), Just(1), Just(2), Just(3)), with alpha first.
            StringBuilder sb = new StringBuilder("(");
            sb.Append(isnull(A)
                    ? "Nothing"
                    : $"Just({A})");
            sb.Append(", ");
            sb.Append(isnull(R)
                    ? "Nothing"
                    : $"Just({R})");
            sb.Append(", ");
            sb.Append(isnull(G)
                    ? "Nothing"
                    : $"Just({G})");
            sb.Append(", ");
            sb.Append(isnull(B)
                    ? "Nothing"
                    : $"Just({B})");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Mutate operation returning a new record with provided values updated
        /// </summary>
        /// <param name="A"></param>
        /// <param name="R"></param>
        /// <param name="G"></param>
        /// <param name="B"></param>
        public Color With(byte? A = null, byte? R = null, byte? G = null, byte? B = null) =>
            new Color(A ?? this.A, R ?? this.R, G ?? this.G, B ?? this.B);

        /// <summary>
        /// Lens for A
        /// </summary>
        public static Lens<Color, byte> a { get; } = Lens<Color, byte>.New(
            Get: t => t.A,
            Set: t => x => x.With(A: t));

        /// <summary>
        /// Lens for R
        /// </summary>
        public static Lens<Color, byte> r { get; } = Lens<Color, byte>.New(
            Get: t => t.R,
            Set: t => x => x.With(R: t));

        /// <summary>
        /// Lens for G
        /// </summary>
        public static Lens<Color, byte> g { get; } = Lens<Color, byte>.New(
            Get: t => t.G,
            Set: t => x => x.With(G: t));

        /// <summary>
        /// Lens for B
        /// </summary>
        public static Lens<Color, byte> b { get; } = Lens<Color, byte>.New(
            Get: t => t.B,
            Set: t => x => x.With(B: t));

    }
}
