/*
 * Exposes a late-bound co-author object through reflection: each property is looked up by name on
 * the wrapped object's runtime type, and a failure inside the target surfaces as the target's own
 * exception. String results are cast, bool and int results unboxed, and Application or CoAuthLocks
 * results wrapped in new objects on every read, so two reads never return the same wrapper
 * instance.
 */
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {
    public class  CoAuthor {
        internal  object  value;

        public CoAuthor(object value) { this.value = value; }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
        public Application Application {
            get {
                try {
					object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new Application(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public int Creator {
            get {
                try { return (int) value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public object Parent {
            get {
                try {
					object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// A non-null result is cast to string, so a result of any other type throws
        /// InvalidCastException; null is passed through as null.
        /// </summary>
        public string ID {
            get {
                try {
					object result = value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return (string) result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public string Name {
            get {
                try {
					object result = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return (string) result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// The cast unboxes the result directly, so a null or non-bool result throws rather than
        /// yielding false.
        /// </summary>
        public bool IsMe {
            get {
                try { return (bool) value.GetType().InvokeMember("IsMe", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Each read builds a new CoAuthLocks around whatever the target returns, so reading twice
        /// gives two distinct wrappers; compare their wrapped objects, not the wrappers.
        /// </summary>
        public CoAuthLocks Locks {
            get {
                try {
					object result = value.GetType().InvokeMember("Locks", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new CoAuthLocks(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Follows the same cast-or-null rule as ID and Name.
        /// </summary>
        public string EmailAddress {
            get {
                try {
					object result = value.GetType().InvokeMember("EmailAddress", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return (string) result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

    }
}
