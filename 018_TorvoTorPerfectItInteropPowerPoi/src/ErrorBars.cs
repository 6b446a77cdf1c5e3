/*
 * Forwards chart-element operations to a wrapped object through reflection calls made by member
 * name. Each member except VSTOObject takes the object's runtime type and calls InvokeMember. It
 * then returns the raw result, unboxes it, converts an int to the XlEndStyleCap enum, or wraps the
 * result in ChartBorder, ChartFormat or Application. Exceptions raised inside a target member are
 * unwrapped from TargetInvocationException before they reach the caller. The wrapped object is the
 * only state, and no call order is required.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;

    public class ErrorBars {

        /// <summary>
        /// Every forwarded member calls GetType on this field, so a null makes those calls throw
        /// NullReferenceException.
        /// </summary>
        internal object value;


        /// <summary>
        /// Stores the target as given, with no check.
        /// </summary>
        public ErrorBars(object value) {
            this.value = value;
        }


        /// <summary>
        /// Returns the raw target, and each use is flagged by the Obsolete attribute at compile
        /// time.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }


        /// <summary>
        /// Calls Select on the target by name and returns the result unchanged, null included.
        /// </summary>
        public object Select() {
            try {
                // Lookup failures for a missing name are not TargetInvocationException and pass
                // through the catch untouched.
                object retVal = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
                if (retVal == null) {
                    return null;
                } else {
                    return retVal;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                // Gives callers the target member's own exception instead of the reflection
                // wrapper.
                throw ex.InnerException;
            }
        }


        /// <summary>
        /// Same forwarding, for the parameterless Delete method.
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
        /// Forwards to the target's parameterless ClearFormats and returns whatever it returns.
        /// </summary>
        public object ClearFormats() {
            try {
                object retVal = this.value.GetType().InvokeMember("ClearFormats", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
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
        /// Returned raw, not wrapped.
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


        /// <summary>
        /// Read-only string. A non-string result raises InvalidCastException.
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


        public ChartBorder Border {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        // Builds a fresh ChartBorder per read, and a null result stays null.
                        return new ChartBorder(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// The only enum-typed property in this class, converted through int in both directions.
        /// </summary>
        public XlEndStyleCap EndStyle {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("EndStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    // Unboxes to int and then converts to the enum. A boxed 2, for example,
                    // becomes (XlEndStyleCap)2 even when the enum names no such member.
                    return ((XlEndStyleCap)((int)(retVal)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Sends the enum's underlying int, boxed, so the target never sees the enum
                    // type itself.
                    this.value.GetType().InvokeMember("EndStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }, null);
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
                        // Same wrap-or-null rule, producing a ChartFormat.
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
                    // The result must be a boxed int, so a null result throws here instead of
                    // giving zero.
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
                        // Wraps the result in Application on each read.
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
