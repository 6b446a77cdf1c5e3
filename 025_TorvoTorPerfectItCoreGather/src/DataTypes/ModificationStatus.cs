/*
 * Describes the modification status of a language object as one of five cases, None, TextOnly,
 * Added, Removed and Complex, where TextOnly, Added and Removed are built from a LanguageExt Seq
 * of ParagraphKey. The abstract base fixes the contract: equality and ordering are delegated to
 * the concrete case through the abstract Equals and CompareTo overloads, and the static operators
 * add null and same-reference handling around them. ModificationStatusCon builds each case with
 * new and hands it back typed as the base class. Every method body shown follows one tracing
 * pattern: trace entry with parameter names and values, take a Stopwatch timestamp, run the body,
 * then trace leave with either the result or the caught exception, which is rethrown. The loggers
 * are static fields, so each class has one logger shared by all its calls.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    /// <summary>
    /// Module for the description of the modification status of a language object.
    /// </summary>
    [Serializable]
    public abstract class ModificationStatus : IEquatable<ModificationStatus>, IComparable<ModificationStatus>, IComparable
    {
        /// <summary>
        /// Static, so one logger serves every instance and it is not part of the state written when
        /// this [Serializable] class is serialized; all tracing in the base class goes through it.
        /// </summary>
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(ModificationStatus));

        /// <summary>
        /// Abstract instance-level counterparts of the static factories in ModificationStatusCon;
        /// each case type has to implement them, and they can only be reached through an existing
        /// instance.
        /// </summary>
        public abstract ModificationStatus None();

        public abstract ModificationStatus TextOnly(Seq<ParagraphKey> paragraphIndices);

        public abstract ModificationStatus Added(Seq<ParagraphKey> indices);

        public abstract ModificationStatus Removed(Seq<ParagraphKey> indices);

        public abstract ModificationStatus Complex();

        /// <summary>
        /// Abstract integer tag; the base class never reads it, so its meaning and range come from
        /// the overriding case types.
        /// </summary>
        public abstract int Tag { get; }

        /// <summary>
        /// Turns object equality into the typed overload: any argument that is not a
        /// ModificationStatus, null included, yields false without calling into the subclass.
        /// </summary>
        public override bool Equals(object obj)
        {
            log.TraceEnter(nameof(Equals), null, new[] { nameof(obj) }, new[] { obj });
            // Raw Stopwatch ticks taken after the entry trace; this value is handed to TraceLeave
            // together with a second timestamp, so the logger receives both the start and the end
            // of the body.
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                {
                    // Because x is typed ModificationStatus, overload resolution picks the
                    // abstract Equals(ModificationStatus), so the actual comparison is done by the
                    // concrete case.
                    if (obj is ModificationStatus x) result = Equals(x);
                    else result = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is traced under the label "ex" in place of a result and then
                // rethrown with a bare throw, which keeps the original stack trace for the caller.
                log.TraceLeave(nameof(Equals), null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            // On success the result is traced with a null label, the form every method here uses
            // for a return value.
            log.TraceLeave(nameof(Equals), null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Never returns a value: the body throws NotSupportedException, which the catch block
        /// traces and rethrows, so any code that asks these objects for a hash code receives that
        /// exception.
        /// </summary>
        public override int GetHashCode()
        {
            log.TraceEnter(nameof(GetHashCode), null, null, null);
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                {
                    throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(GetHashCode), null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Ordering is left entirely to the concrete cases; the comparison operators below only add
        /// null and same-reference handling on top of these two overloads.
        /// </summary>
        public abstract int CompareTo(object obj);

        public abstract int CompareTo(ModificationStatus other);

        /// <summary>
        /// Typed equality, implemented per case; both Equals(object) and operator == end up calling
        /// it.
        /// </summary>
        public abstract bool Equals(ModificationStatus other);

        public static bool operator ==(ModificationStatus x, ModificationStatus y)
        {
            log.TraceEnter("operator ==", null, new[] { nameof(x), nameof(y) }, new object[] { x, y });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                {
                    // && binds tighter than ||, so this reads same reference OR (x non-null AND
                    // x.Equals(y)). Two nulls give true, null == a gives false without any call,
                    // and a == null is decided by a.Equals(null).
                    result = ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("operator ==", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("operator ==", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static bool operator !=(ModificationStatus x, ModificationStatus y)
        {
            log.TraceEnter("operator !=", null, new[] { nameof(x), nameof(y) }, new object[] { x, y });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                {
                    // Defined as the negation of ==, so the two operators always agree, null
                    // operands included.
                    result = !(x == y);
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("operator !=", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("operator !=", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static bool operator >(ModificationStatus x, ModificationStatus y)
        {
            log.TraceEnter("operator >", null, new[] { nameof(x), nameof(y) }, new object[] { x, y });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                {
                    // The same reference (two nulls included) gives false, a null left side gives
                    // false, and otherwise the sign of x.CompareTo(y) decides; so null > a is
                    // false, while a > null depends on what a.CompareTo(null) returns.
                    result = !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("operator >", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("operator >", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static bool operator <(ModificationStatus x, ModificationStatus y)
        {
            log.TraceEnter("operator <", null, new[] { nameof(x), nameof(y) }, new object[] { x, y });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                {
                    // Treats a null left side as smaller than any non-null value: null < a is
                    // true, null < null is false because of the reference check, and a < null is
                    // left to a.CompareTo(null).
                    result = !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("operator <", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("operator <", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static bool operator >=(ModificationStatus x, ModificationStatus y)
        {
            log.TraceEnter("operator >=", null, new[] { nameof(x), nameof(y) }, new object[] { x, y });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                {
                    // The same reference gives true, a null left side against a non-null y gives
                    // false, and otherwise x.CompareTo(y) >= 0 decides.
                    result = ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("operator >=", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("operator >=", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static bool operator <=(ModificationStatus x, ModificationStatus y)
        {
            log.TraceEnter("operator <=", null, new[] { nameof(x), nameof(y) }, new object[] { x, y });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                {
                    // A null left side always gives true here, in line with < treating null as the
                    // lowest value; CompareTo is only called when x is non-null.
                    result = ReferenceEquals(x, y) || (ReferenceEquals(x, null) || x.CompareTo(y) <= 0);
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("operator <=", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("operator <=", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Case analysis over the five case types: the caller passes one function per case and gets
        /// back whatever the chosen function returns, and which function is chosen is decided by
        /// the concrete override.
        /// </summary>
        public abstract RETURN Match<RETURN>(Func<None, RETURN> None, Func<TextOnly, RETURN> TextOnly, Func<Added, RETURN> Added, Func<Removed, RETURN> Removed, Func<Complex, RETURN> Complex);

        /// <summary>
        /// Protected, so instances can only be created as derived case types.
        /// </summary>
        protected ModificationStatus()
        {
        }
    }

    /// <summary>
    /// Static construction helpers that wrap each case constructor in the same entry and leave
    /// tracing and return the new object typed as the base class.
    /// </summary>
    public static class ModificationStatusCon
    {
        /// <summary>
        /// A separate logger for the factory class, so its traces are named after
        /// ModificationStatusCon rather than after the base class.
        /// </summary>
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(ModificationStatusCon));

        /// <summary>
        /// A fresh None instance is allocated on each call, so two results are different references
        /// and operator == between them is decided by the case's Equals, not by the reference
        /// check.
        /// </summary>
        public static ModificationStatus None()
        {
            log.TraceEnter("None", null, null, null);
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            ModificationStatus result;
            try
            {
                {
                    result = new None();
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("None", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("None", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }


        /// <summary>
        /// The paragraph key sequence is passed to the TextOnly constructor as received and is also
        /// recorded in the entry trace; no check on it is made here.
        /// </summary>
        public static ModificationStatus TextOnly(Seq<ParagraphKey> paragraphIndices)
        {
            log.TraceEnter("TextOnly", null, new[] { nameof(paragraphIndices) }, new object[] { paragraphIndices });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            ModificationStatus result;
            try
            {
                {
                    result = new TextOnly(paragraphIndices);
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("TextOnly", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("TextOnly", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Same pattern as TextOnly, building an Added case from the given paragraph keys, which
        /// are recorded in the entry trace under the name indices.
        /// </summary>
        public static ModificationStatus Added(Seq<ParagraphKey> indices)
        {
            log.TraceEnter("Added", null, new[] { nameof(indices) }, new object[] { indices });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            ModificationStatus result;
            try
            {
                {
                    result = new Added(indices);
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("Added", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("Added", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Same pattern again, building a Removed case from the given paragraph keys and tracing
        /// them on entry.
        /// </summary>
        public static ModificationStatus Removed(Seq<ParagraphKey> indices)
        {
            log.TraceEnter("Removed", null, new[] { nameof(indices) }, new object[] { indices });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            ModificationStatus result;
            try
            {
                {
                    result = new Removed(indices);
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("Removed", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("Removed", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Like None, allocates a new Complex instance on every call and records no arguments in
        /// the entry trace.
        /// </summary>
        public static ModificationStatus Complex()
        {
            log.TraceEnter("Complex", null, null, null);
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            ModificationStatus result;
            try
            {
                {
                    result = new Complex();
                }
            }
            catch (Exception ex)
            {
                log.TraceLeave("Complex", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { $"ex" }, new object[] { ex });
                throw;
            }
            log.TraceLeave("Complex", null, sw, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
