/*
 * Forwards operations to a wrapped object by name through reflection, so the target's type is
 * known only at run time. Each member except VSTOObject takes the runtime type and calls
 * InvokeMember. It then returns the result as is, unboxes it, or wraps it in ChartBorder,
 * Interior, ChartFillFormat, ChartFormat or Application. The class holds no state beyond the
 * wrapped object, and calls may come in any order. TargetInvocationException is caught throughout
 * and replaced by the exception the target member itself threw.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;

    public class Floor {

        /// <summary>
        /// Each forwarded member calls GetType on this field, so it must be non-null before any
        /// such member is used.
        /// </summary>
        internal object value;


        /// <summary>
        /// Keeps the reference as given. Nothing is checked until a member is invoked.
        /// </summary>
        public Floor(object value) {
            this.value = value;
        }


        /// <summary>
        /// Hands back the raw target for members not forwarded here. The Obsolete attribute makes
        /// every use a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }


        /// <summary>
        /// Calls the target's parameterless Select by name and returns its result unchanged.
        /// </summary>
        public object Select() {
            try {
                // The name is resolved at run time. A missing member fails in the lookup, which is
                // not a TargetInvocationException, so it is not unwrapped.
                object retVal = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
                if (retVal == null) {
                    return null;
                } else {
                    return retVal;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                // Replaces the reflection wrapper with the exception the target member raised.
                throw ex.InnerException;
            }
        }


        /// <summary>
        /// Forwards to the parameterless ClearFormats and returns its result, null included.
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
        /// The only void member in this class. Whatever the target's Paste returns is discarded,
        /// but exceptions are still unwrapped.
        /// </summary>
        public void Paste() {
            try {
                this.value.GetType().InvokeMember("Paste", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }


        /// <summary>
        /// Read-only string. A non-string result raises InvalidCastException, which is not caught.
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
        /// Returned as the target's raw object.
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
                        // A new ChartBorder is built on every read, and a null result stays null.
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
                        // Same wrap-or-null rule, producing a ChartFillFormat.
                        return new ChartFillFormat(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Typed as object, so values pass in and out with no conversion.
        /// </summary>
        public object PictureType {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("PictureType", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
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
            set {
                try {
                    // The value goes to the target exactly as supplied, boxed in a one-element
                    // argument array.
                    this.value.GetType().InvokeMember("PictureType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// A plain int in both directions, with no enum or range handling on this side.
        /// </summary>
        public int Thickness {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Thickness", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    // Needs a boxed int. A null result or another numeric type such as double
                    // raises an exception instead of converting.
                    return ((int)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The int is boxed as is. For example, setting 5 passes an argument array
                    // holding one boxed 5, and any range check is left to the target.
                    this.value.GetType().InvokeMember("Thickness", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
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
                    // Unboxes straight to int, so a null result throws instead of giving zero.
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
                        // Wraps the result in Application on each read, and a null result stays
                        // null.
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
