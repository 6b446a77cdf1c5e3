/*
 * Wraps a loosely typed collection object and presents it as a sequence of Language items with a
 * count, an indexer and a few read-only properties, calling each member of the wrapped object by
 * name through reflection. The single stored object is the receiver for every call. Enumeration
 * passes the wrapped object's enumerator to LanguageEnumerator, and the indexer wraps the element
 * it gets back in a new Language. Every getter catches TargetInvocationException and rethrows its
 * inner exception, so callers see the error raised by the wrapped member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Languages : IEnumerable<Language>
    {
        /// <summary>
        /// Assigned once by the constructor without a null check; a null here makes each member
        /// throw NullReferenceException on GetType.
        /// </summary>
        internal object value;

        public IEnumerator<Language> GetEnumerator()
        {
            // Fetches a fresh enumerator from the wrapped object each time, so separate loops do
            // not share a position.
            return new LanguageEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Languages(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Returns the number of objects in the collection.
        /// </summary>
        /// <value>Read Only</value>
        /// <returns>Int32</returns>
        public Int32 Count
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <value>Read Only</value>
        /// <returns>Application</returns>
        public Application Application
        {
            get
            {
                try
                {
                    // Only a non-null result is wrapped in Application; null is returned as null.
                    var result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);

                    if (result != null)
                    {
                        return new Application(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <value>Read Only</value>
        /// <returns>Int32</returns>
        public Int32 Creator
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <value>Read Only</value>
        /// <returns>Object</returns>
        public object Parent
        {
            get
            {
                try
                {
                    // The parent is passed back as the raw object, with no wrapper type applied.
                    var result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);

                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <returns>Language</returns>
        public Language this[int i]
        {
            get
            {
                try
                {
                    // Item is invoked as a method with i as its only argument, passed unchanged,
                    // so the valid range of i is whatever the wrapped collection accepts; the
                    // returned element goes straight into a new Language.
                    return new Language(value.GetType().InvokeMember(
                        "Item",
                        BindingFlags.InvokeMethod,
                        null,
                        value,
                        new Object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
