/*
 * Forwards each property read on a late-bound update object through reflection, by member name,
 * and rethrows the target's own exception in place of TargetInvocationException. Application and
 * Range results are wrapped afresh on each read, while null results pass through as null.
 */
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {
    public class  CoAuthUpdate {
        internal  object  value;

        public CoAuthUpdate(object value) { this.value = value; }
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

        /// <summary>
        /// Parent is returned as the raw object the target hands back, without a wrapper, so
        /// callers must cast or wrap it themselves; both branches of the null test return the same
        /// value.
        /// </summary>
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

    }
}
