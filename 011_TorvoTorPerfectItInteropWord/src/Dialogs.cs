namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;


    /// <summary>
    /// Computer generated API-wrapper for Word type Dialogs
    /// </summary>
    public class Dialogs : IEnumerable<Dialog> {
        internal object value;

        #region IEnumerable<Dialog> methods

        /// <summary>
        /// Returns an enumerator that allows iteration through the collection
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        public IEnumerator<Dialog> GetEnumerator() {
            // Each item the COM enumerator yields is wrapped as a Dialog by DialogEnumerator.
            return new global::TorvoTor.PerfectIt.Interop.Word.DialogEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Returns an enumerator that allows iteration through the collection
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Standard C# constructor, which wraps the corresponding COM API-object.
        /// </summary>
        /// <param name="value">A COM object of type Dialogs</param>
        public Dialogs(object value) {
            // The constructor only stores the COM object. It is not validated until first use.
            this.value = value;
        }

        /// <summary>
        /// Returns the underlying Primary Interop Assembly-object, which can be cast to the corresponding type.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        /// <summary>
        /// Wrapper for property Application
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Application Application {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null) {
                        return new global::TorvoTor.PerfectIt.Interop.Word.Application(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapper for property Creator
        /// </summary>
        public int Creator {
            get {
                try {
                    // The host's value is unboxed directly to int, so a non-int return throws
                    // InvalidCastException.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapper for property Parent
        /// </summary>
        public object Parent {
            get {
                try {
                    // Parent stays an untyped object because this wrapper does not know the
                    // container's type.
                    object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapper for property Count
        /// </summary>
        public int Count {
            get {
                try {
                    // The count is fetched from the application on every access and is never
                    // cached.
                    return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// The int index is passed to Item as is. An index the host rejects surfaces as its own
        /// exception after unwrapping.
        /// </summary>
        public Dialog this[int i] {
            get {
                 try {
                    // Item is called as a method rather than read as a property, and the result is
                    // wrapped without a null check.
                    return new global::TorvoTor.PerfectIt.Interop.Word.Dialog(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i } ));
                 }
                 catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                 }
            }
        }

    }
}
