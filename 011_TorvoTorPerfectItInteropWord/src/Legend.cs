/*
 * Wraps a loosely typed chart legend object and exposes its actions, its position and size, its
 * shadow and layout flags, and its font and formatting children. All access goes by member name
 * through Type.InvokeMember on the held object, and TargetInvocationException is unwrapped so
 * callers see the target's own error. Position is the one member that converts between a typed
 * enum, XlLegendPosition, and the integer passed to and from the target. The size and flag
 * properties unbox straight to double or bool and fail if the target returns another type. Child
 * objects come back in new wrappers built around the raw result.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word {
    public class Legend {
        /// <summary>
        /// The target object; it is never checked for null, so every member depends on the
        /// constructor having received a real object.
        /// </summary>
        internal object value;

        public Legend(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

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

        /// <summary>
        /// Delete is forwarded as a plain method call; this wrapper keeps its reference afterwards,
        /// so later calls still dispatch to the same target object.
        /// </summary>
        public object Delete() {
            try {
                object result = value.GetType().InvokeMember(
                        "Delete",
                        BindingFlags.InvokeMethod,
                        null,
                        value,
                        null);

                return (result != null ? result : null);
            } catch(TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Index carries interop attributes marking it optional and marshalled as a variant. Here
        /// it always goes as the single element of the argument array, so the target receives
        /// whatever was passed, null included, and the result comes back untyped.
        /// </summary>
        public object LegendEntries([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index) {
            object[] paramArray = new object[] { Index };

            try {
                object result = value.GetType().InvokeMember(
                        "LegendEntries",
                        BindingFlags.InvokeMethod,
                        null,
                        value,
                        paramArray);

                return (result != null ? result : null);
            } catch(TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Clear is forwarded with no arguments, and the target's return value is handed back
        /// untyped.
        /// </summary>
        public object Clear() {
            try {
                object result = value.GetType().InvokeMember(
                        "Clear",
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

                    return (result != null ? (string)result : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read builds a new ChartBorder around the raw result, or returns null when the
        /// target returns null.
        /// </summary>
        public ChartBorder Border {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Border",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? new ChartBorder(result) : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public ChartFont Font {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Font",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // A new ChartFont wrapper is created from the raw result on every read; null
                    // stays null.
                    return (result != null ? new ChartFont(result) : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public XlLegendPosition Position {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Position",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // The result is unboxed to int first and only then cast to XlLegendPosition,
                    // so it must be a boxed Int32. An integer with no matching enum member still
                    // converts without error.
                    return (XlLegendPosition)(int)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Position",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { (int)value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public bool Shadow {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Shadow",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // Unboxing to bool throws NullReferenceException on a null result and
                    // InvalidCastException on any non-Boolean value.
                    return (bool)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Shadow",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public double Height {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Height",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // Unboxing to double accepts only a boxed Double; a boxed float or int, or a
                    // null, from the target throws instead of converting.
                    return (double)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            // The double is boxed into the argument array, and this.value is used because value
            // here is the assigned number.
            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Height",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Interior Interior {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Interior",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? new Interior(result) : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public ChartFillFormat Fill {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Fill",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (result != null ? new ChartFillFormat(result) : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Left follows the same pattern as Height, and so do Top and Width: each reads with a
        /// strict double unbox and writes the double boxed in a one-element array.
        /// </summary>
        public double Left {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Left",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (double)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Left",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public double Top {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Top",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (double)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Top",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public double Width {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Width",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (double)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Width",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// AutoScaleFont is untyped in both directions, so whatever the target returns or accepts
        /// passes through unchanged.
        /// </summary>
        public object AutoScaleFont {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "AutoScaleFont",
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
                        "AutoScaleFont",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Like Shadow, this needs a boxed Boolean from the target; the setter sends the bool as
        /// the single argument.
        /// </summary>
        public bool IncludeInLayout {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "IncludeInLayout",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    return (bool)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            set {
                try {
                    this.value.GetType().InvokeMember(
                        "IncludeInLayout",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public ChartFormat Format {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Format",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // A new ChartFormat is built on every read, so two reads never return the same
                    // wrapper reference.
                    return (result != null ? new ChartFormat(result) : null);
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

                    // Application is passed back as the raw object, not wrapped.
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

                    // The int unbox needs a boxed Int32, so any other result throws.
                    return (int)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
