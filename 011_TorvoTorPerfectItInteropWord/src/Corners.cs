/*
 * Wraps a loosely typed chart corners object: it forwards Select and reads Parent, Name,
 * Application and Creator by name through Type.InvokeMember. The target is held in an internal
 * field as in the other wrappers here, and any TargetInvocationException is rethrown as its inner
 * exception so callers see the error raised by the target itself.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
    public class Corners {
        internal object value;

        public Corners(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Select is called as a method with no arguments through BindingFlags.InvokeMethod, and
        /// whatever it returns is passed back untyped.
        /// </summary>
        public object Select() {
            try {
                object result = value.GetType().InvokeMember(
                        "Select",
                        BindingFlags.InvokeMethod,
                        null,
                        value,
                        null);

                return (result != null ? result : null);
            } catch(TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public object Parent {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Parent",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? result : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public string Name {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Name",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // A null result stays null; a non-null result that is not a string makes the
                    // cast throw InvalidCastException.
                    return (result != null ? (string)result : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Application {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Application",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? result : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Creator",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // The int unbox accepts only a boxed Int32, so a null or differently typed
                    // result throws.
                    return (int)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
