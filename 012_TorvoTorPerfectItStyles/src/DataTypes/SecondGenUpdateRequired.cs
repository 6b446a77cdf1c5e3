/*
 * Represents the status case that carries three style ids, as a sealed, immutable member of the
 * same three-case union as NoUpdateRequired. The constructor, New or With set the values once;
 * With and the static lenses produce changed copies. Equality, ordering and hashing all walk the
 * ids in the fixed order SecondGenStyle, FirstGenStyle, BuiltInStyle, and against other cases
 * ordering falls back to Tag. Serialization stores each id under its field name, and the private
 * constructor reads it back by that same key.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using ocps = TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
  [Serializable]
  public sealed class SecondGenUpdateRequired : _BuiltInStyleUpgraderStatusBase, IEquatable<SecondGenUpdateRequired>, IComparable<SecondGenUpdateRequired>, IComparable
  {
    public readonly ocps.StyleId SecondGenStyle;
    public readonly ocps.StyleId FirstGenStyle;
    public readonly ocps.StyleId BuiltInStyle;
    public SecondGenUpdateRequired(ocps.StyleId SecondGenStyle, ocps.StyleId FirstGenStyle, ocps.StyleId BuiltInStyle) : base()
    {
      this.SecondGenStyle = SecondGenStyle;
      this.FirstGenStyle = FirstGenStyle;
      this.BuiltInStyle = BuiltInStyle;
    }

    /// <summary>
    /// Rebuilds the instance from SerializationInfo; the key strings must match those that
    /// GetObjectData writes, or GetValue throws when a key is missing.
    /// </summary>
    private SecondGenUpdateRequired(SerializationInfo x, StreamingContext y)
    {
      SecondGenStyle = (ocps.StyleId) x.GetValue("SecondGenStyle", typeof(ocps.StyleId));
      FirstGenStyle = (ocps.StyleId) x.GetValue("FirstGenStyle", typeof(ocps.StyleId));
      BuiltInStyle = (ocps.StyleId) x.GetValue("BuiltInStyle", typeof(ocps.StyleId));
    }

    /// <summary>
    /// Tag 3 is larger than NoUpdateRequired's 1, so this case sorts after it in comparisons across
    /// cases.
    /// </summary>
    public override int Tag => 3;

    /// <summary>
    /// Invokes only the SecondGenUpdateRequired delegate, with this instance.
    /// </summary>
    public override RETURN Match<RETURN>(Func<NoUpdateRequired, RETURN> NoUpdateRequired, Func<UpdateRequired, RETURN> UpdateRequired,
        Func<SecondGenUpdateRequired, RETURN> SecondGenUpdateRequired)
        => SecondGenUpdateRequired(this);

    public static SecondGenUpdateRequired New(ocps.StyleId SecondGenStyle, ocps.StyleId FirstGenStyle, ocps.StyleId BuiltInStyle) =>
        new SecondGenUpdateRequired(SecondGenStyle, FirstGenStyle, BuiltInStyle);

    public void Deconstruct(out ocps.StyleId SecondGenStyle, out ocps.StyleId FirstGenStyle, out ocps.StyleId BuiltInStyle)
    {
      SecondGenStyle = this.SecondGenStyle;
      FirstGenStyle = this.FirstGenStyle;
      BuiltInStyle = this.BuiltInStyle;
    }

    /// <summary>
    /// Writes the three ids under the keys that the private constructor reads back.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("SecondGenStyle", SecondGenStyle);
      info.AddValue("FirstGenStyle", FirstGenStyle);
      info.AddValue("BuiltInStyle", BuiltInStyle);
    }

    #region Operators
    public static bool operator ==(SecondGenUpdateRequired x, SecondGenUpdateRequired y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
    public static bool operator !=(SecondGenUpdateRequired x, SecondGenUpdateRequired y) => !(x == y);
    public static bool operator >(SecondGenUpdateRequired x, SecondGenUpdateRequired y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
    /// <summary>
    /// A null left operand is less than a non-null right one; a non-null left is never less than
    /// null, since CompareTo(null) returns 1.
    /// </summary>
    public static bool operator <(SecondGenUpdateRequired x, SecondGenUpdateRequired y) => !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);
    public static bool operator >=(SecondGenUpdateRequired x, SecondGenUpdateRequired y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
    public static bool operator <=(SecondGenUpdateRequired x, SecondGenUpdateRequired y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;
    #endregion
    #region IEquatable
    /// <summary>
    /// Stops at the first id that differs, using default equality for StyleId, in the same field
    /// order as CompareTo.
    /// </summary>
    public bool Equals(SecondGenUpdateRequired other)
    {
      if (isnull(other))
      {
        return false;
      }

      if (!default(EqDefault<ocps.StyleId>).Equals(SecondGenStyle, other.SecondGenStyle))
      {
        return false;
      }

      if (!default(EqDefault<ocps.StyleId>).Equals(FirstGenStyle, other.FirstGenStyle))
      {
        return false;
      }

      if (!default(EqDefault<ocps.StyleId>).Equals(BuiltInStyle, other.BuiltInStyle))
      {
        return false;
      }

      return true;
    }

    public override bool Equals(object obj) => obj is SecondGenUpdateRequired rhs ? Equals(rhs) : false;

    public override bool Equals(BuiltInStyleUpgraderStatus obj) => obj is SecondGenUpdateRequired rhs ? Equals(rhs) : false;

    #endregion
    #region IComparable
    public override int CompareTo(object obj) => obj is SecondGenUpdateRequired rhs ? CompareTo(rhs) : 1;

    public override int CompareTo(BuiltInStyleUpgraderStatus obj) => obj is SecondGenUpdateRequired rhs ? CompareTo(rhs) : obj is null ? 1 : this.Tag.CompareTo(obj.Tag);

    /// <summary>
    /// Compares lexicographically: a nonzero result for SecondGenStyle decides before FirstGenStyle
    /// is looked at, and BuiltInStyle only breaks a tie on both; for example, when the first two
    /// ids are equal, the BuiltInStyle comparison is returned.
    /// </summary>
    public int CompareTo(SecondGenUpdateRequired other)
    {
      if (isnull(other))
      {
        return 1;
      }

      if (default(OrdDefault<ocps.StyleId>).Compare(SecondGenStyle, other.SecondGenStyle) is var csecondGenStyle && csecondGenStyle != 0)
      {
        return csecondGenStyle;
      }

      if (default(OrdDefault<ocps.StyleId>).Compare(FirstGenStyle, other.FirstGenStyle) is var cfirstGenStyle && cfirstGenStyle != 0)
      {
        return cfirstGenStyle;
      }

      if (default(OrdDefault<ocps.StyleId>).Compare(BuiltInStyle, other.BuiltInStyle) is var cbuiltInStyle && cbuiltInStyle != 0)
      {
        return cbuiltInStyle;
      }

      return 0;
    }

    #endregion
    #region Object overrides
    /// <summary>
    /// Combines the three id hashes in field order: starting from a fixed seed, each step xors in a
    /// field hash and multiplies by 16777619, wrapping on overflow inside unchecked. Equal
    /// instances have equal ids, so they hash alike.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int hash = -2128831035;
        hash = (default(HashableDefault<ocps.StyleId>).GetHashCode(SecondGenStyle) ^ hash) * 16777619;
        hash = (default(HashableDefault<ocps.StyleId>).GetHashCode(FirstGenStyle) ^ hash) * 16777619;
        hash = (default(HashableDefault<ocps.StyleId>).GetHashCode(BuiltInStyle) ^ hash) * 16777619;
        return hash;
      }
    }

    /// <summary>
    /// Null ids print as the word null, so a value with only FirstGenStyle null renders as
    /// "SecondGenUpdateRequired(a, null, c)" when the other ids format as a and c.
    /// </summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder("SecondGenUpdateRequired(");
      sb.Append(isnull(SecondGenStyle) ? "null" : $"{SecondGenStyle}");
      sb.Append(", ");
      sb.Append(isnull(FirstGenStyle) ? "null" : $"{FirstGenStyle}");
      sb.Append(", ");
      sb.Append(isnull(BuiltInStyle) ? "null" : $"{BuiltInStyle}");
      sb.Append(")");
      return sb.ToString();
    }

    /// <summary>
    /// Each null argument keeps the current value, so With can replace ids but never set one to
    /// null; With() with no arguments gives an equal copy.
    /// </summary>
    public SecondGenUpdateRequired With(ocps.StyleId SecondGenStyle = null, ocps.StyleId FirstGenStyle = null, ocps.StyleId BuiltInStyle = null)
    {
      return new global::TorvoTor.PerfectIt.Styles.DataTypes.SecondGenUpdateRequired(SecondGenStyle ?? this.SecondGenStyle, FirstGenStyle ??
                                                                                                                                      this.FirstGenStyle, BuiltInStyle ?? this.BuiltInStyle);
    }
    #endregion
    /// <summary>
    /// These properties hand out the cached lenses from StyleLenses; setting through a lens goes
    /// through With and returns a new object.
    /// </summary>
    public static Lens<global::TorvoTor.PerfectIt.Styles.DataTypes.SecondGenUpdateRequired, ocps.StyleId> secondGenStyle =>
        StyleLenses.SecondGenStyleLens;
    public static Lens<global::TorvoTor.PerfectIt.Styles.DataTypes.SecondGenUpdateRequired, ocps.StyleId> firstGenStyle =>
        StyleLenses.FirstGenStyleLens;
    public static Lens<global::TorvoTor.PerfectIt.Styles.DataTypes.SecondGenUpdateRequired, ocps.StyleId> builtInStyle =>
        StyleLenses.BuiltInStyleLens;

    private static class StyleLenses
    {
      public static readonly Lens<SecondGenUpdateRequired, ocps.StyleId> SecondGenStyleLens =
          Lens<SecondGenUpdateRequired, ocps.StyleId>.New(x => x.SecondGenStyle, value => x => x.With(SecondGenStyle: value));
      public static readonly Lens<SecondGenUpdateRequired, ocps.StyleId> FirstGenStyleLens =
          Lens<SecondGenUpdateRequired, ocps.StyleId>.New(x => x.FirstGenStyle, value => x => x.With(FirstGenStyle: value));
      public static readonly Lens<SecondGenUpdateRequired, ocps.StyleId> BuiltInStyleLens =
          Lens<SecondGenUpdateRequired, ocps.StyleId>.New(x => x.BuiltInStyle, value => x => x.With(BuiltInStyle: value));
    }
  }
}
