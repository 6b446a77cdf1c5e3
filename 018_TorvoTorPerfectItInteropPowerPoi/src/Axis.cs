/*
 * Wraps an arbitrary object that is expected to expose chart-axis members and forwards each
 * property and method to it by name through Type.InvokeMember, so nothing is bound to a
 * compile-time interface. Every member follows one pattern: it calls the named member on the
 * stored object, converts the boxed result to the declared type, and rethrows the inner exception
 * when reflection reports that the target itself threw. Enum members travel as plain ints in both
 * directions. Members that yield another object come back in a new wrapper such as Gridlines or
 * TickLabels, or as null. Only the wrapped reference is kept, and nothing is cached.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Apart from the wrapped reference, instances hold no state. Two Axis objects built around the
    /// same target read and write the same underlying values. The class defines no equality of its
    /// own, so comparing two wrappers compares their references only.
    /// </summary>
    public class Axis
    {
        /// <summary>
        /// This is the late-bound target that every member invokes, and code in this class never
        /// reassigns it after construction. Because it is internal, other types in the same
        /// assembly can reach the raw object directly, not only through VSTOObject.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the reference as given, without checking it. A null target is accepted here, but
        /// then every member except VSTOObject fails at value.GetType() with a
        /// NullReferenceException. That is not a TargetInvocationException, so the catch blocks do
        /// not unwrap it.
        /// </summary>
        public Axis(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Any caller that uses this property gets a compiler warning because it is marked
        /// obsolete. It hands out the raw wrapped object, which lets callers reach members this
        /// class does not forward.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        /// <summary>
        /// Calls the target's parameterless Delete and returns its result untouched, null included,
        /// without wrapping it. This class does nothing to mark itself as deleted afterwards, so
        /// whether later calls succeed depends entirely on the target.
        /// </summary>
        public object Delete()
        {
            try
            {
                // A null binder selects the default binder, and a null argument array invokes the
                // member with no arguments. The member name is matched only at run time, so a
                // misspelt or absent member shows up as an exception on this call rather than at
                // compile time.
                object obj = value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (obj != null)
                {
                    return obj;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps anything the invoked member throws in a
                // TargetInvocationException, and rethrowing InnerException lets callers catch the
                // target's own exception type. Other exceptions, such as a failed lookup of the
                // member name, are not caught and propagate as thrown.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Has the same shape as Delete. It forwards to the target's parameterless Select and
        /// passes back whatever object that returns, unwrapped and possibly null.
        /// </summary>
        public object Select()
        {
            try
            {
                object obj = value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (obj != null)
                {
                    return obj;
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
        /// Read-write bool forwarded to the target member of the same name. Each get and each set
        /// is a separate reflective call, so nothing is remembered between them.
        /// </summary>
        public bool AxisBetweenCategories
        {
            get
            {
                try
                {
                    // The cast unboxes, so the target must return a boxed bool exactly. A null
                    // result or any other boxed type raises an exception here, and the
                    // TargetInvocationException handler does not catch it.
                    return ((bool)(value.GetType().InvokeMember("AxisBetweenCategories", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    // Inside a setter, the bare name value is the incoming argument and hides the
                    // field, so the field is reached as this.value. The new bool is boxed into a
                    // one-element argument array for SetProperty.
                    this.value.GetType().InvokeMember("AxisBetweenCategories", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only, because only a getter exists. The axis group can be inspected through this
        /// wrapper but not changed.
        /// </summary>
        public XlAxisGroup AxisGroup
        {
            get
            {
                try
                {
                    // The conversion happens in two steps: the boxed result is unboxed to int,
                    // then cast to the enum. The enum cast does no range check. For example, if
                    // the target returned 7 and XlAxisGroup had no member with value 7, the
                    // property would still return (XlAxisGroup)7. A boxed value of any type other
                    // than int fails at the unboxing step instead.
                    return (XlAxisGroup)(int)(value.GetType().InvokeMember("AxisGroup", System.Reflection.BindingFlags.GetProperty, null, value, null));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a fresh AxisTitle wrapper on every read, so two reads yield two distinct wrapper
        /// instances. When the target returns null, this returns null rather than a wrapper around
        /// null.
        /// </summary>
        public AxisTitle AxisTitle
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("AxisTitle", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new AxisTitle(obj);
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
        /// <summary>
        /// Typed as object in both directions and passed through without conversion. The caller
        /// decides what shape of data to supply and must interpret what comes back.
        /// </summary>
        public object CategoryNames
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("CategoryNames", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return obj;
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
                    // The caller's object is placed into the argument array as is, with no
                    // conversion here before it reaches the target.
                    this.value.GetType().InvokeMember("CategoryNames", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Enum-typed read-write property. The getter turns the target's int into XlAxisCrosses and
        /// the setter turns it back, so from this wrapper the target only ever receives integers.
        /// </summary>
        public XlAxisCrosses Crosses
        {
            get
            {
                try
                {
                    return (XlAxisCrosses)(int)(value.GetType().InvokeMember("Crosses", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    // Casting to int before the call sends the enum's underlying number. For
                    // example, a member whose value is 2 is sent as the int 2. The target
                    // therefore receives a plain int rather than a value of an enum type defined
                    // in this assembly.
                    this.value.GetType().InvokeMember("Crosses", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write double forwarded unchanged. The wrapper does not check it against Crosses or
        /// the scale bounds, so any relation between them is left to the target.
        /// </summary>
        public double CrossesAt
        {
            get
            {
                try
                {
                    // Unboxing to double needs a boxed double exactly. A returned 10.0 comes back
                    // as 10.0, but a boxed int 10 or a boxed float raises InvalidCastException
                    // instead of being widened.
                    return ((double)(value.GetType().InvokeMember("CrossesAt", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("CrossesAt", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same get/set shape as AxisBetweenCategories and differs only in the
        /// member-name string passed to InvokeMember. A typo in that string still compiles and
        /// fails only when the property is used.
        /// </summary>
        public bool HasMajorGridlines
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("HasMajorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("HasMajorGridlines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Independent of HasMajorGridlines at this level. Setting one issues a single call for
        /// that name and never touches the other.
        /// </summary>
        public bool HasMinorGridlines
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("HasMinorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("HasMinorGridlines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool forwarded by name. This is a separate call from AxisTitle: reading
        /// AxisTitle does not first consult this flag, so whatever the target returns or throws
        /// there reaches the caller directly.
        /// </summary>
        public bool HasTitle
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("HasTitle", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("HasTitle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the target's MajorGridlines result in a new Gridlines on each read, or returns
        /// null. There is no setter, so only the reference can be read here.
        /// </summary>
        public Gridlines MajorGridlines
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("MajorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new Gridlines(obj);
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
        /// <summary>
        /// Tick-mark style carried as an enum over an int. The getter unboxes the target's int and
        /// casts it to XlTickMark without validating it, and the setter sends (int)value.
        /// </summary>
        public XlTickMark MajorTickMark
        {
            get
            {
                try
                {
                    return (XlTickMark)(int)(value.GetType().InvokeMember("MajorTickMark", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("MajorTickMark", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write double sent to the target as a boxed double. Nothing is validated here, so
        /// zero or negative units reach the target exactly as given.
        /// </summary>
        public double MajorUnit
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("MajorUnit", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MajorUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Forwarded without any check. Any limit on the accepted base is for the target to
        /// enforce, and an error it raises surfaces as its own exception once unwrapped.
        /// </summary>
        public double LogBase
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("LogBase", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("LogBase", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Paired by name with TickLabelSpacing but handled as a separate call. The wrapper never
        /// sets one in response to the other, so the order in which a caller sets them reaches the
        /// target unchanged.
        /// </summary>
        public bool TickLabelSpacingIsAuto
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("TickLabelSpacingIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("TickLabelSpacingIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as TickLabelSpacingIsAuto, here for MajorUnit. The two are
        /// independent forwarded members, and any link between them exists only in the target.
        /// </summary>
        public bool MajorUnitIsAuto
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("MajorUnitIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MajorUnitIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write double forwarded as is, with no comparison against MinimumScale. A caller
        /// setting both bounds sends two calls in the order written, so a target that checks the
        /// pair sees the intermediate state after the first call.
        /// </summary>
        public double MaximumScale
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("MaximumScale", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MaximumScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Separate bool for the maximum. Reading it costs one reflective call and is not derived
        /// from MaximumScale.
        /// </summary>
        public bool MaximumScaleIsAuto
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("MaximumScaleIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MaximumScaleIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Mirrors MaximumScale for the lower bound and applies the same exact-double unboxing rule
        /// on read.
        /// </summary>
        public double MinimumScale
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("MinimumScale", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MinimumScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Mirrors MaximumScaleIsAuto for the lower bound and is forwarded as its own call.
        /// </summary>
        public bool MinimumScaleIsAuto
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("MinimumScaleIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MinimumScaleIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Works like MajorGridlines: a new Gridlines wrapper on each read, or null, and no setter.
        /// </summary>
        public Gridlines MinorGridlines
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("MinorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new Gridlines(obj);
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
        /// <summary>
        /// Uses the same int-to-XlTickMark conversion as MajorTickMark. The two members share the
        /// enum type but are read and written under different names.
        /// </summary>
        public XlTickMark MinorTickMark
        {
            get
            {
                try
                {
                    return (XlTickMark)(int)(value.GetType().InvokeMember("MinorTickMark", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("MinorTickMark", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Minor counterpart of MajorUnit, forwarded as a boxed double with no check against
        /// MajorUnit.
        /// </summary>
        public double MinorUnit
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("MinorUnit", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MinorUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Minor counterpart of MajorUnitIsAuto, with no link to MinorUnit kept by this wrapper.
        /// </summary>
        public bool MinorUnitIsAuto
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("MinorUnitIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("MinorUnitIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool passed straight through by name in both directions.
        /// </summary>
        public bool ReversePlotOrder
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("ReversePlotOrder", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("ReversePlotOrder", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Enum over an int, as elsewhere. The setter sends (int)value, so an undefined number that
        /// a caller has cast into XlScaleType still reaches the target as that raw number.
        /// </summary>
        public XlScaleType ScaleType
        {
            get
            {
                try
                {
                    return (XlScaleType)(int)(value.GetType().InvokeMember("ScaleType", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("ScaleType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same conversion rules as ScaleType, using XlTickLabelPosition: unbox to int
        /// on read, cast to int on write.
        /// </summary>
        public XlTickLabelPosition TickLabelPosition
        {
            get
            {
                try
                {
                    return (XlTickLabelPosition)(int)(value.GetType().InvokeMember("TickLabelPosition", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("TickLabelPosition", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a new TickLabels wrapper on each read, or null when the target returns null. It
        /// is read-only here.
        /// </summary>
        public TickLabels TickLabels
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("TickLabels", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new TickLabels(obj);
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
        /// <summary>
        /// Read-write int. The getter needs a boxed int exactly, so a target returning a boxed
        /// short, long or double raises InvalidCastException during unboxing.
        /// </summary>
        public int TickLabelSpacing
        {
            get
            {
                try
                {
                    return ((int)(value.GetType().InvokeMember("TickLabelSpacing", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("TickLabelSpacing", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the same int handling as TickLabelSpacing: the value is sent as a boxed int and
        /// read back by unboxing to int.
        /// </summary>
        public int TickMarkSpacing
        {
            get
            {
                try
                {
                    return ((int)(value.GetType().InvokeMember("TickMarkSpacing", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("TickMarkSpacing", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Axis kind carried as an XlAxisType over an int. It can be both read and set through this
        /// wrapper.
        /// </summary>
        public XlAxisType Type
        {
            get
            {
                try
                {
                    return (XlAxisType)(int)(value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Time unit converted through int like the other enum members. XlTimeUnit is also used by
        /// MajorUnitScale and MinorUnitScale.
        /// </summary>
        public XlTimeUnit BaseUnit
        {
            get
            {
                try
                {
                    return (XlTimeUnit)(int)(value.GetType().InvokeMember("BaseUnit", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("BaseUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Bool counterpart of BaseUnit, forwarded as its own call and not updated when BaseUnit is
        /// set here.
        /// </summary>
        public bool BaseUnitIsAuto
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("BaseUnitIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("BaseUnitIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Applies the same XlTimeUnit conversion as BaseUnit under a different member name.
        /// </summary>
        public XlTimeUnit MajorUnitScale
        {
            get
            {
                try
                {
                    return (XlTimeUnit)(int)(value.GetType().InvokeMember("MajorUnitScale", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("MajorUnitScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Minor-unit counterpart of MajorUnitScale, with identical int conversion in both
        /// directions.
        /// </summary>
        public XlTimeUnit MinorUnitScale
        {
            get
            {
                try
                {
                    return (XlTimeUnit)(int)(value.GetType().InvokeMember("MinorUnitScale", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("MinorUnitScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Enum over an int. Reading it after a set makes a fresh call, so the value seen is
        /// whatever the target reports at that moment, not what was last written.
        /// </summary>
        public XlCategoryType CategoryType
        {
            get
            {
                try
                {
                    return (XlCategoryType)(int)(value.GetType().InvokeMember("CategoryType", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("CategoryType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// This geometry member is read-only here and unboxes to double exactly, like CrossesAt.
        /// Top, Width and Height below follow the same rule.
        /// </summary>
        public double Left
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public double Top
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public double Width
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Last of the four read-only geometry members. None of them has a setter in this class.
        /// </summary>
        public double Height
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Display unit carried as an enum over an int. DisplayUnitCustom and HasDisplayUnitLabel
        /// are separate forwarded members that this wrapper does not keep in step.
        /// </summary>
        public XlDisplayUnit DisplayUnit
        {
            get
            {
                try
                {
                    return (XlDisplayUnit)(int)(value.GetType().InvokeMember("DisplayUnit", System.Reflection.BindingFlags.GetProperty, null, value, null));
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
                    this.value.GetType().InvokeMember("DisplayUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write double forwarded as is, with the exact-double unboxing rule applied on read.
        /// </summary>
        public double DisplayUnitCustom
        {
            get
            {
                try
                {
                    return ((double)(value.GetType().InvokeMember("DisplayUnitCustom", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("DisplayUnitCustom", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Bool flag forwarded by name. DisplayUnitLabel below is read independently and is not
        /// guarded by this flag.
        /// </summary>
        public bool HasDisplayUnitLabel
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("HasDisplayUnitLabel", System.Reflection.BindingFlags.GetProperty, null, value, null)));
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
                    this.value.GetType().InvokeMember("HasDisplayUnitLabel", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a new DisplayUnitLabel wrapper on each read, or null when the target returns
        /// null.
        /// </summary>
        public DisplayUnitLabel DisplayUnitLabel
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("DisplayUnitLabel", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new DisplayUnitLabel(obj);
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
        /// <summary>
        /// Wraps the target's Border result in a ChartBorder. The wrapper's type name differs from
        /// the member name, which matters when searching for uses by name.
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new ChartBorder(obj);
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
        /// <summary>
        /// Wraps the target's Format result in a new ChartFormat on each read, or returns null.
        /// </summary>
        public ChartFormat Format
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new ChartFormat(obj);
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
        /// <summary>
        /// Read-only int unboxed from the target's result. Any other boxed type fails the cast with
        /// an exception this handler does not catch.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return ((int)(value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Returned raw rather than wrapped, because the property is typed object. Callers that
        /// need a wrapper must build one around the result themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // The null check leaves the result as it is either way: a non-null object is
                    // returned directly and null stays null.
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return obj;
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
        /// <summary>
        /// Wraps the target's Application result in a new Application wrapper on each read. When
        /// the target returns null, this returns null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                    {
                        return new Application(obj);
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
