/*
 * Reads and writes fill settings of a wrapped late-bound object by member name through reflection.
 * Every settable property follows the same pattern. The getter reads with GetProperty and returns
 * the raw result. The setter places the new value in a one-element argument array for SetProperty.
 * Nothing is cached between calls, and any TargetInvocationException is replaced by its inner
 * exception. Creator is cast to int, Parent is returned raw, and Application comes back in a new
 * Application wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    
    public class Interior {
        
        /// <summary>
        /// The wrapped object that all getters and setters call into. The class assigns it only in
        /// the constructor.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// No check is made here, so a null argument fails later, at the first GetType call, with
        /// NullReferenceException.
        /// </summary>
        public Interior(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the raw wrapped object, and the Obsolete attribute makes every use compile with
        /// a warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public object Color {
            get {
                try {
                    // Reads Color with no arguments; the boxed result is returned without
                    // conversion.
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
                    // The setter's value keyword is the new value, not the field. Assigning Color
                    // = x sends the array { x } to the wrapped object's Color setter.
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
        /// Color and ColorIndex forward to separate members; the wrapper does nothing to keep them
        /// consistent.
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
        /// Typed as object, so whatever the caller assigns reaches the wrapped object unchanged,
        /// and only that object decides whether the value is valid.
        /// </summary>
        public object InvertIfNegative {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("InvertIfNegative", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("InvertIfNegative", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A fresh argument array is built on each set, and the value is forwarded without
        /// conversion.
        /// </summary>
        public object Pattern {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Pattern", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("Pattern", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The member name in the string literal is what gets looked up at run time. Editing it
        /// changes which member of the wrapped object is called.
        /// </summary>
        public object PatternColor {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("PatternColor", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("PatternColor", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A missing member or a rejected value surfaces as an exception from the wrapped object or
        /// the binder; no default is substituted.
        /// </summary>
        public object PatternColorIndex {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("PatternColorIndex", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("PatternColorIndex", System.Reflection.BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // The int cast throws NullReferenceException on a null result and
                    // InvalidCastException on any other boxed type. Neither goes through the
                    // catch.
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // Parent is passed back unwrapped, so it carries none of this wrapper layer's
                    // typed members.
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
        
        public Application Application {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // Each read creates a new Application wrapper, so two reads are different
                    // instances.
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
