/*
 * Wraps any object and reaches its "_Index" method and its "Count" property by reflection at run
 * time, so the wrapped object needs no compile-time type. Exceptions raised inside the target are
 * unwrapped before they reach the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {

    public class Collection {
        /// <summary>
        /// This is set as given by the constructor. If it is null, every reflective call throws
        /// NullReferenceException at GetType.
        /// </summary>
        internal object value;

        public Collection(object value) {
            this.value = value;
        }

        /// <summary>
        /// Underlying Microsoft managed API object
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }

    public object _Index([In][MarshalAs(UnmanagedType.Struct)] int Index) {
      object[] args = new object[] {
        Index
      };

      try {
        object returnObject = value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, value, args);

        if (returnObject != null) {
          return returnObject;
        } else {
          return null;
        }
      } catch(System.Reflection.TargetInvocationException ex) {
        // Rethrowing the inner exception lets callers catch the target's own exception type
        // instead of TargetInvocationException.
        throw ex.InnerException;
      }
    }

    public int Count {
      get {
        try {
          return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
        } catch(System.Reflection.TargetInvocationException ex) {
          throw ex.InnerException;
        }
      }
    }

  }
}
