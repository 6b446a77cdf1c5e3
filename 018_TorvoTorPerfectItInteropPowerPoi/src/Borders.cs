namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;


    /// <summary>
    /// Wrapper class for <see cref="PowerPoint.Borders"/> COM class.
    /// </summary>
    public class Borders : IEnumerable<LineFormat>
    {
        /// <summary>
        /// The underlying COM object.
        /// </summary>
        internal object value;


        /// <summary>
        /// Get a typed enumerator over the underlying COM collection.
        /// </summary>
        /// <returns>A typed enumerator.</returns>
        public IEnumerator<LineFormat> GetEnumerator()
        {
            // Borders enumerate as LineFormat wrappers, produced by LineFormatEnumerator from the
            // untyped COM enumerator.
            return new LineFormatEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }


        /// <summary>
        /// Get an untyped enumerator over the underlying COM collection. Delegates to <see cref="Borders.GetEnumerator"/>.
        /// </summary>
        /// <returns>An untyped enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic interface delegates to the typed enumerator.
            return GetEnumerator();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Borders"/> class.
        /// </summary>
        /// <param name="value">The underlying COM object.</param>
        public Borders(object value)
        {
            // The COM object is kept untyped, and every member below is reached by reflection. A
            // null here fails only on first use.
            this.value = value;
        }


        /// <summary>
        /// Gets the underlying object.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;


        /// <summary>
        /// Get the item at a specified index.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>The item.</returns>
        public object _Index([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index)
        {
            // The index is boxed into the positional argument array.
            object[] paramsArray = new object[] { Index };
            try
            {
                // The raw COM item is returned without a LineFormat wrapper.
                return value.GetType().InvokeMember("_Index", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps any error raised inside the COM call in
                // TargetInvocationException. The inner exception is rethrown so callers see the
                // COM error.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Gets the count of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Count is read through GetProperty binding.
                    var result = value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // The unboxing cast requires a 32-bit integer from COM; any other type throws
                    // InvalidCastException.
                    return (int)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the Application that represents the creator of the object.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null Application is returned as null.
                    return result == null ? null : new Application(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }


        /// <summary>
        /// Gets the immediate parent of the object.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Parent is returned as an untyped object.
                    return value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns an object by its index number.
        /// </summary>
        /// <param name="i">The index. Index is base-identity 1.</param>
        /// <returns>The item.</returns>
        public LineFormat this[int i]
        {
            get
            {
                try
                {
                    // Item takes an int index that starts at 1, and each border is wrapped as a
                    // LineFormat even when the COM result is null.
                    return new LineFormat(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
