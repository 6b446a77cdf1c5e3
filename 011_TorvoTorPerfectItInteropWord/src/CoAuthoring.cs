/*
 * Exposes a late-bound co-authoring object through reflection, the hub from which authors, locks,
 * updates and conflicts are reached. Every property looks up its member by name on the wrapped
 * object, unwraps TargetInvocationException into the target's own exception, and wraps object
 * results in a new CoAuthors, CoAuthor, CoAuthLocks, CoAuthUpdates, Conflicts or Application on
 * each read. Nothing is cached, so a value read twice may differ if the target has changed in
 * between. Bool results are unboxed directly, and a null or non-bool result throws.
 */
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {
    public class  CoAuthoring {
        internal  object  value;

        public CoAuthoring(object value) { this.value = value; }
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
        /// A new CoAuthors wrapper is built on each read; a null from the target is returned as
        /// null, so callers must check before use.
        /// </summary>
        public CoAuthors Authors {
            get {
                try {
					object result = value.GetType().InvokeMember("Authors", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new CoAuthors(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Me is wrapped as a CoAuthor, the same type that Authors returns, so one author object
        /// can be handled by either path; the two wrappers are still distinct instances.
        /// </summary>
        public CoAuthor Me {
            get {
                try {
					object result = value.GetType().InvokeMember("Me", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new CoAuthor(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Read straight from the target on each access; no earlier value is remembered here, so
        /// polling this property always queries the wrapped object.
        /// </summary>
        public bool PendingUpdates {
            get {
                try { return (bool) value.GetType().InvokeMember("PendingUpdates", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// The wrapped collection is the one the target returns from its own Locks member, so it
        /// can differ from CoAuthor.Locks on a single author.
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
        /// Wraps the target's Updates result in CoAuthUpdates; each item in it exposes the Range an
        /// update touches.
        /// </summary>
        public CoAuthUpdates Updates {
            get {
                try {
					object result = value.GetType().InvokeMember("Updates", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new CoAuthUpdates(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Wraps the target's Conflicts result; each Conflict in it offers Accept and Reject.
        /// </summary>
        public Conflicts Conflicts {
            get {
                try {
					object result = value.GetType().InvokeMember("Conflicts", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new Conflicts(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// The (bool) cast unboxes directly, so a null result throws NullReferenceException rather
        /// than giving false.
        /// </summary>
        public bool CanShare {
            get {
                try { return (bool) value.GetType().InvokeMember("CanShare", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public bool CanMerge {
            get {
                try { return (bool) value.GetType().InvokeMember("CanMerge", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

    }
}
