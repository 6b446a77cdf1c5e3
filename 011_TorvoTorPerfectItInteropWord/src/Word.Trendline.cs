/*
 * Wraps a late-bound trendline object and forwards every property read, property write and method
 * call to it by name through reflection. Methods and object-typed properties return whatever the
 * target returns. Border, DataLabel and Format wrap non-null results in ChartBorder, DataLabel and
 * ChartFormat, numeric and bool properties unbox to the declared type, and Type converts between
 * XlTrendlineType and int. Each member unwraps TargetInvocationException so callers receive the
 * target's own exception. Reads and writes are separate calls with no caching, so a read after a
 * write reports whatever the target now holds.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System.Reflection;

    public class Trendline
    {
        /// <summary>
        /// The only state in the class; its runtime type, found with GetType() on each call,
        /// decides which members exist, not any declared interface.
        /// </summary>
        internal object value;

        /// <summary>
        /// No validation: a null value makes every later member throw NullReferenceException, and a
        /// target without a given member fails only when that member is used.
        /// </summary>
        public Trendline(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Raw access to the target for members not wrapped here; callers that use it get an
        /// obsolete-member warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public object ClearFormats()
        {
            try
            {
                // A null argument array means no parameters are passed; the return value is handed
                // back as is, null included.
                object result = this.value.GetType().InvokeMember("ClearFormats", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (TargetInvocationException tI)
            {
                // Swaps the reflection wrapper for the target's own exception so callers catch the
                // real failure type; exceptions InvokeMember raises before reaching the target are
                // not TargetInvocationException and pass through unchanged.
                throw tI.InnerException;
            }
        }

        public object Delete()
        {
            try
            {
                // The wrapper keeps holding the target after this call, so what later members do
                // on it depends on the target alone.
                object result = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (TargetInvocationException tI)
            {
                throw tI.InnerException;
            }
        }

        public object Select()
        {
            try
            {
                // Same pattern as ClearFormats and Delete: no arguments, raw result returned.
                object result = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (TargetInvocationException tI)
            {
                throw tI.InnerException;
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    // Parent is returned raw rather than wrapped, so callers must know its runtime
                    // type themselves.
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public double Backward
        {
            get
            {
                try
                {
                    // Unboxing needs an exact boxed double: if the target returned a boxed int 2,
                    // this cast would throw InvalidCastException rather than yield 2.0, and a null
                    // result would throw NullReferenceException.
                    return (double)this.value.GetType().InvokeMember("Backward", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // The double is boxed into a one-element argument array with no range check
                    // here, so any limit is enforced by the target, and its error reaches the
                    // caller through the catch below.
                    this.value.GetType().InvokeMember("Backward", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public ChartBorder Border
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // Each read creates a new ChartBorder, so two reads give two distinct
                        // wrappers; null from the target yields null, not an empty wrapper.
                        return new ChartBorder(result);
                    }
                    return null;
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public DataLabel DataLabel
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("DataLabel", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // Same wrapping rule for the label: a fresh DataLabel on each read, or
                        // null when the target returns none.
                        return new DataLabel(result);
                    }
                    return null;
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public bool DisplayEquation
        {
            get
            {
                try
                {
                    // Requires a boxed bool; a null or non-bool result throws rather than
                    // defaulting to false.
                    return (bool)this.value.GetType().InvokeMember("DisplayEquation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayEquation", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public bool DisplayRSquared
        {
            get
            {
                try
                {
                    // Same exact-bool unboxing rule as DisplayEquation.
                    return (bool)this.value.GetType().InvokeMember("DisplayRSquared", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayRSquared", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public double Forward
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("Forward", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    this.value.GetType().InvokeMember("Forward", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public int Index
        {
            get
            {
                try
                {
                    // Index has only a getter, so this wrapper offers no way to change it; the
                    // result must be a boxed int.
                    return (int)this.value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public double Intercept
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("Intercept", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // Intercept and InterceptIsAuto are written by separate calls with nothing
                    // linking them here, so keeping them consistent is left to the caller and the
                    // target.
                    this.value.GetType().InvokeMember("Intercept", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public bool InterceptIsAuto
        {
            get
            {
                try
                {
                    // Read independently of Intercept; no value is derived from the other here.
                    return (bool)this.value.GetType().InvokeMember("InterceptIsAuto", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    this.value.GetType().InvokeMember("InterceptIsAuto", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // A non-null result is cast to string, so a non-string result throws
                        // InvalidCastException; null passes through as null.
                        return (string)(result);
                    }
                    return null;
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // A null name is still sent, as a null element in the argument array, so the
                    // target decides what it means.
                    this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public bool NameIsAuto
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("NameIsAuto", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // This wrapper writes the flag independently of Name; setting Name does not
                    // touch it here.
                    this.value.GetType().InvokeMember("NameIsAuto", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public int Order
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Order", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // The int is passed unchecked; a value outside the range the target accepts
                    // comes back as the target's exception through the catch below.
                    this.value.GetType().InvokeMember("Order", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public int Period
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Period", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // Same unchecked int pass-through as Order.
                    this.value.GetType().InvokeMember("Period", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public XlTrendlineType Type
        {
            get
            {
                try
                {
                    // Unboxes to int first, then converts to the enum without checking that a
                    // member is defined, so a returned boxed 5 becomes (XlTrendlineType)5 either
                    // way.
                    return (XlTrendlineType)(int)this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // The enum is sent as its int value, so the target sees a plain integer rather
                    // than this library's enum type.
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public ChartFormat Format
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // A non-null result is wrapped in a new ChartFormat on each read; null
                        // stays null.
                        return new ChartFormat(result);
                    }
                    return null;
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public object Application
        {
            get
            {
                try
                {
                    // Returned raw, with no wrapper type applied.
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    // Unboxed directly as int, so a null or non-int result throws.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public double Backward2
        {
            get
            {
                try
                {
                    // Reads a member name distinct from Backward, so the two are separate values
                    // on the target; the same exact-double unboxing rule applies.
                    return (double)this.value.GetType().InvokeMember("Backward2", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    this.value.GetType().InvokeMember("Backward2", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }

        public double Forward2
        {
            get
            {
                try
                {
                    // Separate member from Forward, with the same exact-double unboxing rule.
                    return (double)this.value.GetType().InvokeMember("Forward2", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
            set

            {
                try
                {
                    // The value is boxed as a double into the argument array, with no range check
                    // in this wrapper.
                    this.value.GetType().InvokeMember("Forward2", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }
    }
}
