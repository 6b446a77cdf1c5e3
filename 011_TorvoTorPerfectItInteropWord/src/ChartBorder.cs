/*
 * Wraps a loosely typed chart border object and reads or writes its formatting properties by name
 * through reflection, with Application, Creator and Parent as read-only values. Every member calls
 * Type.InvokeMember on the held object, so nothing is checked at compile time: a member the object
 * lacks only shows up at run time, as the exception reflection throws. Errors raised by the target
 * member arrive wrapped in TargetInvocationException and are rethrown as their inner exception.
 * Floor, Legend and Walls create instances of this class from their Border property.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
    public class ChartBorder {
        /// <summary>
        /// The object every member dispatches to. It is set once by the constructor and never
        /// checked for null, so a null here makes each member fail with NullReferenceException at
        /// value.GetType(); being internal, other classes in the assembly can read it to reach the
        /// raw object.
        /// </summary>
        internal object value;

        public ChartBorder(object value) {
            this.value = value;
        }

        /// <summary>
        /// Hands back the same reference held in value, so callers can reach members this class
        /// does not wrap; the Obsolete attribute makes every use raise a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        public object Color {
            get {
                try {
                    // GetProperty with a null argument array reads the named property on the
                    // wrapped object; the result is returned untyped, and a null result is passed
                    // back as null.
                    object result = value.GetType().InvokeMember(
                        "Color",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? result : null);
                } catch(TargetInvocationException ex) {
                    // Rethrowing the inner exception lets callers catch the error the target
                    // itself raised instead of the reflection wrapper; a missing member or a
                    // binding error is not a TargetInvocationException and passes through this
                    // catch unchanged.
                    throw ex.InnerException;
                }
            }

            // Inside a setter the keyword value is the assigned value and hides the field, which
            // is why the wrapped object must be written as this.value here; the new value travels
            // as the single element of the argument array.
            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Color",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object ColorIndex {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "ColorIndex",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? result : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "ColorIndex",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object LineStyle {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "LineStyle",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? result : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "LineStyle",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Weight {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Weight",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? result : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Weight",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Application and Parent come back as raw objects and are not wrapped in any class from
        /// this document.
        /// </summary>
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

                    // Unboxing to int needs a boxed Int32: a null result throws
                    // NullReferenceException and any other boxed numeric type throws
                    // InvalidCastException, with neither caught here.
                    return (int)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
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
    }
}
