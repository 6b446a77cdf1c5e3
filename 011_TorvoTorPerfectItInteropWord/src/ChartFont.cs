/*
 * Exposes an untyped object's font settings as object-typed properties, each forwarding a get or
 * set by name to the stored target through Type.InvokeMember. Values cross in both directions
 * boxed and unconverted, so the caller decides what type to read back and what to write. Every
 * call goes to the target again and nothing is cached in the wrapper. A TargetInvocationException
 * from the target member is replaced by its inner exception. Besides VSTOObject, only Application,
 * Creator and Parent lack a setter, and Creator is the only member cast to a fixed type.
 */
using System;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ChartFont {

        /// <summary>
        /// Set by the constructor with no null check; with null, each property's GetType call
        /// throws NullReferenceException, which is not a TargetInvocationException and so passes
        /// through the catch unchanged.
        /// </summary>
        internal object value;
        public ChartFont(object value) {
            this.value = value;
        }
        /// <summary>
        /// Hands back the raw target so callers can reach members this class does not forward;
        /// using it triggers an obsolete warning at compile time.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        public object Background {
            get {
                try {
                    // BindingFlags.GetProperty with a null argument array reads the named property
                    // with no parameters; the result is returned exactly as the target gives it,
                    // null included.
                    var res = value.GetType().InvokeMember("Background", BindingFlags.GetProperty, null, value, null);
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
                    // The setter keyword value hides the field, so the target is reached as
                    // this.value, and the new setting travels as the only element of the argument
                    // array.
                    this.value.GetType().InvokeMember("Background", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Bold {
            get {
                try {
                    // Nothing is converted: a caller that writes (bool)font.Bold gets an
                    // InvalidCastException if the target returns a boxed int, and a
                    // NullReferenceException if it returns null.
                    var res = value.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, value, null);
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
                    // No type or range check runs here; any object, null included, is forwarded,
                    // so only the target can reject a bad setting.
                    this.value.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Color {
            get {
                try {
                    // Each read goes back to the target, so two reads in a row can differ if the
                    // target changed in between; the wrapper keeps no copy.
                    var res = value.GetType().InvokeMember("Color", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Color", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object ColorIndex {
            get {
                try {
                    // Color and ColorIndex are read by separate calls; this class does not derive
                    // one from the other.
                    var res = value.GetType().InvokeMember("ColorIndex", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("ColorIndex", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object FontStyle {
            get {
                try {
                    // An exception other than TargetInvocationException, such as one raised when
                    // the reflection call itself cannot be made, is not caught here and reaches
                    // the caller as it is.
                    var res = value.GetType().InvokeMember("FontStyle", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("FontStyle", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Italic {
            get {
                try {
                    var res = value.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Name {
            get {
                try {
                    // A name comes back typed as object, so string use needs a cast; casting a
                    // null result to string yields null instead of failing, unlike the unboxing
                    // casts used for value types.
                    var res = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object OutlineFont {
            get {
                try {
                    var res = value.GetType().InvokeMember("OutlineFont", BindingFlags.GetProperty, null, value, null);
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
                    // The setter returns nothing, so a setting the target ignores cannot be told
                    // apart from one it accepted without reading the property back.
                    this.value.GetType().InvokeMember("OutlineFont", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Shadow {
            get {
                try {
                    var res = value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Size {
            get {
                try {
                    var res = value.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, value, null);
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
                    // An int such as 12 stays a boxed int on the way through; this wrapper does no
                    // conversion to any other number type.
                    this.value.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object StrikeThrough {
            get {
                try {
                    var res = value.GetType().InvokeMember("StrikeThrough", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("StrikeThrough", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Subscript {
            get {
                try {
                    var res = value.GetType().InvokeMember("Subscript", BindingFlags.GetProperty, null, value, null);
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
                    // Subscript and Superscript are set through two separate calls; this wrapper
                    // does not coordinate them, so any interplay between them is up to the target.
                    this.value.GetType().InvokeMember("Subscript", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Superscript {
            get {
                try {
                    var res = value.GetType().InvokeMember("Superscript", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Superscript", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Underline {
            get {
                try {
                    var res = value.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only: with no set accessor, assigning Application is a compile-time error, not a
        /// failure at run time.
        /// </summary>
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
                    // The only cast in this class: the result must be a boxed Int32. Otherwise
                    // unboxing throws NullReferenceException for null or InvalidCastException for
                    // another type, and the catch does not handle either.
                    return (Int32)(value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null));}
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    // Returned as a plain object and not placed in any of this namespace's
                    // classes, unlike the wrapped results LegendEntry builds for Font.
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

	}
}
