/*
 * Wraps a late-bound error-bars object and forwards each call to it by name through reflection, so
 * no compile-time reference to its type is needed. Methods and plain properties hand back the
 * target's raw result. Border and Format wrap non-null results in ChartBorder and ChartFormat, and
 * EndStyle converts between the enum and int. Each member unwraps TargetInvocationException and
 * rethrows the target's own exception, and the wrapper keeps no other state and needs no call
 * order.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System.Reflection;

    public class ErrorBars
    {
        /// <summary>
        /// The wrapped target, read through GetType() on every call, so a null stored here makes
        /// every member throw NullReferenceException before any invocation.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the object with no null or type check; a target lacking a requested member fails
        /// only when that member is first used.
        /// </summary>
        public ErrorBars(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Raw access to the target for members this wrapper lacks; using it raises an
        /// obsolete-member warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public object Select()
        {
            // Called with no arguments; the result is passed back unwrapped, and a null result
            // stays null.
            try
            {
                object result = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (TargetInvocationException tI)
            {
                // Replacing the reflection wrapper with the inner exception lets callers catch the
                // target's own failure type directly.
                throw tI.InnerException;
            }
        }

        public object Delete()
        {
            try
            {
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

        public object ClearFormats()
        {
            try
            {
                object result = this.value.GetType().InvokeMember("ClearFormats", BindingFlags.InvokeMethod, null, this.value, null);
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

        public string Name
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)(result);
                    }
                    return null;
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
                        // Each read builds a fresh ChartBorder, so two reads give two distinct
                        // wrappers; a null from the target gives null, not an empty wrapper.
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

        public XlEndStyleCap EndStyle
        {
            get
            {
                try
                {
                    // The target must return a boxed int, because unboxing needs the exact type: a
                    // boxed double would throw InvalidCastException and null would throw
                    // NullReferenceException. The int then becomes the enum without a range check,
                    // so an undefined 99 still yields an enum value of 99.
                    return (XlEndStyleCap)(int)this.value.GetType().InvokeMember("EndStyle", BindingFlags.GetProperty, null, this.value, null);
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
                    // The enum is sent as its int value, so the target receives a plain integer
                    // rather than this library's enum type.
                    this.value.GetType().InvokeMember("EndStyle", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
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
                        // Same rule as Border: a non-null result becomes a new ChartFormat, and
                        // null stays null.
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
                    // Unboxed directly, so a null or non-int result throws instead of returning a
                    // default.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException tI)
                {
                    throw tI.InnerException;
                }
            }
        }
    }
}
