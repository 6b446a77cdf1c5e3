/*
 * Reads and writes the font settings of a wrapped object by member name through reflection, so the
 * wrapper compiles without knowing the object's own type. Every getter calls InvokeMember with
 * GetProperty. Every setter packs the new value into a one-element array and calls InvokeMember
 * with SetProperty. Both unwrap a TargetInvocationException, so callers see the exception the
 * wrapped object itself raised. The only state is the wrapped object in the internal field, and
 * nothing is cached, so every access is a fresh call to it. Results come back as raw objects,
 * except that Creator is cast to int and Application is placed in a new Application wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    
    public class ChartFont {
        
        /// <summary>
        /// The target of every late-bound call in this class. The class itself sets it only in the
        /// constructor, and because it is internal, other code in the same assembly can also read
        /// it directly.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// Stores the argument without checking it. A null is accepted here and only fails on the
        /// first member access, where this.value.GetType() throws NullReferenceException.
        /// </summary>
        public ChartFont(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Hands back the same wrapped object, bypassing the reflection layer. Because of the
        /// Obsolete attribute, any use of it compiles with a warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Binding is by name at run time, so a member the wrapped object lacks fails only when
        /// this property is used, not when the code compiles.
        /// </summary>
        public object Background {
            get {
                try {
                    // GetProperty with a null argument array reads the member as a parameterless
                    // property of the wrapped object.
                    object returnItem = this.value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // Both branches give the same result: a null from the wrapped object comes
                    // back as null, and anything else is returned unchanged and unconverted.
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Inside a setter, the bare name value is the incoming argument, while
                    // this.value is the wrapped object. The argument becomes the single element of
                    // the array that InvokeMember passes as the property's new value.
                    object[] paramArray = new object[] {
                            value};
                    // SetProperty returns nothing useful here. A value the wrapped object rejects
                    // surfaces through the catch below as that object's own exception.
                    this.value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The property is typed as object in both directions, so the compiler accepts any value
        /// and only the wrapped object decides whether it is valid.
        /// </summary>
        public object Bold {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Setting Bold = true builds the array { true } and hands it to the wrapped
                    // object's Bold setter; the wrapper performs no conversion.
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Each get or set is a separate late-bound call, so reading Color and then ColorIndex
        /// makes two independent calls to the wrapped object.
        /// </summary>
        public object Color {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Color", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Color", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// This wrapper does not keep Color and ColorIndex in step; each one forwards only to the
        /// member of the same name.
        /// </summary>
        public object ColorIndex {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("ColorIndex", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("ColorIndex", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The string literal, not the C# property name, is what gets looked up. Renaming the
        /// property changes nothing at run time, while editing the literal changes which member is
        /// called.
        /// </summary>
        public object FontStyle
        {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("FontStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("FontStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Whatever the wrapped object returns for Italic is passed through as is, without
        /// conversion to bool.
        /// </summary>
        public object Italic {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Italic", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Italic", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Unlike Name on Gridlines and HiLoLines, this getter does not cast to string, so callers
        /// receive whatever object the wrapped font returns.
        /// </summary>
        public object Name {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The getter and setter share no state, so a read straight after a set returns whatever
        /// the wrapped object now reports, not a copy kept by the wrapper.
        /// </summary>
        public object OutlineFont {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("OutlineFont", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("OutlineFont", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// An error from the member lookup itself, such as a missing Shadow member, is not a
        /// TargetInvocationException, so it passes the catch unchanged.
        /// </summary>
        public object Shadow {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Size is passed through as object, so a number keeps whatever boxed type the caller or
        /// the wrapped object supplies.
        /// </summary>
        public object Size {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Size", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Strikethrough {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Strikethrough", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Strikethrough", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Subscript and Superscript are set independently here; any rule that links them belongs
        /// to the wrapped object.
        /// </summary>
        public object Subscript {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Subscript", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Subscript", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Superscript {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Superscript", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Superscript", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Whatever value the caller assigns reaches the wrapped object's Underline setter exactly
        /// as given.
        /// </summary>
        public object Underline {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Underline", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    object[] paramArray = new object[] {
                            value};
                    this.value.GetType().InvokeMember("Underline", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // This is the only getter here that casts its result. A null result makes the
                    // unboxing throw NullReferenceException, and a boxed non-int value throws
                    // InvalidCastException. Neither is a TargetInvocationException, so both escape
                    // the catch.
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Parent is returned as the raw object, not wrapped, so callers must use their own wrapper
        /// or late-bound calls on it.
        /// </summary>
        public object Parent {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Each read builds a new Application wrapper around the returned object, so two reads give
        /// distinct wrapper instances. A null result yields null rather than a wrapper around null.
        /// </summary>
        public Application Application {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new Application(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
