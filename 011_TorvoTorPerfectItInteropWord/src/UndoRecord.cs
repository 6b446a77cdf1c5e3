/*
 * Wraps a late-bound undo record object and forwards calls to it through reflection by name,
 * rethrowing the target's own exception in place of TargetInvocationException. StartCustomRecord
 * and EndCustomRecord are meant to be called as a pair around a group of edits.
 * IsRecordingCustomRecord, CustomRecordName and CustomRecordLevel are read from the target on
 * every access, since this class tracks none of that state itself.
 */
using System.Runtime.InteropServices;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {

    public class  UndoRecord {
        internal  object  value;

        public UndoRecord(object value) { this.value = value; }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
        /// <summary>
        /// Name is sent as the single positional argument; the MarshalAs and In attributes take no
        /// part in the reflection call made here.
        /// </summary>
        public void StartCustomRecord([In, MarshalAs(UnmanagedType.Struct)] string Name = "")
		{
			object[] args = new object[] { Name };
            try { value.GetType().InvokeMember("StartCustomRecord", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        /// <summary>
        /// Sends no arguments; whether a matching StartCustomRecord came first is not checked here
        /// but left to the target.
        /// </summary>
        public void EndCustomRecord()
		{
			object[] args = null;
            try { value.GetType().InvokeMember("EndCustomRecord", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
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
        /// Useful before calling StartCustomRecord or EndCustomRecord, since this wrapper keeps no
        /// flag of its own.
        /// </summary>
        public bool IsRecordingCustomRecord {
            get {
                try { return (bool) value.GetType().InvokeMember("IsRecordingCustomRecord", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// A non-null result is cast to string, so any other type throws InvalidCastException; null
        /// passes through.
        /// </summary>
        public string CustomRecordName {
            get {
                try {
					object result = value.GetType().InvokeMember("CustomRecordName", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return (string) result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Unboxed directly from the target's result on every read, so a null or non-int value
        /// throws instead of giving 0.
        /// </summary>
        public int CustomRecordLevel {
            get {
                try { return (int) value.GetType().InvokeMember("CustomRecordLevel", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

    }
}
