/*
 * Defines the field-less Complex case of a modification-status union laid out by the shared base
 * type, tagged 5. Match calls only the Complex handler. Every non-null instance equals and
 * compares equal to every other and hashes to 0, while other statuses are ordered by tag.
 */
namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
  using System;
  using System.Linq;
  using LanguageExt;
  using static LanguageExt.Prelude;
  using LanguageExt.ClassInstances;
  using System.Runtime.Serialization;

#pragma warning disable 1591

  /// <summary>
  /// Complex Modification status
  /// </summary>
  [Serializable()]
  public sealed class Complex : _ModificationStatusBase,
        IEquatable<Complex>,
        IComparable<Complex>,
        IComparable
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public Complex()
    {
    }
    /// <summary>
    /// Type tag
    /// </summary>
    public override int Tag => 5;
    /// <summary>
    /// Maps the values of the union
    /// </summary>
    public override RETURN Match<RETURN>(
        Func<None, RETURN> None,
        Func<TextOnly, RETURN> TextOnly,
        Func<Added, RETURN> Added,
        Func<Removed, RETURN> Removed,
        Func<Complex, RETURN> Complex) =>
            Complex(this);

    public static Complex New() =>
            new Complex();

    public void Deconstruct()
    {
    }

    private Complex(SerializationInfo info, StreamingContext context) { }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
    }

    /// <summary>
    /// True for two nulls or any two non-null instances, since Equals only checks for null.
    /// </summary>
    public static bool operator ==(Complex x, Complex y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

    public static bool operator !=(Complex x, Complex y) =>
            !(x == y);

    /// <summary>
    /// False if x is null or both are the same reference; non-null x against null y gives true
    /// because CompareTo returns 1.
    /// </summary>
    public static bool operator >(Complex x, Complex y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

    /// <summary>
    /// Null sorts lowest: null &lt; non-null is true, while two distinct instances give false since
    /// CompareTo returns 0.
    /// </summary>
    public static bool operator <(Complex x, Complex y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);

    public static bool operator >=(Complex x, Complex y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

    public static bool operator <=(Complex x, Complex y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) || x.CompareTo(y) <= 0;

    public bool Equals(Complex other) =>
            !isnull(other);

    public override bool Equals(object obj) =>
            obj is Complex other && Equals(other);

    public override bool Equals(ModificationStatus obj) =>
            obj is Complex other && Equals(other);

    /// <summary>
    /// Any object that is not a Complex, null included, sorts below this one.
    /// </summary>
    public override int CompareTo(object obj) =>
            obj is Complex other
                ? CompareTo(other)
                : 1;

    /// <summary>
    /// Other statuses order by tag, so against a status tagged 3 this returns 1.
    /// </summary>
    public override int CompareTo(ModificationStatus obj) =>
            obj is Complex other
                ? CompareTo(other)
                : ReferenceEquals(obj, null)
                    ? 1
                    : Tag.CompareTo(obj.Tag);

    public int CompareTo(Complex other) =>
            isnull(other) ? 1 : 0;

    /// <summary>
    /// A constant hash keeps agreement with Equals, which treats all instances as equal.
    /// </summary>
    public override int GetHashCode() =>
            0;

    public override string ToString() =>
            StringTable.Lookup(1582774488);

    /// <summary>
    /// With has no fields to change and returns a new instance equal to this one.
    /// </summary>
    public Complex With() =>
            new Complex();

#pragma warning restore 1591
  }
}
