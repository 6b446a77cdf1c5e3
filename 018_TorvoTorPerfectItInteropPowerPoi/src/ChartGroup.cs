/*
 * Wraps one late-bound chart group object and exposes its methods and properties by forwarding
 * each call by name through reflection's InvokeMember. Every member follows the same path. It
 * takes the runtime type of the stored object, invokes the named method or gets or sets the named
 * property, and unwraps any TargetInvocationException so the caller sees the exception raised by
 * the target. It then converts the result: objects that have a wrapper class here come back in a
 * fresh wrapper, or null when the target returns null. Booleans and integers are unboxed,
 * enumeration values travel as plain integers, and everything else comes back as a raw object. The
 * class keeps no state beyond the stored object, so every read goes back to the target.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class ChartGroup {

        /// <summary>
        /// The wrapped target that every member reaches through value.GetType(). A null stored here
        /// makes every member throw NullReferenceException rather than return a default. Being
        /// internal, it can be read by other code in this assembly without going through the
        /// obsolete VSTOObject property.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the object without checking it, so a wrong or null argument only shows up when a
        /// member is first used.
        /// </summary>
        public ChartGroup(object value) {
            this.value = value;
        }

        /// <summary>
        /// Returns the stored reference itself, so work done through it acts on the same target
        /// this wrapper forwards to. The Obsolete attribute makes every caller compile with a
        /// warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
          get
          {
            return this.value;
          }
        }

        /// <summary>
        /// Calls the target's SeriesCollection method with exactly one argument, the Index as
        /// received, and returns the result unwrapped, so callers must keep working with it
        /// late-bound. The Optional and MarshalAs attributes only describe this parameter. The
        /// forwarded call always carries one argument, so an omitted Index reaches the target as
        /// whatever value the compiler filled in.
        /// </summary>
        public object SeriesCollection([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index) {
            object result = null;
            object[] args = new object[] { Index };
            try {
                // The member name is looked up on the runtime type of the stored object on every
                // call. A misspelt name therefore fails only at run time, never at compile time.
                result = value.GetType().InvokeMember("SeriesCollection", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException targetInvocationEx) {
                // InvokeMember wraps any exception thrown inside the target in
                // TargetInvocationException, and rethrowing the inner one lets callers catch the
                // target's own exception type. Exceptions raised by InvokeMember itself, such as
                // for a member the target does not have, are not of this type and pass through
                // unchanged.
                throw (targetInvocationEx.InnerException);
            }
            // Null here only means the target itself returned null, because every failure leaves
            // the method by an exception.
            return result;
        }

        /// <summary>
        /// Same single-argument forwarding as SeriesCollection, aimed at CategoryCollection. The
        /// result is handed back raw, with no wrapper class chosen for it.
        /// </summary>
        public object CategoryCollection([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index) {
            object result = null;
            object[] args = new object[] { Index };
            try {
                result = value.GetType().InvokeMember("CategoryCollection", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException targetInvocationEx) {
                throw (targetInvocationEx.InnerException);
            }
            return result;
        }

        /// <summary>
        /// Forwards to FullCategoryCollection in the same way: one argument in, raw object out, and
        /// target exceptions unwrapped.
        /// </summary>
        public object FullCategoryCollection([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index) {
            object result = null;
            object[] args = new object[] { Index };
            try {
                result = value.GetType().InvokeMember("FullCategoryCollection", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException targetInvocationEx) {
                throw (targetInvocationEx.InnerException);
            }
            return result;
        }

        /// <summary>
        /// Wraps a non-null result in a new DownBars and passes a null result through as null, so
        /// callers must check before use. Each read builds a new wrapper, so two reads never return
        /// the same wrapper instance.
        /// </summary>
        public DownBars DownBars {
            get {
                object result = null;
                try {
                    // A null argument array reads the property with no index arguments.
                    result = value.GetType().InvokeMember("DownBars", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new DownBars(result));
            }
        }

        /// <summary>
        /// Follows the same null-or-new-wrapper rule as DownBars, returning a fresh DropLines on
        /// each non-null read.
        /// </summary>
        public DropLines DropLines {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("DropLines", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new DropLines(result));
            }
        }

        public bool HasDropLines {
            get {
                // The starting false is never returned: either the assignment below succeeds or an
                // exception leaves the getter.
                bool result = false;
                try {
                    // The cast unboxes, so the target must return a boxed bool. A null or another
                    // type, such as an integer, throws instead of being converted.
                    result = (bool)value.GetType().InvokeMember("HasDropLines", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                // Inside a setter, the implicit parameter is also named value and hides the field,
                // so here value is the incoming bool. It is boxed into a one-element array as the
                // single property argument.
                object[] args = new object[] { value };
                try {
                    // this.value is the wrapped target. Writing value.GetType() here would look
                    // the member up on Boolean instead and fail.
                    this.value.GetType().InvokeMember("HasDropLines", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Boolean property forwarded like HasDropLines. The getter needs a boxed bool back, and
        /// the setter sends one boxed bool and ignores any result.
        /// </summary>
        public bool HasHiLoLines {
            get {
                bool result = false;
                try {
                    // Fetched fresh on every read, so a change made on the target through another
                    // reference shows up on the next get.
                    result = (bool)value.GetType().InvokeMember("HasHiLoLines", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("HasHiLoLines", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Same boolean get and set forwarding. Nothing here ties this flag to RadarAxisLabels, so
        /// each is read and written by its own call.
        /// </summary>
        public bool HasRadarAxisLabels {
            get {
                bool result = false;
                try {
                    result = (bool)value.GetType().InvokeMember("HasRadarAxisLabels", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("HasRadarAxisLabels", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Boolean forwarding like HasDropLines. A rejected assignment surfaces as the target's own
        /// exception through the unwrap in the setter.
        /// </summary>
        public bool HasSeriesLines {
            get {
                bool result = false;
                try {
                    result = (bool)value.GetType().InvokeMember("HasSeriesLines", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("HasSeriesLines", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Boolean forwarding. Setting it changes the target only, since this wrapper caches
        /// nothing that would need refreshing.
        /// </summary>
        public bool HasUpDownBars {
            get {
                bool result = false;
                try {
                    result = (bool)value.GetType().InvokeMember("HasUpDownBars", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("HasUpDownBars", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Wraps the result in a new HiLoLines, or returns null when the target gives null.
        /// </summary>
        public HiLoLines HiLoLines {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("HiLoLines", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new HiLoLines(result));
            }
        }

        /// <summary>
        /// Same wrapping rule: null stays null, and any other result gets its own new SeriesLines.
        /// </summary>
        public SeriesLines SeriesLines {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("SeriesLines", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new SeriesLines(result));
            }
        }

        /// <summary>
        /// Wraps the result in a new UpBars on each non-null read. The wrapper holds the target's
        /// returned object, not a copy made here.
        /// </summary>
        public UpBars UpBars {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("UpBars", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new UpBars(result));
            }
        }

        /// <summary>
        /// Boolean forwarding with the usual unboxing rule on read and a single boxed argument on
        /// write.
        /// </summary>
        public bool VaryByCategories {
            get {
                bool result = false;
                try {
                    result = (bool)value.GetType().InvokeMember("VaryByCategories", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("VaryByCategories", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        public XlSizeRepresents SizeRepresents {
            get {
                // The initial xlSizeIsArea is either overwritten or abandoned by an exception, so
                // it never reaches the caller.
                XlSizeRepresents result = XlSizeRepresents.xlSizeIsArea;
                try {
                    // The result is unboxed to int first and then cast to the enum, so the target
                    // must return a boxed Int32. Any integer is accepted, including one with no
                    // named XlSizeRepresents member, because C# enum casts do not check range.
                    result = (XlSizeRepresents)((int)(value.GetType().InvokeMember("SizeRepresents", BindingFlags.GetProperty, null, value, null)));
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                // The enum is converted to its underlying int before sending, so the target
                // receives a plain integer rather than a value of the managed enum type.
                object[] args = new object[] { (int)value };
                try {
                    this.value.GetType().InvokeMember("SizeRepresents", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        public bool ShowNegativeBubbles {
            get {
                bool result = false;
                try {
                    result = (bool)value.GetType().InvokeMember("ShowNegativeBubbles", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("ShowNegativeBubbles", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Enumeration property handled like SizeRepresents: read as an int and cast to
        /// XlChartSplitType, written as an int.
        /// </summary>
        public XlChartSplitType SplitType {
            get {
                // Like the other typed getters, the initial xlSplitByPercentValue never reaches
                // the caller, because any failure throws instead.
                XlChartSplitType result = XlChartSplitType.xlSplitByPercentValue;
                try {
                    result = (XlChartSplitType)((int)(value.GetType().InvokeMember("SplitType", BindingFlags.GetProperty, null, value, null)));
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { (int)value };
                try {
                    this.value.GetType().InvokeMember("SplitType", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Typed as object in both directions. The getter returns the target's value unconverted
        /// and the setter forwards whatever the caller supplies, leaving type checks to the target.
        /// </summary>
        public object SplitValue {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("SplitValue", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return result;
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("SplitValue", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Boolean forwarding with the usual unboxing rule on read and a single boxed argument on
        /// write.
        /// </summary>
        public bool Has3DShading {
            get {
                bool result = false;
                try {
                    result = (bool)value.GetType().InvokeMember("Has3DShading", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("Has3DShading", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Read-only. The result must unbox as exactly Int32, so a target returning another numeric
        /// type throws InvalidCastException instead of converting.
        /// </summary>
        public int Creator {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
        }

        /// <summary>
        /// Returned raw rather than wrapped, since no wrapper type is chosen for the parent here.
        /// </summary>
        public object Parent {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
        }

        /// <summary>
        /// Wrapped in a new Application on every read, with null passed through, as for the other
        /// object-valued properties.
        /// </summary>
        public Application Application {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new Application(result));
            }
        }

        /// <summary>
        /// Enumeration property handled like SizeRepresents: read as int then cast to XlAxisGroup,
        /// written back as its underlying int.
        /// </summary>
        public XlAxisGroup AxisGroup {
            get {
                XlAxisGroup result = XlAxisGroup.xlPrimary;
                try {
                    result = (XlAxisGroup)((int)(value.GetType().InvokeMember("AxisGroup", BindingFlags.GetProperty, null, value, null)));
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { (int)value };
                try {
                    this.value.GetType().InvokeMember("AxisGroup", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Integer forwarded without any range check in this wrapper. A value the target rejects
        /// comes back as the target's own exception through the unwrap in the setter.
        /// </summary>
        public int BubbleScale {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("BubbleScale", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("BubbleScale", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Integer property with the same exact-Int32 unboxing on read and unchecked forwarding on
        /// write.
        /// </summary>
        public int DoughnutHoleSize {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("DoughnutHoleSize", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("DoughnutHoleSize", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Integer forwarding. This wrapper does no conversion or normalising of the value, so the
        /// caller's number reaches the target exactly as given.
        /// </summary>
        public int FirstSliceAngle {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("FirstSliceAngle", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("FirstSliceAngle", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Integer forwarding. Get and set are separate late-bound calls, so a read straight after
        /// a write reflects whatever the target stored.
        /// </summary>
        public int GapWidth {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("GapWidth", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("GapWidth", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Read-only position value reported by the target; no setter is exposed.
        /// </summary>
        public int Index {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
        }

        /// <summary>
        /// Integer forwarding with the same unboxing rule. Any limits on the value are left to the
        /// target.
        /// </summary>
        public int Overlap {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("Overlap", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("Overlap", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Wraps the result in TickLabels using the same null-or-new-wrapper rule as DownBars.
        /// </summary>
        public TickLabels RadarAxisLabels {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("RadarAxisLabels", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new TickLabels(result));
            }
        }

        /// <summary>
        /// Integer forwarding. The value is exposed as a raw int, with no enumeration type applied
        /// to it.
        /// </summary>
        public int Subtype {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("Subtype", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("Subtype", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Exposed as a raw int rather than an enum, so callers compare against numeric codes
        /// themselves. The setter forwards any integer unchecked.
        /// </summary>
        public int Type {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }

        /// <summary>
        /// Integer forwarding like GapWidth: the value is unboxed as Int32 on read and sent as one
        /// boxed int on write.
        /// </summary>
        public int SecondPlotSize {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("SecondPlotSize", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
            set {
                object[] args = new object[] { value };
                try {
                    this.value.GetType().InvokeMember("SecondPlotSize", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
            }
        }
    }
}
