namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;


    /// <summary>
    /// Wrapper class for <see cref="PowerPoint.Tags"/> COM class.
    /// </summary>
    public class Tags : IEnumerable<string>
    {
        /// <summary>
        /// The underlying COM object.
        /// </summary>
        internal object value;


        /// <summary>
        /// Get a typed enumerator over the underlying COM collection.
        /// </summary>
        /// <returns>A typed enumerator.</returns>
        public IEnumerator<string> GetEnumerator()
        {
            // Tags enumerate as strings: StringEnumerator adapts the untyped COM enumerator from
            // the late-bound "GetEnumerator" call.
            return new StringEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }


        /// <summary>
        /// Get an untyped enumerator over the underlying COM collection. Delegates to <see cref="Tags.GetEnumerator"/>.
        /// </summary>
        /// <returns>An untyped enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic interface reuses the typed string enumerator.
            return GetEnumerator();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Tags"/> class.
        /// </summary>
        /// <param name="value">The underlying COM object.</param>
        public Tags(object value)
        {
            // The COM object is stored untyped, and every tag operation below goes through
            // reflection. A null here is not rejected now; it fails on first use.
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
            // The index is boxed into the argument array forwarded to the COM "_Index" method.
            object[] paramsArray = new object[] { Index };
            try
            {
                // The raw COM result is returned without conversion to string.
                return value.GetType().InvokeMember("_Index", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps any error raised inside the COM call in
                // TargetInvocationException. The inner exception is rethrown so callers handle the
                // COM error directly.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Adds a new tag to the collection.
        /// </summary>
        /// <param name="Name">The name of the tag.</param>
        /// <param name="Value">The tag's value.</param>
        public void Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Value)
        {
            // Name and Value are passed in this order; InvokeMember binds them positionally.
            object[] paramsArray = new object[] { Name, Value };
            try
            {
                // The COM method's return value is discarded. Any outcome for an existing or empty
                // name is decided by the COM side, not here.
                value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Errors from the COM Add are unwrapped from the reflection wrapper before being
                // rethrown.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Deletes a tag from the collection.
        /// </summary>
        /// <param name="Name">The name of the tag to be deleted.</param>
        public void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name)
        {
            // The tag name is the only argument; Delete works by name, not by index.
            object[] paramsArray = new object[] { Name };
            try
            {
                // What happens for a name that is not present is left entirely to the COM method;
                // no check is made here.
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Adds a new tag whose value is the contents of a binary file.
        /// </summary>
        /// <param name="Name">The name of the tag.</param>
        /// <param name="FilePath">The path to the file</param>
        public void AddBinary([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FilePath)
        {
            // Name comes first, then FilePath; the order must match the COM method's parameters
            // because binding is positional.
            object[] paramsArray = new object[] { Name, FilePath };
            try
            {
                // The file path is handed to the COM method as is, with no existence check on the
                // managed side.
                value.GetType().InvokeMember("AddBinary", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Returns the binary value stored for a tag.
        /// </summary>
        /// <param name="Name">The name of the tag.</param>
        /// <returns>The binary value.</returns>
        public int BinaryValue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name)
        {
            // The name is forwarded unchanged to the COM "BinaryValue" method.
            object[] paramsArray = new object[] { Name };
            try
            {
                var result = value.GetType().InvokeMember("BinaryValue", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                // The result is unboxed as a 32-bit integer. A COM return of any other type throws
                // InvalidCastException here.
                return (int)result;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Name of a tag by its index.
        /// </summary>
        /// <param name="Index">A number specifying the position of the tag in the collection.</param>
        /// <returns>The tag's name.</returns>
        public string Name([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index)
        {
            // The index is positional and is passed as a boxed int to the COM "Name" member.
            object[] paramsArray = new object[] { Index };
            try
            {
                // Name is invoked as a method with an index argument rather than read as a
                // property.
                var result = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                // The cast returns null when the COM result is null, and throws
                // InvalidCastException when the result is not a string.
                return (string)result;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Value of a tag by its index.
        /// </summary>
        /// <param name="Index">A number specifying the position of the tag in the collection</param>
        /// <returns>The tag's value.</returns>
        public string Value([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index)
        {
            // Value takes the same index as Name, so Name(i) and Value(i) describe the same tag.
            object[] paramsArray = new object[] { Index };
            try
            {
                // Value is invoked as a method with the index argument.
                var result = value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                // The cast returns null for a null result and throws InvalidCastException for a
                // non-string result.
                return (string)result;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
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
                    // The unboxing cast requires a 32-bit integer from COM.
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
                    // A null Application is returned as null rather than wrapped.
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
                    // Parent is returned as a raw object, since the tag collection can belong to
                    // different owners.
                    return value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
