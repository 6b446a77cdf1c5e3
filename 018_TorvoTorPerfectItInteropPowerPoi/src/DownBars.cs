/*
 * Forwards operations to a wrapped object through late-bound reflection calls. Each member except
 * VSTOObject takes the object's runtime type and calls InvokeMember by name. The result is then
 * passed through, unboxed to int, or wrapped in ChartBorder, Interior, ChartFillFormat,
 * ChartFormat or Application. Exceptions thrown inside the target member are unwrapped from
 * TargetInvocationException, so callers see the target's own exception. The wrapped object is the
 * only state, and each read goes back to it.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;

    public class DownBars {

        /// <summary>
        /// Set by the constructor. Each forwarded member calls GetType on it, so a null here makes
        /// each such call fail with NullReferenceException.
        /// </summary>
        internal object value;


        /// <summary>
        /// No validation happens here, so whether the object has the named members is only tested
        /// when one is first invoked.
        /// </summary>
        public DownBars(object value) {
            this.value = value;
        }


        /// <summary>
        /// Exposes the raw target for members this wrapper lacks. Each use raises an Obsolete
        /// compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }


        /// <summary>
        /// Calls the target's parameterless Select by name and returns its result unchanged, null
        /// included.
        /// </summary>
        public object Select() {
            try {
                // A name the target lacks fails in the reflection lookup itself. That is not a
                // TargetInvocationException, so it is not unwrapped.
                object retVal = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
                if (retVal == null) {
                    return null;
                } else {
                    return retVal;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                // Rethrows the exception the target member raised, so callers can catch its real
                // type instead of the reflection wrapper.
                throw ex.InnerException;
            }
        }


        /// <summary>
        /// Same pattern as Select, for the parameterless Delete method.
        /// </summary>
        public object Delete() {
            try {
                object retVal = this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
                if (retVal == null) {
                    return null;
                } else {
                    return retVal;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }


        /// <summary>
        /// Read-only. A non-null result that is not a string raises InvalidCastException, which the
        /// catch does not handle.
        /// </summary>
        public string Name {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Returned as the target's raw object, not wrapped.
        /// </summary>
        public object Parent {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return retVal;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        public ChartBorder Border {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        // Each read builds a new ChartBorder, so two reads compared by reference
                        // are always distinct wrappers.
                        return new ChartBorder(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        public Interior Interior {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        // Same wrap-or-null rule, producing an Interior.
                        return new Interior(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        public ChartFillFormat Fill {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return new ChartFillFormat(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        public ChartFormat Format {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return new ChartFormat(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        public int Creator {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    // Unboxes straight to int, so a null result throws instead of yielding zero.
                    return ((int)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        public Application Application {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        // Wraps the result in the namespace's Application class, and a null result
                        // stays null.
                        return new Application(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

    }
}
