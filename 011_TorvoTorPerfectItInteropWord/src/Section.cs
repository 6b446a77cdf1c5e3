/*
 * Wraps an object and reaches its section-level members, namely Range, Application, Creator,
 * Parent, PageSetup, Headers, Footers, ProtectedForForms, Index and Borders, by name through
 * reflection on every call, in the same way as Replacement. Object results are wrapped in new
 * wrapper instances, or null is returned as null. Setters hand the target the argument's inner
 * value member, and TargetInvocationException is unwrapped so callers see the wrapped member's own
 * exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    using System.Reflection;
    
    
    public class Section {
        
        /// <summary>
        /// The wrapped object that all members are invoked on. It is internal so other types in
        /// this assembly can read it.
        /// </summary>
        internal object value;

		/// <summary>
		/// Stores the object with no null check. A null value makes every reflective member throw
		/// NullReferenceException when GetType is called.
		/// </summary>
		public Section(object value)
		{
            this.value = value; 
        }
        
        /// <summary>
        /// Returns the very reference passed to the constructor. The Obsolete attribute makes the
        /// compiler warn at every use.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject{
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Read-only. Each read creates a fresh Range around the returned object, so reference
        /// equality between two reads does not hold.
        /// </summary>
        public Range Range {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new Range(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    // Surfaces the exception thrown inside the invoked member in place of the
                    // reflection wrapper. Other exceptions propagate untouched.
                    throw ex.InnerException;
                }
            }
        }
        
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
                    // Unboxes the result as int. A null result or a non-int result throws instead
                    // of returning a default.
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the raw parent object with no wrapper, since its type is not fixed. The null
        /// branch yields the same value as returnItem.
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
        
        public PageSetup PageSetup {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("PageSetup", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new PageSetup(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            // Sends the inner object from the PageSetup argument's value member, so passing null
            // throws NullReferenceException before the set is attempted.
            set {
                try {
                    this.value.GetType().InvokeMember("PageSetup", BindingFlags.SetProperty, null, this.value, new object[] {
                                value.value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Headers and Footers both produce a HeadersFooters wrapper. They differ only in the
        /// member name they request.
        /// </summary>
        public HeadersFooters Headers {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Headers", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new HeadersFooters(returnItem);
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
        
        public HeadersFooters Footers {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Footers", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new HeadersFooters(returnItem);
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
        
        public bool ProtectedForForms {
            get {
                try {
                    // Unboxes the result as bool. A null or non-bool result throws rather than
                    // being treated as false.
                    return ((bool)(this.value.GetType().InvokeMember("ProtectedForForms", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ProtectedForForms", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only. The number comes straight from the wrapped object's Index member with no
        /// adjustment to its base.
        /// </summary>
        public int Index {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public Borders Borders {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return new Borders(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            // Unwraps the Borders argument through its value member like the other wrapper
            // setters, so a null argument fails before the invocation.
            set {
                try {
                    this.value.GetType().InvokeMember("Borders", BindingFlags.SetProperty, null, this.value, new object[] {
                                value.value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
