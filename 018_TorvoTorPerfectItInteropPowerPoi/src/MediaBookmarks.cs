/*
 * Wraps a late-bound object to give typed access to its bookmark collection. Every member looks up
 * the same-named member on the wrapped object's runtime type through Type.InvokeMember, with
 * arguments packed into an object array. Results become MediaBookmark wrappers where the signature
 * asks for one. Enumeration hands the wrapped object's own enumerator to MediaBookmarkEnumerator.
 * An error raised inside an invoked member is caught as TargetInvocationException and rethrown as
 * its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class MediaBookmarks : IEnumerable<MediaBookmark>
    {
        /// <summary>
        /// Must be non-null, because each member begins by calling GetType on it.
        /// </summary>
        internal object value;

        #region IEnumerable<MediaBookmark> Members

        public IEnumerator<MediaBookmark> GetEnumerator()
        {
            // No try block surrounds this call, so a failure inside the wrapped GetEnumerator
            // reaches callers still wrapped in TargetInvocationException.
            var value = this.value.GetType().InvokeMember(
                "GetEnumerator",
                BindingFlags.InvokeMethod,
                null,
                this.value,
                null);

            // Throws InvalidCastException if the returned object is not an IEnumerator.
            return new MediaBookmarkEnumerator((IEnumerator)value);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion IEnumerable Members

        public MediaBookmarks(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Exposes the wrapped object itself, outside the typed members.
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
                // The raw result of _Index is returned with no wrapper.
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

        public MediaBookmark Add(
            [In] [MarshalAs(UnmanagedType.Struct)] int Position,
            [In] [MarshalAs(UnmanagedType.Struct)] string Name)
        {
            // Position and Name are passed through unchanged and in this order, because the
            // invoked Add receives them by position.
            object[] paramArray = new object[]
            {
                Position,
                Name
            };

            try
            {
                var value = this.value.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    paramArray);

                // Null stays null; any other result is wrapped in a new MediaBookmark.
                return value == null ? null : new MediaBookmark(value);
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

                    // Unboxing requires a boxed int: any other type throws InvalidCastException,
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

        [System.Runtime.CompilerServices.IndexerName("Item")]
        public MediaBookmark this[int i]
        {
            get
            {
                try
                {
                    // Item is invoked as a method with the index as its only argument. The wrapped
                    // object decides which indexes are valid, and its error comes back through the
                    // rethrow below.
                    var value = this.value.GetType().InvokeMember(
                        "Item",
                        BindingFlags.InvokeMethod,
                        null,
                        this.value,
                        new object[]
                        {
                            i
                        });

                    return new MediaBookmark(value);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
