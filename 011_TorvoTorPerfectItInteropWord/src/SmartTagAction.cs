/*
 * Wraps a late-bound smart tag action object and exposes its members as typed properties and one
 * method. Each member looks up the target member of the same name by reflection at call time and
 * converts the result to the declared type. It then unwraps TargetInvocationException so callers
 * see the exception the target itself threw. Object results are either wrapped in a new
 * Application or returned raw. No state is kept beyond the held object, so every read goes back to
 * it and no call order is required.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    using System.Reflection;
    
    
    public class SmartTagAction {
        
        /// <summary>
        /// Target of every reflected call; the constructor stores it unchecked, so a null here
        /// makes each member fail with NullReferenceException at GetType.
        /// </summary>
        internal object value; // internal object, not accessible to API-consumers

        public SmartTagAction(object value) {
            this.value=value;
        }
        
        /// <summary>
        /// Hands back the held object itself rather than a wrapper; the Obsolete attribute makes
        /// any use raise a compiler warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <summary>
        /// Calls the target's parameterless Execute member by name and discards whatever it
        /// returns.
        /// </summary>
        public void Execute () {
            try {
                this.value.GetType().InvokeMember("Execute", BindingFlags.InvokeMethod, null, this.value, null);
            } 
            catch (TargetInvocationException ex) {
                // InvokeMember wraps exceptions raised inside the target in
                // TargetInvocationException; rethrowing the inner one lets callers catch the
                // target's own exception type. Failures raised by reflection itself, such as a
                // missing member, are not caught here and propagate unchanged.
                throw ex.InnerException;
            }
        }
        
        public string Name {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    // A null result stays null; a non-null result that is not a string makes the
                    // cast throw InvalidCastException.
                    if (value != null) {
                        return (string)value;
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
        
        public Application Application {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        // Each read builds a fresh Application around the returned object, so two
                        // reads give distinct wrapper instances even when they hold the same
                        // target.
                        return new Application(value);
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
                    // Unboxes straight to int, so a null result throws NullReferenceException and
                    // a non-int result throws InvalidCastException instead of yielding 0.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        // Returned raw without a wrapper; this branch and the null branch give the
                        // same result as returning value directly.
                        return value;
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
        
        public WdSmartTagControlType Type {
            get {
                try {
                    // Unboxes to int first and then converts, so only the numeric value matters: a
                    // returned 2 becomes (WdSmartTagControlType)2 whether or not the enum names a
                    // member with that value.
                    return (WdSmartTagControlType)(int)this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public bool PresentInPane {
            get {
                try {
                    // Same unboxing rule as Creator: a null or non-bool result throws rather than
                    // giving false.
                    return (bool)this.value.GetType().InvokeMember("PresentInPane", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public bool ExpandHelp {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ExpandHelp", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The new value is boxed into a one-element argument array, the form
                    // InvokeMember takes for a property set.
                    this.value.GetType().InvokeMember("ExpandHelp", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public bool CheckboxState {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("CheckboxState", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CheckboxState", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public string TextboxText {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("TextboxText", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return (string)value;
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
                    // A null string goes through as a null argument; what the target does with it
                    // is up to the target.
                    this.value.GetType().InvokeMember("TextboxText", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int ListSelection {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("ListSelection", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Passed through without range checking; an out-of-range index is rejected, if
                    // at all, by the target and surfaces unwrapped.
                    this.value.GetType().InvokeMember("ListSelection", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int RadioGroupSelection {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("RadioGroupSelection", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RadioGroupSelection", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public bool ExpandDocumentFragment {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ExpandDocumentFragment", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ExpandDocumentFragment", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object ActiveXControl {
            get {
                try {
                    // Like Parent, the control object is exposed raw, so callers work with it by
                    // reflection or casting themselves.
                    object value = this.value.GetType().InvokeMember("ActiveXControl", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return value;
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
    }
}
