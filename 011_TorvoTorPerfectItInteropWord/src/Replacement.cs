/*
 * Wraps an arbitrary object and exposes a fixed set of its methods and properties, such as Text,
 * Font, Style and language settings, by looking each one up by name at run time through reflection
 * instead of through a compiled interface. Each member resolves the name on the object's run-time
 * type on every call and caches nothing, so every read asks the object again. Results that are
 * objects are wrapped in a new instance of the matching wrapper type, and setters unwrap wrapper
 * arguments before passing them on. TargetInvocationException is unwrapped, so callers see the
 * exception raised by the wrapped member itself.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    using System.Reflection;
    
    
    public class Replacement {
        
        /// <summary>
        /// The wrapped object that every member is invoked on. It is internal rather than private,
        /// so other types in this assembly can read it.
        /// </summary>
        internal object value;

		/// <summary>
		/// Stores the object without checking it. If null is passed, every member except VSTOObject
		/// later throws NullReferenceException at the GetType call.
		/// </summary>
		public Replacement(object value)
		{
            this.value = value; 
        }
        
        /// <summary>
        /// Hands back the same wrapped reference, not a copy. The Obsolete attribute makes the
        /// compiler warn any caller that uses it.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject{
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Calls the parameterless method named ClearFormatting on the wrapped object. A null
        /// argument array means no arguments are passed.
        /// </summary>
        public void ClearFormatting() {
            try {
                this.value.GetType().InvokeMember("ClearFormatting", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex) {
                // Rethrows the exception raised inside the invoked member so callers do not have
                // to unwrap it. Other exceptions are not caught here and pass through as thrown.
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Read-only. Each read builds a new Application around the returned object, so two reads
        /// give two different wrapper instances. A null result is returned as null instead of being
        /// wrapped.
        /// </summary>
        public Application Application {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new Application(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // Unboxes the returned value as int. A null result throws
                    // NullReferenceException, and a value that is not a boxed int throws
                    // InvalidCastException.
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the parent as a raw object without wrapping it, because its type is not fixed.
        /// Both branches return the same value as returnItem.
        /// </summary>
        public object Parent {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public Font Font {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new Font(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            // Passes the inner object held by the Font argument's value member, not the Font
            // wrapper itself. A null argument throws NullReferenceException before any invocation.
            set {
                try {
                    this.value.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, this.value, new object[] {
                                value.value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public ParagraphFormat ParagraphFormat {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new ParagraphFormat(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            // Unwraps the ParagraphFormat argument the same way the Font setter does, so a null
            // argument fails before the member is reached.
            set {
                try {
                    this.value.GetType().InvokeMember("ParagraphFormat", BindingFlags.SetProperty, null, this.value, new object[] {
                                value.value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Write-only, and it targets the same Style member as the Style property. Here the
        /// argument is passed as is, without unwrapping, so a value that is not a Style wrapper can
        /// be assigned.
        /// </summary>
        public object PredefinedStyle {
            set {
                try {
                    this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Reading wraps the result in a new Style. Writing unwraps the argument through its value
        /// member, unlike PredefinedStyle.
        /// </summary>
        public Style Style {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new Style(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new object[] {
                                value.value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public string Text {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // A null result is checked before the cast and returned as null. A
                        // non-string result throws InvalidCastException.
                        return ((string)(returnItem));
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public WdLanguageID LanguageID {
            get {
                try {
                    // The result is first unboxed as int and then cast to WdLanguageID. The enum
                    // cast does not validate, so an int with no matching enum member still comes
                    // through.
                    return ((WdLanguageID)((int)(this.value.GetType().InvokeMember("LanguageID", BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Converts the enum to its int value before passing it, which mirrors the
                    // getter's int unboxing.
                    this.value.GetType().InvokeMember("LanguageID", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Highlight {
            get {
                try {
                    // Returned as a plain int with no enum mapping, so callers must interpret the
                    // number themselves.
                    return ((int)(this.value.GetType().InvokeMember("Highlight", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Highlight", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only. It wraps a non-null result in a new Frame.
        /// </summary>
        public Frame Frame {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Frame", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new Frame(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public WdLanguageID LanguageIDFarEast {
            get {
                try {
                    // Follows the same int-then-enum conversion as LanguageID, but targets the
                    // member named LanguageIDFarEast.
                    return ((WdLanguageID)((int)(this.value.GetType().InvokeMember("LanguageIDFarEast", BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("LanguageIDFarEast", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int NoProofing {
            get {
                try {
                    // Typed as int rather than bool, so the value is passed through unchanged in
                    // both directions.
                    return ((int)(this.value.GetType().InvokeMember("NoProofing", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NoProofing", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
