/*
 * Wraps a loosely typed chart floor object. It forwards Select, ClearFormats and Paste, reads and
 * writes PictureType and Thickness, and hands out child formatting objects wrapped in their own
 * classes. Child properties such as Border, Interior, Fill and Format build a new wrapper around
 * the raw result on each read, or return null when the target returns null. As in ChartBorder,
 * every call goes through Type.InvokeMember on the held object and unwraps
 * TargetInvocationException.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
    public class Floor {
        /// <summary>
        /// The held target; all members dispatch to it by name, and a null value here makes every
        /// member throw NullReferenceException.
        /// </summary>
        internal object value;

        public Floor(object value) {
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
        /// ClearFormats is forwarded with no arguments, and the target's return value is handed
        /// back untyped.
        /// </summary>
        public object ClearFormats() {
            try {
                object result = value.GetType().InvokeMember(
                        "ClearFormats",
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
        /// Unlike Select and ClearFormats, this discards whatever the target returns, so callers
        /// get no result.
        /// </summary>
        public void Paste() {
            try {
                value.GetType().InvokeMember(
                        "Paste",
                        BindingFlags.InvokeMethod,
                        null,
                        value,
                        null);
            } catch(TargetInvocationException ex) {
                throw ex.InnerException;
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

        public ChartBorder Border {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Border",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // A fresh ChartBorder is built on every read, so two reads never give the same
                    // reference even when they wrap the same target; a null result yields null
                    // rather than a wrapper around null.
                    return (result != null ? new ChartBorder(result) : null);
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
        /// PictureType is passed through untyped in both directions, so no conversion or range
        /// check happens on this side.
        /// </summary>
        public object PictureType {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "PictureType",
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
                        "PictureType",
                        BindingFlags.SetProperty,
                        null,
                        this.value, new object[] { value});
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Thickness {
            get {
                try {
                    object result = value.GetType().InvokeMember(
                        "Thickness",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);

                    // Thickness is unboxed straight to int; a null or non-Int32 result throws
                    // instead of converting.
                    return (int)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }

            // The int is boxed into the one-element argument array, and the field is reached as
            // this.value because value names the assigned number here.
            set {
                try {
                    this.value.GetType().InvokeMember(
                        "Thickness",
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

                    return (result != null ? new ChartFormat(result) : null);
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as the raw object, with no wrapper.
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

                    return (int)result;
                } catch(TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
