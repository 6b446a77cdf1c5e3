/*
 * Holds an object passed in untyped and forwards each call by name through Type.InvokeMember,
 * rethrowing the inner exception of any TargetInvocationException so the target member's own
 * exception reaches the caller. Delete and Select run methods on the target. The other members
 * read properties, and only AutoScaleFont can also be written. Font, LegendKey and Format put a
 * non-null result into a new ChartFont, LegendKey or ChartFormat, so further late-bound calls can
 * be chained. The rest return raw objects or unboxed numbers.
 */
using System;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class LegendEntry {

        /// <summary>
        /// Target of every call below; if the constructor was given null, each member except
        /// VSTOObject throws NullReferenceException from GetType.
        /// </summary>
        internal object value;
        public LegendEntry(object value) {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        /// <summary>
        /// The field still points at the same target afterwards; nothing here clears it or blocks
        /// later calls.
        /// </summary>
        public object Delete() {
            try {
                // BindingFlags.InvokeMethod with a null argument array calls the method with no
                // arguments; its return value, null when it gives none, is passed back as it is.
                var res = value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
                if (res != null)
                    return res;
                return null; }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        public object Select() {
            try {
                var res = value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
                if (res != null)
                    return res;
                return null; }
            catch (TargetInvocationException e) {
                throw e.InnerException;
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

        public ChartFont Font {
            get {
                try {
                    var res = value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, value, null);
                    // A new ChartFont is built on every read, so two reads give two distinct
                    // wrappers, and comparing them by reference is false even when they wrap the
                    // same target object.
                    if (res != null)
                        return new ChartFont(res);
                    return null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Int32 Index {
            get {
                try {
                    return (Int32)(value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The property shares its type's name; C# resolves LegendKey inside the getter to the
        /// type, so new LegendKey(res) builds the wrapper.
        /// </summary>
        public LegendKey LegendKey {
            get {
                try {
                    var res = value.GetType().InvokeMember("LegendKey", BindingFlags.GetProperty, null, value, null);
                    if (res != null)
                        return new LegendKey(res);
                    return null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object AutoScaleFont {
            get {
                try {
                    var res = value.GetType().InvokeMember("AutoScaleFont", BindingFlags.GetProperty, null, value, null);
                    if (res != null)
                        return res;
                    return null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The only writable property here: the new value is forwarded unchecked as the
                    // single argument, with the field reached as this.value because value names
                    // the incoming setting.
                    this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Double Left {
            get {
                try {
                    // Unboxing to Double succeeds only for a boxed double; a boxed float or int
                    // from the target throws InvalidCastException, and null throws
                    // NullReferenceException, and the catch handles neither.
                    return (Double)(value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Double Top {
            get {
                try {
                    return (Double)(value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Double Width {
            get {
                try {
                    // Left, Top, Width and Height are read by four separate calls, so reading all
                    // four can mix values taken before and after a change to the target.
                    return (Double)(value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Double Height {
            get {
                try {
                    return (Double)(value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public ChartFormat Format {
            get {
                try {
                    var res = value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null);
                    // As with Font, a null result gives null instead of an empty wrapper, so code
                    // that chains a member access onto Format needs a null check first.
                    if (res != null)
                        return new ChartFormat(res);
                    return null;
                }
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
                    // Cast the same way as Index: an Int32 result is required, or the unboxing
                    // exception goes straight to the caller.
                    return (Int32)(value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

	}
}
