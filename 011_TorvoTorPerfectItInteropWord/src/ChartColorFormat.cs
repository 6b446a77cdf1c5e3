/*
 * Holds an object passed in untyped and reads or writes its members by name through
 * Type.InvokeMember, so this class never binds to the object's real type. Each property call casts
 * the result to the declared type and rethrows the inner exception of any
 * TargetInvocationException, so callers get the exception thrown by the target member itself.
 * SchemeColor is the only property that can be written.
 */
using System;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ChartColorFormat {

        /// <summary>
        /// Target of every late-bound call. The constructor stores it with no null check; with
        /// null, every member except VSTOObject fails with a NullReferenceException from GetType.
        /// </summary>
        internal object value;
        public ChartColorFormat(object value) {
            this.value = value;
        }
        /// <summary>
        /// Returns the stored object itself, so callers can reach members this class does not
        /// forward; any use of it raises an obsolete warning at compile time.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        public object Parent {
            get {
                try {
                    var res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (res != null)
                        return res;
                    return null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Int32 SchemeColor {
            get {
                try {
                    // Unboxing to Int32 needs the call to return a boxed int: a null result throws
                    // NullReferenceException, and a boxed value of another type, such as a short,
                    // throws InvalidCastException.
                    return (Int32)(value.GetType().InvokeMember("SchemeColor", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Inside the setter the keyword value is the new number, so the field must be
                    // reached as this.value; the number goes to the target as the only element of
                    // the argument array.
                    this.value.GetType().InvokeMember("SchemeColor", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Int32 RGB {
            get {
                try {
                    return (Int32)(value.GetType().InvokeMember("RGB", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Int32 _Default {
            get {
                try {
                    return (Int32)(value.GetType().InvokeMember("_Default", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Int32 Type {
            get {
                try {
                    return (Int32)(value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Application {
            get {
                try {
                    var res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (res != null)
                        return res;
                    return null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Int32 Creator {
            get {
                try {
                    return (Int32)(value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

	}
}
