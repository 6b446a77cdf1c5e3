/*
 * Wraps a late-bound conflict object and forwards Accept, Reject and property reads to it through
 * reflection by member name. A TargetInvocationException from the target is replaced by its inner
 * exception, object results are wrapped in a new Application or Range, and Type is unboxed to int
 * before it becomes a WdRevisionType.
 */
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {
    public class  Conflict {
        internal  object  value;

        public Conflict(object value) { this.value = value; }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
        /// <summary>
        /// Invokes the target's Accept with no arguments; nothing in this wrapper changes, so it
        /// still refers to the same object afterwards.
        /// </summary>
        public void Accept()
		{
			object[] args = null;
            try { value.GetType().InvokeMember("Accept", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        /// <summary>
        /// Works like Accept but invokes the target's Reject member; the two share no state in this
        /// class.
        /// </summary>
        public void Reject()
		{
			object[] args = null;
            try { value.GetType().InvokeMember("Reject", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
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

        /// <summary>
        /// The result is unboxed to int before converting to WdRevisionType, since an enum cannot
        /// be unboxed from a boxed int by a single cast to the enum.
        /// </summary>
        public WdRevisionType Type {
            get {
                try { return (WdRevisionType) (int) value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Read from the target on each access, so it reflects the target's current position, not
        /// one taken when the wrapper was built.
        /// </summary>
        public int Index {
            get {
                try { return (int) value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

    }
}
