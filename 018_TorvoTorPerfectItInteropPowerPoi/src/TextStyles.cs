namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;


    /// <summary>
    /// Wrapper class for <see cref="PowerPoint.TextStyles"/> COM class.
    /// </summary>
    public class TextStyles : IEnumerable<TextStyle>
    {
        /// <summary>
        /// The underlying COM object.
        /// </summary>
        internal object value;


        /// <summary>
        /// Get a typed enumerator over the underlying COM collection.
        /// </summary>
        /// <returns>A typed enumerator.</returns>
        public IEnumerator<TextStyle> GetEnumerator()
        {
            // The enumerator comes from a late-bound "GetEnumerator" call on the COM object and is
            // cast to the untyped IEnumerator. Each element it yields is wrapped as a TextStyle by
            // TextStyleEnumerator, so no program-version interop type is needed at compile time.
            return new TextStyleEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }


        /// <summary>
        /// Get an untyped enumerator over the underlying COM collection. Delegates to <see cref="TextStyles.GetEnumerator"/>.
        /// </summary>
        /// <returns>An untyped enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic interface reuses the typed enumerator, so foreach over either
            // interface walks the same COM sequence.
            return GetEnumerator();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TextStyles"/> class.
        /// </summary>
        /// <param name="value">The underlying COM object.</param>
        public TextStyles(object value)
        {
            // The COM object is kept as a plain object and every member below is reached through
            // reflection. A null here is not rejected now; it surfaces on the first member call.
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
            // The index is boxed into the argument array that InvokeMember passes through to the
            // COM method.
            object[] paramsArray = new object[] { Index };
            try
            {
                // The raw COM result is returned unwrapped, unlike the typed indexer below.
                return value.GetType().InvokeMember("_Index", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps any error raised inside the COM call in
                // TargetInvocationException. Rethrowing the inner exception lets callers catch the
                // COM error itself.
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
                    // Count is read as a property (GetProperty), not invoked as a method.
                    var result = value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // The unboxing cast assumes the COM property returns a 32-bit integer. Any
                    // other boxed type throws InvalidCastException here.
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
                    // A null Application is passed through as null rather than wrapped.
                    var result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // Parent's type differs by owner, so it is returned as a raw object.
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
        public TextStyle this[int i]
        {
            get
            {
                try
                {
                    // Item is invoked as a method with a single positional argument, and indices
                    // start at 1. The result is wrapped without a null check, so a null COM result
                    // still yields a TextStyle.
                    return new TextStyle(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
