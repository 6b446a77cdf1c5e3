/*
 * Defines the abstract base for a host application that is either a WordApp or a PowerPointApp,
 * with equality, ordering and a Match method taking one function per host kind. The equality and
 * ordering operators are written once here. They handle null references themselves and then
 * delegate to the abstract Equals(HostApp) and CompareTo(HostApp). Every member body is wrapped
 * the same way: TraceEnter logs argument names and values, a Stopwatch timestamp is taken, and the
 * work runs in a try block. TraceLeave then logs the start and end timestamps with either the
 * result or the caught exception, which is rethrown unchanged.
 */
using AddinExpress.PP;
using AddinExpress.WD;

namespace PerfectIt.Shared.Hosts
{
	using System;
	using LanguageExt;
	using LanguageExt.Common;
	using TorvoTor.PerfectIt.Interop.PowerPoint;
	using TorvoTor.PerfectIt.Interop.Word;
	using TorvoTor.Logging.NLog.Tracer.Adapters;
	using PerfectIt.PowerPoint.Hosts;
	using PerfectIt.Word.Hosts;
	
	/// <summary>
	/// Subclasses supply Tag, both CompareTo overloads, Equals(HostApp) and Match; the operators
	/// below call CompareTo and Equals only on a non-null left side.
	/// </summary>
	public abstract class HostApp : IEquatable<HostApp>, IComparable<HostApp>, IComparable
	{
		public abstract int Tag { get; }
		public abstract int CompareTo(object obj);
		public abstract int CompareTo(HostApp other);
		public abstract bool Equals(HostApp other);
		/// <summary>
		/// Callers pass one function per host kind; each subclass's implementation decides which
		/// one runs and returns its value.
		/// </summary>
		public abstract RETURN Match<RETURN>(
			Func<WordApp, RETURN> Word,
			Func<PowerPointApp, RETURN> PowerPoint);

		/// <summary>
		/// Shared by all instances and by the static operators, so every trace from this type goes
		/// to one logger.
		/// </summary>
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof (HostApp));

		public override bool Equals(object obj)
		{
			log.TraceEnter("Equals(Object)", null, new[] { "obj" }, new[] { obj });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				HostApp App = obj as HostApp;
				// The reference check keeps null, and any object that is not a HostApp (both
				// become null through the as cast), from reaching the abstract Equals. The call
				// binds to Equals(HostApp) because App is typed HostApp.
				result = !ReferenceEquals(App, null) && Equals(App);
			}
			catch (Exception ex)
			{
				log.TraceLeave("Equals(Object)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			// The null name marks the return value in the trace, as opposed to the $exception
			// entry on the failing path.
			log.TraceLeave("Equals(Object)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public override int GetHashCode()
		{
			log.TraceEnter("GetHashCode()", null, null, null);
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				// Hashing is refused outright, so using a HostApp as a dictionary key or in a hash
				// set throws NotSupportedException. The catch below still traces it before it
				// propagates.
				throw new NotSupportedException();
			}
			catch (Exception ex)
			{
				log.TraceLeave("GetHashCode()", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
		}

		public static bool operator ==(HostApp x, HostApp y)
		{
			log.TraceEnter("op_Equality(HostApp, HostApp)", null, new[] { "x", "y" }, new object[] { x, y });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				// The same instance, or two nulls, are equal, and a null left side with a non-null
				// right side is unequal. Otherwise the subclass Equals decides, and it receives y
				// even when y is null.
				result = ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));
			}
			catch (Exception ex)
			{
				log.TraceLeave("op_Equality(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("op_Equality(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public static bool operator !=(HostApp x, HostApp y)
		{
			log.TraceEnter("op_Inequality(HostApp, HostApp)", null, new[] { "x", "y" }, new object[] { x, y });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				// Defined through == so both operators keep the same null rules.
				result = !(x == y);
			}
			catch (Exception ex)
			{
				log.TraceLeave("op_Inequality(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("op_Inequality(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public static bool operator >(HostApp x, HostApp y)
		{
			log.TraceEnter("op_GreaterThan(HostApp, HostApp)", null, new[] { "x", "y" }, new object[] { x, y });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				// Gives false for the same reference or a null x, so CompareTo runs only for two
				// distinct references with x non-null.
				result = !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
			}
			catch (Exception ex)
			{
				log.TraceLeave("op_GreaterThan(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("op_GreaterThan(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public static bool operator <(HostApp x, HostApp y)
		{
			log.TraceEnter("op_LessThan(HostApp, HostApp)", null, new[] { "x", "y" }, new object[] { x, y });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				// Null sorts first: with x null and y an instance this gives true, while > gives
				// false, and CompareTo is never called.
				result = !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
			}
			catch (Exception ex)
			{
				log.TraceLeave("op_LessThan(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("op_LessThan(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public static bool operator >=(HostApp x, HostApp y)
		{
			log.TraceEnter("op_GreaterThanOrEqual(HostApp, HostApp)", null, new[] { "x", "y" }, new object[] { x, y });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				// Mirrors <: the same reference gives true and a null x with a distinct y gives
				// false. Otherwise the result is true unless CompareTo is negative.
				result = ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));
			}
			catch (Exception ex)
			{
				log.TraceLeave("op_GreaterThanOrEqual(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("op_GreaterThanOrEqual(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public static bool operator <=(HostApp x, HostApp y)
		{
			log.TraceEnter("op_LessThanOrEqual(HostApp, HostApp)", null, new[] { "x", "y" }, new object[] { x, y });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				// A null x is less than or equal to anything, so this returns true without calling
				// CompareTo. Otherwise the result is true unless CompareTo is positive.
				result = ReferenceEquals(x, y) || ReferenceEquals(x, null) || !(x.CompareTo(y) > 0);
			}
			catch (Exception ex)
			{
				log.TraceLeave("op_LessThanOrEqual(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("op_LessThanOrEqual(HostApp, HostApp)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}
	}
}
