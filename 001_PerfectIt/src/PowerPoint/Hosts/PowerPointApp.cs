/*
 * Wraps the PowerPoint host objects (the Application, a task pane manager and a task pane
 * collection item) in an immutable value that the shared host layer can match on, compare, hash
 * and print. Most members run their work between a TraceEnter and a TraceLeave call on the static
 * logger. They pass the arguments in and the result or thrown exception out, with Stopwatch
 * timestamps around the work. Equality, ordering and hashing walk the same three fields in the
 * same order, so all three must change together when a field is added. Changed copies come from
 * With, which the static lenses also use as their setters.
 */
using System;
using System.Text;

using AddinExpress.PP;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint;
using PerfectIt.Shared.Hosts;
using PerfectIt.Word.Hosts;

namespace PerfectIt.PowerPoint.Hosts
{
    /// <summary>
    /// Instances cannot change, since every field is readonly and set only in the constructor; a
    /// changed value is always a new instance built through With.
    /// </summary>
    public sealed class PowerPointApp : HostApp, IEquatable<PowerPointApp>, IComparable<PowerPointApp>, IComparable
    {
        /// <summary>
        /// Shared by the traced members here, including the static Empty initializer below. Static
        /// fields initialize in textual order, so declaring this one first means it already exists
        /// when Empty calls New and logs through it.
        /// </summary>
        private static readonly LoggerAdapter ddx = LogManagerAdapter.GetLogger(typeof(PowerPointApp));

        /// <summary>
        /// These three fields are set only by the constructor; equality, ordering, hashing and
        /// ToString all read them, and With treats a null argument for any of them as keep the
        /// current value.
        /// </summary>
        public readonly Application Application;
        public readonly ADXPowerPointTaskPanesManager TaskPanesManager;
        public readonly ADXPowerPointTaskPanesCollectionItem TaskPanesCollection;

        /// <summary>
        /// A fixed string, not read from Application, and it takes no part in equality or ordering.
        /// </summary>
        public string OfficeWindowClassName => "PPTFrameClass";

        /// <summary>
        /// Read by CompareTo(HostApp) to order this against hosts of other kinds; for example,
        /// against a host whose Tag is 1, 2.CompareTo(1) is 1, so this one sorts after it.
        /// </summary>
        public override int Tag => 2;

        /// <summary>
        /// Always calls the PowerPoint function with this instance and returns its result; the Word
        /// function is never invoked here, though it is still logged as an argument.
        /// </summary>
        public override RETURN Match<RETURN>(Func<WordApp, RETURN> Word, Func<PowerPointApp, RETURN> PowerPoint)
        {
            // The enter trace runs outside the try, so an exception from the logging call itself
            // propagates with no matching leave entry.
            ddx.TraceEnter("Match(Func`2, Func`2)", null, new[] { "Word", "PowerPoint" }, new object[] { Word, PowerPoint });
            // Raw Stopwatch ticks taken after TraceEnter; TraceLeave is handed both this start
            // value and a fresh end timestamp.
            var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                var returnValue = PowerPoint(this);
                ddx.TraceLeave("Match(Func`2, Func`2)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("Match(Func`2, Func`2)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }

        /// <summary>
        /// Stores the three references as given with no null checks, so Empty and partly filled
        /// instances are allowed; the leave trace after the try logs no return value.
        /// </summary>
        public PowerPointApp(
            Application Application,
            ADXPowerPointTaskPanesManager TaskPanesManager,
            ADXPowerPointTaskPanesCollectionItem TaskPanesCollection)
        { ddx.TraceEnter(".ctor(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, new[] { "Application", "TaskPanesManager", "TaskPanesCollection" }, new object[] { Application, TaskPanesManager, TaskPanesCollection }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                this.Application = Application;
                this.TaskPanesManager = TaskPanesManager;
                this.TaskPanesCollection = TaskPanesCollection;
            } catch (Exception exception) {
                ddx.TraceLeave(".ctor(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }; ddx.TraceLeave(".ctor(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }
        /// <summary>
        /// Just forwards to the constructor and adds its own trace entry around it; Empty is built
        /// through here.
        /// </summary>
        public static PowerPointApp New(
            Application Application,
            ADXPowerPointTaskPanesManager TaskPanesManager,
            ADXPowerPointTaskPanesCollectionItem TaskPanesCollection)
        { ddx.TraceEnter("New(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, new[] { "Application", "TaskPanesManager", "TaskPanesCollection" }, new object[] { Application, TaskPanesManager, TaskPanesCollection }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                var returnValue = new PowerPointApp(
                    Application,
                    TaskPanesManager,
                    TaskPanesCollection);
                ddx.TraceLeave("New(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("New(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        /// <summary>
        /// Instance with all three fields null; its ToString gives PowerPoint(Application: [null],
        /// TaskPanesManager: [null], TaskPanesCollection: [null]).
        /// </summary>
        public static readonly PowerPointApp Empty = PowerPointApp.New(default, default, default);

        /// <summary>
        /// Supports tuple-style deconstruction into the three fields in declaration order; the
        /// enter trace logs no arguments because out parameters cannot be read before they are
        /// assigned.
        /// </summary>
        public void Deconstruct(out Application Application, out ADXPowerPointTaskPanesManager TaskPanesManager, out ADXPowerPointTaskPanesCollectionItem TaskPanesCollection)
        { ddx.TraceEnter("Deconstruct(out Application&, out ADXPowerPointTaskPanesManager&, out ADXPowerPointTaskPanesCollectionItem&)", null, null, null); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                Application = this.Application;
                TaskPanesManager = this.TaskPanesManager;
                TaskPanesCollection = this.TaskPanesCollection;
            } catch (Exception exception) {
                ddx.TraceLeave("Deconstruct(out Application&, out ADXPowerPointTaskPanesManager&, out ADXPowerPointTaskPanesCollectionItem&)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            // Logged only after all three outs are assigned, which the language requires before
            // they can be read.
            ddx.TraceLeave("Deconstruct(out Application&, out ADXPowerPointTaskPanesManager&, out ADXPowerPointTaskPanesCollectionItem&)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Application", "TaskPanesManager", "TaskPanesCollection" }, new object[] { Application, TaskPanesManager, TaskPanesCollection });
        }
        public static bool operator ==(PowerPointApp x, PowerPointApp y)
        { ddx.TraceEnter("op_Equality(PowerPointApp, PowerPointApp)", null, new[] { "x", "y" }, new object[] { x, y }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // The reference check comes first, so two nulls are equal and the same instance
                // short-circuits; otherwise x?.Equals(y) yields null for a null x, and comparing
                // that with true gives false, so null never equals a non-null instance.
                var returnValue = x == (object)y || x?.Equals(y) == true;
                ddx.TraceLeave("op_Equality(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("op_Equality(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        /// <summary>
        /// Defined as the exact negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(PowerPointApp x, PowerPointApp y)
        { ddx.TraceEnter("op_Inequality(PowerPointApp, PowerPointApp)", null, new[] { "x", "y" }, new object[] { x, y }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                var returnValue = !(x == y);
                ddx.TraceLeave("op_Inequality(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("op_Inequality(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public static bool operator >(PowerPointApp x, PowerPointApp y)
        { ddx.TraceEnter("op_GreaterThan(PowerPointApp, PowerPointApp)", null, new[] { "x", "y" }, new object[] { x, y }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // Null is treated as the smallest value: a null x is never greater, and the same
                // reference is never greater than itself. A non-null x against a null y reaches
                // CompareTo, which returns 1, so the result is true.
                var returnValue = x != (object)y && (object)x != null && x.CompareTo(y) > 0;
                ddx.TraceLeave("op_GreaterThan(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("op_GreaterThan(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public static bool operator <(PowerPointApp x, PowerPointApp y)
        { ddx.TraceEnter("op_LessThan(PowerPointApp, PowerPointApp)", null, new[] { "x", "y" }, new object[] { x, y }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // A null x is less than any non-null y, and the short-circuit keeps CompareTo from
                // being called on null. Two nulls or the same reference give false. A non-null x
                // against a null y gets 1 from CompareTo, so false.
                var returnValue = x != (object)y && (((object)x == null && (object)y != null) || x.CompareTo(y) < 0);
                ddx.TraceLeave("op_LessThan(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("op_LessThan(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public static bool operator >=(PowerPointApp x, PowerPointApp y)
        { ddx.TraceEnter("op_GreaterThanOrEqual(PowerPointApp, PowerPointApp)", null, new[] { "x", "y" }, new object[] { x, y }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // The same reference or two nulls count as equal and give true; a null x against a
                // non-null y gives false without calling CompareTo on null.
                var returnValue = x == (object)y || (object)x != null && x.CompareTo(y) >= 0;
                ddx.TraceLeave("op_GreaterThanOrEqual(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("op_GreaterThanOrEqual(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public static bool operator <=(PowerPointApp x, PowerPointApp y)
        { ddx.TraceEnter("op_LessThanOrEqual(PowerPointApp, PowerPointApp)", null, new[] { "x", "y" }, new object[] { x, y }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // Mirror of >=: a null x is at most any y, so CompareTo is only reached when x is
                // non-null.
                var returnValue = x == (object)y || ((object)x == null && (object)y != null) || x.CompareTo(y) <= 0;
                ddx.TraceLeave("op_LessThanOrEqual(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("op_LessThanOrEqual(PowerPointApp, PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public bool Equals(PowerPointApp other)
        { ddx.TraceEnter("Equals(PowerPointApp)", null, new[] { "other" }, new object[] { other }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // Compares field by field with the library's default equality for each type and
                // stops at the first mismatch; a null other returns false before any field is
                // read.
                var returnValue = !isnull(other) && new EqDefault<Application>().Equals(Application, other.Application) && new EqDefault<ADXPowerPointTaskPanesManager>().Equals(TaskPanesManager, other.TaskPanesManager) && new EqDefault<ADXPowerPointTaskPanesCollectionItem>().Equals(TaskPanesCollection, other.TaskPanesCollection);
                ddx.TraceLeave("Equals(PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("Equals(PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        /// <summary>
        /// Any object that is not a PowerPointApp, null included, is unequal; otherwise the typed
        /// overload decides, so this and == agree for non-null values.
        /// </summary>
        public override bool Equals(object obj)
        { ddx.TraceEnter("Equals(Object)", null, new[] { "obj" }, new object[] { obj }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                var returnValue = obj is PowerPointApp x && Equals(x);
                ddx.TraceLeave("Equals(Object)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("Equals(Object)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        /// <summary>
        /// Overrides the base host comparison: a host of another kind is never equal to this one,
        /// even if it holds the same Application.
        /// </summary>
        public override bool Equals(HostApp obj)
        { ddx.TraceEnter("Equals(HostApp)", null, new[] { "obj" }, new object[] { obj }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                var returnValue = obj is PowerPointApp x && Equals(x);
                ddx.TraceLeave("Equals(HostApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("Equals(HostApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public override int CompareTo(object obj)
        { ddx.TraceEnter("CompareTo(Object)", null, new[] { "obj" }, new object[] { obj }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // Anything that is not a PowerPointApp, null included, compares as 1, so this
                // instance sorts after it; unlike CompareTo(HostApp), the Tag is not consulted.
                var returnValue = obj is PowerPointApp x ? CompareTo(x) : 1;
                ddx.TraceLeave("CompareTo(Object)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("CompareTo(Object)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public override int CompareTo(HostApp obj)
        { ddx.TraceEnter("CompareTo(HostApp)", null, new[] { "obj" }, new object[] { obj }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // There are three cases: another PowerPointApp compares by fields, any other
                // non-null HostApp compares by Tag alone, and null gives 1. So two PowerPoint
                // hosts are ordered by their contents, but a PowerPoint host and a host of another
                // kind are ordered only by kind.
                var returnValue = obj is PowerPointApp x ? CompareTo(x) : (object)obj != null ? Tag.CompareTo(obj.Tag) : 1;
                ddx.TraceLeave("CompareTo(HostApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("CompareTo(HostApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }

        }
        public int CompareTo(PowerPointApp other)
        { ddx.TraceEnter("CompareTo(PowerPointApp)", null, new[] { "other" }, new object[] { other }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                int returnValue;
                // A null other sorts before this instance, in line with the operators, where null
                // is the smallest value.
                if (isnull(other)) {
                    returnValue = 1;
                } else {
                    var compare = 0;
                    // Fields are compared in declaration order and later fields only break ties,
                    // so the Application comparison dominates; keep this order in step with Equals
                    // and GetHashCode.
                    compare = new OrdDefault<Application>().Compare(Application, other.Application);
                    if (compare == 0) compare = new OrdDefault<ADXPowerPointTaskPanesManager>().Compare(TaskPanesManager, other.TaskPanesManager);
                    if (compare == 0) compare = new OrdDefault<ADXPowerPointTaskPanesCollectionItem>().Compare(TaskPanesCollection, other.TaskPanesCollection);
                    returnValue = compare;
                }
                ddx.TraceLeave("CompareTo(PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("CompareTo(PowerPointApp)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public override int GetHashCode()
        { ddx.TraceEnter("GetHashCode()", null, null, null); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // Hash in the FNV style: start from the offset constant, then for each field XOR
                // in its hash and multiply by the prime. In the default unchecked context the
                // multiply wraps instead of throwing.
                var hash = -2128831035;
                // Folding the fields in a fixed order means that swapping two field values changes
                // the hash; Equals reads the same three fields, which keeps the two in step.
                hash = (new HashableDefault<Application>().GetHashCode(Application) ^ hash) * 16777619;
                hash = (new HashableDefault<ADXPowerPointTaskPanesManager>().GetHashCode(TaskPanesManager) ^ hash) * 16777619;
                hash = (new HashableDefault<ADXPowerPointTaskPanesCollectionItem>().GetHashCode(TaskPanesCollection) ^ hash) * 16777619;
                var returnValue = hash;
                ddx.TraceLeave("GetHashCode()", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("GetHashCode()", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        public override string ToString()
        { ddx.TraceEnter("ToString()", null, null, null); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                var builder = new StringBuilder();
                builder.Append("PowerPoint(");
                // Each field is tested for null first so that a missing field prints as [null]
                // rather than as an empty interpolation; otherwise the field's own ToString is
                // used.
                builder.Append(isnull(Application) ? "Application: [null]" : $"Application: {Application}");
                builder.Append(", ");
                builder.Append(isnull(TaskPanesManager) ? "TaskPanesManager: [null]" : $"TaskPanesManager: {TaskPanesManager}");
                builder.Append(", ");
                builder.Append(isnull(TaskPanesCollection) ? "TaskPanesCollection: [null]" : $"TaskPanesCollection: {TaskPanesCollection}");
                builder.Append(")");
                var tmp1 = builder.ToString();
                var returnValue = tmp1;
                ddx.TraceLeave("ToString()", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("ToString()", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }

        /// <summary>
        /// Builds a new instance and leaves this one untouched. Any argument left as null keeps the
        /// current value, so With cannot set a field to null. For example, x.With(TaskPanesManager:
        /// m) copies Application and TaskPanesCollection from x and takes m.
        /// </summary>
        public PowerPointApp With(
            Application Application = null,
            ADXPowerPointTaskPanesManager TaskPanesManager = null,
            ADXPowerPointTaskPanesCollectionItem TaskPanesCollection = null)
        { ddx.TraceEnter("With(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, new[] { "Application", "TaskPanesManager", "TaskPanesCollection" }, new object[] { Application, TaskPanesManager, TaskPanesCollection }); var perf = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                var returnValue = new PowerPointApp(
                    Application ?? this.Application,
                    TaskPanesManager ?? this.TaskPanesManager,
                    TaskPanesCollection ?? this.TaskPanesCollection);
                ddx.TraceLeave("With(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
                return returnValue;
            } catch (Exception exception) {
                ddx.TraceLeave("With(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, perf, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
        }
        /// <summary>
        /// Keeps the lens instances in their own static class, so they are initialized apart from
        /// the outer class's static fields such as Empty.
        /// </summary>
        private static class __LensFields
        {
            /// <summary>
            /// Each lens pairs a getter with a curried setter that takes the new value, then the
            /// instance, and goes through With; the first passes its value positionally to With's
            /// Application parameter. Because of With, setting a lens to null leaves the field as
            /// it was.
            /// </summary>
            public static readonly Lens<PowerPointApp, Application> application = Lens<PowerPointApp, Application>.New(_x => _x.Application, _x => _y => _y.With(_x));
            public static readonly Lens<PowerPointApp, ADXPowerPointTaskPanesManager> taskPanesManager = Lens<PowerPointApp, ADXPowerPointTaskPanesManager>.New(_x => _x.TaskPanesManager, _x => _y => _y.With(TaskPanesManager: _x));
            public static readonly Lens<PowerPointApp, ADXPowerPointTaskPanesCollectionItem> taskPanesCollection = Lens<PowerPointApp, ADXPowerPointTaskPanesCollectionItem>.New(_x => _x.TaskPanesCollection, _x => _y => _y.With(TaskPanesCollection: _x));
        }

        /// <summary>
        /// Public access points for the lenses, named after the fields in lower case; each returns
        /// the same shared instance on every call.
        /// </summary>
        public static Lens<PowerPointApp, Application> application => __LensFields.application;
        public static Lens<PowerPointApp, ADXPowerPointTaskPanesManager> taskPanesManager => __LensFields.taskPanesManager;
        public static Lens<PowerPointApp, ADXPowerPointTaskPanesCollectionItem> taskPanesCollection => __LensFields.taskPanesCollection;
    }
}
