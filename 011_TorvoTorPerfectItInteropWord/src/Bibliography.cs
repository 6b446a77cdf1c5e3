/*
 * Wraps an untyped object and reaches each of its members by name through Type.InvokeMember, so
 * nothing is checked at compile time, and a missing member or a wrong result type only shows up at
 * run time. Object-valued results are wrapped in matching wrapper classes such as Application and
 * Sources, while strings and ints are cast directly. Every member handles exceptions the same way:
 * the reflection wrapper exception is replaced by the exception the target itself raised.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    #pragma warning disable 109
    using System;

    public class Bibliography
    {
        /// <summary>
        /// The wrapped target. Every member calls GetType on it per call, so a null passed to the
        /// constructor does not fail here; it fails with NullReferenceException at the first member
        /// call.
        /// </summary>
        internal object value;

        public Bibliography(object value)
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
                // Hands back the raw target, bypassing the typed wrappers. The Obsolete attribute
                // makes every use of this property raise a compiler warning.
                return this.value;
            }
        }
        /// <summary>
        /// GenerateUniqueTag
        /// </summary>
        public string GenerateUniqueTag()
        {
            try
            {
                // A null argument array means the named method is invoked with no arguments.
                object __value = this.value.GetType().InvokeMember("GenerateUniqueTag", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if(__value == null) return null;
                // Null has already been returned above, so this cast only sees a real value. A
                // non-string result throws InvalidCastException here.
                return (string)__value;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps any exception thrown by the invoked member in
                // TargetInvocationException. Rethrowing the inner one lets callers catch the
                // original type, and the wrapper itself is rethrown only when it carries no inner
                // exception.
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
                    // A fresh wrapper is built on every read, so two reads give two distinct
                    // Application instances over the result. Compare VSTOObject rather than
                    // wrapper references.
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
                    // Unboxing needs exactly a boxed int. A null result throws
                    // NullReferenceException, and any other boxed numeric type throws
                    // InvalidCastException instead of being converted.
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
                    // Parent is passed back unwrapped because no wrapper type is chosen for it;
                    // callers must inspect it themselves.
                    return __value;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Sources
        /// </summary>
        public Sources Sources
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Sources", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // A null from the target maps to a null Sources rather than to a wrapper
                    // around null, so callers can null-check the result directly.
                    return new Sources(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// BibliographyStyle
        /// </summary>
        public string BibliographyStyle
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("BibliographyStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    return (string)__value;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The new string goes to the target unchanged, including null, as the single
                    // entry of the argument array.
                    this.value.GetType().InvokeMember("BibliographyStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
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
