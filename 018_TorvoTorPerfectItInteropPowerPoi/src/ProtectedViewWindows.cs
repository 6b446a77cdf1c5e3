/*
 * Wraps a late-bound object to give typed access to its collection of protected-view windows. Each
 * member invokes the wrapped object's member of the same name through Type.InvokeMember on its
 * runtime type, passing arguments positionally in an object array. Results are wrapped in
 * ProtectedViewWindow or Application where the signature says so, and returned raw otherwise.
 * Enumeration obtains the wrapped object's own enumerator and hands it to
 * ProtectedViewWindowEnumerator. An error thrown by an invoked member is caught as
 * TargetInvocationException and rethrown as its inner exception, so callers see the underlying
 * error.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class ProtectedViewWindows : IEnumerable<ProtectedViewWindow>
    {
        /// <summary>
        /// Must be non-null: every member starts by calling GetType on it.
        /// </summary>
        internal object value;

        #region IEnumerable<ProtectedViewWindow> Members

        public IEnumerator<ProtectedViewWindow> GetEnumerator()
        {
            // This call is not inside a try block, so errors from the wrapped GetEnumerator reach
            // callers as TargetInvocationException rather than as the inner exception.
            var value = this.value.GetType().InvokeMember(
                "GetEnumerator",
                BindingFlags.InvokeMethod,
                null,
                this.value,
                null);

            // The cast throws InvalidCastException if the result does not implement IEnumerator.
            return new ProtectedViewWindowEnumerator((IEnumerator)value);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion IEnumerable Members

        public ProtectedViewWindows(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the wrapped object itself, bypassing the typed members.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        // Methods

        public object _Index([In][MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[]
            {
                Index
            };

            try
            {
                // The _Index result is returned raw, without a wrapper.
                var value = this.value.GetType().InvokeMember(
                    "_Index",
                    BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    paramArray);

                return value == null ? null : value;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public ProtectedViewWindow Open(
            [In] [MarshalAs(UnmanagedType.Struct)] string FileName,
            [In] [MarshalAs(UnmanagedType.Struct)] string ReadPassword = "",
            [In] [MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState OpenAndRepair = Microsoft.Office.Core.MsoTriState.msoFalse)
        {
            // All three arguments are always sent, including the signature defaults when the
            // caller omits them, so the invoked Open receives exactly three positional values.
            // Unlike the Guide orientation in Guides.Add, OpenAndRepair is passed as the
            // MsoTriState value itself and is not converted to int.
            object[] paramArray = new object[]
            {
                FileName,
                ReadPassword,
                OpenAndRepair
            };

            try
            {
                var value = this.value.GetType().InvokeMember(
                    "Open",
                    BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    paramArray);

                // A null result is returned as null; otherwise a new ProtectedViewWindow wraps it.
                return value == null ? null : new ProtectedViewWindow(value);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        // Properties

        public int Count
        {
            get
            {
                try
                {
                    var value = this.value.GetType().InvokeMember(
                          "Count",
                          BindingFlags.GetProperty,
                          null,
                          this.value,
                          null);

                    // Unboxing cast: a result that is not a boxed int throws InvalidCastException,
                    // and null throws NullReferenceException, which the catch below does not
                    // handle.
                    return (int)value;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    var value = this.value.GetType().InvokeMember(
                        "Application",
                        BindingFlags.GetProperty,
                        null,
                        this.value,
                        null);

                    // Every read builds a new Application wrapper around the returned object.
                    return value == null ? null : new Application(value);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    var value = this.value.GetType().InvokeMember(
                        "Parent",
                        BindingFlags.GetProperty,
                        null,
                        this.value,
                        null);

                    // Parent is handed back as the raw object, not wrapped.
                    return value == null ? null : value;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Item")]
        public ProtectedViewWindow this[int i]
        {
            get
            {
                try
                {
                    // Item is called as a method with the index as its single argument, not read
                    // as a property. The wrapped object decides the valid range, and its error
                    // reaches callers through the rethrow below.
                    var value = this.value.GetType().InvokeMember(
                        "Item",
                        BindingFlags.InvokeMethod,
                        null,
                        this.value,
                        new object[]
                        {
                            i
                        });

                    return new ProtectedViewWindow(value);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
