/*
 * Represents the case with no data in a three-case upgrader status union built on
 * _BuiltInStyleUpgraderStatusBase. Match picks the delegate for the runtime case, and equality and
 * ordering treat every non-null instance alike. Comparisons with the other status cases fall back
 * to Tag, so this case (Tag 1) sorts before any case with a larger tag. With no state,
 * serialization writes and reads nothing and With just returns a new instance.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
  [Serializable]
  public sealed class NoUpdateRequired : _BuiltInStyleUpgraderStatusBase, IEquatable<NoUpdateRequired>, IComparable<NoUpdateRequired>, IComparable
  {
    public NoUpdateRequired() : base() { }
    private NoUpdateRequired(SerializationInfo x, StreamingContext y) { }
    public override int               Tag                                                                                                                     	                         => 1;
    /// <summary>
    /// Only the first delegate is invoked, with this instance; the other two are ignored.
    /// </summary>
    public override RETURN            Match<RETURN>(Func<NoUpdateRequired, RETURN> NoUpdateRequired, Func<UpdateRequired, RETURN> UpdateRequired, Func<SecondGenUpdateRequired, RETURN> SecondGenUpdateRequired) => NoUpdateRequired(this);
    public static     NoUpdateRequired New()                                                                                                                                                                                                                     => new NoUpdateRequired();
    public void Deconstruct()
    {
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
    }
    #region Operators
    public static bool operator ==(NoUpdateRequired x, NoUpdateRequired y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
    public static bool operator !=(NoUpdateRequired x, NoUpdateRequired y) => !(x == y);
    public static bool operator >(NoUpdateRequired x, NoUpdateRequired y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
    /// <summary>
    /// A null left operand is smaller than any non-null right operand; a non-null left against a
    /// null right gives false because CompareTo returns 1.
    /// </summary>
    public static bool operator <(NoUpdateRequired x, NoUpdateRequired y) => !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);
    public static bool operator >=(NoUpdateRequired x, NoUpdateRequired y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
    public static bool operator <=(NoUpdateRequired x, NoUpdateRequired y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;
    #endregion
    #region IEquatable
    /// <summary>
    /// With no fields, the only test is for null, so any two non-null instances are equal.
    /// </summary>
    public bool Equals(NoUpdateRequired other)
    {
      if (isnull(other))
      {
        return false;
      }

      return true;
    }

    public override bool Equals(object obj) => obj is NoUpdateRequired rhs ? Equals(rhs) : false;

    public override bool Equals(BuiltInStyleUpgraderStatus obj) => obj is NoUpdateRequired rhs ? Equals(rhs) : false;

    #endregion
    #region IComparable
    public override int CompareTo(object obj) => obj is NoUpdateRequired rhs ? CompareTo(rhs) : 1;

    /// <summary>
    /// Different cases are ordered by Tag: against a SecondGenUpdateRequired this gives
    /// 1.CompareTo(3), a negative result, and null compares as smaller.
    /// </summary>
    public override int CompareTo(BuiltInStyleUpgraderStatus obj) => obj is NoUpdateRequired rhs ? CompareTo(rhs) : obj is null ? 1 : this.Tag.CompareTo(obj.Tag);

    public int CompareTo(NoUpdateRequired other)
    {
      if (isnull(other))
      {
        return 1;
      }

      return 0;
    }

    #endregion
    #region Object overrides
    /// <summary>
    /// A constant hash agrees with Equals, which treats all instances as equal.
    /// </summary>
    public override int GetHashCode() => 0;

    public override string ToString() => "NoUpdateRequired";

    public NoUpdateRequired With()
    {
      return new global::TorvoTor.PerfectIt.Styles.DataTypes.NoUpdateRequired();
    }
    #endregion
  }
}
