/*
 * Wraps one late-bound object and reaches its members by name through Type.InvokeMember. Delete is
 * invoked with no arguments, Tag and XML are read as strings, Cited is unboxed as bool, and
 * Application is wrapped in its own wrapper class. Every property here is read-only. A
 * TargetInvocationException from any call is replaced by its inner exception, so callers see the
 * target's own error.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    #pragma warning disable 109
    using System;

    public class Source
    {
        /// <summary>
        /// The wrapped target. Each member calls GetType on it, so a null stored here fails at the
        /// first call with NullReferenceException.
        /// </summary>
        internal object value;

        public Source(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// VSTOObject
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                // Returns the raw target for uses outside this wrapper. Being Obsolete, it makes
                // every use raise a compiler warning.
                return this.value;
            }
        }
        /// <summary>
        /// Delete
        /// </summary>
        public void Delete()
        {
            try
            {
                // After Delete the wrapper keeps its reference, since nothing clears value; later
                // calls still dispatch to the same target object.
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Rethrows the target's inner exception so it can be caught by its own type. The
                // reflection wrapper is rethrown only when it has no inner exception.
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// Application
        /// </summary>
        public global::TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // A new Application wrapper is created on each read; null from the target
                    // stays null.
                    return new TorvoTor.PerfectIt.Interop.Word.Application(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Creator
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // The (int) unbox requires a boxed Int32. A null or another numeric type
                    // throws instead of converting.
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Parent
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // Handed back as a plain object with no wrapping, because no wrapper type is
                    // chosen for it.
                    return __value;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Tag
        /// </summary>
        public string Tag
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Tag", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // Null is returned as null. Any non-string result throws InvalidCastException
                    // at this cast.
                    return (string)__value;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// XML
        /// </summary>
        public string XML
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("XML", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // The string is returned exactly as the target gives it; it is not parsed or
                    // validated here.
                    return (string)__value;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Cited
        /// </summary>
        public bool Cited
        {
            get
            {
                try
                {
                    // The (bool) unbox means a null result throws NullReferenceException rather
                    // than becoming false, and a non-bool value throws InvalidCastException.
                    return (bool)this.value.GetType().InvokeMember("Cited", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
    }
}
#pragma warning restore 109
