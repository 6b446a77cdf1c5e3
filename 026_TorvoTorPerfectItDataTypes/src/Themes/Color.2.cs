using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Themes
{
  /// <summary>
  /// A colour. The equals operator compares structurally not referentially.
  /// </summary>
  [Serializable]
  [NoChecksumHash]
  public sealed class Color : IEquatable<Color>, IComparable<Color>, IComparable
  {
    /// <summary>
    /// The alpha value of the colour.
    /// </summary>
    public readonly byte A;

    /// <summary>
    /// The red value of the colour.
    /// </summary>
    public readonly byte R;

    /// <summary>
    /// The green value of the colour.
    /// </summary>
    public readonly byte G;

    /// <summary>
    /// The blue value of the colour.
    /// </summary>
    public readonly byte B;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="A">The alpha.</param>
    /// <param name="R">The red.</param>
    /// <param name="G">The green.</param>
    /// <param name="B">The blue.</param>
    public Color(byte A, byte R, byte G, byte B)
    {
      this.A = A;
      this.R = R;
      this.G = G;
      this.B = B;
    }

    /// <summary>
    /// Deserialization constructor.
    /// </summary>
    /// <param name="t">Serialization info.</param>
    /// <param name="x">Context.</param>
    private Color(SerializationInfo t, StreamingContext x)
    {
      // The keys come from nameof on the fields and must match those written by GetObjectData.
      // Renaming a field changes the key, so previously stored colours would no longer read back.
      A = (byte)t.GetValue(nameof(A), typeof(byte));
      R = (byte)t.GetValue(nameof(R), typeof(byte));
      G = (byte)t.GetValue(nameof(G), typeof(byte));
      B = (byte)t.GetValue(nameof(B), typeof(byte));
    }

    /// <summary>
    /// An empty colour.
    /// </summary>
    public static readonly Color Empty = new Color(0, 0, 0, 0);

    /// <summary>
    /// Creates a colour from red, green and blue.
    /// </summary>
    /// <param name="r">The red colour.</param>
    /// <param name="g">The green colour.</param>
    /// <param name="b">The blue colour.</param>
    /// <returns>A colour.</returns>
    public static Color FromRgb(byte r, byte g, byte b)
    {
      // Alpha is fixed at fully opaque, so FromRgb(0, 0, 0) differs from Empty, which has alpha 0.
      return new Color(255, r, g, b);
    }

    /// <summary>
    /// Creates a colour from ARGB.
    /// </summary>
    /// <param name="a">The alpha colour.</param>
    /// <param name="r">The red colour.</param>
    /// <param name="g">The green colour.</param>
    /// <param name="b">The blue colour.</param>
    /// <returns>A colour.</returns>
    public static Color FromArgb(byte a, byte r, byte g, byte b)
    {
      return new Color(a, r, g, b);
    }

    /// <summary>
    /// The primary constructor.
    /// </summary>
    /// <remarks>
    /// It is not recommended that this is used. 
    /// This has been added to support F#. 
    /// C# should use the constructors.
    /// </remarks>
    /// <param name="A">The alpha.</param>
    /// <param name="R">The red.</param>
    /// <param name="G">The green.</param>
    /// <param name="B">The blue.</param>
    public static Color New(byte A, byte R, byte G, byte B) =>
      new Color(A, R, G, B);

    /// <summary>
    /// Used to pattern-match structures with strongly-typed unpacking of the properties of the structure.
    /// </summary>
    public void Deconstruct(out byte A, out byte R, out byte G, out byte B)
    {
      // The out order is A, R, G, B, so a positional pattern lists alpha first, not red.
      A = this.A;
      R = this.R;
      G = this.G;
      B = this.B;
    }

    /// <summary>
    /// Serialize to info.
    /// </summary>
    /// <param name="info">Info target.</param>
    /// <param name="context">Context.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Keys are the field names, so this must stay in step with the deserialization constructor.
      info.AddValue(nameof(A), A);
      info.AddValue(nameof(R), R);
      info.AddValue(nameof(G), G);
      info.AddValue(nameof(B), B);
    }

    /// <summary>
    /// Operator: Equals
    /// Compares two Color objects for structural equality.
    /// </summary>
    /// <param name="x">Left object to compare</param>
    /// <param name="y">Right object to compare</param>
    /// <returns>True if the two Color instances are equal</returns>
    public static bool operator ==(Color x, Color y)
    {
      // This catches two nulls and the same instance. After it, a null x with a non-null y gives
      // false.
      if (ReferenceEquals(x, y)) return true;
      return x?.Equals(y) ?? false;
    }

    /// <summary>
    /// Operator: Not equals
    /// Compares two Color objects for structural inequality.
    /// </summary>
    /// <param name="x">Left object to compare</param>
    /// <param name="y">Right object to compare</param>
    /// <returns>True if the two Color instances are not equal</returns>
    public static bool operator !=(Color x, Color y) =>
      !(x == y);

    /// <summary>
    /// Operator: Greater than.
    /// </summary>
    /// <param name="x">Left object to compare</param>
    /// <param name="y">Right object to compare</param>
    /// <returns>True if the left object is greater than the right object.</returns>
    public static bool operator >(Color x, Color y)
    {
      // The same instance, or two nulls, is never strictly greater. A null x is never greater than
      // anything.
      if (ReferenceEquals(x, y)) return false;
      return x != null && x.CompareTo(y) > 0;
    }

    /// <summary>
    /// Operator: Less than.
    /// </summary>
    /// <param name="x">Left object to compare</param>
    /// <param name="y">Right object to compare</param>
    /// <returns>True if the left object is less than the right object.</returns>
    public static bool operator <(Color x, Color y)
    {
      if (ReferenceEquals(x, y)) return false;
      // A null x is less than any non-null y, so x is non-null when CompareTo is reached.
      if (x == null && y != null) return true;
      return x.CompareTo(y) < 0;
    }

    /// <summary>
    /// Operator: Greater than or equal to.
    /// </summary>
    /// <param name="x">Left object to compare</param>
    /// <param name="y">Right object to compare</param>
    /// <returns>True if the left object is greater than or equal to the right object.</returns>
    public static bool operator >=(Color x, Color y)
    {
      if (ReferenceEquals(x, y)) return true;
      return x != null && x.CompareTo(y) >= 0;
    }

    /// <summary>
    /// Operator: Less than or equal to.
    /// </summary>
    /// <param name="x">Left object to compare</param>
    /// <param name="y">Right object to compare</param>
    /// <returns>True if the left object is less than or equal to the right object.</returns>
    public static bool operator <=(Color x, Color y)
    {
      if (ReferenceEquals(x, y)) return true;
      // This check returns before CompareTo whenever x is null, because the case of both being
      // null was already handled above.
      if (x == null && y != null) return true;
      return x.CompareTo(y) <= 0;
    }

    /// <summary>
    /// Check for strict equality.
    /// </summary>
    /// <param name="other">Other object to compare this to.</param>
    /// <returns>
    /// True if this object is equal to the one supplied.
    /// </returns>
    public bool Equals(Color other)
    {
      // A null other is unequal. Equality of the same instance is handled by the operator, not
      // here.
      if (isnull(other)) return false;
      // All four channels must match, including alpha. Colours with the same RGB but different
      // alpha are distinct.
      if (!default(EqDefault<byte>).Equals(A, other.A)) return false;
      if (!default(EqDefault<byte>).Equals(R, other.R)) return false;
      if (!default(EqDefault<byte>).Equals(G, other.G)) return false;
      if (!default(EqDefault<byte>).Equals(B, other.B)) return false;
      return true;
    }

    /// <summary>
    /// Check for strict equality.
    /// </summary>
    /// <param name="obj">
    /// Other object to compare this to.
    /// If this object isn't of type Color then it'll return
    /// false
    /// </param>
    /// <returns>
    /// True if this object is equal to the one supplied.
    /// </returns>
    public override bool Equals(object obj) =>
      obj is Color objT
         ? Equals(objT)
         : false;

    /// <summary>
    /// Compare values.
    /// </summary>
    /// <param name="obj">
    /// Other object to compare this to.
    /// If this object isn't of type Color, or is null, then it'll return 1.
    /// </param>
    /// <returns>
    /// 1 if the object being compared to is null.
    /// Otherwise:
    /// - > 0 if this > obj
    /// - &lt; 0 if this &lt; obj
    /// - = 0 if this = obj
    /// </returns>
    public int CompareTo(object obj) =>
      obj is Color objT
        ? CompareTo(objT)
        : 1;

    /// <summary>
    /// Compare values.
    /// </summary>
    /// <param name="other">
    /// Other object to compare this to.
    /// </param>
    /// <returns>
    /// - 1 if the object being compared to is null.
    /// Otherwise:
    /// - > 0 if this > obj
    /// - &lt; 0 if this &lt; obj
    /// - = 0 if this = obj
    /// </returns>
    public int CompareTo(Color other)
    {
      // A null other sorts below any colour, which matches the operators treating null as smaller.
      if (isnull(other)) return 1;
      var res = 0;
      // Alpha is the most significant key, then red, green and blue. For example, (255, 0, 0, 0)
      // orders above (254, 255, 255, 255) because alpha decides first. Reordering these steps
      // changes the sort order of every sorted collection of colours.
      res = default(OrdDefault<byte>).Compare(A, other.A);
      if (res != 0) return res;
      res = default(OrdDefault<byte>).Compare(R, other.R);
      if (res != 0) return res;
      res = default(OrdDefault<byte>).Compare(G, other.G);
      if (res != 0) return res;
      res = default(OrdDefault<byte>).Compare(B, other.B);
      if (res != 0) return res;
      return 0;
    }

    /// <summary>
    /// Get a hash-code.
    /// </summary>
    /// <returns>Hash-code.</returns>
    public override int GetHashCode()
    {
      unchecked
      {
        // FNV-style mixing, starting from the offset basis written as a signed int and multiplying
        // by the FNV prime after each field. The unchecked block lets the multiply wrap instead of
        // throwing. The fields are folded in the order A, R, G, B, so swapping two channels almost
        // always changes the hash. Equal colours always hash equally.
        var hash = -2128831035;
        hash = (default(HashableDefault<byte>).GetHashCode(A) ^ hash) * 16777619;
        hash = (default(HashableDefault<byte>).GetHashCode(R) ^ hash) * 16777619;
        hash = (default(HashableDefault<byte>).GetHashCode(G) ^ hash) * 16777619;
        hash = (default(HashableDefault<byte>).GetHashCode(B) ^ hash) * 16777619;
        return hash;
      }
    }

    /// <summary>
    /// Convert to a string.
    /// </summary>
    /// <returns>A string representation of the object.</returns>
    public override string ToString() 
    {
      // Output has the form "(A, R, G, B)" in decimal. For example, FromRgb(1, 2, 3) prints "(255,
      // 1, 2, 3)".
      var sb = new StringBuilder("(");
      sb.Append(isnull(A) ? "null" : $"{A}");
      sb.Append(", ");
      sb.Append(isnull(R) ? "null" : $"{R}");
      sb.Append(", ");
      sb.Append(isnull(G) ? "null" : $"{G}");
      sb.Append(", ");
      sb.Append(isnull(B) ? "null" : $"{B}");
      sb.Append(')');
      return sb.ToString();
    }

    /// <summary>
    /// A null argument keeps the current channel, so a channel can only be replaced, never cleared.
    /// The result is always a new instance and this colour is left unchanged.
    /// </summary>
    public Color With(byte? A = null, byte? R = null, byte? G = null, byte? B = null) =>
      new Color(A ?? this.A, R ?? this.R, G ?? this.G, B ?? this.B);

    /// <summary>
    /// The setter goes through With, so setting via the lens yields a new colour and leaves the
    /// source untouched.
    /// </summary>
    public static Lens<Color, byte> a { get; } =
      Lens<Color, byte>.New(
        t => t.A,
        a => (t => t.With(A: a)));

    /// <summary>
    /// The setter replaces only red through With. The other channels are copied from the source
    /// colour.
    /// </summary>
    public static Lens<Color, byte> r { get; } =
      Lens<Color, byte>.New(
        t => t.R,
        r => (t => t.With(R: r)));

    /// <summary>
    /// The setter replaces only green through With. The other channels are copied from the source
    /// colour.
    /// </summary>
    public static Lens<Color, byte> g { get; } =
      Lens<Color, byte>.New(
        t => t.G,
        g => (t => t.With(G: g)));

    /// <summary>
    /// The setter replaces only blue through With. The other channels are copied from the source
    /// colour.
    /// </summary>
    public static Lens<Color, byte> b { get; } =
      Lens<Color, byte>.New(
        t => t.B,
        b => (t => t.With(B: b)));
  }
}
