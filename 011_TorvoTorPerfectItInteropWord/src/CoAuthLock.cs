/*
 * Wraps a late-bound lock object and reaches each of its members through reflection, looking the
 * member up by name on the object's runtime type with InvokeMember. A TargetInvocationException
 * from the target is unwrapped, so callers get the target's own exception instead of the
 * reflection wrapper. Object results are wrapped in a new Application, CoAuthor or Range on every
 * read, a null result comes back as null, and int, bool and enum results are unboxed directly. No
 * state is kept beyond the wrapped object, so every read goes back to it.
 */
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {
    public class  CoAuthLock {
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can reach the wrapped
        /// object directly.
        /// </summary>
        internal  object  value;

        /// <summary>
        /// The argument is stored without a check; if it is null, every member later throws
        /// NullReferenceException at value.GetType().
        /// </summary>
        public CoAuthLock(object value) { this.value = value; }
        /// <summary>
        /// Returns the same wrapped object, not a wrapper around it; each use raises a compiler
        /// warning because of the Obsolete attribute.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
        public void Unlock()
		{
			// A null argument array makes InvokeMember call the target method with no arguments.
			object[] args = null;
            try { value.GetType().InvokeMember("Unlock", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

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
        /// The boxed result is unboxed to int and then converted to WdLockType, because unboxing
        /// must name the exact boxed type; a result that is not a boxed int throws
        /// InvalidCastException.
        /// </summary>
        public WdLockType Type {
            get {
                try { return (WdLockType) (int) value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public CoAuthor Owner {
            get {
                try {
					object result = value.GetType().InvokeMember("Owner", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new CoAuthor(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public Range Range {
            get {
                try {
					object result = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new Range(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public bool HeaderFooter {
            get {
                try { return (bool) value.GetType().InvokeMember("HeaderFooter", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

    }
}
