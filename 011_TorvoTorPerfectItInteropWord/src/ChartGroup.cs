/*
 * Exposes the members of a wrapped object through late binding: each member looks its target up by
 * name with Type.InvokeMember on the object's runtime type, converts the boxed result and returns
 * it. Results come back in four forms: raw objects (the three collection methods, Parent,
 * Application, SplitValue), unboxed int or bool values, enums made by unboxing an int and
 * converting it, and new wrappers such as DownBars or TickLabels built around non-null results.
 * Setters mirror their getters, turning enums back into int before sending them. The wrapped
 * object in value is the only shared state, and a failure inside an invoked member surfaces as its
 * own exception.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Keeps nothing but the wrapped object and caches no results, so each property read is a new
    /// late-bound call and reflects the wrapped object's current state.
    /// </summary>
    public class ChartGroup
    {
        /// <summary>
        /// Every member shares this object. Internal access lets other types in the assembly unwrap
        /// it. It is not checked for null, so a null value fails at value.GetType() in whichever
        /// member is used first.
        /// </summary>
        internal object value;

        /// <summary>
        /// Accepts any object. A mismatch between its members and the names used below only shows
        /// up when a member is called.
        /// </summary>
        public ChartGroup(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Gives raw access to the wrapped object for members not surfaced by this class; the
        /// Obsolete attribute turns every use into a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        /// <summary>
        /// Index is always forwarded as the sole positional argument, even when the caller omits
        /// it, so the wrapped member always receives exactly one argument. Whatever comes back is
        /// returned unwrapped as object, and callers must cast it themselves.
        /// </summary>
        public object SeriesCollection([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index)
        {
            object[] parameters = new object[] { Index };
            try
            {
                // A null binder selects the default binder, which matches the one-element array
                // against the member named SeriesCollection.
                var ret = value.GetType().InvokeMember("SeriesCollection", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                if (ret != null)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Unwrapping TargetInvocationException keeps the wrapped member's own exception
                // visible to callers. Other reflection errors, such as a name the object does not
                // have, are not caught here.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Makes the same single-argument call as SeriesCollection under a different member name;
        /// the raw result is not wrapped.
        /// </summary>
        public object CategoryCollection([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index)
        {
            object[] parameters = new object[] { Index };
            try
            {
                var ret = value.GetType().InvokeMember("CategoryCollection", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                if (ret != null)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Also forwards Index unchanged and returns the untyped result, with null passed through
        /// as null.
        /// </summary>
        public object FullCategoryCollection([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index)
        {
            object[] parameters = new object[] { Index };
            try
            {
                var ret = value.GetType().InvokeMember("FullCategoryCollection", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                if (ret != null)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        public XlAxisGroup AxisGroup
        {
            get
            {
                try
                {
                    // The result is first unboxed to int and then converted to XlAxisGroup. That
                    // conversion accepts any int, so a number with no named enum member still
                    // yields an enum value rather than an error.
                    return (XlAxisGroup)(int)value.GetType().InvokeMember("AxisGroup", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Converting to int before boxing sends a plain integer, the same form the
                    // getter expects to read back.
                    this.value.GetType().InvokeMember("AxisGroup", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int DoughnutHoleSize
        {
            get
            {
                try
                {
                    // Needs a boxed Int32. A null result throws NullReferenceException, and a
                    // boxed value of another type throws InvalidCastException; neither is
                    // converted.
                    return (int)value.GetType().InvokeMember("DoughnutHoleSize", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The new int is boxed into a one-element array with no range check here. Any
                    // limits are enforced only by the wrapped object, and an exception it throws
                    // is unwrapped by the catch below.
                    this.value.GetType().InvokeMember("DoughnutHoleSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public DownBars DownBars
        {
            get
            {
                try
                {
                    // A null result yields null. Otherwise a new DownBars wrapper is made on every
                    // read, so two reads never return the same wrapper instance.
                    var ret = value.GetType().InvokeMember("DownBars", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return new DownBars(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public DropLines DropLines
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("DropLines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Follows the same wrap-or-null rule as DownBars, so callers should test
                        // for null before using the wrapper.
                        return new DropLines(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int FirstSliceAngle
        {
            get
            {
                try
                {
                    // Read and written as int, like DoughnutHoleSize; the wrapper neither
                    // normalises nor validates the angle in either direction.
                    return (int)value.GetType().InvokeMember("FirstSliceAngle", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FirstSliceAngle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int GapWidth
        {
            get
            {
                try
                {
                    // Getter and setter use the same member name and keep no local copy, so a
                    // value written here is read back from the wrapped object.
                    return (int)value.GetType().InvokeMember("GapWidth", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("GapWidth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool HasDropLines
        {
            get
            {
                try
                {
                    // Unboxing to bool needs a boxed Boolean; a null result throws
                    // NullReferenceException instead of reading as false.
                    return (bool)value.GetType().InvokeMember("HasDropLines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Only the boolean is sent. The wrapper keeps no link between this flag and
                    // the DropLines property, so what DropLines returns afterwards is decided by
                    // the wrapped object.
                    this.value.GetType().InvokeMember("HasDropLines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool HasHiLoLines
        {
            get
            {
                try
                {
                    // Uses the same bool unboxing as HasDropLines, and is read independently of
                    // the HiLoLines property below.
                    return (bool)value.GetType().InvokeMember("HasHiLoLines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HasHiLoLines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool HasRadarAxisLabels
        {
            get
            {
                try
                {
                    // Reads a boolean flag with the same strict unboxing; the setter below
                    // forwards the caller's bool unchanged.
                    return (bool)value.GetType().InvokeMember("HasRadarAxisLabels", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HasRadarAxisLabels", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool HasSeriesLines
        {
            get
            {
                try
                {
                    // A plain bool round trip; no state is kept locally between the getter and the
                    // setter.
                    return (bool)value.GetType().InvokeMember("HasSeriesLines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HasSeriesLines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool HasUpDownBars
        {
            get
            {
                try
                {
                    // Read separately from the UpBars and DownBars properties; setting it does not
                    // refresh or invalidate any wrapper a caller already holds.
                    return (bool)value.GetType().InvokeMember("HasUpDownBars", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HasUpDownBars", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public HiLoLines HiLoLines
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("HiLoLines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Wraps a non-null result in a new HiLoLines and returns null when the
                        // member returns null.
                        return new HiLoLines(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int Index
        {
            get
            {
                try
                {
                    // Index is read-only here because no setter is defined, so assigning it fails
                    // at compile time.
                    return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int Overlap
        {
            get
            {
                try
                {
                    // The int passes through with its sign, so negative values are neither
                    // rejected nor clamped by the wrapper.
                    return (int)value.GetType().InvokeMember("Overlap", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The setter forwards the int unchanged; any out-of-range value is reported
                    // only if the wrapped object throws.
                    this.value.GetType().InvokeMember("Overlap", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public TickLabels RadarAxisLabels
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("RadarAxisLabels", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // The wrapper type is TickLabels even though the member is named
                        // RadarAxisLabels; the returned object goes to its constructor unchanged.
                        return new TickLabels(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public SeriesLines SeriesLines
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("SeriesLines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Builds a new SeriesLines around each non-null result and returns null
                        // otherwise.
                        return new SeriesLines(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int SubType
        {
            get
            {
                try
                {
                    // Exposed as a plain int rather than an enum, so callers receive the raw
                    // number with no named values.
                    return (int)value.GetType().InvokeMember("SubType", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SubType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int Type
        {
            get
            {
                try
                {
                    // Also a raw int, so the setter below accepts any integer without enum
                    // checking.
                    return (int)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public UpBars UpBars
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("UpBars", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Follows the same wrap-or-null rule as DownBars, with a fresh UpBars
                        // instance per read.
                        return new UpBars(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool VaryByCategories
        {
            get
            {
                try
                {
                    // Unboxed to bool, so only a boxed Boolean result is accepted.
                    return (bool)value.GetType().InvokeMember("VaryByCategories", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("VaryByCategories", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public XlSizeRepresents SizeRepresents
        {
            get
            {
                try
                {
                    // Unboxes to int and then converts, as AxisGroup does, so an unnamed number
                    // still becomes an XlSizeRepresents value.
                    return (XlSizeRepresents)(int)value.GetType().InvokeMember("SizeRepresents", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sent as int, as AxisGroup is, so the wrapped object receives the enum's
                    // underlying number.
                    this.value.GetType().InvokeMember("SizeRepresents", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int BubbleScale
        {
            get
            {
                try
                {
                    // A plain int round trip with no validation in the wrapper.
                    return (int)value.GetType().InvokeMember("BubbleScale", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BubbleScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool ShowNegativeBubbles
        {
            get
            {
                try
                {
                    // Unboxed to bool; a null result throws rather than reading as false.
                    return (bool)value.GetType().InvokeMember("ShowNegativeBubbles", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowNegativeBubbles", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public XlChartSplitType SplitType
        {
            get
            {
                try
                {
                    // Converted from int exactly as AxisGroup is, so the same rule applies to
                    // numbers with no enum name.
                    return (XlChartSplitType)(int)value.GetType().InvokeMember("SplitType", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is turned into its underlying int before it is sent.
                    this.value.GetType().InvokeMember("SplitType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public object SplitValue
        {
            get
            {
                try
                {
                    // Typed as object, so the boxed result is returned as it came, whatever its
                    // runtime type.
                    var ret = value.GetType().InvokeMember("SplitValue", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the caller's value, null included, without any conversion, because
                    // the property is typed as object.
                    this.value.GetType().InvokeMember("SplitValue", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int SecondPlotSize
        {
            get
            {
                try
                {
                    // A plain int getter with the same strict unboxing as the other int
                    // properties.
                    return (int)value.GetType().InvokeMember("SecondPlotSize", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SecondPlotSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public bool Has3DShading
        {
            get
            {
                try
                {
                    // Unboxed to bool like the other flags.
                    return (bool)value.GetType().InvokeMember("Has3DShading", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Has3DShading", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public object Application
        {
            get
            {
                try
                {
                    // Returned raw without a wrapper; null is passed through as null.
                    var ret = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    // Uses strict unboxing, so only a boxed Int32 result is accepted.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as an untyped object, so callers must cast it before use.
                    var ret = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
