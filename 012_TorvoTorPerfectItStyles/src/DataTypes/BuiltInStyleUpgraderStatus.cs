/*
 * Models three cases for upgrading a built-in style: no update needed, an update for a child
 * style, or a second-generation update that goes through a first-generation style. Callers build
 * values through the static factory class and take them apart with Match, which gives the concrete
 * case to the function for that case. Equality and ordering come from the subclasses' abstract
 * Equals and CompareTo. The operators wrap those with null handling, so null equals only null and
 * a null left operand sorts below any instance.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
	[Serializable]
	public abstract class BuiltInStyleUpgraderStatus :
		IEquatable<BuiltInStyleUpgraderStatus>, IComparable<BuiltInStyleUpgraderStatus>, IComparable
	{
		public abstract BuiltInStyleUpgraderStatus NoUpdateRequired();
		public abstract BuiltInStyleUpgraderStatus UpdateRequired(StyleId child, StyleId builtInStyle);

		public abstract BuiltInStyleUpgraderStatus SecondGenUpdateRequired(
			StyleId secondGenStyle, StyleId firstGenStyle, StyleId builtInStyle);

		public abstract int Tag { get; }
		public abstract int CompareTo(Object obj);
		public abstract int CompareTo(BuiltInStyleUpgraderStatus other);
		public abstract bool Equals(BuiltInStyleUpgraderStatus other);
		/// <summary>
		/// The as-cast yields null for null or any other type, so those are unequal without calling
		/// the typed overload.
		/// </summary>
		public override bool Equals(Object obj)
		{
			var other = obj as BuiltInStyleUpgraderStatus;
			return ((Object) other != null) && this.Equals(other);
		}

		public override int GetHashCode()
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Each case class picks the function matching its own case, which lets callers handle
		/// every case without casting.
		/// </summary>
		public abstract RETURN Match<RETURN>(
			Func<NoUpdateRequired, RETURN> NoUpdateRequired,
			Func<UpdateRequired, RETURN> UpdateRequired,
			Func<SecondGenUpdateRequired, RETURN> SecondGenUpdateRequired);

		public static bool operator ==(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y)
		{
			// The cast to Object makes this a reference comparison, so it does not recurse into
			// this operator. It also returns true when both are null.
			if (x == (Object) y)
				return true;

			// If this is still null, then y is definitely not.  Therefore these two would
			//  be unequal
			if ((Object) x == null)
				return false;

			// y may still be null here, and the subclass's typed Equals receives it.
			return x.Equals(y);
		}

		public static bool operator !=(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y)
		{
			// This is built on == so that the null handling lives in one place.
			return !(x == y);
		}

		public static bool operator >(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y)
		{
			// A null left operand is never greater, and the same reference is never greater than
			// itself.
			return x != (Object) y && (Object) x != null && x.CompareTo(y) > 0;
		}

		public static bool operator <(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y)
		{
			// A null left with a non-null right counts as less. Identical references never do.
			return x != (Object) y && ((Object) x == null && (Object) y != null || x.CompareTo(y) < 0);
		}

		public static bool operator >=(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y)
		{
			return x == (Object) y || (Object) x != null && x.CompareTo(y) >= 0;
		}

		public static bool operator <=(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y)
		{
			return x == (Object) y || (Object) x == null && (Object) y != null || (Object) x != null && x.CompareTo(y) <= 0;
		}
	}

	/// <summary>
	/// The factories return the base type, so callers need not name the case classes.
	/// </summary>
	public static class BuiltInStyleUpgraderStatusCon
	{
		/// <summary>
		/// Constructors for types derived from this abstract type
		/// </summary>
		public static BuiltInStyleUpgraderStatus NoUpdateRequired()
		{
			return new NoUpdateRequired();
		}

		public static BuiltInStyleUpgraderStatus UpdateRequired(
			StyleId child,
			StyleId builtInStyle)
		{
			return new UpdateRequired(child, builtInStyle);
		}

		public static BuiltInStyleUpgraderStatus SecondGenUpdateRequired(
			StyleId secondGenStyle, StyleId firstGenStyle, StyleId builtInStyle)
		{
			return new SecondGenUpdateRequired(secondGenStyle, firstGenStyle, builtInStyle);
		}
	}
}
