/*
 * Wraps a late-bound repeating-section item and reaches its members through reflection by name,
 * with the target's own exception rethrown in place of TargetInvocationException. InsertItemBefore
 * and InsertItemAfter each return a new RepeatingSectionItem around the item the target gives
 * back, while this wrapper keeps pointing at the original item. Range and Application results are
 * wrapped afresh on each read.
 */
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {
    public class  RepeatingSectionItem {
        internal  object  value;

        public RepeatingSectionItem(object value) { this.value = value; }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
        /// <summary>
        /// Returns a wrapper around the target's result, not around this item; a null result gives
        /// null, so check before chaining further inserts.
        /// </summary>
        public RepeatingSectionItem InsertItemBefore()
		{
			object[] args = null;
            try {
							object result = value.GetType().InvokeMember("InsertItemBefore", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
							if (result != null) return new RepeatingSectionItem(result);
							return null;
						} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        /// <summary>
        /// Mirrors InsertItemBefore; calling it on the returned item, again and again, appends
        /// items one after another.
        /// </summary>
        public RepeatingSectionItem InsertItemAfter()
		{
			object[] args = null;
            try {
							object result = value.GetType().InvokeMember("InsertItemAfter", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
							if (result != null) return new RepeatingSectionItem(result);
							return null;
						} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        /// <summary>
        /// The value field is left unchanged after the call, so this wrapper still forwards any
        /// later call to the same underlying object.
        /// </summary>
        public void Delete()
		{
			object[] args = null;
            try { value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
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
        /// Wrapped in a new Range on each read; a null from the target comes back as null.
        /// </summary>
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
