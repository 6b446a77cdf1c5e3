/*
 * Wraps a late-bound collection of list templates, letting callers enumerate, index, count and
 * create ListTemplate objects. All members reach the stored object through InvokeMember by name,
 * so the collection is read live on each call. Add forwards its two optional arguments in a fixed
 * order and wraps the new template. Exceptions from an invoked member are unwrapped from
 * TargetInvocationException and thrown as their inner exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListTemplates : IEnumerable<ListTemplate>
    {
        /// <summary>
        /// Set once by the constructor and shared by every member; a null value makes each member
        /// throw NullReferenceException.
        /// </summary>
        internal object value;
        public IEnumerator<ListTemplate> GetEnumerator()
        {
            // Each call fetches a fresh enumerator from the wrapped object and wraps it in
            // ListTemplateEnumerator.
            return new ListTemplateEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the ListTemplates class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public ListTemplates(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Gets the underlying object.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        /// <summary>
        /// Creates a new List Template
        /// </summary>
        /// <param name="OutlineNumbered">True if lists based on this list template will be outline numbered lists.</param>
        /// <param name="Name">A name for the new list template</param>
        /// <returns>Returns a <see cref="ListTemplate"/></returns>
        public ListTemplate Add(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutlineNumbered, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Name)
        {
            // The order OutlineNumbered then Name must match the invoked Add's positional
            // parameters. Whatever value the caller's compiler supplies for an omitted optional
            // argument is forwarded unchanged in this array.
            object[] o_arr = new object[] { OutlineNumbered, Name };
            try
            {
                // Add is invoked as a method; only exceptions thrown inside it are caught below,
                // and a failure of the lookup itself propagates as raised.
                object result = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value, o_arr);
                // A null result returns null rather than a ListTemplate wrapping null, which
                // differs from the indexer.
                if (result != null)
                {
                    return new ListTemplate(result);
                }
                return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    // The cast unboxes and needs a boxed Int32; any other boxed type throws
                    // InvalidCastException.
                    return (System.Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the application object.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return new Application(result);
                    }
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public System.Int32 Creator
        {
            get
            {
                try
                {
                    // Uses the same direct unboxing as Count, so a non-Int32 result throws
                    // InvalidCastException.
                    return (System.Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the parent
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned without a wrapper; callers must cast it to the type they expect,
                    // and null passes through.
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <param name="i">The <c>System.Int32</c> index.</param>
        public ListTemplate this[System.Int32 i]
        {
            get
            {
                try
                {
                    // Item is invoked as a method with the index boxed as Int32, and the result is
                    // wrapped even when it is null.
                    return new ListTemplate(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
