/*
 * Presents a read-only view of an untyped collection object: no member here adds or removes items.
 * Each property, the indexer and the enumerator invoke a member of the same name on that object
 * through reflection. Results are returned as TableOfAuthoritiesCategory or Application wrappers,
 * unboxed ints, or raw objects. Exceptions thrown by the wrapped object are unwrapped from
 * TargetInvocationException everywhere except in the enumerator.
 */
namespace TorvoTor.PerfectIt.Interop.Word

{
    using System;
    using System.Reflection;

    /// <summary>
    /// A wrapper for the Microsoft.Office.Interop.Word.TablesOfAuthoritiesCategories type
    /// </summary>
    public class TablesOfAuthoritiesCategories :
        System.Collections.Generic.IEnumerable<TableOfAuthoritiesCategory>
               
    {
        /// <summary>
        /// The collection object that every reflective call targets. It is assigned once, in the
        /// constructor.
        /// </summary>
        internal object value = null;

        public System.Collections.Generic.IEnumerator<TableOfAuthoritiesCategory> GetEnumerator()
        {
            // The returned enumerator must be an IEnumerator, or the cast throws
            // InvalidCastException. It is then wrapped by TableOfAuthoritiesCategoryEnumerator.
            return new TableOfAuthoritiesCategoryEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember(
                "GetEnumerator",
                BindingFlags.InvokeMethod,
                null,
                value,
                null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// The reference is stored without a null check.
        /// </summary>
        public TablesOfAuthoritiesCategories(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Gives direct access to the wrapped object, for example to reach members with no typed
        /// wrapper here. Each use produces an Obsolete warning at compile time.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public Application Application
        { 
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember(
                        "Application",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (result != null)
                    {
                        // A non-null Application is wrapped, and a null result stays null.
                        return new Application(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator
        { 
            get
            {
                try
                {
                    // The boxed result must be exactly an int for this unboxing cast to succeed.
                    return (int)value.GetType().InvokeMember(
                        "Creator",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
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
                    object result = value.GetType().InvokeMember(
                        "Parent",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (result != null)
                    {
                        // Returned as the untyped object, with no wrapper.
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Count
        { 
            get
            {
                try
                {
                    // Read on every access, with no caching.
                    return (int)value.GetType().InvokeMember(
                        "Count",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public TableOfAuthoritiesCategory this[int i]
        { 
            get
            {
                try
                {
                    // The position i is forwarded as the sole argument to Item. The returned
                    // object is wrapped even if it is null.
                    return new TableOfAuthoritiesCategory(value.GetType().InvokeMember(
                        "Item",
                        BindingFlags.InvokeMethod,
                        null,
                        this.value,
                        new object[] { i }));
                }
                catch (TargetInvocationException ex)
                {
                    // Lets the wrapped object's own exception, such as one for an index out of its
                    // range, reach the caller directly.
                    throw ex.InnerException;
                }
            }
        }
    }
}
