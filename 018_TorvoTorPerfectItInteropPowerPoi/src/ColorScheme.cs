/*
 * Wraps one late-bound colour-scheme object and forwards each member by name through
 * Type.InvokeMember on the held value. Object results are wrapped in the matching wrapper type
 * (Application, RGBColor). Parent and _Index return the raw object. Every member except
 * enumeration catches TargetInvocationException and rethrows its inner exception, so callers see
 * the wrapped object's own error instead of the reflection wrapper. Enumeration and the indexer
 * both produce RGBColor wrappers.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    public class ColorScheme : IEnumerable<RGBColor>
    {
        /// <summary>
        /// Asks the wrapped object for its enumerator by name and hands it to RGBColorEnumerator.
        /// The cast throws InvalidCastException if the result is not an IEnumerator. This call sits
        /// outside the unwrap-and-rethrow pattern, so a failure inside it reaches the caller still
        /// wrapped in TargetInvocationException.
        /// </summary>
        public IEnumerator<RGBColor> GetEnumerator()
        {
            return new RGBColorEnumerator((IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
    
        /// <summary>
        /// Forwards to the generic version so that both enumeration forms go through the same
        /// RGBColor wrapper.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Internal so that other wrappers can pass the underlying object back into late-bound
        /// calls, as ColorSchemes.Add and SlideRange.ColorScheme do.
        /// </summary>
        internal object value;
    
        public ColorScheme(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        /// <summary>
        /// Boxes the index into a one-element argument array and returns whatever comes back
        /// without wrapping it.
        /// </summary>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray;
            paramArray = new object[] {
                    Index};
            try
            {
                object retVal = this.value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, this.value, paramArray);
                return retVal == null ? null : retVal;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Delete()
        {
            try
            {
                this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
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
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Application(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Calls Colors as a method with the index. There is no null check, so a null result still
        /// yields an RGBColor wrapper around null.
        /// </summary>
        public RGBColor this[int i]
        {
            get
            {
                try
                {
                    return new RGBColor(this.value.GetType().InvokeMember("Colors", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

    };
};
