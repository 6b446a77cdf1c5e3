/*
 * Exposes a late-bound collection of list paragraphs as typed Paragraph objects. Each member calls
 * InvokeMember by name on the stored object, then wraps, unboxes or passes through the result. The
 * element type is Paragraph, so foreach and this[i] yield the same wrapper used for ordinary
 * paragraphs. A failure inside an invoked member is rethrown as the inner exception of the
 * TargetInvocationException that reflection raises.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListParagraphs : IEnumerable<Paragraph>
    {
        /// <summary>
        /// Holds the underlying collection; nothing else is cached, so every read reflects its
        /// current state.
        /// </summary>
        internal object value;
        public IEnumerator<Paragraph> GetEnumerator()
        {
            // ParagraphEnumerator adapts the wrapped object's own enumerator. The cast throws
            // InvalidCastException if that enumerator is not a non-generic IEnumerator.
            return new ParagraphEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the ListParagraphs class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public ListParagraphs(object value)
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
        /// Returns the number of paragraphs in the collection.
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    // Unboxes the result; it must be a boxed Int32, for example 3 for a
                    // three-paragraph list.
                    return (System.Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    // Application is wrapped only when non-null, so a missing application yields
                    // null.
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
                    // Handed back as a raw object, since the parent's concrete type is not fixed
                    // here.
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
        public Paragraph this[System.Int32 i]
        {
            get
            {
                try
                {
                    // The index is passed boxed as Int32 with no range check, so an out-of-range
                    // index fails inside Item and surfaces as that inner exception.
                    return new Paragraph(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
